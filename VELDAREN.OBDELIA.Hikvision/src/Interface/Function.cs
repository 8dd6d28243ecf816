/*
 * Wraps platform HTTP endpoints for regions, alarm outputs, cameras, preview and playback URLs,
 * camera movement, presets and event subscriptions as static methods, each of which makes one
 * request. Every method first hands the shared static connection settings to
 * HikvisionClient.SetPlatformInfo, so no separate setup call is needed and the methods can be
 * called in any order. Each then builds its body as a Dictionary serialized by Json.NET, or as a
 * fixed literal, and posts it with HikvisionClient.HttpPost. It decodes the reply bytes as UTF-8
 * and deserializes them into APIReturnModel, whose code PublicReturnCode can turn into text. Any
 * exception on that path is swallowed: the two region methods then return null, and all the others
 * return a fresh APIReturnModel whose properties are all null.
 */
using VELDAREN.OBDELIA.Hikvision.Client;
using VELDAREN.OBDELIA.Hikvision.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace VELDAREN.OBDELIA.Hikvision.Interface
{
    /// <summary>
    /// 功能函数类
    /// </summary>
    public class Function
    {

        #region 私有变量
        /// <summary>
        /// APPKey
        /// </summary>
        private static readonly string _appkey = "YOUR_APP_KEY";
        /// <summary>
        /// APPSecret
        /// </summary>
        private static readonly string _secret = "YOUR_APP_SECRET";
        /// <summary>
        /// IP
        /// </summary>
        private static readonly string _ip = Environment.GetEnvironmentVariable("HIKVISION_IP") ?? "203.0.113.10";
        /// <summary>
        /// Port
        /// </summary>
        private static readonly int _port = 4443;
        /// <summary>
        /// 默认的 HTTPS协议访问
        /// </summary>
        private static readonly bool _isHttps = true;
        #endregion

        #region 区域

        /// <summary>
        /// 根节点区域
        /// </summary>
        /// <returns></returns>
        public static APIReturnModel GetRootArea()
        {
            // Unlike the other methods, this one and GetChildAreas return null on failure, so
            // callers must check for null before reading ReturnCode.
            try
            {
                // The settings are static readonly fields, so the host is read only once, at type
                // initialization, from the HIKVISION_IP environment variable or from the built-in
                // fallback when it is unset; changing the variable later in the same process has
                // no effect.
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/resource/v1/regions/root";
                // No parameters are sent: the body is the literal empty JSON object, whereas
                // QuerySubscriptions posts an empty string.
                string body = "{}";
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                // Encoding.UTF8.GetString throws ArgumentNullException if HttpPost returned null,
                // and the catch below turns that into the null result.
                string results = Encoding.UTF8.GetString(result);
                // Json.NET maps the reply's code, msg and data members by their JsonProperty
                // names; a body that is JSON null gives null, and malformed JSON throws and is
                // caught.
                return JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
                // The exception is discarded without logging, so wrong settings, a network error
                // and an unparsable reply all look the same to the caller.
                return null;
            }
        }

        /// <summary>
        /// 查询区域直接子节点信息
        /// </summary>
        /// <param name="vStrParentAreaCode">区域编号</param>
        /// <returns></returns>
        public static APIReturnModel GetChildAreas(string vStrParentAreaCode)
        {
            // Same flow and null-on-failure contract as GetRootArea, with one parameter in the
            // body.
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/resource/v1/regions/subRegions";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                // A null area code is not rejected here; it is serialized as "parentIndexCode":
                // null and left to the platform.
                dContent.Add("parentIndexCode", vStrParentAreaCode);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                return JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region 报警输出

        /// <summary>
        /// 获取监控区域下的报警输出通道列表
        /// </summary>
        /// <param name="vStrAreaCode">监控区域唯一标识，多个以空白字符分割</param>
        /// <returns></returns>
        public static APIReturnModel SearchAreaAlarmOuts(string vStrAreaCode)
        {
            // Starting from an empty model means any exception returns an object whose ReturnCode,
            // ReturnMsg and ReturnData are all null, rather than null itself; PublicReturnCode
            // maps that null code to its unknown-code message.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/resource/v1/alarmOut/search";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                // Split() with no arguments cuts on any whitespace and keeps empty entries, so "a
                // b" gives ["a","b"] but "a  b" with two spaces gives ["a","","b"]; a null
                // argument throws here and the empty model is returned.
                dContent.Add("regionIndexCodes", vStrAreaCode.Split());
                dContent.Add("pageNo", 1);
                // Only page 1 with at most 10 channels is requested, and this method has no
                // parameter for asking for later pages.
                dContent.Add("pageSize", 10);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                // If the reply body is JSON null, this replaces the empty default with null, so
                // callers cannot rely on a non-null result.
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            // Reached on both paths, so the caller gets either the parsed reply (possibly null) or
            // the empty default.
            return vAPIReturnModel;
        }

        /// <summary>
        /// 设置报警输出通道状态
        /// </summary>
        /// <param name="vStrAlarmCode">报警通道唯一标识</param>
        /// <param name="vIntAlarmStatus">报警点状态，取值：0-闭合状态 1-打开状态 2-脉冲状态</param>
        /// <returns></returns>
        public static APIReturnModel SetAlarmOut(string vStrAlarmCode, int vIntAlarmStatus)
        {
            // The status is forwarded as given; nothing here checks it against the 0, 1 and 2
            // values documented above.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/alarmOut/status/set";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("channelIndexCode", vStrAlarmCode);
                dContent.Add("status", vIntAlarmStatus);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }


        #endregion


        #region 监控点
        /// <summary>
        /// 获取监控点列表
        /// </summary>
        /// <param name="vStrRegionIndexCode"></param>
        /// <returns></returns>
        public static APIReturnModel GetSubResources(string vStrRegionIndexCode)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/irds/v2/resource/subResources";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("pageNo", 1);
                // Page 1 and a size of 1000 are fixed, so for a region holding more than 1000
                // matching resources only the first 1000 come back from this call.
                dContent.Add("pageSize", 1000);
                // The region code is sent as given, and null becomes JSON null.
                dContent.Add("regionIndexCode", vStrRegionIndexCode);
                // 只获取监控点
                dContent.Add("resourceType", "camera");
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 获取设备中监控点列表
        /// </summary>
        /// <returns></returns>
        public static APIReturnModel GetCameraIndexList(int pageNo, int pageSize)
        {
            // Unlike GetSubResources, no region is sent and the paging comes from the caller, so
            // reading more than one page means calling again with a higher pageNo.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/resource/v1/cameras";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                // pageNo and pageSize are forwarded without range checks, so zero or negative
                // values reach the platform unchanged.
                dContent.Add("pageNo", pageNo);
                dContent.Add("pageSize", pageSize);
                // 只获取监控点
                dContent.Add("resourceType", "camera");
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 获取监控点详细信息
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <returns></returns>
        public static APIReturnModel GetCameraDetail(string vStrCameraIndexCode)
        {
            // Posts a single camera identifier and hands back the platform's detail reply as
            // parsed, with the details left in ReturnData.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/resource/v1/cameras/indexCode";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 批量查询摄像头在线状态（分页返回）
        /// </summary>
        /// <param name="vStrCameraIndexCodes">摄像头唯一标识</param>
        /// <returns></returns>
        public static APIReturnModel GetCameraOnlineStatus(string[] vStrCameraIndexCodes)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/nms/v1/online/camera/get";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("indexCodes", vStrCameraIndexCodes);
                dContent.Add("pageNo", 1);
                // The page size is one more than the number of codes, so 3 codes ask for a page of
                // 4 and every requested camera fits on page 1; an empty array gives size 1, and a
                // null array throws at Length, so the empty model is returned.
                dContent.Add("pageSize", vStrCameraIndexCodes.Length + 1);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                // The data part can be read through CameraOnlineReturnModel, which declares the
                // paging members and the list of per-camera entries; ReturnData must first be
                // converted from its Json.NET token.
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }
        #endregion

        #region 视频预览

        /// <summary>
        /// 获取监控点预览取流URL
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <param name="vIntStreamType">码流类型，0:主码流 1:子码流 2:第三码流</param>
        /// <param name="vStrProtocol">取流协议（应用层协议），取值:rtsp(RTSP 协议) 、hik(Hikvision 协议)、ysproto(萤石协议)</param>
        /// <returns></returns>
        public static APIReturnModel GetCameraPreviewURLs(string vStrCameraIndexCode, int vIntStreamType, string vStrProtocol)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/cameras/previewURLs";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                // Stream type and protocol go through unchecked, so values other than those
                // documented above reach the platform as they are.
                dContent.Add("streamType", vIntStreamType);
                dContent.Add("protocol", vStrProtocol);
                // transcode 1 and the expand string below are sent on every call, whatever
                // protocol or stream type was chosen.
                dContent.Add("transcode", 1);
                // 私有流格式请求时，增加参数
                dContent.Add("expand", "systemformat=rtp");
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }
        #endregion

        #region 视频录像回放
        /// <summary>
        /// 获取监控点回放取流URL（ByCameraIndexCode）
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <param name="vStrRecordLocation">录像存储介质，0:中心存储 1:设备端存储</param>
        /// <param name="vStrProtocol">取流协议（应用层协议），取值: rtsp(RTSP 协议) 、hik(Hikvision 协议) 、ysproto(萤石协议)</param>
        /// <param name="vIntTransmode">码流传输协议，0:UDP,1:TCP</param>
        /// <param name="vDtmBeginTime">开始时间，录像回放开始时间，格式：yyyy-MM-ddTHH:mm:ss.fffZ</param>
        /// <param name="vDtmEndTime">结束时间，录像回放结束时间，格式：yyyy-MM-ddTHH:mm:ss.fffZ</param>
        /// <param name="vStrUUID">码流加密参数，非必填。允许为任意长度字符串，由 0-9，a-z，A-Z 组成。</param>
        /// <returns></returns>
        public static APIReturnModel GetCameraPlaybackURLs(string vStrCameraIndexCode, string vStrRecordLocation, string vStrProtocol, int vIntTransmode, DateTime vDtmBeginTime, DateTime vDtmEndTime, string vStrUUID)
        {
            // Every argument goes into the body, including the UUID; recordLocation is a string
            // parameter, so it is sent as JSON "0" rather than 0, while transmode goes out as a
            // number.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/cameras/playbackURLs";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                dContent.Add("recordLocation", vStrRecordLocation);
                dContent.Add("protocol", vStrProtocol);
                dContent.Add("transmode", vIntTransmode);
                // In this custom format T and Z are not specifiers, so they are copied literally,
                // and no UTC conversion is done: a local time of 08:30 is sent as
                // ...T08:30:00.000Z. The colons are the current culture's time separator, and fff
                // keeps milliseconds.
                dContent.Add("beginTime", vDtmBeginTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                dContent.Add("endTime", vDtmEndTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                // The UUID is always added, and a null value is serialized as JSON null.
                dContent.Add("uuid", vStrUUID);
                // 私有流格式请求时，增加参数
                dContent.Add("expand", "systemformat=rtp");
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 获取监控点回放取流URL（ByCameraIndexCode）V2
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <param name="vStrRecordLocation">录像存储介质，默认0:中心存储 1:设备端存储</param>
        /// <param name="vStrProtocol">取流协议（应用层协议），取值: rtsp(RTSP 协议) 、hik(Hikvision 协议) 、ysproto(萤石协议) ，默认为hik</param>
        /// <param name="vIntTransMode">码流传输协议，默认为1，0:UDP,1:TCP</param>
        /// <param name="vDtmBeginTime">开始时间，录像回放开始时间，格式：yyyy-MM-ddTHH:mm:ss.fffZ</param>
        /// <param name="vDtmEndTime">结束时间，录像回放结束时间，格式：yyyy-MM-ddTHH:mm:ss.fffZ</param>
        /// <param name="vStrUUID">码流加密参数，非必填。允许为任意长度字符串，由 0-9，a-z，A-Z 组成。</param>
        /// <param name="vStrExpand">扩展参数（请求中固定使用 systemformat=rtp）</param>
        /// <param name="vStrStreamform">流格式，默认为rtp</param>
        /// <param name="vIntLockType">锁类型，默认为0</param>
        /// <returns></returns>
        public static APIReturnModel GetCameraPlaybackURLsV2(string vStrCameraIndexCode, DateTime vDtmBeginTime, DateTime vDtmEndTime,
            string vStrRecordLocation = "0", string vStrProtocol = "hik", int vIntTransMode = 1, string vStrUUID = "", string vStrExpand = "", string vStrStreamform = "rtp", int vIntLockType = 0)
        {
            // The optional parameters let callers pass only the camera and the two times:
            // GetCameraPlaybackURLsV2(code, begin, end) sends recordLocation "0", protocol "hik",
            // transmode 1, an empty uuid, streamform "rtp" and lockType 0.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                // The v2 endpoint gets the same fields as GetCameraPlaybackURLs plus streamform
                // and lockType, built in the same order.
                string appApi = "/artemis/api/video/v2/cameras/playbackURLs";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                dContent.Add("recordLocation", vStrRecordLocation);
                dContent.Add("protocol", vStrProtocol);
                dContent.Add("transmode", vIntTransMode);
                // Same literal T and Z formatting as the v1 method, so the times are sent without
                // time-zone conversion.
                dContent.Add("beginTime", vDtmBeginTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                dContent.Add("endTime", vDtmEndTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                dContent.Add("uuid", vStrUUID);
                dContent.Add("expand", "systemformat=rtp");
                dContent.Add("streamform", vStrStreamform);
                dContent.Add("lockType", vIntLockType);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        #endregion

        #region 控制球机

        /// <summary>
        /// 球机控制移动
        /// </summary>
        /// <param name="cameraIndexCode">监控点唯一标识</param>
        /// <param name="action">开始动作或停止动作，取值：0-开始，1-停止</param>
        /// <param name="command">控制码：LEFT：左移，RIGHT：右移，UP：上移，DOWN：下移，ZOOM_IN：焦距变大，ZOOM_OUT：焦距变小，FOCUS_NEAR：焦点前移，FOCUS_FAR：焦点后移，IRIS_OPEN：光圈扩大，IRIS_CLOSE：光圈缩小，GOTO_PRESET：调用预置点，LEFT_UP：左上移，LEFT_DOWN：左下移，RIGHT_UP：右上移，RIGHT_DOWN：右下移</param>
        /// <param name="speed">命令速度，取值范围[0-100]</param>
        /// <param name="presetIndex">预置点索引</param>
        /// <returns></returns>
        public static APIReturnModel ControlCameraMove(string cameraIndexCode, int action, string command, int speed, int presetIndex)
        {
            // Returns the platform's reply to one control request; the method neither waits for
            // nor confirms the camera's movement.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/ptzs/controlling";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", cameraIndexCode);
                // All five values are sent on every call, so presetIndex goes out even for
                // commands other than GOTO_PRESET, and speed is not clamped to 0..100 here.
                dContent.Add("action", action);
                dContent.Add("command", command);
                dContent.Add("speed", speed);
                dContent.Add("presetIndex", presetIndex);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        #endregion


        #region 预置点
        /// <summary>
        /// 查询预置点详情
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <returns></returns>
        public static APIReturnModel SearchPreset(string vStrCameraIndexCode)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/presets/searches";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                // Presets are listed for one camera only, and the identifier is sent unchecked.
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 新增预置点
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <param name="vStrPresetName">预置点名称</param>
        /// <param name="vIntPresetIndex">预置点索引</param>
        /// <returns></returns>
        public static APIReturnModel AdditionPreset(string vStrCameraIndexCode, string vStrPresetName, int vIntPresetIndex)
        {
            // Name and index are forwarded unchecked; whether an index already in use is accepted
            // is decided by the platform and shows up only in the returned code.
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/presets/addition";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                dContent.Add("presetName", vStrPresetName);
                dContent.Add("presetIndex", vIntPresetIndex);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 删除预置点
        /// </summary>
        /// <param name="vStrCameraIndexCode">监控点唯一标识</param>
        /// <param name="vIntPresetIndex">预置点索引</param>
        /// <returns></returns>
        public static APIReturnModel DeletePreset(string vStrCameraIndexCode, int vIntPresetIndex)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/video/v1/presets/deletion";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                dContent.Add("cameraIndexCode", vStrCameraIndexCode);
                // Only the camera and the index are sent, so the preset name plays no part in
                // deletion.
                dContent.Add("presetIndex", vIntPresetIndex);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }
        #endregion

        #region 事件监听

        /// <summary>
        /// 订阅事件或报警（按事件类型）
        /// </summary>
        /// <param name="vIntEventTypes">需要订阅的事件类型</param>
        /// <param name="vStrEventDest">事件回调地址</param>
        /// <param name="vIntSubType">订阅类型</param>
        /// <param name="vIntEventLvl">需要订阅的事件等级</param>
        /// <returns></returns>
        public static APIReturnModel SubscriptionEventByTypes(int[] vIntEventTypes, string vStrEventDest, int vIntSubType, int[] vIntEventLvl)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/eventService/v1/eventSubscriptionByEventTypes";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                // int arrays serialize as JSON arrays, so {1, 2} becomes [1,2]; a null array is
                // sent as null rather than rejected.
                dContent.Add("eventTypes", vIntEventTypes);
                // The callback destination is passed as given, with no format check.
                dContent.Add("eventDest", vStrEventDest);
                dContent.Add("subType", vIntSubType);
                // Levels are sent as a separate array beside the types, not paired with them entry
                // by entry.
                dContent.Add("eventLvl", vIntEventLvl);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 查询订阅详情
        /// </summary>
        /// <returns></returns>
        public static APIReturnModel QuerySubscriptions()
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/eventService/v1/eventSubscriptionView";
                // No parameters are sent: the body is an empty string, unlike the "{}" that
                // GetRootArea posts.
                byte[] result = HikvisionClient.HttpPost(appApi, "", 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }

        /// <summary>
        /// 取消订阅（按事件类型）
        /// </summary>
        /// <param name="vIntEventTypes">需要取消订阅的事件类型</param>
        /// <returns></returns>
        public static APIReturnModel UnSubscriptionByEventTypes(int[] vIntEventTypes)
        {
            APIReturnModel vAPIReturnModel = new APIReturnModel();
            try
            {
                HikvisionClient.SetPlatformInfo(_appkey, _secret, _ip, _port, _isHttps);
                string appApi = "/artemis/api/eventService/v1/eventUnSubscriptionByEventTypes";
                Dictionary<string, object> dContent = new Dictionary<string, object>();
                // Only the event types are sent, so this request cannot limit removal by callback
                // destination, subscription type or level.
                dContent.Add("eventTypes", vIntEventTypes);
                string body = JsonConvert.SerializeObject(dContent);
                byte[] result = HikvisionClient.HttpPost(appApi, body, 15);
                string results = Encoding.UTF8.GetString(result);
                vAPIReturnModel = JsonConvert.DeserializeObject<APIReturnModel>(results);
            }
            catch (Exception)
            {
            }
            return vAPIReturnModel;
        }
        #endregion

    }
}
