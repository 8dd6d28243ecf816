/*
 * Service for DataPointAlarmType records that adds nothing to the inherited base behaviour; it
 * only wires the repository in through one of its two constructors and exposes a
 * container-resolved Instance.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.CacheManager;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.DynamicbaseModules.IRepositories;
using VELDAREN.DynamicbaseModules.IServices;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.Services
{
    public class DataPointAlarmTypeService : ServiceBase<DataPointAlarmType, IDataPointAlarmTypeRepository>, IDataPointAlarmTypeService, IDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDataPointAlarmTypeRepository _repository;

        /// <summary>
        /// Only calls Init; both readonly fields stay null when this constructor is used.
        /// </summary>
        public DataPointAlarmTypeService(IDataPointAlarmTypeRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IDataPointAlarmTypeService Instance
        {
          get { return AutofacContainerModule.GetService<IDataPointAlarmTypeService>(); } }

        /// <summary>
        /// Marked for ActivatorUtilities; stores the repository and HTTP context accessor but does
        /// not call Init.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public DataPointAlarmTypeService(
            IDataPointAlarmTypeRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }
    }
}
