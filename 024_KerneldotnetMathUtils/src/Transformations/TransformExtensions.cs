/*
 * Extends 2D and 3D transforms to line segments by transforming the start and end points
 * separately and building a new segment from the two results.
 */
using System.Diagnostics.CodeAnalysis;

using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public static class TransformExtensions
    {
        public static LineSegment2 Apply(this Transform2D transform, LineSegment2 segment)
        {
            return new LineSegment2(transform.Apply(segment.Start), transform.Apply(segment.End));
        }

        public static LineSegment3 Apply(this Transform3D transform, LineSegment3 segment)
        {
            return new LineSegment3(transform.Apply(segment.Start), transform.Apply(segment.End));
        }
    }
}
