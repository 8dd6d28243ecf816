/*
 * Supplies a DataPointValue repository whose query and save behavior comes from RepositoryBase,
 * with a static accessor that resolves it through Autofac.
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
    public class DataPointValueRepository : RepositoryBase<DataPointValue>, IDataPointValueRepository
    {
        /// <summary>
        /// Passes the context straight to RepositoryBase without keeping a field of its own.
        /// </summary>
        public DataPointValueRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDataPointValueRepository Instance
        {
            // Asks the container each time the property is read, so holding the result in a local
            // avoids repeated lookups.
            get { return AutofacContainerModule.GetService<IDataPointValueRepository>(); }
        }
    }
}
