/*
 * Declares an empty public Utils class with no members in this namespace.
 */
namespace Kernel.dotnet.SceneGraph
{
	public class Utils {
	}
}
