/*
 * Image converter that produces a bitmap filled with one solid color, sized from a twips size,
 * with an optional black border taken from its ImageProperties.
 */
using System.Drawing;

namespace Kernel.dotnet.wrapper
{
  #region ImagePictureRGB
  /*********************/
  public class ImagePictureRGB : IImageConverter
  /*********************/
  {
    private ImageProperties _properties;
    private int _r;
    private int _g;
    private int _b;

    /**********/
    public ImagePictureRGB(int r, int g, int b)
    /**********/
    {
      _properties = new ImageProperties();

      _r = r;
      _g = g;
      _b = b;
    }
    /*************************/
    public virtual Image CastTo(SizeF twips)
    /*************************/
    {
      // Returns null when either dimension is zero.
      if ((twips.Height != 0) && (twips.Width != 0) && (twips != SizeF.Empty))
      {
        // There are 1440 twips per inch, and the DPI comes from the REPORT section, key
        // PictureRGBDPI, with a default of 96. For example, 2880 by 1440 twips at 96 DPI gives 2
        // by 1 inches and a 192 by 96 bitmap.
        float widthInInch = twips.Width / 1440f;
        float heightInInch = twips.Height / 1440f;

        int dpi = HN_ConfigurationFile.GetINIInt("REPORT", "PictureRGBDPI", 96);
        int width = (int)((double)widthInInch * dpi);
        int height = (int)((double)heightInInch * dpi);
        // Sizes are truncated to int, so a very small size such as 10 twips at 96 DPI gives 0, and
        // Bitmap throws ArgumentException for a width or height below 1.
        Bitmap bmp = new Bitmap(width, height);
        bmp.SetResolution(dpi, dpi);
        Graphics g = Graphics.FromImage(bmp);

        // Alpha is fixed at 255. Color.FromArgb throws ArgumentException if r, g or b lies outside
        // 0 to 255, and the constructor does not check these values.
        Color color = Color.FromArgb(255, _r, _g, _b);
        g.Clear(color);

        if (_properties.AddBorders)
        {
          // Using width - 1 and height - 1 keeps the one-pixel outline inside the bitmap.
          Rectangle rectangle = new Rectangle(0, 0, width - 1, height - 1);
          g.DrawRectangle(new Pen(Brushes.Black), rectangle);
        }

        return bmp;
      }
      else
      {
        return null;
      }
    }

    /**********/
    public virtual ImageProperties Properties
    /**********/
    {
      get
      {
        return _properties;
      }
      set
      {
        _properties = value;
      }
    }
  }
  /************************/
  #endregion
}
