/*
 * Implements IService generically by copying field/value maps onto entities through reflection and
 * handing them to the repository. The key property is found once per closed generic type; Update
 * and Del look entities up through FindByKey, which converts the raw key to that property's type
 * first. Missing data or keys come back as a failed WebResponseContent rather than an exception.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using VELDAREN.Core.Utilities;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.Core.BaseProvider
{
    /// <summary>
    /// 实体服务的增删改：数据来自SaveModel.MainData（字段名 => 值），主键为实体上标有[Key]的属性
    /// </summary>
    public abstract class ServiceBase<T, TRepository> : IService<T>
        where T : class, new()
        where TRepository : IRepository<T>
    {
        /// <summary>
        /// Set when the closed generic type is first used; a T with no [Key] property makes First
        /// throw, so the type fails to initialize.
        /// </summary>
        private static readonly PropertyInfo _keyProperty = typeof(T).GetProperties().First(p => p.IsDefined(typeof(KeyAttribute)));

        protected IRepository<T> repository;

        protected ServiceBase(TRepository repository)
        {
            this.repository = repository;
        }

        protected void Init(IRepository<T> repository)
        {
            this.repository = repository;
        }

        public virtual WebResponseContent Add(SaveModel saveDataModel)
        {
            if (saveDataModel?.MainData == null || saveDataModel.MainData.Count == 0)
            {
                return new WebResponseContent { Status = false, Message = "保存的数据为空" };
            }
            T entity = new T();
            SetValues(entity, saveDataModel.MainData);
            repository.Add(entity);
            return new WebResponseContent { Status = true, Message = "保存成功", Data = entity };
        }

        public virtual WebResponseContent Update(SaveModel saveModel)
        {
            if (saveModel?.MainData == null || saveModel.MainData.Count == 0)
            {
                return new WebResponseContent { Status = false, Message = "保存的数据为空" };
            }
            // The key field is matched case-insensitively; if MainData lacks it, key is null,
            // FindByKey returns null and the not-found response follows.
            object key = saveModel.MainData.FirstOrDefault(x => x.Key.Equals(_keyProperty.Name, StringComparison.OrdinalIgnoreCase)).Value;
            T entity = FindByKey(key);
            if (entity == null)
            {
                return new WebResponseContent { Status = false, Message = "未找到主键为" + key + "的数据" };
            }
            // Values are copied onto the stored entity, so fields absent from MainData keep their
            // current values.
            SetValues(entity, saveModel.MainData);
            repository.Update(entity);
            return new WebResponseContent { Status = true, Message = "修改成功", Data = entity };
        }

        public virtual WebResponseContent Del(object[] keys, bool delList = true)
        {
            if (keys == null || keys.Length == 0)
            {
                return new WebResponseContent { Status = false, Message = "没有要删除的数据" };
            }
            List<T> entities = new List<T>();
            foreach (object key in keys)
            {
                T entity = FindByKey(key);
                if (entity == null)
                {
                    // One unknown key ends the call before any delete, so nothing is removed.
                    return new WebResponseContent { Status = false, Message = "未找到主键为" + key + "的数据" };
                }
                entities.Add(entity);
            }
            repository.Delete(entities);
            return new WebResponseContent { Status = true, Message = "删除成功" };
        }

        private T FindByKey(object key)
        {
            return key == null ? null : repository.FindByKey(ChangeType(key, _keyProperty.PropertyType));
        }

        private static void SetValues(T entity, Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> value in values)
            {
                // Names that match no public instance property are skipped by the null check
                // below.
                PropertyInfo property = typeof(T).GetProperty(value.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                property?.SetValue(entity, ChangeType(value.Value, property.PropertyType));
            }
        }

        private static object ChangeType(object value, Type type)
        {
            // Nullable targets convert to their underlying type, so "5" for an int? property
            // becomes 5; a null value stays null.
            return value == null ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
        }
    }
}
