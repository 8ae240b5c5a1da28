/*
 * Converts between pixels, millimeters, hundredths of an inch and twips, with pixel conversions
 * scaled by a dpi that defaults to 96.
 */
namespace Kernel.dotnet.ReportGenerator
{
    static public class UnitsConverter
    {
        static public double PixelToMillimeters(int pixel, double dpi = 96)
        {
            return pixel * 25.4 / dpi;
        }
        static public int MillimetersToPixel(double mm, double dpi = 96)
        {
            // Casting truncates: 100 mm at 96 dpi is 377.95 pixels, returned as 377.
            return (int)(mm * dpi / 25.4);
        }
        static public double PixelToCentiInches(int pixel, double dpi = 96)
        {
            return pixel / dpi * 100.0;
        }
        static public int CentiInchesToPixel(double inch, double dpi = 96)
        {
            return (int)(inch / 100.0 * dpi);
        }
        static public double TwipsToCentiInches(int twips, double dpi = 96)
        {
            return twips / 1440.0 * 100.0;
        }
        static public int CentiInchesToTwip(double inch)
        {
            return (int)(inch / 100.0 * 1440.0);
        }
    }
}
