/*
 * Turns a numeric binding parameter into a localized string from the REPORT_GEN resource group,
 * ignoring the bound value.
 */
using System;
using System.Globalization;
using Kernel.dotnet;
using System.Windows.Data;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class LocalizationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must parse as an integer (for example "571"), otherwise int.Parse
            // throws.
            return HN_Localization.Translate("REPORT_GEN", int.Parse(parameter.ToString()), string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
