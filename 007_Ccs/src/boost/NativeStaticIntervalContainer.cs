/*
 * Opaque 40-byte native-layout struct in the boost namespace; Destroy casts its pointer to lh*
 * before passing it to Module1.hax.
 */
namespace boost
{
    using std;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=40), NativeCppClass]
    internal struct NativeStaticIntervalContainer
    {
        // Methods
        public static unsafe void Destroy(NativeStaticIntervalContainer* target)
        {
            Module1.hax((lh*)target);
        }

        // Fields
        private long storage;
    }


}
