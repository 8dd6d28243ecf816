/*
 * Minimal lake entry holding ID, name and code, all set through its one constructor; with no
 * parameterless constructor, callers must supply all three values.
 */
namespace VELDAREN.EVLENOR.ViewModel
{
    public class LakeListVM
    {
        public LakeListVM(int lakeID, string lakeName, string lakeCode)
        {
            LakeID = lakeID;
            LakeName = lakeName;
            LakeCode = lakeCode;
        }

        /// <summary>
        /// 监测点ID
        /// </summary>
        public int LakeID { get; set; }

        /// <summary>
        /// 监测点名称
        /// </summary>
        public string LakeName { get; set; }

        /// <summary>
        /// 监测点编码
        /// </summary>
        public string LakeCode { get; set; }
    }
}
