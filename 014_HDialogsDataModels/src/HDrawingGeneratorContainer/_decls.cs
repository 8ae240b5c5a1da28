using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HDrawingGeneratorContainer
{
    /*!Opaque wrapper of the native scene, used as a generic pointer in .NET*/
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct H_DGScene
    {
        private long data;
    }

    /// <summary>
    /// Must stay 48 bytes to match the native model.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct H_DrawingGeneratorModel
    {
        private long data;
    }

    /// <summary>
    /// Public and 64 bytes; the layout must match the native scene for pointers to it to be valid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    public partial struct H_DrawingGeneratorScene
    {
        private long data;
    }

    /// <summary>
    /// The base that the drawing generator's presenter derives from; the scene tools hold the
    /// presenter under this name.
    /// </summary>
    public abstract class BRANEREN_DrawingGeneratorPresenter
    {
    }
}
