using System;

namespace VELDAREN.EVLENOR.ViewModel
{
    /// <summary>
    /// Current water level of one lake, with both the value and its time allowed to be null.
    /// </summary>
    public class LakeCurrentWaterLevelViewModel
    {
        /// <summary>
        /// currentValue is stored in CurrentValue as given.
        /// </summary>
        public LakeCurrentWaterLevelViewModel(int lakeID, string lakeName, decimal? currentValue, DateTime? valueTime)
        {
            LakeID = lakeID;
            LakeName = lakeName;
            CurrentValue = currentValue;
            ValueTime = valueTime;
        }

        /// <summary>
        /// 湖ID
        /// </summary>
        public int LakeID { get; set; }

        /// <summary>
        /// 湖名称
        /// </summary>
        public string LakeName { get; set; }

        /// <summary>
        /// 湖当前水位
        /// </summary>
        public decimal? CurrentValue { get; set; }

        /// <summary>
        /// 值时间
        /// </summary>
        public DateTime? ValueTime { get; set; }
    }
}
