/*
 * Mirrors a native type-reference list as a managed List of infill references. The constructor
 * keeps the native pointer and calls update(). Writes through the indexer and Add go to the native
 * list first and then to the managed copy, so both keep the same order. Only calls made through
 * this type reach native code; inherited List members used through a List reference change the
 * managed copy alone.
 */
using System;
using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    public partial class BindableInfillTypeReferenceList : System.Collections.Generic.List<InfillTypeReferencePtr>, IBindable
    {
        protected unsafe H_FrameworkTypeReferenceList* native;
        public unsafe BindableInfillTypeReferenceList(H_FrameworkTypeReferenceList* n) {native = n; update(); }
        public unsafe virtual InfillTypeReferencePtr this[int index]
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
        /// <summary>
        /// The handler is copied to a local before the null check, so an unsubscribe between the
        /// check and the call can't leave a null delegate to invoke.
        /// </summary>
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

        public virtual unsafe void Add(InfillTypeReferencePtr item)
        {
            ModelInterface.gba((NativeTypeReferenceListHandle*)native, item.ToPointer());
            base.Add(item);
            // Count - 1 is the slot just appended: after a third item Count is 3, so the event
            // carries 2.
            raise_Added(this, new ArrayAddedEventArgs(this.Count - 1));
        }

        public virtual bool Remove(InfillTypeReferencePtr item)
        {
            int index = IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
            return (index >= 0);
        }
    }
}
