/*
 * Registered as an EF entity through [Table]; DeviceParamValueUID is the key used by repository
 * lookups and deletes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备参数值
    /// </summary>
    [Table("t_evlenor_device_param_value")]
    public class DeviceParamValue
    {
        [Key]
        public int DeviceParamValueUID { get; set; }
    }
}
