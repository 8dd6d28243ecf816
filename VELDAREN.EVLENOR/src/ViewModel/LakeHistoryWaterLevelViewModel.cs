using System;
using VELDAREN.Core.Extensions;

namespace VELDAREN.EVLENOR.ViewModel
{
    /// <summary>
    /// Unlike PointHistoryWaterLevelViewModel, this type always stores an hour-aligned
    /// ValueTime. Readings taken within the same hour therefore get equal times.
    /// </summary>
    public class LakeHistoryWaterLevelViewModel
    {
        public LakeHistoryWaterLevelViewModel(int lakeUid, string lakeName, decimal? historyValue, DateTime? valueTime)
        {
            LakeUID = lakeUid;
            LakeName = lakeName;
            HistoryValue = historyValue;
            // Truncates to the hour by writing minutes and seconds as 00 and parsing the text
            // back. For example, 14:37:52 becomes 14:00:00.
            ValueTime = DateTime.Parse(valueTime.ToString("yyyy-MM-dd HH:00:00"));
        }

        /// <summary>
        /// 监测点ID
        /// </summary>
        public int LakeUID { get; set; }

        /// <summary>
        /// 监测点名称
        /// </summary>
        public string LakeName { get; set; }

        /// <summary>
        /// 监测点当前水位
        /// </summary>
        public decimal? HistoryValue { get; set; }

        /// <summary>
        /// 值时间
        /// </summary>
        public DateTime? ValueTime { get; set; }
    }

    /// <summary>
    /// Per-point counterpart of LakeHistoryWaterLevelViewModel. ValueTime is stored exactly as
    /// given, not rounded.
    /// </summary>
    public class PointHistoryWaterLevelViewModel
    {
        public PointHistoryWaterLevelViewModel(int pointUID, string pointName, decimal? historyValue, DateTime? valueTime)
        {
            PointUID = pointUID;
            PointName = pointName;
            HistoryValue = historyValue;
            ValueTime = valueTime;
        }

        /// <summary>
        /// Lets the properties be set one by one after construction.
        /// </summary>
        public PointHistoryWaterLevelViewModel()
        {

        }

        /// <summary>
        /// 监测点ID
        /// </summary>
        public int PointUID { get; set; }

        /// <summary>
        /// 监测点名称
        /// </summary>
        public string PointName { get; set; }

        /// <summary>
        /// 监测点历史水位
        /// </summary>
        public decimal? HistoryValue { get; set; }

        /// <summary>
        /// 值时间
        /// </summary>
        public DateTime? ValueTime { get; set; }
    }
}
