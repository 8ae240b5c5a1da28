/*
 * Property-grid converter that offers an exclusive list of standard values and tests whether a
 * drawing id names a title block by its prefix.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class TitleBlockConverter : TypeConverter
{
    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckIfDrawingIdIsTitleBlock(string drawingId)
    {
        // Split always yields at least one element, so an id with no underscore is compared as a
        // whole: "TitleBlock" matches, "TitleBlockA_1" does not.
        return drawingId.Split(new char[1] { '_' })[0] == "TitleBlock";
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return true;
    }
}
