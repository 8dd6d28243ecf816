/*
 * Service for Lakes with IService's add, update and delete.
 */
using VELDAREN.Core.BaseProvider;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.IServices
{
    public interface ILakesService : IService<Lakes>
    {
    }
}
