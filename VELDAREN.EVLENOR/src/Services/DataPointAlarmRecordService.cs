using System;
using System.Data;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.CacheManager;
using VELDAREN.Core.DBManager;
using VELDAREN.Core.Enums;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.DynamicbaseModules.IRepositories;
using VELDAREN.DynamicbaseModules.IServices;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.Services
{
    /// <summary>
    /// Alarm records in t_evlenor_alarm_record. A record counts as open while IsReset=0.
    /// ResetRecord closes all open records of a data point, and the duplicate check looks only at
    /// open ones. Writes run as SQL through DBServerProvider.SqlDapper; GetRecord reads through the
    /// repository.
    /// </summary>
    public class DataPointAlarmRecordService : ServiceBase<DataPointAlarmRecord, IDataPointAlarmRecordRepository>, IDataPointAlarmRecordService, IDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDataPointAlarmRecordRepository _repository;

        /// <summary>
        /// This constructor calls Init but leaves _repository unset, and GetRecord reads
        /// _repository. ActivatorUtilities picks the constructor marked with
        /// ActivatorUtilitiesConstructor.
        /// </summary>
        public DataPointAlarmRecordService(IDataPointAlarmRecordRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        /// <summary>
        /// Resolves the service from the container on each access; nothing is cached here.
        /// </summary>
        public static IDataPointAlarmRecordService Instance
        {
          get { return AutofacContainerModule.GetService<IDataPointAlarmRecordService>(); } }

        /// <summary>
        /// Stores the repository and context accessor but does not call Init.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public DataPointAlarmRecordService(
            IDataPointAlarmRecordRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        #region 添加报警记录
        /// <summary>
        /// 添加报警记录
        /// </summary>
        /// <param name="vIntPointUID">监测点ID</param>
        /// <param name="vIntDataPointUID">数据点ID</param>
        /// <param name="vIntAlarmTypeUID">报警类型ID</param>
        /// <param name="vFltAlarmValue">报警数据值</param>
        /// <param name="vDtmAlarmTime">报警时间</param>
        /// <param name="vStrAlarmReson">报警原因</param>
        /// <param name="vBlnAddRepetRecord">是否添加重复报警记录</param>
        /// <param name="vStrAlarmData">报警数据</param>
        public void AddNewRecord(int vIntPointUID, int vIntDataPointUID, int vIntAlarmTypeUID, float vFltAlarmValue, DateTime vDtmAlarmTime, string vStrAlarmReson, bool vBlnAddRepetRecord, string vStrAlarmData)
        {
            // Exceptions are caught and not rethrown, so the caller cannot tell whether a record
            // was added.
            try
            {
                // A new row is inserted even if this data point already has an open alarm.
                if (vBlnAddRepetRecord)//添加重复记录
                {
                    AddNewRecord(vIntPointUID, vIntDataPointUID, vIntAlarmTypeUID, vFltAlarmValue, vDtmAlarmTime, vStrAlarmReson, vStrAlarmData);
                }
                else
                {
                    //判断数据点的报警是否已经添加，如果没有添加，进行添加
                    if (!ExistDataPointAlarm(vIntDataPointUID))
                    {
                        // Inserts only when the data point has no open (IsReset=0) record.
                        AddNewRecord(vIntPointUID, vIntDataPointUID, vIntAlarmTypeUID, vFltAlarmValue, vDtmAlarmTime, vStrAlarmReson, vStrAlarmData);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 根据数据点ID，解除数据点报警
        /// <summary>
        /// 根据数据点ID，解除数据点报警
        /// </summary>
        /// <param name="vIntDataPointUID">数据点ID</param>
        public void ResetRecord(int vIntDataPointUID)
        {
            // Failures are dropped here as well.
            try
            {
                // Only open records change. Running it again, or for a data point with no open
                // record, updates nothing.
                String vStrSql = "Update t_evlenor_alarm_record SET IsReset=1 WHERE DataPointUID=" + vIntDataPointUID.ToString() + " AND IsReset=0";
                DBServerProvider.SqlDapper.ExcuteNonQuery(vStrSql);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 根据报警记录ID，获取报警记录
        /// <summary>
        /// 根据报警记录ID，获取报警记录
        /// </summary>
        /// <param name="vIntAlarmRecordUID">报警记录ID</param>
        /// <returns>报警记录</returns>
        public DataPointAlarmRecord GetRecord(int vIntAlarmRecordUID)
        {
            return _repository.FindFirst(s => s.AlarmRecordUID == vIntAlarmRecordUID);
        }
        #endregion

        #region 添加报警记录
        /// <summary>
        /// 添加报警记录
        /// </summary>
        /// <param name="vIntPointUID">监测点ID</param>
        /// <param name="vIntDataPointUID">数据点ID</param>
        /// <param name="vIntAlarmTypeUID">报警类型ID</param>
        /// <param name="vFltAlarmValue">报警数据值</param>
        /// <param name="vDtmAlarmTime">报警时间</param>
        /// <param name="vStrAlarmReson">报警原因</param>
        /// <param name="vStrAlarmData">报警数据</param>
        private void AddNewRecord(int vIntPointUID, int vIntDataPointUID, int vIntAlarmTypeUID, float vFltAlarmValue, DateTime vDtmAlarmTime, string vStrAlarmReson, string vStrAlarmData)
        {
            try
            {
                // The value and the time are bound as parameters, so the current culture's number
                // and date formats do not reach the SQL. IsReset is not set, so new rows take the
                // column's default.
                string vStrSql = @"INSERT INTO t_evlenor_alarm_record(PointUID,DataPointUID,AlarmTypeUID,AlarmValue,AlarmTime,AlarmReson,AlarmData)
                                    VALUES(" + vIntPointUID.ToString() + "," + vIntDataPointUID.ToString() + "," + vIntAlarmTypeUID.ToString() + ",@AlarmValue,@AlarmTime,@AlarmReson,@AlarmData)";
                DBServerProvider.SqlDapper.ExcuteNonQuery(vStrSql, new { AlarmValue = vFltAlarmValue, AlarmTime = vDtmAlarmTime, AlarmReson = vStrAlarmReson, AlarmData = vStrAlarmData });
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 根据数据点ID判断报警是否已经添加
        /// <summary>
        /// 根据数据点ID判断报警是否已经添加
        /// </summary>
        /// <param name="vIntDataPointUID">数据点ID</param>
        private bool ExistDataPointAlarm(int vIntDataPointUID)
        {
            // Stays false if the query fails or the count cannot be read. A failed check therefore
            // lets the caller insert.
            bool vBlnResult = false;
            try
            {
                int vIntCount = 0;
                // Counts only the open records of this data point.
                string vStrSql = "SELECT COUNT(0) FROM t_evlenor_alarm_record WHERE DataPointUID=" + vIntDataPointUID.ToString() + " AND IsReset=0;";
                DataTable vDT = DBServerProvider.SqlDapper.QueryDataTable(vStrSql, null, CommandType.Text);
                if (vDT != null && vDT.Rows.Count > 0)
                {
                    // TryParse leaves the count at 0 when the first cell is not a number.
                    Int32.TryParse(vDT.Rows[0][0].ToString(), out vIntCount);
                }
                if (vIntCount > 0)
                {
                    vBlnResult = true;
                }
            }
            catch (Exception) { }

            return vBlnResult;
        }

        #endregion
    }
}
