// Namespaces that the main window's files (Dlg_WF_Main*.cs) import while using no type of them;
// the first commit holds no file of them. Each marker only makes its namespace exist.
namespace Kernel.dotnet.HWindLoad { internal static class NamespaceMarker007 { } }
namespace Presentation.Winforms.Ccs { internal static class NamespaceMarker007 { } }
namespace Presentation.Winforms.Misc { internal static class NamespaceMarker007 { } }
namespace Presentation.Winforms.GraphicPanel.GlobalControl { internal static class NamespaceMarker007 { } }
namespace Presentation.Winforms.GraphicPanel.GraphicPanelProfile { internal static class NamespaceMarker007 { } }
namespace Presentation.Winforms.GraphicPanel.GraphicPanelAntiPinch { internal static class NamespaceMarker007 { } }
namespace Hdialogs { internal static class NamespaceMarker007 { } }
namespace HDialogs.Controllers { internal static class NamespaceMarker007 { } }
namespace StaticConstruction { internal static class NamespaceMarker007 { } }
namespace Language.GlobalResource { internal static class NamespaceMarker007 { } }
namespace ValidationRuleProperties { internal static class NamespaceMarker007 { } }
namespace ValidationResourceProperties { internal static class NamespaceMarker007 { } }
namespace HN { internal static class NamespaceMarker007 { } }
namespace Dlg_UL { internal static class NamespaceMarker007 { } }
