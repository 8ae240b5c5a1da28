/*
 * Holds a raw H_StaticResources pointer shared by StaticResources and StaticResourcesCalculated,
 * exposes it through ToPointer, frees it in native code through Release, and compares wrappers by
 * address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeStaticResourcesBase
    {
        protected unsafe global::H_StaticResources* pointer;
        public virtual unsafe global::H_StaticResources* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // wrk runs before delete with 136, only while the field is set; the field is cleared
            // after, so calling again does nothing.
            if (pointer != null)
            {
                global::Module1.wrk(pointer);
                global::Module1.delete((void*)(pointer), 136);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeStaticResourcesBase another)
        {
            // Compares addresses; a null another throws.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
        public unsafe NativeStaticResourcesBase(global::H_StaticResources* t)
        {
            pointer = t;
        }
    }
}
