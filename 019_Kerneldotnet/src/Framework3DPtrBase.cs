/*
 * Holds the raw native 3D framework pointer passed to the constructor. Subclasses use it for their
 * kernel calls, and PointersAreEquals tests identity by address, not content.
 */
using System;

namespace Kernel.dotnet
{
    public class Framework3DPtrBase
    {
        protected unsafe H_3DFramework* pointer;

        public virtual unsafe H_3DFramework* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe bool PointersAreEquals(Framework3DPtrBase another)
        {
            // another must not be null: calling ToPointer on null throws NullReferenceException.
            bool RV_ = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return RV_;
        }
        public unsafe Framework3DPtrBase(H_3DFramework* t)
        {
            pointer = t;
        }
    }
}
