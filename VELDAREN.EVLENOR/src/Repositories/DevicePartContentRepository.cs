/*
 * Repository for DevicePartContent entities. Construction hands the database context to
 * RepositoryBase, and the static Instance property lets code that is not injected obtain the
 * registered IDevicePartContentRepository.
 */
using Microsoft.AspNetCore.Http;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using Newtonsoft.Json;
using VELDAREN.Core.Enums;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.Core.ManageUser;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Extensions.AutofacManager;

namespace VELDAREN.EVLENOR.Repositories
{
    public class DevicePartContentRepository : RepositoryBase<DevicePartContent>, IDevicePartContentRepository
    {
        public DevicePartContentRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static IDevicePartContentRepository Instance
        {
            // Nothing is cached here, so whether callers share an instance depends on the
            // container registration.
            get { return AutofacContainerModule.GetService<IDevicePartContentRepository>(); }
        }
    }
}
