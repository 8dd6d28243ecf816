/*
 * Provides DeviceBug records through ServiceBase with IDeviceBugRepository as the store, and
 * declares no operations beyond the base ones. Either constructor passes the repository to the
 * base class. The static Instance property lets code outside injection fetch the registered
 * service.
 */
using Microsoft.AspNetCore.Http;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Core.ManageUser;
using VELDAREN.Core.Reflection;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.Entity.AttributeManager;
using VELDAREN.Entity.SystemModels;
using VELDAREN.Entity.DomainModels;
using System.Linq.Expressions;
using VELDAREN.Core.Configuration;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Const;
using VELDAREN.Core.Enums;
using Microsoft.Extensions.DependencyInjection;
using System.Data.Common;
using VELDAREN.Core.Filters;
using Microsoft.AspNetCore.StaticFiles;
using VELDAREN.EVLENOR.Services;
using Microsoft.Extensions.Primitives;
using VELDAREN.Entity.Attributes;


namespace VELDAREN.EVLENOR.Services
{
    public class DeviceBugService : ServiceBase<DeviceBug, IDeviceBugRepository>, IDeviceBugService, IDependency
    {

        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDeviceBugRepository _repository;
        public DeviceBugService(IDeviceBugRepository repository)
        : base(repository)
        {
            // Init runs only on this path, and the two private fields are left unassigned here.
            Init(repository);
        }
        public static IDeviceBugService Instance
        {
            // The container is queried on every access, and no reference is kept in this class.
            get { return AutofacContainerModule.GetService<IDeviceBugService>(); } }

		/// <summary>
		/// This is the constructor ActivatorUtilities chooses, and it fills both fields without
		/// calling Init.
		/// </summary>
		[ActivatorUtilitiesConstructor]
        public DeviceBugService(
            IDeviceBugRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }
    }
}
