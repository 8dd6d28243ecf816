/*
 * Provides DeviceContentStandard data access through ServiceBase and adds no methods beyond a
 * static Instance lookup. It has two constructors. The one marked ActivatorUtilitiesConstructor
 * keeps the repository and HTTP context accessor in private fields. The single-argument
 * constructor forwards the repository to Init and sets neither field.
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
    public class DeviceContentStandardService : ServiceBase<DeviceContentStandard, IDeviceContentStandardRepository>, IDeviceContentStandardService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDeviceContentStandardRepository _repository;

        public DeviceContentStandardService(IDeviceContentStandardRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IDeviceContentStandardService Instance
        {
            // Each read of Instance fetches IDeviceContentStandardService from the container again
            // and does not cache it.
            get { return AutofacContainerModule.GetService<IDeviceContentStandardService>(); }
        }

        #region 基础

        /// <summary>
        /// This overload is the one ActivatorUtilities uses when it has a choice. It fills both
        /// fields and leaves Init uncalled.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public DeviceContentStandardService(
            IDeviceContentStandardRepository dbRepository,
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
