/*
 * Owns a native H_WindLoadResultSerializer pointer. Subclasses read through it, Release frees it,
 * and PointersAreEquals tests whether two handles share one native object.
 */
using System;

using WindLoad;

namespace Kernel.dotnet
{
    public class NativeHandleBase
    {
        #region Attributes
        protected unsafe H_WindLoadResultSerializer* pointer;
        #endregion

        #region Constructors
        public unsafe NativeHandleBase(H_WindLoadResultSerializer* t)
        {
            pointer = t;
        }
        #endregion

        #region Methods
        public virtual unsafe H_WindLoadResultSerializer* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Copies the field to a local and frees a non-null pointer through Module1.vku, then
        /// Module1.delete with 720. It then nulls the field, so a second call does nothing.
        /// </summary>
        public virtual unsafe void Release()
        {
            var current = pointer;
            if (current != null)
            {
                Module1.vku(current);
                Module1.delete(current, 720);
            }
            pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(NativeHandleBase another)
        {
            bool result = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
        #endregion
    }
}
