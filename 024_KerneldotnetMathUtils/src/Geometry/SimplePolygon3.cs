using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {

    /// <summary>
    /// This class is full of mathematical errors. If you just want a planar 3D polygon, use PlanarSimplePolygon3 instead!
    /// </summary>
    [Obsolete("This class is full of mathematical errors. If you just want a planar 3D polygon, use PlanarSimplePolygon3 instead!")]
    public class SimplePolygon3 : AGeometricObject<Vect3> {

        readonly Vect3 mOrigo;
        readonly SimplePolygon2 mPolygon2;

        Matrix4x4 mTransformation;
        Matrix4x4 mInverseTransformation;
        public Vect3 Normal;

        public Vect3 Origo { get { return mOrigo; } }
        public IEnumerable<Vect3> Vertices {
            get {
                foreach (var v in mPolygon2.Vertices) {
                    var v3 = new Vect3(v, 0);
                    // Each 2D vertex is lifted to z = 0 in the local frame, then carried through
                    // the transform, so every yielded point lies on the polygon's plane.
                    yield return mTransformation.HomogeneTransform(v3);
                }
            }
        }
        public SimplePolygon2 Polygon2 { get { return mPolygon2; } }
        public Matrix4x4 Transformation { get { return mTransformation; } }
        public Matrix4x4 InverseTransformation { get { return mInverseTransformation; } }
        public Vect3 Center {
            get {
                // Materializes the vertices so they can be counted; each read of Vertices re-runs
                // the transform.
                var v = new List<Vect3>(Vertices);
                Vect3 center = Vect3.Zero;
                // The 2D polygon repeats its first vertex at the end, so the last entry is left out
                // of the sum and of the divisor. For vertices (0,0),(2,0),(2,2),(0,2) this gives
                // (1, 1).
                for (int i = 0; i < v.Count - 1; i++) {
                    center += v[i];
                }
                // The 2D polygon always holds at least 4 entries, so the divisor is at least 3.
                center *= 1 / (double)(v.Count - 1);
                return center;
            }
        }

        public SimplePolygon3() { }

        /// <summary>
        /// Builds a frame from the normal: d is perpendicular to it in the XZ plane, v3 completes
        /// the basis, and pOrigo is the translation.
        /// </summary>
        public SimplePolygon3(SimplePolygon2 pPolygon2, Vect3 pOrigo, Vect3 pNormal) {
            mOrigo = pOrigo;
            // Cloned so that later changes to the caller's polygon do not move this one.
            mPolygon2 = (SimplePolygon2)pPolygon2.Clone();
            Normal = Vect3.Normalize(pNormal);
            var v = pNormal;
            v.Normalize();
            // When the normal is parallel to Y, the X axis is used for d instead.
            var d = new Vect3(v.z, 0, -v.x);
            if (v.x == 0 && v.z == 0) {
                d = new Vect3(1, 0, 0);
            }
            d.Normalize();
            var v3 = Vect3.Cross(ref v, ref d);
            mTransformation = Matrix4x4.CreateTransform(d, v3, v, pOrigo);
            mInverseTransformation = Matrix4x4.Invert(mTransformation);
        }

        /// <summary>
        /// The given transform is used as is; pOrigo and pNormal are only stored and are not
        /// checked against it.
        /// </summary>
        public SimplePolygon3(SimplePolygon2 pPolygon2, Vect3 pOrigo, Vect3 pNormal, Matrix4x4 pTransform) {
            Normal = Vect3.Normalize(pNormal);
            mOrigo = pOrigo;
            mPolygon2 = (SimplePolygon2)pPolygon2.Clone();
            mTransformation = pTransform;
            mInverseTransformation = Matrix4x4.Invert(mTransformation);
        }

        /// <summary>
        /// Distance from the point to the polygon region, measured in its local frame.
        /// </summary>
        public override double Distance(Vect3 point) {
            var p = mInverseTransformation.HomogeneTransform(point);
            double inPlane = mPolygon2.Distance(p.XY);
            return Math.Sqrt(inPlane * inPlane + p.z * p.z);
        }

        public override bool Snap(Vect3 point, double eps, out Vect3 snapPoint) {
            var p = mInverseTransformation.HomogeneTransform(point);
            Vect2 snap2;
            snapPoint = point;
            if (Math.Abs(p.z) > eps || !mPolygon2.Snap(p.XY, eps, out snap2)) return false;
            snapPoint = mTransformation.HomogeneTransform(new Vect3(snap2, 0));
            return Vect3.Distance(point, snapPoint) <= eps;
        }

        public override bool ContainsPoint(Vect3 point) {
            // Maps the point into the polygon's local frame, where the polygon's plane is z = 0.
            var p = mInverseTransformation.HomogeneTransform(point);
            // Points off the plane by more than the large tolerance are rejected before the 2D
            // test.
            if (!ApproximateComparer.LargeTolerance.IsZero(p.z)) {
                return false;
            }
            return mPolygon2.ContainsPoint(p.XY);
        }
    }
}
