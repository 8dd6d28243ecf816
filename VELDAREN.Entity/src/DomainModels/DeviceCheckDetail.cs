/*
 * Registered as an EF entity through [Table]; DeviceCheckDetailUID is the key used by repository
 * lookups and deletes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备核查明细
    /// </summary>
    [Table("t_evlenor_device_check_detail")]
    public class DeviceCheckDetail
    {
        [Key]
        public int DeviceCheckDetailUID { get; set; }
    }
}
