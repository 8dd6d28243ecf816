/*
 * Registered as an EF entity through [Table]; DeviceBugExecUID is the key used by repository
 * lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备故障处理
    /// </summary>
    [Table("t_evlenor_device_bug_exec")]
    public class DeviceBugExec
    {
        [Key]
        public int DeviceBugExecUID { get; set; }
    }
}
