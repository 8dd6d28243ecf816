/*
 * Registered as an EF entity through [Table]; DeviceTypeParamUID is its key and DeviceTypeUID a
 * plain int property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备类型参数
    /// </summary>
    [Table("t_evlenor_device_type_param")]
    public class DeviceTypeParam
    {
        [Key]
        public int DeviceTypeParamUID { get; set; }

        public int DeviceTypeUID { get; set; }
    }
}
