/*
 * Opaque 24-byte (0x18) native-layout struct whose managed side holds one long; Destroy passes its
 * pointer to Module1.lsr unchecked.
 */
namespace kernel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using std;

    [CLSCompliant(false), NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x18)]
    public unsafe struct ObjectId
    {
        // Methods
        public static void Destroy(ObjectId* target)
        {
            Module1.lsr(target);
        }

        // Fields
        private long storage;
    }
}
