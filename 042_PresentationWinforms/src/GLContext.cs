/*
 * OpenGL back end on WGL. It creates a rendering context on the base device context and loads the
 * framebuffer entry points at runtime. When MSAA is on, it draws into an offscreen multisampled
 * framebuffer with color and depth renderbuffers. A frame runs MakeCurrent (bind, viewport, target
 * framebuffer, clear), then the caller's drawing, then SwapBuffers, which resolves the samples
 * into the window's back buffer with a blit, swaps and releases the context. TryChangeMSAA,
 * UpdateBuffers and Dispose each bind the context and release it after their GL calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {
        public class GlContext : Context
        {
            #region constants
            uint GL_FRAMEBUFFER = 0x8D40;
            uint GL_RENDERBUFFER = 0x8D41;
            uint GL_RGBA8 = 0x8058;
            uint GL_COLOR_ATTACHMENT0 = 0x8CE0;
            uint GL_DEPTH_COMPONENT24 = 0x81A6;
            uint GL_DEPTH_ATTACHMENT = 0x8D00;
            uint GL_MULTISAMPLE = 0x809D;
            uint GL_READ_FRAMEBUFFER = 0x8CA8;
            uint GL_DRAW_FRAMEBUFFER = 0x8CA9;
            uint GL_COLOR_BUFFER_BIT = 0x00004000;
            uint GL_NEAREST = 0x2600;
            uint GL_MAX_SAMPLES = 0x8D57;
            #endregion

            #region delegates
            /// <summary>
            /// Signatures for framebuffer functions that opengl32.dll does not export;
            /// LoadGLFunctions gets their addresses from wglGetProcAddress.
            /// </summary>
            public delegate void glGenFramebuffersDelegate(int n, ref uint framebuffers);
            public delegate void glBindFramebufferDelegate(uint target, uint framebuffer);
            public delegate void glDeleteFramebuffersDelegate(int n, ref uint framebuffers);
            public delegate void glGenRenderbuffersDelegate(int n, ref uint renderbuffers);
            public delegate void glBindRenderbufferDelegate(uint target, uint renderbuffer);
            public delegate void glDeleteRenderbuffersDelegate(int n, ref uint renderbuffers);
            public delegate void glRenderbufferStorageMultisampleDelegate(uint target, int samples, uint internalformat, int width, int height);
            public delegate void glFramebufferRenderbufferDelegate(uint target, uint attachment, uint renderbuffertarget, uint renderbuffer);
            public delegate void glRenderbufferStorageDelegate(uint target, uint internalformat, int width, int height);
            public delegate void glBlitFramebufferDelegate(Int32 srcX0, Int32 srcY0, Int32 srcX1, Int32 srcY1, Int32 dstX0, Int32 dstY0, Int32 dstX1, Int32 dstY1, uint mask, uint filter);
            #endregion

            #region GL functions

            #region authorizations
            glGenFramebuffersDelegate glGenFramebuffers;
            glBindFramebufferDelegate glBindFramebuffer;
            glDeleteFramebuffersDelegate glDeleteFramebuffers;
            glGenRenderbuffersDelegate glGenRenderbuffers;
            glBindRenderbufferDelegate glBindRenderbuffer;
            glDeleteRenderbuffersDelegate glDeleteRenderbuffers;
            glRenderbufferStorageMultisampleDelegate glRenderbufferStorageMultisample;
            glFramebufferRenderbufferDelegate glFramebufferRenderbuffer;
            glRenderbufferStorageDelegate glRenderbufferStorage;
            glBlitFramebufferDelegate glBlitFramebuffer;
            #endregion

            #region windows impl

            #region opengl32.dll

            [DllImport("opengl32.dll")] private static extern IntPtr wglCreateContext(IntPtr hdc);
            [DllImport("opengl32.dll")] private static extern bool wglDeleteContext(IntPtr hdc);
            [DllImport("opengl32.dll")] private static extern bool wglMakeCurrent(IntPtr hdc, IntPtr hglrc);
            [DllImport("opengl32.dll")] private static extern void glViewport(int x, int y, int w, int h);
            #endregion

            #region glew32.dll

            [DllImport("glew32.dll")] private static extern UInt32 glewInit();

            #endregion

            #region wgl

            [DllImport("opengl32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
            [SuppressUnmanagedCodeSecurity]
            public static extern IntPtr wglGetProcAddress(string lpszProc);
            #endregion

            [DllImport("opengl32.dll")] private static extern void glClear(UInt32 mask);
            [DllImport("opengl32.dll")] private static extern void glClearColor(float r, float g, float b, float a);
            [DllImport("opengl32.dll")] private static extern void glGetIntegerv(UInt32 pname, ref int param);


            #region MSAA

            [DllImport("opengl32.dll")] private static extern void glEnable(UInt32 cap);

            [DllImport("opengl32.dll")] private static extern void glLineStipple(Int32 factor, UInt16 pattern);
            #endregion

            #endregion
            #endregion

            public IntPtr mHGLRC;
            /// <summary>
            /// GL object names filled by the glGen calls in UpdateBuffers; they stay 0 until MSAA
            /// has been on once.
            /// </summary>
            uint mFBO;
            uint mColorBuffer;
            uint mDepthBuffer;
            /// <summary>
            /// Effective level after clamping to the driver's maximum; a request that clamps to one
            /// sample is stored as the zero level.
            /// </summary>
            AALevel mMSAA;
            /// <summary>
            /// A rebuild happens only when the clamped level differs from the current one, so
            /// asking for a level the driver cannot reach may leave the buffers unchanged.
            /// </summary>
            public AALevel MSAA { get => mMSAA; set
                {
                    if (TryChangeMSAA(value))
                        UpdateBuffers();
                    

                } }

            /// <summary>
            /// Reads GL_MAX_SAMPLES with the context bound, then halves the requested count until
            /// it fits. For example, 16 with a maximum of 4 goes 16, 8, 4 and stores 4. A maximum
            /// of 0 drives the count down to 1, which is stored as the zero level. Returns whether
            /// the stored level changed.
            /// </summary>
            bool TryChangeMSAA(AALevel value)
            {
                wglMakeCurrent(mHDC, mHGLRC);
                int max_samples=0;
                glGetIntegerv(GL_MAX_SAMPLES, ref max_samples);
                wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);

                int pcount = (int)value;

                while (pcount > max_samples && pcount>1) pcount /= 2;

                AALevel new_msaa = (AALevel)(pcount==1 ? 0 : pcount);
                bool ret = (mMSAA != new_msaa);
                mMSAA = new_msaa;

                return ret;
            }
            public GlContext(IntPtr hwnd,int width,int height) : this(hwnd,width,height,AALevel.x8) { }

            /// <summary>
            /// Static, so buffer rebuilds of all instances run one at a time.
            /// </summary>
            static object m_lock = new object();

            /// <summary>
            /// The context must be current before glewInit and wglGetProcAddress, which need one to
            /// work. UpdateBuffers runs here whatever TryChangeMSAA returns, so the first build
            /// always happens. Any exception, such as a missing entry point making the delegate
            /// wrapping fail, leaves loaded false.
            /// </summary>
            public GlContext(IntPtr hwnd, int width, int height, AALevel msaa) : base(hwnd, width, height)
            {

                    try
                    {
                        mHGLRC = wglCreateContext(mHDC);
                        wglMakeCurrent(mHDC, mHGLRC);

                        glewInit();
                        LoadGLFunctions();
                        TryChangeMSAA(msaa);
                        UpdateBuffers();
                    }
                    catch (Exception) { loaded = false; }
            }
            /// <summary>
            /// GL objects can only be deleted while their context is current, so it is bound first.
            /// Deleting name 0, as happens if MSAA was never on, is ignored by GL. When loading
            /// failed, only the device context is released.
            /// </summary>
            public override void Dispose()
            {
                if (IsLoaded)
                {
                    wglMakeCurrent(mHDC, mHGLRC);
                    glBindFramebuffer(GL_FRAMEBUFFER, 0);
                    glDeleteRenderbuffers(1, ref mDepthBuffer);
                    glDeleteRenderbuffers(1, ref mColorBuffer);
                    glDeleteFramebuffers(1, ref mFBO);
                    wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
                    wglDeleteContext(mHGLRC);
                }
                base.Dispose();
            }

            /// <summary>
            /// An unsupported function yields a zero address, and wrapping it throws, which the
            /// constructor turns into loaded = false.
            /// </summary>
            protected void LoadGLFunctions()
            {
                glGenFramebuffers = (glGenFramebuffersDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glGenFramebuffers"), typeof(glGenFramebuffersDelegate));
                glBindFramebuffer = (glBindFramebufferDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glBindFramebuffer"), typeof(glBindFramebufferDelegate));
                glDeleteFramebuffers = (glDeleteFramebuffersDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glDeleteFramebuffers"), typeof(glDeleteFramebuffersDelegate));
                glGenRenderbuffers = (glGenRenderbuffersDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glGenRenderbuffers"), typeof(glGenRenderbuffersDelegate));
                glBindRenderbuffer = (glBindRenderbufferDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glBindRenderbuffer"), typeof(glBindRenderbufferDelegate));
                glDeleteRenderbuffers = (glDeleteRenderbuffersDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glDeleteRenderbuffers"), typeof(glDeleteRenderbuffersDelegate));
                glRenderbufferStorageMultisample = (glRenderbufferStorageMultisampleDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glRenderbufferStorageMultisample"), typeof(glRenderbufferStorageMultisampleDelegate));
                glFramebufferRenderbuffer = (glFramebufferRenderbufferDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glFramebufferRenderbuffer"), typeof(glFramebufferRenderbufferDelegate));
                glRenderbufferStorage = (glRenderbufferStorageDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glRenderbufferStorage"), typeof(glRenderbufferStorageDelegate));
                glBlitFramebuffer = (glBlitFramebufferDelegate)Marshal.GetDelegateForFunctionPointer(wglGetProcAddress("glBlitFramebuffer"), typeof(glBlitFramebufferDelegate));
            }

            /// <summary>
            /// With MSAA the offscreen framebuffer becomes the draw target; otherwise it is the
            /// default framebuffer 0. The clear uses the background color with alpha 1 and clears
            /// color plus 0x100, the standard depth buffer bit. Exceptions are swallowed, e.g. a
            /// null framebuffer delegate after a failed load.
            /// </summary>
            public override void MakeCurrent()
            {
                try
                {
                    wglMakeCurrent(mHDC, mHGLRC);
                    glViewport(0, 0, mWidth, mHeight);

                    if (MSAA != AALevel.NONE)
                    {

                        glBindFramebuffer(GL_FRAMEBUFFER, mFBO);
                        glEnable(GL_MULTISAMPLE);

                        switch (MSAA)
                        {
                            case AALevel.x4: glLineStipple(2, 0x0F0F); break;
                            case AALevel.x8: glLineStipple(3, 0x0F0F); break;
                            case AALevel.x16: glLineStipple(3, 0x0F0F); break;

                        }

                    }
                    else
                    {
                        glLineStipple(1, 0x0F0F);
                        glBindFramebuffer(GL_FRAMEBUFFER, 0);
                    }
                    glClearColor(r, g, b, 1);
                    glClear(0x00004000 | 0x00000100);
                }
                catch (Exception)
                {
                    //nothing happened
                }
            }
            /// <summary>
            /// The context must still be current from MakeCurrent. With MSAA only the color samples
            /// are resolved into the default framebuffer, using the same rectangle and nearest
            /// filtering as a multisample resolve allows; the context is released after the swap.
            /// </summary>
            public override void SwapBuffers()
            {
                if (MSAA != AALevel.NONE)
                {
                    glBindFramebuffer(GL_READ_FRAMEBUFFER, mFBO);
                    glBindFramebuffer(GL_DRAW_FRAMEBUFFER, 0);

                    glBlitFramebuffer(0, 0, mWidth, mHeight, 0, 0, mWidth, mHeight,
                    GL_COLOR_BUFFER_BIT, GL_NEAREST);
                }

                // This resolves to the base class's static gdi32 import, because the argument is a
                // device context handle.
                SwapBuffers(mHDC);
                wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
           
            }
            /// <summary>
            /// The base updates the size from the panel, then the renderbuffers are reallocated at
            /// it; SetSize below follows the same order.
            /// </summary>
            public override void Resize(object sender)
            {
                base.Resize(sender);
                UpdateBuffers();
            }

            public override void SetSize(int width, int height)
            {
                base.SetSize(width, height);
                UpdateBuffers();
            }

            /// <summary>
            /// Keeps the first build from deleting names that were never generated.
            /// </summary>
            bool first_update = true;
            /// <summary>
            /// Deletes the old objects after unbinding them, then generates a framebuffer and two
            /// renderbuffers. It gives them RGBA8 color and 24-bit depth storage with the same
            /// sample count and size, which framebuffer completeness requires, and attaches them.
            /// Without MSAA nothing is built and the default framebuffer is used.
            /// </summary>
            private void UpdateBuffers()
            {
                lock(m_lock)
                {
                    wglMakeCurrent(mHDC, mHGLRC);
                    if (MSAA != AALevel.NONE)
                    {
                        glBindFramebuffer(GL_FRAMEBUFFER, 0);
                        if(!first_update)
                        {
                            glDeleteRenderbuffers(1, ref mDepthBuffer);
                            glDeleteRenderbuffers(1, ref mColorBuffer);
                            glDeleteFramebuffers(1, ref mFBO);
                        }

                        {
                            glGenFramebuffers(1, ref mFBO);
                            glGenRenderbuffers(1, ref mColorBuffer);
                            glGenRenderbuffers(1, ref mDepthBuffer);

                            glBindFramebuffer(GL_FRAMEBUFFER, mFBO);

                            glBindRenderbuffer(GL_RENDERBUFFER, mColorBuffer);

                            // (int)MSAA is used directly as the sample count; TryChangeMSAA has
                            // already clamped it to the driver's maximum.
                            glRenderbufferStorageMultisample(GL_RENDERBUFFER, (int)MSAA, GL_RGBA8, mWidth, mHeight);

                            glFramebufferRenderbuffer(GL_FRAMEBUFFER, GL_COLOR_ATTACHMENT0, GL_RENDERBUFFER, mColorBuffer);

                            glBindRenderbuffer(GL_RENDERBUFFER, mDepthBuffer);

                            glRenderbufferStorageMultisample(GL_RENDERBUFFER, (int)MSAA, GL_DEPTH_COMPONENT24, mWidth, mHeight);

                            glFramebufferRenderbuffer(GL_FRAMEBUFFER, GL_DEPTH_ATTACHMENT, GL_RENDERBUFFER, mDepthBuffer);

                        }
                    }

                    wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);

                    first_update = false;

                }

            }

        }
    }
}
