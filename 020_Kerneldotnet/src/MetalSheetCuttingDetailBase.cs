/*
 * Keeps a MetalSheetCuttingDetail pointer for the MetalSheet wrapper. Release calls Module1.vxl
 * and then Module1.delete on it, in that order, and leaves the field null, after which ToPointer
 * returns null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class MetalSheetCuttingDetailBase
    {
        protected unsafe MetalSheetCuttingDetail* pointer;

        public unsafe MetalSheetCuttingDetailBase(MetalSheetCuttingDetail* t)
        {
            this.pointer = t;
        }

        public unsafe virtual MetalSheetCuttingDetail* ToPointer()
        {
            return this.pointer;
        }

        public unsafe virtual void Release()
        {
            MetalSheetCuttingDetail* pointer = this.pointer;
            if (pointer != (MetalSheetCuttingDetail*)(void*)null)
            {
                Module1.vxl(pointer);
                Module1.delete((void*)pointer, 0x50);
            }
            this.pointer = (MetalSheetCuttingDetail*)(void*)null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(MetalSheetCuttingDetailBase another)
        {
            // Compares addresses only; after both wrappers are released each holds null, so the
            // method returns true for them.
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }
    }
}
