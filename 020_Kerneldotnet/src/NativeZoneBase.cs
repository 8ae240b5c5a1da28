/*
 * Holds a raw HWindAndSnowResultsZone pointer for derived wrappers, exposes it through ToPointer,
 * frees it through Release, and compares wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeZoneBase
    {
        protected unsafe global::HWindAndSnowResultsZone* pointer;
        public unsafe NativeZoneBase(global::HWindAndSnowResultsZone* t)
        {
            pointer = t;
        }
        public virtual unsafe global::HWindAndSnowResultsZone* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // Unlike the other bases, no companion Module1 call comes before delete and the field
            // is not checked for null first; it is cleared afterwards.
            global::Module1.delete((void*)(pointer), 32);
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeZoneBase another)
        {
            // Address comparison; a null another throws.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
