/*
 * Builds the rotation that turns the z axis onto a given direction, and tests whether a point lies
 * on a beam's segment by comparing distances to its ends.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
    public partial class Static3DFramework
    {
        /// <summary>
        /// The rotation that turns the z axis, along which the scene's cylinders and prisms are
        /// built, onto the direction.
        /// </summary>
        public static mat4 Orientation(vec3 direction)
        {
            vec3 z = new vec3(0f, 0f, 1f);
            vec3 d = direction.NormalizedSafe;
            vec3 axis = vec3.Cross(z, d);
            // For unit vectors the cross product's length is the sine and the dot product the
            // cosine of the angle between them; for d = (1,0,0) the axis is (0,1,0), sin 1, cos 0,
            // giving a quarter turn.
            float sin = axis.Length, cos = vec3.Dot(z, d);
            // With a near-zero axis the direction is parallel or opposite to z and the axis cannot
            // be normalised.
            if (sin < 1e-6f)
                return cos >= 0 ? mat4.Identity : mat4.RotateX((float)System.Math.PI);
            return mat4.Rotate((float)System.Math.Atan2(sin, cos), axis / sin);
        }

        private static bool IsPointOnBeam(Vect3 point, StaticBeam beam)
        {
            Vect3 begin = beam.BeginNode.GetPosition();
            Vect3 end = beam.EndNode.GetPosition();
            Vect3 d1 = new Vect3(begin.x - point.x, begin.y - point.y, begin.z - point.z);
            Vect3 d2 = new Vect3(end.x - point.x, end.y - point.y, end.z - point.z);
            Vect3 d3 = new Vect3(begin.x - end.x, begin.y - end.y, begin.z - end.z);
            // On the segment the two end distances sum to the beam length; a point off it makes
            // the sum longer.
            return System.Math.Abs(d1.Length + d2.Length - d3.Length) < 0.1;
        }
    }
}
