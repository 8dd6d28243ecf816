/*
 * Handles persistence for LakesPoint entities using the generic repository over the application's
 * database context. It defines no queries of its own.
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
    public class LakesPointRepository : RepositoryBase<LakesPoint>, ILakesPointRepository
    {
        public LakesPointRepository(VELDARENContext dbContext)
        : base(dbContext)
        {
        }

        public static ILakesPointRepository Instance
        {
            // Looks up ILakesPointRepository from the Autofac container each time it is read, for
            // static or non-injected callers.
            get { return AutofacContainerModule.GetService<ILakesPointRepository>(); }
        }

    }
}
