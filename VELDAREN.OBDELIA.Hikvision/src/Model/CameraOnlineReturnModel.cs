/*
 * Describes the data of the batch camera online-status query: a paged wrapper with page number,
 * size, page count, total and a list of per-camera entries. Json.NET fills these when a caller
 * converts the ReturnData token from APIReturnModel into CameraOnlineReturnModel.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VELDAREN.OBDELIA.Hikvision.Model
{
    /// <summary>
    /// 批量查询摄像头在线状态（分页返回）的结果实体
    /// </summary>
    public class CameraOnlineReturnModel
    {
        /// <summary>
        /// The four paging properties have no JsonProperty attribute; their lowercase names already
        /// equal the JSON member names, and Json.NET also matches names case-insensitively.
        /// </summary>
        public int pageNo
        {
            get;
            set;
        }
        public int pageSize
        {
            get;
            set;
        }
        public int totalPage
        {
            get;
            set;
        }
        public int total
        {
            get;
            set;
        }
        /// <summary>
        /// 摄像头集合
        /// </summary>
        [JsonProperty(PropertyName = "list")]
        public List<CameraOnlineStatusModel> ListCameras
        {
            // Mapped from list; if the reply has no list member, this stays null rather than
            // becoming an empty list.
            get;
            set;
        }
    }

    /// <summary>
    /// 批量查询摄像头在线状态的实体
    /// </summary>
    public class CameraOnlineStatusModel
    {
        /// <summary>
        /// 摄像头类型
        /// </summary>
        [JsonProperty(PropertyName = "deviceType")]
        public string DeviceType
        {
            get;
            set;
        }
        /// <summary>
        /// 摄像头唯一标识
        /// </summary>
        [JsonProperty(PropertyName = "deviceIndexCode")]
        public string DeviceIndexCode
        {
            get;
            set;
        }
        /// <summary>
        /// 监控区域唯一标识
        /// </summary>
        [JsonProperty(PropertyName = "regionIndexCode")]
        public string RegionIndexCode
        {
            get;
            set;
        }
        /// <summary>
        /// 异常信息采集时间
        /// </summary>
        [JsonProperty(PropertyName = "collectTime")]
        public string CollectTime
        {
            // Kept as the raw string from the reply; no date parsing happens here.
            get;
            set;
        }
        /// <summary>
        /// 监控区域名称
        /// </summary>
        [JsonProperty(PropertyName = "regionName")]
        public string RegionName
        {
            get;
            set;
        }
        /// <summary>
        /// 设备唯一标识
        /// </summary>
        [JsonProperty(PropertyName = "indexCode")]
        public string IndexCode
        {
            get;
            set;
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        [JsonProperty(PropertyName = "cn")]
        public string CN
        {
            get;
            set;
        }
        /// <summary>
        /// 接入协议类型，1：通过华为提供的国际标准协议接入2：通过厂家私有协议接入3：通过厂家SDK接入
        /// </summary>
        [JsonProperty(PropertyName = "treatyType")]
        public string TreatyType
        {
            // Kept as text, and the code values listed above are not validated.
            get;
            set;
        }
        /// <summary>
        /// 厂家
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public string Manufacturer
        {
            get;
            set;
        }
        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string Ip
        {
            get;
            set;
        }
        /// <summary>
        /// 端口
        /// </summary>
        [JsonProperty(PropertyName = "port")]
        public string Port
        {
            // Port is a string even though it carries a number; Json.NET writes a JSON number such
            // as 8000 into a string property as "8000".
            get;
            set;
        }
        /// <summary>
        /// 在线状态，0：离线1：在线
        /// </summary>
        [JsonProperty(PropertyName = "online")]
        public string Online
        {
            // Also a string, so a JSON 1 arrives as "1", and online checks must compare with "1",
            // not 1.
            get;
            set;
        }
    }
}
