/*
 * Places a bounded 2D work plane in 3D space. Its two axes, normal and origin form a local frame,
 * cached as a forward matrix and its inverse, while a 2D box gives its extent in plane
 * coordinates. Changing the origin or the bounds, or calling Set, raises Changed; origin and axis
 * changes rebuild both matrices first. Corner box, center and subdivision queries map plane-local
 * points with z = 0 through the forward matrix, while ray intersection uses the inverse to bring
 * the ray into local space. The file also declares an exception type and extension methods that
 * turn any IVector into float vector types.
 */
using System;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.MathUtils
{
    public class WorkPlane
    {
        /// <summary>
        /// DefaultSize and MinimumSize read LargeStep on every call, so changing it rescales both
        /// for every plane; SmallStep is not read in this file.
        /// </summary>
        public static double LargeStep = 1000.0;
        public static double SmallStep = 250.0;

        protected Guid mId;
        protected Vect3 mAxisX;
        protected Vect3 mAxisY;
        protected Vect3 mNormal;
        protected Vect3 mOrigin;
        /// <summary>
        /// mTransform maps plane-local coordinates to world space and mInvTransform maps back;
        /// UpdateTransform rebuilds both together so they stay in step.
        /// </summary>
        protected Matrix4x4 mTransform;
        protected Matrix4x4 mInvTransform;
        protected AABB2 mBounds;

        public event Action<WorkPlane> Changed;

        public Guid Id { get { return mId; } }

        public Vect3 AxisX { get { return mAxisX; } }

        public Vect3 AxisY { get { return mAxisY; } }

        public Vect3 Normal { get { return mNormal; } }

        public Vect3 Origin
        {
            get { return mOrigin; }
            // Rebuilding the matrices here keeps Transform, InverseTransform, Center and
            // BoundingBox in line with the new origin; UpdateTransform then raises Changed.
            set
            {
                mOrigin = value;
                UpdateTransform();
            }
        }

        public Matrix4x4 Transform { get { return mTransform; } }

        public Matrix4x4 InverseTransform { get { return mInvTransform; } }

        public Plane3 Plane
        {
            get { return new Plane3(Origin, Normal); }
        }

        public static double DefaultSize
        {
            get { return LargeStep * 9; }
        }

        public static double MinimumSize
        {
            get { return LargeStep * 4; }
        }

        public AABB2 Bounds
        {
            get { return mBounds; }
            // Bounds are in plane-local coordinates, so the matrices stay as they are and only
            // Changed is raised.
            set
            {
                mBounds = value;

                if (Changed != null)
                    Changed(this);
            }
        }

        public AABB3 BoundingBox
        {
            get
            {
                // The four corners of the bounds, taken at local z = 0 and mapped to world space,
                // fix the box's extent.
                return new AABB3(
                    mTransform.HomogeneTransform(new Vect3(mBounds.Min, 0.0)),
                    mTransform.HomogeneTransform(new Vect3(mBounds.Max.x, mBounds.Min.y, 0.0)),
                    mTransform.HomogeneTransform(new Vect3(mBounds.Max, 0.0)),
                    mTransform.HomogeneTransform(new Vect3(mBounds.Min.x, mBounds.Max.y, 0.0))
                );
            }
        }

        public Vect3 Center
        {
            get { return mTransform.HomogeneTransform(new Vect3(mBounds.Center, 0.0)); }
        }

        protected WorkPlane() { }

        /// <summary>
        /// The normal is the cross product of the axes, e.g. X = (1,0,0) and Y = (0,1,0) give
        /// (0,0,1).
        /// </summary>
        public WorkPlane(Vect3 pAxisX, Vect3 pAxisY, Vect3 pOrigin, AABB2 pBounds)
            : this(pAxisX, pAxisY, Vect3.Cross(pAxisX, pAxisY), pOrigin, pBounds) { }

        public WorkPlane(Plane3 plane, AABB2 pBounds)
        {
            mId = Guid.NewGuid();
            mBounds = pBounds;
            // The rotation turns UnitZ onto the plane normal; the rotated unit X and Y become the
            // in-plane axes, and the plane point nearest the world origin becomes the origin.
            var part =
                new Quat(Vect3.UnitZ, plane.Normal);

            Set(part.Rotate(Vect3.UnitX), part.Rotate(Vect3.UnitY), plane.Normal, plane.NearestPointToOrigo);
        }

        public WorkPlane(Vect3 pAxisX, Vect3 pAxisY, Vect3 pNormal, Vect3 pOrigin, AABB2 pBounds)
        {
            mId = Guid.NewGuid();
            mBounds = pBounds;
            Set(pAxisX, pAxisY, pNormal, pOrigin);
        }

        /// <summary>
        /// Only the normal is normalized; the axes are stored as given, so their lengths carry into
        /// the matrix.
        /// </summary>
        public void Set(Vect3 pAxisX, Vect3 pAxisY, Vect3 pNormal, Vect3 pOrigin)
        {
            mAxisX = pAxisX;
            mAxisY = pAxisY;
            mNormal = pNormal.Normalized;
            mOrigin = pOrigin;
            UpdateTransform();
        }

        public virtual WorkPlane Copy()
        {
            // The constructor draws a new Guid, so the copy gets its own Id and no Changed
            // handlers.
            return new WorkPlane(mAxisX, mAxisY, mNormal, mOrigin, mBounds);
        }

        protected void UpdateTransform()
        {
            mTransform = Matrix4x4.CreateTransform(mAxisX, mAxisY, mNormal, mOrigin);
            mInvTransform = Matrix4x4.Invert(mTransform);
            // Changed fires only after both matrices are updated, so handlers see a consistent
            // frame.
            if (Changed != null)
                Changed(this);
        }

        public bool Intersect(Ray3 pRay, out Vect3 pIntersection)
        {
            pIntersection = Vect3.NaN;
            // The start point is mapped with translation, the direction without it, so the local
            // ray keeps its heading and the plane becomes local z = 0.
            var o = mInvTransform.HomogeneTransform(pRay.Start);
            var d = mInvTransform.AffineTransformWithoutTranslation(pRay.Direction);

            var ray = new Ray3(o, d);
            var wp = new Plane3(Vect3.Zero, Vect3.UnitZ);

            var it = IntersectionUtil.Intersect(ray, wp);

            // Any intersection type other than a single point returns false and leaves
            // pIntersection as NaN.
            if (it.IntersectionType == IntersectionType.Point)
            {
                pIntersection = mTransform.HomogeneTransform(it.GetVect3());
                return true;
            }
            return false;
        }

        public bool IsSubdivided(Vect3 eyeLocation)
        {
            var corners1 = new[]
            {
                Transform.HomogeneTransform(new Vect3(Bounds.Min, 0.0)),
                Transform.HomogeneTransform(new Vect3(Bounds.Max.x, Bounds.Min.y, 0.0)),
                Transform.HomogeneTransform(new Vect3(Bounds.Max, 0.0)),
                Transform.HomogeneTransform(new Vect3(Bounds.Min.x, Bounds.Max.y, 0.0)) };

            // The sum of eye-to-corner distances divided by four is the mean corner distance; e.g.
            // corners each 2000 away give d1 = 2000, so the result is true only when
            // Bounds.AverageSize exceeds 2000.
            var dist = corners1.Aggregate(0.0, (current, corner) => current + Vect3.Distance(ref corner, ref eyeLocation));

            // The test below is to prevent the infinite subdivision of larger work planes such as the ground plane
            var d1 = dist * (1.0 / 4.0);
            var d2 = Bounds.AverageSize;

            return d1 < d2;
        }

        public static bool operator ==(WorkPlane wp1, WorkPlane wp2)
        {
            if (ReferenceEquals(wp1, null))
            {
                return ReferenceEquals(wp2, null);
            }

            if (ReferenceEquals(wp2, null))
                return false;

            // Axes, normal, origin and bounds are compared approximately, and Id is not compared,
            // so a Copy equals its source.
            return wp1.AxisX.ApproximateEquals(wp2.AxisX) &&
                    wp1.AxisY.ApproximateEquals(wp2.AxisY) &&
                    wp1.Normal.ApproximateEquals(wp2.Normal) &&
                    wp1.Origin.ApproximateEquals(wp2.Origin) &&
                    wp1.Bounds.ApproximateEquals(wp2.Bounds);
        }

        public static bool operator !=(WorkPlane wp1, WorkPlane wp2)
        {
            return !(wp1 == wp2);
        }
    }

    /// <summary>
    /// A plain exception with a message constructor and a parameterless one, adding no members of
    /// its own.
    /// </summary>
    public class NearZeroException : Exception
    {
        public NearZeroException(string message) : base(message)
        {

        }
        public NearZeroException() : base()
        {

        }
    }

    /// <summary>
    /// Provides extension methods for convenient casting between different vector types.
    /// </summary>
    public static class VectorExtensions
    {
        /// <summary>
        /// Converts an <see cref="IVector"/> to <see cref="Vect2F"/>.
        /// </summary>
        /// <param name="vec">The vector to convert.</param>
        /// <returns>A new <see cref="Vect2F"/> containing all components of the source vector that fit the type.</returns>
        public static Vect2F ToVect2F(this IVector vec)
        {
            return new Vect2F(vec);
        }

        /// <summary>
        /// Converts an <see cref="IVector"/> to <see cref="Vect3F"/>.
        /// </summary>
        /// <param name="vec">The vector to convert.</param>
        /// <returns>A new <see cref="Vect3F"/> containing all components of the source vector that fit the type.</returns>
        public static Vect3F ToVect3F(this IVector vec)
        {
            return new Vect3F(vec);
        }

        /// <summary>
        /// Converts an <see cref="IVector"/> to <see cref="Vect4F"/>.
        /// </summary>
        /// <param name="vec">The vector to convert.</param>
        /// <returns>A new <see cref="Vect4F"/> containing all components of the source vector that fit the type.</returns>
        public static Vect4F ToVect4F(this IVector vec)
        {
            return new Vect4F(vec);
        }
    }
}
