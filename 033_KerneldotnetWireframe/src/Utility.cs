/*
 * Collects static geometry helpers for a wireframe editor. They cover conversions between the
 * kernel's Vect3/Matrix4x4 types and GlmSharp vectors, plane and polygon math, polygon splitting,
 * clipping, triangulation and area, ordering of quadrilateral sides, sash strip construction with
 * per-side insets, and lock-dimension size and propagation logic. Many polygon routines share one
 * pattern. GetNormal and GetMatrixCoordinateSystemFromNormal build a frame whose Z is the polygon
 * normal, HomogenTransform3d with the inverse brings points into that plane, the work happens in x
 * and y, and the forward matrix maps results back. Several routines index corners 0 to 3 directly,
 * so they expect four-vertex polygons. The class keeps no mutable state; its fields are constants
 * and one precomputed readonly value.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.Error;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe.LockDimension;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet;

using GlmSharp;
using Kernel.dotnet.Translation.TranslatorComponent;

namespace Kernel.dotnet.Wireframe
{
    public static class Utility
    {
        public const double OFFSETMIN = -1e+10;
        /// <summary>
        /// Length threshold. Contains(List&lt;Vect2&gt;, WireframeVertex2D) skips its side test for
        /// edges or point offsets shorter than this, and the short Intersect2D overload passes it
        /// as the delta argument.
        /// </summary>
        public const double LARGE_EPSILON = 0.001;
        public const double HALF_DEG_IN_RAD = 0.008726646259971648;
        /// <summary>
        /// Computed once from HALF_DEG_IN_RAD. PlaneApproximateEquals treats two normals as
        /// parallel only when the absolute value of their dot product reaches 1 minus this value.
        /// </summary>
        private static readonly double SIN_HALF_DEG = System.Math.Sin(HALF_DEG_IN_RAD);

        /// <summary>
        /// Example: π becomes 180. Deg2Rad below is the exact inverse, turning 180 into π.
        /// </summary>
        public static double Rad2Deg(double val)
        {
            return val * 180.0 / System.Math.PI;
        }
        public static double Deg2Rad(double val)
        {
            return val * System.Math.PI / 180.0;
        }
        /// <summary>
        /// Intersects two lines, each given as a direction plus a point, solving only in x and y; z
        /// is then read off the first line at the found parameter. Example: d1 (1,0), p1 (0,0), d2
        /// (0,1), p2 (2,−1) give t2 = −1/−1 = 1, k = (0 + 2 − 0)/1 = 2, and the intersection (2,0).
        /// </summary>
        internal static Vect3 Intersect2D(Vect3 vectD1, Vect3 pointD1, Vect3 vectD2, Vect3 pointD2)
        {
            Vect3 intersection = new Vect3();
            // t2 is the parameter on the second line. Its denominator is the 2D cross product of
            // the two directions, which is zero for parallel lines and then yields infinities or
            // NaN.
            double t2 = (vectD1.x * (pointD2.y - pointD1.y) + vectD1.y * (pointD1.x - pointD2.x)) / ((vectD1.y * vectD2.x) - (vectD1.x * vectD2.y));
            // k is recovered from the x equation of the first line, so a first direction with x =
            // 0 divides by zero.
            double k = ((vectD2.x * t2) + pointD2.x - pointD1.x) / vectD1.x;
            intersection.x = vectD1.x * k + pointD1.x;
            intersection.y = vectD1.y * k + pointD1.y;
            intersection.z = vectD1.z * k + pointD1.z;
            return intersection;
        }
        /// <summary>
        /// True only when vect1 × vect2 has a strictly positive component along normal. Collinear
        /// vectors give a zero cross product and count as not positive.
        /// </summary>
        internal static bool IsPositiveRotation(Vect3 vect1, Vect3 vect2, Vect3 normal)
        {
            if (Vect3.Dot(Vect3.Cross(vect1, vect2), normal) > 0.0)
                return true;
            return false;
        }
        /// <summary>
        /// Decides winding by majority vote over vertex triples: +1 for each positive turn and −1
        /// otherwise. Lists of fewer than three points return true without voting.
        /// </summary>
        public static bool IsPositiveRotation(List<Vect3> list, Vect3 normal)
        {
            if (list.Count > 2)
            {
                int val = 0;
                // Each triple (i, i+1, i+2) is judged from vertex i, using the vectors from it to
                // its two successors.
                for (int i = 0; i < list.Count - 2; i++)
                {
                    if (IsPositiveRotation(list[i + 1] - list[i], list[i + 2] - list[i], normal))
                        val++;
                    else
                        val--;
                }
                // The two wrap-around triples (n−2, n−1, 0) and (n−1, 0, 1) close the loop, so n
                // points give n votes. Example: a counter-clockwise square with normal +Z gives
                // four positive votes, val = 4, so the result is true.
                if (IsPositiveRotation(list[list.Count - 1] - list[list.Count - 2], list[0] - list[list.Count - 2], normal))
                    val++;
                else
                    val--;
                if (IsPositiveRotation(list[0] - list[list.Count - 1], list[1] - list[list.Count - 1], normal))
                    val++;
                else
                    val--;
                // A tie (as many positive as negative votes) counts as positive.
                return val >= 0;
            }
            return true;
        }
        public static Vect3 ToVect3(this vec3 v)
        {
            return new Vect3(v.x, v.y, v.z);
        }
        public static Vect3 ToVect3(this dvec3 v)
        {
            return new Vect3(v.x, v.y, v.z);
        }
        /// <summary>
        /// Narrows each component to float, so digits beyond single precision are rounded away.
        /// </summary>
        public static vec3 ToVec3(this Vect3 v)
        {
            return new vec3((float)v.x, (float)v.y, (float)v.z);
        }
        public static dvec3 ToDVec3(this Vect3 v)
        {
            return new dvec3(v.x, v.y, v.z);
        }
        /// <summary>
        /// Passes the entries in the order m11, m12, … m44 to GlmSharp's 16-argument mat4
        /// constructor, each narrowed to float.
        /// </summary>
        public static mat4 ToMat4(this Matrix4x4 mat)
        {
            return new mat4((float)mat.m11, (float)mat.m12, (float)mat.m13, (float)mat.m14, (float)mat.m21, (float)mat.m22, (float)mat.m23, (float)mat.m24, (float)mat.m31, (float)mat.m32, (float)mat.m33, (float)mat.m34, (float)mat.m41, (float)mat.m42, (float)mat.m43, (float)mat.m44);
        }
        /// <summary>
        /// For polygons with more than three points, computes from the first four points an inner
        /// box in the polygon's own plane. Element [0] is the inner corner in world coordinates and
        /// element [1] is the inner width and height in the local frame. With three or fewer points
        /// neither element is assigned.
        /// </summary>
        public static Vect3[] GetInternalBoundingBoxInfo(List<Vect3> Polygon)
        {
            Vect3[] aabb = new Vect3[2];
            if (Polygon.Count > 3)
            {
                // Works on a copy, so the caller's list is never transformed.
                List<Vect3> bottomRight = new List<Vect3>(Polygon);
                // Frame with origin at Polygon[0] and Z along the polygon normal. Its inverse
                // brings the corners into that plane so x and y can be compared directly.
                Matrix4x4 TransformTable = Utility.GetMatrixCoordinateSystemFromNormal(Utility.GetNormal(Polygon), Polygon[0]);
                bottomRight = Utility.HomogenTransform3d(bottomRight, TransformTable.Inverse);
                // Inner lower corner: the larger x of vertices 0 and 3 and the larger y of
                // vertices 0 and 1. This reads the order as 0 bottom-left, 1 bottom-right, 2
                // top-right, 3 top-left in the local frame.
                aabb[0] = new Vect3(System.Math.Max(bottomRight[0].x, bottomRight[3].x), System.Math.Max(bottomRight[0].y, bottomRight[1].y), 0);
                // Opposite inner corner: the smaller x of vertices 1 and 2 and the smaller y of
                // vertices 3 and 2.
                Vect3 topLeft = new Vect3(System.Math.Min(bottomRight[1].x, bottomRight[2].x), System.Math.Min(bottomRight[3].y, bottomRight[2].y), 0);
                // aabb[1] holds an extent (width, height) rather than a point, so it stays in
                // local coordinates.
                aabb[1] = new Vect3(topLeft.x - aabb[0].x, topLeft.y - aabb[0].y, 0);
                // Only the corner is mapped back to world coordinates, through the forward matrix.
                aabb[0] = TransformTable.HomogeneTransform(aabb[0]);
            }
            return aabb;
        }
        /// <summary>
        /// Returns D with its sign flipped when the normal component along the lock orientation (x
        /// for Horizontal, y for Vertical) is zero or positive; every other case returns D
        /// unchanged. Example: normal (1,0,0), D = 5, Horizontal gives −5, while normal (−1,0,0)
        /// gives 5.
        /// </summary>
        public static double Dx(this Plane3 plane, LockOrientation orientation)
        {
            if (orientation == LockOrientation.Horizontal && plane.Normal.x >= 0.0)
            {
                return - plane.D;
            }
            else if (orientation == LockOrientation.Vertical && plane.Normal.y >= 0.0)
            {
                return - plane.D;
            }
            return plane.D;
        }
        // angle provided in radians, to counter clockwise
        public static Plane3 Rotate(this Plane3 plane, double angle, Axis axis, Vect3 offset)
        {
            // Rotates the plane through two of its parts. The point nearest the origin turns about
            // the axis through offset, and the normal turns about the axis alone, since a
            // direction has no position. The plane is then rebuilt from the two.
            Vect3 previousNormal = plane.Normal;
            Vect3 p = plane.NearestPointToOrigo;
            p.Rotate(angle, axis, offset);
            previousNormal.Rotate(angle, axis);
            return new Plane3(p, previousNormal);
        }
        public static bool PlaneApproximateEquals(Plane3 plane1, Plane3 plane2)
        {
            // Uses a fresh ApproximateComparer built from the argument 1, passed by ref to the
            // overload below.
            ApproximateComparer apx = new ApproximateComparer(1);
            return PlaneApproximateEquals(plane1, plane2, ref apx);
        }
        /// <summary>
        /// Parallel normals require equal D. Antiparallel normals compare −D of the first plane
        /// with D of the second, because flipping a plane's normal flips the sign of D for the same
        /// set of points. A dot product of exactly 0 cannot reach the last line, since it fails the
        /// parallel check first.
        /// </summary>
        public static bool PlaneApproximateEquals(Plane3 plane1, Plane3 plane2, ref ApproximateComparer apx)
        {
            double dotProduct = Vect3.Dot(plane1.Normal, plane2.Normal);
            if (System.Math.Abs(dotProduct) < 1.0 - SIN_HALF_DEG)
                return false;
            return (dotProduct > 0.0 && apx.Equals(plane1.D, plane2.D)) || (dotProduct < 0.0 && apx.Equals(- plane1.D, plane2.D));
        }

        /// <summary>
        /// Linear search using LockDimensionNode.Equals. It returns the stored element rather than
        /// searchNode, so the caller gets the instance held in nodes, or null when nothing matches.
        /// </summary>
        public static LockDimensionNode FindNode(this IEnumerable<LockDimensionNode> nodes, LockDimensionNode searchNode)
        {
            foreach (LockDimensionNode node in nodes)
                if (node.Equals(searchNode))
                    return node;
            return null;
        }
        /// <summary>
        /// Same corner convention as GetInternalBoundingBoxInfo, but in 2D and without a frame
        /// change, reading only the first four points. Example: (0,0),(10,1),(9,8),(1,7) give Min
        /// (max(0,1), max(0,1)) = (1,1) and Max (min(10,9), min(7,8)) = (9,7). Three or fewer
        /// points give AABB2.Zero.
        /// </summary>
        public static AABB2 GetInternalBoundingBox(this List<Vect2> polygon)
        {
            if (polygon.Count <= 3)
                return AABB2.Zero;

            AABB2 box;

            box.Min = new Vect2(System.Math.Max(polygon[0].x, polygon[3].x), System.Math.Max(polygon[0].y, polygon[1].y));
            box.Max = new Vect2(System.Math.Min(polygon[1].x, polygon[2].x), System.Math.Min(polygon[3].y, polygon[2].y));

            return box;
        }
        /// <summary>
        /// Spread of x over all points. An empty list returns 0 instead of the huge negative
        /// difference the sentinels would give. Example: x values 3, −1, 4 give 5.
        /// </summary>
        public static double Width(this List<Vect2> list)
        {
            if (list.Count == 0)
                return 0.0;

            double xMin = double.MaxValue;
            double xMax = double.MinValue;
            foreach (Vect2 vect in list)
            {
                xMin = System.Math.Min(xMin, vect.x);
                xMax = System.Math.Max(xMax, vect.x);
            }

            return xMax - xMin;
        }
        /// <summary>
        /// Same as Width, on the y coordinate.
        /// </summary>
        public static double Height(this List<Vect2> list)
        {
            if (list.Count == 0)
                return 0.0;

            double yMin = double.MaxValue;
            double yMax = double.MinValue;
            foreach (Vect2 vect in list)
            {
                yMin = System.Math.Min(yMin, vect.y);
                yMax = System.Math.Max(yMax, vect.y);
            }

            return yMax - yMin;
        }
        /// <summary>
        /// Component-wise minimum, so the result need not be one of the points: (1,5) and (3,2)
        /// give (1,2). An empty sequence returns (MaxValue, MaxValue).
        /// </summary>
        public static Vect2 Min(this IEnumerable<Vect2> list)
        {
            Vect2 result = new Vect2(double.MaxValue, double.MaxValue);
            foreach (Vect2 vect in list)
            {
                if (result.x > vect.x)
                    result.x = vect.x;
                if (result.y > vect.y)
                    result.y = vect.y;
            }
            return result;
        }
        /// <summary>
        /// Component-wise like the Vect2 version. Each axis is minimized on its own, and an empty
        /// sequence returns all MaxValue.
        /// </summary>
        public static Vect3 Min(this IEnumerable<Vect3> list)
        {
            Vect3 result = new Vect3(double.MaxValue, double.MaxValue, double.MaxValue);
            foreach (Vect3 vect in list)
            {
                if (result.x > vect.x)
                    result.x = vect.x;
                if (result.y > vect.y)
                    result.y = vect.y;
                if (result.z > vect.z)
                    result.z = vect.z;
            }
            return result;
        }
        /// <summary>
        /// Component-wise maximum; an empty sequence returns all double.MinValue. Paired with Min
        /// it bounds a point set: (1,5,0) and (3,2,1) give (3,5,1).
        /// </summary>
        public static Vect3 Max(this IEnumerable<Vect3> list)
        {
            Vect3 result = new Vect3(double.MinValue, double.MinValue, double.MinValue);
            foreach (Vect3 vect in list)
            {
                if (result.x < vect.x)
                    result.x = vect.x;
                if (result.y < vect.y)
                    result.y = vect.y;
                if (result.z < vect.z)
                    result.z = vect.z;
            }
            return result;
        }
        public static bool NearEqual(this Vect2 p1, Vect2 p2)
        {
            // Points closer than 0.0001 in Euclidean distance count as equal; exactly 0.0001 apart
            // does not.
            if ((p1 - p2).Length < 0.0001)
                return true;
            return false;
        }
        /// <summary>
        /// True when some inner list holds every entry of value within epsilon. The inner list may
        /// hold extra entries and order is ignored, so {1,2} matches {2,1,3}. An empty value
        /// matches as soon as list has any inner list.
        /// </summary>
        public static bool Contains(this List<List<double>> list, List<double> value, double epsilon)
        {
            foreach (List<double> internList in list)
            {
                bool NearEqual = true;
                // The delegate updates the captured flag. Once it turns false, && skips the
                // remaining lookups in that inner list.
                value.ForEach(delegate (double val) { NearEqual = NearEqual && internList.Contains(val, epsilon); });
                if (NearEqual)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Linear scan with a strict test: an item exactly epsilon away does not match.
        /// </summary>
        public static bool Contains(this List<double> list, double value, double epsilon)
        {
            foreach (double item in list)
                if (System.Math.Abs(item - value) < epsilon)
                    return true;
            return false;
        }
        /// <summary>
        /// Tests a point against every edge of the polygon. It returns false as soon as the point
        /// lies on the rejected side of some edge, so the test fits convex polygons. With
        /// counter-clockwise vertex order, interior points give a negative cross product. Points on
        /// an edge or within LARGE_EPSILON of an edge start pass. Polygons with fewer than three
        /// points contain nothing.
        /// </summary>
        public static bool Contains(this List<Vect2> polygon, WireframeVertex2D value)
        {
            if (polygon.Count > 2)
            {
                Vect2 prev = polygon.Last();
                for (int i = 0; i < polygon.Count; i++)
                {
                    // v1 runs from the edge start to the tested point and v2 runs along the edge.
                    // Both are normalized before the cross, so the 0.0001 threshold bounds the
                    // sine of the angle between them, not a distance.
                    Vect2 v1 = value.Coordinate - prev;
                    Vect2 v2 = polygon[i] - prev;
                    if (v2.Length > Utility.LARGE_EPSILON && v1.Length > Utility.LARGE_EPSILON
                               && Vect2.Cross(v1.Normalized, v2.Normalized) > 0.0001)
                        return false;
                    // prev starts at the last vertex, so the closing edge from the last point back
                    // to polygon[0] is tested first.
                    prev = polygon[i];
                }
                return true;
            }
            return false;
        }
        public static bool NearEqual(this double value1, double value2)
        {
            // Fixed tolerance 0.0001, strict, as in the three-argument overload below.
            return NearEqual(value1, value2, 0.0001);
        }
        public static bool NearEqual(double value1, double value2, double precision)
        {
            if (System.Math.Abs(value1 - value2) < precision)
                return true;
            else
                return false;
        }
        public static Plane3 HomogenTransform3d(this Plane3 plane, Matrix4x4 transform)
        {
            // The point of the plane nearest the origin goes through the full transform,
            // translation included.
            Vect3 newPoint = transform.HomogeneTransform(plane.NearestPointToOrigo);
            // Subtracting the image of the origin cancels the translation part, leaving the normal
            // transformed as a direction.
            Vect3 newNormal = transform.HomogeneTransform(plane.Normal) - transform.HomogeneTransform(Vect3.Zero);
            return new Plane3(newPoint, newNormal);
        }
        /// <summary>
        /// Each new WireframeVertex2D wraps the same WireframeVertex reference, so only the 2D
        /// wrappers are new.
        /// </summary>
        internal static List<WireframeVertex2D> Clone(this List<WireframeVertex2D> list)
        {
            List<WireframeVertex2D> result = new List<WireframeVertex2D>();
            foreach (WireframeVertex2D v in list)
                result.Add(new WireframeVertex2D(v.Vertex, v.Coordinate));
            return result;
        }
        /// <summary>
        /// Each element is rebuilt through StretchAreaSubPolygon's copy constructor, so that
        /// constructor decides how deep the copy goes.
        /// </summary>
        public static List<StretchAreaSubPolygon> Clone(this List<StretchAreaSubPolygon> list)
        {
            List<StretchAreaSubPolygon> result = new List<StretchAreaSubPolygon>();
            foreach (StretchAreaSubPolygon v in list)
                result.Add(new StretchAreaSubPolygon(v));
            return result;
        }
        /// <summary>
        /// Finds (s, t) such that Bilerp(p0, p1, p2, p3, (s, t)) returns p. It solves a quadratic
        /// in s, which places p on the segment joining the points at parameter s on edges p0–p1 and
        /// p3–p2, then locates p along that segment as t. Example: unit square p0 (0,0), p1 (1,0),
        /// p2 (1,1), p3 (0,1) and p (0.25,0.5) give a = 0.25, c = −0.75, e = −0.25, f = 0, hence s
        /// = 0.25/1 = 0.25 and t = −0.5/−1 = 0.5.
        /// </summary>
        public static Kernel.dotnet.MathUtils.LinearAlgebra.Vect2 InverseBilerp(Vect2 p0, Vect2 p1, Vect2 p2, Vect2 p3, Vect2 p)
        {
            double s, t;
            // a, b, c and d are 2D cross products. With e as their mixed term, the equation in s
            // is f·s² − 2(a − e)·s + a = 0, where f = a − 2e + c.
            double a = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2.Cross(p0 - p, p0 - p3);
            double c = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2.Cross(p1 - p, p1 - p2);
            double b = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2.Cross(p0 - p, p1 - p2);
            double d = Kernel.dotnet.MathUtils.LinearAlgebra.Vect2.Cross(p1 - p, p0 - p3);
            double e = 0.5 * (b + d);
            double f = a - 2 * e + c;
            // When f is near zero (for example a parallelogram), the equation is linear. Since
            // then a − c equals 2(a − e), s = a/(a − c) solves it exactly.
            if (System.Math.Abs(f) > 0.0001)
            {
                // A negative discriminant makes sqrt return NaN, which then spreads into s and t.
                double sqrt = System.Math.Sqrt(e * e - a * c);
                s = (a - e - sqrt) / f;
                // The first root is kept if it lies in [0,1] with a 1e-10 margin. Otherwise the
                // other root is used without a range check, so a point outside the quad can give s
                // outside [0,1].
                if (s <= -1e-10 || s >= 1.0000000001)
                    s = (a - e + sqrt) / f;
            }
            else
            {
                double denominator = a - c;
                // When a equals c there is no finite solution, and s falls back to 0.
                if (denominator == 0)
                    s = 0;
                else
                    s = a / denominator;
            }
            // dotx and doty form the vector from the point at s on edge p3–p2 to the point at s on
            // edge p0–p1. p lies on that segment at fraction t.
            double dotx = (1 - s) * (p0.x - p3.x) + s * (p1.x - p2.x);
            double doty = (1 - s) * (p0.y - p3.y) + s * (p1.y - p2.y);
            // t is solved on whichever axis has the larger component, which avoids dividing by a
            // tiny number when the segment is nearly axis-aligned.
            if (System.Math.Abs(dotx) > System.Math.Abs(doty))
                t = ((1 - s) * (p0.x - p.x) + s * (p1.x - p.x)) / dotx;
            else
                t = ((1 - s) * (p0.y - p.y) + s * (p1.y - p.y)) / doty;
            return new Vect2(s, t);
        }
        /// <summary>
        /// uv.x blends along edges p0→p1 and p3→p2, and uv.y blends from the first of these toward
        /// the second. So (0,0) gives p0, (1,0) gives p1, (1,1) gives p2 and (0,1) gives p3, the
        /// inverse of InverseBilerp.
        /// </summary>
        public static Vect2 Bilerp(Vect2 p0, Vect2 p1, Vect2 p2, Vect2 p3, Vect2 uv)
        {
            return (uv.y) * (uv.x * p2 + (1 - uv.x) * p3) + (1 - uv.y) * (uv.x * p1 + (1 - uv.x) * p0);
        }
        /// <summary>
        /// Cuts a closed polygon by a line. It walks each edge once and copies vertices into the
        /// current side's list. At every single-point crossing it appends the crossing, switches
        /// lists, and starts the other list with the same point. Example: square
        /// (0,0),(2,0),(2,2),(0,2) cut at x = 1 gives [(0,0),(1,0),(1,2),(0,2)] and
        /// [(1,0),(2,0),(2,2),(1,2)]. Only pieces with exactly four points are returned.
        /// </summary>
        public static List<List<Vect2>> Split(this List<Vect2> polygon, Line2 line)
        {
            List<Vect2> positive = new List<Vect2>();
            List<Vect2> negative = new List<Vect2>();
            // positive is just the side holding polygon[0]; it says nothing about the line's
            // orientation.
            List<Vect2> currentList = positive;

            // polygon[0] opens the first list up front. For that reason the closing edge never
            // appends its end, and an empty polygon throws here.
            currentList.Add(polygon[0]);
            for (int i = 0; i < polygon.Count; i++)
            {
                int end = (i + 1) % polygon.Count;
                LineSegment2 segment = new LineSegment2(polygon[i], polygon[end]);

                Intersection intersection = new Intersection();
                // Edges shorter than 0.0001 are not intersected, and the default Intersection is
                // left in place.
                if (segment.Length > 0.0001)
                    intersection = IntersectionUtil.Intersect(line, segment);
                // Only a single-point crossing switches sides; any other intersection type is
                // handled like no crossing.
                if (segment.Length > 0.0001 && intersection.IntersectionType.Equals(IntersectionType.Point))
                {
                    Kernel.dotnet.MathUtils.LinearAlgebra.Vect2 p = intersection.GetVect2();
                    currentList.Add(p);
                    if (currentList == positive)
                        currentList = negative;
                    else
                        currentList = positive;
                    // The crossing point also opens the new side, then the edge end follows unless
                    // it is polygon[0].
                    currentList.Add(p);
                    if (end != 0)
                        currentList.Add(polygon[end]);
                }
                else if (end != 0)
                    currentList.Add(polygon[end]);
            }

            List<List<Vect2>> result = new List<List<Vect2>>();
            // A four-point piece is dropped only when it is a parallelogram by side lengths and
            // also has a side shorter than 0.0001.
            if (positive.Count == 4)
                if (!positive.IsParallelogram() || !positive.IsEmptyRect())
                    result.Add(positive);
            if (negative.Count == 4)
                if (!negative.IsParallelogram() || !negative.IsEmptyRect())
                    result.Add(negative);
            return result;
        }
        /// <summary>
        /// Compares squared lengths of opposite sides (0–1 with 2–3, 1–2 with 3–0) using
        /// LargeTolerance. Directions are not checked, and any count other than four returns false.
        /// </summary>
        private static bool IsParallelogram(this List<Vect2> polygon)
        {
            if (polygon.Count == 4)
                if (ApproximateComparer.LargeTolerance.Equals((polygon[0] - polygon[1]).LengthSquared, (polygon[2] - polygon[3]).LengthSquared))
                    return ApproximateComparer.LargeTolerance.Equals((polygon[1] - polygon[2]).LengthSquared, (polygon[3] - polygon[0]).LengthSquared);
            return false;
        }
        /// <summary>
        /// True when any side of a four-point list is shorter than 0.0001, and true for lists not
        /// of four points.
        /// </summary>
        private static bool IsEmptyRect(this List<Vect2> polygon)
        {
            if (polygon.Count == 4)
                if (!((polygon[0] - polygon[1]).Length < 0.0001))
                    if (!((polygon[1] - polygon[2]).Length < 0.0001))
                        if (!((polygon[2] - polygon[3]).Length < 0.0001))
                            return (polygon[3] - polygon[0]).Length < 0.0001;
            return true;
        }
        /// <summary>
        /// Returns the first vertex whose Coords match position within LargestTolerance, or null
        /// when none does.
        /// </summary>
        public static WireframeVertex FindVertex(this IEnumerable<WireframeVertex> vertices, Vect3 position)
        {
            foreach (WireframeVertex vertex in vertices)
                if (vertex.Coords.ApproximateEquals(position, ref ApproximateComparer.LargestTolerance))
                    return vertex;
            return null;
        }
        /// <summary>
        /// Reads only the first four points and throws with fewer. It sorts their x and y values
        /// separately and keeps the two middle values of each, which gives the inner rectangle of a
        /// roughly axis-aligned quad. Example: x 0,10,9,1 and y 0,1,8,7 sort to 0,1,9,10 and
        /// 0,1,7,8, so corners (1,1),(9,1),(9,7),(1,7) come back in that order.
        /// </summary>
        public static List<Vect2> CalculatePolygonInternalBoundingBox(List<Vect2> poly)
        {
            List<Vect2> list = new List<Vect2>();
            List<double> xListOrdered = new List<double>();
            // box creation
            xListOrdered.Add(poly[0].x);
            xListOrdered.Add(poly[1].x);
            xListOrdered.Add(poly[2].x);
            xListOrdered.Add(poly[3].x);
            xListOrdered.Sort();

            List<double> yListOrdered = new List<double>();
            yListOrdered.Add(poly[0].y);
            yListOrdered.Add(poly[1].y);
            yListOrdered.Add(poly[2].y);
            yListOrdered.Add(poly[3].y);
            yListOrdered.Sort();

            list.Add(new Vect2(xListOrdered[1], yListOrdered[1]));
            list.Add(new Vect2(xListOrdered[2], yListOrdered[1]));
            list.Add(new Vect2(xListOrdered[2], yListOrdered[2]));
            list.Add(new Vect2(xListOrdered[1], yListOrdered[2]));

            return list;
        }
        /// <summary>
        /// Compares only the normalized directions, so parallel edges on different lines also
        /// return true. Whether opposite directions count is up to Vect3.IsParallelTo.
        /// </summary>
        public static bool EdgesAreColinear(WireframeEdge edge1, WireframeEdge edge2)
        {
            Vect3 dirEdge1 = edge1.Direction;

            dirEdge1 = dirEdge1.Normalized;

            return dirEdge1.IsParallelTo(edge2.Direction.Normalized);
        }

        /// <summary>
        /// Rotates point by angle (radians) about the line through origo with direction axis, using
        /// the closed-form rotation about an arbitrary axis. Positive angles follow the right-hand
        /// rule: (1,0,0) about +Z through the origin by π/2 gives (0,1,0). The axis need not be
        /// unit length, but a zero axis divides by zero.
        /// </summary>
        public static Vect3 Rotate(Vect3 point, Vect3 origo, double angle, Vect3 axis)
        {
            double u = point.x;
            double v = point.y;
            double w = point.z;

            double a = origo.x;
            double b = origo.y;
            double c = origo.z;

            double l = axis.x;
            double m = axis.y;
            double n = axis.z;

            double sintheta = Math.Sin(angle);
            double costheta = Math.Cos(angle);

            double l2 = l * l;
            double m2 = m * m;
            double n2 = n * n;

            // Terms are divided by the squared axis length and the sine terms scaled by its
            // length, which normalizes the axis inside the formula.
            double l2m2n2 = axis.LengthSquared;
            double lm2n2 = Math.Sqrt(l2m2n2);

            double e =
              (a * (m2 + n2) + l * (-b * m - c * n + l * u + m * v + n * w) + ((u - a) * (m2 + n2) + l * (b * m + c * n - m * v - n * w)) * costheta + lm2n2 * (b * n - c * m - n * v + m * w) * sintheta) / l2m2n2;

            double f =
              (b * (l2 + n2) + m * (-a * l - c * n + l * u + m * v + n * w) + ((v - b) * (l2 + n2) + m * (a * l + c * n - l * u - n * w)) * costheta + lm2n2 * (-a * n + c * l + n * u - l * w) * sintheta) / l2m2n2;

            double g =
              (c * (l2 + m2) + n * (-a * l - b * m + l * u + m * v + n * w) + ((w - c) * (l2 + m2) + n * (a * l + b * m - l * u - m * v)) * costheta + lm2n2 * (a * m - b * l - m * u + l * v) * sintheta) / l2m2n2;

            return new Vect3(e, f, g);
        }

        /// <summary>
        /// Unsigned angle in [0, π], found by normalizing both vectors and calling
        /// FastEnclosingAngle.
        /// </summary>
        public static double EnclosingAngle(Vect3 v1, Vect3 v2)
        {
            return (FastEnclosingAngle(v1.Normalized, v2.Normalized));
        }

        /// <summary>
        /// Expects unit vectors. Vect3's * operator yields a double here, and clamping to [−1, 1]
        /// stops rounding just past ±1 from making Acos return NaN.
        /// </summary>
        public static double FastEnclosingAngle(Vect3 v1, Vect3 v2)
        {
            double tmp = v1 * v2;

            tmp = (tmp < 0.0) ? Math.Max(tmp, -1.0) : Math.Min(tmp, 1.0);

            return Math.Acos(tmp);
        }

        /// <summary>
        /// Counter-clockwise angle from v1 to v2 about axis, in [0, 2π). The unsigned angle is
        /// measured first, then v1 is rotated by it about axis through the origin. If that lands on
        /// v2 the turn is positive and the angle is returned, otherwise 2π minus it. Example: axis
        /// +Z, v1 (1,0,0), v2 (0,−1,0): angle π/2, rotation gives (0,1,0) ≠ v2, so 3π/2.
        /// </summary>
        public static double EnclosingAngleCounterClockwise(Vect3 v1, Vect3 v2, Vect3 axis)
        {
            v1.Normalize();
            v2.Normalize();

            double tmp = v1 * v2;

            tmp = (tmp < 0.0) ? Math.Max(tmp, -1.0) : Math.Min(tmp, 1.0);

            double angle = Math.Acos(tmp);

            // The match uses the default comparer's tolerance, so nearly equal results count as
            // the positive direction.
            if (ApproximateComparer.Default.Equals(ref v2, Rotate(v1, Vect3.Zero, angle, axis)) == true)
                return angle;

            else

                return (2 * Math.PI - angle);
        }

        /// <summary>
        /// Builds a frame with origin orig and the normal as its third axis. The first axis is
        /// UnitZ × normal, which is horizontal in world space, and the second is normal × first.
        /// Example: normal (0,−1,0) gives first (1,0,0) and second (0,0,1). Callers invert the
        /// matrix to bring points into the plane and use it as is to map back.
        /// </summary>
        public static Matrix4x4 GetMatrixCoordinateSystemFromNormal(Vect3 normal, Vect3 orig)
        {
            Vect3 yAxis = Vect3.Cross(Vect3.UnitZ, normal);

            // When the normal is parallel to world Z the cross product vanishes (or is NaN), so
            // UnitY is used for the first axis instead.
            if (!Vect3.IsNaN(yAxis) && yAxis.LengthSquared > 1e-10)
            {
                yAxis.Normalize();
                Vect3 xAxis = Vect3.Cross(normal, yAxis);

                return Matrix4x4.CreateTransform(yAxis, xAxis, normal, orig);
            }
            else
            {
                yAxis = Vect3.Cross(Vect3.UnitY, normal);
                Vect3 xAxis = Vect3.Cross(normal, yAxis);
                return Matrix4x4.CreateTransform(yAxis, xAxis, normal, orig);
            }
        }
        /// <summary>
        /// An empty polygon gives the identity. Otherwise the origin is Polygon[0] and the axes
        /// come from GetNormal.
        /// </summary>
        public static Matrix4x4 GetMatrixCoordinateSystemFromNormal(this List<Vect3> Polygon)
        {
            if (Polygon.Count == 0)
                return Matrix4x4.Identity;
            return Utility.GetMatrixCoordinateSystemFromNormal(Utility.GetNormal(Polygon), Polygon[0]);
        }
        /// <summary>
        /// Applies the affine part of the matrix and drops z. Each 2D vertex keeps a reference to
        /// its source WireframeVertex.
        /// </summary>
        public static List<WireframeVertex2D> Get2DVertices(this IEnumerable<WireframeVertex> vertices, Matrix4x4 matrix3Dto2D)
        {
            List<WireframeVertex2D> result = new List<WireframeVertex2D>();

            foreach (WireframeVertex p in vertices) {
                Vect3 pVect3Transformed = matrix3Dto2D.AffineTransform(p.Coords);
                result.Add(new WireframeVertex2D(p, new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(pVect3Transformed.x, pVect3Transformed.y)));
            }
            return result;
        }
        /// <summary>
        /// Splits a quad into nbSash strips by dividing edge 0→1 and edge 3→2 into nbSash equal
        /// steps each. The two edges may differ in length, so the strips need not be rectangles.
        /// Each strip is then shrunk with its own InfillSashOffset through
        /// ResizePolygonWithOffsets. newListSashOffset needs at least nbSash entries.
        /// </summary>
        public static List<List<Vect3>> GetNonOrthogonalSashPolygons(List<Vect3> polygon, List<InfillSashOffset> newListSashOffset, int nbSash)
        {
            List<List<Vect3>> result = new List<List<Vect3>>();
            List<Vect3> poly1List = new List<Vect3>();
            List<Vect3> poly2List = new List<Vect3>();

            Vect3 dir1 = polygon[1] - polygon[0];
            dir1.Normalize();
            Vect3 dir2 = polygon[2] - polygon[3];
            dir2.Normalize();

            // Example: edge 0→1 of length 1200 with nbSash 3 puts division points at 0, 400, 800
            // and 1200 from polygon[0].
            double step1 = (polygon[1] - polygon[0]).Length / nbSash;
            double step2 = (polygon[2] - polygon[3]).Length / nbSash;

            // nbSash + 1 division points per edge, so strip i runs between points i and i+1 on
            // both edges.
            for (int i = 0; i < nbSash + 1; i++)
            {
                poly1List.Add(new Vect3(polygon[0] + i * step1 * dir1));
                poly2List.Add(new Vect3(polygon[3] + i * step2 * dir2));
            }

            for (int i = 0; i < nbSash; i++)
            {
                List<Vect3> tmpPoly = new List<Vect3>();
                tmpPoly.Add(new Vect3(poly1List[i]));
                tmpPoly.Add(new Vect3(poly1List[i + 1]));
                tmpPoly.Add(new Vect3(poly2List[i + 1]));
                tmpPoly.Add(new Vect3(poly2List[i]));

                List<Vect2> listSashOffset = new List<Vect2>();
                // ResizePolygonWithOffsets uses .y to move vertex i's incoming edge and .x to move
                // its outgoing edge. Through the four pairs, edges 0→1, 1→2, 2→3 and 3→0 of the
                // strip are moved by SASH_B, SASH_R, SASH_T and SASH_L.
                listSashOffset.Add(new Vect2(newListSashOffset[i].SASH_B, newListSashOffset[i].SASH_L));
                listSashOffset.Add(new Vect2(newListSashOffset[i].SASH_R, newListSashOffset[i].SASH_B));
                listSashOffset.Add(new Vect2(newListSashOffset[i].SASH_T, newListSashOffset[i].SASH_R));
                listSashOffset.Add(new Vect2(newListSashOffset[i].SASH_L, newListSashOffset[i].SASH_T));
                // SASH_Z becomes the shift along the strip's local Z.
                result.Add(Utility.ResizePolygonWithOffsets(tmpPoly, listSashOffset, newListSashOffset[i].SASH_Z));
            }
            return result;
        }
        /// <summary>
        /// Insets a polygon side by side in its own plane, then lifts it along its normal. Each
        /// vertex slides along its two edges so that its incoming edge moves by offsetXList[i].y
        /// and its outgoing edge by offsetXList[i].x. All points then shift by offsetY along local
        /// Z and are mapped back to world. Vertices without an offset entry, or with nearly
        /// collinear neighbours, are dropped, so the output can be shorter.
        /// </summary>
        public static List<Vect3> ResizePolygonWithOffsets(List<Vect3> poly, List<Vect2> offsetXList, double offsetY)
        {
            List<Vect3> tmpPoly = new List<Vect3>();

            List<Vect3> tmpPoly2 = new List<Vect3>();
            Matrix4x4 matrix = Utility.GetMatrixCoordinateSystemFromNormal(Utility.GetNormal(poly), poly[0]);
            Matrix4x4 matrixInverse;
            // Both the explicit throw for a non-invertible frame and any exception from Inverse
            // end in returning an unchanged copy of the input.
            try
            {
                if (!matrix.IsInvertable)
                    throw new Exception();
                matrixInverse = matrix.Inverse;
            }
            catch (Exception)
            {
                return new List<Vect3>(poly);
            }
            tmpPoly = Utility.HomogenTransform3d(poly, matrixInverse);

            // Local Z is the polygon normal, so this vector lifts every kept vertex off the plane
            // by offsetY.
            Vect3 offsetY2 = new Vect3(0, 0, offsetY);
            for (int i = 0; i < tmpPoly.Count; i++)
            {
                var curVertex = tmpPoly[i];
                var prevVertex = (i == 0) ? tmpPoly.Last() : tmpPoly[i - 1];
                var nextVertex = (i == tmpPoly.Count - 1) ? tmpPoly.First() : tmpPoly[i + 1];

                var AB = curVertex - prevVertex;
                AB.Normalize();
                var AC = curVertex - nextVertex;
                AC.Normalize();
                // AB and AC are unit vectors, so the cross length is the sine of the corner angle,
                // never negative. A straight or folded corner gives about 0.
                double sinA = Vect3.Cross(AB, AC).Length;

                // The 0.0001 guard avoids dividing by a vanishing sine.
                if (i < offsetXList.Count && System.Math.Abs(sinA) > 0.0001)
                {
                    double offsetX1 = offsetXList[i].y;
                    double offsetX2 = offsetXList[i].x;
                    // Moving d/sinA along one edge shifts the vertex by d from the other edge's
                    // line. Example: at a right angle with offsets 20 and 30 the vertex moves 20
                    // and 30 along the edges; at a 30° corner (sinA = 0.5) the steps double to 40
                    // and 60.
                    curVertex -= (offsetX1 / sinA * AC + offsetX2 / sinA * AB);
                    curVertex = curVertex + offsetY2;
                    tmpPoly2.Add(curVertex);
                }
            }
            // The forward matrix returns the inset points to world coordinates.
            tmpPoly2 = Utility.HomogenTransform3d(tmpPoly2, matrix);
            return tmpPoly2;
        }
        /// <summary>
        /// Unit normal from edge 0→1 crossed with the first diagonal 0→i whose unit cross product
        /// is longer than 0.01. It follows the right-hand rule, so reversing the vertex order flips
        /// it. Fewer than three points, or all points collinear, give Vect3.Zero.
        /// </summary>
        public static Vect3 GetNormal(List<Vect3> Polygon)
        {
            if (Polygon.Count < 3)
            {
                return Vect3.Zero;
            }

            Vect3 directionVector1 = Polygon[1] - Polygon[0];
            directionVector1.Normalize();

            // Finds 2 vectors in a non parallel plane
            for (int i = 2; i < Polygon.Count; i++)
            {
                Vect3 directionVector2 = Polygon[i] - Polygon[0];
                directionVector2.Normalize();

                // Compute the vector product between those 2 vectors (non parallels)
                Vect3 normal = Vect3.Cross(directionVector1, directionVector2);

                // If vectors were parallels, continue to find non parallels
                if (normal.Length > 0.01)
                    return normal.Normalized;
            }
            return Vect3.Zero;
        }
        /// <summary>
        /// Like GetNormal, but built from edge directions: the first edge crossed with the first
        /// other edge whose unit cross product is longer than 0.01. The sign depends on how the
        /// edges are oriented as well as on their order. Fewer than two edges, or all edges
        /// parallel, give Vect3.Zero.
        /// </summary>
        public static Vect3 GetNormalFromEdges(IEnumerable<WireframeEdge> edges)
        {
            if (edges.Count() < 2)
                return Vect3.Zero;
            
            WireframeEdge edge = edges.First();
            Vect3 directionVector1 = edge.EndVertex.Coords - edge.StartVertex.Coords;
            directionVector1.Normalize();

            // Finds 2 vectors in a non parallel plane
            foreach (WireframeEdge e in edges)
            {
                if (e != edge)
                {
                    Vect3 directionVector2 = e.EndVertex.Coords - e.StartVertex.Coords;
                    directionVector2.Normalize();

                    // Compute the vector product between those 2 vectors (non parallels)
                    Vect3 normal = Vect3.Cross(directionVector1, directionVector2);

                    // If vectors were parallels, continue to find non parallels
                    if (normal.Length > 0.01)
                        return normal.Normalized;
                }
            }
            return Vect3.Zero;
        }
        /// <summary>
        /// Returns a new list, so the input is left untouched.
        /// </summary>
        public static List<Vect3> HomogenTransform3d(List<Vect3> list, Matrix4x4 Transform)
        {
            List<Vect3> transformedList = new List<Vect3>();
            foreach (Vect3 v in list)
                transformedList.Add(Transform.HomogeneTransform(v));
            return transformedList;
        }
        public static Vect3 HomogeneTransform(Vect3 v, Matrix4x4 Transform)
        {
            return Transform.HomogeneTransform(v);
        }
        /// <summary>
        /// Applies the affine part of the matrix and keeps x and y, dropping whatever z the point
        /// has in the target frame.
        /// </summary>
        public static List<Vect2> ToVect2(this List<Vect3> vertices, Matrix4x4 matrix3Dto2D)
        {
            List<Vect2> res = new List<Vect2>();

            foreach (Vect3 p in vertices) {
                Vect3 pVect3Transformed = matrix3Dto2D.AffineTransform(p);
                res.Add(new Vect2(pVect3Transformed.x, pVect3Transformed.y));
            }
            return res;
        }
        /// <summary>
        /// Inverse of ToVect2: each point is placed at z = 0 in the 2D frame before the matrix maps
        /// it out.
        /// </summary>
        public static List<Vect3> ToVect3(this List<Vect2> vertices, Matrix4x4 matrix2Dto3D)
        {
            List<Vect3> res = new List<Vect3>();

            foreach (Vect2 p in vertices) {
                Vect3 cur = matrix2Dto3D.AffineTransform(new Vect3(p.x, p.y, 0));
                res.Add(cur);
            }
            return res;
        }
        /// <summary>
        /// One straight side produced by OrderEdges. StartVertex and EndVertex are the group's
        /// outer vertices, WireframeEdges holds the collinear edges forming the side, and the
        /// coordinates are those vertices in OrderEdges' local frame.
        /// </summary>
        public class OrderedEdgeInfo
        {
            public WireframeVertex StartVertex;
            public WireframeVertex EndVertex;
            public List<WireframeEdge> WireframeEdges;

            public Vect3 StartCoord;
            public Vect3 EndCoord;
        }

        /// <summary>
        /// Groups edges into straight sides, chains the sides into a loop, then reorders them so
        /// side 0 runs along local x at the lowest y. Side 1 is the right (larger x) side, side 2
        /// the top, side 3 the left. Requires exactly four sides that form a connected loop. Every
        /// edge is removed from the caller's list.
        /// </summary>
        public static List<OrderedEdgeInfo> OrderEdges(List<WireframeEdge> edges, Vect3 Normal)
        {
            // Frame origin at the first edge's start with Z along Normal. The inverse maps side
            // endpoints into the plane for the x/y comparisons below.
            Matrix4x4 TransformTable = Utility.GetMatrixCoordinateSystemFromNormal(Normal,edges[0].StartVertex.Coords);
            TransformTable = TransformTable.Inverse;

            List<OrderedEdgeInfo> orderedEdges = new List<OrderedEdgeInfo>();
            while (edges.Count > 0)
            {
                List<WireframeEdge> alignedEdges = new List<WireframeEdge>();
                alignedEdges.Add(edges[0]);

                // Collects every remaining edge lying on the same line as the group's first edge.
                for (int i = 1; i < edges.Count; i++)
                {
                    if (IsAligned(edges[i], alignedEdges[0]))
                        alignedEdges.Add(edges[i]);
                }

                WireframeVertex[] listV = new WireframeVertex[2];

                // An outer vertex of a collinear chain appears in only one edge of the group,
                // while an inner shared vertex appears twice. The first two vertices not counted
                // twice become the side's endpoints.
                int count = 0;
                foreach (WireframeEdge edge in alignedEdges)
                {
                    if (CountContains(alignedEdges, edge.StartVertex) != 2)
                    {
                        listV[count] = edge.StartVertex;
                        count++;
                        if (count > 1)
                            break;
                    }
                    if (CountContains(alignedEdges, edge.EndVertex) != 2)
                    {
                        listV[count] = edge.EndVertex;
                        count++;
                        if (count > 1)
                            break;
                    }
                }

                // Removing the grouped edges from the caller's list both ends the while loop and
                // keeps an edge from joining two sides.
                foreach (WireframeEdge edge in alignedEdges)
                    edges.Remove(edge);
                orderedEdges.Add(new OrderedEdgeInfo()
                {
                    StartVertex = listV[0],
                    EndVertex = listV[1],
                    WireframeEdges = alignedEdges,

                    StartCoord = new Vect3(Utility.HomogeneTransform(listV[0].Coords, TransformTable)),
                    EndCoord = new Vect3(Utility.HomogeneTransform(listV[1].Coords, TransformTable))
                }) ;
            }

            List<OrderedEdgeInfo> orderedPolygon = new List<OrderedEdgeInfo>();

            OrderedEdgeInfo currentEdge = orderedEdges[0];
            orderedPolygon.Add(currentEdge);
            orderedEdges.Remove(currentEdge);
            while (orderedEdges.Count > 0)
            {
                // Takes any remaining side that shares an endpoint with the current one. The break
                // right after Remove keeps the foreach from continuing over a modified list.
                foreach (OrderedEdgeInfo e in orderedEdges)
                {
                    if (currentEdge.StartVertex == e.StartVertex || currentEdge.StartVertex
                        == e.EndVertex || currentEdge.EndVertex == e.StartVertex || currentEdge.EndVertex == e.EndVertex)
                    {
                        currentEdge = e;
                        orderedPolygon.Add(currentEdge);
                        orderedEdges.Remove(currentEdge);
                        break;
                    }
                }
            }

            Vect3 d0 = orderedPolygon[0].EndCoord - orderedPolygon[0].StartCoord;
            d0.Normalize();

            Vect3 d1 = orderedPolygon[1].EndCoord - orderedPolygon[1].StartCoord;
            d1.Normalize();

            Vect3 d2 = orderedPolygon[2].EndCoord - orderedPolygon[2].StartCoord;
            d2.Normalize();

            Vect3 d3 = orderedPolygon[3].EndCoord - orderedPolygon[3].StartCoord;
            d3.Normalize();

            // la is large when sides 0 and 2 run along local x and sides 1 and 3 along local y,
            // and lb is large in the opposite case. Example: an axis-aligned rectangle starting
            // with a horizontal side gives la = 4 and lb = 0, so no rotation happens.
            double la = Math.Abs(d0.x) + Math.Abs(d1.y) + Math.Abs(d2.x) + Math.Abs(d3.y);
            double lb = Math.Abs(d0.y) + Math.Abs(d1.x) + Math.Abs(d2.y) + Math.Abs(d3.x);

            if (la < lb)
            {
                OrderedEdgeInfo e0 = orderedPolygon[0];
                orderedPolygon.RemoveAt(0);
                orderedPolygon.Add(e0);
            }
            // Sums of endpoint y are twice the midpoint heights. Rotating by two places puts the
            // lower of the two horizontal sides first.
            if (orderedPolygon[0].StartCoord.y + orderedPolygon[0].EndCoord.y > orderedPolygon[2].StartCoord.y + orderedPolygon[2].EndCoord.y)
            {
                OrderedEdgeInfo e0 = orderedPolygon[0];
                orderedPolygon.RemoveAt(0);
                orderedPolygon.Add(e0);

                e0 = orderedPolygon[0];
                orderedPolygon.RemoveAt(0);
                orderedPolygon.Add(e0);
            }
            // Swapping sides 1 and 3 puts the side with the larger x midpoint second. Adjacency is
            // kept, since both touch sides 0 and 2.
            if (orderedPolygon[1].StartCoord.x + orderedPolygon[1].EndCoord.x < orderedPolygon[3].StartCoord.x + orderedPolygon[3].EndCoord.x)
            {
                OrderedEdgeInfo e1 = orderedPolygon[1];
                orderedPolygon[1] = orderedPolygon[3];
                orderedPolygon[3] = e1;
            }

            return orderedPolygon;
        }

        /// <summary>
        /// True when the edges are parallel (|cos| &gt; 0.99999) and the vector from root's start
        /// to edge's start also runs along edge, so both lie on one line. Coinciding start points
        /// count as aligned, and the edges need not overlap.
        /// </summary>
        public static bool IsAligned(this WireframeEdge root, WireframeEdge edge)
        {
            Vect3 V1 = root.EndVertex.Coords - root.StartVertex.Coords;
            V1.Normalize();

            Vect3 V2 = edge.EndVertex.Coords - edge.StartVertex.Coords;
            V2.Normalize();
            if (Math.Abs(Vect3.Dot(V2, V1)) > 0.99999)
            {
                Vect3 candist = edge.StartVertex.Coords - root.StartVertex.Coords;
                if (candist.Length < 0.00001)
                    return true;
                candist.Normalize();
                if (Math.Abs(Vect3.Dot(V2, candist)) > 0.99999)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Counts how often vertex is an edge endpoint, comparing by reference. OrderEdges treats a
        /// count other than 2 as the end of a chain.
        /// </summary>
        public static int CountContains(this List<WireframeEdge> edges, WireframeVertex vertex)
        {
            int endCount = 0;
            foreach (WireframeEdge edge in edges)
            {
                if (edge.StartVertex == vertex)
                    endCount++;
                if (edge.EndVertex == vertex)
                    endCount++;
            }
            return endCount;
        }

        /// <summary>
        /// Minimum size a lock-dimension node can shrink to. If a face of workGroup lies on the
        /// node's planes, the size is that face's GetMinSize, raised to GetMinSizeOtherFaces when
        /// checkOtherFaces is set. Otherwise the node is split into the nodes
        /// ComputeListNodesToResize returns. The result is its distance minus theirs (the free
        /// part), plus each contained node's own minimum found recursively. Example: node 100
        /// containing nodes 30 and 40 gives 30 plus their minima.
        /// </summary>
        public static double GetDimensionMinSize(LockOrientation orientation, LockDimensionNode node, LockDimensionRoot root, WireframeGroup workGroup, bool checkOtherFaces = true)
        {
            double minSize = 0;

            WireframeFace workFace = null;
            foreach (WireframeFace face in workGroup.Faces)
            {
                // The first face satisfying containsOnPlane wins; later matches are ignored.
                if (node.containsOnPlane(face))
                {
                    workFace = face;
                    break;
                }
            }
            if (workFace == null)
            {
                HashSet<WireframeEdge> edges = new HashSet<WireframeEdge>();
                // All edges of the group go into a set that ComputeListNodesToResize uses to find
                // contained nodes.
                workGroup.Edges.ToList().ForEach(delegate (WireframeEdge edg) 
                { edges.Add(edg); });
                List<LockDimensionNode> allContainedNodes = new List<LockDimensionNode>();
                root.ComputeListNodesToResize(node, out allContainedNodes, edges);
                minSize = node.Distance;
                allContainedNodes.ForEach(delegate (LockDimensionNode n) { minSize -= n.Distance; });
                // Recursion is skipped when the only contained node has the same planes as node,
                // since it would measure the same span again. Recursive calls pass false, so other
                // faces are checked only at the top level.
                if (allContainedNodes.Count > 0 && (allContainedNodes.Count != 1 || ! allContainedNodes[0].EqualsPlanes(node)))
                {
                    foreach (LockDimensionNode n in allContainedNodes)
                        minSize += GetDimensionMinSize(orientation, n, root, workGroup, false);
                }
            }
            else
            {
                minSize = workFace.GetMinSize(orientation, root);
                if (checkOtherFaces)
                {
                    double minSize2 = GetMinSizeOtherFaces(workFace, orientation, root);
                    if (minSize2 > minSize)
                        minSize = minSize2;
                }
            }
            return minSize;
        }


        /// <summary>
        /// Lower bound from the faces sharing face's covering face. A temporary node spans face's
        /// bounding box along root's direction. The result is the larger of two values. One is the
        /// largest GetMinSize among other faces that node contains. The other is the node's free
        /// span plus the recursive minima of its contained nodes, the minima counted only when
        /// there are several.
        /// </summary>
        public static double GetMinSizeOtherFaces(WireframeFace face, LockOrientation orientation, LockDimensionRoot root)
        {
            LockDimensionNode temp = new LockDimensionNode(face.BoundingBox.Min, face.BoundingBox.Max, root.Direction(), orientation);
            List<LockDimensionNode> allContainedNodes = new List<LockDimensionNode>();
            root.ComputeListNodesToResize(temp, out allContainedNodes, face.CoveringFace.Edges);
            double lockedSizeSmallerFaces = temp.Distance;
            // With several results, temp itself is taken out so its distance is not subtracted
            // from itself; Remove does nothing if temp is absent.
            if (allContainedNodes.Count > 1)
                allContainedNodes.Remove(temp);
            allContainedNodes.ForEach(delegate (LockDimensionNode n) { lockedSizeSmallerFaces -= n.Distance; });


            double workGroupsSize = 0;

            if (allContainedNodes.Count > 1)
                foreach (LockDimensionNode node in allContainedNodes)
                    workGroupsSize += GetDimensionMinSize(orientation, node, root, face.Group, false);

            double smallerFacePriority = 0;
            foreach (WireframeFace otherFace in face.CoveringFace.Faces)
            {
                if (! face.Equals(otherFace) && temp.contains(otherFace))
                {
                    double otherFaceMinSize = otherFace.GetMinSize(orientation, root);
                    if (otherFaceMinSize > smallerFacePriority)
                        smallerFacePriority = otherFaceMinSize;
                }
            }

            // Example: other faces needing at most 50, free span 20 and contained minima 40 give
            // max(50, 60) = 60.
            return Math.Max(smallerFacePriority, workGroupsSize + lockedSizeSmallerFaces);
        }

        /// <summary>
        /// Splits a line into the pieces that lie inside a polygon. The candidate points are the
        /// segment's own endpoints (when line is a segment) and every point where line meets a
        /// contour edge. They are sorted along the line, and each consecutive pair becomes a piece
        /// kept when its midpoint is strictly inside poly2d. Example: an infinite line y = 5 across
        /// the square (0,0)–(10,10) meets (10,5) and (0,5), giving one piece. Fewer than two points
        /// give an empty list.
        /// </summary>
        public static List<LineSegment2> CutByContour(SimplePolygon2 poly2d, LineBase2 line)
        {
            bool leftSection = true;
            List<Vect2> foundPoints = new List<Vect2>();

            LineSegment2 segment = line as LineSegment2;
            if(segment != null)
            {
                foundPoints.Add(segment.Start);
                // A Ray2 contributes only its start, and a null segment adds no second point.
                if(!(segment is Ray2) && !segment.IsNullSegment(ref ApproximateComparer.Default))
                {
                    foundPoints.Add(segment.End);
                }
            }

            foreach (var contourSegment in poly2d.ContourLines)
            {
                // Contour edges no longer than the default tolerance are skipped, so their
                // direction is never used.
                if(contourSegment.Length <= ApproximateComparer.Default.Eps)
                {
                    continue;
                }

                Intersection intersection = line.Intersect(contourSegment, ref ApproximateComparer.Default);
                if (intersection == IntersectionType.Point)
                {
                    var pt = intersection.GetVect2();
                    
                    if (foundPoints.Count == 0)
                    {
                        foundPoints.Add(pt);
                    }
                    else if (!foundPoints[foundPoints.Count - 1].ApproximateEquals(pt))
                    {
                        foundPoints.Add(pt);
                    }
                }
            }

            List<LineSegment2> result = new List<LineSegment2>();

            if (foundPoints.Count < 2)
            {
                return result;
            }

            // Points are ordered by their position along the line's direction, measured from the
            // first point found.
            foundPoints = Vect2.SortOnLine(foundPoints[0], foundPoints[0] + line.DirectionVector, foundPoints);

            for (int i = 0, j = 1; j < foundPoints.Count; ++j)
            {
                var middleSegment = 0.5 * (foundPoints[i] + foundPoints[j]);
                // leftSection stays true here, so only the strict inside test on the midpoint
                // decides whether the piece is kept.
                if (!leftSection || poly2d.ContainsStrict(middleSegment, ApproximateComparer.Default.Eps))
                {
                    result.Add(new LineSegment2(foundPoints[i], foundPoints[j]));
                }

                ++i;
            }

            return result;
        }

        public static bool NearEqual(this Vect3 p1, Vect3 p2, double precision)
        {
            // Strict Euclidean test; the one-argument overload below fixes precision at 0.0001.
            return (p1 - p2).Length < precision;
        }
        public static bool NearEqual(this Vect3 p1, Vect3 p2)
        {
            return p1.NearEqual(p2, 0.0001);
        }
        /// <summary>
        /// Distinct edge endpoints, compared by reference, in the order first seen. Each FindIndex
        /// is a linear scan, so cost grows quadratically with the vertex count.
        /// </summary>
        public static List<WireframeVertex> GetVertexContainedIntoEdgesList(List<WireframeEdge> listEdges)
        {
            List<WireframeVertex> listVertex = new List<WireframeVertex>();

            foreach (WireframeEdge edge in listEdges)
            {
                if (listVertex.FindIndex(delegate (WireframeVertex item) { return item == edge.StartVertex; }) == -1) listVertex.Add(edge.StartVertex);
                if (listVertex.FindIndex(delegate (WireframeVertex item) { return item == edge.EndVertex; }) == -1) listVertex.Add(edge.EndVertex);
            }

            return listVertex;
        }
        /// <summary>
        /// Horizontal edges move along their first covering face's VerticalDir, and other edges
        /// along its HorizontalDir. The vector is scaled by value and negated for Down or Left.
        /// Example: a vertical edge with HorizontalDir (1,0,0), value 5 and Left gives (−5,0,0). An
        /// edge with no covering face throws at First.
        /// </summary>
        public static Vect3 GetTransformationVect(WireframeEdge edge, double value, LockDimension.EOrientation orient)
        {
            Vect3 trans;
            if (edge.IsHorizontal)
                trans = edge.CoveringFaces.First().VerticalDir * value;
            else
                trans = edge.CoveringFaces.First().HorizontalDir * value;
            if (orient == LockDimension.EOrientation.Down || orient == LockDimension.EOrientation.Left)
                trans *= -1;
            return trans;
        }

        /// <summary>
        /// Moves one element so that newIndex refers to positions before the removal. When moving
        /// forward, the target shifts down by one after RemoveAt. Example: oldIndex 0 with newIndex
        /// Count sends the first element to the end.
        /// </summary>
        private static void ChangeVertexPosition(ref List<WireframeVertex> vertices, int oldIndex, int newIndex)
        {
            WireframeVertex vert = vertices[oldIndex];
            vertices.RemoveAt(oldIndex);
            if (newIndex > oldIndex) newIndex--;
            vertices.Insert(newIndex, vert);
        }

        /// <summary>
        /// Inserts in order from index on, skipping vertices already in the list. Skipped ones do
        /// not advance the index, so the inserted ones stay together.
        /// </summary>
        private static void InsertVerticesAt(ref List<WireframeVertex> vertices, int index, List<WireframeVertex> listVertex)
        {
            foreach (WireframeVertex newVertex in listVertex)
            {
                if (!vertices.Contains(newVertex)) vertices.Insert(index++, newVertex);
            }
        }
        /// <summary>
        /// Inserts two chains of new vertices around start and end in an ordered vertex list.
        /// listStart and listEnd may be reversed in place, so the caller's lists can change order.
        /// </summary>
        public static void InsertVertices(ref List<WireframeVertex> vertices, WireframeVertex start, WireframeVertex end,
            List<WireframeVertex> listStart, List<WireframeVertex> listEnd)
        {
            int startId = vertices.IndexOf(start);
            int endId = vertices.IndexOf(end);

            // Swaps so that start has the lower index, moving its chain along with it.
            if (endId < startId)
            {
                int tmpId = startId;
                startId = endId;
                endId = tmpId;

                List<WireframeVertex> tmpVert = listStart;
                listStart = listEnd;
                listEnd = tmpVert;

                WireframeVertex tmpWire = start;
                start = end;
                end = tmpWire;
            }
            // When start is the first vertex, the line through vertices 0 and 1 decides the
            // layout, and at least two vertices are needed. If listStart begins on that line,
            // listStart goes in front in reverse and listEnd at the end. Otherwise the first
            // vertex moves to the end, the last of listStart goes in front followed by listEnd
            // reversed, and the rest of listStart is appended.
            if (startId == 0)
            {
                Line3 line = new Line3(vertices.ElementAt(0).Coords, (vertices.ElementAt(1).Coords - vertices.ElementAt(0).Coords));
                if (line.ContainsPoint(listStart[0].Coords))
                {
                    listStart.Reverse();
                    InsertVerticesAt(ref vertices, 0, listStart);
                    InsertVerticesAt(ref vertices, vertices.Count, listEnd);
                }
                else
                {
                    ChangeVertexPosition(ref vertices, 0, vertices.Count);
                    listEnd.Reverse();
                    InsertVerticesAt(ref vertices, 0, new List<WireframeVertex>() { listStart.Last() });
                    InsertVerticesAt(ref vertices, 1, listEnd);
                    InsertVerticesAt(ref vertices, vertices.Count, listStart.GetRange(0, listStart.Count - 1));
                }
            }
            else
            {
                // dif counts only vertices actually inserted, so listEnd lands right after the new
                // listStart vertices, before the element that followed start.
                int oldCount = vertices.Count;
                InsertVerticesAt(ref vertices, startId + 1, listStart);
                int newCount = vertices.Count;
                int dif = newCount - oldCount;
                listEnd.Reverse();
                InsertVerticesAt(ref vertices, (startId + 1) + dif, listEnd);
            }
        }

        /// <summary>
        /// Builds sash strip rank of rankMax on destination. It moves the polygon into its local
        /// frame and rotates the vertex order to begin at the bottom-left edge. It then cuts the
        /// strip with DefineSashPolygon, and ApplyOffsetToTheSash insets and lifts it and maps it
        /// back to world. rankMax of zero or less returns an empty list.
        /// </summary>
        public static List<Vect3> SashDestination(int rank, int rankMax, List<Vect3> destination, InfillSashOffset sashOffset, double sashStart, double sashWidth)
        {
            List<Vect3> polyTranslated = new List<Vect3>();
            if (rankMax > 0)
            {
                #region transform to 2D
                // Despite its name this is the forward local-to-world matrix. Its inverse brings
                // destination into the plane, and the same matrix is later handed to
                // ApplyOffsetToTheSash to map back.
                Matrix4x4 matrix3Dto2d = Utility.GetMatrixCoordinateSystemFromNormal(Utility.GetNormal(destination), destination[0]);
                polyTranslated = Utility.HomogenTransform3d(destination, matrix3Dto2d.Inverse);
                #endregion

                #region find oriented polygon (first adapt orientation to have a bottom left vertex index 0)
                polyTranslated = Utility.GetOrientedPolygon(polyTranslated);
                #endregion
                polyTranslated = Utility.DefineSashPolygon(rank, rankMax, polyTranslated, sashStart, sashWidth);

                #region apply offset
                polyTranslated = Utility.ApplyOffsetToTheSash(sashOffset, polyTranslated, matrix3Dto2d);
                #endregion
            }
           return polyTranslated;
        }

        /// <summary>
        /// Cuts strip rank from a four-point local-frame polygon with vertical lines at inner-box x
        /// + sashStart and x + sashStart + sashWidth. Each cut meets edges 0–1 and 2–3. Rank 0
        /// keeps vertices 3 and 0 instead of a left cut, and rank rankMax − 1 keeps vertices 1 and
        /// 2 instead of a right cut. The points come back in the order left-top, left-bottom,
        /// right-bottom, right-top. Example: inner box from x = 0, sashStart 300, sashWidth 400 cut
        /// a middle strip at x = 300 and x = 700.
        /// </summary>
        public static List<Vect3> DefineSashPolygon(int rank, int rankMax, List<Vect3> localPoly, double sashStart, double sashWidth)
        {
            List<Vect3> innerBoundingBox = Utility.CalculatePolygonInternalBoundingBox(localPoly);

            LineSegment2 line = new LineSegment2((localPoly[0].ToVect2()), (localPoly[1].ToVect2()));
            LineSegment2 line2 = new LineSegment2((localPoly[2].ToVect2()), (localPoly[3].ToVect2()));
            List<Vect3> destination = new List<Vect3>();
            Vect2 intersection = new Vect2();
            // Vertical line through the centre of the inner box, from the middle of its lower side
            // to the middle of its upper side.
            Intersection intersecResult = IntersectionUtil.Intersect(new Line2(new LineSegment2(new Vect2((innerBoundingBox[0].x + innerBoundingBox[1].x) / 2, (innerBoundingBox[0].y + innerBoundingBox[1].y) / 2), new Vect2((innerBoundingBox[3].x + innerBoundingBox[2].x) / 2, (innerBoundingBox[3].y + innerBoundingBox[2].y) / 2))), line);
            intersecResult.TryGetVect2(out intersection);
            // If that line does not meet edge 0–1 at a point, the vertex order rotates by one and
            // the method retries, until edge 0–1 is one crossed by vertical lines.
            if (intersecResult.IntersectionType != IntersectionType.Point)
            {
                List<Vect3> temp = new List<Vect3>();
                temp.Add(localPoly[1]);
                temp.Add(localPoly[2]);
                temp.Add(localPoly[3]);
                temp.Add(localPoly[0]);
                return Utility.DefineSashPolygon(rank, rankMax, temp, sashStart, sashWidth);
            }
            if (rank == 0)
            {
                destination.Add(localPoly[3]);
                destination.Add(localPoly[0]);
            }
            else
            {
                // Points 0 and 3 of the inner box share its minimum x, so shifting both by
                // sashStart gives a vertical cut line.
                Vect2 pointMin = new Vect2(innerBoundingBox[0].x, innerBoundingBox[0].y);
                Vect2 pointMax = new Vect2(innerBoundingBox[3].x, innerBoundingBox[3].y);
                pointMin.x += sashStart;
                pointMax.x += sashStart;

                Line2 line3 = new Line2(new LineSegment2(pointMin, pointMax));

                // The left cut adds its point on edge 2–3 first, then on edge 0–1, matching the
                // order of vertices 3 and 0 for rank 0.
                intersecResult = IntersectionUtil.Intersect(line3, line2);
                intersecResult.TryGetVect2(out intersection);
                destination.Add(intersection.ToVect3());
                intersecResult = IntersectionUtil.Intersect(line3, line);
                intersecResult.TryGetVect2(out intersection);
                destination.Add(intersection.ToVect3());
            }
            // The right cut adds its point on edge 0–1 first, then on edge 2–3, matching the order
            // of vertices 1 and 2 for the last rank.
            if (rank == rankMax - 1)
            {
                destination.Add(localPoly[1]);
                destination.Add(localPoly[2]);
            }
            else
            {
                Vect2 pointMin = new Vect2(innerBoundingBox[0].x, innerBoundingBox[0].y);
                Vect2 pointMax = new Vect2(innerBoundingBox[3].x, innerBoundingBox[3].y);
                pointMin.x += (sashStart + sashWidth);
                pointMax.x += (sashStart + sashWidth);

                Line2 line3 = new Line2(new LineSegment2(pointMin, pointMax));

                intersecResult = IntersectionUtil.Intersect(line3, line);
                intersecResult.TryGetVect2(out intersection);
                destination.Add(intersection.ToVect3());
                intersecResult = IntersectionUtil.Intersect(line3, line2);
                intersecResult.TryGetVect2(out intersection);
                destination.Add(intersection.ToVect3());
            }
            return destination;
        }
        /// <summary>
        /// Insets the strip from DefineSashPolygon side by side with the same corner-sliding rule
        /// as ResizePolygonWithOffsets. Edges 0→1, 1→2, 2→3 and 3→0 move by SASH_L, SASH_B, SASH_R
        /// and SASH_T. The result is then reoriented, mapped to world with localCoordinateSystem,
        /// and lifted by SASH_Z along its normal. Corners with a sine of 0.0001 or less are
        /// dropped.
        /// </summary>
        public static List<Vect3> ApplyOffsetToTheSash(InfillSashOffset sashOffset, List<Vect3> localPoly, Matrix4x4 localCoordinateSystem)
        {
            List<double> offsetX = new List<double>();
            offsetX.Add(sashOffset.SASH_L);
            offsetX.Add(sashOffset.SASH_B);
            offsetX.Add(sashOffset.SASH_R);
            offsetX.Add(sashOffset.SASH_T);

            List<Vect3> tmpPoly2 = new List<Vect3>();
            for (int i = 0; i < localPoly.Count; i++)
            {
                var curVertex = localPoly[i];
                var prevVertex = (i == 0) ? localPoly[localPoly.Count - 1] : localPoly[i - 1];
                var nextVertex = (i == localPoly.Count - 1) ? localPoly[0] : localPoly[i + 1];

                // offsetX1 belongs to the incoming edge (i−1 → i), wrapping to SASH_T for vertex
                // 0, and offsetX2 to the outgoing edge (i → i+1).
                double offsetX1 = (i == 0) ? offsetX[offsetX.Count - 1] : offsetX[i - 1];
                double offsetX2 = offsetX[i];

                var AB = curVertex - prevVertex;
                AB.Normalize();
                var AC = curVertex - nextVertex;
                AC.Normalize();
                double sinA = Vect3.Cross(AB, AC).Length;


                if (Math.Abs(sinA) > 0.0001)
                {
                    // Moving d/sinA along one edge shifts the vertex by d from the other edge's
                    // line, so each side moves by exactly its offset.
                    curVertex -= (offsetX1 / sinA * AC + offsetX2 / sinA * AB);
                    tmpPoly2.Add(curVertex);
                }
            }
            // Reorienting here makes the returned polygon start at its bottom-left edge again.
            tmpPoly2 = GetOrientedPolygon(tmpPoly2);
            localPoly = Utility.HomogenTransform3d(tmpPoly2, localCoordinateSystem);
            // The normal is taken after mapping to world, so SASH_Z lifts along the world-space
            // face normal.
            Vect3 sen = Utility.GetNormal(localPoly) * sashOffset.SASH_Z;
            for (int j = 0; j < localPoly.Count; j++)
                localPoly[j] += sen;
            return localPoly;
        }


        /// <summary>
        /// Rotates a copy so that the index from GetBottomLeftVertexIndex comes first, keeping
        /// vertex order and winding. An empty list gives −1 and is returned as an empty copy.
        /// </summary>
        public static List<Vect3> GetOrientedPolygon(List<Vect3> poly)
        {
            List<Vect3> listOriented = new List<Vect3>(poly);
            int bottomLeftVertexIndex = GetBottomLeftVertexIndex(listOriented);
            for (int i = 0; i < bottomLeftVertexIndex; i++)
            {
                Vect3 tmpVert = listOriented[0];
                listOriented.RemoveAt(0);
                listOriented.Add(tmpVert);
            }
            return listOriented;
        }
        /// <summary>
        /// 3D twin of the Vect2 version: it reads only x and y of the first four points and returns
        /// the inner rectangle at z = 0.
        /// </summary>
        public static List<Vect3> CalculatePolygonInternalBoundingBox(List<Vect3> poly)
        {
            List<Vect3> list = new List<Vect3>();
            List<double> xListOrdered = new List<double>();
            // box creation
            xListOrdered.Add(poly[0].x);
            xListOrdered.Add(poly[1].x);
            xListOrdered.Add(poly[2].x);
            xListOrdered.Add(poly[3].x);
            xListOrdered.Sort();

            List<double> yListOrdered = new List<double>();
            yListOrdered.Add(poly[0].y);
            yListOrdered.Add(poly[1].y);
            yListOrdered.Add(poly[2].y);
            yListOrdered.Add(poly[3].y);
            yListOrdered.Sort();

            list.Add(new Vect3(xListOrdered[1], yListOrdered[1], 0));
            list.Add(new Vect3(xListOrdered[2], yListOrdered[1], 0));
            list.Add(new Vect3(xListOrdered[2], yListOrdered[2], 0));
            list.Add(new Vect3(xListOrdered[1], yListOrdered[2], 0));

            return list;
        }
        /// <summary>
        /// Picks the edge whose midpoint is lowest in y, where a candidate less than 1e-6 higher
        /// still wins if its midpoint x is smaller. It returns that edge's end vertex. Edges are
        /// (i, i+1) plus the closing edge (last, 0), whose end is 0. Example: square
        /// (0,0),(1,0),(1,1),(0,1) selects edge 0→1 and returns 1.
        /// </summary>
        public static int GetBottomRightVertexIndex(List<Vect3> list)
        {
            if (list.Count <= 0)
                return -1;
            else if (list.Count == 1)
                return 0;

            int up_index = 0;
            double ymin = (list[list.Count - 1].y + list[0].y) / 2.0;
            double xmin = (list[list.Count - 1].x + list[0].x) / 2.0;
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (
                    ((list[i].y + list[i + 1].y) / 2.0 < ymin - 0.000001) ||
                    ((((list[i].y + list[i + 1].y) / 2.0 < ymin + 0.000001) &&
                    ((list[i].x + list[i + 1].x) / 2.0 < xmin)))
                   )
                {
                    ymin = (list[i].y + list[i + 1].y) / 2.0;
                    xmin = (list[i].x + list[i + 1].x) / 2.0;
                    up_index = i + 1;
                }
            }
            return up_index;
        }
        /// <summary>
        /// Same edge choice as GetBottomRightVertexIndex, but it returns the edge's start vertex,
        /// which is the last index for the closing edge. The same square returns 0. Empty lists
        /// give −1 and single points 0.
        /// </summary>
        public static int GetBottomLeftVertexIndex(List<Vect3> list)
        {
            if (list.Count <= 0)
                return -1;
            else if (list.Count == 1)
                return 0;

            int up_index = list.Count - 1;
            double ymin = (list[list.Count - 1].y + list[0].y) / 2.0;
            double xmin = (list[list.Count - 1].x + list[0].x) / 2.0;
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (
                    ((list[i].y + list[i + 1].y) / 2.0 < ymin - 0.000001) ||
                    ((((list[i].y + list[i + 1].y) / 2.0 < ymin + 0.000001) &&
                    ((list[i].x + list[i + 1].x) / 2.0 < xmin)))
                   )
                {
                    ymin = (list[i].y + list[i + 1].y) / 2.0;
                    xmin = (list[i].x + list[i + 1].x) / 2.0;
                    up_index = i;
                }
            }
            return up_index;
        }
        /// <summary>
        /// Both outputs are reset to 0, so an empty list returns false with zeros rather than
        /// leaving the caller's values.
        /// </summary>
        public static bool GetMinMaxX(List<Vect3> list, ref double xMin, ref double xMax)
        {
            xMin = 0;
            xMax = 0;
            if (list.Count > 0)
            {
                xMin = list[0].x;
                xMax = list[0].x;
                for (int i = 1; i < list.Count; i++)
                {
                    if (xMin > list[i].x)
                        xMin = list[i].x;
                    if (xMax < list[i].x)
                        xMax = list[i].x;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Widens [min, max] to include value. Callers start from Vect2.MaxValues and
        /// Vect2.MinValues so the first point sets both bounds.
        /// </summary>
        public static void MinMax(Vect2 value, ref Vect2 min, ref Vect2 max)
        {
            if (value.x < min.x)
                min.x = value.x;
            if (value.y < min.y)
                min.y = value.y;
            if (value.x > max.x)
                max.x = value.x;
            if (value.y > max.y)
                max.y = value.y;
        }
        /// <summary>
        /// Bounds both polygons, intersects the boxes, and passes the overlap box with poly1's
        /// maximum x to the main overload. ContainsPoint uses that x to place the end of its test
        /// ray past the polygon.
        /// </summary>
        public static List<Vect2> ComputeIntersectionPolygon(List<Vect2> poly1, List<Vect2> poly2)
        {
            Vect2 minPoly1 = Vect2.MaxValues;
            Vect2 maxPoly1 = Vect2.MinValues;
            foreach (Vect2 point in poly1)
                Utility.MinMax(point, ref minPoly1, ref maxPoly1);

            Vect2 min2 = Vect2.MaxValues;
            Vect2 max2 = Vect2.MinValues;
            foreach (Vect2 point in poly2)
                Utility.MinMax(point, ref min2, ref max2);

            // With disjoint boxes min exceeds max on some axis, so no point passes
            // ContainsEqualPoint and the result is empty.
            Vect2 minIntersect = new Vect2(minPoly1.x > min2.x ? minPoly1.x : min2.x, minPoly1.y > min2.y ? minPoly1.y : min2.y);
            Vect2 maxIntersect = new Vect2(maxPoly1.x < max2.x ? maxPoly1.x : max2.x, maxPoly1.y < max2.y ? maxPoly1.y : max2.y);
            return Utility.ComputeIntersectionPolygon(poly1, poly2, minIntersect, maxIntersect, maxPoly1.x);
        }
        /// <summary>
        /// Follows poly2 from its last vertex, counting a vertex as inside when it is in the
        /// overlap box and in poly1. The first outside-to-inside step adds the crossing point and
        /// remembers the poly1 edge it hit. Inside vertices are then added until the first
        /// inside-to-outside step, which adds the exit crossing. The loop is closed with poly1
        /// vertices walked backwards from the entry edge to the exit edge. Only one entry and exit
        /// pair is traced.
        /// </summary>
        public static List<Vect2> ComputeIntersectionPolygon(List<Vect2> poly1, List<Vect2> poly2, Vect2 minIntersect, Vect2 maxIntersect, double poly1MaxX)
        {
            List<Vect2> result = new List<Vect2>();
            Vect2 prev1 = poly2.Last();
            bool prev1Inside = ContainsEqualPoint(prev1, minIntersect, maxIntersect) && ContainsPoint(prev1, poly1, poly1MaxX);
            bool initInside = false;
            bool break1 = false;
            List<Vect2>.Enumerator list2It = poly2.GetEnumerator();
            int intersectionId = -1;
            int segmentId = -1;
            while (! break1)
            {
                // On running out of vertices while collecting, the enumerator restarts at poly2's
                // beginning. If no entry was found and the last vertex is inside, every vertex is
                // inside, so poly2 is returned whole. Otherwise the result is empty.
                if (! list2It.MoveNext())
                {
                    if (initInside)
                    {
                        list2It = poly2.GetEnumerator();
                        list2It.MoveNext();
                    }
                    else if (prev1Inside)
                    {
                        result.InsertRange(0, poly2);
                        break;
                    }
                    else
                        break;
                }
                Vect2 next1 = list2It.Current;
                bool nextInside = ContainsEqualPoint(next1, minIntersect, maxIntersect) && ContainsPoint(next1, poly1, poly1MaxX);
                // Entry is recognized only once; after that initInside stays true and this branch
                // is skipped.
                if (!initInside && !prev1Inside && nextInside)
                {
                    initInside = true;
                    Vect2 point;
                    SegmentPolyIntersection_FOR_POLY_INTERSECT_ONLY(prev1, next1, poly1, out point, out intersectionId);
                    result.Add(point);
                }
                if (initInside)
                {
                    if (nextInside)
                        result.Add(next1);
                    else
                    {
                        break1 = true;
                        Vect2 point;
                        SegmentPolyIntersection_FOR_POLY_INTERSECT_ONLY(prev1, next1, poly1, out point, out segmentId);
                        result.Add(point);
                    }
                }
                prev1 = next1;
                prev1Inside = nextInside;
            }
            // Edge indices name the end vertex of poly1 edge (i−1, i). The walk adds poly1
            // vertices entry−1, entry−2, … down to the exit index, wrapping from 0 to Count−1.
            // Example: entry 3 and exit 1 add poly1[2] and poly1[1]; equal indices add nothing.
            if (break1)
            {
                while (segmentId != intersectionId)
                {
                    if (intersectionId == 0)
                        intersectionId = poly1.Count;
                    result.Add(poly1[--intersectionId]);
                }
            }



            return result;
        }
        /// <summary>
        /// Inclusive box test: points on the border count as inside.
        /// </summary>
        public static bool ContainsEqualPoint(Vect2 point, Vect2 min, Vect2 max)
        {
            return point.x >= min.x && point.y >= min.y && point.x <= max.x && point.y <= max.y;
        }
        /// <summary>
        /// Even-odd test. A segment from point to a spot past polyMaxX is crossed with every edge,
        /// and an odd crossing count means inside. A point lying on an edge returns true at once.
        /// </summary>
        public static bool ContainsPoint(Vect2 point, List<Vect2> poly, double polyMaxX)
        {
            // The far end sits 10 units right of the largest x, with y shifted by a fixed
            // constant, so the test segment is not exactly horizontal.
            Vect2 p2 = new Vect2(polyMaxX + 10, point.y + 0.010612015548911485);
            uint count = 0;
            double d;
            double segmentPolyDist;
            Vect2 point2;
            Vect2 prev = poly.Last();
            foreach (Vect2 next in poly)
            {
                if (Utility.Intersect2D(point, p2, prev, next, out point2, 0.00001, out d, out segmentPolyDist))
                    count++;
                // d is the position along the test segment, so d == 0 with the edge ratio in [0,
                // 1] means the point itself is on the edge. Parallel edges keep both ratios at −1
                // and never trigger this.
                if (d == 0 && segmentPolyDist >= 0 && segmentPolyDist <= 1)
                    return true;
                prev = next;
            }
            return count % 2 == 1;
        }
        /// <summary>
        /// Finds the first poly edge, starting with the closing edge (last, 0), that segment
        /// point1→point2 crosses. It reports the index of that edge's end vertex. Without a hit it
        /// returns false, index −1, and the NaN point left by the last failed test.
        /// </summary>
        private static bool SegmentPolyIntersection_FOR_POLY_INTERSECT_ONLY(Vect2 point1, Vect2 point2, List<Vect2> poly, out Vect2 intersection, out int intersectionIndex)
        {
            intersection = new Vect2();
            intersectionIndex = -1;
            Vect2 prev = poly.Last();
            for (int i = 0; i < poly.Count; i++)
            {
                double a, b;
                if (Utility.Intersect2D(point1, point2, prev, poly[i], out intersection, 0.00001, out a, out b))
                {
                    intersectionIndex = i;
                    return true;
                }
                prev = poly[i];
            }
            return false;
        }
        /// <summary>
        /// Same test with LARGE_EPSILON as delta; the ratios are discarded.
        /// </summary>
        public static bool Intersect2D(Vect2 segmentA1, Vect2 segmentA2, Vect2 segmentB1, Vect2 segmentB2, out Vect2 intersection)
        {
            double ratioA, ratioB;
            return Intersect2D(segmentA1, segmentA2, segmentB1, segmentB2, out intersection, LARGE_EPSILON, out ratioA, out ratioB);
        }
        /// <summary>
        /// Parametric segment intersection. ratioA and ratioB are the positions along A and B (0 at
        /// the start, 1 at the end), found by Cramer's rule. Example: A (0,0)→(2,0) and B
        /// (1,−1)→(1,1) give denominator 4, ratioA 0.5, ratioB 0.5 and the point (1,0).
        /// </summary>
        public static bool Intersect2D(Vect2 segmentA1, Vect2 segmentA2, Vect2 segmentB1, Vect2 segmentB2, out Vect2 intersection, double delta, out double ratioA, out double ratioB)
        {
            ratioA = -1;
            ratioB = -1;
            intersection = new Vect2(double.NaN, double.NaN);
            Vect2 vectorA = segmentA2 - segmentA1;
            Vect2 vectorB = segmentB2 - segmentB1;
            // Parallel or antiparallel segments (|cos| ≥ 1) return false before the division, with
            // both ratios still −1.
            if (Math.Abs(Vect2.Dot(vectorA.Normalized, vectorB.Normalized)) >= 1)
                return false;
            double denominator = vectorA.x * vectorB.y - vectorB.x * vectorA.y;
            ratioA = (segmentB1.x * vectorB.y + vectorB.x * segmentA1.y - vectorB.x * segmentB1.y - segmentA1.x * vectorB.y) / denominator;
            ratioB = (segmentA1.y * vectorA.x + vectorA.y * segmentB1.x - vectorA.y * segmentA1.x - segmentB1.y * vectorA.x) / denominator;

            // Endpoints are inclusive, so segments touching at an end count as intersecting; when
            // this fails the point stays (NaN, NaN).
            bool result = ratioA >= 0 && ratioA <= 1 && ratioB >= 0 && ratioB <= 1;
            if (result)
                intersection = segmentA1 + ratioA * vectorA;
            return result;
        }


        public static double pointPointDistanceSquared(Vect2 p1, Vect2 p2)
        {
            Vect2 delta = p2 - p1;
            return delta.x * delta.x + delta.y * delta.y;
        }
        /// <summary>
        /// Squared distance to the infinite line through start and end, since factor is not clamped
        /// to the segment. A zero-length segment gives the squared distance to start.
        /// </summary>
        public static double pointLineDistanceSquared(Vect2 point, Vect2 start, Vect2 end)
        {
            Vect2 segment = end - start;
            double segmentLength = segment.x * segment.x + segment.y * segment.y;
            if (segmentLength == 0)
            {
                Vect2 error = point - start;
                return error.x * error.x + error.y * error.y;
            }
            double factor = ((point.x - start.x) * (end.x - start.x) + (point.y - start.y) * (end.y - start.y)) / segmentLength;
            Vect2 normalPoint = new Vect2(start.x + factor * (end.x - start.x),
                                start.y + factor * (end.y - start.y));
            Vect2 delta = point - normalPoint;
            return delta.x * delta.x + delta.y * delta.y;
        }
        /// <summary>
        /// True when p1 and p3 nearly coincide or p2 lies near the line p1–p3. Callers pass 0.00001
        /// as the squared tolerance, about 0.0032 in distance.
        /// </summary>
        public static bool pointsAlignedByDistance(Vect2 p1, Vect2 p2, Vect2 p3, double epsilonSquared)
        {
            return pointPointDistanceSquared(p1, p3) < epsilonSquared || pointLineDistanceSquared(p2, p1, p3) < epsilonSquared;
        }
        /// <summary>
        /// Strict test for either winding: all three cross terms must share a sign. Points on an
        /// edge or at a corner give a zero term and are not inside.
        /// </summary>
        public static bool pointIsInsideTriangle(Vect2 point, Vect2 t1, Vect2 t2, Vect2 t3)
        {
            double A = (t1.x - point.x) * (t2.y - point.y) - (t1.y - point.y) * (t2.x - point.x);
            double B = (t2.x - point.x) * (t3.y - point.y) - (t2.y - point.y) * (t3.x - point.x);
            double C = (t3.x - point.x) * (t1.y - point.y) - (t3.y - point.y) * (t1.x - point.x);
            return A > 0 && B > 0 && C > 0 || A < 0 && B < 0 && C < 0;
        }
        /// <summary>
        /// Called by triangulate after an ear is cut at currInd. It checks two triples: (currInd,
        /// currInd+1, currInd+2) and (currInd−1, currInd, currInd+1). When a triple is nearly
        /// aligned and its middle point sticks out beyond the outer two, that middle point is
        /// removed. Example: (0,0),(2,0),(1,0) has outer distance 1 &lt; 2, so (2,0) goes.
        /// </summary>
        private static void removeLocalFoldedPoints(ref List<Vect2> polygon, int currInd)
        {
            if (currInd == polygon.Count())
                currInd = 0;
            // prevInd and nextInd are the two points after currInd, wrapping past the end, despite
            // their names.
            int prevInd = (currInd + 1 == polygon.Count()) ? 0 : (currInd + 1);
            int nextInd = (prevInd + 1 == polygon.Count()) ? 0 : (prevInd + 1);
            if (pointsAlignedByDistance(polygon[currInd], polygon[prevInd], polygon[nextInd], 0.00001))
            {
                if (pointPointDistanceSquared(polygon[currInd], polygon[nextInd]) < pointPointDistanceSquared(polygon[prevInd], polygon[currInd])
                    || pointPointDistanceSquared(polygon[currInd], polygon[nextInd]) < pointPointDistanceSquared(polygon[prevInd], polygon[nextInd]))
                {
                    polygon.RemoveAt(prevInd);
                    if (currInd == polygon.Count())
                        currInd = 0;
                    prevInd = (currInd + 1 == polygon.Count()) ? 0 : (currInd + 1);
                    nextInd = (prevInd + 1 == polygon.Count()) ? 0 : (prevInd + 1);
                }
            }
            // The second triple is centred on currInd itself, using indices recomputed after any
            // removal above.
            int prevprevInd = (currInd == 0) ? polygon.Count() - 1 : (currInd - 1);
            if (pointsAlignedByDistance(polygon[prevprevInd], polygon[currInd], polygon[prevInd], 0.00001))
                if (pointPointDistanceSquared(polygon[prevprevInd], polygon[prevInd]) < pointPointDistanceSquared(polygon[prevprevInd], polygon[currInd])
                    || pointPointDistanceSquared(polygon[prevprevInd], polygon[prevInd]) < pointPointDistanceSquared(polygon[prevInd], polygon[currInd]))
                    polygon.RemoveAt(currInd);
        }
        /// <summary>
        /// Trailing points equal to the first (an explicit closing point) are dropped first. Then
        /// each point equal to its successor is removed, so the last point of each run survives.
        /// Both steps use LargeTolerance.
        /// </summary>
        public static void removeRepeatingPoints(ref List<Vect2> poly)
        {
            while (poly.Count > 1 && poly[0].ApproximateEquals(poly[poly.Count - 1], ref ApproximateComparer.LargeTolerance))
                poly.RemoveAt(poly.Count - 1);
            for (int i = 0; i < poly.Count - 1;)
            {
                if (poly[i].ApproximateEquals(poly[i + 1], ref ApproximateComparer.LargeTolerance))
                    poly.RemoveAt(i);
                else
                    i++;
            }
        }
        /// <summary>
        /// Removes successor j whenever (i, j, k) is nearly aligned, then checks the same i again
        /// against its new successor. Because alignment is judged by distance to the line, spikes
        /// folding back along an edge are removed as well.
        /// </summary>
        public static void removeFlatAngles(ref List<Vect2> poly)
        {
            for (int i = 0; i < poly.Count; i++)
            {
                int j = (i + 1 == poly.Count) ? 0 : i + 1;
                int k = (j + 1 == poly.Count) ? 0 : j + 1;
                if (pointsAlignedByDistance(poly[i], poly[j], poly[k], 0.00001))
                {
                    poly.RemoveAt(j);
                    i--;
                }
            }
        }
        /// <summary>
        /// Ear clipping on a cleaned copy. Cursor i walks the working list, with j = i+1 as the ear
        /// tip and k as the point after it. A clockwise turn or an original vertex inside the
        /// triangle rejects the ear and advances i, while a nearly straight tip is dropped without
        /// output. Each accepted ear adds (i, j, k) to a flat list, three points per triangle, and
        /// removes j. Expects counter-clockwise order: a convex clockwise polygon yields no
        /// triangles.
        /// </summary>
        public static List<Vect2> triangulate(List<Vect2> polyOrig)
        {
            List<Vect2> triangles = new List<Vect2>();
            List<Vect2> poly = new List<Vect2>(polyOrig);
            removeRepeatingPoints(ref poly);
            removeFlatAngles(ref poly);
            if (poly.Count < 3)
                return triangles;

            // A simple polygon of n points gives n − 2 triangles, so three points per triangle are
            // reserved up front.
            int potSize = (poly.Count() >= 3) ? poly.Count() - 2 : 1;
            triangles.Capacity = potSize * 3;
            List<Vect2> tmpList = new List<Vect2>(poly);

            int failCount = 0;
            int i = 0;
            // The loop ends when two points remain, or when every remaining vertex has failed once
            // in a row. In the second case the triangles may cover only part of the polygon.
            while (tmpList.Count() > 2 && failCount < tmpList.Count())
            {
                if (i >= tmpList.Count())
                    i = 0;
                int j = (i + 1 == tmpList.Count()) ? 0 : i + 1;
                int k = (j + 1 == tmpList.Count()) ? 0 : j + 1;

                if (Vect2.Cross(tmpList[k] - tmpList[j], tmpList[i] - tmpList[j]) < 0) { // CW
                    failCount++;
                    i = j;
                    continue;
                }

                if (pointsAlignedByDistance(tmpList[i], tmpList[j], tmpList[k], 0.00001))
                {
                    tmpList.RemoveAt(j);
                    continue;
                }

                bool ok = false;
                // Tests every cleaned original point, not only the remaining ones. The ear's own
                // corners give a zero term and are not counted inside. When only three points
                // remain the test is skipped and the last triangle is accepted.
                for (int l = 0; l < poly.Count() && !ok && tmpList.Count() > 3; l++)
                    ok = pointIsInsideTriangle(poly[l], tmpList[i], tmpList[j], tmpList[k]);
                if (ok)
                {
                    failCount++;
                    i = j;
                    continue;
                }
                triangles.Add(tmpList[i]);
                triangles.Add(tmpList[j]);
                triangles.Add(tmpList[k]);

                tmpList.RemoveAt(j);
                // Cutting j can leave a spike or a straight run at i, which
                // removeLocalFoldedPoints clears before the next step.
                removeLocalFoldedPoints(ref tmpList, i);

                failCount = 0;
            }
            return triangles;
        }
        /// <summary>
        /// Heron's formula from the three side lengths. Example: sides 3, 4, 5 give s = 6 and area
        /// √(6·3·2·1) = 6.
        /// </summary>
        public static double ComputeTriangleArea(Vect2 p1, Vect2 p2, Vect2 p3)
        {
            // Heron f.
            double a = Math.Sqrt(Math.Pow(p2.x - p1.x, 2) + Math.Pow(p2.y - p1.y, 2));
            double b = Math.Sqrt(Math.Pow(p3.x - p2.x, 2) + Math.Pow(p3.y - p2.y, 2));
            double c = Math.Sqrt(Math.Pow(p1.x - p3.x, 2) + Math.Pow(p1.y - p3.y, 2));
            double s = (a + b + c) / 2;
            return Math.Sqrt(s * (s - a) * (s - b) * (s - c));
        }
        /// <summary>
        /// Sum of the ear triangles from triangulate, so it shares that routine's need for
        /// counter-clockwise order; a convex clockwise polygon gives 0.
        /// </summary>
        public static double ComputePolygonArea(List<Vect2> poly)
        {
            List<Vect2> tri = triangulate(poly);
            double area = 0;
            for (int i = 0; i < tri.Count; i += 3)
                area += ComputeTriangleArea(tri[i], tri[i + 1], tri[i + 2]);
            return area;
        }
        /// <summary>
        /// Averages every point except the last, which is the vertex centroid when the last point
        /// repeats the first. Example: (0,0),(2,0),(2,2),(0,2),(0,0) gives (1,1).
        /// </summary>
        public static Vect2 GetGravityCenter(IList<Vect2> contour)
        {
            Vect2 sumVector = new Vect2(0.0);
            for (int cpt = 0; cpt < contour.Count - 1; cpt++)
                sumVector += contour[cpt];
            sumVector = sumVector / (contour.Count - 1);
            return sumVector;
        }
        /// <summary>
        /// Same as the Vect2 version: the last point is left out of the average.
        /// </summary>
        public static Vect3 GetGravityCenter(List<Vect3> contour)
        {
            Vect3 sumVector = new Vect3(0.0);
            for (int cpt = 0; cpt < contour.Count - 1; cpt++)
                sumVector += contour[cpt];
            sumVector = sumVector / (contour.Count - 1);
            return sumVector;
        }
        /// <summary>
        /// Chooses a horizontal direction lying in the polygon. The candidates are the edge closest
        /// to horizontal (smallest |dir·Z|) and the edge closest to vertical (smallest |dir × Z|).
        /// The horizontal edge is used directly if it is at least as good; otherwise the vertical
        /// edge's direction crossed with the normal gives a horizontal. The next index wraps modulo
        /// 4, so four vertices are expected.
        /// </summary>
        public static Vect3 GetHorizontalDirection(List<Vect3> poly, Vect3 n)
        {
            Vect3 res = new Vect3();
            Vect3 nn = n;
            nn.Normalize();

            // first find the nearest vertical or horizontal edge
            int HvPos = -1;
            int VvPos = -1;
            double Hval = 1.1;
            double Vval = 1.1;
            for (int i = 0; i < poly.Count; i++)
            {
                Vect3 hvect = poly[i];
                Vect3 dir = (i == poly.Count - 1 ? poly[0]: poly[i + 1]) - hvect;
                dir.Normalize();

                // Exactly vertical edges (|dot| of 1) are excluded from the horizontal candidates.
                double dotProduct = Math.Abs(Vect3.Dot(dir, Vect3.UnitZ));
                if (Math.Abs(dotProduct - 1.0) > 0.00001 && dotProduct < Hval)
                {
                    Hval = dotProduct;
                    HvPos = i;
                }

                // Exactly horizontal edges (cross length 1) are excluded from the vertical
                // candidates.
                double crossDotProduct = Math.Abs(Vect3.Cross(dir, Vect3.UnitZ).Length); ;
                if (Math.Abs(crossDotProduct - 1.0) > 0.00001 && crossDotProduct < Vval)
                {
                    Vval = crossDotProduct;
                    VvPos = i;
                }
            }
            // Both scores measure deviation: 0 is a perfect horizontal or vertical edge, and 1.1
            // means no candidate was found.
            if (Hval <= Vval)
            {
                int off1 = -1;
                Math.DivRem(HvPos + 1, 4, out off1);
                res = new Vect3(poly[off1] - poly[HvPos]);
                res.Normalize();
            }
            else
            {
                int off1 = -1;
                Math.DivRem(VvPos + 1, 4, out off1);
                Vect3 tmp = new Vect3(poly[off1] - poly[VvPos]);
                tmp.Normalize();
                res = Vect3.Cross(tmp, nn);
                res.Normalize();
            }
            // The sign is chosen so that n × res points upward. Example: wall normal (0,−1,0) with
            // res (1,0,0) gives n × res = (0,0,1), so res is kept.
            if (Vect3.Dot(Vect3.Cross(n, res), Vect3.UnitZ) < 0)
                res = -res;
            return res;

        }

        /// <summary>
        /// Builds the chain of collinear edges through edge, ordered along the chain. Edges beyond
        /// EndVertex are appended and those beyond StartVertex are prepended. parsedVertices is
        /// shared by both walks, so on a closed loop the second walk stops where the first has
        /// been.
        /// </summary>
        public static List<WireframeEdge> GetColinearEdges(this WireframeEdge edge)
        {
            List<WireframeEdge> result = new List<WireframeEdge>() { edge };
            HashSet<WireframeVertex> parsedVertices = new HashSet<WireframeVertex>();

            getColinearEdgesInDirection(result, edge, edge.EndVertex, 1, ref parsedVertices);
            getColinearEdgesInDirection(result, edge, edge.StartVertex, 0, ref parsedVertices);
            return result;
        }

        /// <summary>
        /// At vertex, takes the first incident edge (other than edge) that
        /// IsCollinearDependingOnAngle accepts, records it, and continues from its far vertex. Each
        /// step compares against the previous edge, not the starting one, and only one branch is
        /// followed per vertex.
        /// </summary>
        public static void getColinearEdgesInDirection(List<WireframeEdge> list, WireframeEdge edge, WireframeVertex vertex, int dir, ref HashSet<WireframeVertex> parsedVertices)
        {
            parsedVertices.Add(vertex);

            foreach (WireframeEdge e in vertex.Edges)
            {
                if (e != edge && e.IsCollinearDependingOnAngle(edge))
                {
                    if (dir == 1)
                        list.Add(e);
                    else
                        list.Insert(0, e);
                    
                    WireframeVertex opposedVertex = e.OppositeVertex(vertex);

                    // The edge is still recorded, but the walk stops at a vertex already visited,
                    // which ends the recursion on closed loops.
                    if (parsedVertices.Contains(opposedVertex))
                    {
                        break;
                    }

                    getColinearEdgesInDirection(list, e, opposedVertex, dir, ref parsedVertices);
                    return;
                }
            }
        }

        /// <summary>
        /// Get all edges laying on the same direction than the given direction (parallel)
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="edges"></param>
        public static List<WireframeEdge> getAllParallelEdges(Vect3 direction, List<WireframeEdge> edges)
        {
            if (edges == null)
            {
                return new List<WireframeEdge>();
            }

            List<WireframeEdge> res = new List<WireframeEdge>(edges);

            LineSegment3 l1 = new LineSegment3(new Vect3(0,0,0), direction);

            // Iterating backwards lets RemoveAt delete entries without shifting the indices still
            // to be visited. Whether opposite directions count as parallel is up to
            // LineSegment3.IsParallelTo.
            for (int i = res.Count - 1; i >= 0; --i)
            {
                if (!res[i].Segment.IsParallelTo(l1))
                    res.RemoveAt(i);
            }

            return res;
        }
        

        /// <summary>
        /// Unit direction opposite the face normals. With only one face it is minus that face's
        /// normal; with both it is minus their sum. When the two normals nearly cancel (sum shorter
        /// than 0.0001) it falls back to minus fac1's normal.
        /// </summary>
        public static Vect3 Bisectrix(WireframeEdge ed, WireframeFace fac1, WireframeFace fac2)
        {
            Vect3 temp;
            if (fac1 == null && fac2 != null)
                temp = -fac2.Normal;
            else if (fac2 == null && fac1 != null)
                temp = -fac1.Normal;
            else
            {
                temp = -fac1.Normal - fac2.Normal;
                if (temp.Length <= 0.0001)
                    temp = -fac1.Normal;
            }
            temp.Normalize();
            return temp;
        }
        /// <summary>
        /// Direction perpendicular to the edge within the face plane. It probes the point one
        /// res-length from the edge midpoint and flips res when that point is not in the face
        /// polygon, so the result points into the face when the face is wide enough there.
        /// </summary>
        public static Vect3 VectAlongFace(WireframeEdge edge, WireframeFace face)
        {
            Vect3 vec = edge.Direction;
            vec.Normalize();
            Vect3 res = Vect3.Cross(vec, face.Normal);
            Vect3 tmpPt = res + (edge.StartVertex.Coords + edge.EndVertex.Coords) / 2;

            if (!face.Polygon3D.ContainsPoint(tmpPt))
                res = -res;
            return res;
        }
        /// <summary>
        /// Extends the first segment that Intersect reports as overlapping, or appends the new one
        /// when none does. Only that one segment grows, even if the new one reaches others.
        /// </summary>
        public static void Merge(this List<AbreitedSegment> segments, AbreitedSegment segment)
        {
            int i = 0;
            for (; i < segments.Count && !segment.Intersect(segments[i]); i++){}
            if (i < segments.Count)
                segments[i].Extend(segment);
            else
                segments.Add(segment);
        }
        /// <summary>
        /// Sorting after all merges uses AbreitedSegment's own ordering.
        /// </summary>
        public static void Merge(this List<AbreitedSegment> segments, List<AbreitedSegment> extra)
        {
            foreach (AbreitedSegment segment in extra)
                Merge(segments, segment);
            segments.Sort();
        }
        /// <summary>
        /// Limits the first segment's StartOffset to its distance from left and the last segment's
        /// EndOffset to its distance to right. Example: Start 10, StartOffset 15, left 0 gives
        /// StartOffset 10.
        /// </summary>
        public static void ClampOffsets(this List<AbreitedSegment> segments, double left, double right)
        {
            if (segments.Count > 0)
            {
                AbreitedSegment segment = segments[0];
                segment.StartOffset = Math.Min(segment.StartOffset, segment.Start - left);
                segment = segments[segments.Count - 1];
                segment.EndOffset = Math.Min(segment.EndOffset, right - segment.End);
            }
        }
        /// <summary>
        /// Flattens each segment into two positions, start minus StartOffset and end plus
        /// EndOffset, so the list alternates begin, end. Example: Start 10, End 20, both offsets 2
        /// give 8 and 22.
        /// </summary>
        public static List<double> ToSubdivisions(this List<AbreitedSegment> segments)
        {
            List<double> subdivisions = new List<double>();
            foreach (AbreitedSegment segment in segments)
            {
                subdivisions.Add(segment.Start - segment.StartOffset);
                subdivisions.Add(segment.End + segment.EndOffset);
            }
            return subdivisions;
        }
        /// <summary>
        /// Trims an alternating begin/end list to [min, max] and brackets it with min and max.
        /// Example: [−5, 2, 4, 6, 9, 12] with min 0 and max 10 becomes [0, 0, 2, 4, 6, 9, 10, 10].
        /// </summary>
        public static void Clamp(this List<double> subdivisions, double min, double max)
        {
            // Whole pairs are dropped while their end lies at or below min (within 0.00001).
            while (subdivisions.Count >= 2 && subdivisions[1] < min + 0.00001)
            {
                subdivisions.RemoveAt(0);
                subdivisions.RemoveAt(0);
            }
            if (subdivisions.Count >= 2 && subdivisions[0] < min)
                subdivisions[0] = min;

            int i = 0;
            // Finds the first entry after index 0 not below max − 0.00001, lowers it to max, and
            // removes everything after it.
            for (; i + 1 < subdivisions.Count && subdivisions[i+1] < max - 0.00001; i++) {}

            if (i + 1 < subdivisions.Count && subdivisions[i + 1] > max)
                subdivisions[i + 1] = max;
            
            i += 2;
            while (i < subdivisions.Count)
                subdivisions.RemoveAt(i);

            subdivisions.Insert(0, min);
            subdivisions.Add(max);
        }
        /// <summary>
        /// Signed angle from v1 to v2, for unit vectors. It is positive when the z of their 3D
        /// cross product is positive, a counter-clockwise turn, and negative otherwise, so opposite
        /// vectors give −π. Example: (1,0) to (0,1) gives π/2.
        /// </summary>
        public static double OrientedAngle(Vect2 v1, Vect2 v2)
        {
            double angle = Math.Acos(Clamp(Vect2.Dot(v2, v1), -1.0, 1.0));
            if (Vect3.Cross(new Vect3(v1, 0f), new Vect3(v2, 0f)).z > 0f)
                return angle;
            else
                return -angle;
        }
        /// <summary>
        /// GlmSharp twin of the Vect2 overload, with the same sign rule and the same need for unit
        /// vectors.
        /// </summary>
        public static double OrientedAngle(vec2 v1, vec2 v2)
        {
            double angle = Math.Acos(Clamp(vec2.Dot(v2, v1), -1.0, 1.0));
            if (vec3.Cross(new vec3(v1), new vec3(v2)).z > 0f)
                return angle;
            else
                return -angle;
        }
        /// <summary>
        /// Squared distance to the closest point of the segment; the projection parameter is
        /// clamped to [0, 1]. Example: point (5,3,0) and segment (0,0,0)–(4,0,0) give t = 20/16,
        /// clamped to 1, so distance² = 1 + 9 = 10.
        /// </summary>
        public static double PointSegmentDistanceSquared(this Vect3 point, Vect3 start, Vect3 end)
        {
            double l2 = (end - start).LengthSquared;
            if (l2 == 0)
                return (point - start).LengthSquared;
            double t = ((point.x - start.x) * (end.x - start.x) + (point.y - start.y) * (end.y - start.y) + (point.z - start.z) * (end.z - start.z)) / l2;
            t = Clamp(t, 0, 1);
            var projection = new Vect3(start.x + t * (end.x - start.x),
                                start.y + t * (end.y - start.y),
                                start.z + t * (end.z - start.z));
            return (point - projection).LengthSquared;
        }

        public static double Clamp(double value, double min, double max)
        {
            if (value < min)
                return min;
            if (value > max)
                return max;
            return value;
        }

        /// <summary>
        /// Carries a lock change from node into the sash lock roots of covering faces, visiting
        /// neighbours depth-first with covFaceTreated as the visited set. A face with no parent
        /// sash returns before being marked. The node is moved into the sash's local frame and kept
        /// only if the sash root holds at least one of its planes. If neither plane is held, the
        /// walk stops at that face.
        /// </summary>
        public static void LockCorrespondingSashDimension(LockDimensionNode node, bool isLocked, WireframeCoveringFace currentCovFace, ref HashSet<WireframeCoveringFace> covFaceTreated, bool vertical, List<WireframeVertex> movingVertices, List<Vect3> offsets)
        {
            if (currentCovFace.GetParentSash() == null)
                return;
            LockDimensionRoot root = vertical ? currentCovFace.GetParentSash().VerticalRoot : currentCovFace.GetParentSash().HorizontalRoot;

            covFaceTreated.Add(currentCovFace);
            Matrix4x4 transformTable = currentCovFace.GetParentSash().GetMatrixCoordinateSystemFromNormal().Inverse;
            LockDimensionNode nodeTransformed = node.HomogenTransformed(transformTable);

            
            Plane3 plane1 = nodeTransformed.Plane1;
            Plane3 plane2 = nodeTransformed.Plane2;
            
            // A plane of the node that the root does not hold is replaced by whichever root plane
            // the node does hold, so the rebuilt node fits the sash root's span.
            if (! root.containsParallel(nodeTransformed.Plane1))
            {
                if (! root.containsParallel(nodeTransformed.Plane2))
                    return;
                plane1 = nodeTransformed.containsParallel(root.Plane1) ? root.Plane1 : root.Plane2;
            }
            else if (! root.containsParallel(nodeTransformed.Plane2))
                plane2 = nodeTransformed.containsParallel(root.Plane1) ? root.Plane1 : root.Plane2;
                
            LockDimensionNode newNode = new LockDimensionNode(plane1, plane2, nodeTransformed.Orientation);

            // The lock is applied, and the root's nodes updated with the moving vertices, only
            // when the new node is tied to this face's vertices or already exists in the root.
            if (newNode.isLinkedWith(currentCovFace.Vertices, transformTable) || root.getEqualNode(newNode) != null)
            {
                root.LockDimension(newNode, isLocked);
                root.updateNodes(movingVertices, offsets, transformTable);
            }
            

            // Neighbours are visited even when this face's root was not changed, so the lock can
            // still reach faces further away.
            foreach (WireframeCoveringFace coveringFace in currentCovFace.GetNeighbors(currentCovFace.WireframeModel.CoveringFaces))
            {
                if (! covFaceTreated.Contains(coveringFace))
                    LockCorrespondingSashDimension(node, isLocked, coveringFace, ref covFaceTreated, vertical, movingVertices, offsets);
            }
        }

        /// <summary>
        /// Reduces the moving vertices to distinct moving planes. A vertex starts a new plane,
        /// through itself with normal along its movement, unless it already lies on one. Each plane
        /// keeps the movement of the vertex that created it. Sash vertices on those planes are then
        /// collected from the topmost covering face of every covering face touched. Results are
        /// appended to the ref lists, not written over them.
        /// </summary>
        public static void ComputeSashVertexToMoveAndDirections(List<WireframeVertex> listVertexToMove, List<Vect3> listDirections, ref List<WireframeVertex> listSashVertexToMove, ref List<Vect3> listSashDirections, ref HashSet<WireframeCoveringFace> covFaceTreatedSash)
        {
            List<Plane3> movingPlanes = new List<Plane3>();
            List<Vect3> planeMovements = new List<Vect3>();
            HashSet<WireframeCoveringFace> movedCoveringFaces = new HashSet<WireframeCoveringFace>();
            HashSet<WireframeCoveringFace> upmostCoveringFaces = new HashSet<WireframeCoveringFace>();
            
            for (int i = 0; i < listVertexToMove.Count; ++i)
            {
                WireframeVertex currentVertex = listVertexToMove[i];
                Vect3 currentMovement = listDirections[i];
                movedCoveringFaces.UnionWith(currentVertex.CoveringFaces);

                bool helps = false;

                // Plane membership uses LargeTolerance, so vertices moving together in one plane
                // share a single entry.
                foreach (Plane3 plane in movingPlanes)
                {
                    if (plane.ContainsPoint(currentVertex.Coords, ref ApproximateComparer.LargeTolerance))
                    {
                        helps = true;
                        break;
                    }
                }

                if (! helps)
                {
                    movingPlanes.Add(new Plane3(currentVertex.Coords, currentMovement.Normalized));
                    planeMovements.Add(currentMovement);
                }
            }
            

            foreach (WireframeCoveringFace currentCovFace in movedCoveringFaces)
                upmostCoveringFaces.Add(currentCovFace.GetUpmostCoveringFace());

            foreach (WireframeCoveringFace upmostCovFace in upmostCoveringFaces)
                ComputeSashVertexToMoveAndDirectionsRecursive(upmostCovFace.Faces, movedCoveringFaces, movingPlanes, planeMovements, ref listSashVertexToMove, ref listSashDirections, ref covFaceTreatedSash);
        }

        /// <summary>
        /// Walks nested infill grids level by level. For each sash of each face, sash faces with a
        /// non-empty grid form the next level. Each sash vertex shared by two or more faces is
        /// tested against the moving planes. A vertex that passes is recorded with that plane's
        /// movement, and its covering faces are marked. The recursion stops at a level with no
        /// faces.
        /// </summary>
        public static void ComputeSashVertexToMoveAndDirectionsRecursive(HashSet<WireframeFace> facesToCheck, HashSet<WireframeCoveringFace> coveringfacesToIgnore, List<Plane3> movingPlanes, List<Vect3> planeMovements, ref List<WireframeVertex> listSashVertexToMove, ref List<Vect3> listSashDirections, ref HashSet<WireframeCoveringFace> covFaceTreatedSash)
        {
            if (facesToCheck.Count == 0)
                return;

            HashSet<WireframeFace> newFaces = new HashSet<WireframeFace>();
            List<WireframeVertex> processedVertexToMove = new List<WireframeVertex>();
            List<Vect3> processedVertexDirections = new List<Vect3>();

            foreach (WireframeFace currentFace in facesToCheck)
            {
                foreach (WireframeSash currentSash in currentFace.InfillGrid.Sashes)
                {
                    foreach (WireframeFace sashFace in currentSash.Faces)
                    {
                        if (!sashFace.InfillGrid.IsEmpty)
                        {
                            newFaces.Add(sashFace);
                        }
                    }

                    foreach (WireframeVertex sashVertex in currentSash.Verts)
                    {
                        if (sashVertex.FaceCount >= 2)
                        {
                            // Skipped when intersecting coveringfacesToIgnore with the vertex's
                            // covering faces yields the same sequence as those faces.
                            // SequenceEqual compares in order.
                            if (! coveringfacesToIgnore.Intersect(sashVertex.CoveringFaces).SequenceEqual(sashVertex.CoveringFaces))
                            {
                                vec3 min = new vec3(float.MaxValue);
                                vec3 max = new vec3(float.MinValue);

                                foreach (WireframeVertex vert in sashVertex.CoveringFaces.SelectMany(covFace => covFace.Vertices))
                                {
                                    vec3 pos = vert.Coords.ToVec3();
                                    min = vec3.Min(min, pos);
                                    max = vec3.Max(max, pos);
                                }

                                // check if sash part is behind treated stuff AND if bb contains this vertex => add it

                                vec3 pos2 = new vec3((float)sashVertex.Coords.x, (float)sashVertex.Coords.y, (float)sashVertex.Coords.z);
                                // A vertex is matched to at most one plane: the break after
                                // recording stops the search over further planes.
                                for (int index = 0; index < movingPlanes.Count; ++index)
                                {
                                    Plane3 movingPlane = movingPlanes[index];
                                    Vect3 plInfo = planeMovements[index];
                                    vec3 dir = new vec3((float)plInfo.x, (float)plInfo.y, (float)plInfo.z);

                                    float sashDist = vec3.Dot(pos2, dir);
                                    float dmin = vec3.Dot(min, dir);
                                    float dmax = vec3.Dot(max, dir);

                                    // Vertex and box corners are projected onto the movement
                                    // vector, which is not normalized, in float. The vertex must
                                    // sit more than 10 inside the interval between the two corner
                                    // projections, in either order.
                                    if ((dmin < sashDist - 10f && dmax > sashDist + 10f)
                                        || (dmax < sashDist - 10f && dmin > sashDist + 10f))
                                    {
                                        if (movingPlane.ContainsPoint(sashVertex.Coords, ref ApproximateComparer.LargeTolerance))
                                        {
                                            if (NodeCanDoMovement(sashVertex, plInfo))
                                            {
                                                processedVertexToMove.Add(sashVertex);
                                                processedVertexDirections.Add(plInfo);

                                                covFaceTreatedSash.UnionWith(sashVertex.CoveringFaces);
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

            listSashVertexToMove.AddRange(processedVertexToMove);
            listSashDirections.AddRange(processedVertexDirections);

            // Next level: only sash faces found in this pass, with the same planes and ignore set.
            ComputeSashVertexToMoveAndDirectionsRecursive(newFaces, coveringfacesToIgnore, movingPlanes, planeMovements, ref listSashVertexToMove, ref listSashDirections, ref covFaceTreatedSash);
        }

        /// <summary>
        /// True when some edge leaving node points within one degree of movement and is longer than
        /// the movement plus 10, so there is room along it for the move.
        /// </summary>
        private static bool NodeCanDoMovement(WireframeVertex node, Vect3 movement)
        {
            bool res = false;

            foreach (WireframeEdge edge in node.Edges)
            {
                Vect3 edgeDir = edge.OppositeVertex(node).Coords - node.Coords;

                if (Math.Acos((Vect3.Dot(movement.Normalized, edgeDir.Normalized))) < Math.PI / 180.0 && edgeDir.Length > movement.Length + 10.0)
                {
                    res = true;
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Merges the lock trees of the given covering faces into one new tree. Each face's
        /// vertical or horizontal tree is taken, following node.isVertical. The starting pair is
        /// the first tree's root planes, and for each further tree six plane pairs are compared:
        /// the current pair, that tree's pair, and the four cross pairs. The pair with the largest
        /// Distance value becomes current. The new tree takes those planes as its root and contains
        /// every gathered tree. communsCovFaces must not be empty.
        /// </summary>
        public static LockDimensionTree ComputeUnionTree(LockDimensionNode node, HashSet<WireframeCoveringFace> communsCovFaces)
        {
            HashSet<LockDimensionTree> communsTrees = new HashSet<LockDimensionTree>();
            communsCovFaces.ToList().ForEach(delegate (WireframeCoveringFace covFace)
            {
                communsTrees.Add(node.isVertical() ? covFace.VerticalLockDimTree : covFace.HorizontalLockDimTree);
            });
            LockDimensionTree lockTree = communsTrees.First();

            Plane3 plane1 = lockTree.Root.Plane1;
            Plane3 plane2 = lockTree.Root.Plane2;


            // GetRange(1, Count − 1) skips the tree whose planes started the comparison.
            foreach (LockDimensionTree thisTree in communsTrees.ToList().GetRange(1, communsTrees.Count - 1))
            {
                Dictionary<Tuple<Plane3, Plane3>, double> planesDistance = new Dictionary<Tuple<Plane3, Plane3>, double>();
                Tuple<Plane3, Plane3> tuple = new Tuple<Plane3, Plane3>(plane1, plane2);
                double d1 = plane1.Distance(plane2.NearestPointToOrigo);
                planesDistance.Add(tuple, d1);

                Plane3 plane3 = thisTree.Root.Plane1;
                Plane3 plane4 = thisTree.Root.Plane2;
                tuple = new Tuple<Plane3, Plane3>(plane3, plane4);
                double d2 = plane3.Distance(plane4.NearestPointToOrigo);
                // The ContainsKey guards stop Add from throwing when two pairs compare equal, for
                // example when a tree repeats the current planes.
                if (! planesDistance.ContainsKey(tuple))
                    planesDistance.Add(tuple, d2); ;

                tuple = new Tuple<Plane3, Plane3>(plane1, plane3);
                double d5 = plane1.Distance(plane3.NearestPointToOrigo);
                if (!planesDistance.ContainsKey(tuple))
                    planesDistance.Add(tuple, d5);
                double d6 = plane1.Distance(plane4.NearestPointToOrigo);
                tuple = new Tuple<Plane3, Plane3>(plane1, plane4);
                if(! planesDistance.ContainsKey(tuple))
                    planesDistance.Add(new Tuple<Plane3, Plane3>(plane1, plane4), d6);
                double d3 = plane2.Distance(plane3.NearestPointToOrigo);
                tuple = new Tuple<Plane3, Plane3>(plane2, plane3);
                if (! planesDistance.ContainsKey(tuple))
                    planesDistance.Add(new Tuple<Plane3, Plane3>(plane2, plane3), d3);
                double d4 = plane2.Distance(plane4.NearestPointToOrigo);
                tuple = new Tuple<Plane3, Plane3>(plane2, plane4);
                if (!planesDistance.ContainsKey(tuple))
                    planesDistance.Add(new Tuple<Plane3, Plane3>(plane2, plane4), d4);

                // Sorted by descending distance, so First is the pair with the largest distance.
                List<KeyValuePair<Tuple<Plane3, Plane3>, double>> ordered = planesDistance.ToList();
                ordered.Sort(delegate (KeyValuePair<Tuple<Plane3, Plane3>, double> pair1,
                    KeyValuePair<Tuple<Plane3, Plane3>, double> pair2)
                {
                    return pair2.Value.CompareTo(pair1.Value);
                });
                plane1 = ordered.First().Key.Item1;
                plane2 = ordered.First().Key.Item2;
            }


            LockDimensionTree temp = new LockDimensionTree(node.Orientation);
            temp.Root.Plane1 = plane1;
            temp.Root.Plane2 = plane2;

            foreach (LockDimensionTree tree in communsTrees)
                temp.addContainedTree(tree);

            return temp;
        }
        /// <summary>
        /// Projects the two planes' points nearest the origin through projection × view and orders
        /// them on screen. Ordering is by y when the projected segment is vertical and by x
        /// otherwise, so realP1 is the lower or left point. Left and Down give the unit vector from
        /// realP2 to realP1, and other orientations the reverse.
        /// </summary>
        public static void getDirectionMethodCamera(LockDimensionNode node, EOrientation orientation,
            out Vect3 OutDirection, Camera camera)
        {
            Vect3 p1 = node.Plane1.NearestPointToOrigo;
            Vect3 p2 = node.Plane2.NearestPointToOrigo;
            vec3 tmpPt1 = new vec3((float)p1.x, (float)p1.y, (float)p1.z);
            vec3 tmpPt2 = new vec3((float)p2.x, (float)p2.y, (float)p2.z);

            // The vec4 result is turned straight into a vec3 without dividing by w before the
            // comparison.
            tmpPt1 = new vec3(camera.ProjectionMatrix * camera.ViewMatrix * new vec4(tmpPt1, 1));
            tmpPt2 = new vec3(camera.ProjectionMatrix * camera.ViewMatrix * new vec4(tmpPt2, 1));

            Vect3 CamP1 = new Vect3(tmpPt1.x, tmpPt1.y, tmpPt1.z);
            Vect3 CamP2 = new Vect3(tmpPt2.x, tmpPt2.y, tmpPt2.z);

            Vect3 realP1;
            Vect3 realP2;

            LineSegment2 segment = new LineSegment2(CamP1.XY, CamP2.XY);
            if (segment.IsVertical())
            {
                if (CamP1.y > CamP2.y)
                {
                    realP1 = p2;
                    realP2 = p1;
                }
                else
                {
                    realP1 = p1;
                    realP2 = p2;
                }
            }

            else
            {
                if(CamP1.x > CamP2.x)
                {
                    realP1 = p2;
                    realP2 = p1;
                }
                else
                {
                    realP1 = p1;
                    realP2 = p2;
                }
            }
            if (orientation == EOrientation.Left || orientation == EOrientation.Down)
                OutDirection = realP1 - realP2;
            else
                OutDirection = realP2 - realP1;
            OutDirection.NormalizeInplace();
        }

        /// <summary>
        /// Checks orientation of polygon: if Clockwise then returns true, otherwise returns false.
        /// <remarks>Requires 3 or more points in polygon.</remarks>
        /// </summary>
        public static bool IsClockwise(IEnumerable<Vect2> polygon)
        {
            // Adds up the signed turn at each vertex, beginning with the turn at the last point.
            // For a simple polygon the total is ±2π, negative when clockwise. Example:
            // (0,0),(0,1),(1,1),(1,0) turns −π/2 four times, so it is clockwise.
            int length = polygon.Count();
            if (length < 3)
                return true; //default: clockwise orientation
            float Signed = 0;
            Vect2 V1, V2;
            V1 = polygon.ElementAt(length - 2);
            V2 = polygon.ElementAt(length - 1);
            foreach (var Point in polygon)
            {
                // V1 and V2 start at the last two points, so the first turn is measured at the
                // last point toward polygon[0]. Each edge is normalized as OrientedAngle needs.
                Signed += (float)OrientedAngle((V2 - V1).Normalized, (Point - V2).Normalized);
                V1 = V2;
                V2 = Point;
            }
            if (Signed < 0f)
                return true;
            return false;
        }
    }
}
