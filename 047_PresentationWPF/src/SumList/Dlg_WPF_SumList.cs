using Presentation.WPF.SumList.UserControls;
using Presentation.WPF.UserControls.CustomEventArgs;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using System.Text;
using System.IO;
using System.Windows.Data;
using Kernel.dotnet;
using Kernel.dotnet.SumList;

namespace Presentation.WPF.SumList
{
    /// <summary>
    /// Logique d'interaction pour Dlg_WPF_SumList.xaml
    /// </summary>
    public partial class Dlg_WPF_SumList : Window
    {
        /// <summary>
        /// Static, so every window instance and the static RequestSQL share one connection. Each
        /// constructor call replaces it with a new in-memory database, which exists only while this
        /// connection stays open.
        /// </summary>
        private static System.Data.SQLite.SQLiteConnection _sqlConnection;

        /// <summary>
        /// Source of the categories, the SQL text for every query, and the save, export and print
        /// operations that this window calls.
        /// </summary>
        HN_SumListManagement _sumListManager = new HN_SumListManagement();
        /// <summary>
        /// Category whose rows are in the grid. It is set by doCategoryChanged and read by most
        /// grid handlers, which assume it is not null while the grid has columns.
        /// </summary>
        HN_SumListCategory _categorySelected;
        /// <summary>
        /// Clipboard copy made by evCopyCategory. It stays set after a paste, so the same copy can
        /// be pasted several times.
        /// </summary>
        HN_SumListCategory _categoryCopied = null;
        public event EventHandler EventCreateSpecificity;

        /// <summary>
        /// Maps an order-list pointer to the grid row that shows it. RefreshDataGrid fills it, and
        /// availability batches walk it by position with ElementAt.
        /// </summary>
        Dictionary<string, DataRowView> _categoryOrderRow = new Dictionary<string, DataRowView>();

        /// <summary>
        /// Set by RefreshDataGrid when the Availability attribute is a checked column of the grid.
        /// They decide which cells the availability process writes.
        /// </summary>
        bool _hasAvailabilityColumn;
        bool _hasAvailabilityBaseSFColumn;

        /// <summary>
        /// Progress counters for one availability run: the grid row count taken at start, and the
        /// number of results received so far.
        /// </summary>
        int _nbItemsToCheck = 0;
        int _nbItemsDone = 0;
        /// <summary>
        /// Batch size for availability requests. The value -1 sends every order pointer in a single
        /// request; any other value splits the map into slices of that many entries.
        /// </summary>
        int _intervalAvailabilies = -1;

        /// <summary>
        /// Processing is true from the button click until the last batch ends. Stop is set when the
        /// window closes during a run, so the next returned batch is dropped.
        /// </summary>
        bool _isProcessingAvailabilities = false;
        bool _stopProcessAvailabilities = false;

