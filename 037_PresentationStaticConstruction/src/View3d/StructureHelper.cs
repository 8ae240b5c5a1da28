/*
 * Samples a circle of the given radius around the origin at equal angle steps.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.View3d
{
    static class StructureHelper
    {
        public static List<GlmSharp.vec2> CreateCirclePrismBase(int segments, float radius)
        {
            List<GlmSharp.vec2> points = new List<GlmSharp.vec2>();
            float fullCircle = (float)(Math.PI * 2);
            float angle = 0.0f;
            float increment = fullCircle / segments;
            // Runs segments + 1 times, so the last point repeats the first and closes the ring; 4
            // segments give (r,0), (0,r), (-r,0), (0,-r) and (r,0), up to float rounding.
            for (int i = 0; i <= segments; i++)
            {
                float x = (float)(radius * Math.Cos(angle));
                float y = (float)(radius * Math.Sin(angle));
                points.Add(new GlmSharp.vec2(x, y));
                angle += increment;
            }
            return points;
        }
    }
}
