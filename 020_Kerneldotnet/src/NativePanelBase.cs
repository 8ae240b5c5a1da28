/*
 * Holds a raw HWindAndSnowResultsPanel pointer for derived wrappers, exposes it through ToPointer,
 * frees it in native code through Release, and compares wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativePanelBase
    {
        protected unsafe global::HWindAndSnowResultsPanel* pointer;
        public unsafe NativePanelBase(global::HWindAndSnowResultsPanel* t)
        {
            pointer = t;
        }
        public virtual unsafe global::HWindAndSnowResultsPanel* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // wri runs before delete with 32, both only while the field is set; clearing the field
            // afterwards makes repeat calls do nothing.
            if (pointer != null)
            {
                global::Module1.wri(pointer);
                global::Module1.delete((void*)(pointer), 32);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativePanelBase another)
        {
            // Equal only when both wrap one address; a null another throws.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
