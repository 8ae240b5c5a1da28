// Stand-in for namespaces of TX Text Control that the callers only import (no type of them is used).
namespace TXTextControl.Windows.Forms { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer.Fields { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer.SamplePrint { internal static class NamespaceMarker { } }
