using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
    public partial class Static3DFramework
    {
        /// <summary>
        /// True when the point lies on the beam between its ends: the distances to both ends add
        /// up to the beam's length within 0.1, the tolerance of the framework.
        /// </summary>
        private static bool IsPointOnBeam(Vect3 point, StaticBeam beam)
        {
            Vect3 begin = beam.BeginNode.GetPosition();
            Vect3 end = beam.EndNode.GetPosition();
            Vect3 d1 = new Vect3(begin.x - point.x, begin.y - point.y, begin.z - point.z);
            Vect3 d2 = new Vect3(end.x - point.x, end.y - point.y, end.z - point.z);
            Vect3 d3 = new Vect3(begin.x - end.x, begin.y - end.y, begin.z - end.z);
            return System.Math.Abs(d1.Length + d2.Length - d3.Length) < 0.1;
        }
    }
}
