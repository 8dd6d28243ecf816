/*
 * Registered as an EF entity through [Table]; DeviceContentStandardUID is the key used by
 * repository lookups and deletes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备内容标准
    /// </summary>
    [Table("t_evlenor_device_content_standard")]
    public class DeviceContentStandard
    {
        [Key]
        public int DeviceContentStandardUID { get; set; }
    }
}
