#if true

namespace Kernel.dotnet.MathUtils.H3D
{
    public interface IH3DProxy
    {
        IH3DSerializable ToObject(H3DDeserializationContextBase context);
    }
}
#endif
