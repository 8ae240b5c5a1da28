/*
 * GDI back end for software drawing. MakeCurrent creates a memory device context holding a bitmap
 * of the window's size, and callers draw into MemoryHDC. SwapBuffers copies that bitmap to the
 * window with BitBlt and frees both objects. Calls must alternate; a second MakeCurrent before
 * SwapBuffers throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {
        public class GDIContext : Context
        {
            #region importations
            const int SRCCOPY = 0x00CC0020; /* dest = source                   */

            [DllImport("gdi32.dll")] private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
            [DllImport("gdi32.dll")] private static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int cx, int cy);
            [DllImport("gdi32.dll")] private static extern IntPtr SelectObject (IntPtr hdc, IntPtr h);
            [DllImport("gdi32.dll")] private static extern bool DeleteObject(IntPtr ho);
            [DllImport("gdi32.dll")] private static extern bool DeleteDC(IntPtr hdc);
            [DllImport("gdi32.dll")] private static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth,
          int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
            
            #endregion 

            public IntPtr MemoryHDC { get; private set; }
            IntPtr bitmap;

            bool _makeCurrentCalled = false;

            #region contructeur

            public GDIContext(IntPtr hwnd, int width, int height) : base( hwnd, width, height) { }
            #endregion

            /// <summary>
            /// A new bitmap is made every frame, so it always matches the current size.
            /// </summary>
            public override void MakeCurrent()
            {
                if (_makeCurrentCalled)
                    throw new Exception("Did you call MakeCurrent without it's corresponding SwapBuffer ?");

                _makeCurrentCalled = true;

                MemoryHDC = CreateCompatibleDC(mHDC);
                bitmap = CreateCompatibleBitmap(mHDC, mWidth, mHeight);
                SelectObject(MemoryHDC, bitmap);
            }
            /// <summary>
            /// SRCCOPY copies source pixels unchanged; the memory context and bitmap are then
            /// deleted, and the next MakeCurrent is allowed.
            /// </summary>
            public override void SwapBuffers()
            {
                BitBlt(mHDC, 0, 0, mWidth, mHeight, MemoryHDC, 0, 0, SRCCOPY);
                DeleteDC(MemoryHDC);
                DeleteObject(bitmap);
                _makeCurrentCalled = false;
            }
        }
    }
}
