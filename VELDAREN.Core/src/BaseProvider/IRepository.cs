/*
 * Declares the data-access operations each entity repository offers: queries by predicate, key or
 * page, plus add, update and delete, with writes returning an int. RepositoryBase implements them
 * over EF Core, and ServiceBase calls them.
 */
using System.Linq.Expressions;
using VELDAREN.Core.Enums;

namespace VELDAREN.Core.BaseProvider
{
    public interface IRepository<TEntity> where TEntity : class
    {
        IQueryable<TEntity> GetAll();

        List<TEntity> Find(Expression<Func<TEntity, bool>> predicate);

        /// <summary>
        /// 第一条符合条件的数据，没有时为null
        /// </summary>
        TEntity FindFirst(Expression<Func<TEntity, bool>> predicate);

        /// <summary>
        /// The key arrives as an object; ServiceBase converts it to the [Key] property's type
        /// before calling.
        /// </summary>
        TEntity FindByKey(object key);

        int Add(TEntity entity);

        int Update(TEntity entity);

        /// <summary>
        /// 只更新properties指定的字段
        /// </summary>
        int Update(TEntity entity, Expression<Func<TEntity, object>> properties, bool saveChanges = false);

        int Delete(IEnumerable<TEntity> entities);

        /// <summary>
        /// 分页查询，orderBy如 t => new Dictionary&lt;object, QueryOrderBy&gt;() { { t.ValueTime, QueryOrderBy.Desc } }
        /// </summary>
        List<TEntity> QueryByPage(int pageIndex, int pageSize, out int rowcount, Expression<Func<TEntity, bool>> predicate,
            Expression<Func<TEntity, Dictionary<object, QueryOrderBy>>> orderBy);
    }
}
