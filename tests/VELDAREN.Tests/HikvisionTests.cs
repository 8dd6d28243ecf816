using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELDAREN.OBDELIA.Hikvision.Client;
using VELDAREN.OBDELIA.Hikvision.Interface;
using VELDAREN.OBDELIA.Hikvision.Model;
using Xunit;

namespace VELDAREN.Tests
{
    /// <summary>
    /// Function's calls against the platform's stand-in, started with its sample data file.
    /// </summary>
    public class HikvisionTests
    {
        private static JToken Data(APIReturnModel answer)
        {
            // Checking the code first makes a failed call report its code, not a later null or
            // cast error.
            Assert.Equal("0", answer.ReturnCode);
            return (JToken)answer.ReturnData;
        }

        [Fact]
        public void Regions()
        {
            Assert.Equal("root000000", (string)Data(Function.GetRootArea())["indexCode"]);
            Assert.Equal(new[] { "东湖", "西湖" }, Data(Function.GetChildAreas("root000000")).Select(r => (string)r["name"]));
        }

        [Fact]
        public void Cameras()
        {
            Assert.Equal(new[] { "cam0001", "cam0002" }, Data(Function.GetSubResources("region0001"))["list"].Select(c => (string)c["cameraIndexCode"]));
            // Page 2 with size 2 skips two of the three cameras, so only cam0003 is listed while
            // total still counts all three.
            JToken page = Data(Function.GetCameraIndexList(2, 2));
            Assert.Equal(3, (int)page["total"]);
            Assert.Equal("cam0003", (string)page["list"].Single()["cameraIndexCode"]);
            Assert.Equal("东湖大坝", (string)Data(Function.GetCameraDetail("cam0002"))["cameraName"]);

            APIReturnModel unknown = Function.GetCameraDetail("cam9999");
            Assert.Equal("0x00072202", unknown.ReturnCode);
            Assert.Equal("资源不存在", PublicReturnCode.GetAPIReturnErrorMessage(unknown.ReturnCode));
        }

        [Fact]
        public void OnlineStatusMapsOntoItsModel()
        {
            CameraOnlineReturnModel status = Data(Function.GetCameraOnlineStatus(new[] { "cam0001", "cam0002" })).ToObject<CameraOnlineReturnModel>();

            Assert.Equal(2, status.total);
            Assert.Equal(new[] { "cam0001:1", "cam0002:0" }, status.ListCameras.Select(c => c.IndexCode + ":" + c.Online));
        }

        [Fact]
        public void PreviewUrl()
        {
            Assert.StartsWith("rtsp://", (string)Data(Function.GetCameraPreviewURLs("cam0001", 0, "rtsp"))["url"]);
            Assert.Equal("0x00072002", Function.GetCameraPreviewURLs("cam0001", 0, "ftp").ReturnCode);
        }

        [Fact]
        public void PlaybackUrls()
        {
            DateTime begin = new DateTime(2026, 12, 1, 8, 0, 0), end = begin.AddHours(1);

            JToken v1 = Data(Function.GetCameraPlaybackURLs("cam0001", "0", "rtsp", 1, begin, end, ""));
            Assert.Contains("cam0001", (string)v1["url"]);
            Assert.Contains("beginTime=2026-12-01T08:00:00.000Z&endTime=2026-12-01T09:00:00.000Z", (string)v1["url"]);
            JToken v2 = Data(Function.GetCameraPlaybackURLsV2("cam0003", begin, end));
            Assert.StartsWith("hik://", (string)v2["url"]);
            Assert.Equal("0x00072002", Function.GetCameraPlaybackURLsV2("cam0003", end, begin).ReturnCode);
        }

        [Fact]
        public void PtzControl()
        {
            Assert.Equal("0", Function.ControlCameraMove("cam0001", 0, "LEFT", 50, 0).ReturnCode);
            Assert.Equal("0x00072002", Function.ControlCameraMove("cam0001", 0, "JUMP", 50, 0).ReturnCode);
        }

        [Fact]
        public void Presets()
        {
            Data(Function.AdditionPreset("cam0003", "码头", 3));
            Assert.Equal("码头", (string)Data(Function.SearchPreset("cam0003"))["list"].Single(p => (int)p["presetPointIndex"] == 3)["presetPointName"]);

            Data(Function.DeletePreset("cam0003", 3));
            Assert.DoesNotContain(Data(Function.SearchPreset("cam0003"))["list"], p => (int)p["presetPointIndex"] == 3);
            // A second delete finds no preset 3 and gives resource not found.
            Assert.Equal("0x00072202", Function.DeletePreset("cam0003", 3).ReturnCode);
        }

        [Fact]
        public void AlarmOuts()
        {
            Data(Function.SetAlarmOut("alarmout0001", 1));
            // Both region codes go in one space-separated string; total counts the outputs of both
            // regions.
            JToken outs = Data(Function.SearchAreaAlarmOuts("region0001 region0002"));
            Assert.Equal(2, (int)outs["total"]);
            Assert.Equal(1, (int)outs["list"].Single(a => (string)a["channelIndexCode"] == "alarmout0001")["status"]);

            Data(Function.SetAlarmOut("alarmout0001", 0));
            Assert.Equal("0x00072202", Function.SetAlarmOut("alarmout9999", 1).ReturnCode);
        }

        [Fact]
        public void EventSubscriptions()
        {
            Data(Function.SubscriptionEventByTypes(new[] { 1073741824 }, "http://127.0.0.1:9000/event", 0, new[] { 1 }));
            JToken detail = Data(Function.QuerySubscriptions())["detail"];
            Assert.Contains(1073741824, detail.Single(d => (string)d["eventDest"] == "http://127.0.0.1:9000/event")["eventTypes"].Values<int>());

            Data(Function.UnSubscriptionByEventTypes(new[] { 1073741824 }));
            Assert.DoesNotContain(Data(Function.QuerySubscriptions())["detail"], d => d["eventTypes"].Values<int>().Contains(1073741824));
        }

        [Fact]
        public void WrongKeyOrSignatureGetsThePlatformsCode()
        {
            string ip = Environment.GetEnvironmentVariable("HIKVISION_IP");
            try
            {
                HikvisionClient.SetPlatformInfo("YOUR_APP_KEY", "not-the-secret", ip, 4443, true);
                APIReturnModel wrongSignature = JsonConvert.DeserializeObject<APIReturnModel>(Encoding.UTF8.GetString(HikvisionClient.HttpPost("/artemis/api/resource/v1/regions/root", "{}", 15)));
                Assert.Equal("0x02401003", wrongSignature.ReturnCode);
                Assert.Equal("签名不正确", PublicReturnCode.GetAPIReturnErrorMessage(wrongSignature.ReturnCode));

                // An unknown key is rejected before any signature check.
                HikvisionClient.SetPlatformInfo("UNKNOWN_KEY", "not-the-secret", ip, 4443, true);
                APIReturnModel wrongKey = JsonConvert.DeserializeObject<APIReturnModel>(Encoding.UTF8.GetString(HikvisionClient.HttpPost("/artemis/api/resource/v1/regions/root", "{}", 15)));
                Assert.Equal("APPKey对应的合作方不存在", PublicReturnCode.GetAPIReturnErrorMessage(wrongKey.ReturnCode));
                Assert.Equal("接口调用成功！", PublicReturnCode.GetAPIReturnErrorMessage("0"));
            }
            finally
            {
                // Function sets the platform's information again on every call.
                Function.GetRootArea();
            }
        }
    }
}
