/*
 * Owns a ResultSheetDetail pointer for subclasses. The pointer is stored on construction and
 * shared through ToPointer. Release frees it through Module1.vxj and Module1.delete and then
 * clears the field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class ResultSheetDetailBase
    {
        protected unsafe ResultSheetDetail* pointer;

        public unsafe ResultSheetDetailBase(ResultSheetDetail* t)
        {
            this.pointer = t;
        }

        public unsafe virtual ResultSheetDetail* ToPointer()
        {
            return this.pointer;
        }

        public unsafe virtual void Release()
        {
            ResultSheetDetail* pointer = this.pointer;
            if (pointer != (ResultSheetDetail*)(void*)null)
            {
                Module1.vxj(pointer);
                Module1.delete((void*)pointer, 0x90);
            }
            // Runs whether or not the pointer was already null, so Release can be called any
            // number of times.
            this.pointer = (ResultSheetDetail*)(void*)null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(ResultSheetDetailBase another)
        {
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }
    }
}
