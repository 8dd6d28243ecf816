/*
 * Service for DataPointValueRecord rows whose one addition is a query for the latest values.
 * GetLastValues filters records to one lake and point type, sorts them newest first by ValueTime
 * and takes the first page, whose size comes from the request. It reads through the repository
 * that the ActivatorUtilities constructor stores.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.CacheManager;
using VELDAREN.Core.Enums;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.DynamicbaseModules.IRepositories;
using VELDAREN.DynamicbaseModules.IServices;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.Services
{
    public class DataPointValueRecordService : ServiceBase<DataPointValueRecord, IDataPointValueRecordRepository>, IDataPointValueRecordService, IDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDataPointValueRecordRepository _repository;

        public DataPointValueRecordService(IDataPointValueRecordRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IDataPointValueRecordService Instance
        {
          get { return AutofacContainerModule.GetService<IDataPointValueRecordService>(); } }

        [ActivatorUtilitiesConstructor]
        public DataPointValueRecordService(
            IDataPointValueRecordRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        /// <summary>
        /// 获得最新的记录数
        /// </summary>
        /// <param name="lastValueViewModel">查询参数</param>
        /// <returns>记录列表</returns>
        public List<DataPointValueRecord> GetLastValues(QueryDataPointLastValueViewModel lastValueViewModel)
        {
            // QueryByPage reports the total match count through this out parameter; the value is
            // discarded.
            int total = 0;

            Expression<Func<DataPointValueRecord, bool>> predicate = w => w.LakesUID == lastValueViewModel.LakeID && w.PointType == lastValueViewModel.PointType;

            // Sort key for QueryByPage; descending ValueTime puts the newest reading first on page
            // 1.
            Expression<Func<DataPointValueRecord, Dictionary<object, QueryOrderBy>>> orderBy = t => new Dictionary<object, QueryOrderBy>() { { t.ValueTime, QueryOrderBy.Desc } };

            // Page 1 with page size Count yields the Count newest matches. For example, Count 5
            // returns at most the five most recent records of that lake and point type.
            return _repository.QueryByPage(1, lastValueViewModel.Count, out total, predicate, orderBy);
        }
    }
}
