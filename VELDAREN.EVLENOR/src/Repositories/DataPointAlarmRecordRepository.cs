/*
 * Gives the DataPointAlarmRecord entity a repository built on RepositoryBase over the
 * VELDARENContext it is given, plus a static accessor for code that cannot take the interface
 * through a constructor.
 */
using Microsoft.EntityFrameworkCore;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.EFDbContext;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Entity.DomainModels;
using VELDAREN.Core.Configuration;
using System.Linq.Expressions;
namespace VELDAREN.EVLENOR.Repositories
{
    public class DataPointAlarmRecordRepository : RepositoryBase<DataPointAlarmRecord>, IDataPointAlarmRecordRepository
    {
        public DataPointAlarmRecordRepository(VELDARENContext dbContext) : base(dbContext) { }
        /// <summary>
        /// Each read resolves IDataPointAlarmRecordRepository from the Autofac container again;
        /// whether the same object comes back depends on how it was registered.
        /// </summary>
        public static IDataPointAlarmRecordRepository Instance
        {
            get { return AutofacContainerModule.GetService<IDataPointAlarmRecordRepository>(); }
        }
    }
}
