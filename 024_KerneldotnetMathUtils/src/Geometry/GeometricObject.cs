using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    /// <summary>
    /// Abstract base class for GeometricObject2 and GeometricObject3
    /// </summary>
    public abstract class AGeometricObject<V> : IGeometricObject<V>
    {
        #region IGeometricObject<V> Members

        /// <summary>
        /// Compute the distance to this geometrical primitive
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public abstract double Distance(V point);
        /// <summary>
        /// Returns false and sets snapPoint to its default when no snap is found within eps.
        /// </summary>
        public abstract bool Snap(V point, double eps, out V snapPoint);
        public abstract bool ContainsPoint(V point);
        /// <summary>
        /// The default squares Distance. Overrides can skip the square root, as Line2 does.
        /// </summary>
        public virtual double SquaredDistance(V pPoint)
        {
            double dist = this.Distance(pPoint);
            return dist * dist;
        }

        #endregion
    }


    /// <summary>
    /// The base class for all geometrical primitives in a two-dimensional coordinate system
    /// </summary>
    public abstract class GeometricObject2 : AGeometricObject<Vect2>
    {
        #region IBoundable<Vect2> Members

        /// <summary>
        /// Implementations with unbounded extent may throw instead of returning a box.
        /// </summary>
        public abstract AABB2 BoundingBox // axes aligned bounding box
        {
            get;
        }

        #endregion
        
        #region IGeometricPrimitive Members

        /// <summary>
        /// Mutates this object in place; Clone first to keep the original.
        /// </summary>
        public abstract void Transform(ref Matrix3x3 transform);

        #endregion

        #region IGeometricObject Members

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns></returns>
        public abstract GeometricObject2 Clone();

        #endregion
    }
}
