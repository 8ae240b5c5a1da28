/*
 * Opaque 440-byte native-layout struct that holds only a long on the managed side; Destroy passes
 * its pointer straight to Module1.ksx without checking for null.
 */
using std;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AI;
using AI.stdext;
using DevComponents.DotNetBar;
using kernel;
using boost;

[UnsafeValueType, NativeCppClass, StructLayout(LayoutKind.Sequential, Size=440)]
public struct H_Point3DDefinitionCarthesian
{
    // Methods
    public static unsafe void Destroy(H_Point3DDefinitionCarthesian* target)
    {
        Module1.ksx(target);
    }

    // Fields
    private long storage;
}
