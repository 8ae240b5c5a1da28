/*
 * Declares two parallel bounding-box contracts, one over Vect3 and Matrix4x4 and one over Vect3F
 * and Matrix4F. Each exposes corners, center, point containment and transformation.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public interface IBoundingBox3
    {
        Vect3[] Corners { get; }
        Vect3 Center { get; }
        bool ContainsPoint(Vect3 p);
        IBoundingBox3 Transform(ref Matrix4x4 m);
    }

    public interface IBoundingBox3F
    {
        Vect3F[] Corners { get; }
        Vect3F Center { get; }
        bool ContainsPoint(Vect3F p);
        IBoundingBox3F Transform(ref Matrix4F m);
    }
}
