/*
 * Holds a raw H_SupportsFixationsResult pointer for derived wrappers, exposes it through
 * ToPointer, frees it in native code through Release, and compares wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeFixationsResultBase
    {
        protected unsafe global::H_SupportsFixationsResult* pointer;
        public unsafe NativeFixationsResultBase(global::H_SupportsFixationsResult* t)
        {
            pointer = t;
        }
        public virtual unsafe global::H_SupportsFixationsResult* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // Only a non-null pointer is passed to wrl and then to delete with 112; the field is
            // cleared afterwards, so a second call skips both.
            if (pointer != null)
            {
                global::Module1.wrl(pointer);
                global::Module1.delete((void*)(pointer), 112);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeFixationsResultBase another)
        {
            // Address comparison only; a null another throws NullReferenceException.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
