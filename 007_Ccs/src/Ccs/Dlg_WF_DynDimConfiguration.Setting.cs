// The kernel's setting of how a dimension line ends, which the dimension configuration window shows
// on its arrow buttons (Kernel.dotnet.Setting; only its window uses it).
namespace Kernel.dotnet.Setting
{
	public enum E_Arrow_Style { Line, Arrow, Circle }
}
