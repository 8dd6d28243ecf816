/*
 * Maps table t_evlenor_alarm_set and declares only its key column, AlarmSetUID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 告警设置
    /// </summary>
    [Table("t_evlenor_alarm_set")]
    public class TDataPointAlarmSet
    {
        [Key]
        public int AlarmSetUID { get; set; }
    }
}
