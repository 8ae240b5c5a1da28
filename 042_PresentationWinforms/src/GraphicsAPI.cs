using System.Runtime.InteropServices;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {
        /// <summary>
        /// The drawing API of a panel. The screens name the same API in several spellings, which
        /// stand here as equal values.
        /// </summary>
        public enum GraphicsAPI
        {
            OpenGL,
            DirectX,
            GDIPlus,
            XNA,
            OGL = OpenGL,
            OPENGL = OpenGL,
            OpenGL2 = OpenGL,
            DIRECTX = DirectX,
            DirectX11 = DirectX,
            DX11 = DirectX,
            SharpDX = DirectX
        }

        /// <summary>
        /// Multisampling of a panel, in samples per pixel (other spellings stand as equal values).
        /// </summary>
        public enum AALevel
        {
            None = 0,
            x4 = 4,
            x8 = 8,
            x16 = 16,
            NONE = None,
            NoAA = None,
            Low = x4,
            AA_4x = x4,
            AA_8 = x8,
            _16Samples = x16
        }

        public delegate void RenderEventHandler(object sender, RenderEventArgs e);

        [System.Flags]
        public enum PFD_FLAGS : uint
        {
            PFD_DOUBLEBUFFER = 0x1,
            PFD_DRAW_TO_WINDOW = 0x4,
            PFD_SUPPORT_OPENGL = 0x20
        }

        /// <summary>The Win32 pixel format request (40 bytes).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PIXELFORMATDESCRIPTOR
        {
            public ushort nSize;
            public ushort nVersion;
            public uint dwFlags;
            public byte iPixelType;
            public byte cColorBits;
            public byte cRedBits;
            public byte cRedShift;
            public byte cGreenBits;
            public byte cGreenShift;
            public byte cBlueBits;
            public byte cBlueShift;
            public byte cAlphaBits;
            public byte cAlphaShift;
            public byte cAccumBits;
            public byte cAccumRedBits;
            public byte cAccumGreenBits;
            public byte cAccumBlueBits;
            public byte cAccumAlphaBits;
            public byte cDepthBits;
            public byte cStencilBits;
            public byte cAuxBuffers;
            public byte iLayerType;
            public byte bReserved;
            public uint dwLayerMask;
            public uint dwVisibleMask;
            public uint dwDamageMask;
        }
    }
}
