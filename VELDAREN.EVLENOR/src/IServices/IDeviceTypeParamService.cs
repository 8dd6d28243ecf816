/*
 * Declares the service for device type parameters, adding a list lookup keyed by a device UID.
 */
using VELDAREN.Core.BaseProvider;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.HandlerApi.DataShare.DataShareModel;
using System.Collections.Generic;

namespace VELDAREN.EVLENOR.IServices
{
    public interface IDeviceTypeParamService : IService<DeviceTypeParam>
    {
        List<DeviceTypeParam> GetList(int vIntDeviceUID);
    }
}
