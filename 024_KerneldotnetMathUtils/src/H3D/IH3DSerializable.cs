#if true

namespace Kernel.dotnet.MathUtils.H3D
{
    public interface IH3DSerializable
    {
        IH3DProxy ToProxy(H3DSerializationContextBase context);
    }
}
#endif
