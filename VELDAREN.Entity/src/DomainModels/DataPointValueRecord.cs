/*
 * Registered as an EF entity through [Table], with RecordUID as the key ServiceBase uses for
 * updates and deletes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 数据点历史值
    /// </summary>
    [Table("t_evlenor_point_value_record")]
    public class DataPointValueRecord
    {
        [Key]
        public int RecordUID { get; set; }

        public int LakesUID { get; set; }

        public int PointUID { get; set; }

        public string LakesName { get; set; }

        public string PointCode { get; set; }

        public int? PointType { get; set; }

        /// <summary>
        /// Nullable decimal: SetValues converts input such as "3.5" to 3.5m and leaves null unset.
        /// </summary>
        public decimal? PointValue { get; set; }

        public DateTime? ValueTime { get; set; }
    }
}
