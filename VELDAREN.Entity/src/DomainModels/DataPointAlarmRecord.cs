/*
 * Registered as an EF entity through [Table], with AlarmRecordUID as the key ServiceBase uses;
 * incoming values for the int, float and DateTime properties are converted by Convert.ChangeType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 告警记录
    /// </summary>
    [Table("t_evlenor_alarm_record")]
    public class DataPointAlarmRecord
    {
        [Key]
        public int AlarmRecordUID { get; set; }

        public int PointUID { get; set; }

        public int DataPointUID { get; set; }

        public int AlarmTypeUID { get; set; }

        public float AlarmValue { get; set; }

        public DateTime AlarmTime { get; set; }

        public string AlarmReson { get; set; }

        public string AlarmData { get; set; }

        /// <summary>
        /// An int flag, so SetValues turns string input such as "1" into 1.
        /// </summary>
        public int IsReset { get; set; }
    }
}
