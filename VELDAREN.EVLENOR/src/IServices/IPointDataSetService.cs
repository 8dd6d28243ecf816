using VELDAREN.Core.BaseProvider;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.Entity.DomainModels.BaseModel;
using System.Collections.Generic;

namespace VELDAREN.EVLENOR.IServices
{
    /// <summary>
    /// The status and alarm lookups each return one int per point, so a point maps to a single
    /// status data point and a single alarm data point. VerifyDataPoint validates inspection record
    /// data.
    /// </summary>
    public interface IPointDataSetService : IService<PointDataSet>
    {
        /// <summary>
        /// 根据点位UID获取检测点下拉列表
        /// </summary>
        /// <param name="pointUID">点位UID</param>
        /// <returns>检测点列表</returns>
        List<DictionaryModel> GetDataPoints(int pointUID);

        /// <summary>
        /// 获取检测点包含的 设备运行状态检测点
        /// </summary>
        /// <param name="pointUID">检测点UID</param>
        /// <returns>设备运行状态检测点</returns>
        int GetPointStatusIdByPoint(int pointUID);

        /// <summary>
        /// 获取检测点包含的的 告警检测点
        /// </summary>
        /// <param name="pointUID">检测点UID</param>
        /// <returns>设备告警检测点</returns>
        int GetPointEventIdByPoint(int pointUID);

        /// <summary>
        /// 验证核查记录添加的相关数据信息
        /// </summary>
        /// <param name="model">核查记录数据</param>
        /// <returns>验证结果实体</returns>
        public VerifyDataPointResult VerifyDataPoint(VerifyDataPointModel model);
    }
}
