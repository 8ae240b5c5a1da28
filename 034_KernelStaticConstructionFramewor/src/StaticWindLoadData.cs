/*
 * Holds plain data: five doubles for length, heights and depths, integer wind and snow zone ids,
 * and a ShapeType.
 */
using System.Runtime.CompilerServices;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using std;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	public class StaticWindLoadData
	{
		public double length;

		public double height1;

		public double height2;

		public double depth1;

		public double depth2;

		public int zoneWind;

		public int zoneSnow;

		public ShapeType shape;
	}
}
