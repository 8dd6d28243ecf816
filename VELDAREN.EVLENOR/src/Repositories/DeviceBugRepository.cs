/*
 * Repository for DeviceBug entities that inherits its data operations from RepositoryBase and
 * offers a static Instance resolved from Autofac.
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
    public class DeviceBugRepository : RepositoryBase<DeviceBug>, IDeviceBugRepository
    {
        /// <summary>
        /// Hands the injected context to RepositoryBase; nothing else is set up.
        /// </summary>
        public DeviceBugRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceBugRepository Instance
        {
            // Returns the interface type, so only members declared on IDeviceBugRepository are
            // visible through it.
            get { return AutofacContainerModule.GetService<IDeviceBugRepository>(); }
        }
    }
}
