using System.Collections.Generic;
using System.Data;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.IServices.BigData
{
    /// <summary>
    /// 大数据展示服务接口
    /// </summary>
    public interface IBigDataService
    {
        /// <summary>
        /// 获取所有水库
        /// </summary>
        /// <returns>水库实体</returns>
        List<LakeViewModel> GetLakes();
        /// <summary>
        /// 获取湖泊信息
        /// </summary>
        /// <param name="lakeName">湖泊名称</param>
        /// <returns>湖泊信息实体</returns>
        LakeViewModel GetLakeInfo(string lakeName);

        /// <summary>
        /// 获取右侧垂向视图数据
        /// </summary>
        /// <returns>垂向数据数据表</returns>
        DataTable GetVerticalValue();
        /// <summary>
        /// 获取告警数量数据表
        /// </summary>
        /// <param name="vStrStartTime">开始时间</param>
        /// <param name="vStrEndTime">结束时间</param>
        /// <returns>告警数量数据表</returns>
        DataTable GetAlarmCount(string vStrStartTime = "", string vStrEndTime = "");

        /// <summary>
        /// 获取复位统计数量
        /// </summary>
        /// <param name="vStrStartTime">开始时间</param>
        /// <param name="vStrEndTime">结束时间</param>
        /// <param name="vIntIsReset">是否复位状态</param>
        /// <returns>复位统计数量</returns>
        DataTable GetNowAlarmCount(string vStrStartTime = "", string vStrEndTime = "", int vIntIsReset = -99);
        /// <summary>
        /// 更新相机在线状态
        /// </summary>
        /// <returns>是否更新成功</returns>
        bool UpdateCameraOnLineStatus();

        /// <summary>
        /// 获取所在电箱电压、配比等
        /// </summary>
        DataPointValue GetDataPointPowerValue(LakesPoint lakesPoint);
    }
}
