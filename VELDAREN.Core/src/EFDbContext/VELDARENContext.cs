/*
 * Configures the EF Core context for MySQL from DBServerProvider's connection string and registers
 * as entities all types marked with [Table] in the assembly that defines SaveModel.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using VELDAREN.Core.DBManager;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.Core.EFDbContext
{
    /// <summary>
    /// MariaDB上的EF上下文，实体为VELDAREN.Entity中标有[Table]的类。查询不跟踪实体。
    /// </summary>
    public class VELDARENContext : DbContext
    {
        /// <summary>
        /// Version detection connects to the server once, when the first context is configured, and
        /// every later context reuses the result.
        /// </summary>
        private static readonly Lazy<ServerVersion> _serverVersion = new Lazy<ServerVersion>(() => ServerVersion.AutoDetect(DBServerProvider.ConnectionString));

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseMySql(DBServerProvider.ConnectionString, _serverVersion.Value)
                .UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            foreach (Type type in typeof(SaveModel).Assembly.GetTypes().Where(t => t.IsDefined(typeof(TableAttribute), false)))
            {
                modelBuilder.Entity(type);
            }
        }
    }
}
