// Namespaces that files import with a using directive but from which no file uses a type:
// MelbeTro.Model (047 UC_PrinterOptions), Presentation.WPF.Helper (007 HN_GlobalToolImpl, HN_ListPicker),
// Presentation.WPF.PluginFactory (007 module1), Presentation.WPF.Gallery (007 Dlg_WF_Main),
// Presentation.WPF.InputValidation (007 Dlg_WF_StaticsGlobalConfig), Presentation.WPF.WindLoad (004 MainForm),
// Presentation.WPF.ReinforcementUtils (004 MainForm). Each holds only an internal marker so that the directive
// resolves.
namespace MelbeTro.Model { internal static class ImportedNamespace047 { } }
namespace Presentation.WPF.Helper { internal static class ImportedNamespace047 { } }
namespace Presentation.WPF.PluginFactory { internal static class ImportedNamespace047 { } }
namespace Presentation.WPF.Gallery { internal static class ImportedNamespace047 { } }
namespace Presentation.WPF.InputValidation { internal static class ImportedNamespace047 { } }
namespace Presentation.WPF.WindLoad { internal static class ImportedNamespace047 { } }
namespace Presentation.WPF.ReinforcementUtils { internal static class ImportedNamespace047 { } }
