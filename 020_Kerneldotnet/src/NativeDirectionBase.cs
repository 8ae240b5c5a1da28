/*
 * Holds a raw HWindAndSnowResultsDirection pointer for derived wrappers, hands it out through
 * ToPointer, frees it in native code through Release, and compares two wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeDirectionBase
    {
        protected unsafe global::HWindAndSnowResultsDirection* pointer;
        public unsafe NativeDirectionBase(global::HWindAndSnowResultsDirection* t)
        {
            pointer = t;
        }
        public virtual unsafe global::HWindAndSnowResultsDirection* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // The null check makes a repeated Release do nothing: wrh runs first, then delete with
            // 72, and the field is then cleared.
            if (pointer != null)
            {
                global::Module1.wrh(pointer);
                global::Module1.delete((void*)(pointer), 72);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeDirectionBase another)
        {
            // Wrappers count as equal only when they hold the same address; passing a null another
            // throws NullReferenceException.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
