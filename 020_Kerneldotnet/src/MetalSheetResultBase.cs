/*
 * Owns the H_MetalSheetResult pointer behind MetalSheetResult. Release hands it to Module1.vxp and
 * then Module1.delete, and resets the field to null so later ToPointer calls return null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class MetalSheetResultBase
    {
        protected unsafe H_MetalSheetResult* pointer;

        public unsafe MetalSheetResultBase(H_MetalSheetResult* t)
        {
            this.pointer = t;
        }

        public unsafe virtual H_MetalSheetResult* ToPointer()
        {
            return this.pointer;
        }

        public unsafe virtual void Release()
        {
            H_MetalSheetResult* pointer = this.pointer;
            // A wrapper built around a null pointer releases nothing.
            if (pointer != (H_MetalSheetResult*)(void*)null)
            {
                Module1.vxp(pointer);
                Module1.delete((void*)pointer, 0xf8);
            }
            this.pointer = (H_MetalSheetResult*)(void*)null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(MetalSheetResultBase another)
        {
            // GC.KeepAlive(this) keeps this wrapper reachable until the address has been read and
            // compared.
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }
    }
}
