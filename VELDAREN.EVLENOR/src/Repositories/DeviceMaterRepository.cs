/*
 * Wraps RepositoryBase for the DeviceMater entity and adds a static Instance that pulls the
 * interface implementation out of the Autofac container, so code without an injected dependency
 * can still reach it.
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
    /// Carries no state beyond what RepositoryBase keeps.
    /// </summary>
    public class DeviceMaterRepository : RepositoryBase<DeviceMater>, IDeviceMaterRepository
    {
        /// <summary>
        /// Queries and changes go through the VELDARENContext given here.
        /// </summary>
        public DeviceMaterRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceMaterRepository Instance
        {
            // Nothing is cached here; each get performs a fresh container lookup.
            get { return AutofacContainerModule.GetService<IDeviceMaterRepository>(); }
        }
    }
}
