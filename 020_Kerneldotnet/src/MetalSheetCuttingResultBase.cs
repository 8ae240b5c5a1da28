/*
 * Owns the MetalSheetCuttingResult pointer behind MetalSheetCutting. The pointer is stored as
 * passed, shared through ToPointer, and freed in Release by Module1.vxn followed by
 * Module1.delete.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class MetalSheetCuttingResultBase
    {
        protected unsafe MetalSheetCuttingResult* pointer;

        public unsafe MetalSheetCuttingResultBase(MetalSheetCuttingResult* t)
        {
            this.pointer = t;
        }

        public unsafe virtual MetalSheetCuttingResult* ToPointer()
        {
            return this.pointer;
        }

        public unsafe virtual void Release()
        {
            // Copying the field to a local lets the null test and both native calls act on one
            // value before the field is cleared.
            MetalSheetCuttingResult* pointer = this.pointer;
            if (pointer != (MetalSheetCuttingResult*)(void*)null)
            {
                Module1.vxn(pointer);
                Module1.delete((void*)pointer, 104);
            }
            this.pointer = (MetalSheetCuttingResult*)(void*)null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(MetalSheetCuttingResultBase another)
        {
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }
    }
}
