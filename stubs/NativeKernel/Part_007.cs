// Stands in for the native parts of the C++ kernel that 007_Ccs (the main program) reaches: the
// object lock of the permanent-data store (HEXAGON.Path.lockcreate) and the native namespaces that
// its files import while naming no type of them. The kernel itself is not rebuilt: a lock spec is
// the block the caller hands in, kept as it is.
#pragma warning disable
using System;

namespace HEXAGON
{
    public static unsafe class Path
    {
        // Makes pLockSpec the lock spec of a lock of the given kind and depth, and hands it back.
        public static PtLockSpec* lockcreate(PtLockSpec* pLockSpec, int kind, PtDepthMode depth) { return pLockSpec; }
    }
}

public enum PtDepthMode { DEPTH_OWN_ELEMENTS }

namespace H3DReadModel { internal static class NamespaceMarker007 { } }
namespace st { internal static class NamespaceMarker007 { } }
namespace HWS.LocalUI { internal static class NamespaceMarker007 { } }
namespace HNDefinitionCpp { internal static class NamespaceMarker007 { } }
namespace HNDefinitionCppCLI { internal static class NamespaceMarker007 { } }
namespace HNApplicationLayer { internal static class NamespaceMarker007 { } }
namespace HNApplicationLayerCSharp { internal static class NamespaceMarker007 { } }
namespace H3d { internal static class NamespaceMarker007 { } }
namespace Dotnet { internal static class NamespaceMarker007 { } }
