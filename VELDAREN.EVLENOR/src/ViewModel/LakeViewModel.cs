/*
 * Lake description for JSON output, carrying map position, zoom and image path plus an optional
 * list of LakePointViewModel entries. Only LakesPoints carries a JsonProperty: it is renamed to
 * "lakepoints" and dropped when null, while the other properties keep their C# names under default
 * settings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VELDAREN.EVLENOR.ViewModel
{
    public class LakeViewModel
    {
        /// <summary>
        /// LakesPoints is not set here, so it starts null and stays out of the JSON until a caller
        /// assigns a list.
        /// </summary>
        public LakeViewModel(int lakeID, string lakeName, string lakeCode, string lakeSnap, string lakeLng, string lakeLat, decimal lakeZoom)
        {
            LakeID = lakeID;
            LakeName = lakeName;
            LakeCode = lakeCode;
            LakeSnap = lakeSnap;
            LakeLng = lakeLng;
            LakeLat = lakeLat;
            LakeZoom = lakeZoom;
        }

        /// <summary>
        /// 监测点ID
        /// </summary>
        public int LakeID { get; set; }

        /// <summary>
        /// 监测点名称
        /// </summary>
        public string LakeName { get; set; }

        /// <summary>
        /// 监测点编号
        /// </summary>
        public string LakeCode { get; set; }

        /// <summary>
        /// 监测点图片地址
        /// </summary>
        public string LakeSnap { get; set; }

        /// <summary>
        /// 监测点经度
        /// </summary>
        public string LakeLng { get; set; }

        /// <summary>
        /// 监测点纬度
        /// </summary>
        public string LakeLat { get; set; }

        /// <summary>
        /// 监测点缩放比例
        /// </summary>
        public decimal LakeZoom { get; set; }

        /// <summary>
        /// 监测点
        /// </summary>
        [JsonProperty(PropertyName = "lakepoints", NullValueHandling = NullValueHandling.Ignore)]
        public List<LakePointViewModel> LakesPoints { get; set; }
    }
}
