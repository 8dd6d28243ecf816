/*
 * Gathers water-source (lake) data through repositories, counts alarm records and pivots point
 * values with raw MySQL through DBServerProvider.SqlDapper, and syncs camera online status.
 * GetLakeInfo builds a view model for each of a lake's points and calls GetDataPointPowerValue for
 * its power value. The two alarm-count methods share GetWhere, which builds their WHERE clause
 * while the times travel as parameters. UpdateCameraOnLineStatus asks the Hikvision interface
 * about the points of type 1 or 4, writes each status back and opens or resets an alarm record
 * through the alarm and data-set services. The lake, camera and power methods swallow every
 * exception, while the SQL methods let exceptions through.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.BusinessException;
using VELDAREN.Core.Configuration;
using VELDAREN.Core.DBManager;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.EVLENOR.IServices.BigData;
using VELDAREN.EVLENOR.Services;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.Entity.DomainModels;
using VELDAREN.OBDELIA.Hikvision.Interface;
using VELDAREN.OBDELIA.Hikvision.Model;

namespace VELDAREN.EVLENOR.Services.BigData
{
    public class BigDataService : IBigDataService, IDependency
    {
        private readonly ILakesRepository _lakesRepository;
        private readonly ILakesPointRepository _pointRepository;
        private readonly IPointDataSetRepository _pointDataSetRepository;
        private readonly IDataPointValueRepository _pointValueRepository;
        private readonly IDeviceRepository _deviceRepository;

        /// <summary>
        /// These two services are used only by UpdateCameraOnLineStatus.
        /// </summary>
        private readonly IDataPointAlarmRecordService _pointAlarmRecordService;
        private readonly IPointDataSetService _pointDataSetService;
        /// <summary>
        /// ActivatorUtilities picks this constructor when building the service, so each of its
        /// parameters must be resolvable from the container.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public BigDataService(ILakesRepository lakesRepository, ILakesPointRepository pointRepository, IPointDataSetRepository pointDataSetRepository,
            IDeviceRepository deviceRepository, IDataPointValueRepository dataPointValueRepository, IDataPointAlarmRecordService  alarmRecordService, IPointDataSetService pointDataSetService)
        {
            _lakesRepository = lakesRepository;
            _pointRepository = pointRepository;
            _pointDataSetRepository = pointDataSetRepository;
            _deviceRepository = deviceRepository;
            _pointValueRepository = dataPointValueRepository;
            _pointAlarmRecordService = alarmRecordService;
            _pointDataSetService = pointDataSetService;
        }

        /// <summary>
        /// 获取水源地名称集合
        /// </summary>
        /// <returns></returns>
        public List<LakeViewModel> GetLakes()
        {
            // The list is filled one lake at a time, so an exception partway through returns the
            // lakes added before it instead of failing.
            List<LakeViewModel> ret = new List<LakeViewModel>();
            try
            {
                //获取所有的水源地
                var lakesList = _lakesRepository.GetAll().ToList();
                foreach (var lake in lakesList)
                {
                    // A lake with no stored zoom level gets 15.
                    ret.Add(new LakeViewModel(lake.LakesUID, lake.LakesName, lake.LakesCode, lake.LakesSnap, lake.LakesLng, lake.LakesLat,lake.LakesZoom??15));
                }
            }
            catch (Exception)
            {
                // Any failure, including in the repository query, is swallowed; callers get an
                // empty or partial list, never an exception.
                ;
            }
            return ret;

        }

        /// <summary>
        /// 根据水源地名称获取水源地信息
        /// </summary>
        /// <param name="lakeName"></param>
        /// <returns></returns>
        public LakeViewModel GetLakeInfo(string lakeName)
        {
            // Stays null when no lake has exactly this name or when the lookup itself throws.
            LakeViewModel ret = null;
            try
            {
                //获取相关水源地
                var lake = _lakesRepository.FindFirst(l => l.LakesName.Equals(lakeName));

                if (lake != null)
                {
                    ret = new LakeViewModel(lake.LakesUID, lake.LakesName, lake.LakesCode, lake.LakesSnap, lake.LakesLng, lake.LakesLat, lake.LakesZoom??15);
                    //获取水源地点位信息
                    var pointList = _pointRepository.Find(p => p.LakesUID.Equals(lake.LakesUID));

                    // LakesPoints is only assigned when the lake has at least one point; otherwise
                    // it is left as the view model's constructor set it.
                    if (pointList != null && pointList.Count > 0)
                    {
                        ret.LakesPoints = new List<LakePointViewModel>();
                        foreach (var item in pointList)
                        {
                            // PointName is filled from PointCode, and a point with no stored
                            // status counts as online.
                            var point = new LakePointViewModel() { PointID = item.PointUID, PointName = item.PointCode, PointType = item.PointType, PointAddress = item.PointAddress, PointLng = item.PointLng, PointLat = item.PointLat, OnlineStatus = item.OnlineStatus ?? true };
                            // Only points of type 1 or 4 can return a value here, so Power is set
                            // for those points alone.
                            var dataPoint = GetDataPointPowerValue(item);
                            if (dataPoint != null)
                            {
                                // A value row whose PointValue is null reports 0.
                                point.Power = dataPoint.PointValue ?? 0;
                            }
                            ret.LakesPoints.Add(point);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An exception after the lake was found returns the partly filled view model, not
                // null.
                ;
            }
            return ret;
        }

        /// <summary>
        /// 获取垂向值
        /// </summary>
        /// <returns></returns>
        public DataTable GetVerticalValue()
        {
            // Pivots v_temp: one column per distinct DataPointName and one row per point, ordered
            // by PointCode. For names A and B the column list is
            // "max(if(DataPointName='A',PointValue,'')) AS A,max(...) AS B". An empty v_temp
            // leaves @SQLString NULL, and CONCAT with NULL stays NULL. group_concat_max_len is
            // raised first, so that a long column list is not cut off.
            string strSql = $@"SET @SQLString=NULL;
                               SET SESSION group_concat_max_len=@@max_allowed_packet;
                               SELECT GROUP_CONCAT( DISTINCT CONCAT( 'max(if(DataPointName=''', DataPointName, ''',PointValue,'''')) AS ', DataPointName ) ) INTO @SQLString  FROM v_temp;
                               SET @SQLString = CONCAT( 'SELECT PointUID as id,PointCode as 点位,', @SQLString, ' FROM v_temp GROUP BY PointUID,PointCode  ORDER BY PointCode ASC' ); 
                               PREPARE stmt FROM @SQLString; 
                               EXECUTE stmt; 
                               DEALLOCATE PREPARE stmt;";

            // The whole batch goes out as one command, so the user variable and the prepared
            // statement stay on the same connection from SET to DEALLOCATE.
            return DBServerProvider.SqlDapper.QueryDataTable(strSql,null,CommandType.Text);
        }
        /// <summary>
        /// 获取报警数量
        /// </summary>
        /// <param name="vStrStartTime"></param>
        /// <param name="vStrEndTime"></param>
        /// <returns></returns>
        public DataTable GetAlarmCount(string vStrStartTime="", string vStrEndTime = "")
        {
            // Counts alarm records per AlarmTypeUID. Both time bounds are optional and inclusive,
            // and with neither set every record is counted.
            string strSql = $@"SELECT t_evlenor_alarm_record.AlarmTypeUID as 'type', COUNT(0) as 'count'
                                FROM  t_evlenor_alarm_record {GetWhere(vStrStartTime, vStrEndTime)} GROUP BY t_evlenor_alarm_record.AlarmTypeUID";

            // The times are bound as @StartTime and @EndTime rather than written into the SQL.
            // STR_TO_DATE reads them as year-month-day hour:minute:second.
            return DBServerProvider.SqlDapper.QueryDataTable(strSql, new { StartTime = vStrStartTime, EndTime = vStrEndTime }, CommandType.Text);
        }

        /// <summary>
        /// 获取当前报警数量
        /// </summary>
        /// <param name="vStrStartTime"></param>
        /// <param name="vStrEndTime"></param>
        /// <param name="vIntIsReset"></param>
        /// <returns></returns>
        public DataTable GetNowAlarmCount(string vStrStartTime = "", string vStrEndTime = "",int vIntIsReset=-99)
        {
            // Same count as GetAlarmCount, narrowed to one IsReset value unless vIntIsReset is
            // left at -99.
            string strSql = $@"SELECT t_evlenor_alarm_record.AlarmTypeUID as 'type', COUNT(0) as 'count'
                                FROM  t_evlenor_alarm_record {GetWhere(vStrStartTime, vStrEndTime,vIntIsReset)} GROUP BY t_evlenor_alarm_record.AlarmTypeUID";

            return DBServerProvider.SqlDapper.QueryDataTable(strSql, new { StartTime = vStrStartTime, EndTime = vStrEndTime }, CommandType.Text);
        }
        /// <summary>
        /// 获取WHERE条件
        /// </summary>
        /// <param name="vStrStartTime"></param>
        /// <param name="vStrEndTime"></param>
        /// <param name="vIntIsReset"></param>
        /// <returns></returns>
        private string GetWhere(string vStrStartTime = "", string vStrEndTime = "", int vIntIsReset = -99)
        {
            // The first condition present opens the clause with WHERE and later ones join with
            // AND. Example: start empty, end set, reset 0 gives " WHERE …AlarmTime <= STR_TO_DATE(
            // @EndTime, … ) AND …IsReset =0 ". With nothing set the result is "", which leaves the
            // query unfiltered.
            string vStrWhere = "";
            if (!string.IsNullOrEmpty(vStrStartTime))
            {
                vStrWhere += $@" WHERE t_evlenor_alarm_record.AlarmTime >= STR_TO_DATE( @StartTime, '%Y-%m-%d %H:%i:%s' )";
            }
            if(!string.IsNullOrEmpty(vStrEndTime))
            {
                if(vStrWhere!="")
                {
                    vStrWhere += $@" AND t_evlenor_alarm_record.AlarmTime <= STR_TO_DATE( @EndTime, '%Y-%m-%d %H:%i:%s' )";
                }
                else
                {
                    vStrWhere += $@" WHERE t_evlenor_alarm_record.AlarmTime <= STR_TO_DATE( @EndTime, '%Y-%m-%d %H:%i:%s' )";

                }
            }
            // -99 is the sentinel for "no IsReset filter".
            if(vIntIsReset!=-99)
            {
                if(vStrWhere!="")
                {
                    // vIntIsReset is an int, so only a number is written into the SQL text here.
                    vStrWhere += $@" AND t_evlenor_alarm_record.IsReset ={vIntIsReset} ";
                }
                else
                {
                    vStrWhere += $@" WHERE t_evlenor_alarm_record.IsReset ={vIntIsReset} ";
                }
            }
            return vStrWhere;
        }
        /// <summary>
        /// 更新摄像机在线状态
        /// </summary>
        /// <returns></returns>
        public bool UpdateCameraOnLineStatus()
        {
            bool ret = false;
            try
            {
                List<string> cameraIndexCodes = new List<string>();
                //获取监控列表
                var points = _pointRepository.Find(s => (s.PointType == 1 || s.PointType == 4));
                foreach (var p in points)
                {
                    // Points without an address are left out of the query but stay in points;
                    // their status only changes if a returned IndexCode equals their address.
                    if (string.IsNullOrEmpty(p.PointAddress))
                        continue;
                    cameraIndexCodes.Add(p.PointAddress);
                }
                var onlineResult = Function.GetCameraOnlineStatus(cameraIndexCodes.ToArray());
                // ReturnCode "0" is the success case; any other code writes nothing and the method
                // still returns true.
                if (onlineResult != null && onlineResult.ReturnCode == "0")
                {
                    // ReturnData is serialized to JSON and read back to turn the untyped payload
                    // into a CameraOnlineReturnModel.
                    var onlineModel=JsonConvert.DeserializeObject<CameraOnlineReturnModel>(JsonConvert.SerializeObject(onlineResult.ReturnData));
                    if (onlineModel != null && onlineModel.total > 0)
                    {
                        if (onlineModel.ListCameras != null)
                        {
                            foreach (var cameraStatus in onlineModel.ListCameras)
                            {
                                if (cameraStatus != null)
                                {
                                    // For each camera status the point list is scanned again, and
                                    // the break after the first address match means a second point
                                    // sharing that address is not updated.
                                    foreach (var point in points)
                                    {
                                        if (point.PointAddress == cameraStatus.IndexCode)
                                        {
                                            point.OnlineStatus = cameraStatus.Online == "1";
                                            // Only the OnlineStatus column is written for this
                                            // point.
                                            _pointRepository.Update(point, x => x.OnlineStatus, true);
                                            if (cameraStatus.Online != "1")
                                            {
                                                // An offline camera adds an alarm record with the
                                                // text 设备离线 (device offline) and its index code,
                                                // keyed by the status data point id from
                                                // GetPointStatusIdByPoint.
                                                _pointAlarmRecordService.AddNewRecord(0, _pointDataSetService.GetPointStatusIdByPoint(point.PointUID), 3,0, DateTime.Now,"设备离线", false, cameraStatus.IndexCode);
                                            }
                                            else
                                            {
                                                // An online camera resets the alarm record under
                                                // that same status id.
                                                _pointAlarmRecordService.ResetRecord(_pointDataSetService.GetPointStatusIdByPoint(point.PointUID));
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ret = true;
            }
            catch (Exception)
            {

                // Any exception, from the status query or from a database write, makes the method
                // return false.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 获取点位动力值
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public DataPointValue GetDataPointPowerValue(LakesPoint point)
        {
            DataPointValue ret = null;
            try
            {
                // Null points and types other than 1 and 4 return null without querying.
                if (point != null && (point.PointType.Equals(1) || point.PointType.Equals(4)))
                {
                    // Topic is upper-cased before comparing, so the match ignores case.
                    var p = _pointDataSetRepository.FindFirst(s => s.PointUID == point.PointUID&&s.Topic.ToUpper()== "DCDL");
                    if (p != null)
                    {
                        ret = _pointValueRepository.FindFirst(s => s.DataPointUID == p.DataPointUID);
                    }
                }
                
            }
            catch (Exception)
            {
                // A failed lookup is swallowed and returns null, the same as a missing data set or
                // value.
                ;
            }
            return ret;

        }
        }
}
