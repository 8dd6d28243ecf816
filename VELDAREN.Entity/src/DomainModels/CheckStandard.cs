/*
 * Registered as an EF entity through [Table]; CheckStandardUID is the key that ServiceBase looks
 * entities up by.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELDAREN.Entity.DomainModels
{
    /// <summary>
    /// 核查标准
    /// </summary>
    [Table("t_evlenor_check_standard")]
    public class CheckStandard
    {
        [Key]
        public int CheckStandardUID { get; set; }
    }
}
