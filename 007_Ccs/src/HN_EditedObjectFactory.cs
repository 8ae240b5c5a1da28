using Framework3D.Static3D;
using Framework3D.VirtualDatabase;
using Kernel.dotnet;

/// <summary>
/// Holds no members; present only as a type.
/// </summary>
public partial class HN_EditedObjectFactory
{
}
