// Stands in for the namespace of the native kernel's database managers (DatabaseManagers), which
// 051_App's SAP stock cache (WebSAP_STOCK) imports; the cache type SQLiteManager itself is an
// opaque native block of the kernel stand-in.
namespace DatabaseManagers
{
}
