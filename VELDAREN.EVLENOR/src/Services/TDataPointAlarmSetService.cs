/*
 * Service for TDataPointAlarmSet records with no behaviour beyond the base class;
 * DataPointAlarmSetService forwards its Add, Update and Del calls here through Instance.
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
    public class TDataPointAlarmSetService : ServiceBase<TDataPointAlarmSet, ITDataPointAlarmSetRepository>, ITDataPointAlarmSetService, IDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ITDataPointAlarmSetRepository _repository;

        /// <summary>
        /// Preferred by ActivatorUtilities; it sets the repository and HTTP context accessor fields
        /// but does not call Init.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public TDataPointAlarmSetService(
            ITDataPointAlarmSetRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        /// <summary>
        /// Calls Init only; the two readonly fields remain null on this path.
        /// </summary>
        public TDataPointAlarmSetService(ITDataPointAlarmSetRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static ITDataPointAlarmSetService Instance
        {
          // Resolved from the Autofac container on each access, not cached.
          get { return AutofacContainerModule.GetService<ITDataPointAlarmSetService>(); } }
    }
}
