/*
 * Defines the DevicePart repository: RepositoryBase supplies the data operations and a static
 * Instance resolves the implementation through Autofac.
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
    public class DevicePartRepository : RepositoryBase<DevicePart>, IDevicePartRepository
    {
        /// <summary>
        /// Only forwards the context to the base constructor.
        /// </summary>
        public DevicePartRepository(VELDARENContext dbContext)
            : base(dbContext)
        {
        }

        public static new IDevicePartRepository Instance
        {
            // Resolved anew on every read, so store it in a local when using it several times in
            // one method.
            get { return AutofacContainerModule.GetService<IDevicePartRepository>(); }
        }
    }
}
