/*
 * Gives the property grid an exclusive dropdown of the four corners a title block can take. Each
 * time the list is requested, the corner labels are first translated in place, then returned in
 * the order upper left, upper right, bottom right, bottom left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class TitleBlockPosition : TypeConverter
{
    /// <summary>
    /// These are the default labels, used as fallback text when no translation exists.
    /// </summary>
    public String UpperLeftCorner = "Upper Left Corner";
    public String UpperRightCorner = "Upper Right Corner";
    public String BotttomRightCorner = "Bottom Right Corner";
    public String BottomLeftCorner = "Bottom Left Corner";

    public TitleBlocksTranslations translations = new TitleBlocksTranslations();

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

    public override unsafe StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        // Runs before the list is built so that the dropdown shows translated text.
        Translate(translations);
        List<string> positions = new List<string>();
        IntPtr_Vector.deleteVector(H_Application.getTitleBlockPositions(H_Application.getApplication()));
        positions.Add(UpperLeftCorner);
        positions.Add(UpperRightCorner);
        positions.Add(BotttomRightCorner);
        positions.Add(BottomLeftCorner);
        return new StandardValuesCollection(positions);
    }

    public void Translate(TitleBlocksTranslations translations)
    {
        // The numbers 4 to 7 and the default labels must match those in
        // SourceTypePropertyGridEditor.PaintValue, which translates them again to pick a corner
        // image; if they differ, a chosen position paints no image.
        UpperLeftCorner = translations.GetTranslation(UpperLeftCorner, 4);
        UpperRightCorner = translations.GetTranslation(UpperRightCorner, 5);
        BotttomRightCorner = translations.GetTranslation(BotttomRightCorner, 6);
        BottomLeftCorner = translations.GetTranslation(BottomLeftCorner, 7);
    }
}
