/*
 * Repository for DeviceType entities, built on RepositoryBase with a static Instance that fetches
 * the implementation from the Autofac container.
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
    public class DeviceTypeRepository : RepositoryBase<DeviceType>, IDeviceTypeRepository
    {
        /// <summary>
        /// The injected context goes straight to RepositoryBase, which runs its queries on it.
        /// </summary>
        public DeviceTypeRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceTypeRepository Instance
        {
            // Typed as IDeviceTypeRepository, so only that interface's members are reachable;
            // resolved on each read.
            get { return AutofacContainerModule.GetService<IDeviceTypeRepository>(); }
        }
    }
}
