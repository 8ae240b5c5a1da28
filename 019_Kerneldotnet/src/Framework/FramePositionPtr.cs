/*
 * Plain data holder for a frame position; every field starts at its default.
 */
namespace Kernel.dotnet.Framework
{
	public class FramePositionPtr
	{
		public EdgePositionEnum Position;
		public int Order;
		public int FrameType;
		public int FrameOrder;


		public FramePositionPtr()
		{
		}
	}
}
