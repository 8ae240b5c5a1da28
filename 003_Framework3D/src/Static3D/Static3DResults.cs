using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;

namespace Framework3D.Static3D
{ 
    /// <summary>
    /// One checked quantity; Ratio sets Value against Limit, and the code shown does not compute
    /// it.
    /// </summary>
    public class Static3DResults
    {
        public enum ResultType { DisplacementIX, DisplacementIY, StressIX, StressIY,
            // The names that the other files of the framework editor and its Static3D calculation use.
            DeflectionX = DisplacementIX, DeflectionY = DisplacementIY, ConstraintX = StressIX, ConstraintY = StressIY }
        public Static3DResults.ResultType Type;
        public string Units;
        public double Value;
        public double Limit;
        public double Ratio;
    }
}
