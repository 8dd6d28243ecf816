/*
 * Implements IRepository with EF Core over the VELDARENContext passed in, working on the context's
 * DbSet for the entity type. Writes that save go through SaveChanges, which clears the change
 * tracker, so entities saved earlier are no longer tracked. QueryByPage turns a
 * dictionary-initializer lambda into Queryable OrderBy and ThenBy calls.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Enums;

namespace VELDAREN.Core.BaseProvider
{
    public abstract class RepositoryBase<TEntity> : IRepository<TEntity> where TEntity : class
    {
        protected RepositoryBase(VELDARENContext dbContext)
        {
            DbContext = dbContext;
        }

        protected VELDARENContext DbContext { get; }

        private DbSet<TEntity> DBSet => DbContext.Set<TEntity>();

        public IQueryable<TEntity> GetAll()
        {
            return DBSet;
        }

        public List<TEntity> Find(Expression<Func<TEntity, bool>> predicate)
        {
            return DBSet.Where(predicate).ToList();
        }

        public TEntity FindFirst(Expression<Func<TEntity, bool>> predicate)
        {
            return DBSet.FirstOrDefault(predicate);
        }

        /// <summary>
        /// 按主键查找，返回的实体不被跟踪
        /// </summary>
        public TEntity FindByKey(object key)
        {
            TEntity entity = DBSet.Find(key);
            if (entity != null)
            {
                DbContext.Entry(entity).State = EntityState.Detached;
            }
            return entity;
        }

        public int Add(TEntity entity)
        {
            DBSet.Add(entity);
            return SaveChanges();
        }

        public int Update(TEntity entity)
        {
            DbContext.Update(entity);
            return SaveChanges();
        }

        public int Update(TEntity entity, Expression<Func<TEntity, object>> properties, bool saveChanges = false)
        {
            // A value-type property such as an int gets boxed by a Convert node in the object
            // lambda, which is unwrapped here to reach the member access.
            Expression member = properties.Body is UnaryExpression convert ? convert.Operand : properties.Body;
            var entry = DbContext.Entry(entity);
            if (entry.State == EntityState.Detached)
            {
                // Attaching as Unchanged and then flagging one property makes EF write only that
                // column.
                entry.State = EntityState.Unchanged;
            }
            entry.Property(((MemberExpression)member).Member.Name).IsModified = true;
            // With saveChanges false the flag stays pending in the context and 0 is returned; a
            // later Add, Update or Delete on this context saves it along with its own change.
            return saveChanges ? SaveChanges() : 0;
        }

        public int Delete(IEnumerable<TEntity> entities)
        {
            DBSet.RemoveRange(entities);
            return SaveChanges();
        }

        public List<TEntity> QueryByPage(int pageIndex, int pageSize, out int rowcount, Expression<Func<TEntity, bool>> predicate,
            Expression<Func<TEntity, Dictionary<object, QueryOrderBy>>> orderBy)
        {
            IQueryable<TEntity> query = DBSet.Where(predicate);
            // rowcount counts every row matching the predicate, before paging.
            rowcount = query.Count();
            string thenBy = "OrderBy";
            // orderBy must be a collection initializer: t => new Dictionary<object, QueryOrderBy>
            // { { t.ValueTime, QueryOrderBy.Desc }, { t.DataPointUID, QueryOrderBy.Asc } } yields
            // OrderByDescending on ValueTime, then ThenBy on DataPointUID.
            foreach (ElementInit order in ((ListInitExpression)orderBy.Body).Initializers)
            {
                Expression key = order.Arguments[0] is UnaryExpression convert ? convert.Operand : order.Arguments[0];
                // The direction is compiled and run locally, so any expression yielding a
                // QueryOrderBy works here.
                bool descending = (QueryOrderBy)Expression.Lambda(order.Arguments[1]).Compile().DynamicInvoke() == QueryOrderBy.Desc;
                query = query.Provider.CreateQuery<TEntity>(Expression.Call(typeof(Queryable), thenBy + (descending ? "Descending" : ""),
                    new[] { typeof(TEntity), key.Type }, query.Expression, Expression.Quote(Expression.Lambda(key, orderBy.Parameters))));
                thenBy = "ThenBy";
            }
            // pageIndex counts from 1: pageIndex 3 with pageSize 20 skips 40 rows and returns rows
            // 41 to 60.
            return query.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// 保存后不再跟踪实体，下次查询读到数据库中的值
        /// </summary>
        private int SaveChanges()
        {
            int rows = DbContext.SaveChanges();
            DbContext.ChangeTracker.Clear();
            return rows;
        }
    }
}
