/*
 * Persists and queries Lakes entities through RepositoryBase, which receives the injected database
 * context. The class only ties the entity type to its interface.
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
    public class LakesRepository : RepositoryBase<Lakes>, ILakesRepository
    {
        public LakesRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static ILakesRepository Instance
        {
            // Performs a container lookup on every access, and the lifetime of the result follows
            // the registration.
            get { return AutofacContainerModule.GetService<ILakesRepository>(); }
        }

    }
}
