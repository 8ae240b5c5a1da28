// Namespaces that the presentation's files name in a using directive and that hold no type of their own.
namespace Kernel.dotnet.BackWorker { }
namespace Kernel.dotnet.Misc { }
namespace Kernel.dotnet.cli.ReportGenerator.Data.Part { }
namespace Presentation.Winforms.Translation.English { }
namespace Presentation.Winforms.Wizard.WU_JOB { }
