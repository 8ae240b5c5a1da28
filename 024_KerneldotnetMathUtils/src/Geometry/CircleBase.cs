/*
 * Holds the center and radius shared by circle-like curves, and builds on them the queries that
 * need no subclass: a boundary test, a point at an angle, and sub-arcs. Subclasses such as Circle
 * read and write mCenter and mRadius directly and provide the intersection, containment and
 * approximate-equality members declared abstract here. The Center and Radius properties assign the
 * fields with no validation.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Topology;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public abstract class CircleBase : GeometricObject2, ICurve2
    {
        /// <summary>
        /// Protected so that subclasses such as Circle can pass them by ref to comparers and update
        /// them in Transform.
        /// </summary>
        protected Vect2 mCenter;
        protected double mRadius;

        public abstract bool CurveContainsPoint(Vect2 point, ref ApproximateComparer apx);

        #region IIntersectableCurve2 Members
        public abstract Intersection Intersect(ICurve2 other, ref ApproximateComparer apx);
        public abstract Intersection Intersect(LineSegment2 segment, ref ApproximateComparer apx);
        public abstract Intersection Intersect(Line2 line, ref ApproximateComparer apx);
        public abstract Intersection Intersect(Ray2 ray, ref ApproximateComparer apx);
        public abstract Intersection Intersect(Circle circle, ref ApproximateComparer apx);
        public abstract Intersection Intersect(Arc arc, ref ApproximateComparer apx);
        #endregion

        #region IApproximateEquatable<ICurve2> Members
        public abstract bool ApproximateEquals(ICurve2 other, ref ApproximateComparer apx);
        public abstract bool ApproximateEquals(ICurve2 other);
        #endregion

        public double Radius
        {
            get
            {
                return mRadius;
            }

            set
            {
                // Unlike Circle's constructor, this accepts zero or negative values.
                mRadius = value;
            }
        }

        public Vect2 Center
        {
            get
            {
                return mCenter;
            }

            set
            {
                mCenter = value;
            }
        }

        public bool IsOnCircleLine(Vect2 pPoint)
        {
            double d = Vect2.Distance(mCenter, pPoint);
            double rd = mRadius - d;
            // The same test as Circle.CurveContainsPoint, but it always uses the default comparer.
            return ApproximateComparer.Default.IsZero(rd);
        }

        public Vect2 PointAtAngle(double angle)
        {
            // The angle is in radians from the +x axis. Center (1,1), r = 2 and angle π/2 give
            // (1,3).
            return new Vect2(Math.Cos(angle), Math.Sin(angle)) * mRadius + mCenter;
        }

        public Arc SubArc(Vect2 from, Vect2 to)
        {
            Vect2 v20 = from - mCenter;
            Vect2 v21 = to - mCenter;
            // Only the directions of from and to as seen from the center matter; the points are
            // not required to lie on the circle.
            double angle0 = v20.Angle;
            double angle1 = v21.Angle;
            // Adding 2π keeps the sweep positive, so the arc always runs from 'from' to 'to' by
            // increasing angle. Angles 1.5 and 0.5 give a sweep of 2π - 1.
            if (angle1 < angle0)
                angle1 += 2 * Math.PI;

            var sweepAngle = angle1 - angle0;

            return new Arc(mCenter, mRadius, angle0, sweepAngle);
        }

        protected CircleBase() { }
        /// <summary>
        /// This stores the values directly, without the positive-radius expectation that Circle's
        /// public constructor applies.
        /// </summary>
        protected CircleBase(Vect2 center, double radius)
        {
            this.mCenter = center;
            this.mRadius = radius;
        }

        #region IPointOnCurveComparerFactory Members

        public IComparer<Vect2> CreatePositionComparer(ref ApproximateComparer apx)
        {
            throw new NotImplementedException();
        }

        public IComparer<TVertex> CreatePositionComparer<TVertex>(ref ApproximateComparer apx) where TVertex : IVertex2
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
