/*
 * A 24-byte native value block whose assignment and destruction are forwarded to Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size=24)]
    
    [NativeCppClass]
    public struct NativeValueBlock
    {
        private long _storage;
        
        [SpecialName]
        public static unsafe void AssignFrom(NativeValueBlock* target, NativeValueBlock* source)
        {
            // A null target makes assignment a no-op; Destroy passes its pointer on without a
            // check.
            if (target != (void*)0L)
                Module1.kun(target, source);
        }
        
        [SpecialName]
        public static unsafe void Destroy(NativeValueBlock* block)
        {
            Module1.fck(block);
        }
    }
}
