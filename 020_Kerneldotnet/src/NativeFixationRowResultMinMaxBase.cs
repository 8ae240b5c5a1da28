/*
 * Holds a raw H_SupportsFixationRowResultMinMax pointer for derived wrappers, hands it out through
 * ToPointer, frees it in native code once through Release, and compares wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeFixationRowResultMinMaxBase
    {
        protected unsafe global::H_SupportsFixationRowResultMinMax* pointer;
        public virtual unsafe global::H_SupportsFixationRowResultMinMax* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // wrg runs before delete with 120, and both are skipped once the field has been
            // cleared, so a repeated Release is harmless.
            if (pointer != null)
            {
                global::Module1.wrg(pointer);
                global::Module1.delete((void*)(pointer), 120);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeFixationRowResultMinMaxBase another)
        {
            // Equal means the same native address; a null another throws NullReferenceException.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
        /// <summary>
        /// Stores t as given, with no check, so a null t makes Release a no-op.
        /// </summary>
        public unsafe NativeFixationRowResultMinMaxBase(global::H_SupportsFixationRowResultMinMax* t)
        {
            pointer = t;
        }
    }
}
