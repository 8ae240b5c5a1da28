/*
 * Direct3D 11 back end built on SharpDX. It creates a hardware device and swap chain for the
 * window, then a render target view of the back buffer and a depth view, and binds both with a
 * full-size viewport. MSAA is reduced to a sample count and quality the device supports. Changing
 * it recreates the swap chain first and then the size-bound views. In each frame, MakeCurrent
 * clears both views, the caller draws through DeviceContext, and SwapBuffers presents the result.
 */
using System;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX.Mathematics.Interop;
using System.Security;
using Device = SharpDX.Direct3D11.Device;
using Buffer = SharpDX.Direct3D11.Buffer;
using MapFlags = SharpDX.Direct3D11.MapFlags;

namespace Presentation.Winforms
{
    namespace GraphicPanel
    {
        public class DxContext : Context
        {
            SharpDX.Direct3D11.Texture2D backBuffer = null;
            SharpDX.Direct3D11.RenderTargetView renderView = null;
            SharpDX.Direct3D11.Texture2D depthBuffer = null;
            SharpDX.Direct3D11.DepthStencilView depthView = null;
            Device device;
            SwapChain swapChain;
            /// <summary>
            /// Sample count and quality actually in use, set by setPixelCount; 1 and 0 mean no
            /// multisampling.
            /// </summary>
            int pixelCount = 1;
            int pixelQuality;
            Format pixelFormat = Format.R8G8B8A8_UNorm;
            AALevel mMSAA;

            public Device Device { get { return device; } }
            public DeviceContext DeviceContext { get; private set; }
            public SwapChain SwapChain { get { return swapChain; } }
            public int PixelCount { get { return pixelCount; } }
            public int PixelQuality { get { return pixelQuality; } }
            /// <summary>
            /// A different level recreates the swap chain with a supported sample count and then
            /// rebuilds the views at the current size; assigning the same level does nothing.
            /// </summary>
            public AALevel MSAA
            {
                get { return mMSAA; }
                set
                {
                    if (mMSAA != value)
                    {
                        mMSAA = value;
                        UpdateMSAA();
                        UpdateSizeDependantRessources();
                    }
                }
            }
            float alpha = 1;
            public float Alpha { get => alpha; set => alpha = value; }
            public DxContext(IntPtr hwnd,int width,int height) : this(hwnd,width,height,AALevel.x8,false) { }
            public DxContext(IntPtr hwnd, int width, int height, AALevel msaa) : this(hwnd, width, height, msaa, false) { }

            public DxContext(IntPtr hwnd, int width, int height, AALevel msaa,bool useBMPFormat) :
                base(hwnd,width,height)
            {

                mMSAA = msaa;
                if(useBMPFormat) pixelFormat = Format.B8G8R8A8_UNorm;

                // This chain uses a single sample because supported sample counts can only be
                // queried once the device exists; UpdateMSAA then replaces it with a chain using
                // the chosen samples.
                var swapChainDesc = new SwapChainDescription()
                {
                    BufferCount = 1,
                    ModeDescription = new ModeDescription(width, height,
                                                          new Rational(60, 1), pixelFormat),
                    IsWindowed = true,
                    OutputHandle = hwnd,
                    SampleDescription = new SampleDescription(1, 0),
                    SwapEffect = SwapEffect.Discard,
                    Usage = Usage.RenderTargetOutput
                };

                Device.CreateWithSwapChain(DriverType.Hardware, DeviceCreationFlags.None, swapChainDesc, out device, out swapChain);
                DeviceContext = Device.ImmediateContext;
                UpdateMSAA();

                // prevent DXGI handling of alt+enter, which doesn't work properly with Winforms
                using (var factory = swapChain.GetParent<Factory>())
                    factory.MakeWindowAssociation(hwnd, WindowAssociationFlags.IgnoreAltEnter);

                // new RenderTargetView from the backbuffer
                CreateSizeDependantResources();
            }

            /// <summary>
            /// The views are released and the context state is cleared and flushed before the
            /// device and swap chain, so nothing is still bound when they go. The base then
            /// releases the window's device context.
            /// </summary>
            public override void Dispose()
            {
                depthView.Dispose();
                renderView.Dispose();
                DeviceContext.ClearState();
                DeviceContext.Flush();
                Device.Dispose();
                swapChain.Dispose();
                base.Dispose();
            }

