/*
 * Registered as an EF entity through [Table]; AlarmSetUID is the key used by repository lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 告警设置（视图）
    /// </summary>
    [Table("v_evlenor_alarm_set")]
    public class DataPointAlarmSet
    {
        [Key]
        public int AlarmSetUID { get; set; }
    }
}
