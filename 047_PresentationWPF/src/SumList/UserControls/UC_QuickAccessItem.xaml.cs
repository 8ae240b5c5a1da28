/*
 * Provides a small per-column control whose filter and delete buttons stay hidden until the
 * pointer enters it. The filter button opens a modal filter dialog for this column and raises the
 * bubbling ApplyFilter event only when the dialog is confirmed. The delete button raises
 * DeleteColumn at once. Either event can be handled by any ancestor. Manager, category, grid and
 * column name must all be supplied at construction.
 */
using Kernel.dotnet;
using Kernel.dotnet.SumList;
using Kernel.dotnet.HN_DbManager;
using Presentation.WPF.GridFilter.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Presentation.WPF.SumList.UserControls.UC_QuickAccessMenu;


namespace Presentation.WPF.SumList.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_QuickAccessItem.xaml
    /// </summary>
    public partial class UC_QuickAccessItem : UserControl
    {
        private HN_SumListManagement _manager;
        private HN_SumListCategory _category;
        private DataGrid _gridReference;
        private string _columnName;
        /// <summary>
        /// Set from the constructor argument and public for callers to read or change; this class
        /// doesn't read it itself.
        /// </summary>
        public bool IsFilterActive;

        private HN_SumListAttribute _attribute;
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public HN_SumListAttribute Attribute { 
            get { return _attribute; } 
            set { _attribute = value; } 
        }

        #region Routed

        /// <summary>
        /// Registered with UC_QuickAccessMenu as owner type, but raised from this control; handlers
        /// attached on any ancestor receive it while it bubbles up.
        /// </summary>
        public static readonly RoutedEvent ApplyFilterEvent = EventManager.RegisterRoutedEvent("ApplyFilter", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_QuickAccessMenu));
        public event RoutedEventHandler ApplyFilter
        {
            add { AddHandler(ApplyFilterEvent, value); }
            remove { RemoveHandler(ApplyFilterEvent, value); }
        }

        public static readonly RoutedEvent DeleteColumnEvent = EventManager.RegisterRoutedEvent("DeleteColumn", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_QuickAccessMenu));
        public event RoutedEventHandler DeleteColumn
        {
            add { AddHandler(DeleteColumnEvent, value); }
            remove { RemoveHandler(DeleteColumnEvent, value); }
        }

        #endregion

        public UC_QuickAccessItem(HN_SumListManagement manager, HN_SumListCategory category,DataGrid dataGrid, string gridColumnName, bool isFilterActive=false)
        {
            // Throws ArgumentNullException when any of the four required arguments is null;
            // isFilterActive defaults to false.
            if (manager == null || category == null || dataGrid == null || gridColumnName == null)
            {
                throw new ArgumentNullException("manager, category, dataGrid and gridColumnName must be set");
            }
            _manager = manager;
            _category = category;
            _gridReference = dataGrid;
            _columnName = gridColumnName;
            // Must run before TranslateControls, because the buttons translated there are created
            // by it.
            InitializeComponent();
            TranslateControls();
            IsFilterActive = isFilterActive;
            // Starts collapsed, so the buttons show only while the mouse is over the control.
            gContainer.Visibility = Visibility.Collapsed;
        }

        private void TranslateControls()
        {
            HN_Localization translateManager = new HN_Localization("SUM_LIST");
            btnFilters.ToolTip = translateManager.Translate(8, "__Filters");
            btnDeleteColumn.ToolTip = translateManager.Translate(33, "__Delete column");

        }


        public void evFilterColumn(object sender, RoutedEventArgs e)
        {
            // The dialog works on the shared manager and category for this column, and setting
            // Owner keeps it modal over the hosting window.
            Dlg_WPF_FilterAttributes dlg = new Dlg_WPF_FilterAttributes(_manager, _category, _columnName);
            dlg.Owner = Window.GetWindow(this);
            bool? ok = dlg.ShowDialog();
            // ShowDialog returns a nullable bool, and cancel or close gives false, so only an
            // explicit confirmation raises ApplyFilter.
            if (ok == true)
            {                
                RoutedEventArgs rArg = new RoutedEventArgs(ApplyFilterEvent);
                this.RaiseEvent(rArg);
            }
        }
    
        public void evDeleteColumn(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs rArg = new RoutedEventArgs(DeleteColumnEvent);
            this.RaiseEvent(rArg);
        }

        /// <summary>
        /// Lets a parent force the buttons shown or hidden, but the next mouse enter or leave
        /// overrides that setting.
        /// </summary>
        public void SetVisibility(Visibility visibility)
        {
            gContainer.Visibility = visibility;
        }

        private void evMouseEntered(object sender, MouseEventArgs e)
        {
            gContainer.Visibility = Visibility.Visible;
        }

        private void evMouseLeft(object sender, MouseEventArgs e)
        {
            gContainer.Visibility = Visibility.Collapsed;
        }
    }
}
