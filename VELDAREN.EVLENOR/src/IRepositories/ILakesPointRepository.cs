/*
 * Repository for LakesPoint; the IDependency marker makes the container register implementing
 * classes.
 */
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Entity.DomainModels;

namespace VELDAREN.EVLENOR.IRepositories
{
    public interface ILakesPointRepository : IDependency, IRepository<LakesPoint>
    {
    }
}
