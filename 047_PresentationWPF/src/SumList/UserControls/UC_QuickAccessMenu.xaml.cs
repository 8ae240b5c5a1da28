/*
 * Builds a horizontal strip of UC_QuickAccessItem controls, one per visible column of a referenced
 * DataGrid, ordered by each column's attribute display index. Manager and GridReference must be
 * set before generateAllItems runs. After that, callers address items by their position in the
 * strip to show, hide, resize or move them, and can keep the strip scrolled with the grid. Filter
 * and delete-column requests from the items bubble out again as this control's own routed events.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Kernel.dotnet.SumList;

namespace Presentation.WPF.SumList.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_QuickAccessMenu.xaml
    /// </summary>
    public partial class UC_QuickAccessMenu : UserControl
    {
        public static readonly DependencyProperty GridReferenceProperty = DependencyProperty.Register(
    "GridReference"
    , typeof(DataGrid)
    , typeof(UC_QuickAccessMenu));
        public DataGrid GridReference
        {
            get { return (DataGrid)GetValue(GridReferenceProperty); }
            set { SetValue(GridReferenceProperty, value); }
        }

        /// <summary>
        /// generateAllItems requires this field together with GridReference, and passes it to each
        /// item it creates.
        /// </summary>
        public HN_SumListManagement Manager;

        public static readonly RoutedEvent FilterRefreshedEvent = EventManager.RegisterRoutedEvent("FilterRefreshed", RoutingStrategy.Bubble
  , typeof(RoutedEventHandler), typeof(UC_QuickAccessMenu));

        public event RoutedEventHandler FilterRefreshed
        {
            add { AddHandler(FilterRefreshedEvent, value); }
            remove { RemoveHandler(FilterRefreshedEvent, value); }
        }

        /// <summary>
        /// Registered under the name DeleteColumnFromMenu but exposed as the DeleteColumn event.
        /// </summary>
        public static readonly RoutedEvent DeleteColumnFromMenuEvent = EventManager.RegisterRoutedEvent("DeleteColumnFromMenu", RoutingStrategy.Bubble
  , typeof(RoutedEventHandler), typeof(UC_QuickAccessMenu));

        public event RoutedEventHandler DeleteColumn
        {
            add { AddHandler(DeleteColumnFromMenuEvent, value); }
            remove { RemoveHandler(DeleteColumnFromMenuEvent, value); }
        }

        public UC_QuickAccessMenu()
        {
            InitializeComponent();
            clearItems();
        }

        public void clearItems()
        {
            spMenu.Children.Clear();
        }

        /// <summary>
        /// True when at least one item exists and there are no more items than grid columns. The
        /// show, hide and width methods do nothing while this is false.
        /// </summary>
        public bool isGenerated()
        {
            return spMenu.Children.Count > 0 && spMenu.Children.Count <= GridReference.Columns.Count;
        }

        /// <summary>
        /// itemIndex is a position in spMenu, which follows display order among visible columns,
        /// not a grid column index. Out-of-range indices are ignored.
        /// </summary>
        public void showItem(int itemIndex)
        {
            if (!isGenerated() || itemIndex < 0 || itemIndex >= spMenu.Children.Count)
                return;
            UC_QuickAccessItem item = (UC_QuickAccessItem)spMenu.Children[itemIndex];
            if(item != null)
            {
                item.SetVisibility(Visibility.Visible);
            }
        }

        public void hideItem(int itemIndex)
        {
            if (!isGenerated() || itemIndex < 0 || itemIndex >= spMenu.Children.Count)
                return;
            UC_QuickAccessItem item = (UC_QuickAccessItem)spMenu.Children[itemIndex];
            if (item != null)
            {
                // Hidden keeps the item's width in the layout, so the items after it stay aligned
                // with their columns.
                item.SetVisibility(Visibility.Hidden);
            }
        }

        public void setItemWidth(int itemIndex, double width)
        {
            if (!isGenerated() || itemIndex < 0 || itemIndex >= spMenu.Children.Count)
                return;
            UC_QuickAccessItem item = (UC_QuickAccessItem)spMenu.Children[itemIndex];
            if (item != null)
            {
                item.Width = width;
            }
        }

        public void generateAllItems(HN_SumListCategory category)
        {
            if(Manager == null || GridReference == null)
            {
                throw new ArgumentNullException("Manager and GridReference must be set");
            }
            clearItems();
            
            // The array is sized for every column and filled by DisplayIndex, and only the filled
            // slots are added, in display order. For example, with 5 columns where 3 are visible at
            // display indices 0, 1 and 2, slots 0 to 2 are added in that order.
            UC_QuickAccessItem[] columnList = new UC_QuickAccessItem[GridReference.Columns.Count];
            int columnCount = 0;
            foreach(var column in GridReference.Columns)
            {
                if(column.Visibility == Visibility.Visible)
                {
                    // Every visible column must carry an HN_SumListAttribute in
                    // Dlg_WPF_SumList.TagAttributeProperty, because Name and DisplayIndex are read
                    // from it.
                    var attribute = ((HN_SumListAttribute)column.GetValue(Dlg_WPF_SumList.TagAttributeProperty));
                    string colName = attribute.Name;
                    UC_QuickAccessItem item = new UC_QuickAccessItem(Manager, category, GridReference, colName, true);
                    item.Width = column.Width.DisplayValue;
                    item.ApplyFilter += evApplyFilter;
                    item.DeleteColumn += evDeleteColumnFromMenu;
                    // DisplayIndex must be below the column count. If two visible columns share a
                    // DisplayIndex, only the later item stays in the slot.
                    columnList[attribute.DisplayIndex] = item;
                    item.Attribute = attribute;
                    ++columnCount;
                }
            }
            for(int i = 0; i < columnList.Length; ++i)
            {
                if (columnList[i] != null)
                    spMenu.Children.Add(columnList[i]);
            }
        }

        private void evApplyFilter(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs filterArgs = new RoutedEventArgs(FilterRefreshedEvent);
            RaiseEvent(filterArgs);
        }
        private void evDeleteColumnFromMenu(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs filterArgs = new RoutedEventArgs(DeleteColumnFromMenuEvent);
            // Keeps the source of the original event so listeners can tell which item asked to
            // delete its column.
            filterArgs.Source = e.Source;
            RaiseEvent(filterArgs);
        }

        /// <summary>
        /// newIndex counts positions after the removal. For example, moving index 0 to 2 in A B C D
        /// gives B C A D.
        /// </summary>
        public void moveItem(int oldIndex, int newIndex)
        {
            UC_QuickAccessItem oldControl = (UC_QuickAccessItem)spMenu.Children[oldIndex];
            spMenu.Children.RemoveAt(oldIndex);
            spMenu.Children.Insert(newIndex, oldControl);
        }

        /// <summary>
        /// Copies the grid's horizontal offset so the strip scrolls in step with the grid's
        /// columns.
        /// </summary>
        public void ScrollToGridPosition(ScrollChangedEventArgs e)
        {
            qaScroll.ScrollToHorizontalOffset(e.HorizontalOffset);
        }
    }
}
