/*
 * Registered as an EF entity through [Table]; LakesUID is the key ServiceBase uses.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 湖泊
    /// </summary>
    [Table("t_evlenor_lakes")]
    public class Lakes
    {
        [Key]
        public int LakesUID { get; set; }

        public string LakesName { get; set; }

        public string LakesCode { get; set; }

        public string LakesSnap { get; set; }

        /// <summary>
        /// Coordinates are strings, so numeric input reaching SetValues is turned into text by
        /// Convert.ChangeType.
        /// </summary>
        public string LakesLng { get; set; }

        public string LakesLat { get; set; }

        public decimal? LakesZoom { get; set; }
    }
}
