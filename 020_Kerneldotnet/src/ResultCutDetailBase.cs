/*
 * Owns a ResultCutDetail pointer for subclasses. Release calls Module1.vxk, then Module1.delete
 * with the pointer and a fixed constant, and finally nulls the field so the wrapper no longer
 * refers to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class ResultCutDetailBase
    {
        protected unsafe ResultCutDetail* pointer;

        public unsafe ResultCutDetailBase(ResultCutDetail* t)
        {
            this.pointer = t;
        }

        public unsafe virtual ResultCutDetail* ToPointer()
        {
            return this.pointer;
        }

        public unsafe virtual void Release()
        {
            ResultCutDetail* pointer = this.pointer;
            if (pointer != (ResultCutDetail*)(void*)null)
            {
                Module1.vxk(pointer);
                Module1.delete((void*)pointer, 0x90);
            }
            this.pointer = (ResultCutDetail*)(void*)null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(ResultCutDetailBase another)
        {
            // Only this side reads the field directly; the other side goes through its virtual
            // ToPointer, so an override there is honoured.
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }
    }
}
