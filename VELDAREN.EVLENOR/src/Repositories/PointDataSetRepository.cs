/*
 * Data access for PointDataSet entities, delegating all operations to RepositoryBase over the
 * database context passed in by the container.
 */
using Microsoft.AspNetCore.Http;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using Newtonsoft.Json;
using VELDAREN.Core.Enums;
using VELDAREN.Entity.DomainModels;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.Core.ManageUser;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Extensions.AutofacManager;

namespace VELDAREN.EVLENOR.Repositories
{
    public class PointDataSetRepository : RepositoryBase<PointDataSet>, IPointDataSetRepository
    {
        public PointDataSetRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static IPointDataSetRepository Instance
        {
            // Returns whatever IPointDataSetRepository the Autofac container resolves at the
            // moment of the call, without storing it.
            get { return AutofacContainerModule.GetService<IPointDataSetRepository>(); }
        }

    }
}
