// Namespaces that the services import and that hold nothing yet.
namespace VELDAREN.EVLENOR.HandlerApi.DataShare.DataShareModel { }
namespace VELDAREN.DynamicbaseModules.IRepositories { }
namespace VELDAREN.DynamicbaseModules.IServices { }
