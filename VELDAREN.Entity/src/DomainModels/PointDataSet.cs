/*
 * Maps one data point of a monitoring point onto t_evlenor_point_dataset; PointUID ties it to
 * LakesPoint, and Topic holds a short code such as DCDL.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 点位数据集（数据点）
    /// </summary>
    [Table("t_evlenor_point_dataset")]
    public class PointDataSet
    {
        [Key]
        public int DataPointUID { get; set; }

        public int PointUID { get; set; }

        public string DataPointName { get; set; }

        public string Topic { get; set; }
    }
}
