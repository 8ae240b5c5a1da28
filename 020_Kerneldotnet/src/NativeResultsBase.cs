/*
 * Holds a raw HWindAndSnowResults pointer for derived wrappers, exposes it through ToPointer,
 * frees it in native code through Release, and compares wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeResultsBase
    {
        protected unsafe global::HWindAndSnowResults* pointer;
        public unsafe NativeResultsBase(global::HWindAndSnowResults* t)
        {
            pointer = t;
        }
        public virtual unsafe global::HWindAndSnowResults* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // Guarded by the null check: wrj runs, then delete with 64, and the field is cleared
            // so a later call skips both.
            if (pointer != null)
            {
                global::Module1.wrj(pointer);
                global::Module1.delete((void*)(pointer), 64);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeResultsBase another)
        {
            // Address equality only; a null another throws.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
