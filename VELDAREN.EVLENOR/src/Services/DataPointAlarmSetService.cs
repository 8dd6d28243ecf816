/*
 * Service for DataPointAlarmSet records that keeps the inherited base behaviour except for saving
 * and deleting, which it hands to the TDataPointAlarmSet service. Add, Update and Del pass their
 * arguments unchanged to TDataPointAlarmSetService.Instance and return that service's response as
 * their own, so the save and delete logic runs against that service's repository and entity type
 * rather than this one's.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.CacheManager;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.DynamicbaseModules.IRepositories;
using VELDAREN.DynamicbaseModules.IServices;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.Services
{
    public class DataPointAlarmSetService : ServiceBase<DataPointAlarmSet, IDataPointAlarmSetRepository>, IDataPointAlarmSetService, IDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDataPointAlarmSetRepository _repository;

        public DataPointAlarmSetService(IDataPointAlarmSetRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IDataPointAlarmSetService Instance
        {
          // Resolves the service from the Autofac container on every read; nothing is cached here.
          get { return AutofacContainerModule.GetService<IDataPointAlarmSetService>(); } }

        /// <summary>
        /// ActivatorUtilities picks this constructor when it creates the service; unlike the
        /// one-argument constructor it does not call Init, and only it sets the two fields.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public DataPointAlarmSetService(
            IDataPointAlarmSetRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        #region 重写增删改

        public override WebResponseContent Add(SaveModel saveDataModel)
        {
            return TDataPointAlarmSetService.Instance.Add(saveDataModel);
        }

        public override WebResponseContent Update(SaveModel saveModel)
        {
            return TDataPointAlarmSetService.Instance.Update(saveModel);
        }

        public override WebResponseContent Del(object[] keys, bool delList = true)
        {
            return TDataPointAlarmSetService.Instance.Del(keys, delList);
        }

        #endregion
    }
}
