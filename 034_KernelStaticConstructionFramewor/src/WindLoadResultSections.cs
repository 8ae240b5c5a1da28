/*
 * Defines static string keys, each holding its own field name as text, e.g. WIDTH is "WIDTH".
 */
namespace Kernel.StaticConstruction.FrameworkHelper
{
	public class WindLoadResultSections
	{
		public static string WIDTH = "WIDTH";

		public static string HEIGHT = "HEIGHT";

		public static string DEPTH = "DEPTH";

		public static string ALTITUDE = "ALTITUDE";

		public static string HIGHEST_POINT = "HIGHEST_POINT";
	}
}
