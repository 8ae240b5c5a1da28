/*
 * An opaque 16-byte native value. Assign copies source into destination through Module1, and does
 * so only when destination is non-null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClassAttribute]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct H_Bool
{
    private long _data;

    [SpecialNameAttribute]
    public static unsafe void Assign(H_Bool* destination, H_Bool* source)
    {
        if (destination != null)
            Module1.gko(destination, source);
    }
}
