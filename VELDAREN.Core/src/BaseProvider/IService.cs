/*
 * Declares the add, update and delete operations a service exposes, each reporting its outcome in
 * a WebResponseContent.
 */
using VELDAREN.Core.Utilities;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.Core.BaseProvider
{
    public interface IService<T> where T : class
    {
        WebResponseContent Add(SaveModel saveDataModel);

        WebResponseContent Update(SaveModel saveModel);

        WebResponseContent Del(object[] keys, bool delList = true);
    }
}
