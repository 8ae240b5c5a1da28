/*
 * Models a 3D box that may be rotated: a center, an orientation matrix whose three columns are the
 * box axes, and a full and half size per axis. The half sizes are computed once in the constructor
 * and feed the separating-axis overlap test and the point containment test. Corners rebuilds the
 * eight vertices from scaled axis columns, and Transform returns a new box with rotated center and
 * orientation. Splitting planes pass through the center, with a normal chosen from an axis column
 * or from random weights.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Math = System.Math;

namespace Kernel.dotnet.MathUtils.Geometry {

    public struct OBB3 : IBoundingBox3 {

        /// <summary>
        /// The fields are public and settable, so writing a _size field directly leaves its
        /// _halfSize stale; the constructor keeps each pair consistent.
        /// </summary>
        public Matrix3x3 _orientation;
        public Vect3 _center;
        public double _size1, _size2, _size3, _halfSize1, _halfSize2, _halfSize3;

        public Matrix3x3 Orientation {
            get { return _orientation; }
        }

        public double AverageSize {
            get { return (_size1 + _size2 + _size3) / 3.0; }
        }

        public OBB3(Vect3 center, Matrix3x3 orientation, double size1, double size2, double size3) {
            _orientation = orientation;
            _center = center;
            _size1 = size1;
            _size2 = size2;
            _size3 = size3;
            _halfSize1 = size1 * 0.5;
            _halfSize2 = size2 * 0.5;
            _halfSize3 = size3 * 0.5;
        }

        /// <summary>
        /// Every plane passes through the center; only the normal differs per option.
        /// </summary>
        public Plane3 GetSplittingPlane(SplittingPlaneOptions option) {
            switch (option) {
                case SplittingPlaneOptions.Column1:
                    return new Plane3(_center, _orientation.Column1);
                case SplittingPlaneOptions.Column2:
                    return new Plane3(_center, _orientation.Column2);
                case SplittingPlaneOptions.Column3:
                    return new Plane3(_center, _orientation.Column3);
                // Normal with random components from Rnd3, each in [0,2), so it is never fully
                // negative.
                case SplittingPlaneOptions.Random:
                    double x, y, z;
                    Rnd3(out x, out y, out z);
                    return new Plane3(_center, new Vect3(x, y, z));
                case SplittingPlaneOptions.Random2:
                    // The orientation is multiplied by a fixed ±1 matrix, and the normal is a
                    // random positive-weighted mix of the resulting columns.
                    var o = _orientation * new Matrix3x3(1, 1, -1, -1, 1, 1, 1, -1, 1);
                    Rnd3(out x, out y, out z);
                    return new Plane3(_center, o.Column1 * x + o.Column2 * y + o.Column3 * z);
                default:
                    throw new Exception("Can not be");
            }
        }

        //see: Christer Ericson - Real Time Collision Detection p.101
        public static bool BoxesIntersecting(OBB3 obb1, OBB3 obb2) {
            // Vector between the two centers, later projected on each candidate axis.
            Vect3 interval = obb2._center - obb1._center;

            double r0 = obb1._halfSize1;
            double s0 = obb1._halfSize2;
            double t0 = obb1._halfSize3;
            double r1 = obb2._halfSize1;
            double s1 = obb2._halfSize2;
            double t1 = obb2._halfSize3;

            var p1 = obb1.Orientation.Column1;
            var p2 = obb1.Orientation.Column2;
            var p3 = obb1.Orientation.Column3;
            var q1 = obb2.Orientation.Column1;
            var q2 = obb2.Orientation.Column2;
            var q3 = obb2.Orientation.Column3;

            // Fifteen candidate separating axes: three face normals of each box and the nine
            // pairwise cross products of their axes.
            Vect3[] axes = {
                p1, p2, p3,
                q1, q2, q3,
                p1 | q1, p1 | q2, p1 | q3,
                p2 | q1, p2 | q2, p2 | q3,
                p3 | q1, p3 | q2, p3 | q3
            };

            foreach (var a in axes) {
                var axis = a;
                // Cross products of near-parallel axes are near zero and give no usable direction,
                // so they are skipped.
                if (!ApproximateComparer.Default.IsZero(ref axis)) {
                    // ReSharper disable once RedundantAssignment
                    axis.Normalize();
                    // l is the center distance along the axis; d1 and d2 are the projected
                    // half-extents of each box onto the same axis.
                    double l = Abs((interval.x * axis.x + interval.y * axis.y + interval.z * axis.z));
                    double d1 = Abs(r0 * (p1.x * axis.x + p1.y * axis.y + p1.z * axis.z))
                        + Abs(s0 * (p2.x * axis.x + p2.y * axis.y + p2.z * axis.z))
                        + Abs(t0 * (p3.x * axis.x + p3.y * axis.y + p3.z * axis.z));
                    double d2 = Abs(r1 * (q1.x * axis.x + q1.y * axis.y + q1.z * axis.z))
                        + Abs(s1 * (q2.x * axis.x + q2.y * axis.y + q2.z * axis.z))
                        + Abs(t1 * (q3.x * axis.x + q3.y * axis.y + q3.z * axis.z));
                    // A gap on any one axis proves the boxes are apart; only when no axis
                    // separates them is true returned.
                    if (ApproximateComparer.Default.IsGreater(l, d1 + d2)) {
                        return false;
                    }
                }
            }
            return true;
        }

        private static double Abs(double f) {
            return Math.Abs(f);
        }

        static readonly Random _rnd = new Random();

        /// <summary>
        /// val in [0,8) yields x = val mod 2, y = (val/2) mod 2 and z = val/4, each in [0,2); val
        /// 5.6 gives x 1.6, y 0.8, z 1.4.
        /// </summary>
        static void Rnd3(out double x, out double y, out double z) {
            double val = _rnd.NextDouble();
            val *= 8;//binary size of x,y,z
            x = val % 2;
            val *= 0.5;
            y = val % 2;
            val *= 0.5;
            z = val;
        }

        public Vect3 Center {
            get { return _center; }
        }

        public Vect3[] Corners {
            get {
                // Half the orientation times each full size gives the half-extent vectors from the
                // center.
                Matrix3x3 ori = 0.5 * _orientation;
                Vect3 v1 = ori.Column1 * _size1;
                Vect3 v2 = ori.Column2 * _size2;
                Vect3 v3 = ori.Column3 * _size3;
                Vect3 c = Vect3.Cross(ref v1, ref v2);
                c = c.Normalized;
                // v3 is flipped when it does not point along v1 × v2, so the eight corners always
                // follow the same handedness.
                if (!c.ApproximateEquals(v3.Normalized)) {
                    v3 *= -1;
                }
                return new Vect3[8] { _center - v1 - v2 - v3, _center + v1 - v2 - v3, _center + v1 + v2 - v3, _center - v1 + v2 - v3, _center - v1 - v2 + v3, _center + v1 - v2 + v3, _center + v1 + v2 + v3, _center - v1 + v2 + v3 };
            }
        }

        /// <summary>
        /// True when the point's offset from the center, projected on each box axis, stays within
        /// the half size of that axis.
        /// </summary>
        public bool ContainsPoint(Vect3 p) {
            Vect3 d = p - _center;
            var apx = ApproximateComparer.Default;
            return apx.IsLessOrEqual(Abs(Vect3.Dot(d, _orientation.Column1)), _halfSize1)
                && apx.IsLessOrEqual(Abs(Vect3.Dot(d, _orientation.Column2)), _halfSize2)
                && apx.IsLessOrEqual(Abs(Vect3.Dot(d, _orientation.Column3)), _halfSize3);
        }

        public IBoundingBox3 Transform(ref Matrix4x4 t) {
            // t is normalized in place, so the caller's matrix is changed too.
            t.Normalize();
            // The box keeps its sizes; only its center and orientation change.
            var m33 = _orientation * new Matrix3x3(t.m11, t.m12, t.m13, t.m21, t.m22, t.m23, t.m31, t.m32, t.m33);
            // The center is rotated by the upper 3x3 part of t and then moved by its translation
            // row; the rotation is also applied to the orientation.
            var c = new Vect3(_center.x * t.m11 + _center.y * t.m21 + _center.z * t.m31,
                _center.x * t.m12 + _center.y * t.m22 + _center.z * t.m32,
                _center.x * t.m13 + _center.y * t.m23 + _center.z * t.m33);
            return new OBB3(c + new Vect3(t.m41, t.m42, t.m43), m33, _size1, _size2, _size3);
        }

    }
}
