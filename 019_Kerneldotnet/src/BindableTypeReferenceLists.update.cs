/*
 * Each list is a managed copy of one native type reference list. Insert and RemoveAt change the
 * managed list, write it back whole through WriteNative and then raise Added or Removed with the
 * index, while update goes the other way and rebuilds the managed copy from the native list. The
 * four classes repeat the same code for their own pointer type.
 */
using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    // Each list fills its managed copy again from its native list: one wrapper per native type
    // reference, in the native order. An insertion or a removal (the editor's type tabs) keeps
    // the native list in the managed order and tells the list's views (Added, Removed).
    internal static class TypeReferenceLists
    {
        /// <summary>
        /// Calls hzo on the native list, then passes each item's pointer to gba in managed list
        /// order, so the native order follows the managed one. The whole list is written each time,
        /// not just the changed item.
        /// </summary>
        internal static unsafe void WriteNative<T>(H_FrameworkTypeReferenceList* native, System.Collections.Generic.List<T> items) where T : TypeReferencePtr
        {
            ModelInterface.hzo((NativeTypeReferenceListHandle*)native);
            foreach (T item in items)
                ModelInterface.gba((NativeTypeReferenceListHandle*)native, item.ToPointer());
        }
    }

    public partial class BindableInfillTypeReferenceList
    {
        /// <summary>
        /// The managed list changes first because WriteNative reads it, and the event comes last,
        /// so a handler sees both lists already changed. For example, inserting at 1 into [A, C]
        /// gives [A, B, C] on both sides, then Added(1).
        /// </summary>
        public new unsafe void Insert(int index, InfillTypeReferencePtr item) { base.Insert(index, item); TypeReferenceLists.WriteNative(native, this); raise_Added(this, new ArrayAddedEventArgs(index)); }
        public new unsafe void RemoveAt(int index) { base.RemoveAt(index); TypeReferenceLists.WriteNative(native, this); raise_Removed(this, new ArrayRemovedEventArgs(index)); }

        /// <summary>
        /// Goes through base.Clear and base.Add, so it neither calls WriteNative nor raises Added
        /// or Removed. A native count of 3 gives three new wrappers for entries 0 to 2, and a count
        /// of 0 leaves the managed list empty.
        /// </summary>
        public unsafe void update()
        {
            base.Clear();
            int count = Module1.TypeReferenceList_Count((NativeTypeReferenceListHandle*)native);
            for (int i = 0; i < count; i++)
                base.Add(new InfillTypeReferencePtr(Module1.TypeReferenceList_At((NativeTypeReferenceListHandle*)native, i)));
        }
    }

    public partial class BindableEdgeTypeReferenceList
    {
        public new unsafe void Insert(int index, EdgeTypeReferencePtr item) { base.Insert(index, item); TypeReferenceLists.WriteNative(native, this); raise_Added(this, new ArrayAddedEventArgs(index)); }
        public new unsafe void RemoveAt(int index) { base.RemoveAt(index); TypeReferenceLists.WriteNative(native, this); raise_Removed(this, new ArrayRemovedEventArgs(index)); }

        public unsafe void update()
        {
            base.Clear();
            int count = Module1.TypeReferenceList_Count((NativeTypeReferenceListHandle*)native);
            for (int i = 0; i < count; i++)
                base.Add(new EdgeTypeReferencePtr(Module1.TypeReferenceList_At((NativeTypeReferenceListHandle*)native, i)));
        }
    }

    public partial class BindableNodeTypeReferenceList
    {
        public new unsafe void Insert(int index, NodeTypeReferencePtr item) { base.Insert(index, item); TypeReferenceLists.WriteNative(native, this); raise_Added(this, new ArrayAddedEventArgs(index)); }
        public new unsafe void RemoveAt(int index) { base.RemoveAt(index); TypeReferenceLists.WriteNative(native, this); raise_Removed(this, new ArrayRemovedEventArgs(index)); }

        public unsafe void update()
        {
            base.Clear();
            int count = Module1.TypeReferenceList_Count((NativeTypeReferenceListHandle*)native);
            for (int i = 0; i < count; i++)
                base.Add(new NodeTypeReferencePtr(Module1.TypeReferenceList_At((NativeTypeReferenceListHandle*)native, i)));
        }
    }

    public partial class BindableCompositionTypeReferenceList
    {
        public new unsafe void Insert(int index, CompositionTypeReferencePtr item) { base.Insert(index, item); TypeReferenceLists.WriteNative(native, this); raise_Added(this, new ArrayAddedEventArgs(index)); }
        public new unsafe void RemoveAt(int index) { base.RemoveAt(index); TypeReferenceLists.WriteNative(native, this); raise_Removed(this, new ArrayRemovedEventArgs(index)); }

        public unsafe void update()
        {
            base.Clear();
            int count = Module1.TypeReferenceList_Count((NativeTypeReferenceListHandle*)native);
            for (int i = 0; i < count; i++)
                base.Add(new CompositionTypeReferencePtr(Module1.TypeReferenceList_At((NativeTypeReferenceListHandle*)native, i)));
        }
    }
}
