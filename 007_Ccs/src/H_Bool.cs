/*
 * Native-layout struct padded to 16 bytes around one long; CopyConstruct calls Module1.ksy with
 * target and source only when target is non-null.
 */
using std;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;


[ NativeCppClass, StructLayout(LayoutKind.Sequential, Size=16)]
internal struct H_Bool
{
    // Methods
    public static unsafe void CopyConstruct(H_Bool* target, H_Bool* source)
    {
        if (target != null)
        {
            Module1.ksy(target, source);
        }
    }

    // Fields
    private long storage;
}