            private void CreateSizeDependantResources()
            {
                // The render target view holds its own reference to the back buffer, so the local
                // texture is released right after; the same applies to the depth buffer below.
                backBuffer = SharpDX.Direct3D11.Resource.FromSwapChain<SharpDX.Direct3D11.Texture2D>(swapChain, 0);
                renderView = new RenderTargetView(Device, backBuffer);
                backBuffer.Dispose();

                // The depth buffer matches the swap chain's size and sample count and quality, as
                // Direct3D requires for targets bound together.
                depthBuffer = new Texture2D(Device, new Texture2DDescription()
                {
                    Format = SharpDX.DXGI.Format.D32_Float,
                    ArraySize = 1,
                    MipLevels = 1,
                    Width = mWidth,
                    Height = mHeight,
                    SampleDescription = new SampleDescription(pixelCount, pixelQuality),
                    Usage = SharpDX.Direct3D11.ResourceUsage.Default,
                    BindFlags = SharpDX.Direct3D11.BindFlags.DepthStencil,
                    CpuAccessFlags = SharpDX.Direct3D11.CpuAccessFlags.None,
                    OptionFlags = SharpDX.Direct3D11.ResourceOptionFlags.None,
                });

                depthView = new DepthStencilView(Device, depthBuffer);
                depthBuffer.Dispose();

                DeviceContext.OutputMerger.SetTargets(depthView, renderView);

                DeviceContext.Rasterizer.SetViewport(0, 0, mWidth, mHeight, 0.0f, 1.0f);
            }

            /// <summary>
            /// Targets are unbound and the views released and flushed first, because ResizeBuffers
            /// fails while any reference to the back buffer remains. The buffer count, format and
            /// flags are kept; only the size changes to mWidth × mHeight.
            /// </summary>
            private void UpdateSizeDependantRessources()
            {
                DeviceContext.OutputMerger.ResetTargets();
                renderView.Dispose();
                depthView.Dispose();
                DeviceContext.Flush();

                swapChain.ResizeBuffers(swapChain.Description.BufferCount, mWidth, mHeight, swapChain.Description.ModeDescription.Format,
                    swapChain.Description.Flags);

                CreateSizeDependantResources();
            }

            public override void Resize(object sender)
            {
                base.Resize(sender);
                UpdateSizeDependantRessources();

            }

            /// <summary>
            /// Starts a frame by clearing depth to 1, the far end of the viewport's range, and
            /// color to the background color with Alpha as its opacity.
            /// </summary>
            public override void MakeCurrent()
            {
                // Clear views
                DeviceContext.ClearDepthStencilView(depthView, DepthStencilClearFlags.Depth, 1.0f, 0);
                DeviceContext.ClearRenderTargetView(renderView, new RawColor4(r, g, b, alpha));
            }

            public override void SwapBuffers()
            {
                // Sync interval 0 presents at once without waiting for vertical blank.
                swapChain.Present(0, PresentFlags.None);
            }

            /// <summary>
            /// Halves the requested count until the device reports quality levels for it. For
            /// example, a level worth 8 with no 8-sample support but 17 levels at 4 samples gives
            /// pixelCount 4 and pixelQuality 16, the highest valid index. If the count drops to 1
            /// or less, it falls back to 1 sample with quality 0.
            /// </summary>
            private void setPixelCount()
            {
                int quality = 0;
                int pCount = (int)mMSAA;

                while (quality == 0)
                {
                    quality = Device.CheckMultisampleQualityLevels(pixelFormat, pCount);

                    if (quality == 0) pCount /= 2;

                    if (pCount <= 1)
                    {
                        pixelCount = 1;
                        pixelQuality = 0;
                        return;
                    }
                }

                pixelCount = pCount;
                pixelQuality = quality - 1;
            }

            /// <summary>
            /// Builds a new windowed swap chain for the same window, size and format with the
            /// chosen sample description, after disposing the old one; the caller rebuilds the
            /// views afterwards.
            /// </summary>
            private void UpdateMSAA()
            {
                setPixelCount();

                var swapChainDesc = new SwapChainDescription()
                {
                    BufferCount = 1,
                    ModeDescription = new ModeDescription(mWidth, mHeight,
                                                          new Rational(60, 1), pixelFormat),
                    IsWindowed = true,
                    OutputHandle = mHWND,
                    SampleDescription = new SampleDescription(pixelCount,pixelQuality),
                    SwapEffect = SwapEffect.Discard,
                    Usage = Usage.RenderTargetOutput
                };
                swapChain.Dispose();

                Factory1 factory = new Factory1();
                swapChain = new SwapChain(factory, Device, swapChainDesc);
                factory.Dispose();

            }
        }
    }
}
