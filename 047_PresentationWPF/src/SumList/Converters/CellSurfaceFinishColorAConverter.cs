/*
 * Gives a brush for a grid cell from the colour text in its row's "SurfaceFinishColorA" column.
 * The text is parsed with WPF's BrushConverter, so names like "Red" or hex like "#FF0000" work.
 * Empty or invalid text yields Transparent, and a missing cell or row view yields null.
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
    public class CellSurfaceFinishColorAConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            DataGridCell cell = value as DataGridCell;
            if (cell == null)
                return null;

            DataRowView rowView = cell.DataContext as DataRowView;
            if (rowView == null)
                return null;

            // The hard cast throws when the column holds DBNull or a non-string.
            string color = (string)rowView.Row["SurfaceFinishColorA"];
            Brush brush = Brushes.Transparent;
            if (!string.IsNullOrEmpty(color))
            {
                BrushConverter bc = new BrushConverter();
                // Any parse failure, such as text "notacolour", is swallowed and falls back to
                // Transparent.
                try
                {
                    brush = (Brush)bc.ConvertFromString(color);
                }
                catch
                {
                    brush = Brushes.Transparent;
                }
            }

            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
