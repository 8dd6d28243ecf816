/*
 * Declares the service for DataPointValue entities. It extends the generic base service with one
 * lookup that returns every value belonging to a single monitoring point, identified by its UID.
 */
using Microsoft.AspNetCore.Http;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using Newtonsoft.Json;
using VELDAREN.Core.Enums;
using VELDAREN.Entity.DomainModels;
using VELDAREN.Core.ManageUser;
using VELDAREN.Core.BaseProvider;
using VELDAREN.EVLENOR.HandlerApi.DataShare.DataShareModel;
using System.Collections.Generic;

namespace VELDAREN.EVLENOR.IServices
{
    /// <summary>
    /// Implementations also inherit the standard IService operations for DataPointValue, and the
    /// per-point lookup is the only member added here.
    /// </summary>
    public interface IDataPointValueService : IService<DataPointValue>
    {
        /// <summary>
        /// 获取湖泊监测点值
        /// </summary>
        /// <param name="vIntPointUID">水质监测点uid</param>
        /// <returns>监测点值集合</returns>
        List<DataPointValue> GetPointDataValue(int vIntPointUID);
    }
}
