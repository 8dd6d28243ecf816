/*
 * Registered as an EF entity through [Table]; DeviceMaterUID is the key used by repository
 * lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备物料
    /// </summary>
    [Table("t_evlenor_device_mater")]
    public class DeviceMater
    {
        [Key]
        public int DeviceMaterUID { get; set; }
    }
}
