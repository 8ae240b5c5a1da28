using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils
{
  /// <summary>
  /// Defines the static class <code>SimplePolygon2s</code>, that defines a couple
  /// of well-known simple polygons.
  /// </summary>
  public static class SimplePolygon2s
  {
    /// <summary>
    /// Creates a square of width <code>width</code>, starting at (0,0)
    /// </summary>
    public static SimplePolygon2 Square(double width = 100)
    {
      // Delegates to Rectangle with equal sides.
      return Rectangle(Vect2.Zero, width, width);
    }

    /// <summary>
    /// Creates a square of width <code>width</code>, starting at <code>origin</code>
    /// </summary>
    public static SimplePolygon2 Square(Vect2 origin, double width = 100)
    {
      return Rectangle(origin, width, width);
    }

    /// <summary>
    /// Creates a rectangle of width <code>width</code> and height <code>height</code>, starting at (0,0)
    /// </summary>
    public static SimplePolygon2 Rectangle(double width = 100, double height = 100)
    {
      return Rectangle(Vect2.Zero, width, height);
    }

    /// <summary>
    /// Creates a rectangle of width <code>width</code> and height <code>height</code>, starting at <code>origin</code>
    /// </summary>
    public static SimplePolygon2 Rectangle(Vect2 origin, double width = 100, double height = 100)
    {
      var xDim = new Vect2(width, 0);
      var yDim = new Vect2(0, height);

      // The vertices run origin, +x, +x+y, +y, which is counterclockwise for positive sizes. The
      // first vertex is not repeated at the end, unlike RegularNGon and RegularStar.
      return new SimplePolygon2(new[] 
        {
          origin,
          origin + xDim,
          origin + xDim + yDim,
          origin + yDim,
        });
    }

    /// <summary>
    /// Creates a regular N-gon with radius = 50
    /// </summary>
    /// <param name="n">Amount of corners</param>
    /// <param name="radius">Radius of circumscribed circle</param>
    /// <returns>Regular N-gon</returns>
    public static SimplePolygon2 RegularNGon(int n = 3, double radius = 50)
    {
      return RegularNGon(Vect2.Zero, n, radius);
    }

    /// <summary>
    /// Creates a regular N-gon with the given center and radius = 50
    /// </summary>
    /// <param name="center">Center of the regular N-gon</param>
    /// <param name="n">Amount of corners</param>
    /// <param name="radius">Radius of circumscribed circle</param>
    /// <returns>Regular N-gon</returns>
    public static SimplePolygon2 RegularNGon(Vect2 center, int n = 3, double radius = 50)
    {
      var vertices = new List<Vect2>(n + 1);
      // Example: n = 4 gives a step of PI / 2. n = 0 divides to infinity, adds no vertices, and
      // then throws on vertices[0].
      var stepAngle = BaseMath.TwoPI / n;
      var angle = 0.0;

      for (int i = 0; i < n; i++)
      {
        // The first vertex is at angle 0, and each next vertex is one step further.
        var polarPoint = new PolarCoords(angle, radius);

        vertices.Add(center + polarPoint.ToCartesian());

        angle += stepAngle;
      }

      // Repeating the first vertex closes the ring, which matches the true flag passed to
      // SimplePolygon2.
      vertices.Add(vertices[0]);

      return new SimplePolygon2(vertices, true);
    }

    /// <summary>
    /// Creates a regular star
    /// </summary>
    /// <param name="nCorners">corners amount</param>
    /// <param name="radiusOfInnerCircle">Radius of inner circle</param>
    /// <param name="radiusOfOuterCircle">Radius of outer circle</param>
    /// <returns>Regular N-prong-gon star</returns>
    public static SimplePolygon2 RegularStar(int nCorners, double radiusOfInnerCircle = 50, double radiusOfOuterCircle = 100)
    {
      return RegularStar(Vect2.Zero, nCorners, radiusOfInnerCircle, radiusOfOuterCircle);
    }

    /// <summary>
    /// Creates a regular star
    /// </summary>
    /// <param name="center">Center of the regular star</param>
    /// <param name="nCorners">corners amount</param>
    /// <param name="radiusOfInnerCircle">Radius of inner circle</param>
    /// <param name="radiusOfOuterCircle">Radius of outer circle</param>
    /// <returns>Regular N-prong-gon star</returns>
    public static SimplePolygon2 RegularStar(Vect2 center, int nCorners = 3, double radiusOfInnerCircle = 50, double radiusOfOuterCircle = 100)
    {
      // Tolerant check: an inner radius exceeding the outer one only by less than accuracy is
      // accepted.
      if (ApproximateComparer.Default.IsGreater(radiusOfInnerCircle, radiusOfOuterCircle))
      {
        throw new ArgumentOutOfRangeException("radiusOfInnerCircle", radiusOfInnerCircle, "Radius of inner circle must be less or equal than radius of outer circle");
      }

      // Equal radii would produce doubled collinear vertices, so a plain n-gon is built instead.
      if (ApproximateComparer.Default.Equals(radiusOfInnerCircle, radiusOfOuterCircle))
      {
        //outer circle == inner circle => create N-gon
        return RegularNGon(center, nCorners, radiusOfInnerCircle);
      }

      // Capacity is one outer and one inner vertex per corner, plus the closing copy.
      var vertices = new List<Vect2>(nCorners * 2 + 1);
      const double k2Pi = BaseMath.TwoPI;

      var stepAngle = k2Pi / nCorners;
      var halfStepAngle = stepAngle / 2.0;
      var angle = 0.0;
      for (int i = 0; i < nCorners; i++)
      {
        var polarOuterCircle = new PolarCoords(angle, radiusOfOuterCircle);
        // Each inner vertex sits halfway between two outer tips. For example, 5 corners give a 72
        // degree step and inner points at 36, 108, 180, and so on.
        var polarInnerCircle = new PolarCoords(angle + halfStepAngle, radiusOfInnerCircle);

        vertices.Add(center + polarOuterCircle.ToCartesian());
        vertices.Add(center + polarInnerCircle.ToCartesian());

        angle += stepAngle;
      }

      // Close the ring by repeating the first outer tip.
      vertices.Add(vertices[0]);

      return new SimplePolygon2(vertices, true);
    }
  }
}
