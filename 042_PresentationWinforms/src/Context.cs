/*
 * Base class for the panel's rendering back ends. It takes the window's device context and gives
 * it a double-buffered pixel format. It also keeps a drawing size clamped to at least 1×1 and a
 * background color stored as floats from 0 to 1. Subclasses override MakeCurrent, SwapBuffers,
 * Resize and SetSize to prepare a frame, present it and rebuild size-bound resources, reading the
 * protected size and color fields. Dispose releases the device context taken in the constructor,
 * so subclass overrides call it after freeing their own objects.
 */
using System;
using System.Drawing;
using SharpDX;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX.Mathematics.Interop;
using System.Runtime.InteropServices;
using System.Security;
using Device = SharpDX.Direct3D11.Device;
using Buffer = SharpDX.Direct3D11.Buffer;
using MapFlags = SharpDX.Direct3D11.MapFlags;
using Color = System.Drawing.Color;

namespace Presentation.Winforms
{
	namespace GraphicPanel
	{
		public class Context : IDisposable
		{
            #region importations
            [DllImport("gdi32.dll")] protected static extern bool SwapBuffers (IntPtr hdc);
            [DllImport("user32.dll")] private static extern IntPtr GetDC(IntPtr hWnd);
            [DllImport("user32.dll")] private static extern bool ReleaseDC (IntPtr hWnd, IntPtr hDC);
            [DllImport("gdi32.dll")] private static extern bool SetPixelFormat (IntPtr hdc, int format,ref PIXELFORMATDESCRIPTOR ppfd);
            [DllImport("gdi32.dll")] private static extern int ChoosePixelFormat(IntPtr hdc, ref PIXELFORMATDESCRIPTOR ppfd);
            #endregion

            protected IntPtr mHWND;

            /// <summary>
            /// Window device context, shared with subclasses for drawing and presenting; it is zero
            /// if GetDC failed, in which case no pixel format is set.
            /// </summary>
            public IntPtr mHDC;

            /// <summary>
            /// Every setter clamps both values to at least 1, so a 0×0 panel such as a minimized
            /// one is kept as 1×1 and subclasses never allocate zero-sized buffers.
            /// </summary>
            protected int mWidth, mHeight;

            /// <summary>
            /// Background components in the 0–1 range, written by BackgroundColor and read by
            /// subclasses when they clear a frame.
            /// </summary>
            protected float r = 0, g = 0, b = 0;

            bool hasDC = false;

            /// <summary>
            /// Stays true unless a subclass fails to initialize; GlContext clears it and then skips
            /// its GL cleanup in Dispose.
            /// </summary>
            protected bool loaded = true;

            public Context (IntPtr hwnd,int width, int height)
            {
                mWidth = Math.Max(width, 1);
                mHeight = Math.Max(height, 1);

                mHWND = hwnd;
                mHDC = GetDC(hwnd);

                if (mHDC != IntPtr.Zero)
                {
                    hasDC = true;
                    setPixelFormat(mHDC);
                }
            }
            #region Color

            /// <summary>
            /// Write-only; each byte is divided by 255, e.g. R = 128 gives r ≈ 0.502.
            /// </summary>
            public Color BackgroundColor { set { 
                r=(float)value.R/255; 
                g = (float)value.G / 255;
                b = (float)value.B / 255;} }
            #endregion

            ~Context()
            {
            }

            #region virtual methods
            public virtual void SwapBuffers()
            {
                SwapBuffers(mHDC);
            }
            public virtual void MakeCurrent()
            {

            }
            /// <summary>
            /// The sender must be a Panel_3D, or the cast throws an InvalidCastException; the new
            /// size is read from the panel, not passed in.
            /// </summary>
            public virtual void Resize(object sender)
            {
                Panel_3D p=(Panel_3D) sender;
                mWidth = Math.Max(p.Width, 1);
                mHeight = Math.Max(p.Height, 1);

            }
            public int GetWidth() { return mWidth; }
            public int GetHeight() { return mHeight; }
           
            public virtual void SetSize(int width,int height)
            {
                mWidth = Math.Max(width, 1);
                mHeight = Math.Max(height, 1);
            }

            #endregion
            /// <summary>
            /// Requests a window-drawable, double-buffered format with 24 color bits and 32 depth
            /// bits. ChoosePixelFormat returns the index of the closest supported format, and
            /// SetPixelFormat applies it to the device context; the constructor ignores the
            /// returned success flag.
            /// </summary>
            private bool setPixelFormat(IntPtr hdc)
            {
                PIXELFORMATDESCRIPTOR pVar;
                // Byte size of PIXELFORMATDESCRIPTOR, which the API expects in this field.
                pVar.nSize = 40;
                pVar.nVersion = 1;
                pVar.dwFlags = ((uint)(PFD_FLAGS.PFD_SUPPORT_OPENGL | PFD_FLAGS.PFD_DRAW_TO_WINDOW | PFD_FLAGS.PFD_DOUBLEBUFFER)); // 37;
                pVar.iPixelType = 0;
                pVar.cColorBits = 24;
                pVar.cRedBits = 0;
                pVar.cRedShift = 0;
                pVar.cGreenBits = 0;
                pVar.cGreenShift = 0;
                pVar.cBlueBits = 0;
                pVar.cBlueShift = 0;
                pVar.cAlphaBits = 0;
                pVar.cAlphaShift = 0;
                pVar.cAccumBits = 0;
                pVar.cAccumRedBits = 0;
                pVar.cAccumGreenBits = 0;
                pVar.cAccumBlueBits = 0;
                pVar.cAccumAlphaBits = 0;
                pVar.cDepthBits = 32;
                pVar.cStencilBits = 0;
                pVar.cAuxBuffers = 0;
                pVar.iLayerType = 0;
                pVar.bReserved = 0;
                pVar.dwLayerMask = 0;
                pVar.dwVisibleMask = 0;
                pVar.dwDamageMask = 0;
                var pixelFormat = ChoosePixelFormat(hdc, ref pVar);
                return SetPixelFormat(hdc, pixelFormat, ref pVar);
            }

            public bool IsLoaded { get { return loaded; } }
            #region IDisposible
            /// <summary>
            /// Releases the device context obtained by GetDC in the constructor.
            /// </summary>
            public virtual void Dispose()
            {
                ReleaseDC(mHWND, mHDC);
                hasDC = false;
            }
            #endregion
        }
    }
}
