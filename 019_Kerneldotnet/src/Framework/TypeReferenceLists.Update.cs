using System;
using Kernel.dotnet.Framework;

namespace Kernel.dotnet
{
    public partial class BindableNodeTypeReferenceList
    {
        /// <summary>
        /// Rebuilds the managed copy from the native list: one wrapper a native entry, in its order.
        /// </summary>
        protected unsafe void update()
        {
            base.Clear();
            NativeTypeReferenceListHandle* list = (NativeTypeReferenceListHandle*)native;
            int count = ModelInterface.TypeReferenceList_Size(list);
            for (int i = 0; i < count; i++)
                base.Add(new NodeTypeReferencePtr(ModelInterface.TypeReferenceList_Get(list, i)));
            GC.KeepAlive(this);
        }
    }

    public partial class BindableEdgeTypeReferenceList
    {
        /// <summary>
        /// Rebuilds the managed copy from the native list: one wrapper a native entry, in its order.
        /// </summary>
        protected unsafe void update()
        {
            base.Clear();
            NativeTypeReferenceListHandle* list = (NativeTypeReferenceListHandle*)native;
            int count = ModelInterface.TypeReferenceList_Size(list);
            for (int i = 0; i < count; i++)
                base.Add(new EdgeTypeReferencePtr(ModelInterface.TypeReferenceList_Get(list, i)));
            GC.KeepAlive(this);
        }
    }

    public partial class BindableInfillTypeReferenceList
    {
        /// <summary>
        /// Rebuilds the managed copy from the native list: one wrapper a native entry, in its order.
        /// </summary>
        protected unsafe void update()
        {
            base.Clear();
            NativeTypeReferenceListHandle* list = (NativeTypeReferenceListHandle*)native;
            int count = ModelInterface.TypeReferenceList_Size(list);
            for (int i = 0; i < count; i++)
                base.Add(new InfillTypeReferencePtr(ModelInterface.TypeReferenceList_Get(list, i)));
            GC.KeepAlive(this);
        }
    }

    public partial class BindableCompositionTypeReferenceList
    {
        /// <summary>
        /// Rebuilds the managed copy from the native list: one wrapper a native entry, in its order.
        /// </summary>
        protected unsafe void update()
        {
            base.Clear();
            NativeTypeReferenceListHandle* list = (NativeTypeReferenceListHandle*)native;
            int count = ModelInterface.TypeReferenceList_Size(list);
            for (int i = 0; i < count; i++)
                base.Add(new CompositionTypeReferencePtr(ModelInterface.TypeReferenceList_Get(list, i)));
            GC.KeepAlive(this);
        }
    }
}
