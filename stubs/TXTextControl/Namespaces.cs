// Stand-in for namespaces of TX Text Control that the callers only import (no type of them is used).
namespace TXTextControl.Windows.Forms { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer.Fields { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer.SamplePrint { internal static class NamespaceMarker { } }
namespace TX.Data.DbModel { internal static class NamespaceMarker { } }
namespace TX.Exceptions { internal static class NamespaceMarker { } }
namespace TXBarcode { internal static class NamespaceMarker { } }
namespace TXDocumentServer { internal static class NamespaceMarker { } }
namespace TXDocumentServer.Windows.Forms { internal static class NamespaceMarker { } }
namespace TXDrawing { internal static class NamespaceMarker { } }
namespace TXTextControl.DocumentServer.PDF { internal static class NamespaceMarker { } }
namespace TXTextControl.Resources.Server.MailMerge { internal static class NamespaceMarker { } }
namespace TXTextControl.Server { internal static class NamespaceMarker { } }
