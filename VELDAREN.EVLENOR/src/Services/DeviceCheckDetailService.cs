/*
 * Provides DeviceCheckDetail data access through the inherited ServiceBase members only. The class
 * exposes a container-resolved Instance and two constructors. The ActivatorUtilitiesConstructor
 * overload stores the repository and HTTP context accessor in fields. The single-argument overload
 * passes the repository to Init instead and leaves those fields unassigned.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.Entity.DomainModels;


namespace VELDAREN.EVLENOR.Services
{
    public class DeviceCheckDetailService : ServiceBase<DeviceCheckDetail, IDeviceCheckDetailRepository>, IDeviceCheckDetailService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDeviceCheckDetailRepository _repository;

        public DeviceCheckDetailService(IDeviceCheckDetailRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IDeviceCheckDetailService Instance
        {
            // Resolves IDeviceCheckDetailService from the container each time the property is
            // read, with no caching.
            get { return AutofacContainerModule.GetService<IDeviceCheckDetailService>(); }
        }

        #region 基础

        /// <summary>
        /// ActivatorUtilities prefers this overload. It sets both fields and skips Init.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public DeviceCheckDetailService(
            IDeviceCheckDetailRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        #endregion

    }
}
