/*
 * Owns an H_Machine pointer. The constructor stores it and ToPointer hands it out. Release passes
 * it to Module1.vxv and then to Module1.delete before nulling the field, so the wrapper must not
 * be used for native access after Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class MachineBase
    {
        protected unsafe H_Machine* pointer;

        public unsafe virtual H_Machine* ToPointer()
        {
            return this.pointer;
        }

        public unsafe virtual void Release()
        {
            H_Machine* pointer = this.pointer;
            if (pointer != (H_Machine*)(void*)null)
            {
                Module1.vxv(pointer);
                Module1.delete((void*)pointer, 0x2b8);
            }
            // Clearing the field makes a second Release skip both native calls.
            this.pointer = (H_Machine*)(void*)null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe virtual bool PointersAreEquals(MachineBase another)
        {
            bool r0 = (IntPtr)(void*)this.pointer == (IntPtr)(void*)another.ToPointer();
            GC.KeepAlive(this);
            return r0;
        }

        public unsafe MachineBase(H_Machine* t)
        {
            this.pointer = t;
        }
    }
}
