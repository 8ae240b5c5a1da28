using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils
{
  /// <summary>
  /// Class containing comparisons with accuracy and some useful methods
  /// Careful, abuse of this class can lead to problems with structrue of some tasks.
  /// </summary>
  public static class BaseMath
  {
    /// <summary>
    /// PI number (1E-14 correct)
    /// </summary>
    [Obsolete("Why not use System.Math.PI instead?", true)]
    public const double PI = System.Math.PI;
    /// <summary>
    /// Two * PI
    /// </summary>
    public const double TwoPI = 2 * System.Math.PI;
    /// <summary>
    /// Half of PI
    /// </summary>
    public const double HalfPI = System.Math.PI / 2;
    /// <summary>
    /// One fourth of Pi
    /// </summary>
    public const double PIOver4 = System.Math.PI / 4;
    /// <summary>
    /// 1 radian in degrees reciproc value
    /// </summary>
    internal const double OneRadianInDegreeReciproc = System.Math.PI / 180.0;
    /// <summary>
    /// 1 degree in radians reciproc value
    /// </summary>
    internal const double OneDegreeInRadianReciproc = 180.0 / System.Math.PI;

    /// <summary>Radians in one degree.</summary>
    public const double DEG2RAD = OneRadianInDegreeReciproc;
    /// <summary>
    /// The constant is used for setting eps if is required
    /// </summary>
    public const double Eps = 0.00001;
    /// <summary>
    /// Small constant for eps 
    /// </summary>
    public const double SmallEps = 0.0000001;
    /// <summary>
    /// Large eps
    /// </summary>
    public const double LargeEps = 0.001;
    /// <summary>
    /// Negative eps
    /// </summary>
    public const double NegEps = -Eps;
    /// <summary>
    /// Precompute sqrt(2)
    /// </summary>
    public const double SqrtTo2 = 1.41421356237309504880;

    /// <summary>
    /// Compares the double to zero, using eps as accuracy measure
    /// i.e.: if(Math.Abs(d) < eps)
    /// </summary>
    /// <param name="d">double to compare</param>
    /// <param name="eps">accuracy</param>
    /// <returns>true if double is zero</returns>
    [Obsolete("Use ApproximateComparer.IsZero()!")]
    public static bool NearZero(double d, double eps)
    {
      // The comparison is strict, so a value with magnitude exactly eps does not count as zero. A
      // NaN input returns false.
      return System.Math.Abs(d) < eps;
    }

    /// <summary>
    /// Compares the vector to vector [0; 0; 0], using eps as accuracy measure
    /// i.e.: if(Math.Abs(v.x) < eps && Math.Abs(v.y) < eps)
    /// </summary>
    /// <param name="v">Vector to compare</param>
    /// <param name="eps">accuracy</param>
    /// <returns>True if both of projected coordinates of v are zero</returns>
    [Obsolete("Use ApproximateComparer.IsZero()!")]
    public static bool NearZero(Vect2 v, double eps)
    {
      // Only x and y are tested. Both must be strictly below eps.
      return (System.Math.Abs(v.x) < eps) && (System.Math.Abs(v.y) < eps);
    }

    /// <summary>
    /// Compares the vector to vector [0; 0; 0], using eps as accuracy measure
    /// i.e.: if(Math.Abs(v.x) < eps && Math.Abs(v.y) < eps && Math.Abs(v.z) < eps)
    /// </summary>
    /// <param name="v">Vector to compare</param>
    /// <param name="eps">accuracy</param>
    /// <returns>True if all coordinates of v are zero</returns>
    [Obsolete("Use ApproximateComparer.IsZero()!")]
    public static bool NearZero(Vect3 v, double eps)
    {
      return (System.Math.Abs(v.x) < eps) && (System.Math.Abs(v.y) < eps) && (System.Math.Abs(v.z) < eps);
    }

    /// <summary>
    /// Convert all of the Vect2's coordinates to absolute values
    /// </summary>
    /// <param name="v">Vector to convert</param>
    /// <returns>
    /// Resulted vector
    /// </returns>
    public static Vect2 AbsPerCoord(Vect2 v)
    {
      return new Vect2(System.Math.Abs(v.x), System.Math.Abs(v.y));
    }

    /// <summary>
    /// Convert all of the Vect3's coordinates to absolute values
    /// </summary>
    /// <param name="v">Vector to convert</param>
    /// <returns>
    /// Resulted vector
    /// </returns>
    public static Vect3 AbsPerCoord(Vect3 v)
    {
      return new Vect3(System.Math.Abs(v.x), System.Math.Abs(v.y), System.Math.Abs(v.z));
    }

    /// <summary>
    /// Moves the values of all coordinates of vector to abs
    /// </summary>
    /// <param name="v">The Vect4 to move to abs</param>
    /// <returns>Moved vector</returns>
    public static Vect4 AbsPerCoord(Vect4 v)
    {
      return new Vect4(System.Math.Abs(v.x), System.Math.Abs(v.y), System.Math.Abs(v.z), System.Math.Abs(v.w));
    }

    /// <summary>
    /// Move the var to absolute value
    /// </summary>
    /// <param name="x">double value</param>
    /// <returns>Absolute value of double</returns>
    public static double AbsPerCoord(double x)
    {
      return System.Math.Abs(x);
    }

    /// <summary>
    /// Convert degree to radian
    /// </summary>
    /// <param name="deg">Degree value</param>
    /// <returns>Degree expressed in rads</returns>
    public static double Deg2Rad(double deg)
    {
      // Worked example: 180 * (PI / 180) = PI, and 90 gives PI / 2.
      return deg * OneRadianInDegreeReciproc;
    }

    /// <summary>
    /// Convert radians to degrees
    /// </summary>
    /// <param name="rad">Rad value</param>
    /// <returns>Radians expressed in degrees</returns>
    public static double Rad2Deg(double rad)
    {
      // Worked example: PI * (180 / PI) = 180. Because of rounding, the product may differ from
      // the exact result in the last bits.
      return rad * OneDegreeInRadianReciproc;
    }

    /// <summary>
    /// Returns the opposite orientation of this (orientation)
    /// </summary>
    /// <param name="orientation">Initial orientation</param>
    /// <returns>
    /// Returns the opposite orientation of this (orientation)
    /// </returns>
    public static Orientation OppositeOrientation(this Orientation orientation)
    {
      // Every value other than Vertical maps to Vertical, so this is an involution only on the two
      // named members.
      return (orientation == Orientation.Vertical) ? Orientation.Horizontal : Orientation.Vertical;
    }

    /// <summary>
    /// Checks whether the t belongs to the segment [s, e]
    /// </summary>
    /// <param name="t">Param</param>
    /// <param name="s">Start of segment</param>
    /// <param name="e">End of segment</param>
    /// <returns>True if t belongs to [s, e]</returns>
    /// <seealso cref="ApproximateComparer"/>
    [Obsolete("Use ApproximateComparer.InInterval()!", true)]
    public static bool Contains(double t, double s, double e)
    {
      return ((s <= t) && (t <= e)) || ((e <= s) && (s <= t)) || ((t <= e) && (e <= s));
    }

    /// <summary>
    /// Calculates center of circle passing through three points
    /// </summary>
    /// <param name="a">1st point</param>
    /// <param name="b">2nd point</param>
    /// <param name="c">3rd point</param>
    /// <returns>Circle center point</returns>
    public static Vect2 CircleCenter(Vect2 a, Vect2 b, Vect2 c)
    {
      // a, b, c -- points
      var x = b.x - a.x;
      // The formula works with offsets from a. The pairs (x, y) and (h, g) are the vectors a->b
      // and a->c.
      var y = b.y - a.y;

      var h = c.x - a.x;
      var g = c.y - a.y;

      // u and ii are the right-hand sides of the two perpendicular-bisector equations, each scaled
      // by 2.
      var u = x * (a.x + b.x) + y * (a.y + b.y);
      var ii = h * (a.x + c.x) + g * (a.y + c.y);

      // k is twice the cross product of (b - a) and (c - b). It is zero exactly when the three
      // points are collinear, and then no unique circle exists.
      var k = 2 * (x * (c.y - b.y) - y * (c.x - b.x));

      // For collinear or coincident points this falls back to the midpoint of a and b, and c is
      // ignored.
      if (ApproximateComparer.Default.IsZero(k))
        return (a + b) / 2.0;

      // Cramer's rule on the bisector system. Example: a(0,0), b(2,0), c(0,2) gives u = 4, ii = 4,
      // k = 8, so the centre is (1, 1).
      var resultBaseX = (g * u - y * ii) / k;
      var resultBaseY = (x * ii - h * u) / k;

      var result = new Vect2(
        resultBaseX,
        resultBaseY
      );

      return result;
    }

    /// <summary>
    /// Asins the specified x, but clamps x to [-1; 1] interval before 
    /// processing
    /// </summary>
    /// <param name="x">angle in radians</param>
    /// <returns>displacement</returns>
    public static double AsinSafe(double x)
    {
      // Clamping keeps arguments that drift just outside [-1, 1] through rounding from producing
      // NaN. For example, 1.0000000001 gives PI / 2. A NaN argument still yields NaN.
      return System.Math.Asin(System.Math.Min(1.0, System.Math.Max(-1.0, x)));
    }

    /// <summary>
    /// Acoses the specified x, but clamps x to [-1; 1] interval before 
    /// processing
    /// </summary>
    /// <param name="x">angle in radians</param>
    /// <returns>displacement</returns>
    public static double AcosSafe(double x)
    {
      // The same clamp as AsinSafe. For example, -1.0000001 gives PI.
      return System.Math.Acos(System.Math.Min(1.0, System.Math.Max(-1.0, x)));
    }

    /// <summary>
    /// Returns vector of sin and cos in que order {sin, cos};
    /// </summary>
    /// <param name="a">Angle in radians</param>
    /// <returns>Vector of cos in order: {sin, cos}</returns>
    public static Vect2 SinCos(double a)
    {
      return new Vect2(System.Math.Sin(a), System.Math.Cos(a));
    }

    /// <summary>
    /// Returns vector of sin and cos in que order {cos, sin};
    /// </summary>
    /// <param name="a">Angle in radians</param>
    /// <returns>Vector of cos in order: {cos, sin};</returns>
    public static Vect2 CosSin(double a)
    {
      return new Vect2(System.Math.Cos(a), System.Math.Sin(a));
    }

    /// <summary>
    /// Swapts the specified a and b
    /// </summary>
    /// <typeparam name="T">Any datatype</typeparam>
    /// <param name="a">The first entity</param>
    /// <param name="b">The second entity</param>
    public static void Swap<T>(ref T a, ref T b)
    {
      T tmp = a;
      a = b;
      b = tmp;
    }

    /// <summary>
    /// finds min of three values
    /// </summary>
    /// <param name="a">1st value</param>
    /// <param name="b">2nd value</param>
    /// <param name="c">3rd value</param>
    /// <returns>Min of three given values</returns>
    public static double Min(double a, double b, double c)
    {
      return System.Math.Min(System.Math.Min(a, b), c);
    }

    /// <summary>
    /// Finds the maximum one of three values
    /// </summary>
    /// <param name="a">1st value</param>
    /// <param name="b">2nd value</param>
    /// <param name="c">3rd value</param>
    /// <returns>Max of three given values</returns>
    public static double Max(double a, double b, double c)
    {
      return System.Math.Max(System.Math.Max(a, b), c);
    }

    /// <summary>
    /// Maxes the specified a, b, c and d.
    /// </summary>
    /// <param name="a">a</param>
    /// <param name="b">The b.</param>
    /// <param name="c">The c.</param>
    /// <param name="d">The d.</param>
    /// <returns>The maximum number</returns>
    public static double Max(double a, double b, double c, double d)
    {
      return System.Math.Max(System.Math.Max(System.Math.Max(a, b), c), d);
    }

    /// <summary>
    /// Finds the minimum one of four values
    /// </summary>
    /// <param name="a">a value</param>
    /// <param name="b">b value</param>
    /// <param name="c">c value</param>
    /// <param name="d">d value</param>
    /// <returns>
    /// Min of four given values
    /// </returns>
    public static double Min(double a, double b, double c, double d)
    {
      return System.Math.Min(System.Math.Min(System.Math.Min(a, b), c), d);
    }

    /// <summary>
    /// Gets signed area of this polygon.
    /// </summary>
    /// <returns>Signed area of polygon</returns>
    public static double SignedPolygonAreaLastNotRepeated(this IList<Vect2> polyVertices)
    {
      double res = 0.0;
      // vertexCount is the last index. The edge out of the final vertex wraps back to vertex 0, so
      // the input must not repeat the first vertex at the end. If it does, that extra edge has
      // zero length and adds 0, so the result is unchanged.
      int vertexCount = polyVertices.Count - 1;
      for (int i = 0; i != polyVertices.Count; ++i)
      {
        var prevVertex = polyVertices[i];
        var nextVertex = i < vertexCount ? polyVertices[i + 1] : polyVertices[0];
        // This is the shoelace term. Example with the unit square (0,0),(1,0),(1,1),(0,1): the
        // terms are 0, 1, 1, 0, the sum is 2, and the result is +1. A positive result means
        // counterclockwise in a y-up frame. An empty list gives 0.
        res += prevVertex.x * nextVertex.y - nextVertex.x * prevVertex.y;
      }
      return res * 0.5;
    }

    /// <summary>
    /// Calculates the circumference of a polygon. 
    /// Only [0...size-1] points are considered.
    /// </summary>
    /// <param name="polyVertices">Polygon to consider</param>
    /// <returns>Polygon circumference</returns>
    public static double PolygonCircumferenceLastNotRepeated(this IList<Vect2> polyVertices)
    {
      double result = 0;
      int vertexCount = polyVertices.Count - 1;
      for (int i = 0; i != polyVertices.Count;  ++i)
      {
        var prevVertex = polyVertices[i];
        var nextVertex = i < vertexCount ? polyVertices[i + 1] : polyVertices[0];
        // The final iteration adds the closing edge from the last vertex back to vertex 0. An
        // empty list gives 0, and a single vertex gives 0.
        result += Vect2.Distance(ref prevVertex, ref nextVertex);
      }

      return result;
    }

    /// <summary>
    /// Gets signed area of this polygon.
    /// </summary>
    /// <returns>Signed area of polygon</returns>
    public static double SignedPolygonAreaLastNotRepeated(this Vect2[] polyVertices)
    {
      double res = 0.0;
      int vertexCount = polyVertices.Length - 1;
      for (int i = 0; i != polyVertices.Length; ++i)
      {
        var prevVertex = polyVertices[i];
        var nextVertex = i < vertexCount ? polyVertices[i + 1] : polyVertices[0];
        // This array overload must stay identical to the IList overload, including the wrap to
        // index 0 on the last vertex.
        res += prevVertex.x * nextVertex.y - nextVertex.x * prevVertex.y;
      }
      return res * 0.5;
    }

    /// <summary>
    /// Calculates the circumference of a polygon. 
    /// Only [0...size-1] points are considered.
    /// </summary>
    /// <param name="polyVertices">Polygon to consider</param>
    /// <returns>Polygon circumference</returns>
    public static double PolygonCircumferenceLastNotRepeated(this Vect2[] polyVertices)
    {
      double result = 0;
      int vertexCount = polyVertices.Length - 1;
      for (int i = 0; i != polyVertices.Length; ++i)
      {
        var prevVertex = polyVertices[i];
        var nextVertex = i < vertexCount ? polyVertices[i + 1] : polyVertices[0];
        // The array counterpart of the IList overload. The closing edge is added on the last
        // iteration.
        result += Vect2.Distance(ref prevVertex, ref nextVertex);
      }

      return result;
    }


    /// <summary>
    /// Converts the radian value to string with degrees accuracy and 
    /// adds degree sign in the end of the string
    /// </summary>
    /// <param name="radValue">double variable</param>
    /// <returns>String with degrees value</returns>
    public static string Rad2DegString(double radValue)
    {
      // Math.Round without a mode rounds halves to even, so 0.5 degrees prints as 0 and 1.5
      // degrees as 2.
      return System.Math.Round(BaseMath.Rad2Deg(radValue)) + "°";
    }

    /// <summary>
    /// Returns axis alone which trust to maximum absolute coordinate of vector
    /// </summary>
    /// <param name="v">Vector to investigate</param>
    /// <returns>Returns axis respectively absolute values of coordinates of given vector</returns>
    public static Axis GetMaxCoordAxis(ref Vect3 v)
    {
      var x = Math.Abs(v.x);
      var y = Math.Abs(v.y);
      var z = Math.Abs(v.z);

      // On ties the later axis wins. For example, |x| == |z| returns Z, and |x| == |y| > |z|
      // returns Y.
      if (x > y)
      {
        return (x <= z) ? Axis.Z : Axis.X;
      }

      return (y <= z) ? Axis.Z : Axis.Y;
    }

    /// <summary>
    /// Returns axis alone which trust to maximum absolute coordinate of vector
    /// </summary>
    /// <param name="v">Vector to investigate</param>
    /// <param name="positiveMaxCoord">indicates that coordinate with maximum value has positive value</param>
    /// <returns>Returns axis respectively absolute values of coordinates of given vector</returns>
    public static Axis GetMaxCoordAxis(ref Vect3 v, out bool positiveMaxCoord)
    {
      var x = Math.Abs(v.x);
      var y = Math.Abs(v.y);
      var z = Math.Abs(v.z);

      // Ties resolve the same way, toward the later axis. A zero vector returns Z with
      // positiveMaxCoord false, because the tests are strict.
      if (x > y && x > z)
      {
        positiveMaxCoord = (v.x > 0);
        return Axis.X;
      }

      if (y > z)
      {
        positiveMaxCoord = (v.y > 0);
        return Axis.Y;
      }

      positiveMaxCoord = (v.z > 0);
      return Axis.Z;
    }

    /// <summary>
    /// Fits the maxSize size to maximally fit the preferredSize (keepin it's
    /// aspect ratio) and chooses the maximum of those scale factors.
    /// </summary>
    /// <param name="maxSize">Max available size</param>
    /// <param name="preferredSize">Size that we prefer, but can have whatever 
    /// size we want.</param>
    /// <returns>
    /// Maximal size having the perfered size ratio and fittijng into maxSize
    /// </returns>
    public static Vect2 FitInSize(Vect2 maxSize, Vect2 preferredSize)
    {
      var scale = BaseMath.GetSizeFittingScale(maxSize, preferredSize);

      return preferredSize * scale;
    }

    /// <summary>
    /// Calculates the size-fitting scale.
    /// </summary>
    /// <param name="maxSize">Available size for us</param>
    /// <param name="preferredSize">Size we would prefere to have, 
    /// but can be whatever we wish</param>
    /// <returns>Scale for perfered size to maximally fit into the max avail. size</returns>
    public static double GetSizeFittingScale(Vect2 maxSize, Vect2 preferredSize)
    {
      // Example: maxSize (200, 100) and preferred (50, 50) give xScale 0.25 and yScale 0.5. The
      // scale is 1 / 0.5 = 2, so FitInSize returns (100, 100), limited by the tighter axis.
      var xScale = preferredSize.x / maxSize.x;

      var yScale = preferredSize.y / maxSize.y;

      return 1 / System.Math.Max(xScale, yScale);
    }

    /// <summary>
    /// Returns opposite side indenpedent from the given side
    /// </summary>
    /// <param name="side">Initial side</param>
    /// <returns>Opposite side</returns>
    public static Side OppositeSide(this Side side)
    {
      // Every value other than Left maps to Left.
      return (side == Side.Left) ? Side.Right : Side.Left;
    }

    /// <summary>
    /// Checks whether the polygon is convex
    /// </summary>
    /// <param name="vertices">The vertices of tested polygon</param>
    public static bool IsConvexPolygonLastNotRepeated(this Vect2[] vertices)
    {
      // There is one extra slot. It repeats the first edge so that the pair (closing edge, first
      // edge) is also tested. The vertices must not repeat the first vertex at the end, and an
      // empty array throws in vertices.Last().
      Vect2[] prevCurrNextEdgeDirections = new Vect2[vertices.Length + 1];
      for (int i = 0; i < vertices.Length - 1; i++)
      {
        prevCurrNextEdgeDirections[i] = vertices[i + 1] - vertices[i];
      }
      prevCurrNextEdgeDirections[vertices.Length - 1] = vertices[0] - vertices.Last();
      prevCurrNextEdgeDirections[vertices.Length]= prevCurrNextEdgeDirections[0];

      var initialCross = Vect2.Cross(ref prevCurrNextEdgeDirections[0], ref prevCurrNextEdgeDirections[1]);
      // Each consecutive edge pair's cross product is compared in sign with the first nonzero one. The
      // polygon is rejected only when a product is strictly opposite in sign, so collinear pairs
      // with a cross of 0 are accepted.
      for (int i = 1; i < prevCurrNextEdgeDirections.Length - 1; i++)
      {
        var cross = Vect2.Cross(ref prevCurrNextEdgeDirections[i], ref prevCurrNextEdgeDirections[i + 1]);
        if (cross*initialCross < 0.0)
        {
          return false;
        }
        if (initialCross == 0.0)
        {
          initialCross = cross;
        }
      }

      return true;
    }

    /// <summary>
    /// Rounds the specified a to a number of decimals
    /// </summary>
    /// <param name="a">The value to round</param>
    /// <param name="decimals">Amount of decimals</param>
    /// <returns>Rounded number</returns>
    public static double R(double a, int decimals = 2)
    {
      // Midpoints round to even, so R(2.675) depends on binary representation and R(0.125, 2)
      // gives 0.12.
      return System.Math.Round(a, decimals);
    }

  }
}
