/*
 * Exposes DeviceBugExec data through the generic RepositoryBase; the only addition is a static
 * Instance that looks the repository up in the Autofac container.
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
    /// All behavior is inherited, so any DeviceBugExec-specific query also has to be declared on
    /// IDeviceBugExecRepository before callers holding the interface can reach it.
    /// </summary>
    public class DeviceBugExecRepository : RepositoryBase<DeviceBugExec>, IDeviceBugExecRepository
    {
        /// <summary>
        /// Works on the VELDARENContext it is handed rather than creating one.
        /// </summary>
        public DeviceBugExecRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDeviceBugExecRepository Instance
        {
            // The lookup runs on every read.
            get { return AutofacContainerModule.GetService<IDeviceBugExecRepository>(); }
        }
    }
}
