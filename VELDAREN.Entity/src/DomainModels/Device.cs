/*
 * Registered as an EF entity through [Table]; DeviceUID is its key and DeviceTypeUID a plain int
 * property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备
    /// </summary>
    [Table("t_evlenor_device")]
    public class Device
    {
        [Key]
        public int DeviceUID { get; set; }

        public int DeviceTypeUID { get; set; }
    }
}
