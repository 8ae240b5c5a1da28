using Kernel.StaticConstruction.FrameworkHelper;
using _3DFramework;
using _3DfwkEditor;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#region Public Types
/// <summary>
/// DXF row that adds a select button and file and name strings; its Dispose only hands off to the
/// base row.
/// </summary>
public class HN_JobItemDXFRow : HN_JobItemOptionDxfRow
{
	unsafe std.da* m_dFile;
	unsafe std.da* m_dName;
    protected System.Windows.Forms.Button m_SelectBtn;

    /// <summary>A DXF row of the given kind; the parent list is set later, as for its base.</summary>
    public HN_JobItemDXFRow(HN_JobItemOptionRowList.JobItemOptionRowType Type) : base(Type)
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
            base.Dispose(disposing);
    }

} 
#endregion
