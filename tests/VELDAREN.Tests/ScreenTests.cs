using System.Data;
using System.Diagnostics;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IServices.BigData;
using VELDAREN.EVLENOR.IServices.Camera;
using VELDAREN.EVLENOR.IServices.DataShare;
using VELDAREN.EVLENOR.Repositories;
using VELDAREN.OBDELIA.Hikvision.Model;
using Xunit;

namespace VELDAREN.Tests
{
    /// <summary>
    /// The big-data screen, data sharing and camera services from the container, against MariaDB and
    /// the platform's stand-in (cam0001 online, cam0002 offline in its sample data).
    /// </summary>
    public class ScreenTests
    {
        private readonly IBigDataService _bigData;

        public ScreenTests()
        {
            Db.Reset();
            Db.Exec("INSERT INTO t_evlenor_lakes(LakesUID,LakesName,LakesCode) VALUES (1,'东湖','DH'),(2,'西湖','XH')");
            Db.Exec("INSERT INTO t_evlenor_point(PointUID,LakesUID,PointCode,PointAddress,PointType) VALUES (1,1,'东湖1号','cam0001',1),(2,1,'东湖2号','cam0002',4),(3,2,'西湖水位','wl01',3),(4,1,'东湖水位','wl02',3)");
            Db.Exec("INSERT INTO t_evlenor_point_dataset(DataPointUID,PointUID,DataPointName,Topic) VALUES (11,1,'电池电量','DCDL'),(12,1,'设备状态','SBZT'),(13,1,'COD','COD'),(21,2,'设备状态','SBZT'),(31,3,'水位','SW'),(32,3,'电池电量','DCDL')");
            Db.Exec("INSERT INTO t_evlenor_point_value(DataPointUID,LakesUID,LakesName,PointType,PointValue,ValueTime) VALUES (11,1,'东湖',1,87.5,NOW()),(13,1,'东湖',1,23.4,NOW()),(31,2,'西湖',3,12.3,NOW()),(32,2,'西湖',3,66,NOW())");
            _bigData = AutofacContainerModule.GetService<IBigDataService>();
        }

        [Fact]
        public void LakesAndLakeInfoWithPointPower()
        {
            Assert.Equal(new[] { "东湖", "西湖" }, _bigData.GetLakes().Select(l => l.LakeName));

            var lake = _bigData.GetLakeInfo("东湖");
            // Lake 1 has points 1, 2 and 4, and only point 1 has a DCDL value (87.5 from data
            // point 11), so the others show 0.
            Assert.Equal(new[] { "东湖1号:87.5", "东湖2号:0", "东湖水位:0" }, lake.LakesPoints.Select(p => p.PointName + ":" + p.Power.ToString("0.##")));
            // A lake name not in t_evlenor_lakes gives null.
            Assert.Null(_bigData.GetLakeInfo("南湖"));
        }

        [Fact]
        public void PowerComesOnlyFromTheDcdlDataPointOfCameraPoints()
        {
            Assert.Equal(87.5m, _bigData.GetDataPointPowerValue(LakesPointRepository.Instance.FindFirst(p => p.PointUID == 1)).PointValue);
            // Point 2 is a camera point without a DCDL data point; point 3 has one but is not a camera point.
            Assert.Null(_bigData.GetDataPointPowerValue(LakesPointRepository.Instance.FindFirst(p => p.PointUID == 2)));
            Assert.Null(_bigData.GetDataPointPowerValue(LakesPointRepository.Instance.FindFirst(p => p.PointUID == 3)));
        }

        [Fact]
        public void VerticalTableHasARowPerPointAndAColumnPerDataPointName()
        {
            DataTable table = _bigData.GetVerticalValue();

            // 设备状态 has data points but no values, so it gets no column; the names are sorted
            // ordinally so column order does not matter.
            Assert.Equal(new[] { "COD", "id", "水位", "点位", "电池电量" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).OrderBy(c => c, StringComparer.Ordinal));
            // Points 2 and 4 have no values and get no row; missing cells print empty, and values
            // come back with four decimals.
            Assert.Equal(new[] { "东湖1号|23.4000||87.5000", "西湖水位||12.3000|66.0000" },
                table.Rows.Cast<DataRow>().Select(r => $"{r["点位"]}|{r["COD"]}|{r["水位"]}|{r["电池电量"]}"));
        }

