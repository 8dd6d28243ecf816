/*
 * Gives DataPointValueRecord rows a repository built entirely on RepositoryBase, plus a static
 * accessor that fetches the registered repository from the Autofac container.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using VELDAREN.Core;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Const;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Enums;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Core.Filters;
using VELDAREN.Core.ManageUser;
using VELDAREN.Core.ManageUser.SaveUserConfig;
using VELDAREN.Core.NLogger;
using VELDAREN.Core.Services;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.Entity.AttributeManager;
using VELDAREN.Entity.DomainModels;
using VELDAREN.Entity.DomainModels.DomainManage;

namespace VELDAREN.EVLENOR.Repositories
{
    public class DataPointValueRecordRepository : RepositoryBase<DataPointValueRecord>, IDataPointValueRecordRepository
    {
        /// <summary>
        /// The context is only forwarded to the base class, which runs every query against it.
        /// </summary>
        public DataPointValueRecordRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDataPointValueRecordRepository Instance
        {
            // Resolved on every read with nothing cached here, so callers get whatever the
            // container's registration lifetime yields.
            get { return AutofacContainerModule.GetService<IDataPointValueRecordRepository>(); }
        }
    }
}
