/*
 * Registered as an EF entity through [Table], with DataPointValueUID as the key ServiceBase uses
 * for updates and deletes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 数据点当前值
    /// </summary>
    [Table("t_evlenor_point_value")]
    public class DataPointValue
    {
        [Key]
        public int DataPointValueUID { get; set; }

        public int DataPointUID { get; set; }

        public int LakesUID { get; set; }

        public string LakesName { get; set; }

        public int? PointType { get; set; }

        public decimal? PointValue { get; set; }

        /// <summary>
        /// Nullable, so SetValues converts incoming values to DateTime and keeps null as null.
        /// </summary>
        public DateTime? ValueTime { get; set; }
    }
}
