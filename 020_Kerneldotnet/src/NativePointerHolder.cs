using System;
using Kernel.dotnet;
namespace Kernel.dotnet
{
    /// Holds a pointer to a native collection object
    public class NativePointerHolder
    {
        protected unsafe H_EPD_Collection* pointer;
        public unsafe NativePointerHolder(H_EPD_Collection* t)
        {
            pointer = t;
        }
        public virtual unsafe H_EPD_Collection* ToPointer()
        {
            return pointer;
        }
        /// Dispose current instance. Call this when finished using class to prevent memory leaks
        public virtual unsafe void Release()
        {
            if (pointer != null)
            {
                // The collection is processed first, then its memory is freed with a fixed size of
                // 936 bytes.
                Module1.vol(pointer);
                Module1.delete((void*)pointer, 936UL);
            }
            // Zeroing the pointer makes a second Release call do nothing.
            pointer = (H_EPD_Collection*)0;
        }
        /// checks if the handle is pointing to the same object
        public virtual unsafe bool PointersAreEquals(NativePointerHolder another)
        {
            // Compares addresses, not contents. Passing null for another throws
            // NullReferenceException.
            bool result = (long)pointer == (long)another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }

    }
}
