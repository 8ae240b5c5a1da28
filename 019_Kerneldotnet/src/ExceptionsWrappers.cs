/*
 * Wraps raw native pointers in small managed handles for currencies, layers and DXF information,
 * and defines the managed lists that describe dimension lines. Each handle class keeps one pointer
 * and compares handles by address; only the currency handle can free its object, through Release.
 * DxfInformationPtr adds the layers and polygon points of its drawing's block and owns a scene,
 * which it disposes when the scene is replaced or the object is disposed.
 * DimensionInfoList.isEqual decides whether two dimension lines match geometrically, and
 * DimensionInfo.Contains searches with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using std;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet
{
    public class NativeCurrencyHandle
    {
        /// <summary>
        /// Freed only by Release; dropping the handle leaves the native object alive.
        /// </summary>
        protected unsafe H_Currency* pointer;

        public unsafe NativeCurrencyHandle(H_Currency* t)
        {
            this.pointer = t;
        }

        public virtual unsafe H_Currency* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe void Release()
        {
            // The native destructor runs first and the memory is then freed with a sized delete;
            // clearing the field afterwards makes a second Release do nothing.
            H_Currency* temp_pointer = this.pointer;
            if (temp_pointer != null)
            {
                NativeMethods.H_Currency_destruct(temp_pointer);
                NativeMethods.OperatorDelete((void*)temp_pointer, 448ul);
            }
            pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(NativeCurrencyHandle another)
        {
            // Compares addresses only, so two handles over the same native object are equal;
            // another must not be null.
            bool result = ((IntPtr)this.pointer == (IntPtr)another.ToPointer());
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace Kernel.dotnet
{
    public partial class CurrencyPtr : NativeCurrencyHandle
    {
        public unsafe CurrencyPtr(H_Currency* t) : base(t) { }

        public unsafe Int32 NumbersAfterDecimal
        {
            get
            {
                // The native getter returns a pointer, which is read at once.
                int result = *NativeMethods.HR_Currency_getNumbersAfterDecimal(this.pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Boolean IsSymbolPrefix
        {
            get
            {
                bool result = NativeMethods.HR_Currency_getIsSymbolPrefix(this.pointer) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace Kernel.dotnet.Framework
{
    public class DimensionInfoList
    {
        public List<Vect3> points = new List<Vect3>();
        public Int32 OffsetLevel = 0;
        public Vect3 direction;
        public Object Data;

        public DimensionInfoList() { }

        /// <summary>
        /// Two lists match when they hold the same number of points (at least two), their first
        /// segments are parallel, and d lies at one fixed distance from this list, walked forwards
        /// or backwards. Example: (0,0,0),(10,0,0) against (0,5,0),(10,5,0) gives a zero cross
        /// product and a start offset of (0,-5,0) square to the line, so the distance is 5; the
        /// second pair is also 5 apart, so the result is true.
        /// </summary>
        public Boolean isEqual(DimensionInfoList d)
        {
            if ((this.points.Count == d.points.Count) && (this.points.Count >= 2))
            {
                Vect3 lineDirection = this.points[0] - this.points[1];
                Vect3 otherDirection = d.points[0] - d.points[1];
                Vect3 cross = lineDirection.Cross(otherDirection);
                // A cross product longer than 0.001 means the directions are not parallel; its
                // length grows with the segment lengths, so the tolerance is not an angle.
                if (Math.Abs(cross.Length) >= 0.001)
                {
                    GC.KeepAlive(this);
                    return false;
                }

                Vect3 toFirst = this.points[0] - d.points[0];
                Vect3 toLast = this.points[0] - d.points[this.points.Count - 1];

                Int32 start;
                Double distance;
                Int32 step;
                // A zero dot product means the step from d's first point to this list's first
                // point is square to the line, so the points are paired in order.
                if (Math.Abs((toFirst.y * lineDirection.y) + (toFirst.x * lineDirection.x) + (toFirst.z * lineDirection.z)) < 0.001)
                {
                    start = 1;
                    distance = toFirst.Length;
                    step = 1;
                }
                else if (Math.Abs((toLast.y * lineDirection.y) + (toLast.x * lineDirection.x) + (toLast.z * lineDirection.z)) < 0.001)
                {
                    start = this.points.Count - 2;
                    distance = toLast.Length;
                    step = -1;
                }
                else
                {
                    GC.KeepAlive(this);
                    return false;
                }

                Int32 k = 1;
                if (1 < this.points.Count)
                {
                    Int32 i = start;
                    do
                    {
                        // Each later pair must lie at the same distance as the first pair, within
                        // 0.001; the first mismatch stops the walk.
                        Vect3 offset = this.points[k] - d.points[i];
                        if (!(Math.Abs(distance - offset.Length) < 0.001))
                        {
                            break;
                        }
                        k = k + 1;
                        i = i + step;
                    } while (k < this.points.Count);
                }
                // True only when the walk reached the end without a mismatch.
                if (k == this.points.Count)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                return false;
            }
            GC.KeepAlive(this);
            return false;
        }
    }
}

namespace Kernel.dotnet.Framework
{
    public class DimensionItemInfoList : DimensionInfoList
    {
        /// <summary>
        /// The lowercase data is a field apart from the inherited Data.
        /// </summary>
        public List<Vect3> overlap = new List<Vect3>();
        public Object data;
        public Int32 globalDimensionId;
        public Boolean locked;
        public Boolean isGlobal;
        public Boolean IsVertical;
        public Boolean isFictive;
        public Int32 sashIndex;
        public Object face;

        public DimensionItemInfoList()
        {
            locked = false;
            isGlobal = false;
            IsVertical = false;
            isFictive = false;
            // sashIndex starts at -1 while the flags start false.
            sashIndex = -1;
            face = null;
        }
    }
}

namespace Kernel.dotnet.Framework
{
    public class DimensionInfo
    {
        public List<DimensionInfoList> dimensions = new List<DimensionInfoList>();
        public Double width = 0;
        public Double length = 0;

        public DimensionInfo() { }

        /// <summary>
        /// Searches by geometry through isEqual, not by reference, and stops at the first match; an
        /// empty list gives false.
        /// </summary>
        public Boolean Contains(DimensionInfoList dim)
        {
            List<DimensionInfoList>.Enumerator itVertex = dimensions.GetEnumerator();
            while (itVertex.MoveNext())
            {
                if (itVertex.Current.isEqual(dim))
                {
                    GC.KeepAlive(this);
                    return true;
                }
            }
            return false;
        }
    }
}

namespace Kernel.dotnet
{
    public class NativeLayerHandle
    {
        protected unsafe H_Layer* pointer;

        public unsafe NativeLayerHandle(H_Layer* t)
        {
            this.pointer = t;
        }

        public virtual unsafe H_Layer* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe Boolean PointersAreEquals(NativeLayerHandle another)
        {
            bool result = ((IntPtr)this.pointer == (IntPtr)another.ToPointer());
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace Kernel.dotnet
{
    /// <summary>
    /// Dispose releases nothing, so the layer pointer is never freed through this wrapper.
    /// </summary>
    public class HN_LayerPtr : NativeLayerHandle, IDisposable
    {
        public unsafe HN_LayerPtr(H_Layer* t) : base(t) { }

        public unsafe String GetName()
        {
            String result = new String(NativeMethods.HR_Layer_getName(ToPointer()));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe System.ValueType GetColor()
        {
            // The settings singleton turns the layer's colour value into a packed number that is
            // read with red in the low byte, green in the next and blue in bits 16 to 23;
            // 0x00FF8040 gives red 0x40, green 0x80 and blue 0xFF, fully opaque.
            uint rgb = NativeMethods.HSR_Settings_getRGB(NativeMethods.HSR_Settings_instance(), NativeMethods.HR_Layer_getColor(ToPointer()));
            System.ValueType result = System.Drawing.Color.FromArgb(255, (byte)rgb, (byte)((ushort)rgb >> 8), (byte)(rgb >> 16));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe Boolean GetVisible()
        {
            // Any nonzero native value counts as visible.
            if (NativeMethods.HR_Layer_getVisible(ToPointer()) != 0)
            {
                GC.KeepAlive(this);
                return true;
            }
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Kernel.dotnet
{
    public class NativeDxfHandle
    {
        protected unsafe H_DxfInformation* pointer;

        public unsafe NativeDxfHandle(H_DxfInformation* t)
        {
            this.pointer = t;
        }

        public virtual unsafe H_DxfInformation* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe Boolean PointersAreEquals(NativeDxfHandle another)
        {
            bool result = ((IntPtr)this.pointer == (IntPtr)another.ToPointer());
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace Kernel.dotnet
{
    public partial class DxfInformationPtr : NativeDxfHandle, IDisposable
    {
        public unsafe DxfInformationPtr(H_DxfInformation* t) : base(t) { }
        /// <summary>
        /// Stays 0 until SetScaleFromSoftware sets it; GetScale only returns it.
        /// </summary>
        Int32 _scale;
        HN_Scene _scene;
        unsafe std.NativeScene* _nativeScene;

        /// <summary>
        /// The managed scene is disposed before the native scene is released, and both fields end
        /// up null.
        /// </summary>
        private void DisposeScene()
        {
            HN_Scene scene = _scene;
            if (scene != null)
            {
                ((IDisposable)scene).Dispose();
            }
            _scene = null;
            ReleaseNativeScene();
        }

        private unsafe void ReleaseNativeScene()
        {
            std.NativeScene* nativeScene = _nativeScene;
            if (nativeScene != null)
            {
                NativeMethods.NativeScene_destruct(nativeScene);
                NativeMethods.OperatorDelete((void*)nativeScene, 16ul);
                _nativeScene = null;
            }
            GC.KeepAlive(this);
        }

        public void SetScaleFromSoftware(int scale) { _scale = scale; }

        /// <summary>
        /// The scene that shows the drawing; a new one replaces the scene made before, which is
        /// disposed with the DXF information.
        /// </summary>
        public HN_Scene MakeSceneFrom()
        {
            // The earlier scene is disposed here, so a caller still holding it gets a disposed
            // object.
            DisposeScene();
            _scene = new HN_Scene();
            GC.KeepAlive(this);
            return _scene;
        }

        /// <summary>The layers of the drawing's block, in the kernel's order.</summary>
        public unsafe List<HN_LayerPtr> GetLayerList()
        {
            HG_Block* block = NativeMethods.HR_DxfInformation_getBlock(ToPointer());
            List<HN_LayerPtr> layers = new List<HN_LayerPtr>();
            int count = NativeMethods.HG_Block_getLayerCount(block);
            // Each call makes new wrappers, so layers from two calls are told apart with
            // PointersAreEquals, not by reference.
            for (int i = 0; i < count; i++)
                layers.Add(new HN_LayerPtr(NativeMethods.HG_Block_getLayerAt(block, i)));
            GC.KeepAlive(this);
            return layers;
        }

        public Boolean IsOnlyOnePolygon(HN_LayerPtr layer)
        {
            // True for any layer that yields at least one point list; the number of lists beyond
            // that is not checked.
            if (GetPolygonPoints(layer).Count == 0)
            {
                GC.KeepAlive(this);
                return false;
            }
            return true;
        }

        public unsafe List<List<GlmSharp.vec3>> GetPolygonPoints(HN_LayerPtr layer)
        {
            // The block is prepared before its layers are read, on every call.
            NativeMethods.HG_Block_prepare(NativeMethods.HR_DxfInformation_getBlock(ToPointer()));
            HG_Block* block = NativeMethods.HR_DxfInformation_getBlock(ToPointer());
            List<List<GlmSharp.vec3>> result = GetObjectFromList(NativeMethods.HG_Block_getLayers(block), layer.ToPointer());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe H_Drawing* GetDrawing()
        {
            return NativeMethods.HR_DxfInformation_getDrawing(ToPointer());
        }

        public unsafe HG_Block* GetBlock()
        {
            return NativeMethods.HR_DxfInformation_getBlock(ToPointer());
        }

        public int GetScale()
        {
            return _scale;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // On the non-disposing path only the native scene is released and managed objects are
            // left alone, following the usual dispose pattern.
            if (disposing)
            {
                DisposeScene();
            }
            else
            {
                ReleaseNativeScene();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
