/*
 * Gives DeviceTypeParam entities a repository whose data access is inherited from RepositoryBase,
 * reachable statically through Autofac via Instance.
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
    public class DeviceTypeParamRepository : RepositoryBase<DeviceTypeParam>, IDeviceTypeParamRepository
    {
        /// <summary>
        /// The base class keeps the context; this constructor adds no setup.
        /// </summary>
        public DeviceTypeParamRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceTypeParamRepository Instance
        {
            // Nothing is cached, so every read of Instance queries the container again and yields
            // what its registration lifetime allows.
            get { return AutofacContainerModule.GetService<IDeviceTypeParamRepository>(); }
        }
    }
}
