/*
 * Opaque 112-byte (0x70) native-layout struct; Destroy hands its pointer to Module1.kul without a
 * null check.
 */
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x70)]
internal struct H_Int32Expression
{
    // Methods
    public static unsafe void Destroy(H_Int32Expression* target)
    {
        Module1.kul(target);
    }

    // Fields
    private long storage;
}
