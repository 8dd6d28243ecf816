/*
 * Registered as an EF entity through [Table]; DeviceTypeUID is the key used by repository lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备类型
    /// </summary>
    [Table("t_evlenor_device_type")]
    public class DeviceType
    {
        [Key]
        public int DeviceTypeUID { get; set; }
    }
}
