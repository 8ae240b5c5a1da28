/*
 * Holds a raw H_SupportsFixationRowResult pointer for derived wrappers, exposes it through
 * ToPointer, frees it in native code once through Release, and compares wrappers by the address
 * they hold.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeFixationRowResultBase
    {
        protected unsafe global::H_SupportsFixationRowResult* pointer;
        public unsafe NativeFixationRowResultBase(global::H_SupportsFixationRowResult* t)
        {
            pointer = t;
        }
        public virtual unsafe global::H_SupportsFixationRowResult* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // Skipped when the pointer is already null: wrf runs before delete with 56, and the
            // field is cleared afterwards, so a second Release does nothing.
            if (pointer != null)
            {
                global::Module1.wrf(pointer);
                global::Module1.delete((void*)(pointer), 56);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeFixationRowResultBase another)
        {
            // Compares raw addresses, not contents; a null another throws NullReferenceException.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
