/*
 * Wraps a single 2D position as a geometric object, so distance, snapping, containment and
 * homogeneous transforms all reduce to operations on Coords.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {
    public class Point2 : GeometricObject2 {

        public Vect2 Coords { get; private set; }

        public override AABB2 BoundingBox {
            get { return new AABB2(Coords, Coords); }
        }

        public Point2(Vect2 coords) { this.Coords = coords; }

        public override double Distance(Vect2 point) {
            return Vect2.Distance(this.Coords, point);
        }
        public override double SquaredDistance(Vect2 point) {
            return Vect2.SquaredDistance(this.Coords, point);
        }

        public override bool Snap(Vect2 point, double eps, out Vect2 snapPoint) {
            // Comparing squared values against eps squared avoids a square root; points at exactly
            // eps still snap.
            if (this.SquaredDistance(point) > eps * eps) {
                snapPoint = default(Vect2);
                return false;
            } else {
                snapPoint = this.Coords;
                return true;
            }
        }

        public override bool ContainsPoint(Vect2 point) {
            return ApproximateComparer.Default.Equals(point, this.Coords);
        }

        /// <summary>
        /// Coords can change only here after construction; the transform is applied with
        /// homogeneous coordinates.
        /// </summary>
        public override void Transform(ref Matrix3x3 transform) {
            this.Coords = transform.HomogeneTransform(this.Coords);
        }

        /// <summary>
        /// Returns a new point with the same coordinates, so transforming the copy leaves this one
        /// unchanged.
        /// </summary>
        public override GeometricObject2 Clone() {
            return new Point2(Coords);
        }
    }
}
