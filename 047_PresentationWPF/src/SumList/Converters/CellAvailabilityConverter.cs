using Kernel.dotnet;
using System;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Presentation.WPF.SumList.Converters
{
    /// <summary>
    /// Returns the raw text stored in the row at the cell's column position.
    /// </summary>
    public class CellAvailabilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            DataGridCell cell = value as DataGridCell;
            if (cell == null)
                return null;

            DataRowView rowView = cell.DataContext as DataRowView;
            if (rowView == null)
                return null;

            // Indexes the row by DisplayIndex, so reordering columns in the grid changes which
            // field is read. A non-string value makes the cast throw.
            return (string) rowView.Row[cell.Column.DisplayIndex];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
