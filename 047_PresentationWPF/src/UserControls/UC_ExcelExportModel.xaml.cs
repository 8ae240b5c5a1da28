using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// One Excel export model (header) of the price details list: its title, with buttons that raise Edit and
    /// Remove from this control, whose Tag holds the header.
    /// </summary>
    public partial class UC_ExcelExportModel : UserControl
    {
        public static readonly RoutedEvent EditEvent = EventManager.RegisterRoutedEvent("Edit", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ExcelExportModel));
        public static readonly RoutedEvent RemoveEvent = EventManager.RegisterRoutedEvent("Remove", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ExcelExportModel));

        public event RoutedEventHandler Edit
        {
            add { AddHandler(EditEvent, value); }
            remove { RemoveHandler(EditEvent, value); }
        }

        public event RoutedEventHandler Remove
        {
            add { AddHandler(RemoveEvent, value); }
            remove { RemoveHandler(RemoveEvent, value); }
        }

        public UC_ExcelExportModel()
        {
            InitializeComponent();
        }

        private void evEdit(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(EditEvent, this));
        }

        private void evRemove(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(RemoveEvent, this));
        }
    }
}
