/*
 * Declares the data-sharing queries, each without parameters: a lake list, current water levels
 * per lake, lake water level history and water level history per point.
 */
using System.Collections.Generic;
using VELDAREN.EVLENOR.ViewModel;

namespace VELDAREN.EVLENOR.IServices.DataShare
{
    public interface IDataShareService
    {
        List<LakeListVM> GetLakeListData();
        List<LakeCurrentWaterLevelViewModel> GetLakesCurrentWaterLevelData();
        List<LakeHistoryWaterLevelViewModel> GetLakeHistoryWaterLevelData();
        List<PointHistoryWaterLevelViewModel> GetHistoryWaterLevelData();
    }
}
