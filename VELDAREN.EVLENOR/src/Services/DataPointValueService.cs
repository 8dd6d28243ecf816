/*
 * Gathers the values of every data point attached to a monitoring point. GetPointDataValue first
 * looks up the point's data sets in the PointDataSet repository. It then runs one DataPointValue
 * query per data set, using that set's DataPointUID, and appends each result to a single list.
 * Both repositories come from the ActivatorUtilities constructor.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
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
    public class DataPointValueService : ServiceBase<DataPointValue, IDataPointValueRepository>, IDataPointValueService, IDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDataPointValueRepository _repository;
        /// <summary>
        /// Set only by the three-argument constructor; GetPointDataValue reads data sets through
        /// it.
        /// </summary>
        private readonly IPointDataSetRepository _dataSetRepository;

        public DataPointValueService(IDataPointValueRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IDataPointValueService Instance
        {
          get { return AutofacContainerModule.GetService<IDataPointValueService>(); } }

        [ActivatorUtilitiesConstructor]
        public DataPointValueService(
            IDataPointValueRepository dbRepository,
            IPointDataSetRepository pointDataSetRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _dataSetRepository = pointDataSetRepository;
            _repository = dbRepository;
        }

        /// <summary>
        /// 获得监测点数据集值
        /// </summary>
        /// <param name="vIntPointUID">监测点UID</param>
        public List<DataPointValue> GetPointDataValue(int vIntPointUID)
        {
            List<DataPointValue> lstRtn = new List<DataPointValue>();

            //获取监测点数据集
            List<PointDataSet> lstDataSets = _dataSetRepository.Find(x => x.PointUID == vIntPointUID);
            // A null or empty data-set result skips the loop, so the method returns an empty list
            // rather than null.
            if (lstDataSets != null && lstDataSets.Count > 0)
            {
                foreach (PointDataSet dataSet in lstDataSets)
                {
                    // Results are concatenated without deduplication: if two data sets share a
                    // DataPointUID, that point's values appear twice.
                    lstRtn.AddRange(_repository.Find(x => x.DataPointUID == dataSet.DataPointUID));
                }
            }

            return lstRtn;
        }
    }
}
