/*
 * Request for GetLastValues: lake filter, point type filter, and page size.
 */
namespace VELDAREN.EVLENOR.ViewModel
{
    public class QueryDataPointLastValueViewModel
    {
        public int LakeID { get; set; }

        public int PointType { get; set; }

        public int Count { get; set; }
    }
}
