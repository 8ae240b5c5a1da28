/*
 * Exposes the native dimensioning settings as properties. Numeric settings are read and written
 * directly through the double pointers that H_StaticUserConfiguration returns for this.pointer, so
 * a set changes native memory at once and nothing is cached. On/off settings go through GetFlag
 * and SetFlag as 1 or 0. The three cross-section list wrappers are created on first request and
 * then reused. Disposing only clears the stored pointer; this class releases no native memory.
 */
using Kernel.dotnet.Error;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_DimensioningConfigPtr : NativeDimensioningHandle, IDisposable
    {
        /// <summary>
        /// The pointer goes to NativeDimensioningHandle unchanged, and this constructor does not
        /// check it for null.
        /// </summary>
        public unsafe H_DimensioningConfigPtr(H_DimensioningConfig* t) : base(t) { }

        /// <summary>
        /// 涓哄啀娆＄敓鎴愬埌涓嶈兘杩欐牱鍋氶噰鍙栫洿鎺ヨ闂綋鍓嶆寚閽堢殑鏂瑰紡
        /// </summary>

        private H_CrossSectionDimensionConfigListPtr _crossSectionDimConfigForFramework;
        /// <summary>
        /// Like the framework list, the two infill wrappers stay null until their getters first
        /// run.
        /// </summary>
        private H_CrossSectionDimensionConfigListPtr _crossSectionDimConfigForInfill1;
        private H_CrossSectionDimensionConfigListPtr _crossSectionDimConfigForInfill2;

        // Destructor
        private void FinalizerCode()
        {
            Dispose();
        }

        /// <summary>
        /// Only forgets the address; the native object it pointed to is left alone.
        /// </summary>
        private unsafe void DestructorCode()
        {
            pointer = null;
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱
        /// </summary>
        /// <summary>The name of the font the dimensions are written in.</summary>
        public unsafe string FontName
        {
            get
            {
                // The native string is copied into a new managed string, so later native changes
                // are not reflected in it.
                string name = new string(Module1.GetDimensioningFontName(ToPointer()));
                GC.KeepAlive(this);
                return name;
            }
            set
            {
                // The ANSI copy lives in unmanaged memory that is freed right after the native
                // setter returns, so it is only valid during that call. A null value passes a null
                // pointer.
                IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
                Module1.SetDimensioningFontName(ToPointer(), (sbyte*)text);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
                GC.KeepAlive(this);
            }
        }

        public unsafe double DistanceDimensionLineOutside
        {
            // The getter and setter fetch the same native address on each access, and the setter
            // writes through it instead of calling a native setter.
            get { double res = *H_StaticUserConfiguration.GetDistanceDimensionLineOutside(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistanceDimensionLineOutside(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱
        /// </summary>
        public unsafe double DistanceDimensionLineInside
        {
            // Same pattern as the outside distance: dereference the pointer to read, assign
            // through it to write.
            get { double res = *H_StaticUserConfiguration.GetDistanceDimensionLineInside(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistanceDimensionLineInside(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱
        /// </summary>
        public unsafe double DistanceDimensionLines
        {
            // Each read is a fresh native lookup, so two reads can differ if native code changes
            // the setting in between.
            get { double res = *H_StaticUserConfiguration.GetDistanceDimensionLines(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistanceDimensionLines(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱1
        /// </summary>
        public unsafe double Distance1Standard
        {
            // No range check is made here; any double, including negatives or NaN, is written as
            // given.
            get { double res = *H_StaticUserConfiguration.GetDistance1Standard(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistance1Standard(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱紱瑙掓键
        /// </summary>
        public unsafe double Distance2CornerMulion
        {
            get { double res = *H_StaticUserConfiguration.GetDistance2CornerMullion(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistance2CornerMullion(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱4(缁樺浘绯荤粺)
        /// </summary>
        public unsafe double Distance4bDrawing
        {
            get { double res = *H_StaticUserConfiguration.GetDistance4bDrawing(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistance4bDrawing(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// 璺濈鏍囨敞绾块暱4(灏哄绯荤粺)
        /// </summary>
        public unsafe double Distance4wWorld
        {
            get { double res = *H_StaticUserConfiguration.GetDistance4wWorld(this.pointer);GC.KeepAlive(this);return res;}
            set { *H_StaticUserConfiguration.GetDistance4wWorld(this.pointer) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// Standing main mulions dimensions
        /// </summary>
        public unsafe bool WithSideDimensionLeft
        {
            // The native flag is treated as an integer: any nonzero value reads as true, and the
            // setter stores 1 or 0.
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = (H_StaticUserConfiguration.GetFlag(H_StaticUserConfiguration.GetWithSideDimensionLeft(this.pointer)) != 0);GC.KeepAlive(this);return res;}
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetFlag(H_StaticUserConfiguration.GetWithSideDimensionLeft(this.pointer), value ? 1 : 0); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Standing main mulions dimensions
        /// </summary>
        public unsafe bool WithSideDimensionRight
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = (H_StaticUserConfiguration.GetFlag(H_StaticUserConfiguration.GetWithSideDimensionRight(this.pointer)) != 0);GC.KeepAlive(this);return res;}
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetFlag(H_StaticUserConfiguration.GetWithSideDimensionRight(this.pointer), value ? 1 : 0); GC.KeepAlive(this); }
        }

        public unsafe bool WithGlassDimension
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = (H_StaticUserConfiguration.GetFlag(H_StaticUserConfiguration.GetWithGlassDimension(this.pointer)) != 0);GC.KeepAlive(this);return res;}
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetFlag(H_StaticUserConfiguration.GetWithGlassDimension(this.pointer), value ? 1 : 0); GC.KeepAlive(this); }
        }

        public unsafe bool WithBackground
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = (H_StaticUserConfiguration.GetFlag(H_StaticUserConfiguration.GetWithBackground(this.pointer)) != 0);GC.KeepAlive(this);return res;}
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetFlag(H_StaticUserConfiguration.GetWithBackground(this.pointer), value ? 1 : 0); GC.KeepAlive(this); }
        }

        /// <summary>
        /// 鏄剧ず鐜荤拑鍘氬害
        /// </summary>
        public unsafe bool ShowGlassThickness
        {
            // Same flag convention as the other flags: nonzero reads as true, and writes store 1
            // or 0.
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = (H_StaticUserConfiguration.GetFlag(H_StaticUserConfiguration.GetShowGlassThickness(this.pointer)) != 0);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetFlag(H_StaticUserConfiguration.GetShowGlassThickness(this.pointer), value ? 1 : 0); GC.KeepAlive(this); }
        }

        public unsafe H_CrossSectionDimensionConfigListPtr CrossSectionDimConfigForFramework()
        {
            if (_crossSectionDimConfigForFramework == null)
            {
                // Later calls return this same wrapper, which holds the address obtained on the
                // first call.
                _crossSectionDimConfigForFramework = new H_CrossSectionDimensionConfigListPtr(H_StaticUserConfiguration.GetCrossSectionDimConfigForFramework(pointer));
            }


            // KeepAlive comes after the native lookup, so the wrapper cannot be collected while
            // that call runs.
            GC.KeepAlive(this);
            return _crossSectionDimConfigForFramework;
        }

        public unsafe H_CrossSectionDimensionConfigListPtr CrossSectionDimConfigForInfill1()
        {
            if (_crossSectionDimConfigForInfill1 == null)
            {
                // Cached in the same way as the framework list.
                _crossSectionDimConfigForInfill1 = new H_CrossSectionDimensionConfigListPtr(H_StaticUserConfiguration.GetCrossSectionDimConfigForInfill1(pointer));
            }


            GC.KeepAlive(this);
            return _crossSectionDimConfigForInfill1;
        }

        public unsafe H_CrossSectionDimensionConfigListPtr CrossSectionDimConfigForInfill2()
        {
            if (_crossSectionDimConfigForInfill2 == null)
            {
                // Cached in the same way as the framework list.
                _crossSectionDimConfigForInfill2 = new H_CrossSectionDimensionConfigListPtr(H_StaticUserConfiguration.GetCrossSectionDimConfigForInfill2(pointer));
            }


            GC.KeepAlive(this);
            return _crossSectionDimConfigForInfill2;
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // True comes from the public Dispose and clears the pointer. False goes through
            // FinalizerCode, which calls the public Dispose and so also reaches the true branch.
            if (disposing)
            {
                DestructorCode();
            }
            else
            {
                FinalizerCode();
            }
        }

        /// <summary>
        /// Clears the pointer and suppresses finalization; calling it again only clears a pointer
        /// that is already null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object once it has been disposed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }



    }
}
