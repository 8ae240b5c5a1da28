/*
 * Converts a byte array bound from a view into a WPF BitmapImage for display; a null value gives
 * null, and conversion back is not supported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class DrawingImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            var imageBytes = (byte[])value;
            using (var ms = new MemoryStream(imageBytes))
            {
                var result = new BitmapImage();
                result.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the image stays usable after
                // the using block disposes the MemoryStream.
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.StreamSource = ms;
                result.EndInit();

                return result;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
