/*
 * Supplies repository access to DeviceCheckRecord entities. The constructor passes the injected
 * context to RepositoryBase, which carries every query and save operation.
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
    public class DeviceCheckRecordRepository : RepositoryBase<DeviceCheckRecord>, IDeviceCheckRecordRepository
    {
        /// <summary>
        /// Receives the context from the container, and the base class uses it for all reads and
        /// writes.
        /// </summary>
        public DeviceCheckRecordRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static IDeviceCheckRecordRepository Instance
        {
            get { return AutofacContainerModule.GetService<IDeviceCheckRecordRepository>(); }
        }
     
    }
}
