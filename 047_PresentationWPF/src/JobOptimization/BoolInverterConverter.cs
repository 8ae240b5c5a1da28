/*
 * Negates boolean values in both binding directions and passes any non-boolean value, including
 * null, through unchanged.
 */
using System;
using System.Windows.Data;

namespace Presentation.WPF.JobOptimization {
	public class BoolInverterConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			return value is bool ? !(bool)value : value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			return value is bool ? !(bool)value : value;
		}
	}
}
