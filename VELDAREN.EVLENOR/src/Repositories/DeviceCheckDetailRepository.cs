/*
 * Gives DeviceCheckDetail entities their data access layer. The class adds no queries of its own
 * and relies on RepositoryBase, which is given the injected database context.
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
    public class DeviceCheckDetailRepository : RepositoryBase<DeviceCheckDetail>, IDeviceCheckDetailRepository
    {
        public DeviceCheckDetailRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static IDeviceCheckDetailRepository Instance
        {
            // Each read goes back to the container instead of caching, so the returned instance
            // follows its registered lifetime.
            get { return AutofacContainerModule.GetService<IDeviceCheckDetailRepository>(); }
        }
 
    }
}
