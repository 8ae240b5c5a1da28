#if true
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Transformations;
using System;

namespace Kernel.dotnet.MathUtils.H3D
{
    [Serializable]
    public abstract class Transform3DProxy : IH3DProxy
    {
        protected abstract Transform3D ToObject(H3DDeserializationContextBase context);

        IH3DSerializable IH3DProxy.ToObject(H3DDeserializationContextBase context)
        {
            return ToObject(context);
        }
    }
}
#endif
