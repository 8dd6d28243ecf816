using VELDAREN.Core.BaseProvider;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.HandlerApi.DataShare.DataShareModel;
using System.Collections.Generic;
using VELDAREN.Entity.DomainModels.BaseModel;

namespace VELDAREN.EVLENOR.IServices
{
    /// <summary>
    /// GetLakePoints returns DictionaryModel pairs for dropdowns rather than entities. Points can
    /// also be found by address, and online status updates report success as a bool.
    /// </summary>
    public interface ILakesPointService : IService<LakesPoint>
    {
        /// <summary>
        /// 根据湖泊UID获取点下拉列表
        /// </summary>
        /// <param name="lakesUID">湖泊UID</param>
        /// <returns>点位列表</returns>
        List<DictionaryModel> GetLakePoints(int lakesUID);

        /// <summary>
        /// 获取点位信息,通过点位地址
        /// </summary>
        /// <param name="vStrPointAddress">点位地址</param>
        LakesPoint GetLakesPointByPointAddress(string vStrPointAddress);
 
        /// <summary>
        /// 修改点位在线状态
        /// </summary>
        /// <param name="pointUid">点位UID</param>
        /// <param name="isOnline">在线状态</param>
        /// <returns>是否成功</returns>
        bool UpdatePointOnlineStatust(int pointUid, bool isOnline);
    }
}
