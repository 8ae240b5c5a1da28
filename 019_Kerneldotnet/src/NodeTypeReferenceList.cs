/*
 * Keeps a managed list of node type references in step with a native type-reference list, and adds
 * name lookup and a native-only clear. The constructor stores the native pointer and calls
 * update(). Indexer writes and Add reach the native list before the managed copy, and Add then
 * raises Added with the new index. Only calls through these types reach native code; inherited
 * List members change the managed copy alone.
 */
using System;
using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    public partial class BindableNodeTypeReferenceList : System.Collections.Generic.List<NodeTypeReferencePtr>, IBindable
    {
        protected unsafe H_FrameworkTypeReferenceList* native;
        public unsafe BindableNodeTypeReferenceList(H_FrameworkTypeReferenceList* n) {native = n; update(); }
        public unsafe virtual NodeTypeReferencePtr this[int index]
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
            // The local copy means an unsubscribe between the null check and the call can't leave
            // a null delegate.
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

        public virtual unsafe void Add(NodeTypeReferencePtr item)
        {
            ModelInterface.gba((NativeTypeReferenceListHandle*)native, item.ToPointer());
            base.Add(item);
            raise_Added(this, new ArrayAddedEventArgs(this.Count - 1));
        }

        public virtual bool Remove(NodeTypeReferencePtr item)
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
    public partial class NodeTypeReferenceList : BindableNodeTypeReferenceList
    {
        public unsafe NodeTypeReferenceList(H_FrameworkTypeReferenceList* n) : base(n) { }
        
        public virtual NodeTypeReferencePtr this[string index]
        {
            get
            {
                // This is a linear, ordinal, case-sensitive match on Name. The first of repeated
                // names wins, and null means no match.
                foreach(var v in this)
                {
                    if (v.Name == index) {
                        return v;                    
                    }
                }
                return null;
            }
        }

        public unsafe void ClearWithoutDelete()
        {
            // Only the native list is touched; the managed entries stay as they are.
            ModelInterface.hzo((NativeTypeReferenceListHandle*)native);
        }
    }
}
