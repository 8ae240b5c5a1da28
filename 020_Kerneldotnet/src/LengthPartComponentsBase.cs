/*
 * Wraps a caller-supplied H_LengthPartComponents pointer without copying the data behind it;
 * subclasses read native values through it, and PointersAreEquals tests two wrappers for the same
 * address.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class LengthPartComponentsBase
    {
        protected unsafe H_LengthPartComponents* pointer;

        public unsafe virtual H_LengthPartComponents* ToPointer()
        {
            return this.pointer;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(LengthPartComponentsBase another)
        {
            // Throws NullReferenceException when another is null, since it calls
            // another.ToPointer().
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }

        public unsafe LengthPartComponentsBase(H_LengthPartComponents* t)
        {
            this.pointer = t;
        }
    }
}
