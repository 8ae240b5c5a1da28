/*
 * An opaque 24-byte native id. Destroy passes the pointer to Module1.gjc without checking it for
 * null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace kernel
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [CLSCompliant(false)]
    public struct ObjectId
    {
        private long _ptr;

        [SpecialNameAttribute]
        public static unsafe void Destroy(ObjectId* value)
        {
            Module1.gjc(value);
        }
    }
}
