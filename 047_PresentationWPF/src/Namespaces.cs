// Namespaces that files import with a using directive but from which no file uses a type
// (MelbeTro.Model in UC_PrinterOptions; Presentation.WPF.Helper and Presentation.WPF.PluginFactory in 007_Ccs);
// each holds only an internal marker so that the directive resolves.
namespace MelbeTro.Model { internal static class NamespaceMarker { } }
namespace Presentation.WPF.Helper { internal static class NamespaceMarker { } }
namespace Presentation.WPF.PluginFactory { internal static class NamespaceMarker { } }
