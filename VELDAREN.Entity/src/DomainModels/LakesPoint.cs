/*
 * Maps one lake monitoring point onto table t_evlenor_point, keyed by PointUID and tied to its
 * lake through LakesUID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 湖泊监测点位
    /// </summary>
    [Table("t_evlenor_point")]
    public class LakesPoint
    {
        [Key]
        public int PointUID { get; set; }

        public int LakesUID { get; set; }

        public string PointCode { get; set; }

        public string PointAddress { get; set; }

        public string PointLng { get; set; }

        public string PointLat { get; set; }

        public int? PointType { get; set; }

        /// <summary>
        /// Nullable, so a point that no camera refresh sets keeps null.
        /// </summary>
        public bool? OnlineStatus { get; set; }
    }
}
