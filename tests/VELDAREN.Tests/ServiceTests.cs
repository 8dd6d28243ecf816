/*
 * Integration tests that run the service layer against the database and the MQTT broker. Each test
 * starts from emptied tables and seeds rows with raw SQL through Db.Exec where it needs them. It
 * then calls a service singleton, or one resolved from the Autofac container, and checks the
 * returned status or reads rows back through the matching repository. The MQTT test connects its
 * own subscriber before it triggers the publish, so the device command can be caught.
 */
using System.Buffers;
using System.Globalization;
using MQTTnet;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.EVLENOR.Repositories;
using VELDAREN.EVLENOR.Services;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.OBDELIA.NORSARIO.XPH;
using Xunit;

namespace VELDAREN.Tests
{
    /// <summary>
    /// Services of part 003 taken from the container, on MariaDB and the broker.
    /// </summary>
    public class ServiceTests
    {
        public ServiceTests()
        {
            // xUnit builds a new instance for each test method, so every test starts from a reset
            // database; fixed ids such as 1, 2, 3 or 900 depend on this.
            Db.Reset();
        }

        [Fact]
        public void EveryEntityServiceAddsAndDeletesThroughTheContainer()
        {
            // Picks each interface in the services assembly that inherits IService<T>.
            var serviceTypes = typeof(IPointDataSetService).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IService<>)));
            // The count pins the number of service interfaces, so adding or removing one fails
            // this test until the number is updated.
            Assert.Equal(22, serviceTypes.Count());
            foreach (Type serviceType in serviceTypes)
            {
                // GetService is generic and serviceType is only known at run time, so it is called
                // by reflection; dynamic then binds Add and Del on the resolved object.
                dynamic service = typeof(AutofacContainerModule).GetMethod("GetService").MakeGenericMethod(serviceType).Invoke(null, null);
                // Assumes index 0 of GetInterfaces is IService<T> and that the first property of T
                // is its key column.
                string key = serviceType.GetInterfaces()[0].GetGenericArguments()[0].GetProperties()[0].Name;
                // The interface name is the assertion message, so a failure names the failing
                // service.
                Assert.True(service.Add(new SaveModel { MainData = new Dictionary<string, object> { [key] = 900 } }).Status, serviceType.Name);
                Assert.True(service.Del(new object[] { 900 }).Status, serviceType.Name);
            }
        }

        [Fact]
        public void LakesServiceAddsUpdatesAndDeletesFields()
        {
            ILakesService lakes = LakesService.Instance;
            // LakesUID is not sent and is read back from the returned Data; LakesZoom goes in as
            // the string "12.5" and is checked as decimal 12.5.
            var added = lakes.Add(new SaveModel { MainData = new Dictionary<string, object> { ["LakesName"] = "东湖", ["LakesZoom"] = "12.5" } });
            int id = ((Lakes)added.Data).LakesUID;

            // Only the key and LakesCode are sent; the next check shows that the name and zoom,
            // which were left out, keep their values.
            Assert.True(lakes.Update(new SaveModel { MainData = new Dictionary<string, object> { ["LakesUID"] = id, ["LakesCode"] = "DH" } }).Status);
            Lakes row = LakesRepository.Instance.FindFirst(l => l.LakesUID == id);
            Assert.Equal(("东湖", "DH", 12.5m), (row.LakesName, row.LakesCode, row.LakesZoom));
            Assert.True(lakes.Del(new object[] { id }).Status);
            Assert.Null(LakesRepository.Instance.FindFirst(l => l.LakesUID == id));
        }

        [Fact]
        public void RecordMaintenanceRefusesEmptyDataAndUnknownKeys()
        {
            // An empty MainData, an update of missing id 404, an update without the key and a
            // delete of a missing id each return Status false rather than throwing.
            Assert.False(DeviceService.Instance.Add(new SaveModel { MainData = new Dictionary<string, object>() }).Status);
            Assert.False(DeviceService.Instance.Update(new SaveModel { MainData = new Dictionary<string, object> { ["DeviceUID"] = 404, ["DeviceTypeUID"] = 1 } }).Status);
            Assert.False(DeviceService.Instance.Update(new SaveModel { MainData = new Dictionary<string, object> { ["DeviceTypeUID"] = 1 } }).Status);
            Assert.False(DeviceService.Instance.Del(new object[] { 404 }).Status);
        }

        [Fact]
        public void AlarmSetMaintenanceGoesToTheAlarmSetTable()
        {
            Assert.True(DataPointAlarmSetService.Instance.Add(new SaveModel { MainData = new Dictionary<string, object> { ["AlarmSetUID"] = 31 } }).Status);

            // One Add is visible through both repositories, and the Del is checked through the
            // T-prefixed one.
            Assert.NotNull(TDataPointAlarmSetRepository.Instance.FindFirst(s => s.AlarmSetUID == 31));
            Assert.NotNull(DataPointAlarmSetRepository.Instance.FindFirst(s => s.AlarmSetUID == 31));
            Assert.True(DataPointAlarmSetService.Instance.Del(new object[] { 31 }).Status);
            Assert.Null(TDataPointAlarmSetRepository.Instance.FindFirst(s => s.AlarmSetUID == 31));
        }

        [Fact]
        public void LakePoints()
        {
            // Points 1 and 2 belong to lake 7 and point 3 to lake 8.
            Db.Exec("INSERT INTO t_evlenor_point(PointUID,LakesUID,PointCode,PointAddress,PointType) VALUES (1,7,'P1','cam0001',1),(2,7,'P2','addr2',2),(3,8,'P3','addr3',2)");
            ILakesPointService points = LakesPointService.Instance;

            // Pairs are PointUID to PointCode for lake 7 only, in PointUID order.
            Assert.Equal(new[] { "1:P1", "2:P2" }, points.GetLakePoints(7).Select(d => d.Key + ":" + d.Value));
            Assert.Equal(2, points.GetLakesPointByPointAddress("addr2").PointUID);
            Assert.Null(points.GetLakesPointByPointAddress("none"));
            Assert.True(points.UpdatePointOnlineStatust(2, false));
            Assert.False(LakesPointRepository.Instance.FindFirst(p => p.PointUID == 2).OnlineStatus);
            // An unknown point id returns false instead of throwing.
            Assert.False(points.UpdatePointOnlineStatust(99, true));
        }

        [Fact]
        public void DataPointsAndTheirValues()
        {
            // Point 1 owns data points 11, 12 and 13; data point 14 belongs to point 2.
            Db.Exec("INSERT INTO t_evlenor_point_dataset(DataPointUID,PointUID,DataPointName,Topic) VALUES (11,1,'设备状态','SBZT'),(12,1,'事件','SJZC'),(13,1,'COD','COD'),(14,2,'状态','SBZT')");
            Db.Exec("INSERT INTO t_evlenor_point_value(DataPointUID,LakesUID,PointValue) VALUES (11,7,1),(13,7,23.5),(14,7,0)");
            IPointDataSetService dataSets = PointDataSetService.Instance;

            Assert.Equal(new[] { "11:设备状态", "12:事件", "13:COD" }, dataSets.GetDataPoints(1).Select(d => d.Key + ":" + d.Value));
            // The test expects 11 (topic SBZT) as the status id and 12 (topic SJZC) as the event
            // id.
            Assert.Equal(11, dataSets.GetPointStatusIdByPoint(1));
            Assert.Equal(12, dataSets.GetPointEventIdByPoint(1));
            // Only data points of point 1 count: values 1 and 23.5 come from 11 and 13, 14 is left
            // out and 12 has no value row. Point 3 has no data points, so its result is empty.
            Assert.Equal(new[] { 1m, 23.5m }, DataPointValueService.Instance.GetPointDataValue(1).Select(v => v.PointValue.Value).OrderBy(v => v));
            Assert.Empty(DataPointValueService.Instance.GetPointDataValue(3));
        }

        [Fact]
        public async Task CodCalibrationIsPublishedToTheDevicesControlTopic()
        {
            using IMqttClient subscriber = new MqttClientFactory().CreateMqttClient();
            // TrySetResult keeps the first payload and ignores any later messages.
            TaskCompletionSource<byte[]> received = new TaskCompletionSource<byte[]>();
            subscriber.ApplicationMessageReceivedAsync += e =>
            {
                received.TrySetResult(e.ApplicationMessage.Payload.ToArray());
                return Task.CompletedTask;
            };
            // The subscription must exist before VerifyDataPoint runs, or the published command
            // would be missed.
            await subscriber.ConnectAsync(new MqttClientOptionsBuilder().WithTcpServer(Environment.GetEnvironmentVariable("MQTT_HOST"), 1883).Build());
            await subscriber.SubscribeAsync("dev01/Control");

            // The expected payload is what COD builds for slave address 3 and value 25.5,
            // published on ClientId + "/Control".
            VerifyDataPointResult result = PointDataSetService.Instance.VerifyDataPoint(new VerifyDataPointModel { PointName = "COD", ClientId = "dev01", SlaveAddress = 3, Value1 = 25.5f });

            Assert.Equal(0, result.Code);
            Assert.Equal(new COD(3).GetCODVerifyCommand(25.5f), await received.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            // PointName PH returns Code -1 here.
            Assert.Equal(-1, PointDataSetService.Instance.VerifyDataPoint(new VerifyDataPointModel { PointName = "PH", ClientId = "dev01" }).Code);
        }

        [Fact]
        public void LastValuesAreTheNewestCountNewestFirst()
        {
            // Rows with values 1 to 4 match lake 7 and type 3 and are inserted out of time order;
            // the two newest rows differ only in lake or in type, so they would show if filtering
            // failed.
            Db.Exec(@"INSERT INTO t_evlenor_point_value_record(LakesUID,PointUID,PointType,PointValue,ValueTime) VALUES
                (7,1,3,1,'2026-12-01 08:00:00'),(7,1,3,4,'2026-12-01 11:00:00'),(7,1,3,2,'2026-12-01 09:00:00'),(7,1,3,3,'2026-12-01 10:00:00'),
                (8,1,3,9,'2026-12-01 12:00:00'),(7,1,1,9,'2026-12-01 12:00:00')");

            var values = DataPointValueRecordService.Instance.GetLastValues(new QueryDataPointLastValueViewModel { LakeID = 7, PointType = 3, Count = 3 });

            // Count 3 keeps 11:00, 10:00 and 09:00, giving 4, 3, 2 newest first.
            Assert.Equal(new[] { 4m, 3m, 2m }, values.Select(v => v.PointValue.Value));
        }

        [Fact]
        public void DeviceTypeParametersOfADevice()
        {
            Db.Exec("INSERT INTO t_evlenor_device(DeviceUID,DeviceTypeUID) VALUES (5,2)");
            Db.Exec("INSERT INTO t_evlenor_device_type_param(DeviceTypeParamUID,DeviceTypeUID) VALUES (1,2),(2,3),(3,2)");

            // Device 5 has type 2, so parameters 1 and 3 match and 2 does not; unknown device 99
            // gives an empty list.
            Assert.Equal(new[] { 1, 3 }, DeviceTypeParamService.Instance.GetList(5).Select(p => p.DeviceTypeParamUID).OrderBy(p => p));
            Assert.Empty(DeviceTypeParamService.Instance.GetList(99));
        }

        [Fact]
        public void AlarmRecordsRepeatOrWaitForTheReset()
        {
            IDataPointAlarmRecordService alarms = DataPointAlarmRecordService.Instance;
            DateTime time = new DateTime(2026, 12, 13, 14, 18, 34);
            // Counts records of data point 11 that have the given IsReset flag.
            int Count(int isReset) => DataPointAlarmRecordRepository.Instance.Find(r => r.DataPointUID == 11 && r.IsReset == isReset).Count;

            alarms.AddNewRecord(1, 11, 2, 1.5f, time, "超标", false, "COD=1.5");
            alarms.AddNewRecord(1, 11, 2, 1.6f, time, "超标", false, "COD=1.6");
            // The second add while a record is open does not create another row.
            Assert.Equal(1, Count(0));
            alarms.ResetRecord(11);
            // ResetRecord moves the open record to IsReset 1.
            Assert.Equal((0, 1), (Count(0), Count(1)));
            alarms.AddNewRecord(1, 11, 2, 1.7f, time, "超标", false, "COD=1.7");
            alarms.AddNewRecord(1, 11, 2, 1.8f, time, "超标", true, "COD=1.8");
            // After the reset the 1.7 add opens a new record, and the call passing true adds a
            // second one although one is already open.
            Assert.Equal(2, Count(0));

            DataPointAlarmRecord first = alarms.GetRecord(1);
            // Record 1 still holds the first add's values (1.5, not 1.6) and is now reset.
            Assert.Equal((1.5f, time, "超标", "COD=1.5", 1), (first.AlarmValue, first.AlarmTime, first.AlarmReson, first.AlarmData, first.IsReset));

            // A culture with a decimal comma and day-first dates stores the same value and time.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // finally restores the culture so other tests run under the usual one.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try { alarms.AddNewRecord(1, 12, 2, 2.5f, time, "超标", false, "COD=2.5"); }
            finally { CultureInfo.CurrentCulture = culture; }
            // Single also checks that exactly one row was written.
            Assert.Equal((2.5f, time), DataPointAlarmRecordRepository.Instance.Find(r => r.DataPointUID == 12).Select(r => (r.AlarmValue, r.AlarmTime)).Single());
        }
    }
}
