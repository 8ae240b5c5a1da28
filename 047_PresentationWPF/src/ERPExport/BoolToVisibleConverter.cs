/*
 * Converts a boolean binding value into a WPF Visibility: true gives Visible, anything else
 * Hidden, and converting back always throws.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Presentation.WPF.ERPExport
{
    public class BoolToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool toBeVisible = (bool)value;
            if (toBeVisible == true)
            {
                return Visibility.Visible;
            }
            // Hidden, unlike Collapsed, keeps the element's layout space.
            return Visibility.Hidden;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