        private static string Counts(DataTable table)
        {
            // Sorted, so the order of the grouped rows does not matter.
            return string.Join(",", table.Rows.Cast<DataRow>().Select(r => r["type"] + ":" + r["count"]).OrderBy(c => c));
        }

        [Fact]
        public void AlarmCountsHonourTimeBoundsAndTheResetFilter()
        {
            Db.Exec(@"INSERT INTO t_evlenor_alarm_record(PointUID,DataPointUID,AlarmTypeUID,AlarmValue,AlarmTime,IsReset) VALUES
                (1,11,1,0,'2026-12-01 08:00:00',0),(1,11,1,0,'2026-12-02 08:00:00',1),(1,12,2,0,'2026-12-03 08:00:00',0)");

            // The rows are type 1 on 12-01 not reset, type 1 on 12-02 reset, and type 2 on 12-03
            // not reset; with no bounds all three count.
            Assert.Equal("1:2,2:1", Counts(_bigData.GetAlarmCount()));
            // A start of exactly 12-02 08:00 keeps that row, so the bound is inclusive.
            Assert.Equal("1:1,2:1", Counts(_bigData.GetAlarmCount("2026-12-02 08:00:00")));
            // An empty start means no lower bound, and the end keeps its own 12-02 row.
            Assert.Equal("1:2", Counts(_bigData.GetAlarmCount("", "2026-12-02 08:00:00")));
            Assert.Equal("1:1", Counts(_bigData.GetAlarmCount("2026-12-01 09:00:00", "2026-12-02 09:00:00")));
            // vIntIsReset 0 drops the reset 12-02 row.
            Assert.Equal("1:1,2:1", Counts(_bigData.GetNowAlarmCount(vIntIsReset: 0)));
            Assert.Equal("2:1", Counts(_bigData.GetNowAlarmCount("2026-12-02 09:00:00", "", 0)));
            Assert.Equal("1:2,2:1", Counts(_bigData.GetNowAlarmCount()));
        }

        [Fact]
        public void CameraOnlineRefreshStoresStatusAndRecordsOfflineCameras()
        {
            Db.Exec("INSERT INTO t_evlenor_alarm_record(PointUID,DataPointUID,AlarmTypeUID,AlarmValue,AlarmTime,AlarmReson) VALUES (0,12,3,0,NOW(),'设备离线')");

            Assert.True(_bigData.UpdateCameraOnLineStatus());
            // Run twice, so the check below shows that no second record is written for the offline
            // camera.
            Assert.True(_bigData.UpdateCameraOnLineStatus());

            // Point 3 is not a camera point and keeps null.
            Assert.Equal(new bool?[] { true, false, null }, LakesPointRepository.Instance.Find(p => p.PointUID <= 3).OrderBy(p => p.PointUID).Select(p => p.OnlineStatus));
            var records = DataPointAlarmRecordRepository.Instance.GetAll().OrderBy(r => r.AlarmRecordUID).ToList();
            // The record on data point 12 (point 1, cam0001 online) is reset, and data point 21 of
            // point 2 gets one new record carrying cam0002.
            Assert.Equal(new[] { "12:1:", "21:0:cam0002" }, records.Select(r => $"{r.DataPointUID}:{r.IsReset}:{r.AlarmData}"));
            Assert.Equal("设备离线", records[1].AlarmReson);
        }

        [Fact]
        public void DataShareListsLakesCurrentLevelsAndFilledHourlyHistory()
        {
            // Start of the hour three hours back, e.g. 11:00 at 14:20; the rows fall into that
            // hour and the next two.
            DateTime hour = DateTime.Now.Date.AddHours(DateTime.Now.Hour).AddHours(-3);
            Db.Exec(@"INSERT INTO t_evlenor_point_value_record(LakesUID,PointUID,LakesName,PointCode,PointType,PointValue,ValueTime) VALUES
                (2,3,'西湖','西湖水位',3,10,@old),(2,3,'西湖','西湖水位',3,11,@h0a),(2,3,'西湖','西湖水位',3,12,@h0b),(2,3,'西湖','西湖水位',3,13,@h2),
                (2,3,'西湖','西湖水位',1,99,@h2),(1,4,'东湖','东湖水位',3,20,@h1)",
                new { old = hour.AddDays(-4), h0a = hour.AddMinutes(10), h0b = hour.AddMinutes(30), h2 = hour.AddHours(2).AddMinutes(15), h1 = hour.AddHours(1).AddMinutes(5) });
            IDataShareService share = AutofacContainerModule.GetService<IDataShareService>();

            Assert.Equal(new[] { "1:东湖:DH", "2:西湖:XH" }, share.GetLakeListData().Select(l => $"{l.LakeID}:{l.LakeName}:{l.LakeCode}"));
            // Both current values of point type 3 count, including 66 from data point 32, so the
            // filter is on the value row's PointType.
            Assert.Equal(new[] { "2:12.3", "2:66" }, share.GetLakesCurrentWaterLevelData().Select(l => $"{l.LakeID}:{l.CurrentValue:0.##}"));
            // Point 3 shows 12 for its first hour (values 11 then 12), and its empty next hour
            // repeats 12; the row four days back and the type 1 value 99 are left out, and no hour
            // is added before a point's first row or after its last.
            Assert.Equal(new[] { $"1:20:{hour.AddHours(1)}", $"2:12:{hour}", $"2:12:{hour.AddHours(1)}", $"2:13:{hour.AddHours(2)}" },
                share.GetLakeHistoryWaterLevelData().Select(l => $"{l.LakeUID}:{l.HistoryValue:0.##}:{l.ValueTime}"));
            Assert.Equal(new[] { $"4:东湖水位:20:{hour.AddHours(1)}", $"3:西湖水位:12:{hour}", $"3:西湖水位:12:{hour.AddHours(1)}", $"3:西湖水位:13:{hour.AddHours(2)}" },
                share.GetHistoryWaterLevelData().Select(l => $"{l.PointUID}:{l.PointName}:{l.HistoryValue:0.##}:{l.ValueTime}"));
        }

        [Fact]
        public void CameraServiceReachesThePlatform()
        {
            ICameraInterfaceService cameras = AutofacContainerModule.GetService<ICameraInterfaceService>();
            DateTime begin = new DateTime(2026, 12, 1, 8, 0, 0);

            // Array elements run in order, so QuerySubscriptions sees the subscription before it
            // is removed.
            foreach (object answer in new[]
            {
                cameras.GetRootArea(), cameras.GetChildAreas("root000000"), cameras.GetSubResources("region0001"),
                cameras.GetCameraIndexList(1, 10), cameras.GetCameraDetail("cam0001"), cameras.GetCameraOnlineStatus(new[] { "cam0001" }),
                cameras.GetCameraPreviewURLs("cam0001", 0, "rtsp"), cameras.ControlCameraMove("cam0001", 1, "UP", 10, 0),
                cameras.GetCameraPlaybackURLs("cam0001", "0", "rtsp", 1, begin, begin.AddHours(1), ""), cameras.SearchAreaAlarmOuts("region0002"),
                cameras.SubscriptionEventByTypes(new[] { 131329 }, "http://127.0.0.1:9000/event", 0, new[] { 1 }), cameras.QuerySubscriptions(),
                cameras.UnSubscriptionByEventTypes(new[] { 131329 }),
            })
            {
                Assert.Equal("0", ((APIReturnModel)answer).ReturnCode);
            }
        }

        [Fact]
        public void SetAlarmOutOpensWaitsAndClosesTheOutput()
        {
            ICameraInterfaceService cameras = AutofacContainerModule.GetService<ICameraInterfaceService>();
            Stopwatch watch = Stopwatch.StartNew();

            Assert.Equal(true, cameras.SetAlarmOut("alarmout0002", 1));

            // At least one second must pass between opening and closing the output.
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(1));
            var outs = (Newtonsoft.Json.Linq.JToken)((APIReturnModel)cameras.SearchAreaAlarmOuts("region0002")).ReturnData;
            Assert.Equal(0, (int)outs["list"][0]["status"]);
        }
    }
}
