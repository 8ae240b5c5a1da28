using System;
using System.Globalization;
using System.Windows.Data;

namespace Presentation.WPF.Machine
{
    /// <summary>
    /// True only when none of the bound values is true (the inverse of their OR): a control bound
    /// to "read only" and "can do all articles" is enabled while neither holds.
    /// </summary>
    public class BooleanInvertedOrConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (object value in values)
            {
                if (value is bool && (bool)value)
                    return false;
            }
            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
