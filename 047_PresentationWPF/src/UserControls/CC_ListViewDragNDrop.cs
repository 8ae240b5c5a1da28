using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Presentation.WPF.Extensions;
using Presentation.WPF.UserControls.CustomEventArgs;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Raises the bubbling ListItemDropped event when data is dropped on an item, and moving the
    /// item is left to the handler.
    /// </summary>
    public class CC_ListViewDragNDrop : ListView
    {
        public static readonly RoutedEvent ListItemDroppedEvent = EventManager.RegisterRoutedEvent("ListItemDropped", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CC_ListViewDragNDrop));

        public event RoutedEventHandler ListItemDropped
        {
            add { AddHandler(ListItemDroppedEvent, value); }
            remove { RemoveHandler(ListItemDroppedEvent, value); }
        }

        private Point _dragStartPoint;

        private Style _dragDropStyle;

        public CC_ListViewDragNDrop()
        {
            base.PreviewMouseMove += new MouseEventHandler(this.evPreviewMouseMove);
        }


        /// <summary>
        /// The setters are added to a style based on ItemContainerStyle, so every item accepts drops and records the
        /// press point. A style that is already in use is sealed by WPF and cannot take new
        /// setters.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // At the opening, generate OnApplyTemplate
            base.OnApplyTemplate();
            // If the XAML does not decalre a ItemContainerStyle, generate one
            if (ItemContainerStyle == null)
                ItemContainerStyle = new Style(typeof(ListViewItem));
            if (ItemContainerStyle == _dragDropStyle)
                return;
            Style style = new Style(typeof(ListViewItem), ItemContainerStyle);

            // Connect the ListBoxItem to the event handlers
            style.Setters.Add(new Setter(AllowDropProperty, true));
            style.Setters.Add(new EventSetter(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(this.evPreviewMouseLeftButtonDown)));
            style.Setters.Add(new EventSetter(DropEvent, new DragEventHandler(this.evItemDrop))); 
            _dragDropStyle = style;
            ItemContainerStyle = style;
        }

        private void evPreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(null);
            // Both points are in window coordinates, so the difference is the distance moved since
            // the button went down.
            System.Windows.Vector diff = _dragStartPoint - position;
            bool hDragValue =  Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance;
            bool vDragValue = Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance;
            if (e.LeftButton == MouseButtonState.Pressed && ( hDragValue || vDragValue ) ) 
            {
                // We need to obtain the ListViewItem (which covers the area the mouse moved
                ListViewItem listViewItem = DependencyObjectExtend.FindVisualParent<ListViewItem>((DependencyObject)e.OriginalSource);
                if ( listViewItem != null )
                {
                    // DoDragDrop blocks until the drop ends, and the payload is the item's
                    // DataContext.
                    DragDrop.DoDragDrop(listViewItem, listViewItem.DataContext, DragDropEffects.Move);
                }
            } 
        }

        private void evPreviewMouseLeftButtonDown(object sender , MouseButtonEventArgs e)
        {
            _dragStartPoint = e.GetPosition(null);
        }

        private void evItemDrop(object sender, DragEventArgs e)
        {
            if( sender is ListViewItem )        // Only catch the drag and drop on a real listView item
            {
                ListItemDropEventArgs dropevent = new ListItemDropEventArgs(ListItemDroppedEvent, e.Data, (ListViewItem)sender);
                this.RaiseEvent(dropevent);
            }
        }

    }
}
