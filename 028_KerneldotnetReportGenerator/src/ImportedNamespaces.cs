// The report generator's files import these namespaces of the kernel's report assembly, which in this
// build is the program itself; no type of them is used, so each only needs to exist.
namespace Kernel.dotnet.cli.ReportGenerator { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.cli.ReportGenerator.BindingInterfaces { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.cli.ReportGenerator.DelegatesBinding { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.cli.ReportGenerator.ConfigurationTree { internal static class ConfigurationTree { } }
namespace Kernel.dotnet.ReportGenerator.Parser { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.Interfaces { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.Model { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.CSharpCompiler { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.SqlCompiler { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.ContextTree { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.Autocomplete { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.HistoryRecover { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.CodeGenerator { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator._win.tx { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator._win.view { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.graph { internal static class ReportGeneratorImports { } }
namespace Kernel.dotnet.ReportGenerator.Parser.Symbol { internal static class ReportGeneratorImports { } }
