using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls.CustomEventArgs
{
    /// <summary>
    /// Raised by <see cref="CC_ListViewDragNDrop"/> when data is dropped on one of its items: the dragged data and
    /// the item it was dropped on.
    /// </summary>
    public class ListItemDropEventArgs : RoutedEventArgs
    {
        public IDataObject FromData { get; }
        public ListViewItem ToDataContext { get; }

        public ListItemDropEventArgs(RoutedEvent routedEvent, IDataObject fromData, ListViewItem toItem) : base(routedEvent)
        {
            FromData = fromData;
            ToDataContext = toItem;
        }
    }
}
