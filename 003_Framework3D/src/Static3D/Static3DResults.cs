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
        public enum ResultType { DisplacementIX, DisplacementIY, StressIX, StressIY }
        public Static3DResults.ResultType Type;
        public string Units;
        public double Value;
        public double Limit;
        public double Ratio;
    }
}
