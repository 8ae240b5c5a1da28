/*
 * Opaque 24-byte native-layout struct with copy and destroy hooks: CopyConstruct calls Module1.vbj
 * only for a non-null target, while Destroy always calls Module1.ixr, whatever the pointer.
 */
namespace std
{
    using AI;
    using AI.stdext;
    using std;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size=24)]
    public unsafe struct NativeVector
    {
        // Methods
        public static void CopyConstruct(NativeVector* target, NativeVector* source)
        {
            if (target != null)
            {
                Module1.vbj(target, source);
            }
        }

        public static void Destroy(NativeVector* target)
        {
            Module1.ixr(target);
        }

        // Fields
        private long storage;
    }
}
