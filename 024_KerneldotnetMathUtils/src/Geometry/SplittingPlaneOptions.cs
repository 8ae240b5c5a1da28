/*
 * Enumerates the options for choosing a splitting plane.
 */
using System;

namespace Kernel.dotnet.MathUtils.Geometry
{
    public enum SplittingPlaneOptions
    {
        Column1,
        Column2,
        Column3,
        Random,
        Random2
    }
}
