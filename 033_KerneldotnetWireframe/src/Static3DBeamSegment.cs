/*
 * Holds a position and a dislocation vector for one segment of a beam.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe
{
    public class Static3DBeamSegment
    {
        public Vect3 Position;
        public Vect3 Dislocation;
    }
}
