using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    // Each list fills its managed copy again from its native list: one wrapper per native type
    // reference, in the native order.
    public partial class BindableInfillTypeReferenceList
    {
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
        public unsafe void update()
        {
            base.Clear();
            int count = Module1.TypeReferenceList_Count((NativeTypeReferenceListHandle*)native);
            for (int i = 0; i < count; i++)
                base.Add(new CompositionTypeReferencePtr(Module1.TypeReferenceList_At((NativeTypeReferenceListHandle*)native, i)));
        }
    }
}
