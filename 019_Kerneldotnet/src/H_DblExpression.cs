/*
 * An opaque 112-byte native value. Destroy hands the pointer to Module1.gny without checking it
 * for null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClassAttribute]
[StructLayout(LayoutKind.Sequential, Size = 112)]
[System.Runtime.CompilerServices.UnsafeValueType]
public struct H_DblExpression
{
    private long _data;

    [SpecialNameAttribute]
    public static unsafe void Destroy(H_DblExpression* value)
    {
        Module1.gny(value);
    }
}
