using VELDAREN.Core.BaseProvider;
using VELDAREN.Entity.DomainModels;
using System;
using VELDAREN.EVLENOR.HandlerApi.DataShare.DataShareModel;
using VELDAREN.EVLENOR.ViewModel;

namespace VELDAREN.EVLENOR.IServices
{
    /// <summary>
    /// Alarm records are created with both a point UID and a data point UID, while ResetRecord
    /// takes only the data point UID. The repeat flag on AddNewRecord decides whether a duplicate
    /// record is added.
    /// </summary>
    public interface IDataPointAlarmRecordService : IService<DataPointAlarmRecord>
    {
        /// <summary>
        /// 添加告警记录
        /// </summary>
        /// <param name="vIntPointUID">点位UID</param>
        /// <param name="vIntDataPointUID">检测点UID</param>
        /// <param name="vIntAlarmTypeUID">报警类型</param>
        /// <param name="vFltAlarmValue">报警值</param>
        /// <param name="vDtmAlarmTime">报警时刻</param>
        /// <param name="vStrAlarmReson">报警原因</param>
        /// <param name="vBlnAddRepetRecord">是否添加重复记录</param>
        /// <param name="vStrAlarmData">告警数据</param>
        void AddNewRecord(int vIntPointUID, int vIntDataPointUID, int vIntAlarmTypeUID, float vFltAlarmValue, DateTime vDtmAlarmTime, string vStrAlarmReson, bool vBlnAddRepetRecord, string vStrAlarmData);
 
        /// <summary>
        /// 重置告警记录
        /// </summary>
        /// <param name="vIntDataPointUID">检测点UID</param>
        void ResetRecord(int vIntDataPointUID);

        /// <summary>
        /// 获取告警记录实体
        /// </summary>
        /// <param name="vIntAlarmRecordUID">告警记录UID</param>
        /// <returns>告警记录实体</returns>
        DataPointAlarmRecord GetRecord(int vIntAlarmRecordUID);
    }
}
