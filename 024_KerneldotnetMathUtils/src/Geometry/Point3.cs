/*
 * Wraps a single 3D position whose Coords are fixed at construction, answering distance, snapping
 * and approximate containment queries against it.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {
    public class Point3 : AGeometricObject<Vect3> {

        public Vect3 Coords { get; }

        public Point3(Vect3 coords) {
            this.Coords = coords;
        }

        public override double Distance(Vect3 point) {
            return Vect3.Distance(this.Coords, point);
        }
        public override double SquaredDistance(Vect3 point) {
            return Vect3.SquaredDistance(this.Coords, point);
        }

        /// <summary>
        /// Snapping always yields the stored position itself, and only when the squared distance is
        /// at most eps squared.
        /// </summary>
        public override bool Snap(Vect3 point, double eps, out Vect3 snapPoint) {
            if (this.SquaredDistance(point) > eps * eps) {
                snapPoint = default(Vect3);
                return false;
            } else {
                snapPoint = this.Coords;
                return true;
            }
        }

        /// <summary>
        /// Uses the default approximate comparer, so nearby points count as contained.
        /// </summary>
        public override bool ContainsPoint(Vect3 point) {
            return ApproximateComparer.Default.Equals(point, this.Coords);
        }
    }
}
