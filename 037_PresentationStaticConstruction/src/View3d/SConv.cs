/*
 * Converts vectors and 4x4 matrices between the kernel's double-based types and GlmSharp's float
 * types. The double-to-float direction rounds to single precision, so a round trip can lose
 * digits.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using GlmSharp;

namespace Presentation.StaticConstruction.View3d
{
    static class SConv
    {
        public static vec3 Vect(Vect3 v)
        {
            return new vec3((float)v.x, (float)v.y, (float)v.z);
        }

        public static vec2 Vect(Vect2 v)
        {
            return new vec2((float)v.x, (float)v.y);
        }

        public static vec4 Vect(Vect4 v)
        {
            return new vec4((float)v.x, (float)v.y, (float)v.z, (float)v.w);
        }

        public static Vect3 Vect(vec3 v)
        {
            return new Vect3(v.x, v.y, v.z);
        }

        public static Vect2 Vect(vec2 v)
        {
            return new Vect2(v.x, v.y);
        }

        public static Vect4 Vect(vec4 v)
        {
            return new Vect4(v.x, v.y, v.z, v.w);
        }

        /// <summary>
        /// The one-based kernel indices map position by position onto GlmSharp's zero-based
        /// constructor order (m11 to m00, m12 to m01, and so on). The reverse overload uses the
        /// same mapping, so a round trip keeps each element in its place.
        /// </summary>
        public static mat4 Mat4(Matrix4x4 mat)
        {
            return new mat4(
                (float)mat.m11, (float)mat.m12, (float)mat.m13, (float)mat.m14,
                (float)mat.m21, (float)mat.m22, (float)mat.m23, (float)mat.m24,
                (float)mat.m31, (float)mat.m32, (float)mat.m33, (float)mat.m34,
                (float)mat.m41, (float)mat.m42, (float)mat.m43, (float)mat.m44);
        }

        public static Matrix4x4 Mat4(mat4 mat)
        {
            return new Matrix4x4(
                mat.m00, mat.m01, mat.m02, mat.m03,
                mat.m10, mat.m11, mat.m12, mat.m13,
                mat.m20, mat.m21, mat.m22, mat.m23,
                mat.m30, mat.m31, mat.m32, mat.m33);
        }
    }
}
