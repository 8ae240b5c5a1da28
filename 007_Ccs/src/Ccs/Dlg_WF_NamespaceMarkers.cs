// Namespaces that the Dlg_WF_* windows of 007_Ccs/src/Ccs import while using no type of them.
// Each marker only makes its namespace exist.
namespace ImageProvider { internal static class NamespaceMarkerDlgWF { } }
namespace HNDialogsControllerInterface { internal static class NamespaceMarkerDlgWF { } }
namespace Kernel.StaticConstruction.Data { internal static class NamespaceMarkerDlgWF { } }
namespace Kernel.StaticConstruction.ExcelExport { internal static class NamespaceMarkerDlgWF { } }
namespace Presentation.StaticConstruction.Settings2 { internal static class NamespaceMarkerDlgWF { } }
namespace QuatavoMessageBox { internal static class NamespaceMarkerDlgWF { } }
namespace _DMBS_API { internal static class NamespaceMarkerDlgWF { } }
namespace _DMBS_API.Model { internal static class NamespaceMarkerDlgWF { } }
namespace H_TxRL_3d { internal static class NamespaceMarkerDlgWF { } }
namespace Presentation.Model.Base { internal static class NamespaceMarkerDlgWF { } }
namespace TxBaseLib.Base { internal static class NamespaceMarkerDlgWF { } }
namespace TelnetixControlsResources { internal static class NamespaceMarkerDlgWF { } }
namespace HED { internal static class NamespaceMarkerDlgWF { } }
namespace HKMTextBoxCells { internal static class NamespaceMarkerDlgWF { } }
namespace HNC { internal static class NamespaceMarkerDlgWF { } }
namespace TelneTixVersionPagePlugin { internal static class NamespaceMarkerDlgWF { } }
namespace HEDLib.BaseData.R3D { internal static class NamespaceMarkerDlgWF { } }
namespace HWindowsControls { internal static class NamespaceMarkerDlgWF { } }