        /// <summary>
        /// Default view over the manager's category collection, sorted by DisplayIndex.
        /// evCategoryDropped removes and restores that sort around a reorder.
        /// </summary>
        public ICollectionView CategoriesView { get; set; }
        /// <summary>
        /// Attached property, registered with DataGrid as owner, that stores the
        /// HN_SumListAttribute behind each generated column. Columns without it are not tied to an
        /// attribute.
        /// </summary>
        public static readonly DependencyProperty TagAttributeProperty =
            DependencyProperty.RegisterAttached("Tag", typeof(object), typeof(DataGrid), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// When true, the category check boxes are forced visible. evItemSelected sets it while at
        /// least one category is checked.
        /// </summary>
        public static readonly DependencyProperty ForceCheckboxCategoryVisibilityProperty =
            DependencyProperty.Register("ForceCheckboxCategoryVisibility", typeof(bool), typeof(Dlg_WPF_SumList));
        public bool ForceCheckboxCategoryVisibility
        {
            get { return (bool)GetValue(ForceCheckboxCategoryVisibilityProperty); }
            set { SetValue(ForceCheckboxCategoryVisibilityProperty, value); }
        }

        /// <summary>
        /// Count of checked categories, kept by evItemSelected through increments and decrements
        /// rather than by recounting the list.
        /// </summary>
        public static readonly DependencyProperty NbItemsSelectedProperty =
            DependencyProperty.Register("NbItemsSelected", typeof(UInt32), typeof(Dlg_WPF_SumList));
        UInt32 NbItemsSelected
        {
            get { return (UInt32)GetValue(NbItemsSelectedProperty); }
            set { SetValue(NbItemsSelectedProperty, value); }
        }

        /// <summary>
        /// Read from the user configuration in the constructor. It gates drag-and-drop reordering
        /// of categories.
        /// </summary>
        public static readonly DependencyProperty HasSpecialRightsProperty =
            DependencyProperty.Register("HasSpecialRights", typeof(bool), typeof(Dlg_WPF_SumList));
        public bool HasSpecialRights
        {
            get { return (bool)GetValue(HasSpecialRightsProperty); }
            set { SetValue(HasSpecialRightsProperty, value); }
        }

        /// <summary>
        /// Cells found by the last search, in row order and then column order. _currentSearchIdx
        /// points into this list.
        /// </summary>
        IList<DataGridCellInfo> matchedCells = new List<DataGridCellInfo>();
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register("SearchText", typeof(string), typeof(Dlg_WPF_SumList));
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        public System.Windows.Media.Color BrandColor { get; set; }

        public Dlg_WPF_SumList()
        {
            // The database is built before InitializeComponent. If it fails, the window closes and
            // returns without creating its controls or bindings.
            if (SQLLoadDatabase() == false)
            {
                this.Close();
                return;
            }
            InitializeComponent();

            TranslateControls();

            // The grid and the filter bar depend on this sort order, because a category's
            // DisplayIndex is its position in the list.
            CategoriesView = CollectionViewSource.GetDefaultView(_sumListManager.Categories);
            CategoriesView.SortDescriptions.Add(new SortDescription("DisplayIndex", ListSortDirection.Ascending));
            HasSpecialRights = HN_UserConfiguration.GetInstance().HasSpecialRights();

            qamFilter.Manager = _sumListManager;

            var brand = HN_Utils.GetBrandColor();
            BrandColor = System.Windows.Media.Color.FromRgb(brand.R, brand.G, brand.B);
            // Setting DataContext to the window itself lets XAML bind to CategoriesView,
            // SearchText, BrandColor and the dependency properties declared here.
            DataContext = this;
            
            Icon = HN_Utils.GetBrandIconAsImageSource();
        }

        void TranslateControls()
        {
            // Two localization sections are used. Each Translate call takes a numeric text id and
            // a fallback string beginning with two underscores.
            HN_Localization localization = new HN_Localization("SUM_LIST");
            HN_Localization buttonLocalization = new HN_Localization("BUTT_TXT");

            homeRibbonTab.Header = localization.Translate(50, "__Home");

            btnAddCategory.ToolTip = localization.Translate(25, "__Add category");
            btnAddCategory.Header = localization.Translate(48, "__Add");

            btnCopy.ToolTip = localization.Translate(86, "__Copy sum list");
            btnCopy.Header = localization.Translate(20, "__Copy");

            btnPaste.ToolTip = localization.Translate(87, "__Paste sum list");
            btnPaste.Header = localization.Translate(21, "__Paste");

            btnExportToExcel.ToolTip = localization.Translate(53, "__Export selected categories to Excel file");
            btnExportToExcel.Header = localization.Translate(22, "__Export to Excel");

            btnPrint.Header = localization.Translate(23, "__Batch Print");
            btnPrint.ToolTip = localization.Translate(51, "__Print several categories");

            tbAvailabilities.Text = localization.Translate(55, "__Availabilities");
            btnAvailabilities.ToolTip = localization.Translate(56, "__Get articles' availabilities");

            btnSearchAll.ToolTip = localization.Translate(24, "__Search all");

            sumListClipboard.Header = localization.Translate(0, "__Category");
            exportPrint.Header = localization.Translate(47, "__Output");

            wSumList.Title = localization.Translate(49, "__Sum List Manager");

            btnCheckAllCategories.ToolTip = localization.Translate(60, "__Check all categories");
            btnUncheckAllCategories.ToolTip = localization.Translate(61, "__Uncheck all categories");

            miCreateSpecificity.Header = buttonLocalization.Translate(83, "__Job related modifications");
        }

        /// <summary>
        /// Opens a fresh in-memory SQLite connection and runs the manager's creation script on it.
        /// On any exception it shows the message and returns false, which makes the constructor
        /// close the window.
        /// </summary>
        private bool SQLLoadDatabase()
        {
            try
            {
                _sqlConnection = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:");
                _sqlConnection.Open();

                System.Data.SQLite.SQLiteCommand cmd = _sqlConnection.CreateCommand();
                cmd.CommandText = _sumListManager.getSQLScript();
                cmd.ExecuteNonQuery();
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                MessageBox.Show("SQLite Error " + ex.Message);
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the database on the existing connection. It runs the manager's drop script
        /// first, then the creation script again on the same command, so tables are refilled from
        /// the manager's current data.
        /// </summary>
        private bool RecreateSqlDatabase()
        {
            try
            {
                //First remove all tables
                System.Data.SQLite.SQLiteCommand cmd = _sqlConnection.CreateCommand();
                cmd.CommandText = _sumListManager.getSqlDropTables();
                cmd.ExecuteNonQuery();

                //Then recreate database
                cmd.CommandText = _sumListManager.getSQLScript();
                cmd.ExecuteNonQuery();
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                MessageBox.Show("SQLite Error " + ex.Message);
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reloads the grid for a category. It runs the category's query, translates coded columns,
        /// binds the result, pairs rows with order pointers, rebuilds the quick-access filter items
        /// and reapplies header sort arrows.
        /// </summary>
        private void RefreshDataGrid(HN_SumListCategory category)
        {
            try
            {
                string sql = _sumListManager.getSQLCategoryData(category);
                // Marks the selected category as needing a save when the query built from its
                // current attributes differs from its stored base request.
                _categorySelected.IsSaveNeeded = sql != category.BaseSQLRequest;

                // requestFilters is false, so each column keeps the type SQLite reports and no
                // schema is loaded first.
                DataTable dt = RequestSQL(sql, false);
                dt.Locale = System.Globalization.CultureInfo.InvariantCulture;
                translateTable(dt);

                dgItems.ItemsSource = dt.AsDataView();

                System.Data.SQLite.SQLiteCommand cmd = _sqlConnection.CreateCommand();
                System.Data.DataView dv = dgItems.ItemsSource as DataView;

                // The pointer query is read in step with the DataView. Row n of the reader is
                // paired with row n of the view, so both queries must return the same rows in the
                // same order.
                cmd.CommandText = _sumListManager.getSQLOrderPointer(_categorySelected);
                System.Data.SQLite.SQLiteDataReader rdr = cmd.ExecuteReader();

                int idx = 0;
                // During an availability run the map is not cleared. Existing keys are only given
                // their new row views, so a batch in progress still finds its entries.
                if (!_isProcessingAvailabilities)
                    _categoryOrderRow.Clear();

                while (rdr.Read() == true)
                {
                    string orderPtr = (string)rdr["OrderListPointer"];
                    if (_categoryOrderRow.ContainsKey(orderPtr))
                    {
                        _categoryOrderRow[orderPtr] = dv[idx];
                    }
                    else
                    {
                        _categoryOrderRow.Add(orderPtr, dv[idx]);
                    }
                    idx++;
                }
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                MessageBox.Show("SQLite Error " + ex.ToString());
            }
            qamFilter.clearItems();
            qamFilter.generateAllItems(category);

            // Reset before the column scan, so that removing an availability column disables the
            // button on the next refresh.
            _hasAvailabilityColumn = false;
            _hasAvailabilityBaseSFColumn = false;

            //Handle sorting of columns

            foreach (DataGridColumn dgColumn in dgItems.Columns)
            {
                // The attribute comes from the tag set in evAutoGeneratingColumn. Collapsed
                // columns for unchecked attributes carry no tag and are skipped.
                HN_SumListAttribute att = (HN_SumListAttribute)dgColumn.GetValue(TagAttributeProperty);
                if (att != null)
                {
                    if (att.Name == "Availability")
                    {
                        _hasAvailabilityColumn = att.IsChecked;
                    }
                    if (att.Name == "AvailabilityBaseSF")
                    {
                        _hasAvailabilityBaseSFColumn = att.IsChecked;
                    }

                    // Only sets the header arrow. SortHandler marks the grid's sort event handled,
                    // so the row order comes from the query, not from the grid.
                    if (att.OrderBy != eOrderBy.NONE)
                    {
                        if (att.OrderBy == eOrderBy.ASC)
                        {
                            dgColumn.SortDirection = ListSortDirection.Ascending;
                        }
                        else
                        {
                            dgColumn.SortDirection = ListSortDirection.Descending;
                        }
                    }
                }
            }

            // Availabilities can be requested only when one of the two availability columns is
            // shown and no run is active.
            btnAvailabilities.IsEnabled = (_hasAvailabilityColumn || _hasAvailabilityBaseSFColumn) && !_isProcessingAvailabilities;
        }

        /// <summary>
        /// Fills a new DataTable from the shared static connection. Because it is static, other
        /// classes can query the same in-memory database.
        /// </summary>
        static public System.Data.DataTable RequestSQL(string commandText, bool requestFilters)
        {
            System.Data.SQLite.SQLiteCommand cmd = _sqlConnection.CreateCommand();
            cmd.CommandText = commandText;

            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(cmd.CommandText, _sqlConnection);
            if (adapter != null)
            {
                // With requestFilters true, the schema is loaded first and the first column is
                // retyped to string. The type has to change before Fill, because a DataColumn
                // cannot change type once it holds rows.
                if (requestFilters == true)
                {
                    adapter.FillSchema(dt, SchemaType.Source);
                    dt.Columns[0].DataType = typeof(System.String);
                }

                adapter.Fill(dt);
            }

            return dt;
        }

        //Some command need a "translation step"
        private void translateTable(DataTable dt)
        {
            // Yes/no column: "1" becomes the translated Yes, any other non-empty text becomes No,
            // and null or empty cells stay as they are.
            DataColumn dc = dt.Columns["HasIncludedGeorgianBar"];
            if (dc != null)
            {
                Kernel.dotnet.Translation.Translation translator = new Kernel.dotnet.Translation.Translation("BUTT_TXT");
                foreach (DataRow dr in dt.Rows)
                {
                    string value = dr.Field<string>(dc);
                    if (value != null && value.Length > 0)
                    {
                        if (value == "1")
                        {
                            dr.SetField<string>(dc, translator.Get(3, "__Yes"));
                        }
                        else
                        {
                            dr.SetField<string>(dc, translator.Get(4, "__No"));
                        }
                    }
                }
            }

            // One pass over the columns finds both coded columns, and it stops early once both are
            // found.
            DataColumn colArticleType = null, colCalculationVariable = null;
            foreach (DataColumn col in dt.Columns)
            {
                if (col.ColumnName == "ArticleType")
                {
                    colArticleType = col;
                    if (colCalculationVariable != null)
                        break;
                }
                if (col.ColumnName == "CalculationVariable")
                {
                    colCalculationVariable = col;
                    if (colArticleType != null)
                        break;
                }
            }

            // Every ArticleType cell must hold text that int.Parse accepts. Each
            // CalculationVariable cell is passed to the manager as text, and both are replaced
            // with the manager's translated label.
            if (colArticleType != null || colCalculationVariable != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (colArticleType != null)
                    {
                        object oValue = dr.Field<object>(colArticleType);
                        int value = int.Parse(oValue.ToString());
                        dr.SetField<string>(colArticleType, _sumListManager.translateArticleType(value));
                    }
                    if (colCalculationVariable != null)
                    {
                        object oValue = dr.Field<object>(colCalculationVariable);
                        dr.SetField<string>(colCalculationVariable, _sumListManager.translateCalculationVariable(oValue.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every cell of the cross-section drawing, piece image and additional pane
        /// drawing columns with DBNull. Tables without these columns are left unchanged.
        /// </summary>
        private void insertDrawingsInGrid(DataTable dt)
        {
            DataColumn colSectionDrawing = null, colPieceArticleImage = null, colAdditionalPaneDrawing = null;
            foreach (DataColumn col in dt.Columns)
            {
                if (col.ColumnName == "CrossSectionDrawing")
                {
                    colSectionDrawing = col;
                }
                if (col.ColumnName == "PieceArticleImage")
                {
                    colPieceArticleImage = col;
                }
                if (col.ColumnName == "AdditionalInformationPaneDrawing")
                {
                    colAdditionalPaneDrawing = col;
                }
                // The scan stops as soon as the section and piece image columns are both found.
                if (colPieceArticleImage != null && colSectionDrawing != null)
                {
                    break;
                }
            }

            if (colSectionDrawing != null || colPieceArticleImage != null || colAdditionalPaneDrawing != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (colSectionDrawing != null)
                    {
                        dr[colSectionDrawing] = DBNull.Value;
                    }
                    if (colPieceArticleImage != null)
                    {
                        dr[colPieceArticleImage] = DBNull.Value;
                    }
                    if (colAdditionalPaneDrawing != null)
                    {
                        dr[colAdditionalPaneDrawing] = DBNull.Value;
                    }
                }
            }
        }

        void evCategoryChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, for example after the last category is deleted, clears the grid,
            // the selected category and the pointer map in doCategoryChanged.
            doCategoryChanged();
            return;
        }

        void doCategoryChanged()
        {
            HN_SumListCategory category = (HN_SumListCategory)this.lvCategories.SelectedItem;
            if (category != null)
            {
                _categorySelected = category;
                RefreshDataGrid(category);
            }
            else
            {
                this.dgItems.ItemsSource = null;
                _categorySelected = null;
                _categoryOrderRow.Clear();
            }
        }

        private void evAddCategory(object sender, RoutedEventArgs e)
        {
            // An empty category goes through the same dialog, create and save path as a pasted
            // one, with fromCopy false.
            HN_SumListCategory category = new HN_SumListCategory();
            createCategory(category, false);
        }

        //--------------------CONTEXT MENU-------------------
        //--------------------------------------------------
        //--------------------CONTEXT MENU-------------------

        private void evDgUsersContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The menu item is reset to visible each time. The whole menu is then cancelled by
            // marking the event handled when there is no current row or the row may not get a
            // specificity.
            miCreateSpecificity.Visibility = Visibility.Visible;

            DataRowView dataRowView = dgItems.CurrentCell.Item as DataRowView;
            if (dataRowView != null)
            {
                if (canSelectedRowCreateSpecificity() == false)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Decides from the row's order-list part. A result type of 8 is allowed only when its
        /// specificity code article pointer is valid, 9 is refused, and any other type, or no part
        /// at all, is allowed. A row with no pointer in the map is refused.
        /// </summary>
        bool canSelectedRowCreateSpecificity()
        {
            DataView dataView = dgItems.ItemsSource as DataView;

            string sOrderListPtr = getOrderListMemAddrSelectedRow();
            if(sOrderListPtr == null)
            {
                return false;
            }

            HN_OrderListPartPtr orderListPart = HN_OrderListPartPtr.GetOrderListPart(sOrderListPtr);
            if (orderListPart != null)
            {
                short resultTypeValue = (short)orderListPart.ResultType;
                switch (resultTypeValue)
                {
                    case 8:
                        {
                            H_DbIdPtr specificityCodeArticlePtr = orderListPart.GetSpecificityCodeArticle();
                            return specificityCodeArticlePtr.IsValid();
                        }
                    case 9:
                        {
                            return false;
                        }
                    default:
                        break;
                }
            }
            
            return true;
        }

        private void evCreateSpecificity(object sender, RoutedEventArgs e)
        {
            // The event carries the pointer of the current row. Subscribers are called only when a
            // pointer is found, but the data is reloaded in every case.
            string sOrderListPtr = getOrderListMemAddrSelectedRow();

            EventHandler handler = EventCreateSpecificity;
            SumListEventArgs eventArgs = new SumListEventArgs();
            if (sOrderListPtr != null)
            {

                eventArgs.OrderListPtr = sOrderListPtr;

                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }

            reloadData();
        }

        string getOrderListMemAddrSelectedRow()
        {
            DataRowView dataRow = dgItems.CurrentCell.Item as DataRowView;
            if (dataRow != null)
            {
                // Reverse lookup by row view. A row with no entry gives a default pair whose key
                // is null; a row view held by two keys makes SingleOrDefault throw.
                return _categoryOrderRow.Where(p => p.Value.Equals(dataRow)).SingleOrDefault().Key;
            }
            return null;
        }

        /// <summary>
        /// Drops and recreates the SQLite tables, then re-runs the category selection so the grid
        /// and pointer map are rebuilt from the fresh data.
        /// </summary>
        void reloadData()
        {
            RecreateSqlDatabase();
            doCategoryChanged();
        }

        //--------------------CATEGORY MENU------------------
        //--------------------------------------------------
        //--------------------CATEGORY MENU------------------

        private void evEditCategory(object sender, RoutedEventArgs e)
        {
            // The category rides in the Tag of the list item control that raised the event.
            UC_CategoryItem ctrl = (UC_CategoryItem)sender;
            HN_SumListCategory category = (HN_SumListCategory)ctrl.Tag;

            Dlg_WPF_ManageCategory dlg = new Dlg_WPF_ManageCategory(_sumListManager, category, false);
            // Captured before the dialog runs, so the manager gets the name the category had
            // before any change made in the dialog.
            string name = category.Name;
            dlg.Owner = Window.GetWindow(this);

            if (dlg.ShowDialog() == true)
            {
                // Indexes are renumbered before the manager sees the edited category, so checked
                // columns arrive numbered without gaps.
                refreshAttributeDisplayIndexes(dlg.CategoryManaged);
                _sumListManager.editSumListCategory(name, dlg.CategoryManaged);
                SaveCategory(category);
                if (category == _categorySelected)
                {
                    RefreshDataGrid(_categorySelected);
                }
            }
        }

        /// <summary>
        /// Renumbers checked attributes from zero in their current display order, and leaves
        /// unchecked ones as they are. For example, checked attributes at 2, 5 and 9 become 0, 1
        /// and 2.
        /// </summary>
        private void refreshAttributeDisplayIndexes(HN_SumListCategory category)
        {
            List<HN_SumListAttribute> lAtt = category.Attributes.OrderBy(a => a.DisplayIndex).ToList();
            int index = 0;
            foreach (var a in lAtt)
            {
                if (a.IsChecked == true)
                {
                    a.DisplayIndex = index++;
                }
            }
        }

        private void evDeleteCategory(object sender, RoutedEventArgs e)
        {
            UC_CategoryItem ctrl = (UC_CategoryItem)sender;
            HN_SumListCategory category = (HN_SumListCategory)ctrl.Tag;

            // If the deleted category was selected, the list selection change clears the grid. The
            // explicit clear here covers an empty list.
            _sumListManager.deleteSumListCategory(category);

            if (_sumListManager.Categories.Count == 0)
            {
                this.dgItems.ItemsSource = null;
            }
        }

        /// <summary>
        /// Rewrites the manager's filters for every attribute. Attributes without HasFilters end
        /// with none, and the others get an IN filter of their checked values and, when sorted, an
        /// ORDER BY filter.
        /// </summary>
        private void setFiltersToKernelCategory(HN_SumListCategory category)
        {
            foreach (var att in category.Attributes)
            {
                //remove all filters before setting new ones
                _sumListManager.removeAllFiltersOnColumn(category.Name, att.Name);
                if (att.HasFilters == true)
                {
                    if (att.CurrentValues != null && att.CurrentValues.Count > 0)
                    {
                        HN_SumListFilter filter = new HN_SumListFilter();
                        filter.Column = att.Name;
                        filter.Operator = "IN";
                        foreach (var value in att.CurrentValues)
                        {
                            if (value.IsChecked == true)
                            {
                                // Only checked values go into the IN list. If none are checked,
                                // the filter is still added, with an empty value list.
                                filter.Values.Add(value.Value);
                            }
                        }
                        _sumListManager.addFilterOnColumn(category.Name, filter);
                    }

                    if (att.OrderBy != eOrderBy.NONE)
                    {
                        HN_SumListFilter filter = new HN_SumListFilter();
                        filter.Column = att.Name;
                        filter.Operator = "ORDER BY";
                        // The enum name, ASC or DESC, is the value passed to the ORDER BY filter.
                        filter.Values.Add(att.OrderBy.ToString());
                        _sumListManager.addFilterOnColumn(category.Name, filter);
                    }
                }
            }
        }

        private void evSaveCategory(object sender, RoutedEventArgs e)
        {
            UC_CategoryItem ctrl = (UC_CategoryItem)sender;
            HN_SumListCategory category = (HN_SumListCategory)ctrl.Tag;
            SaveCategory(category);
        }

        /// <summary>
        /// The manager's filters are set before saving, so the saved category includes its current
        /// filter state. On failure the message is shown and IsSaveNeeded stays set.
        /// </summary>
        private void SaveCategory(HN_SumListCategory category)
        {
            setFiltersToKernelCategory(category);
            if (_sumListManager.saveSumListCategory(category) == false)
            {
                MessageBox.Show(HN_Localization.Translate("SUM_LIST", 26, "__Failed to save the category"));
                return;
            }

            category.IsSaveNeeded = false;

            // Clears the changed-filter flag on the attributes of the columns now in the grid.
            // Those belong to the selected category, which may differ from the one just saved.
            foreach (var col in dgItems.Columns)
            {
                HN_SumListAttribute att = (HN_SumListAttribute)col.GetValue(TagAttributeProperty);

                if (att != null)
                {
                    att.FiltersChanged = false;
                }
            }
        }
        //--------------------QAM----------------------------
        //--------------------------------------------------
        //--------------------QAM----------------------------

        void evColumnHeaderSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The header's DisplayIndex is the index of the matching quick-access item, so the
            // filter bar item widths follow the grid's visible column order.
            DataGridColumnHeader header = (DataGridColumnHeader)sender;
            if (header == null || header.Column == null)
                return;
            qamFilter.setItemWidth(header.DisplayIndex, header.ActualWidth);
        }

        void evColumnHeaderMouseEntered(object sender, MouseEventArgs e)
        {
            if (sender == null || e == null)
                return;

            DataGridColumnHeader header = (DataGridColumnHeader)sender;
            if (header == null)
                return;
            // Headers and cells both show or hide the quick-access item at the column's display
            // index, so hovering anywhere in a column reveals its filter control.
            qamFilter.showItem(header.DisplayIndex);
        }

        void evColumnHeaderMouseLeft(object sender, MouseEventArgs e)
        {
            if (sender == null || e == null)
                return;

            DataGridColumnHeader header = (DataGridColumnHeader)sender;
            if (header == null)
                return;
            qamFilter.hideItem(header.DisplayIndex);
        }

        void evCellMouseEntered(object sender, MouseEventArgs e)
        {
            DataGridCell cell = (DataGridCell)sender;
            if (cell == null)
                return;
            qamFilter.showItem(cell.Column.DisplayIndex);
        }

        void evCellMouseLeaved(object sender, MouseEventArgs e)
        {
            DataGridCell cell = (DataGridCell)sender;
            if (cell == null)
                return;
            qamFilter.hideItem(cell.Column.DisplayIndex);
        }

        //--------------------CATEGORY CHECK-----------------
        //--------------------------------------------------
        //--------------------CATEGORY CHECK-----------------

        private void evItemSelected(object sender, RoutedEventArgs e)
        {
            // Adjusts the count by one per check or uncheck event instead of recounting all
            // categories.
            UC_CategoryItem item = (UC_CategoryItem)sender;
            if (item.IsChecked == true)
            {
                NbItemsSelected++;
            }
            else
            {
                NbItemsSelected--;
            }
            ForceCheckboxCategoryVisibility = NbItemsSelected >= 1;
            tbNbSelectedItem.Text = HN_Localization.Translate("SUM_LIST", 34, "__{0} categories selected", NbItemsSelected);
        }

        //--------------------FILTERS------------------------
        //--------------------------------------------------
        //--------------------FILTERS------------------------

        private void evFilterRefreshed(object sender, RoutedEventArgs e)
        {
            // The filter bar has changed attribute filters, so the query is rebuilt and the grid
            // reloaded.
            RefreshDataGrid(_categorySelected);
        }

        //--------------------DATA GRID----------------------
        //--------------------------------------------------
        //--------------------DATA GRID----------------------

        private void evDeleteColumnFromMenu(object sender, RoutedEventArgs e)
        {
            // The last remaining column cannot be removed.
            if (dgItems.Columns.Count == 1)
            {
                MessageBox.Show(HN_Localization.Translate("SUM_LIST", 27, "__You must have at least one attribute"));
                return;
            }

            // The attribute comes from the quick-access item that raised the menu, and its grid
            // column is found by reference through the column tag.
            HN_SumListAttribute att = (e.OriginalSource as UC_QuickAccessItem).Attribute;

            DataGridColumn removedCol = null;
            foreach (var col in dgItems.Columns)
            {
                HN_SumListAttribute colAtt = (HN_SumListAttribute)col.GetValue(TagAttributeProperty);
                if (colAtt != null)
                {
                    if (colAtt == att)
                    {
                        removedCol = col;
                        break;
                    }
                }
            }

            dgItems.Columns.Remove(removedCol);

            // Remaining tagged columns are renumbered from zero in display order, on both the grid
            // column and its attribute, to close the gap left by the removed column.
            var ordered = dgItems.Columns.OrderBy(a => a.DisplayIndex).ToList();
            int index = 0;
            foreach (var col in ordered)
            {
                HN_SumListAttribute colAtt = (HN_SumListAttribute)col.GetValue(TagAttributeProperty);
                if (colAtt != null)
                {
                    col.DisplayIndex = index;
                    colAtt.DisplayIndex = index;
                    index++;
                }
            }
            att.IsChecked = false;
            // An unchecked attribute gets int.MaxValue, so ordering by DisplayIndex puts it after
            // every shown attribute.
            att.DisplayIndex = int.MaxValue;

            _categorySelected.IsSaveNeeded = true; //force save category to save displayed columns

            bool hadFilters = att.HasFilters;
            _sumListManager.removeAttribute(_categorySelected, att);

            // A removed attribute that had filters changes the rows, so the query is re-run.
            // Otherwise only the quick-access items are rebuilt.
            if (hadFilters == true)
            {
                RefreshDataGrid(_categorySelected);
            }
            else
            {
                qamFilter.generateAllItems(_categorySelected);
            }
        }

        private void evAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Only checked attributes whose name equals the data column's name are kept. Any other
            // generated column, such as one the query returns without a checked attribute, is
            // collapsed.
            HN_SumListAttribute att = _categorySelected.Attributes.Where(a => a.IsChecked == true && a.Name == e.PropertyName).FirstOrDefault();
            if (att != null)
            {
                // Availability, surface finish colour and offer level columns are swapped for
                // template columns that use named cell templates from the window resources. The
                // header settings of the generated column are copied across.
                if (att.Name == "Availability" || att.Name == "AvailabilityBaseSF")
                {
                    e.Column = new DataGridTemplateColumn()
                    {
                        CellTemplate = (DataTemplate)Resources["CellAvailability"],
                        Header = e.Column.Header,
                        HeaderTemplate = e.Column.HeaderTemplate,
                        HeaderStringFormat = e.Column.HeaderStringFormat
                    };
                }
                else if (att.Name == "SurfaceFinishColorA")
                {
                    e.Column = new DataGridTemplateColumn()
                    {
                        CellTemplate = (DataTemplate)Resources["CellSFCA"],
                        Header = e.Column.Header,
                        HeaderTemplate = e.Column.HeaderTemplate,
                        HeaderStringFormat = e.Column.HeaderStringFormat
                    };
                }
                else if (att.Name == "SurfaceFinishColorB")
                {
                    e.Column = new DataGridTemplateColumn()
                    {
                        CellTemplate = (DataTemplate)Resources["CellSFCB"],
                        Header = e.Column.Header,
                        HeaderTemplate = e.Column.HeaderTemplate,
                        HeaderStringFormat = e.Column.HeaderStringFormat
                    };
                }
                else if (att.Name == "OfferLevel")
                {
                    e.Column = new DataGridTemplateColumn()
                    {
                        CellTemplate = (DataTemplate)Resources["CellOLC"],
                        Header = e.Column.Header,
                        HeaderTemplate = e.Column.HeaderTemplate,
                        HeaderStringFormat = e.Column.HeaderStringFormat
                    };
                }

                // The header shows the attribute's display name, and the tag ties the column to
                // its attribute for every other handler.
                e.Column.Header = att.DisplayedName;
                e.Column.SetValue(TagAttributeProperty, att);

                if (att.IsEditable == false)
                {
                    e.Column.IsReadOnly = true;
                }

                // Double and Int64 attributes are right-aligned. The header is highlighted only
                // when the attribute has filters that changed since the last save.
                bool isDoubleOrInt = (att.ValuesType == Type.GetType("System.Double") || att.ValuesType == Type.GetType("System.Int64"));
                bool hasFilter = (att.HasFilters && att.FiltersChanged);
                applyStyleOnColumn(e.Column, isDoubleOrInt, hasFilter);
            }
            else
            {
                e.Column.Visibility = Visibility.Collapsed;
            }
        }

        Image generateImageRGB()
        {
            Image image = new Image();
            image.Visibility = Visibility.Visible;
            image.ToolTip = "__RGB";
            return image;
        }

        /// <summary>
        /// Gives the column new cell and header styles. Hover and size events feed the quick-access
        /// filter bar, and selection events recolour the cell, so every generated column shares the
        /// same behaviour.
        /// </summary>
        private void applyStyleOnColumn(DataGridColumn column, bool isDoubleOrInt, bool filterHighlight)
        {
            column.CellStyle = new Style(typeof(DataGridCell)); // Everything within this attribute should be casted otherwise you'll get parser errors
            column.HeaderStyle = new Style(typeof(DataGridColumnHeader));
            column.CellStyle.Setters.Add(new EventSetter(DataGridCell.MouseEnterEvent, new System.Windows.Input.MouseEventHandler(evCellMouseEntered)));
            column.CellStyle.Setters.Add(new EventSetter(DataGridCell.MouseLeaveEvent, new System.Windows.Input.MouseEventHandler(evCellMouseLeaved)));
            column.HeaderStyle.Setters.Add(new EventSetter(DataGridCell.SizeChangedEvent, new SizeChangedEventHandler(evColumnHeaderSizeChanged)));
            column.HeaderStyle.Setters.Add(new EventSetter(DataGridCell.MouseEnterEvent, new System.Windows.Input.MouseEventHandler(evColumnHeaderMouseEntered)));
            column.HeaderStyle.Setters.Add(new EventSetter(DataGridCell.MouseLeaveEvent, new System.Windows.Input.MouseEventHandler(evColumnHeaderMouseLeft)));
            column.HeaderStyle.Setters.Add(new Setter(DataGridCell.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            column.HeaderStyle.Setters.Add(new Setter(DataGridCell.VerticalContentAlignmentProperty, VerticalAlignment.Stretch));
            if (isDoubleOrInt == true)
            {
                column.CellStyle.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Right));
            }
            column.CellStyle.Setters.Add(new Setter(DataGridCell.VerticalContentAlignmentProperty, VerticalAlignment.Center));
            column.CellStyle.Setters.Add(new Setter(DataGridCell.BorderThicknessProperty, new Thickness(0)));
            column.CellStyle.Setters.Add(new Setter(DataGridCell.ForegroundProperty, new SolidColorBrush(Colors.Black)));

            if (filterHighlight == true)
            {
                // A filtered column whose filters are unsaved gets a bold header in a light red.
                column.HeaderStyle.Setters.Add(new Setter(DataGridCell.FontWeightProperty, FontWeights.Bold));
                column.HeaderStyle.Setters.Add(new Setter(DataGridCell.ForegroundProperty, new SolidColorBrush(Color.FromRgb(250, 80, 80))));
            }

            // Selected cells get a light blue background and go back to transparent when
            // deselected.
            column.CellStyle.Setters.Add(new EventSetter(DataGridCell.SelectedEvent, new RoutedEventHandler(evSetDataGridCellBackground)));
            column.CellStyle.Setters.Add(new EventSetter(DataGridCell.UnselectedEvent, new RoutedEventHandler(evRemoveDataGridCellBackground)));
        }

        private void evSetDataGridCellBackground(object sender, RoutedEventArgs e)
        {
            DataGridCell cell = e.OriginalSource as DataGridCell;
            if (cell == null)
                return;

            cell.Background = new SolidColorBrush(Colors.LightBlue);
        }

        private void evRemoveDataGridCellBackground(object sender, RoutedEventArgs e)
        {
            DataGridCell cell = e.OriginalSource as DataGridCell;
            if (cell == null)
                return;

            cell.Background = new SolidColorBrush(Colors.Transparent);
        }

        private void dgItems_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            HN_SumListAttribute att = (HN_SumListAttribute)e.Column.GetValue(TagAttributeProperty);
            // The attribute still holds the column's previous position here, so the quick-access
            // item is moved from the old index to the new one before the attributes are updated.
            int oldIndex = att.DisplayIndex;

            qamFilter.moveItem(oldIndex, e.Column.DisplayIndex);

            // Every attribute copies its column's new display index, since one move shifts the
            // others too. The manager then records the new order, and the category is marked
            // unsaved.
            foreach (DataGridColumn col in dgItems.Columns)
            {
                var a = col.GetValue(TagAttributeProperty) as HN_SumListAttribute;
                if (a != null)
                {
                    a.DisplayIndex = col.DisplayIndex;
                }
            }

            _sumListManager.setAttributeDisplayIndexes(_categorySelected);
            _categorySelected.IsSaveNeeded = true;
        }

        private void dgItems_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Keeps the quick-access filter bar scrolled in line with the grid.
            qamFilter.ScrollToGridPosition(e);
        }

        //--------------------COPY CATEGORY------------------
        //--------------------------------------------------
        //--------------------COPY CATEGORY------------------

        private void evCopyCategory(object sender, RoutedEventArgs e)
        {
            // Copies the selected category into the clipboard field. The code and name id are
            // reset on the copy, and users without special rights get a copy that is not a
            // reference.
            HN_SumListCategory category = (HN_SumListCategory)lvCategories.SelectedItem;
            if (category != null)
            {
                _categoryCopied = new HN_SumListCategory(category);
                _categoryCopied.CategoryIdCode = "K";
                _categoryCopied.CategoryIdName = "";

                if (HN_UserConfiguration.GetInstance().HasSpecialRights() == false)
                {
                    _categoryCopied.IsReference = false;
                }
            }
            else
            {
                MessageBox.Show(HN_Localization.Translate("SUM_LIST", 28, "__No category selected"));
            }
        }

        private void evPasteCategory(object sender, RoutedEventArgs e)
        {
            if (_categoryCopied != null)
            {
                // Pastes a new copy of the clipboard category, so the clipboard copy stays
                // unchanged for later pastes.
                createCategory(new HN_SumListCategory(_categoryCopied), true);
            }
        }

        /// <summary>
        /// Shows the manage dialog. On confirmation it renumbers the attributes, creates the
        /// category in the manager, selects it, copies the clipboard category's description when
        /// pasting, and saves.
        /// </summary>
        private void createCategory(HN_SumListCategory category, bool fromCopy)
        {

            Dlg_WPF_ManageCategory dlg = new Dlg_WPF_ManageCategory(_sumListManager, category, fromCopy);
            if (dlg.ShowDialog() == true)
            {
                refreshAttributeDisplayIndexes(category);
                if (_sumListManager.createSumListCategory(category) == false)
                {
                    MessageBox.Show(HN_Localization.Translate("SUM_LIST", 29, "__Failed to create the category"));
                    return;
                }
                // Selecting the new category loads it into the grid through the list's selection
                // change handler.
                lvCategories.SelectedItem = category;

                if (_categoryCopied != null)
                {
                    if (fromCopy == true)
                    {
                        _sumListManager.copyDescriptionSumListCategory(category, _categoryCopied.Name);
                    }
                }

                SaveCategory(category);

            }
        }

        //--------------------EXPORT/IMPORT------------------
        //--------------------------------------------------
        //--------------------EXPORT/IMPORT------------------

        private void evExportToExcel(object sender, RoutedEventArgs e)
        {
            // Takes the checked categories. Unsaved ones get their current filters pushed to the
            // manager, without being saved, so the export shows what the grid shows.
            List<HN_SumListCategory> exportingCategories = new List<HN_SumListCategory>();
            foreach (HN_SumListCategory category in _sumListManager.Categories)
            {
                if (category.IsChecked == true)
                {
                    if (category.IsSaveNeeded)
                    {
                        setFiltersToKernelCategory(category);
                    }
                    exportingCategories.Add(category);
                }
            }

            if (exportingCategories.Count == 0)
            {
                MessageBox.Show(HN_Localization.Translate("SUM_LIST", 30, "__You must select at least one category"));
                return;
            }

            string currentDirectory = System.IO.Directory.GetCurrentDirectory();
            // The name holds day, month and year, then hour, minute, second and millisecond,
            // joined by underscores without zero padding, and is placed in the current working
            // directory.
            string dayHour = System.DateTime.Now.Day.ToString() + "_" + System.DateTime.Now.Month.ToString() + "_" + System.DateTime.Now.Year.ToString();
            string minSec = System.DateTime.Now.Hour.ToString() + "_" + System.DateTime.Now.Minute.ToString() + "_" + System.DateTime.Now.Second.ToString() + "_" + System.DateTime.Now.Millisecond.ToString();

            string fileName = System.IO.Path.Combine(currentDirectory, "SumList_" + dayHour + "_" + minSec + ".xlsx");

            // An empty file is created before the export when none exists with that name.
            if (!System.IO.File.Exists(fileName))
            {
                System.IO.File.Create(fileName).Dispose();
            }

            // Categories are exported in list display order, not in collection order.
            exportingCategories = (from x in exportingCategories
                                   orderby x.DisplayIndex
                                   select x).ToList<HN_SumListCategory>();

            if (_sumListManager.exportToExcel(exportingCategories, fileName))
            {
                // On success the workbook is opened through Process.Start on its path.
                System.Diagnostics.Process.Start(fileName);
            }
            else
            {
                MessageBox.Show(HN_Localization.Translate("SUM_LIST", 31, "__Error while exporting to Excel"));
            }
        }

        //--------------------PRINT--------------------------
        //--------------------------------------------------
        //--------------------PRINT--------------------------

        private void evPrintSelectedCategories(object sender, RoutedEventArgs e)
        {
            // Checked categories are printed from the last in the collection to the first. The
            // window is activated again afterwards.
            IEnumerable<HN_SumListCategory> revCategories = _sumListManager.Categories.Reverse();
            foreach (HN_SumListCategory category in revCategories)
            {
                if (category.IsChecked == true)
                {
                    printCategory(category);
                }
            }
            Activate();
        }

        private void evPrintSingleCategory(object sender, RoutedEventArgs e)
        {
            UC_CategoryItem menuItem = (UC_CategoryItem)sender;
            HN_SumListCategory category = (HN_SumListCategory)menuItem.Tag;

            printCategory(category);
        }

        /// <summary>
        /// Unsaved filters are pushed first so the print matches the grid. The report comes from
        /// the category's stored report id and name; if that is missing or invalid, the user picks
        /// one, and cancelling ends the print.
        /// </summary>
        private void printCategory(HN_SumListCategory category)
        {
            if (category.IsSaveNeeded)
            {
                setFiltersToKernelCategory(category);
            }

            _sumListManager.printSingleCategory(category);

            string installedReportName = category.AsciiReportName.Trim();
            var reportPtr = H_DbIdPtr.Create($"{category.AsciiReportId}/{installedReportName}");
            if (string.IsNullOrEmpty(installedReportName) || !reportPtr.IsValid())
            {
                if (!reportPtr.OpenPicker(ePermanentData.PUP_DOCUMENTS_OBJECTS_SUM_LIST_TABLE))
                {
                    // The pointer is released on both exits, after a cancelled pick and after
                    // printing.
                    reportPtr.Release();
                    return;
                }
            }

            printDocuments(reportPtr.AsText(), category);
            reportPtr.Release();
        }

        private void evCategoryDropped(object sender, RoutedEventArgs e)
        {
            // Only users with special rights can reorder categories by dragging.
            if (HasSpecialRights == false)
            {
                return;
            }
            ListItemDropEventArgs args = (ListItemDropEventArgs)e;
            HN_SumListCategory fromCategory = args.FromData.GetData(typeof(HN_SumListCategory)) as HN_SumListCategory;
            HN_SumListCategory toCategory = args.ToDataContext.DataContext as HN_SumListCategory;

            if (fromCategory == null || toCategory == null)
            {
                return;
            }

            int fromIndex = _sumListManager.Categories.IndexOf(fromCategory);
            int toIndex = _sumListManager.Categories.IndexOf(toCategory);

            // The sort is removed while the collection is moved, then restored after the indexes
            // are renumbered, so the view sorts once by the final values.
            CategoriesView.SortDescriptions.Clear();

            // Dragging down inserts after the target and then removes the original, whose index
            // has not shifted. With A, B, C, D, moving A onto C gives A, B, C, A, D and then B, C,
            // A, D.
            if (fromIndex < toIndex)
            {
                _sumListManager.Categories.Insert(toIndex + 1, fromCategory);
                _sumListManager.Categories.RemoveAt(fromIndex);
            }
            else
            {
                // Dragging up inserts at the target, which pushes the original one place down, so
                // it is removed at fromIndex + 1. Moving D onto B gives A, D, B, C, D and then A,
                // D, B, C.
                int increasedIndex = fromIndex + 1;
                if (_sumListManager.Categories.Count + 1 > increasedIndex)
                {
                    _sumListManager.Categories.Insert(toIndex, fromCategory);
                    _sumListManager.Categories.RemoveAt(increasedIndex);
                }
            }

            // Positions are renumbered from zero. Only categories whose index changed are reported
            // to the manager, but every in-memory index is rewritten.
            int index = 0;
            foreach (var category in _sumListManager.Categories)
            {
                if (category.DisplayIndex != index)
                {
                    _sumListManager.setCategoryDisplayIndex(category.Name, index);
                }
                category.DisplayIndex = index++;
            }
            CategoriesView.SortDescriptions.Add(new SortDescription("DisplayIndex", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Opens the report generator on the chosen template with two named objects, SumList for
        /// the category and Job for the current job, then generates the report and disposes the
        /// generator before releasing the template.
        /// </summary>
        private void printDocuments(string dbid, HN_SumListCategory category)
        {
            H_DbIdPtr template = H_DbIdPtr.Create(dbid);

            Presentation.Winforms.ReportGenerator.MainForm reportGenerator = new Presentation.Winforms.ReportGenerator.MainForm(template);
            reportGenerator.SendEmailHandler += new EventHandler(Email.EmailDialogHelper.OpenViewSendEmailHandler);

            reportGenerator.AddObject("SumList", new Kernel.dotnet.wrapper.SumList(_sumListManager.getCategory(category.Name)));
            reportGenerator.AddObject("Job", new Kernel.dotnet.wrapper.Job(HN_JobPtr.GetCurrentJob()));
            reportGenerator.GenerateReport();
            reportGenerator.Dispose();

            template.Release();
        }

        //--------------------SEARCH-------------------------
        //--------------------------------------------------
        //--------------------SEARCH-------------------------

        int _currentSearchIdx = -1;

        private void evSearchAllTextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change to the search text resets the match list and selection. A non-empty text
            // immediately runs a new search and jumps to its first match.
            _currentSearchIdx = -1;
            dgItems.SelectedIndex = -1;
            dgItems.SelectedCells.Clear();
            matchedCells.Clear();
            if (SearchText.Length > 0)
            {
                evSearchNext(sender, e);
            }
        }

        /// <summary>
        /// Escapes text for a DataTable.Select LIKE pattern. A single quote is doubled so the
        /// string literal stays closed, and *, %, [ and ] are bracketed so they match literally.
        /// For example, it's 50% becomes it''s 50[%].
        /// </summary>
        string EscapeSpecialCharacters(string searchValue)
        {
            StringBuilder sb = new StringBuilder(searchValue.Length);
            for (int i = 0; i < searchValue.Length; i++)
            {
                var ipos = searchValue[i];
                switch (ipos)
                {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '*':
                    case '%':
                    case '[':
                    case ']':
                        sb.Append("[").Append(ipos).Append("]");
                        break;
                    default:
                        sb.Append(ipos);
                        break;
                }

            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds matches in two stages. DataTable.Select keeps rows where any checked column, read
        /// as text, contains the search text; then each string cell of those rows is checked
        /// case-insensitively to find the exact cells.
        /// </summary>
        void searchBasedOnCriteria()
        {
            if (dgItems.ItemsSource == null)
            {
                _currentSearchIdx = -1;
                return;
            }
            if (SearchText == null || SearchText.Length == 0)
            {
                dgItems.SelectedIndex = -1;
                return;
            }

            // ToTable copies the view in its current order, so a row's index in this table is its
            // position in dgItems.Items.
            DataTable dt = ((System.Data.DataView)this.dgItems.ItemsSource).ToTable();
            string filter = "";
            int filterCount = 0;
            foreach (var att in _categorySelected.Attributes)
            {
                // Skip unchecked columns
                if (!att.IsChecked)
                {
                    continue;
                }

                // The column conditions are joined with OR. With no checked attribute the filter
                // stays empty, and Select returns every row.
                if(filterCount != 0)
                {
                    filter += " OR ";
                }
                filter += "Convert([" + att.Name + "], 'System.String')" + " like '%" + EscapeSpecialCharacters(SearchText) + "%'";
                filterCount++;
            }

            DataRow[] rows = dt.Select(filter);

            // With no matching row, matchedCells and the current index are left as they were.
            if (rows.Length == 0)
            {
                return;
            }

            dgItems.SelectedCells.Clear();
            matchedCells.Clear();

            //Get all matching rows
            for (var i = 0; true; i++)
            {
                // Iterates over every selected row.
                if (i >= rows.Length)
                {
                    break;
                }

                DataRow dr = rows[i];
                int rowIdx = dt.Rows.IndexOf(dr);
                int colIdx = 0;

                foreach (var objCell in dr.ItemArray)
                {
                    // Only string cells can be highlighted. A number that matched in Select, such
                    // as 1200 for the text 20, selects its row but adds no cell.
                    string sCell = objCell as string;
                    if (sCell == null || sCell.Length == 0)
                    {
                        colIdx++;
                        continue;
                    }

                    var s = sCell.ToLowerInvariant();
                    if (s.Contains(SearchText.ToLowerInvariant()))
                    {
                        // colIdx follows ItemArray order. The grid column is looked up by the
                        // data column's name, so removed columns do not shift the match.
                        DataGridColumn column = FindColumnByName(dt.Columns[colIdx].ColumnName);
                        if (column != null)
                        {
                            DataGridCellInfo cell = new DataGridCellInfo(dgItems.Items[rowIdx], column);
                            matchedCells.Add(cell);
                        }
                    }
                    colIdx++;
                }
            }

            // The index stays -1 when no cell matched, so showCurrentMatchedCell clears the
            // selection instead of reading an empty list.
            _currentSearchIdx = matchedCells.Count > 0 ? 0 : -1;
        }

        private DataGridColumn FindColumnByName(string name)
        {
            foreach (DataGridColumn col in dgItems.Columns)
            {
                HN_SumListAttribute colAtt = col.GetValue(TagAttributeProperty) as HN_SumListAttribute;
                if (colAtt != null ? colAtt.Name == name : col.SortMemberPath == name)
                {
                    return col;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects only the current match, makes it the grid's current cell and scrolls it into
        /// view. An index of -1 clears the row selection instead.
        /// </summary>
        void showCurrentMatchedCell()
        {
            if (_currentSearchIdx < 0)
            {
                dgItems.SelectedIndex = -1;
                return;
            }
            DataGridCellInfo curCell = matchedCells.ElementAt(_currentSearchIdx);
            dgItems.SelectedCells.Clear();
            dgItems.SelectedCells.Add(curCell);
            dgItems.CurrentCell = curCell;
            dgItems.ScrollIntoView(curCell.Item, curCell.Column);
        }

        private void evSearchNext(object sender, RoutedEventArgs e)
        {
            // Without an active match list, a new search runs and shows its first cell. Otherwise
            // the index moves forward and stops at the last match instead of wrapping: with three
            // matches, index 2 stays at 2.
            if (_currentSearchIdx == -1)
            {
                searchBasedOnCriteria();
                showCurrentMatchedCell();
            }
            else
            {
                if (_currentSearchIdx < matchedCells.Count - 1)
                {
                    _currentSearchIdx++;
                }
                showCurrentMatchedCell();
            }
        }

        private void evStartGlobalSearch(object sender, KeyEventArgs e)
        {
            // Enter in the search box acts like the Next button.
            if (e.Key == Key.Return)
            {
                evSearchNext(sender, e);
            }
        }

        private void evShowMatchedItems(object sender, RoutedEventArgs e)
        {
            // Runs a new search and adds every matched cell to the grid selection at once.
            searchBasedOnCriteria();
            if (matchedCells.Count > 0)
            {
                foreach (DataGridCellInfo cell in matchedCells)
                {
                    dgItems.SelectedCells.Add(cell);
                }
            }
        }

        /// <summary>
        /// While a header is dragged, the grid scrolls one unit per drag event when the pointer is
        /// within 50 units of the left or right edge. It relies on the grid template holding a
        /// ScrollViewer named DG_ScrollViewer.
        /// </summary>
        private void evColumnHeaderDragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            Point pos = Mouse.GetPosition(dgItems);
            ScrollViewer ScV = this.FindVisualChildByName<ScrollViewer>(dgItems, "DG_ScrollViewer");

            int offset = 50;
            if (pos.X > dgItems.RenderSize.Width - offset)
            {
                ScV.ScrollToHorizontalOffset(ScV.HorizontalOffset + 1);
            }

            if(pos.X < offset)
            {
                ScV.ScrollToHorizontalOffset(ScV.HorizontalOffset - 1);
            }
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first descendant whose Name
        /// equals the given name, cast to T.
        /// </summary>
        T FindVisualChildByName<T>(DependencyObject parent, string name) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                string controlName = child.GetValue(FrameworkElement.NameProperty) as string;
                if (controlName == name)
                {
                    return child as T;
                }
                var result = FindVisualChildByName<T>(child, name);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Function to handle sort events inside of the datagrid
        /// </summary>
        /// <param name="sender">The datagrid</param>
        /// <param name="e">The arguments</param>
        public void SortHandler(object sender, DataGridSortingEventArgs e)
        {
            // Handled stops the grid's own sort. Instead, the attribute's order cycles from none
            // to ascending, then alternates between descending and ascending and never returns to
            // none. The attribute is flagged as filtered so the ORDER BY reaches the query on
            // refresh.
            e.Handled = true;
            HN_SumListAttribute att = (HN_SumListAttribute)e.Column.GetValue(TagAttributeProperty);

            if (att.OrderBy == eOrderBy.NONE)
            {
                att.OrderBy = eOrderBy.ASC;
            }
            else if (att.OrderBy == eOrderBy.ASC)
            {
                att.OrderBy = eOrderBy.DESC;
            }
            else
            {
                att.OrderBy = eOrderBy.ASC;
            }
            att.FiltersChanged = true;
            att.HasFilters = true;
            RefreshDataGrid(_categorySelected);
        }

        public void evGetAvailabilities(object sender, RoutedEventArgs e)
        {
            // The stock service is called only when the customer data it needs is valid; otherwise
            // a message is shown and nothing starts.
            if(!Kernel.dotnet.WebServices.HN_SapStock.AreCustomerInformationsValid())
            {
               MessageBox.Show(HN_Localization.Translate("SUM_LIST", 59, "__Company Address and/or Com@lu Customer Number is not valid"));
               return; 
            }

            _isProcessingAvailabilities = true;
            _stopProcessAvailabilities = false;

            // The total for the progress bar is the grid's row count when the run starts. The
            // button stays disabled until EndProcessAvailabilities finishes the run.
            _nbItemsToCheck = dgItems.Items.Count;
            _nbItemsDone = 0;

            btnAvailabilities.IsEnabled = false;
            pbAvailabilities.Visibility = Visibility.Visible;
            pbAvailabilities.Value = 0;

            StartProcessAvailabilities(0);
            return;
        }

        /// <summary>
        /// Sends one availability request. With batching it takes the map entries from
        /// startIndexProcessing up to the batch size, for example 0–49, 50–99 and 100–119 for 120
        /// rows and a size of 50; otherwise it takes every entry.
        /// </summary>
        void StartProcessAvailabilities(int startIndexProcessing)
        {
            List<string> orderPtrList = new List<string>();

            int newStartIndexProcessing = startIndexProcessing;
            if (_intervalAvailabilies != -1)
            {
                while (newStartIndexProcessing < (startIndexProcessing + _intervalAvailabilies) && newStartIndexProcessing < _categoryOrderRow.Count)
                {
                    KeyValuePair<string, DataRowView> categoryOrder = _categoryOrderRow.ElementAt(newStartIndexProcessing);
                    orderPtrList.Add(categoryOrder.Key);
                    if (_hasAvailabilityColumn)
                    {
                        // Shown cells of each requested row get REFRESH until a result arrives.
                        // EndProcessAvailabilities clears that marker before writing the result.
                        categoryOrder.Value["Availability"] = "REFRESH";
                    }
                    if (_hasAvailabilityBaseSFColumn)
                    {
                        categoryOrder.Value["AvailabilityBaseSF"] = "REFRESH";
                    }
                    newStartIndexProcessing++;
                }
            }
            else
            {
                for (int i = 0; i < _categoryOrderRow.Count; i++)
                {
                    KeyValuePair<string, DataRowView> p = _categoryOrderRow.ElementAt(i);

                    orderPtrList.Add(p.Key);
                    if (_hasAvailabilityColumn)
                    {
                        p.Value["Availability"] = "REFRESH";
                    }
                    if (_hasAvailabilityBaseSFColumn)
                    {
                        p.Value["AvailabilityBaseSF"] = "REFRESH";
                    }
                }
            }

            // The DataRowView edits are not pushed to the grid on their own, so the items are
            // refreshed to show the markers.
            dgItems.Items.Refresh();


            // The wrapper is filled on the UI thread with the pointers and the columns to fetch.
            // Only the service call itself runs on the worker thread.
            Kernel.dotnet.WebServices.HN_SapStock wrapper = new Kernel.dotnet.WebServices.HN_SapStock();
            wrapper.SetExecutedFromSumList(true);
            wrapper.FillParameters(orderPtrList, _hasAvailabilityColumn, _hasAvailabilityBaseSFColumn);

            Thread thr = new Thread(delegate()
            {
                Dictionary<string, List<string>> results = wrapper.GetAvailabilitiesOf();
                // Results come back to the UI thread at background priority, because the rows and
                // controls may be touched only there. The next batch starts from the index reached
                // here only when the previous batch says to continue.
                this.Dispatcher.BeginInvoke(
                    DispatcherPriority.Background,
                    new Action(delegate()
                    {
                        if (EndProcessAvailabilities(results) == true)
                        {
                            if (_intervalAvailabilies != -1)
                            {
                                StartProcessAvailabilities(newStartIndexProcessing);
                            }
                        }
                    })
                );
            });
            thr.Start();
        }

        /// <summary>
        /// Applies one batch of results on the UI thread and returns true only when another batch
        /// should start. A stop request drops the results and ends the run.
        /// </summary>
        bool EndProcessAvailabilities(Dictionary<string, List<string>> results)
        {
            if (_stopProcessAvailabilities == true)
            {
                pbAvailabilities.Visibility = Visibility.Hidden;
                btnAvailabilities.IsEnabled = true;
                _isProcessingAvailabilities = false;
                return false;
            }

            if (results != null && results.Count > 0)
            {
                Dictionary<string, string> updateAvailabilities = new Dictionary<string, string>();
                Dictionary<string, string> updateAvailabilitiesBaseSF = new Dictionary<string, string>();
                // Results are parallel lists keyed OrderPtr, ErrorCode and IsBaseSFResult, so the
                // count of the first list is the number of results in this batch.
                int resultsCount = results.First().Value.Count;
                _nbItemsDone += resultsCount;
                for (int i = 0; i < resultsCount; i++)
                {
                    //ARTICLE INFORMATIONS
                    string orderPtr = results["OrderPtr"][i];
                    // A result whose pointer is no longer in the map, for example after the grid
                    // was reloaded without it, is skipped.
                    string errorCode = results["ErrorCode"][i];

                    if (_categoryOrderRow.ContainsKey(orderPtr))
                    {
                        DataRowView row = _categoryOrderRow[orderPtr];
                        // IsBaseSFResult equal to "1" sends the code to the base surface finish
                        // column; anything else sends it to the plain availability column. Each
                        // target column gets the code only when it is shown.
                        bool isBaseSF = (results["IsBaseSFResult"][i] == "1");
                        if (_hasAvailabilityColumn && (string)row["Availability"] == "REFRESH")
                        {
                            row["Availability"] = "";
                        }
                        if(_hasAvailabilityBaseSFColumn && (string)row["AvailabilityBaseSF"] == "REFRESH")
                        {
                            row["AvailabilityBaseSF"] = "";
                        }

                        if (isBaseSF == false)
                        {
                            if (_hasAvailabilityColumn)
                            {
                                row["Availability"] = errorCode;
                                // Each pointer may appear at most once per column kind in a batch,
                                // since Dictionary.Add rejects duplicate keys.
                                updateAvailabilities.Add(orderPtr, errorCode);
                            }
                        }
                        else
                        {
                            if (_hasAvailabilityBaseSFColumn)
                            {
                                row["AvailabilityBaseSF"] = errorCode;
                                updateAvailabilitiesBaseSF.Add(orderPtr, errorCode);
                            }
                        }
                    }
                }

                if (_hasAvailabilityColumn || _hasAvailabilityBaseSFColumn)
                {
                    dgItems.Items.Refresh();
                }

                //Refresh the database only at the end
                System.Data.SQLite.SQLiteCommand cmd = _sqlConnection.CreateCommand();
                // The batch's codes are also written to the SQLite tables, so a later
                // RefreshDataGrid reading the database still shows them.
                cmd.CommandText = _sumListManager.getSQLUpdateAvailabilities(updateAvailabilities, updateAvailabilitiesBaseSF);
                cmd.ExecuteNonQuery();
            }

            if (_nbItemsToCheck != 0)
            {
                // Integer percentage of results received against the row count at start. For
                // example, 45 of 120 gives 37.
                pbAvailabilities.Value = (_nbItemsDone * 100 / _nbItemsToCheck);
            }

            // The run ends when the count is reached or when everything was sent in one request.
            // The bar is hidden, the button enabled again and the processing flag cleared.
            if (_nbItemsDone >= _nbItemsToCheck || _intervalAvailabilies == -1)
            {
                pbAvailabilities.Visibility = Visibility.Hidden;
                btnAvailabilities.IsEnabled = true;
                _isProcessingAvailabilities = false;
                return false;
            }

            return true;
        }

        private void evClosingWindow(object sender, CancelEventArgs e)
        {
            // A stop is requested only when a run is active. The worker thread keeps going, and
            // its result is dropped when it reaches EndProcessAvailabilities.
            _stopProcessAvailabilities = _isProcessingAvailabilities;

            // The offer level choice held statically by the cell converter is released and cleared
            // when the window closes.
            if (Presentation.WPF.SumList.Converters.CellOfferLevelColorConverter.OfferLevelChoice != null)
            {
                Presentation.WPF.SumList.Converters.CellOfferLevelColorConverter.OfferLevelChoice.Release();
                Presentation.WPF.SumList.Converters.CellOfferLevelColorConverter.OfferLevelChoice = null;
            }
        }

        private void evCheckAllCategories(object sender, RoutedEventArgs e)
        {
            checkUncheckCategories(true);
        }

        private void evUncheckAllCategories(object sender, RoutedEventArgs e)
        {
            checkUncheckCategories(false);
        }

        private void checkUncheckCategories(bool check)
        {
            // Sets the check state of every category in the list. Each change goes through the
            // category's own IsChecked property.
            foreach (HN_SumListCategory category in this.lvCategories.Items)
            {
                category.IsChecked = check;
            }
        }

        private void wSumList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Event data for EventCreateSpecificity, carrying the order-list pointer of the grid's
        /// current row.
        /// </summary>
        public class SumListEventArgs : EventArgs
        {
            string _orderListPtr;
            public string OrderListPtr
            {
                get { return _orderListPtr; }
                set { _orderListPtr = value; }
            }
        }
    }
}
