/*
 * Provides DeviceParamValue persistence purely by inheritance from RepositoryBase, plus a static
 * Instance for obtaining the registered IDeviceParamValueRepository from Autofac.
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
    /// <summary>
    /// Typed to DeviceParamValue, so the inherited queries and saves work on that entity through
    /// the shared context.
    /// </summary>
    public class DeviceParamValueRepository : RepositoryBase<DeviceParamValue>, IDeviceParamValueRepository
    {
        /// <summary>
        /// Shares the VELDARENContext it receives instead of opening another.
        /// </summary>
        public DeviceParamValueRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceParamValueRepository Instance
        {
            // Each access repeats the container lookup, and the lifetime of what comes back is set
            // by the registration, not here.
            get { return AutofacContainerModule.GetService<IDeviceParamValueRepository>(); }
        }
    }
}
