/*
 * Owns a native H_StaticResourcesProfileData pointer that the profile wrapper reads its section
 * values through. Release frees that pointer, and PointersAreEquals compares two handles by
 * address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeProfileHandleBase
    {
        #region Attributes
        protected unsafe H_StaticResourcesProfileData* pointer;
        #endregion

        #region Constructors
        public unsafe NativeProfileHandleBase(H_StaticResourcesProfileData* t)
        {
            pointer = t;
        }
        #endregion

        #region Methods
        public virtual unsafe H_StaticResourcesProfileData* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Frees a non-null pointer through Module1.vkt, then Module1.delete with 208, and then
        /// nulls the field, so repeat calls skip the free. StaticResourcesProfileData calls this
        /// after releasing its drawing.
        /// </summary>
        public virtual unsafe void Release()
        {
            var current = pointer;
            if (current != null)
            {
                Module1.vkt(current);
                Module1.delete(current, 208);
            }
            pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(NativeProfileHandleBase another)
        {
            bool result = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
        #endregion
    }
}
