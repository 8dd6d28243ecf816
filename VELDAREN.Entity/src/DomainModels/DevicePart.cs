/*
 * Registered as an EF entity through [Table]; DevicePartUID is the key used by repository lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备部件
    /// </summary>
    [Table("t_evlenor_device_part")]
    public class DevicePart
    {
        [Key]
        public int DevicePartUID { get; set; }
    }
}
