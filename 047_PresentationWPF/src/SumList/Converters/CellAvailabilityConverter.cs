/*
 * Returns the text stored in the data row behind a given DataGridCell, taken from the column that
 * cell sits in, or null whenever the cell, its row view or its owning grid can't be found. The
 * owning DataGrid is found by climbing the visual tree.
 */
using Kernel.dotnet;
using System;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Presentation.WPF.SumList.Converters
{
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

            // Indexes the row by the column's position in the grid's column collection, which is
            // unaffected by reordering. A non-string value yields null.
            DependencyObject parent = cell;
            // Climbs one visual parent at a time. GetParent yields null at the root, which ends
            // the loop when the cell isn't inside a grid.
            while (parent != null && !(parent is DataGrid))
                parent = VisualTreeHelper.GetParent(parent);
            DataGrid grid = parent as DataGrid;
            if (grid == null)
                return null;

            // The grid's column index is used directly as the DataRow column index, so the grid's
            // columns must line up one to one with the table's columns.
            return rowView.Row[grid.Columns.IndexOf(cell.Column)] as string;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion is one-way only, so bindings using this converter must not write back.
            throw new NotImplementedException();
        }
    }
}
