/*
 * Defines flags for how two intersecting elements touch, and an enumeration of the kind of
 * geometry an intersection yields.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;

namespace Kernel.dotnet.MathUtils.Geometry
{
    /// <summary>
    /// Each flag is a distinct bit, so flags combine freely. Any is 1|2|4|8|16|32 = 63, which is
    /// all six bits together.
    /// </summary>
    [Flags]
    public enum IntersectionInfo
    {
        Nothing = 0,
        EndPointOnInnerPoint = 1 << 0,
        InnerPointOnEndPoint = 1 << 1,
        EndPointOnEndPoint = 1 << 2,
        CommonLine = 1 << 3,
        CommonCircle = 1 << 4,
        Tangent = 1 << 5,
        Any = EndPointOnInnerPoint | InnerPointOnEndPoint | EndPointOnEndPoint | CommonLine | CommonCircle | Tangent,
    }

    public enum IntersectionType
    {
        /// <summary>
        /// Undefined is -1, which keeps it distinct from None (0).
        /// </summary>
        Undefined = -1,
        None = 0,
        Point = 1,
        Line = 2,
        LineSegment = 3,
        Ray = 4,
        Circle = 5,
        Arc = 6,
        Plane = 7,
        // The names that the other files of the framework editor and its Static3D calculation use.
        SINGLEPOINT = Point,
        /// <summary>
        /// Both aliases share the value 1 with Point, so they compare equal to it, and ToString may
        /// print any of the three names.
        /// </summary>
        Vector = Point
    }
}
