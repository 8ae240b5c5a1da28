// The report generator's files import these namespaces of the kernel's report assembly, which in this
// build is the program itself; no type of them is used, so each only needs to exist.
namespace Kernel.dotnet.cli.ReportGenerator { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.cli.ReportGenerator.BindingInterfaces { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.cli.ReportGenerator.DelegatesBinding { internal static class ReportGeneratorImports { } }
