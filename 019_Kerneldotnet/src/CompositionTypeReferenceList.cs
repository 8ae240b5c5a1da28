/*
 * Keeps a managed list of composition type references in step with a native type-reference list,
 * and adds lookup by name. The constructor stores the native pointer and calls update(). The
 * indexer setter and Add write to the native list before the managed copy, and Add then raises
 * Added with the new index. Only calls through these types reach native code; inherited List
 * members change the managed copy alone.
 */
using System;
using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    public partial class BindableCompositionTypeReferenceList : System.Collections.Generic.List<CompositionTypeReferencePtr>, IBindable
    {
        protected unsafe H_FrameworkTypeReferenceList* native;
        public unsafe BindableCompositionTypeReferenceList(H_FrameworkTypeReferenceList* n) {native = n; update(); }
        public unsafe virtual CompositionTypeReferencePtr this[int index]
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
            // Copying the handler first means an unsubscribe can't null it between the check and
            // the call.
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

        public virtual unsafe void Add(CompositionTypeReferencePtr item)
        {
            ModelInterface.gba((NativeTypeReferenceListHandle*)native, item.ToPointer());
            base.Add(item);
            // Count - 1 is the slot just appended: after the first item Count is 1, so the event
            // reports 0.
            raise_Added(this, new ArrayAddedEventArgs(this.Count - 1));
        }

        public virtual bool Remove(CompositionTypeReferencePtr item)
        {
            int index = IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
            return (index >= 0);
        }
    }
}

namespace Kernel.dotnet.Framework
{
    public class CompositionTypeReferenceList : BindableCompositionTypeReferenceList
    {
        public unsafe CompositionTypeReferenceList(H_FrameworkTypeReferenceList* n) : base(n) { }

        public virtual CompositionTypeReferencePtr this[string index]
        {
            get
            {
                // This is a linear scan using the ordinal, case-sensitive == on Name. The first
                // match wins when names repeat, and null means no match.
                foreach(var v in this)
                {
                    if (v.Name == index) {
                        return v;                    
                    }
                }
                return null;
            }
        }
    }
}
