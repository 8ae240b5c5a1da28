/*
 * Fits a single roof slope between the gutter and ridge edges, whose profiles are circles given by
 * a delta and a radius. The result is stored as DeltaRight offsets on the eave and ridge heights,
 * plus depth deltas. ComputeShapeFromW takes the slope from the W heights and the depth.
 * ComputeShapeFromD takes the D heights and the wireframe depth and lays a common tangent on the
 * two circles. The arithmetic runs in decimal.
 */
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
  public class SingleSlopeShape : SlopeShape
  {
    /// <summary>
    /// Radius differences within this bound count as equal radii in ComputeShapeFromD.
    /// </summary>
    private const decimal Epsilon = 0.0000001m;
    private const decimal SqrtPrecision = 0.000000000000000000000001m;

    public SingleSlopeShape(IBlock b, ObjectParameter dp, BlockDimension d)
      : base(b, dp, d)
    {
    }

    public SingleSlopeShape(IBlock b, ObjectParameter dp, BlockDimension d, BlockDimension e,
      BlockDimension r)
      : base(b, dp, d, e, r)
    {
    }

    /// <summary>
    /// Example: ridge 3000, eave 2200 and depth 800 give atan(1) + π/2 = 3π/4. A zero depth with a
    /// higher ridge divides to infinity in double arithmetic and gives π.
    /// </summary>
    public override double SlopeAngle()
    {
      return System.Math.Atan((mRidgeHeightData.W - mEveHeightData.W) / mDepth.W) + System.Math.PI / 2;
    }

    public override void ComputeShapeFromW()
    {
      ComputeShapeFromW(Ridge, mRidgeHeightData);
    }

    public override void ComputeSymetricShapeFromW()
    {
      ComputeShapeFromW(SymmetricRidge, mSymmetricRidgeHeightData);
    }

    public override void ComputeShapeFromD()
    {
      DoubleVect2 ridge = Ridge;
      ComputeShapeFromD(ref ridge, ref mRidgeHeightData);
      // A single slope has one ridge, so the symmetric ridge height copies the computed one.
      mSymmetricRidgeHeightData.W = mRidgeHeightData.W;
    }

    public override void ComputeSymmetricShapeFromD()
    {
      DoubleVect2 ridge = SymmetricRidge;
      ComputeShapeFromD(ref ridge, ref mSymmetricRidgeHeightData);
      mRidgeHeightData.W = mSymmetricRidgeHeightData.W;
    }

    private void ComputeShapeFromW(DoubleVect2 ridge, BlockDimensionData ridgeHeight)
    {
      DoubleVect2 gutter = Gutter;
      Vect2 depthDeltas = mDepth.UpdateDeltas();
      var slope = new Vect2Dec((decimal)mDepth.W, (decimal)ridgeHeight.W - (decimal)mEveHeightData.W);
      slope.Normalize();

      double eveHeight = mEveHeightData.W;
      mEveHeightData.DeltaRight = (double)EdgeOffset(slope, gutter).y;
      // W is written back after DeltaRight is set, so W keeps its input value whatever that setter
      // does.
      mEveHeightData.W = eveHeight;

      double ridgeHeightValue = ridgeHeight.W;
      ridgeHeight.DeltaRight = (double)EdgeOffset(slope, ridge).y;
      ridgeHeight.W = ridgeHeightValue;

      double depth = mDepth.W;
      mDepth.DeltaRight = depthDeltas.x;
      mDepth.DeltaLeft = depthDeltas.y;
      mDepth.W = depth;
    }

    /// <summary>
    /// The x of the result cancels to zero and its y is the offset. Example: slope (0.6, 0.8),
    /// radius 10 and zero delta give normal (8, -6). The slope scaled by 8/0.6 is (8, 10.667), and
    /// subtracting the normal leaves (0, 16.667), which is the radius over slope.x.
    /// </summary>
    private static Vect2Dec EdgeOffset(Vect2Dec slope, DoubleVect2 edge)
    {
      var normal = new Vect2Dec(slope.y, -slope.x);
      normal *= (decimal)edge.radius;
      normal -= new Vect2Dec(edge.delta);
      Vect2Dec offset = slope * normal.x / slope.x;
      offset -= normal;
      return offset;
    }

    private void ComputeShapeFromD(ref DoubleVect2 ridge, ref BlockDimensionData ridgeHeight)
    {
      DoubleVect2 gutter = Gutter;
      mDepth.W = WireframeDepth;
      Vect2 depthDeltas = mDepth.UpdateDeltas();
      decimal height = (decimal)ridgeHeight.D - (decimal)EveHeight.D;
      var gutterPoint = new Vect2Dec(0.0m, 0.0m);
      var ridgePoint = new Vect2Dec((decimal)mDepth.W, height);
      Vect2Dec gutterCenter = gutterPoint + new Vect2Dec(gutter.delta);
      Vect2Dec ridgeCenter = ridgePoint + new Vect2Dec(ridge.delta);
      decimal radiusDifference = (decimal)ridge.radius - (decimal)gutter.radius;

      Vect2Dec normal;
      // Picks a unit normal n with n·(ridgeCenter − gutterCenter) = −radiusDifference. That makes
      // the line between the two touching points perpendicular to n, so it is a common tangent.
      // This needs the centres to be farther apart than the radius difference. Before Normalize
      // the vector has length |radiusDifference|.
      if (radiusDifference > Epsilon)
      {
        decimal distance = (ridgeCenter - gutterCenter).Length;
        decimal tangentLength = ExtendMath.Sqrt(distance * distance - radiusDifference * radiusDifference, SqrtPrecision);
        decimal side = radiusDifference * tangentLength / distance;
        decimal along = ExtendMath.Sqrt(radiusDifference * radiusDifference - side * side, SqrtPrecision);
        normal = TangentNormal(ridgeCenter - gutterCenter, -along, side);
        if (ExtendMath.Abs(normal.Length) <= Epsilon)
          return;
        normal.Normalize();
      }
      else if (radiusDifference < -Epsilon)
      {
        decimal distance = (ridgeCenter - gutterCenter).Length;
        decimal tangentLength = ExtendMath.Sqrt(distance * distance - radiusDifference * radiusDifference, SqrtPrecision);
        decimal side = -radiusDifference * tangentLength / distance;
        decimal along = ExtendMath.Sqrt(radiusDifference * radiusDifference - side * side, SqrtPrecision);
        normal = TangentNormal(ridgeCenter - gutterCenter, along, side);
        if (ExtendMath.Abs(normal.Length) <= Epsilon)
          return;
        normal.Normalize();
      }
      else
      {
        // Equal radii give a tangent parallel to the line of centres, so the normal is that
        // direction turned a quarter turn counter-clockwise.
        normal = ridgeCenter - gutterCenter;
        normal.Normalize();
        normal = new Vect2Dec(-normal.y, normal.x);
      }

      gutterCenter += normal * (decimal)gutter.radius;
      ridgeCenter += normal * (decimal)ridge.radius;
      Vect2Dec tangent = ridgeCenter - gutterCenter;
      // The tangent is extended to the x of each point, and the heights there become the deltas.
      // Example: zero radii and zero deltas run the tangent through both points, so both deltas
      // are 0.
      Vect2Dec toGutter = tangent * ((gutterPoint - gutterCenter).x / tangent.x);
      Vect2Dec toRidge = tangent * ((ridgePoint - ridgeCenter).x / tangent.x);
      decimal eveDelta = toGutter.y + gutterCenter.y;
      decimal ridgeDelta = toRidge.y + (ridgeCenter.y - ridgePoint.y);
      mEveHeightData.DeltaRight = (double)eveDelta;
      ridgeHeight.DeltaRight = (double)ridgeDelta;
      mDepth.DeltaRight = depthDeltas.x;
      mDepth.DeltaLeft = depthDeltas.y;
    }

    private static Vect2Dec TangentNormal(Vect2Dec centers, decimal along, decimal side)
    {
      Vect2Dec direction = centers;
      direction.Normalize();
      var perpendicular = new Vect2Dec(-direction.y, direction.x);
      direction *= along;
      perpendicular *= side;
      return direction + perpendicular;
    }
  }
}
