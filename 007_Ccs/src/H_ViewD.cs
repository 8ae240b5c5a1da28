/*
 * Opaque 144-byte (0x90) native-layout struct whose Destroy passes its pointer to Module1.mxr as
 * it is, with no null check.
 */
using AI;
using AI.stdext;
using std;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x90)]
public struct H_ViewD
{
    // Methods
    public static unsafe void Destroy(H_ViewD* target)
    {
        Module1.mxr(target);
    }

    // Fields
    private long storage;
}
