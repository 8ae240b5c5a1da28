/*
 * Holds a raw H_GlassConfig pointer for a wrapper class to read through, and compares two holders
 * by address. The pointer is only stored: this class has no way to free it.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeGlassConfigHandle
    {
        #region Attributes
        protected unsafe H_GlassConfig* pointer;
        #endregion

        #region Constructors
        public unsafe NativeGlassConfigHandle(H_GlassConfig* t)
        {
            pointer = t;
        }
        #endregion

        #region Methods
        public virtual unsafe H_GlassConfig* ToPointer()
        {
            return pointer;
        }

        public virtual unsafe bool PointersAreEquals(NativeGlassConfigHandle another)
        {
            // Compares this object's field with the other object's virtual ToPointer result;
            // another must not be null, or the call throws.
            bool result = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
        #endregion
    }
}
