// Namespaces that the services import and that hold nothing yet. Each holds an internal marker,
// because a namespace with no type is not seen by the assemblies that import it.
namespace VELDAREN.Entity.AttributeManager { internal static class NamespaceMarker { } }
namespace VELDAREN.Entity.SystemModels { internal static class NamespaceMarker { } }
namespace VELDAREN.Entity.Attributes { internal static class NamespaceMarker { } }
namespace VELDAREN.Entity.DomainModels.DomainManage { internal static class NamespaceMarker { } }
