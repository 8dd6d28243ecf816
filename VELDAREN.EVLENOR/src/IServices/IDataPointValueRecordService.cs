/*
 * Declares the service for stored DataPointValueRecord rows. Beyond the generic base operations,
 * it adds one query that returns the latest values for the points, or the set of points, under a
 * given lake.
 */
using VELDAREN.Core.BaseProvider;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.EVLENOR.HandlerApi.DataShare.DataShareModel;
using System.Collections.Generic;

namespace VELDAREN.EVLENOR.IServices
{
    public interface IDataPointValueRecordService : IService<DataPointValueRecord>
    {
        /// <summary>
        /// 获取指定湖泊下监测点或者监测点集合的最新值信息
        /// </summary>
        /// <param name="lastValueViewModel">获取值的输入类</param>
        /// <returns>读取数据</returns>
        public List<DataPointValueRecord> GetLastValues(QueryDataPointLastValueViewModel lastValueViewModel);
    }
}
