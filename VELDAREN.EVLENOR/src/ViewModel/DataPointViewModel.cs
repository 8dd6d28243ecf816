/*
 * Newtonsoft.Json shapes for a data point, its latest value and a device, each renaming its
 * properties for the JSON output. DataPointViewModel nests one DataPointValueViewModel and leaves
 * the "value" key out entirely when it is null. The device shape uses the capitalised keys "Id",
 * "Name" and "Type", unlike the lowercase keys of the other two.
 */
using Newtonsoft.Json;
using System;

namespace VELDAREN.EVLENOR.ViewModel
{
    public class DataPointDeviceViewModel
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        [JsonProperty(PropertyName ="Id")]
        public int DeviceUID { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [JsonProperty(PropertyName = "Type")]
        public int? DeviceType { get; set; }

        /// <summary>
        /// The only constructor, so every instance needs all three values; deviceType may be null,
        /// and under default settings a null Type is still written.
        /// </summary>
        public DataPointDeviceViewModel(int deviceUID, string deviceName, int? deviceType)
        {
            DeviceUID = deviceUID;
            DeviceName = deviceName;
            DeviceType = deviceType;
        }
    }

    /// <summary>
    /// DataTime is nullable, so a value without a time serializes "valuetime" as null under default
    /// settings.
    /// </summary>
    public class DataPointValueViewModel
    {
        /// <summary>
        /// 数据值ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int DataPointValueID { get; set; }
        /// <summary>
        /// 数据值
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public float Value { get; set; }
        /// <summary>
        /// 数据时间
        /// </summary>
        [JsonProperty(PropertyName = "valuetime")]
        public DateTime? DataTime { get; set; }
    }

    public class DataPointViewModel
    {
        /// <summary>
        /// 数据点ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int DataPointID { get; set; }

        /// <summary>
        /// 数据点名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string DataPointName { get; set; }

        /// <summary>
        /// 数据项
        /// </summary>
        [JsonProperty(PropertyName = "value", NullValueHandling = NullValueHandling.Ignore)]
        public DataPointValueViewModel Value { get; set; }
    }
}
