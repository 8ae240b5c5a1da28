/*
 * Property-grid converter that offers an exclusive list of standard values and tests whether a
 * drawing id names a frame by its prefix.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class TitleBlockFramesConverter : TypeConverter
{
    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckIfDrawingIdIsTitleBlockFrame(string drawingId)
    {
        // Only the text before the first underscore counts: "Frame_2" matches, while "Frames_2"
        // and "Frame" with a suffix and no underscore do not.
        return drawingId.Split(new char[1] { '_' })[0] == "Frame";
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
