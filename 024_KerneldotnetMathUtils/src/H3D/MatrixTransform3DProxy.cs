#if true
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Transformations;
using System;

namespace Kernel.dotnet.MathUtils.H3D
{
    [Serializable]
    public class MatrixTransform3DProxy : Transform3DProxy
    {
        public Matrix4x4 Matrix;

        public MatrixTransform3DProxy(ref Matrix4x4 matrix)
        {
            Matrix = matrix;
        }

        protected override Transform3D ToObject(H3DDeserializationContextBase context)
        {
            return new MatrixTransform3D()
            {
                Value = Matrix,
            };
        }
    }
}
#endif
