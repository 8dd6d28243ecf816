/*
 * Registered as an EF entity through [Table]; DevicePartContentUID is the key used by repository
 * lookups and deletes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备部件内容
    /// </summary>
    [Table("t_evlenor_device_part_content")]
    public class DevicePartContent
    {
        [Key]
        public int DevicePartContentUID { get; set; }
    }
}
