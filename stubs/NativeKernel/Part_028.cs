// Stand-in for the native kernel's picture renderer (drawings, saved pictures, scene graphs and
// native bitmaps that the report wrappers of 020 hand to the report generator 028). The renderer
// is not rebuilt: a picture comes out blank (white) at the field's size, framed when the
// field asks for borders, so that the report's image fields are filled and laid out.
using System.Drawing;

internal unsafe partial class Module1
{
    // Twips (1440 an inch) at 96 dpi; an empty field gives no picture, as ImagePictureRGB does.
    internal static Image RenderPicture(SizeF twips, Kernel.dotnet.wrapper.ImageProperties properties)
    {
        int width = (int)(twips.Width / 1440f * 96), height = (int)(twips.Height / 1440f * 96);
        if (width <= 0 || height <= 0)
            return null;
        var bmp = new Bitmap(width, height);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            if (properties != null && properties.AddBorders)
                g.DrawRectangle(Pens.Black, 0, 0, width - 1, height - 1);
        }
        return bmp;
    }
}

// The stand-in's addresses (020's Address wrapper) hold no names: null text, as for an empty record.
internal unsafe partial class Module1
{
    internal static sbyte* Address_GetFirstname(H_Address* a0) { return null; }
    internal static sbyte* Address_GetLastname(H_Address* a0) { return null; }
    internal static sbyte* Address_GetFirstnamePartner(H_Address* a0) { return null; }
    internal static sbyte* Address_GetLastnamePartner(H_Address* a0) { return null; }
}

// The stand-in holds no choice lists (the cost and hour choices of a report's Global): a code
// names none, and a language text lists no entries.
internal unsafe partial class Module1
{
    internal static HP_Choice* HP_Choice_getByCode(sbyte* a0) { return null; }
    internal static int HM_LanguageText_getChoiceCount(HM_LanguageText* a0) { return 0; }
    internal static sbyte* HM_LanguageText_getChoiceText(HM_LanguageText* a0, int a1, int a2) { return null; }
    internal static sbyte* HM_LanguageText_getChoiceAlphaText(HM_LanguageText* a0, int a1) { return null; }
    internal static int HM_LanguageText_getChoiceID(HM_LanguageText* a0, int a1) { return -1; }
}
