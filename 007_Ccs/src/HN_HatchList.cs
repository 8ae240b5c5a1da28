using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using _3DfwkEditor;
using Presentation;

/// <summary>
/// A list fixed to the hatch type; all list behaviour comes from the base list, bound to the
/// manager passed in.
/// </summary>
public class HN_HatchList : HN_List
{
    /// <summary>
    /// Constructor for an empty hatch list.
    /// </summary>
    /// <param name="aManager">The parent manager of the list.</param>
    public HN_HatchList(HN_Manager aManager) : base(CCS_pt_type.CCS_pt_Hatch, aManager)
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        base.Dispose(disposing);
    }
}
