/*
 * Pairs an absolute displacement limit (double) with a relative one (int).
 */
namespace Kernel.StaticConstruction.FrameworkHelper
{
	internal class LimitChannelDisplacement
	{
		public double AbsLimit;

		public int RelLimit;
	}
}
