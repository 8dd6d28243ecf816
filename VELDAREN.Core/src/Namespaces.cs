// Namespaces that the services import and that hold nothing yet. Each holds an internal marker,
// because a namespace with no type is not seen by the assemblies that import it.
namespace VELDAREN.Core.Const { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.Filters { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.ManageUser { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.ManageUser.SaveUserConfig { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.NLogger { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.Services { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.Reflection { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.Configuration { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.CacheManager { internal static class NamespaceMarker { } }
namespace VELDAREN.Core.BusinessException { internal static class NamespaceMarker { } }
