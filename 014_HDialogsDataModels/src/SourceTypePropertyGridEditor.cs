using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// Draws a small corner icon beside each title-block position value in the grid.
/// </summary>
public class SourceTypePropertyGridEditor : UITypeEditor
{
    // INDICATES WHETHER THE PAINTVALUE METHOD IS SUPPORTED.
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    // ITypeDescriptorContext provides the context of teh call (design container etc.)
    // PaintValueEventArgs	 provides object type to be painted and drawing surface


    // THIS PERFORMS THE PAINTING OPERATIONS OF THE UITypeEditor
    // ALLOWS FOR CUSTOM PAINTING FORMATS
    public override void PaintValue(PaintValueEventArgs e)
    {
        ResourceManager _resources;

        string value = e.Value.ToString();
        Rectangle rec = e.Bounds;

        Assembly CurAssembly = Assembly.GetExecutingAssembly();
        // Icons come from the executing assembly's "<assembly name>.Resources" set. GetObject
        // returns null for an unknown name, and DrawImage then throws.
        _resources = new ResourceManager(CurAssembly.GetName().Name + ".Resources", CurAssembly);
        Bitmap Bitmap = (Bitmap)_resources.GetObject("upperLeft");
        Bitmap Bitmap2 = (Bitmap)_resources.GetObject("upperRight");
        Bitmap Bitmap3 = (Bitmap)_resources.GetObject("downLeft");
        Bitmap Bitmap4 = (Bitmap)_resources.GetObject("downRight");

        // A value gets an icon only if it equals a translated label built with the same label and
        // key as in TitleBlockPosition. A value matching none draws nothing.
        if (value == translations.GetTranslation(UpperLeftCorner, 4))
            e.Graphics.DrawImage(Bitmap, rec);

        if (value == translations.GetTranslation(UpperRightCorner, 5))
            e.Graphics.DrawImage(Bitmap2, rec);

        if (value == translations.GetTranslation(BottomLeftCorner, 7))
            e.Graphics.DrawImage(Bitmap3, rec);

        if (value == translations.GetTranslation(BotttomRightCorner, 6))
            e.Graphics.DrawImage(Bitmap4, rec);
    }

    public String UpperLeftCorner = "Upper Left Corner";
    public String UpperRightCorner = "Upper Right Corner";
    public String BotttomRightCorner = "Bottom Right Corner";
    public String BottomLeftCorner = "Bottom Left Corner";

    public TitleBlocksTranslations translations = new TitleBlocksTranslations();
}
