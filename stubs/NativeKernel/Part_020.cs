// Stand-in for the native kernel's bitmaps (IH_Bitmap) that 020's image wrappers hand on: the
// pixels are drawn by the kernel's renderer, which is not rebuilt, so a bitmap gives no image.
using System.Drawing;

internal unsafe partial class Module1
{
    internal static Image IH_Bitmap_ToImage(IH_Bitmap* bitmap, SizeF twips)
    {
        return null;
    }
}
