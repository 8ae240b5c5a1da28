/*
 * Keeps a managed list of edge type references in step with a native type-reference list, and adds
 * name lookup, a public update() and a native-only clear. The constructor stores the native
 * pointer and calls update(). Indexer writes and Add go to the native list before the managed
 * copy, and Add then raises Added. Only calls through these types reach native code; inherited
 * List members change the managed copy alone.
 */
using System;
using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    public partial class BindableEdgeTypeReferenceList : System.Collections.Generic.List<EdgeTypeReferencePtr>, IBindable
    {
        protected unsafe H_FrameworkTypeReferenceList* native;
        public unsafe BindableEdgeTypeReferenceList(H_FrameworkTypeReferenceList* n) {native = n; update(); }
        public unsafe virtual EdgeTypeReferencePtr this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                ModelInterface.gaw((NativeTypeReferenceListHandle*)native, index, value.ToPointer());
                base[index] = value;
            }
        }

        public virtual event ItemAddedEventHandler Added;
        protected virtual void raise_Added(object value0, ArrayAddedEventArgs value1)
        {
            var eh = Added;
            if (null != eh) eh(value0, value1);
        }
        public virtual event ItemRemovedEventHandler Removed;
        protected virtual void raise_Removed(object value0, ArrayRemovedEventArgs value1)
        {
            var eh = Removed;
            if (null != eh) eh(value0, value1);
        }
        public virtual event ListClearedEventHandler Cleared;
        protected virtual void raise_Cleared(object value0, System.EventArgs value1)
        {
            var eh = Cleared;
            if (null != eh) eh(value0, value1);
        }
        public bool IsReadOnly { get { return false; } }

        public virtual unsafe void Add(EdgeTypeReferencePtr item)
        {
            ModelInterface.gba((NativeTypeReferenceListHandle*)native, item.ToPointer());
            base.Add(item);
            raise_Added(this, new ArrayAddedEventArgs(this.Count - 1));
        }

        public virtual bool Remove(EdgeTypeReferencePtr item)
        {
            // IndexOf finds the item by equality, so only the first equal entry is removed, and
            // false is returned when none is found.
            int index = IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
            return (index >= 0);
        }
    }
}

namespace Kernel.dotnet.Framework
{
    public partial class EdgeTypeReferenceList : BindableEdgeTypeReferenceList
    {
        public unsafe EdgeTypeReferenceList(H_FrameworkTypeReferenceList* n) : base(n) { }
        
        public virtual EdgeTypeReferencePtr this[string index]
        {
            get
            {
                // The first item whose Name equals the key (ordinal, case-sensitive) is returned,
                // or null when none matches.
                foreach(var v in this)
                {
                    if (v.Name == index) {
                        return v;                    
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Hides the base update() with a public one that only forwards to it.
        /// </summary>
        public new void update()
        {
            base.update();
        }


        public unsafe void ClearWithoutDelete()
        {
            // Acts only on the native list; the managed entries here are left as they are.
            ModelInterface.hzo((NativeTypeReferenceListHandle*)native);
        }
    }
}
