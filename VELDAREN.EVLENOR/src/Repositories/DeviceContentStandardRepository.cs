/*
 * Exposes DeviceContentStandard entities through the generic repository. It has no members beyond
 * the constructor and a static accessor that pulls the registered implementation from Autofac.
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
    public class DeviceContentStandardRepository : RepositoryBase<DeviceContentStandard>, IDeviceContentStandardRepository
    {
        public DeviceContentStandardRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static IDeviceContentStandardRepository Instance
        {
            // Static access point for callers outside the injection graph. The lookup is repeated
            // on each call.
            get { return AutofacContainerModule.GetService<IDeviceContentStandardRepository>(); }
        }
 
    }
}
