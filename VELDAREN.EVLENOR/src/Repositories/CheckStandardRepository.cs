/*
 * Provides data access for CheckStandard entities by binding the generic repository base to the
 * shared database context. All query and persistence behaviour comes from RepositoryBase.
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
    public class CheckStandardRepository : RepositoryBase<CheckStandard>, ICheckStandardRepository
    {
        public CheckStandardRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static ICheckStandardRepository Instance
        {
            // Resolves the repository from the Autofac container on every read, for code that
            // lacks constructor injection.
            get { return AutofacContainerModule.GetService<ICheckStandardRepository>(); }
        }
    }
}
