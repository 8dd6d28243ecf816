/*
 * Registered as an EF entity through [Table]; AlarmTypeUID is the key used by repository lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 告警类型
    /// </summary>
    [Table("t_evlenor_alarm_type")]
    public class DataPointAlarmType
    {
        [Key]
        public int AlarmTypeUID { get; set; }
    }
}
