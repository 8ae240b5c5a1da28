/*
 * Holds a hot-spot location that is fixed at construction; Copy returns a new hot spot at the same
 * location.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.VisualDrawing
{
	public class VisualHotSpot
	{
		private Vect2 mLocation;
		public Vect2 Location
		{
			get
			{
				return mLocation;
			}
		}

		public VisualHotSpot( Vect2 pPosition )
		{
			mLocation = pPosition;
		}

		public VisualHotSpot Copy()
		{
			return new VisualHotSpot( mLocation );
		}
	}
}
