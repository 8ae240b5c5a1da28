/*
 * Thin managed wrappers over native parts. PartPtr holds a native part pointer and reads its type.
 * PanePartPtr adds pane values read straight from native code, plus a drawing it fetches once and
 * caches. PartPtrList mirrors a native list by building one PartPtr per element whenever update()
 * runs, and Part_List is its public form. Each native read calls GC.KeepAlive(this) after the
 * call, so the wrapper stays reachable until the native call has returned.
 */
using System;

using System.Collections.Generic;

using System.Drawing;

namespace Kernel.dotnet.PartList
{
    public partial class PartPtr
    {
        protected unsafe H_Part* pointer;

        public unsafe PartPtr(H_Part* part)
        {
            this.pointer = part;
        }

        public unsafe PartPtr()
        {
            this.pointer = null;
        }

        public virtual unsafe H_Part* ToPointer()
        {
            return this.pointer;
        }

        public virtual void Release() { GC.KeepAlive(this); }

        public virtual unsafe bool PointersAreEquals(PartPtr another)
        {
            // Compares native addresses, not wrapper identity, and a null argument throws.
            bool p = (this.pointer == another.ToPointer());
            GC.KeepAlive(this);
            return p;
        }

        public unsafe part_type Type
        {
            get {
                piece_type temp = ModelInterface.hrh(pointer);
                GC.KeepAlive(this);
                // The native piece_type value is cast straight to part_type, so the value carries
                // over by number, not by name.
                return (part_type)temp; 
            }
        }
    }

    public class PanePartPtr : PartPtr
    {
        private double _height;
        private double _width;
        private H_DrawingPtr _drawing;

        private unsafe H_PanePart* GetHPanePartPtr()
        {
            return (H_PanePart*)this.pointer;
        }

        private unsafe void GetPtrWidthHeight(double* w, double* h)
        {
            ModelInterface.hrg((H_PanePart*)this.pointer, w, h);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hides PartPtr.Release rather than overriding it. A call through a PartPtr reference runs
        /// the base version and leaves the drawing unreleased.
        /// </summary>
        public void Release()
        {
            if (_drawing != null)
                _drawing.Release();
            GC.KeepAlive(this);
        }

        public double Height
        {
            get
            {
                return _height;
            }
        }

        public double Width
        {
            get
            {
                return _width;
            }
        }

        public unsafe double GrossPrice
        {
            get
            {
                double p = ModelInterface.hrb((H_PanePart*)pointer);
                GC.KeepAlive(this);
                return p;
            }
        }

        public unsafe uint ID
        {
            get
            {
                uint p = ModelInterface.hqt((H_PanePart*)pointer);
                GC.KeepAlive(this);
                return p;
            }
        }

        public unsafe uint SubID
        {
            get
            {
                uint p = ModelInterface.hqu((H_PanePart*)pointer);
                GC.KeepAlive(this);
                return p;
            }
        }
        public unsafe H_DrawingPtr Drawing
        {
            get
            {
                // A missing or emptied drawing is fetched again. If the native side returns null,
                // the old value, which may be null, is returned.
                if(_drawing == null || _drawing.is_nullptr())
                {
                    H_Drawing* p = ModelInterface.hra((H_PanePart*)pointer);
                    if (p != null)
                        _drawing = new H_DrawingPtr(p);
                }
                return _drawing;
            }
        }

        public unsafe bool HasIncludedGeorgianBar
        {
            get
            {
                bool p = ModelInterface.hqz(ModelInterface.hqy((H_PanePart*)pointer));
                GC.KeepAlive(this);
                return p;
            }
        }

        public unsafe Color GeorgianBarColor
        {
            get
            {
                // The low byte becomes red, the next byte green and the next blue, and the top
                // byte is dropped. FromArgb with three values gives alpha 255. For 0x00336699 the
                // color is red 0x99, green 0x66 and blue 0x33.
                int argb = *ModelInterface.hqw(ModelInterface.hqy((H_PanePart*)pointer));
                Color c = Color.FromArgb((byte)(argb),
                    (byte)(argb >> 8),
                    (byte)(argb >> 16));
                GC.KeepAlive(this);
                return c;
            }
        }

        public unsafe int GetFixedGlazingType
        {
            get
            {
                fixed_glazing_article temp = ModelInterface.hqv((H_PanePart*)pointer);
                GC.KeepAlive(this);
                return (int)temp;
            }
        }
    }

    /// <summary>
    /// Makes the indexer named Item the type's default member for reflection-based callers.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class Part_List : PartPtrList
    {
        public unsafe Part_List(H_List* pl) : base(pl)
        {
        }
    }

    public class CompositePanePartPtr : PanePartPtr
    {
        private Part_List _children;
        public Part_List Children
        {
            get
            {
                return _children;
            }
        }
    }
}

namespace Kernel.dotnet
{
    public partial class PartPtrList : System.Collections.Generic.List<Kernel.dotnet.PartList.PartPtr>
    {
        protected unsafe H_List* native;
        public unsafe PartPtrList(H_List* n) {native = n; update(); }

        /// <summary>
        /// Reads the native list again: one part wrapper for each part, in its order.
        /// </summary>
        public unsafe void update()
        {
            // Rebuilding from scratch gives fresh wrapper objects on each update, so compare parts
            // with PointersAreEquals, not by reference.
            base.Clear();
            int count = Module1.H_List_Count(native);
            for (int i = 0; i < count; i++)
            {
                base.Add(new Kernel.dotnet.PartList.PartPtr((H_Part*)Module1.H_List_At(native, i)));
            }
            GC.KeepAlive(this);
        }
        public Kernel.dotnet.PartList.PartPtr this[int index]
        {
            get
            {
                return base[index];
            }
        }

        public bool IsReadOnly { get { return false; } }

        /// <summary>
        /// Adds to the managed list only. The native list is unchanged, and the next update() drops
        /// this item.
        /// </summary>
        public void Add(Kernel.dotnet.PartList.PartPtr item)
        {
            base.Add(item);
        }
    }
}
