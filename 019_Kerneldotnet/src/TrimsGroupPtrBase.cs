/*
 * Holds the raw native trims-group pointer passed to the constructor. Subclasses use it for kernel
 * calls, and PointersAreEquals tests identity by native address.
 */
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Trims;
using System;

namespace Kernel.dotnet
{
    public class TrimsGroupPtrBase
    {
        protected unsafe JALDENOR_TrimsGroup* pointer;
        public unsafe TrimsGroupPtrBase(JALDENOR_TrimsGroup* t)
        {
            pointer = t;
        }
        public virtual unsafe JALDENOR_TrimsGroup* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe bool PointersAreEquals(TrimsGroupPtrBase another)
        {
            // another must not be null: calling ToPointer on null throws NullReferenceException.
            bool RV_ = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return RV_;
        }

    }
}
