/*
 * Serves DeviceTypeParam records through ServiceBase and adds a lookup that goes from a device to
 * the parameters defined for its device type. It reads the device through a second repository,
 * IDeviceRepository. Only the three-argument constructor assigns that repository. GetList then
 * queries the parameter repository by the type it found.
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
using System.Collections.Generic;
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


namespace VELDAREN.EVLENOR.Services
{
    public class DeviceTypeParamService : ServiceBase<DeviceTypeParam, IDeviceTypeParamRepository>, IDeviceTypeParamService, IDependency
    {

        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IDeviceRepository _deviceRepository;
        private readonly IDeviceTypeParamRepository _repository;
        public DeviceTypeParamService(IDeviceTypeParamRepository repository)
        : base(repository)
        {
            // This constructor does not assign _deviceRepository, so GetList needs the service
            // built through the constructor below.
            Init(repository);
        }
        public static IDeviceTypeParamService Instance
        {
            // The Autofac container is queried on each read, and no reference is kept here.
            get { return AutofacContainerModule.GetService<IDeviceTypeParamService>(); } }

		/// <summary>
		/// ActivatorUtilities uses this constructor, which assigns all three fields but does not
		/// call Init.
		/// </summary>
		[ActivatorUtilitiesConstructor]
        public DeviceTypeParamService(
            IDeviceTypeParamRepository dbRepository,
            IDeviceRepository deviceRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _deviceRepository = deviceRepository;
            _repository = dbRepository;
        }

        public List<DeviceTypeParam> GetList(int vIntDeviceUID)
        {
            List<DeviceTypeParam> result = new List<DeviceTypeParam>();
            // The device is matched on DeviceUID only, and its DeviceTypeUID becomes the key for
            // the second query.
            Device device = _deviceRepository.FindFirst(x => x.DeviceUID == vIntDeviceUID);
            // An unknown device yields the empty list created above rather than null. For example,
            // for device 7 of type 3 the result holds every parameter of type 3.
            if(device != null)
            {
                result = _repository.Find(x => x.DeviceTypeUID == device.DeviceTypeUID);
            }

            return result;
        }
    }
}
