// Stands in for the namespace of the native kernel's database managers (DatabaseManagers), which
// 051_App's SAP stock cache (WebSAP_STOCK) imports; the cache type SQLiteManager itself is an
// opaque native block of the kernel stand-in.
namespace DatabaseManagers
{
}

// The kernel's sized delete, through which WebSAP_STOCK frees its 40-byte cache block. The same
// member stands in 023_vc/src/Module1.cs (not yet built): when that file comes in, this one goes.
internal unsafe partial class Module1
{
    internal static void delete(void* p0, ulong p1) => NativeHeap.Free(p0);
}
