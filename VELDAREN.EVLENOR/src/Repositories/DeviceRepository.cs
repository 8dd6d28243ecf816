/*
 * Backs Device entities with the generic RepositoryBase and offers a static Instance that locates
 * the registered IDeviceRepository in the Autofac container.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using VELDAREN.Core;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Const;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Enums;
using VELDAREN.Core.Extensions;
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
    /// Declares nothing of its own, so changing Device data access means changing RepositoryBase or
    /// adding members here and on IDeviceRepository.
    /// </summary>
    public class DeviceRepository : RepositoryBase<Device>, IDeviceRepository
    {
        /// <summary>
        /// The VELDARENContext given here is the one all queries use.
        /// </summary>
        public DeviceRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceRepository Instance
        {
            // Performs a container lookup each time it is read.
            get { return AutofacContainerModule.GetService<IDeviceRepository>(); }
        }
    }
}
