/*
 * Stores the H_TreatmentInformation pointer that TreatmentInformation reads through; nothing in
 * this type frees that pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class TreatmentInformationBase
    {
        protected unsafe H_TreatmentInformation* pointer;

        public unsafe TreatmentInformationBase(H_TreatmentInformation* t)
        {
            this.pointer = t;
        }

        public unsafe virtual H_TreatmentInformation* ToPointer()
        {
            return this.pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(TreatmentInformationBase another)
        {
            // The result is true only when both wrappers hold the identical address.
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }
    }
}
