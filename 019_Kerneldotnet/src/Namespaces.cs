// Namespaces that 019 CSharpWrapper.cs imports with a using directive but from which no file in the build uses
// a type: Kernel.dotnet.Scene, .Glazing, .SeamStock, .Excel, and .Treatment (which 031 MakroUitlezen declares).
// Each holds only an internal marker so that the directive resolves.
namespace Kernel.dotnet.Scene { internal static class ImportedNamespace019 { } }
namespace Kernel.dotnet.Glazing { internal static class ImportedNamespace019 { } }
namespace Kernel.dotnet.SeamStock { internal static class ImportedNamespace019 { } }
namespace Kernel.dotnet.Excel { internal static class ImportedNamespace019 { } }
namespace Kernel.dotnet.Treatment { internal static class ImportedNamespace019 { } }
