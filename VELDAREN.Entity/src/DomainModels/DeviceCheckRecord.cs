/*
 * Registered as an EF entity through [Table]; DeviceCheckRecordUID is the key used by repository
 * lookups and deletes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 设备核查记录
    /// </summary>
    [Table("t_evlenor_device_check_record")]
    public class DeviceCheckRecord
    {
        [Key]
        public int DeviceCheckRecordUID { get; set; }
    }
}
