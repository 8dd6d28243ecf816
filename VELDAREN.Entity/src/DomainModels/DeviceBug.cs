/*
 * Registered as an EF entity through [Table]; DeviceBugUID is the key used by repository lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备故障
    /// </summary>
    [Table("t_evlenor_device_bug")]
    public class DeviceBug
    {
        [Key]
        public int DeviceBugUID { get; set; }
    }
}
