/*
 * Serves LakesPoint records through ServiceBase and adds three point operations: listing a lake's
 * points as id/code pairs, finding a point by its address, and setting a point's online flag. The
 * last two catch every exception and fall back to a default return value, so callers see failure
 * only through that value.
 */
using Microsoft.AspNetCore.Http;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.Core.ManageUser;
using VELDAREN.Core.Reflection;
using VELDAREN.Core.Utilities;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.Entity.AttributeManager;
using VELDAREN.Entity.SystemModels;
using System;
using System.Collections.Generic;
using System.Linq;
using VELDAREN.Entity.DomainModels;
using System.Linq.Expressions;
using VELDAREN.Core.Configuration;
using VELDAREN.Core.EFDbContext;
using VELDAREN.Core.Const;
using VELDAREN.Core.Enums;
using Microsoft.Extensions.DependencyInjection;
using System.Data.Common;
using VELDAREN.Core.Filters;
using Microsoft.AspNetCore.StaticFiles;
using VELDAREN.EVLENOR.Services;
using Microsoft.Extensions.Primitives;
using VELDAREN.Entity.Attributes;
using VELDAREN.Entity.DomainModels.BaseModel;
using VELDAREN.OBDELIA.MqttClients.Core;


namespace VELDAREN.EVLENOR.Services
{
    public class LakesPointService : ServiceBase<LakesPoint, ILakesPointRepository>, ILakesPointService, IDependency
    {

        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ILakesPointRepository _repository;
        public LakesPointService(ILakesPointRepository repository)
        : base(repository)
        {
            Init(repository);
        }
        public static ILakesPointService Instance
        {
            // Each read resolves the service from Autofac again, because nothing is cached here.
            get { return AutofacContainerModule.GetService<ILakesPointService>(); } }

		[ActivatorUtilitiesConstructor]
        public LakesPointService(
            ILakesPointRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        public List<DictionaryModel> GetLakePoints(int lakesUID)
        {
            List<DictionaryModel> result = new List<DictionaryModel>();

            // One DictionaryModel is built per matching point from PointUID and PointCode, in the
            // order Find returns them. A lake with no points yields an empty list.
            var lakePoints = _repository.Find(s => s.LakesUID == lakesUID);
            foreach(var lakePoint in lakePoints)
            {
                result.Add(new DictionaryModel(lakePoint.PointUID, lakePoint.PointCode));
            }

            return result;
        }

        public LakesPoint GetLakesPointByPointAddress(string vStrPointAddress)
        {
            // This blank LakesPoint is returned only when the query throws. When the query runs,
            // the caller gets whatever FindFirst gives, so a missing address does not come back as
            // this blank object.
            LakesPoint result = new LakesPoint();

            try
            {
                result = _repository.FindFirst(s => s.PointAddress == vStrPointAddress);
            }
            catch (Exception)
            {
                   
            }

            return result;
        }

        public bool UpdatePointOnlineStatust(int pointUid, bool isOnline)
        {
            bool result = false;
            try
            {
                // Only the first point with this PointUID is changed, and when none exists the
                // method returns false without writing.
                LakesPoint lakesPoint = _repository.Find(s => s.PointUID == pointUid).FirstOrDefault();
                if(lakesPoint != null)
                {
                    lakesPoint.OnlineStatus = isOnline;
                    // Success means the update reported exactly one affected row, and any other
                    // count or a caught exception leaves the result false.
                    result = _repository.Update(lakesPoint) == 1;                   
                }
            }
            catch (Exception)
            {

            }
            return result;
        }
    }
}
