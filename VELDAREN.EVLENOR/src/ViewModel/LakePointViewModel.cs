/*
 * Newtonsoft.Json shape of one monitoring point, with lowercase keys, coordinates kept as strings,
 * and nested device and data-point lists. Devices and DataPoints are left out of the JSON when
 * null, while null strings and the nullable type are still written as null under default settings.
 * Power and OnlineStatus are non-nullable, so they are always written, as 0 and false if never
 * set.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VELDAREN.EVLENOR.ViewModel
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so every property is set by assignment
    /// after creation.
    /// </summary>
    public class LakePointViewModel
    {
        /// <summary>
        /// 监测点ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int PointID { get; set; }

        /// <summary>
        /// 监测点名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string PointName { get; set; }
        /// <summary>
        /// 监测点类型
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public int? PointType { get; set; }
        /// <summary>
        /// 监测点地址
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string PointAddress { get; set; }
        /// <summary>
        /// 监测点经度
        /// </summary>
        [JsonProperty(PropertyName = "lng")]
        public string PointLng { get; set; }
        /// <summary>
        /// 监测点纬度
        /// </summary>
        [JsonProperty(PropertyName = "lat")]
        public string PointLat { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        [JsonProperty(PropertyName = "online")]
        public bool OnlineStatus { get; set; }

        /// <summary>
        /// 能源消耗
        /// </summary>
        [JsonProperty(PropertyName = "power")]
        public decimal Power { get; set; }

        /// <summary>
        /// 设备
        /// </summary>
        [JsonProperty(PropertyName = "devices", NullValueHandling = NullValueHandling.Ignore)]
        public List<DataPointDeviceViewModel> Devices { get; set; }

        /// <summary>
        /// 数据点
        /// </summary>
        [JsonProperty(PropertyName = "datapoints", NullValueHandling = NullValueHandling.Ignore)]
        public List<DataPointViewModel> DataPoints { get; set; }
    }
}
