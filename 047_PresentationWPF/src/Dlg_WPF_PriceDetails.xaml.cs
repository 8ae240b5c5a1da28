/*
 * Lets the user pick one of the job's Excel export headers, builds an Excel-like cell document
 * from the job's costs for that header, and shows it in a DataGrid whose columns are created in
 * code. Ribbon commands restyle the selected cells (size, bold, italic, font and fill color,
 * alignment, decimal places): selectedCells maps the grid selection to document cells, and
 * button_Click writes to them and sets Changed. Switching between column and row layout permutes
 * the document and regenerates the grid, and the sum column or row is shown or hidden at the end
 * of the layout. Pending style and layout changes are written back into the header only when the
 * user confirms, on switching header, on Save, or on closing, and ToSave tells the caller that the
 * job itself needs saving. Window size and splitter widths are read from the current user's
 * registry in the constructor and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevComponents.WpfRibbon;
using Kernel.dotnet;
using Microsoft.Win32;
using Presentation.WPF.UserControls;
using System.Collections.ObjectModel;

namespace Presentation.WPF
{
  /// <summary>
  /// Interaction logic for Dlg_WPF_PriceDetails.xaml
  /// </summary>
  public partial class Dlg_WPF_PriceDetails : RibbonWindow, INotifyPropertyChanged
  {
    // MEMBERS
    private HN_ExcelDocumentPtr m_doc;
    /// <summary>
    /// Thread started by GenerateColumns. Its whole body runs inside Dispatcher.Invoke, so the grid
    /// is actually built on the UI thread.
    /// </summary>
    private System.Threading.Thread workerThread;
    /// <summary>
    /// Checked by GenerateColumnsWorker before the build; GenerateColumns resets it to false before
    /// each start.
    /// </summary>
    private bool stopProcess;

    /// <summary>
    /// Job and CostList are the inputs that ApplyView_Click passes to the document builder.
    /// </summary>
    public HN_JobPtr Job { get; set; }
    /// <summary>
    /// Holds the headers shown in listView; the add, edit and remove handlers change it and then
    /// raise a notification under this name.
    /// </summary>
    public HN_ExcelHeaderListPtr ExcelHeaderList { get; set; }
    public HN_CostListPtr CostList { get; set; }

    /// <summary>
    /// Header currently selected in listView. It is null until something is selected, and the color
    /// and decimal commands do nothing while it is null.
    /// </summary>
    public HN_ExcelHeaderPtr ExcelHeader { get; set; }

    /// <summary>
    /// Set in the constructor from the brand color by copying the red, green and blue parts only.
    /// </summary>
    public Color BrandColor { get; set; } //color of RG header

    /// <summary>
    /// Builds a new wrapper tree on every read, so check states set on one result are not seen on
    /// the next.
    /// </summary>
    private CostListCS CostListCS
    {
        get
        {
            CostListCS list = new CostListCS();
            CostList.CostList.ForEach(c => list.Add(new CostNodeCS(c)));
            return list;
        }
    }

    /// <summary>
    /// Font sizes offered by the size combo box. initPoliceList fills it before
    /// InitializeComponent, so the binding finds the list already populated.
    /// </summary>
    private ObservableCollection<int> policeSizeList = new ObservableCollection<int>();

    // PROPERTIES
    // .NET PROPERTIES WITH PROPERTIES CHANGE NOTIFICATION (FOR XAML BINDING)
    #region .NET PROPERTIES WITH PROPERTIES CHANGE NOTIFICATION (FOR XAML BINDING)
    public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Replacing the whole collection raises a notification so the combo box rebinds to the new
        /// instance.
        /// </summary>
        public ObservableCollection<int> PoliceSizeList
    {
      get { return policeSizeList; }
      set
      {
        this.policeSizeList = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("PoliceSizeList"));
      }
    }

    /// <summary>
    /// Toggled by hideButton_Click to collapse or restore the left pane that holds the header list.
    /// </summary>
    private bool isListViewVisible;
    public bool IsListViewVisible
    {
      get { return isListViewVisible; }
      set
      {
        isListViewVisible = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsListViewVisible"));
      }
    }

    /// <summary>
    /// True while a document is being built or the grid regenerated. The progress control binds to
    /// it, and the worker only pumps messages while it is set.
    /// </summary>
    private bool loadingData;
    public bool LoadingData
    {
      get { return loadingData; }
      set
      {
        this.loadingData = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("LoadingData"));
      }
    }

    /// <summary>
    /// True keeps the document in the layout it was built in, with the sum as the last grid column.
    /// False means the document has been permuted, so the sum is the last document row.
    /// </summary>
    private bool byColumn = true;
    /// <summary>
    /// Set only for the duration of EditButton_Click. While it is set, ApplyView_Click keeps the
    /// current view flags instead of reading them from the header, and saveCurrentsChanges does not
    /// prompt.
    /// </summary>
    private bool edit;
    public bool Edit
    {
      get { return this.edit; }
      set
      {
        this.edit = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("Edit"));
      }
    }

    /// <summary>
    /// Marks unsaved style or layout edits. Each command sets it, saveCurrentsChanges clears it,
    /// and closing checks it.
    /// </summary>
    private bool changed;
    public bool Changed
    {
      get { return this.changed; }
      set
      {
        this.changed = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("Changed"));
      }
    }

    /// <summary>
    /// Tells the caller that the job was modified and has to be saved. This property raises no
    /// change notification.
    /// </summary>
    bool toSave;

    public bool ToSave
    {
        get { return this.toSave; }
        set { this.toSave = value; }
    }

    /// <summary>
    /// Mirrors the font size of the first selected cell. The constructor starts it at 11, which is
    /// one of the sizes in PoliceSizeList.
    /// </summary>
    private int selectedPoliceSize;
    public int SelectedPoliceSize
    {
      get { return selectedPoliceSize; }
      set
      {
        this.selectedPoliceSize = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("SelectedPoliceSize"));
      }
    }

    private bool bold;
    public bool Bold
    {
      get { return bold; }
      set
      {
        this.bold = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("Bold"));
      }
    }

    private bool italic;
    public bool Italic
    {
      get { return italic; }
      set
      {
        this.italic = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("Italic"));
      }
    }

    private HN_ContentAlignment alignment;
    public HN_ContentAlignment Alignment
    {
      get { return alignment; }
      set
      {
        this.alignment = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("Alignment"));
      }
    }
    /// <summary>
    /// Tells colorSelector_MouseLeftButtonDown which color a pick applies to: false for the font
    /// color, true for the fill color. The two color buttons set it.
    /// </summary>
    private bool fill;
    public bool Fill
    {
        get { return fill; }
        set
        {
            this.fill = value;
        }
    }

    /// <summary>
    /// Brush showing the font color of the first selected cell, or the last picked color.
    /// </summary>
    private Brush currentColor;
    public Brush CurrentColor
    {
      get { return this.currentColor; }
      set
      {
        this.currentColor = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("CurrentColor"));
      }
    }

    /// <summary>
    /// Brush showing the fill color of the first selected cell, or the last picked fill color.
    /// </summary>
    private Brush currentFillColor;
    public Brush CurrentFillColor
    {
      get { return this.currentFillColor; }
      set
      {
        this.currentFillColor = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("CurrentFillColor"));
      }
    }

    /// <summary>
    /// Controls whether the sum column (column layout) or sum row (row layout) is displayed. It is
    /// also stored in the header on save.
    /// </summary>
    private bool showSum;
    public bool ShowSum
    {
      get { return showSum; }
      set
      {
        this.showSum = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("ShowSum"));
      }
    }

    /// <summary>
    /// Read by gridDataFitWidth: true gives every column Auto width, false a fixed 80.
    /// </summary>
    private bool fitToWidth;
    public bool FitToWidth
    {
      get { return this.fitToWidth; }
      set
      {
        this.fitToWidth = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("FitToWidth"));
      }
    }

    public bool ByColumn
    {
      get { return byColumn; }
      set
      {
        this.byColumn = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("ByColumn"));
      }
    }

    /// <summary>
    /// The delete-row and delete-column buttons sit inside templates, so their tooltips come
    /// through these bindable properties.
    /// </summary>
    private string rowButtonToolTip;
    public string RowButtonToolTip
    {
      get { return this.rowButtonToolTip; }
      set
      {
        this.rowButtonToolTip = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("RowButtonToolTip"));
      }
    }
    private string columnButtonToolTip;
    public string ColumnButtonToolTip
    {
      get { return this.columnButtonToolTip; }
      set
      {
        this.columnButtonToolTip = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs("ColumnButtonToolTip"));
      }
    }
    #endregion

    // CONSTRUCTORS
    public Dlg_WPF_PriceDetails(HN_CostListPtr pCostList, HN_ExcelHeaderListPtr pExcelHeadersList, HN_JobPtr job)
    {
        #region INITIALIZATIONS
        // Init values
        this.selectedPoliceSize = 11;
        // Some defaults go through the property setters and some through the backing fields.
        // Before DataContext is set nothing listens to PropertyChanged, so both ways leave the
        // same state.
        this.bold = false;
        Edit = false;
        Fill = false;
        Changed = false;
        ToSave = false;
        this.isListViewVisible = true;
        this.loadingData = false;
        alignment = HN_ContentAlignment.HN_AL_LEFT;

        // Initial preview brushes: black text on white fill.
        currentColor = new SolidColorBrush(Colors.Black);
        currentFillColor = new SolidColorBrush(Colors.White);

        //List of possible Police size
        initPoliceList();
        #endregion

        // Must run before TranslateControls and the grid settings below, because those reach named
        // controls that are created here.
        InitializeComponent();

        this.TranslateControls();

        //Initialization de datagrid
        m_doc = null;

        // The grid stays hidden until GenerateColumnsWorker fills it. Its columns are built in
        // code, so auto generation is switched off.
        dataGrid.Visibility = Visibility.Hidden;
        dataGrid.AutoGenerateColumns = false;

        //Binding for the ContextMenu
        DataContext = this;

        //Row Header
        ExcelHeader = null;
        // The job, cost list and header list are kept for building documents and for the header
        // dialogs.
        Job = job;

        //Get Cost
        CostList = pCostList;

        ExcelHeaderList = pExcelHeadersList;

        //Brand color
        System.Drawing.Color c = HN_Utils.GetBrandColor();
        // Color.FromRgb gives a fully opaque WPF color from the drawing color's channels.
        this.BrandColor = Color.FromRgb(c.R, c.G, c.B);
        //Binding for the DataContext
        this.DataContext = this;

        // Retrieve last windows size, and splitters
        object lastSplitterSize0 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance0", -1);
        object lastSplitterSize1 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance1", -1);
        object lastWindowHeight = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "WindowSizeHeight", -1);
        object lastWindowWidth = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "WindowSizeWidth", -1);

        // GetValue returns null when the key is missing, and the -1 default when only the value is
        // missing. Both cases keep the XAML sizes. The values are written back as strings on
        // closing, hence ToString and TryParse.
        if (lastSplitterSize0 != null && lastSplitterSize1 != null)
        {
          double val;
          if (Double.TryParse(lastSplitterSize0.ToString(), out val))
          {
            if (val != -1)
            {
              object lastSplitterSize0Type = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance0Type", GridUnitType.Pixel);
              // The unit type is stored beside the width as the enum name, for example "Star" or
              // "Pixel", and parsed back here. A missing type falls back to Pixel.
              this.grid.ColumnDefinitions[0].Width = new GridLength(val, (GridUnitType)Enum.Parse(typeof(GridUnitType), lastSplitterSize0Type.ToString()));
            }
          }

          if (Double.TryParse(lastSplitterSize1.ToString(), out val))
          {
            if (val != -1)
            {
              object lastSplitterSize1Type = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance1Type", GridUnitType.Pixel);
              this.grid.ColumnDefinitions[1].Width = new GridLength(val, (GridUnitType)Enum.Parse(typeof(GridUnitType), lastSplitterSize1Type.ToString()));
            }
          }
        }
        if (lastWindowHeight != null && lastWindowWidth != null)
        {
          double val;
          // Width and height are restored the same way, and a -1 default leaves the window's own
          // size.
          if (Double.TryParse(lastWindowWidth.ToString(), out val))
          {
            if (val != -1d)
              this.Width = val;
          }

          if (Double.TryParse(lastWindowHeight.ToString(), out val))
          {
            if (val != -1d)
              this.Height = val;
          }
        }
        // The window icon also comes from the branding helper.
        this.Icon = HN_Utils.GetBrandIconAsImageSource();
    }

    /// <summary>
    /// Each control text is looked up by numeric id in the "PRICE_DETA" localization section, with
    /// the English text as the fallback argument.
    /// </summary>
    private void TranslateControls()
    {
        HN_Localization _loc = new HN_Localization("PRICE_DETA");

        Title = _loc.Translate(0, "__Price Details");
        homeRibbonTab.Header = _loc.Translate(1, "__Home");
        fontRibbonTab.Header = _loc.Translate(2, "__Font");
        policeSizeComBox.ToolTip = _loc.Translate(3, "__Font Size");
        decreaseButton.ToolTip = _loc.Translate(4, "__Decrease Font Size");
        increaseButton.ToolTip = _loc.Translate(5, "__Increase Font Size");
        boldButton.ToolTip = _loc.Translate(6, "__Bold");
        italicButton.ToolTip = _loc.Translate(7, "__Italic");
        fillColorButton.ToolTip = _loc.Translate(8, "__Fill Color");
        colorButton.ToolTip = _loc.Translate(9, "__Font Color");
        leftAlignmentButton.ToolTip = _loc.Translate(10, "__Align Left");
        rightAlignmentButton.ToolTip = _loc.Translate(11, "__Align Right");
        centerAlignmentButton.ToolTip = _loc.Translate(12, "__Center");
        justifyAlignmentButton.ToolTip = _loc.Translate(13, "__Justify");

        alignmentRibbonTab.Header = _loc.Translate(14, "__Alignment");
        numbersRibbonTab.Header = _loc.Translate(15, "__Decimal Numbers");
        addDecimalButton.ToolTip = _loc.Translate(16, "__Add decimal");
        addDecimalButton.Header = _loc.Translate(16, "__Add decimal");
        removeDecimalButton.ToolTip = _loc.Translate(17, "__Remove decimal");
        removeDecimalButton.Header = _loc.Translate(17, "__Remove decimal");
        formatRibbonTab.Header = _loc.Translate(18, "__Format");
        columns.Header = _loc.Translate(19, "__Align by column");
        columns.ToolTip = _loc.Translate(19, "__Align by column");
        lines.Header = _loc.Translate(20, "__Align by row");
        lines.ToolTip = _loc.Translate(20, "__Align by row");
        calculationRibbonTab.Header = _loc.Translate(21, "__Calculation");
        sigmaButton.Header = _loc.Translate(22, "__Display Sum Column");
        sigmaButton.ToolTip = _loc.Translate(22, "__Display Total Job");
        btnExportToExcel.Header = _loc.Translate(23, "__Export to Excel");
        btnExportToExcel.ToolTip = _loc.Translate(23, "__Export to Excel");

        addHeaderButton.ToolTip = _loc.Translate(24, "__Add Item");
        // These go to the bindable tooltip properties rather than to controls, because the delete
        // buttons are created by templates.
        ColumnButtonToolTip = _loc.Translate(25, "__Delete Column");
        RowButtonToolTip = _loc.Translate(26, "__Delete Row");
        hideButton.ToolTip = _loc.Translate(27, "__Hide left side");
        fitButton.ToolTip = _loc.Translate(30, "__Compresse the grid");
    }

    /// <summary>
    /// Sizes are added in ascending order. The increase and decrease buttons only step
    /// SelectedIndex, so they depend on this order.
    /// </summary>
    public void initPoliceList()
    {
      this.PoliceSizeList.Add(8);
      this.PoliceSizeList.Add(9);
      this.PoliceSizeList.Add(10);
      this.PoliceSizeList.Add(11);
      this.PoliceSizeList.Add(12);
      this.PoliceSizeList.Add(13);
      this.PoliceSizeList.Add(14);
      this.PoliceSizeList.Add(16);
      this.PoliceSizeList.Add(18);
      this.PoliceSizeList.Add(20);
      this.PoliceSizeList.Add(22);
      this.PoliceSizeList.Add(24);
      this.PoliceSizeList.Add(26);
      this.PoliceSizeList.Add(28);
      this.PoliceSizeList.Add(36);
      this.PoliceSizeList.Add(48);
      this.PoliceSizeList.Add(72);
    }

    //Event when selected dataGrid cell have changed
    void selectedCellsChanged(object sender, System.Windows.Controls.SelectedCellsChangedEventArgs e)
    {
      // Only the first selected cell is read to update the ribbon state. An empty selection leaves
      // the ribbon unchanged.
      if (this.dataGrid.SelectedCells.Count == 0)
        return;

      DataGridCellInfo dataGridCellInfo = this.dataGrid.SelectedCells[0];

      // Each grid item is a document row vector whose element 0 holds the row header. Display
      // column n therefore maps to element n+1, e.g. display column 0 maps to element 1.
      Kernel.dotnet.ObservableVectorCellCS oVectorCell = dataGridCellInfo.Item as Kernel.dotnet.ObservableVectorCellCS;

      Kernel.dotnet.HN_ExcelCellPtr cell = oVectorCell[dataGridCellInfo.Column.DisplayIndex + 1];

      this.SelectedPoliceSize = cell.Size;
      this.Bold = cell.Bold;
      this.Italic = cell.Italic;
      this.Alignment = cell.Alignment;

      // Cell colors are stored as strings and parsed with ColorConverter, e.g. "#FF000000" for
      // black.
      this.CurrentColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(cell.Color));
      this.CurrentFillColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(cell.FillColor));
    }

    //Display sum cells
    private void sigmaButton_Checked(object sender, RoutedEventArgs e)
    {
      // The flag is flipped before ShowSumCells, which reads it to decide between showing and
      // hiding.
      this.ShowSum = !ShowSum;
      ShowSumCells();
      Changed = true;
    }

    /// <summary>
    /// The sum sits in the last grid column in column layout and in the last document row in row
    /// layout. The grid and the cells' Visible flags are updated together.
    /// </summary>
    private void ShowSumCells()
    {
      if(this.dataGrid.Columns.Count > 0)
      {
        if (ByColumn)
          this.dataGrid.Columns[this.dataGrid.Columns.Count - 1].Visibility = ShowSum ? Visibility.Visible : Visibility.Hidden;
        else
        {
          // In row layout the sum row is the last document row. It is appended to the grid items
          // when shown, and the grid's last item is removed when hidden.
          int rowIndex = this.m_doc.Cells.Count;
          if (ShowSum)
          {
            this.dataGrid.Items.Add(this.m_doc.Cells[rowIndex-1]);
          }
          else
          {
            this.dataGrid.Items.RemoveAt(this.dataGrid.Items.Count - 1);
          }
        }

        //Hide cells
        if (ByColumn)
        {
          // Sets the Visible flag on the last cell of every document row, including the header row
          // 0, so the cell objects match the hidden or shown column.
          for (int rowIndex = 0; rowIndex < this.m_doc.Cells.Count; rowIndex++)
          {
            this.m_doc.Cells[rowIndex][this.m_doc.Cells[rowIndex].Count - 1].Visible = ShowSum;
          }
        }
        else
        {
            // In row layout every cell of the last document row carries the sum's Visible flag.
            for (int colIndex = 0; colIndex < this.m_doc.Cells[this.m_doc.Cells.Count - 1].Count; colIndex++)
                this.m_doc.Cells[this.m_doc.Cells.Count - 1][colIndex].Visible = ShowSum;
        }
      }
    }

    /// <summary>
    /// Entry point for every grid rebuild: layout switches, column or row deletion, and header
    /// selection.
    /// </summary>
    private void GenerateColumns()
    {
      // The flag drives the progress control. DoEvents lets it render before the build starts.
      // The window takes no input until the build has finished.
      this.IsEnabled = false;
      this.LoadingData = true;

      // Pumps pending messages so the disabled state and the progress control render before the
      // worker starts.
      System.Windows.Forms.Application.DoEvents();

      this.stopProcess = false;
      this.workerThread = new System.Threading.Thread(GenerateColumnsWorker);
      this.workerThread.Start();
      System.Windows.Forms.Application.DoEvents();
    }

    /// <summary>
    /// Everything inside the Invoke runs on the UI thread, which owns the DataGrid. The worker
    /// thread waits until the build has finished. The DoEvents calls inside keep the progress
    /// control updating between columns and rows.
    /// </summary>
    private void GenerateColumnsWorker()
    {
      if (!stopProcess)
      {
        this.Dispatcher.Invoke(new Action(() =>
        {
          // Both columns and items are cleared, because a permuted or reduced document can have a
          // different shape.
          this.dataGrid.Columns.Clear();
          this.dataGrid.Items.Clear();

          // Document row 0 is the header row. Its elements from index 1 on give the column
          // headers, and element 0 is the corner.
          if (this.m_doc.Cells.Count > 0)
          {
            ObservableVectorCellCS cell = this.m_doc.Cells[0];

            // Creates all columns
            for (int cellIndex = 1; cellIndex < cell.Count; cellIndex++)
            {

              // Path "[n]" binds each cell control to element n of its row vector, e.g. cellIndex
              // 3 gives "[3]".
              System.Windows.Data.Binding myBind2 = new System.Windows.Data.Binding();
              myBind2.Path = new System.Windows.PropertyPath(String.Format("[{0}]", cellIndex));


              FrameworkElementFactory gridFactory = new FrameworkElementFactory(typeof(UC_CellText));
              gridFactory.SetBinding(UC_CellText.CellItemProperty, myBind2);

              DataTemplate dataTemplate = new DataTemplate
              {
                VisualTree = gridFactory
              };

              // Sealing makes the template read-only before it is shared by every cell of the
              // column.
              dataTemplate.Seal();

              DataGridTemplateColumn tempColumn = new DataGridTemplateColumn();
              tempColumn.CellTemplate = dataTemplate;
              tempColumn.Header = this.m_doc.Cells[0][cellIndex].Value;

              // In column layout the last element is the sum, so its column starts hidden unless
              // ShowSum is set.
              if (this.ByColumn && cellIndex == cell.Count - 1 && this.ShowSum == false)
                tempColumn.Visibility = Visibility.Hidden;

              this.dataGrid.Columns.Add(tempColumn);
              if (this.LoadingData)
                System.Windows.Forms.Application.DoEvents();
            }

            System.Windows.Forms.Application.DoEvents();

            // Creates all Items
            for (int cellIndex = 1; cellIndex < this.m_doc.Cells.Count; cellIndex++)
            {
              this.dataGrid.Items.Add(this.m_doc.Cells[cellIndex]);
              if (this.LoadingData)
                System.Windows.Forms.Application.DoEvents();
            }

            // In row layout the last document row is the sum. Example: with 5 document rows, 4
            // items are added and 3 remain when the sum is off.
            if (!byColumn && !ShowSum)
              this.dataGrid.Items.RemoveAt(this.dataGrid.Items.Count - 1);
            if (this.LoadingData)
              System.Windows.Forms.Application.DoEvents();

            // Widths are applied after all columns exist, so the fit setting reaches every one of
            // them.
            this.gridDataFitWidth();
            this.dataGrid.Visibility = Visibility.Visible;
          }
          // Re-enabled inside the dispatcher call, so input returns only after the whole build.
          this.IsEnabled = true;
        }));
      }
      else
      {
        this.workerThread.Abort();
      }
      // Cleared after Invoke returns, which hides the progress control.
      this.LoadingData = false;
    }

    //Insert row header
    private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
    {
      // GetIndex is the grid position. Adding 1 skips the header row, so grid row 0 shows element
      // 0 of document row 1.
      int idx = e.Row.GetIndex();

      if (idx < this.m_doc.Cells.Count)
      {
        if (ByColumn)
            e.Row.Header = this.m_doc.Cells[idx + 1][0].Value;
        else
        {
          if (ShowSum)
            e.Row.Header = m_doc.Cells[idx + 1][0].Value;
          else
            e.Row.Header = m_doc.Cells[idx + 1][0].Value;
        }
      }
    }

    //Transform in lines
    private void lines_Click(object sender, RoutedEventArgs e)
    {
      // Permute swaps the document's rows and columns, and the grid is then rebuilt from the new
      // shape.
      if (this.m_doc != null)
      {
        this.ByColumn = false;
        this.m_doc.Permute();
        this.GenerateColumns();
        this.Changed = true;
      }
    }

    //transform in columns
    private void columns_Click(object sender, RoutedEventArgs e)
    {
      if (this.m_doc != null)
      {
        // Same as lines_Click, but the flag is set to column layout before permuting and
        // rebuilding.
        this.ByColumn = true;
        this.m_doc.Permute();
        this.GenerateColumns();
        this.Changed = true;
      }
    }
    /// <summary>
    /// Shows the first Button child of the hovered column header grid, which is the delete-column
    /// button, while row layout is active.
    /// </summary>
    private void GridColumn_MouseEnter(object sender, MouseEventArgs e)
    {
      if (this.lines.IsChecked == true)
      {
        var gridCellEnumerator = ((System.Windows.Controls.Grid)sender).Children.GetEnumerator();
        if (gridCellEnumerator.MoveNext())
        {
          // Non-button children are skipped until the enumerator stops on a Button.
          while (!(gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
            gridCellEnumerator.MoveNext();
        }
        if (gridCellEnumerator.Current != null && (gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
        {

          System.Windows.Controls.Button buttonBorder = (System.Windows.Controls.Button)gridCellEnumerator.Current;
          buttonBorder.Visibility = Visibility.Visible;
        }
      }
    }

    /// <summary>
    /// Hides the same delete-column button again when the mouse leaves the header.
    /// </summary>
    private void GridColumn_MouseLeave(object sender, MouseEventArgs e)
    {
        if (this.lines.IsChecked == true)
        {
            var gridCellEnumerator = ((System.Windows.Controls.Grid)sender).Children.GetEnumerator();
            if (gridCellEnumerator.MoveNext())
            {
                while (!(gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
                    gridCellEnumerator.MoveNext();
            }
            if (gridCellEnumerator.Current != null && (gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
            {

                System.Windows.Controls.Button buttonBorder = (System.Windows.Controls.Button)gridCellEnumerator.Current;
                buttonBorder.Visibility = Visibility.Hidden;
            }
        }
    }

    /// <summary>
    /// Shows the delete-row button in the hovered row header while column layout is active.
    /// </summary>
    private void GridRow_MouseEnter(object sender, MouseEventArgs e)
    {
      if (this.ByColumn == true)
      {
        var gridCellEnumerator = ((System.Windows.Controls.Grid)sender).Children.GetEnumerator();
        if (gridCellEnumerator.MoveNext())
        {
          while (!(gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
            gridCellEnumerator.MoveNext();
        }
        if (gridCellEnumerator.Current != null && (gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
        {

          System.Windows.Controls.Button buttonBorder = (System.Windows.Controls.Button)gridCellEnumerator.Current;
          buttonBorder.Visibility = Visibility.Visible;
        }
      }
    }

    /// <summary>
    /// Hides the delete-row button when the mouse leaves the row header.
    /// </summary>
    private void GridRow_MouseLeave(object sender, MouseEventArgs e)
    {
      if (this.ByColumn == true)
      {
        var gridCellEnumerator = ((System.Windows.Controls.Grid)sender).Children.GetEnumerator();
        if (gridCellEnumerator.MoveNext())
        {
          while (!(gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
            gridCellEnumerator.MoveNext();
        }
        if (gridCellEnumerator.Current != null && (gridCellEnumerator.Current.GetType().Equals(typeof(System.Windows.Controls.Button))))
        {

          System.Windows.Controls.Button buttonBorder = (System.Windows.Controls.Button)gridCellEnumerator.Current;
          buttonBorder.Visibility = Visibility.Hidden;
        }
      }
    }

    //Click on boldButton => toggle bold properties of cells
    private void boldButton_Click(object sender, RoutedEventArgs e)
    {
      // The flag only drives the ribbon button. button_Click sets the cells from their own current
      // bold state.
      this.Bold = !Bold;

      button_Click(BUTTON_TYPE.BOLD, new Parameters());
    }

    // Same with italic
    private void italicButton_Click(object sender, RoutedEventArgs e)
    {
      // Same pattern for italic. The cells' new value comes from button_Click, not from this flag.
      this.Italic = !italic;

      button_Click(BUTTON_TYPE.ITALIC, new Parameters());
    }

    //Toggle visibility of colorselector
    private void colorButton_Click(object sender, RoutedEventArgs e)
    {
      // The color selector opens only when a header is selected. Fill records that the next pick
      // sets the font color.
      if (ExcelHeader != null)
        this.colorSelector.Visibility = Visibility.Visible;
      Fill = false;
    }

    //Toggle visibility of colorselector for the fill color
    private void fillColorButton_Click(object sender, RoutedEventArgs e)
    {
        if (ExcelHeader != null)
            this.colorSelector.Visibility = Visibility.Visible;
        // Same selector, but the next pick sets the fill color.
        Fill = true;
    }

    /// <summary>
    /// Increase size of Police of selected cells
    /// </summary>
    private void increaseButton_Click(object sender, RoutedEventArgs e)
    {
      // Moves one entry in PoliceSizeList. Changing SelectedIndex raises sizeChanged, which
      // applies the size to the selection.
      if (this.policeSizeComBox.SelectedIndex < this.policeSizeComBox.Items.Count - 1)
          this.policeSizeComBox.SelectedIndex = this.policeSizeComBox.SelectedIndex + 1;
    }

    /// <summary>
    /// Decrease size of Police of selected cells
    /// </summary>
    private void decreaseButton_Click(object sender, RoutedEventArgs e)
    {
      // Stops at index 0, the smallest size.
      if (this.policeSizeComBox.SelectedIndex > 0)
          this.policeSizeComBox.SelectedIndex = this.policeSizeComBox.SelectedIndex - 1;
    }

    //Change police size properties of cells 
    private void sizeChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      var parameters = new Parameters();
      // SelectedValue is one of the ints from PoliceSizeList, so it is unboxed directly.
      parameters._size = (int)this.policeSizeComBox.SelectedValue;
      button_Click(BUTTON_TYPE.SIZE, parameters);
    }

    //Management alignment
    private void ManagementAlignment(object sender, RoutedEventArgs e, HN_ContentAlignment alignment)
    {
      // Records the alignment for the ribbon binding, then applies it to every selected cell
      // through button_Click.
      this.Alignment = alignment;
      var parameters = new Parameters();
      parameters._alignement = alignment;
      button_Click(BUTTON_TYPE.ALIGNEMNT, parameters);
    }

    #region ColorSelectorEvents
    /// <summary>
    /// Event call when mouse leave the color selector
    /// </summary>
    private void colorSelector_MouseLeave(object sender, MouseEventArgs e)
    {
      // The selector closes as soon as the mouse leaves it, as well as after a pick or an outside
      // click.
      this.colorSelector.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// Event call when mouse click on a color inside the color selector
    /// Change the current color of this color combobox
    /// Change properties of colors for selected cells
    /// </summary>
    private void colorSelector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      this.colorSelector.Visibility = Visibility.Hidden;

     
          // A nullable Color's ToString gives the "#AARRGGBB" form. ColorConverter parses that
          // form back, and the cells store it as their color string.
          Color? selectedColor = this.colorSelector.SelectedColor;

      if (selectedColor != null)
      {
            var parameters = new Parameters();

                if (!Fill)
                {
                    CurrentColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(selectedColor.ToString()));
                    parameters._color = selectedColor.ToString();
                    button_Click(BUTTON_TYPE.COLOR, parameters);
                }
                else
                {
                    CurrentFillColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(selectedColor.ToString()));
                    parameters._fillColor = selectedColor.ToString();
                    button_Click(BUTTON_TYPE.FILLCOLOR, parameters);
                }
      }
    }
    #endregion

    //Add decimal place
    private void addDecimalButton_Click(object sender, RoutedEventArgs e)
    {
      // Decimal commands need both a selected header and a built document.
      if (ExcelHeader != null && m_doc != null)
      {
        button_Click(BUTTON_TYPE.ADD_DECIMAL, new Parameters());
      }
    }

    //Remove decimal place
    private void removeDecimalButton_Click(object sender, RoutedEventArgs e)
    {
      if (ExcelHeader != null && m_doc != null)
      {
        button_Click(BUTTON_TYPE.RMV_DECIMAL, new Parameters());
      }
    }

    //Make a list with selected cells
    private List<HN_ExcelCellPtr> selectedCells()
    {
      List<HN_ExcelCellPtr> list = new List<HN_ExcelCellPtr>();
      int numberOfCells = this.dataGrid.SelectedCells.Count;

      if (numberOfCells != 0)
      {
        #region 1 Cell selected
        if (numberOfCells == 1)
        {
          DataGridCellInfo dataGridCellInfo = this.dataGrid.SelectedCells[0];

          ObservableVectorCellCS oVectorCell = dataGridCellInfo.Item as ObservableVectorCellCS;

          HN_ExcelCellPtr cell = oVectorCell[dataGridCellInfo.Column.DisplayIndex + 1];

          // A single sum cell is styled alone. Example: a row vector of 6 elements has its sum at
          // 5, so display column 4 (5 = 6-1) adds only that cell.
          if (ShowSum && ((ByColumn && dataGridCellInfo.Column.DisplayIndex + 1 == oVectorCell.Count - 1) || (!ByColumn && this.m_doc.Cells.IndexOf(oVectorCell) == m_doc.Cells.Count - 1)))
            list.Add(cell);
          else if (ByColumn)
          {
            // Column layout: every element of the row vector, including element 0 that holds the
            // row header.
            for (int i = 0; i < oVectorCell.Count; i++)
              list.Add(oVectorCell[i]);
          }
          else
          {
            // Row layout: the same element in every document row, including header row 0 and the
            // sum row.
            for (int i = 0; i < m_doc.Cells.Count; i++)
              list.Add(this.m_doc.Cells[i][dataGridCellInfo.Column.DisplayIndex + 1]);
          }
        }
        #endregion
        #region N Cells selected
        else
        {
          // The selection is read as a row-major rectangle. Columns are counted until the display
          // index wraps back to the first one or below. Example: display indices 1,2,3,1,2,3 give
          // cols 3 and rows 2.
          DataGridCellInfo dataGridCellInfo = this.dataGrid.SelectedCells[0];

          int firstIndex = dataGridCellInfo.Column.DisplayIndex;
               
          int cols = 1;
          for (cols = 1; cols < this.dataGrid.SelectedCells.Count; cols++)
          {
            dataGridCellInfo = this.dataGrid.SelectedCells[cols];
            if (dataGridCellInfo.Column.DisplayIndex <= firstIndex)
              break;
          }

          int rows = this.dataGrid.SelectedCells.Count / cols;

          if (ByColumn)
          {
            // If the selection ends at the last grid column while the sum is shown, only the sum
            // element is taken. Example: with 5 grid columns only element 5 is taken, otherwise
            // elements 0 to 4.
            bool continu = ShowSum && (firstIndex + cols == this.dataGrid.Columns.Count);
            int begin = continu ? this.dataGrid.Columns.Count : 0;
            int limit = continu ? this.dataGrid.Columns.Count + 1 : this.dataGrid.Columns.Count;

            for (int j = 0; j < rows; j++)
            {
              dataGridCellInfo = this.dataGrid.SelectedCells[j * cols];

              ObservableVectorCellCS oVectorCell = dataGridCellInfo.Item as ObservableVectorCellCS;

              for (int i = begin; i < limit; i++)
                list.Add(oVectorCell[i]);
            }
          }
          else
          {
            // Row layout: the first selected item decides. If it is the shown sum row, only that
            // row is used; otherwise rows 0 to Count-2, all but the sum row. Display column j maps
            // to element j+1.
            dataGridCellInfo = this.dataGrid.SelectedCells[0];

            int i = this.m_doc.Cells.IndexOf(dataGridCellInfo.Item as ObservableVectorCellCS);

            bool continu = ShowSum && (i == this.m_doc.Cells.Count - 1);
            int begin = continu ? this.m_doc.Cells.Count - 1 : 0;
            int limit = continu ? this.m_doc.Cells.Count : this.m_doc.Cells.Count - 1;

            for (int j = firstIndex; j < firstIndex + cols; j++)
            {
              for (int h = begin; h < limit; h++)
                list.Add(this.m_doc.Cells[h][j + 1]);
            }
          }
        }
        #endregion
      }
      return list;
    }

    //Different button clicks
    private enum BUTTON_TYPE { SIZE, COLOR, FILLCOLOR, BOLD, ITALIC, ALIGNEMNT, ADD_DECIMAL, RMV_DECIMAL };

    /// <summary>
    /// Only the field that matches the command is read by button_Click; the others stay at their
    /// defaults.
    /// </summary>
    private struct Parameters
    {
      public int _size;
      public string _color;
      public string _fillColor;
      public HN_ContentAlignment _alignement;
    }

    //Management of different button clicks
    private void button_Click(BUTTON_TYPE type, Parameters param)
    {
      // Nothing happens when the selection maps to no cells.
      var cells = selectedCells();
      if (cells.Count == 0)
        return;

      // For bold and italic, val ends true only if every cell already has the style, and each cell
      // is then set to !val. Example: two of three cells bold gives val false, so all three become
      // bold; a second click clears all three.
      bool val = true;

      if (type == BUTTON_TYPE.BOLD)
        val = cells[0].Bold;
      else if (type == BUTTON_TYPE.ITALIC)
        val = cells[0].Italic;

      for (int i = 0; i < cells.Count; i++)
      {
        if (type == BUTTON_TYPE.BOLD)
          val = val && cells[i].Bold;
        else if (type == BUTTON_TYPE.ITALIC)
          val = val && cells[i].Italic;
      }


      foreach (HN_ExcelCellPtr cell in cells)
      {
        switch (type)
        {
          case BUTTON_TYPE.BOLD:
            cell.Bold = !val;
            break;
          case BUTTON_TYPE.ITALIC:
            cell.Italic = !val;
            break;
          case BUTTON_TYPE.SIZE:
            cell.Size = param._size;
            break;
          case BUTTON_TYPE.COLOR:
            cell.Color = param._color;
            break;
          case BUTTON_TYPE.FILLCOLOR:
            cell.FillColor = param._fillColor;
            break;
          case BUTTON_TYPE.ALIGNEMNT:
            cell.Alignment = param._alignement;
            break;
          case BUTTON_TYPE.ADD_DECIMAL:
            cell.AddDecimalPlace();
            break;
          case BUTTON_TYPE.RMV_DECIMAL:
            cell.RemoveDecimalPlace();
            break;
        }
      }
      // Marks the edit as pending, for saveCurrentsChanges and for closing.
      Changed = true;
    }

    //Occurs when user selects an excel header in the list
    private void ApplyView_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      //Save currents changes
      saveCurrentsChanges();

      // The prompt above runs while ExcelHeader and m_doc still refer to the previous selection,
      // so the old header gets the old document's styles.
      LoadingData = true;

      //Get selected excel header
      ExcelHeader = this.listView.SelectedItem as HN_ExcelHeaderPtr;
      // The selection can be empty, for example after the last header is removed; the grid is then
      // left as it is.
      if (ExcelHeader == null)
      {
        LoadingData = false;
        return;
      }

      // Clear data
      if (this.m_doc != null)
      {
        // The previous document is released before the new one is built.
        this.m_doc.Release();
        this.m_doc = null;
      }

      System.Windows.Forms.Application.DoEvents();

      // Build excel document from selected excel header
      m_doc = HN_H_ExcelDocumentBuilder.BuildExcelDocument(this.Job, this.CostList, this.ExcelHeader, HN_H_ExcelDocumentBuilder.Layout.LYT_COST_BY_ROW);

      // The builder always produces cost-by-row layout. The header's layout flag is applied
      // afterwards by permuting.
      System.Windows.Forms.Application.DoEvents();

      // Get properties if we open an Existing document
      if (!Edit)
      {
        // Outside an edit, the view flags come from the stored header. During an edit the current
        // on-screen flags are kept.
        this.ShowSum = ExcelHeader.ShowSum;
        this.FitToWidth = ExcelHeader.FitToWidth;
        this.ByColumn = ExcelHeader.ByColumn;
      }

      System.Windows.Forms.Application.DoEvents();

      // Permute lines and rows if columns order is required
      if (ByColumn == false)
      {
        // Row layout is reached by permuting the freshly built document once.
        this.m_doc.Permute();
      }

      // Generate columns of the data grid
      GenerateColumns();
    }

    //Check cost node if it is present in the entries of the header
      private static void CheckCostIfInEntries(CostNodeCS node, List<HN_ExcelHeaderEntryPtr> entryList)
      {
          // If node is in entries, check it
          if (entryList.Find(e => e.Description == node.Name) != null)
          {
              // Matching is by name: a node is checked when any entry's Description equals its
              // Name. Its parent is expanded so the check is visible. The recursion below visits
              // every level.
              node.IsChecked = true;

              if (node.Parent != null && node.Parent.IsExpanded == false)
                  node.Parent.IsExpanded = true;
          }

          // Cross all children recursively
          foreach (CostNodeCS child in node.Children)
          {
              CheckCostIfInEntries(child, entryList);
          }
      }

      //Update entries of the header from the checked cost nodes
      private static void UpdateExcelEntryList(CostNodeCS costNode, List<HN_ExcelHeaderEntryPtr> listEntries, HN_ExcelHeaderPtr header, int deepth)
      {
          //Search node
          int i = 0;
          // Linear search by name. If i reaches Count, the node has no entry.
          for (; i < listEntries.Count && !costNode.Name.Equals(listEntries[i].Description); i++) ;

          //Selected node
          if (costNode.IsChecked == false)
          {
              // Must be unselected and still in the list
              if (i < listEntries.Count)
              {
                  // An unchecked node that still has an entry loses it both in the header and in
                  // the local list, so later lookups in this pass stay consistent.
                  header.DeleteEntry(listEntries[i]);
                  listEntries.RemoveAt(i);
              }
          }
          else
          {
              // Must be selected and not in list
              if (i >= listEntries.Count)
              {
                  // A checked node without an entry gets one through AddCostAndSort. The new entry
                  // is added to the list so later searches find it. deepth is the tree depth, 0
                  // for top-level costs.
                  listEntries.Add(header.AddCostAndSort(costNode.Cost, deepth));
              }
          }

          //Children update
          foreach (CostNodeCS node in costNode.Children)
          {
              // Children are visited one level deeper, so nested costs keep their depth in the
              // header.
              UpdateExcelEntryList(node, listEntries, header, deepth + 1);
          }
      }

      //Open the custom export dialog to edit selected excel header
      private void EditButton_Click(object sender, RoutedEventArgs e)
      {
        // Edit stays set until the end of this method, so the reselection below keeps the current
        // view flags and saveCurrentsChanges does not prompt.
        Edit = true;

        //Selected index
        int selIndex = this.listView.SelectedIndex;

        //Convert cost list into CS-architecture
        CostListCS costList = new CostListCS();
        // A fresh wrapper tree is built, so the check states set for the dialog do not touch any
        // other tree.
        CostList.CostList.ForEach(c => costList.Add(new CostNodeCS(c)));

        //Get header attached to the clicked item
        HN_ExcelHeaderPtr selectedExcelHeader = (sender as UC_ExcelExportModel).Tag as HN_ExcelHeaderPtr;
        // Get entries of header

        List<HN_ExcelHeaderEntryPtr> entryList = selectedExcelHeader.Entries;

        //Check ExcelHeader to built existing CostList
        List<string> headerNameList = new List<string>();
        //Fill list of name of header 
        foreach (HN_ExcelHeaderPtr item in this.ExcelHeaderList.ExcelHeaders)
        {
          // The dialog receives the titles of all existing headers.
          headerNameList.Add(item.Title);
        }

        foreach (CostNodeCS costNode in costList.Costs)
        {
          // Each cost is pre-checked from the header's current entries before the dialog shows.
          CheckCostIfInEntries(costNode, entryList);
        }

        // Modal and owned by this window; the dialog can change both the check states in costList
        // and headerName.
        Dlg_WPF_CostAndDiscountSelection dlg = new Dlg_WPF_CostAndDiscountSelection(costList, headerNameList, selectedExcelHeader);

        dlg.headerName = selectedExcelHeader.Title;

        //Show dialog
        dlg.Owner = this;
        dlg.ShowDialog();
        // if User validate
        if (dlg.DialogResult == true)
        {
          //Parse
          foreach (CostNodeCS item in costList.Costs)
          {
            // On acceptance the header's entries are synced with the final check states, top-level
            // costs at depth 0.
            UpdateExcelEntryList(item, entryList, selectedExcelHeader, 0);
          }


          // The title changes only if the dialog returned a different name. The notification and
          // reselection below then refresh the list and select the edited header again.
          if (dlg.headerName != selectedExcelHeader.Title)
          {
            selectedExcelHeader.Title = dlg.headerName;
          }

          //Launch event to update list header name
          this.PropertyChanged(this, new PropertyChangedEventArgs("ExcelHeaderList"));

          //Preselect the same header excel
          this.listView.SelectedIndex = selIndex;
        }

        // Changed is set whether or not the dialog was accepted, and Edit is cleared last.
        Changed = true;
        Edit = false;
      }

    //Window closing event handled
      private void RibbonWindow_Closing(object sender, CancelEventArgs e)
      {
          // Check if there are changes to save
          if (this.Changed || this.ToSave)
          {
              // The prompt appears only for unsaved edits or a pending job save; otherwise the
              // window closes without asking.
              HN_Localization _localization = new HN_Localization("PRICE_DETA");
              // Display dialog to ask user if he wants to save changes
              if (MessageBox.Show(_localization.Translate(46, "__Do you want to save the last changes?"),
                  _localization.Translate(41, "__Question"),
                  MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
              {
                  // USER PRESSED YES
                  if (this.ExcelHeader != null)
                  {
                      // Save properties
                      this.ExcelHeader.ShowSum = ShowSum;
                      // On Yes, the view flags and the document's cell styles go into the header,
                      // and ToSave tells the caller to save the job.
                      this.ExcelHeader.FitToWidth = FitToWidth;
                      this.ExcelHeader.ByColumn = ByColumn;

                      if (this.m_doc != null)
                      {
                          // Update entries styles
                          this.ExcelHeader.SetEntriesStyles(m_doc.GetExcelStyles(ShowSum));
                      }

                      // Authorize to save the job
                      this.ToSave = true;
                  }
              }
              else
              {
                  // USER PRESSED NO: the last changes are not written. ToSave keeps what an earlier
                  // confirmed save or a header removal set, as those are already in the job.
              }
          }

          // Clear excel BDD
          if (this.m_doc != null)
          {
              // The document is released whatever the answer was.
              this.m_doc.Release();
              this.m_doc = null;
          }

          // Save window size, and splitter positions
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance0", this.grid.ColumnDefinitions[0].Width.Value);
          // Each width is stored as a value plus its unit type, which the constructor parses back;
          // the window size is stored the same way.
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance0Type", this.grid.ColumnDefinitions[0].Width.GridUnitType);
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance1", this.grid.ColumnDefinitions[1].Width.Value);
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "GeneralSplitterDistance1Type", this.grid.ColumnDefinitions[1].Width.GridUnitType);
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "WindowSizeHeight", this.Height);
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WPF_PriceDetails", "WindowSizeWidth", this.Width);
      }

      /// <summary>
      /// Prompts only when there are changes, no edit is running, and a header is selected. Changed
      /// is cleared in every case where it was set, so declined changes are not offered again.
      /// </summary>
      private void saveCurrentsChanges()
      {
        if (Changed)
        {
          if (Edit == false && ExcelHeader != null)
          {
            HN_Localization _localization = new HN_Localization("PRICE_DETA");
            //User Msg
            if (MessageBox.Show(_localization.Translate(46, "__Do you want to save the last changes ?"),
              _localization.Translate(41, "__Question"),
              MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
              //Changes parameters
              ExcelHeader.ShowSum = ShowSum;
              ExcelHeader.FitToWidth = FitToWidth;
              ExcelHeader.ByColumn = ByColumn;
              if (m_doc != null)
                ExcelHeader.SetEntriesStyles(m_doc.GetExcelStyles(ShowSum));

              // The style now lives in the header only; the job still has to be saved to keep it.
              MessageBox.Show(_localization.Translate(47, "__Style saved in the job!\n Now save the job to keep the changes."));

              ToSave = true;
            }
          }
          Changed = false;
        }
      }

    //Call save current changes method on click
      private void SaveButton_Click(object sender, RoutedEventArgs e)
      {
        saveCurrentsChanges();
      }

    //Hide the color selector when clicking outside of it
    private void RibbonWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // A click anywhere in the window outside the open color selector closes it.
      if ((this.colorSelector.Visibility == Visibility.Visible) && (this.colorSelector.IsMouseOver == false))
      {
        this.colorSelector.Visibility = Visibility.Hidden;
      }
    }

    //Recursiv method to add checked item. 
    private static void AddCostIfChecked(HN_ExcelHeaderPtr header, CostNodeCS costNode, int deepth)
    {
      //Add if checked
      if (costNode.IsChecked == true)
      {
        // A checked node is added with AddCost at its depth. Parents are handled before children,
        // and unchecked parents still have their children visited.
        header.AddCost(costNode.Cost, deepth);
      }

      //Add under-nodes if checked
      foreach (CostNodeCS node in costNode.Children)
      {
        AddCostIfChecked(header, node, deepth + 1);
      }
    }

      //Add header button is pressed
    private void addHeaderButton_Click(object sender, RoutedEventArgs e)
    {
      //Save currents changes
      saveCurrentsChanges();
      //Convert cost list into csarchitecture
      CostListCS costList = new CostListCS();
      // Fresh wrapper tree with nothing pre-checked, because the header is new.
      CostList.CostList.ForEach(c => costList.Add(new CostNodeCS(c)));

      //Check ExcelHeader to built existing CostList
      List<string> headerNameList = new List<string>();
      //Fill list of name of header 
      foreach (HN_ExcelHeaderPtr item in this.ExcelHeaderList.ExcelHeaders)
      {
        headerNameList.Add(item.Title);
      }

      // A null header tells the dialog that a new header is being created.
      Dlg_WPF_CostAndDiscountSelection dlg = new Dlg_WPF_CostAndDiscountSelection(costList, headerNameList, null);

      //Show dialog
      dlg.ShowDialog();
      // if User valid
      if (dlg.DialogResult == true)
      {
        //CreateExcelHeader
        HN_ExcelHeaderPtr header = this.ExcelHeaderList.CreateNewExcelHeader(dlg.headerName);

        //Adding cost checked
        foreach (CostNodeCS costNode in costList.Costs)
        {
          // The new header receives each checked cost from every level of the tree.
          AddCostIfChecked(header, costNode, 0);
        }

        //Launch event to update list header name
        this.PropertyChanged(this, new PropertyChangedEventArgs("ExcelHeaderList"));

        //Preselect the new header excel
        this.listView.SelectedIndex = this.listView.Items.Count - 1;
        //Set save to changs
        Changed = true;
      }
    }

    /// <summary>
    /// Removes the header attached to the clicked list item's Tag. The grid and document are
    /// cleared, because they may belong to the removed header.
    /// </summary>
    private void RemoveButton_Click(object sender, RoutedEventArgs e)
    {
      //Selected index
      int selIndex = this.listView.SelectedIndex;

      this.ExcelHeaderList.RemoveExcelHeader((sender as UC_ExcelExportModel).Tag as HN_ExcelHeaderPtr);
      
      if (m_doc != null)
      {
          dataGrid.Columns.Clear();
          dataGrid.Items.Clear();
          dataGrid.Visibility = Visibility.Hidden;

          this.m_doc.Release();
          this.m_doc = null;
      }

      this.PropertyChanged(this, new PropertyChangedEventArgs("ExcelHeaderList"));

      // Reselection: if the first item was removed, index 0 is selected when items remain;
      // otherwise the item before it. Example: selIndex 3 becomes 2.
      if (this.listView.HasItems && selIndex == 0)
      {
        this.listView.SelectedIndex = 0;
      }
      else if (selIndex > 0)
      {
        this.listView.SelectedIndex = selIndex - 1;
      }

      // Removal changes the job directly, so the job must be saved whatever happens to Changed.
      ToSave = true;
    }

      //Excel export button clicked
      private void exportButton_Click(object sender, RoutedEventArgs e)
      {
          // Export needs a built document. The file goes to the current directory, named from
          // unpadded day, month, year, hour, minute, second and millisecond parts.
          if (m_doc != null)
          {
              string sPath = Directory.GetCurrentDirectory();
              string sDate = DateTime.Now.Day.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
              string sTimer = DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString() + "_" + DateTime.Now.Millisecond.ToString();
              string sFileName = Path.Combine(sPath, "Price_Details_" + sDate + "_" + sTimer + ".xlsx");
              // An empty file is created first if none exists. On success the exported file is
              // opened with Process.Start; on failure an error message is shown.
              if (!File.Exists(sFileName)) File.Create(sFileName).Dispose();
              bool bResult = m_doc.Export(sFileName);
              if (bResult)
                  Process.Start(sFileName);
              else
              {
                  HN_Localization _localization = new HN_Localization("PRICE_DETA");

                  //Error
                  MessageBox.Show(_localization.Translate(45, "__Error while exporting to Excel!"));
              }
          }
      }

    /// <summary>
    /// Depth-first search that returns the first descendant of the requested type, or null if there
    /// is none.
    /// </summary>
    childItem FindVisualChild<childItem>(DependencyObject obj)
    where childItem : DependencyObject
    {
      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
      {
        DependencyObject child = VisualTreeHelper.GetChild(obj, i);
        if (child != null && child is childItem)
          return (childItem)child;
        else
        {
          childItem childOfChild = FindVisualChild<childItem>(child);
          if (childOfChild != null)
            return childOfChild;
        }
      }
      return null;
    }

    //Selected first item.
    private void listView_Loaded(object sender, RoutedEventArgs e)
    {
      //Select Item at index 0 if has item
      if (this.listView.HasItems == true)
      {
        // Gets the first item's container and the control named "excelExportModel" from its
        // template.
        ListViewItem item = (ListViewItem)this.listView.ItemContainerGenerator.ContainerFromIndex(0);

        ContentPresenter myContentPresenter = FindVisualChild<ContentPresenter>(item);

        DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;
        UC_ExcelExportModel myTextBox = (UC_ExcelExportModel)myDataTemplate.FindName("excelExportModel", myContentPresenter);

        if (this.listView.HasItems == true)
        {
          // Selecting index 0 raises ApplyView_Click, which builds and shows the first header's
          // document.
          this.listView.SelectedIndex = 0;
        }
      }
    }

    //Remove column button
    private void columnButton_Click(object sender, RoutedEventArgs e)
    {
      // After confirmation, the clicked button's Tag gives the grid column. Its display index plus
      // 1 is both the header entry index and the document column index, because index 0 holds the
      // row headers.
      HN_Localization _localization = new HN_Localization("PRICE_DETA");

      if (MessageBox.Show(_localization.Translate(43, "__Do you really want to remove this colum?"),
        _localization.Translate(41, "__Question"),
        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
      {
        //Get Column
        int colomnIndex = ((sender as Button).Tag as DataGridColumn).DisplayIndex + 1;
        //Find Entry attached to this column
        HN_ExcelHeaderEntryPtr entry = this.ExcelHeader.Entries[colomnIndex];
        //if entry is not modifiable
        if (entry.EntryType > 1)
        {
          // Display Information
          MessageBox.Show(_localization.Translate(44, "__This colum can't be removed!"),
            _localization.Translate(40, "__Information"),
            MessageBoxButton.OK, MessageBoxImage.Information);
          return;
        }
        //Remove entry
        this.ExcelHeader.DeleteEntry(entry);
        //remove Column in document and empty column
        this.m_doc.DeleteColumn((ulong)colomnIndex);

        // The entry is deleted from the header and the document column removed before the grid is
        // regenerated from the reduced document.
        this.GenerateColumns();
        Changed = true;
      }
    }

    //Remove row button
    private void rowButton_Click(object sender, RoutedEventArgs e)
    {
      // Same flow for rows: the row's grid index plus 1 skips header row 0 and selects both the
      // entry and the document row.
      HN_Localization _localization = new HN_Localization("PRICE_DETA");

      if (MessageBox.Show(_localization.Translate(42, "__Do you really want to remove this row?"),
                _localization.Translate(41, "__Question"),
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
      {
        //Get row
        int rowIndex = ((sender as Button).Tag as DataGridRow).GetIndex() + 1;
        //Find entry attached to this row
        HN_ExcelHeaderEntryPtr entry = ExcelHeader.Entries[rowIndex];
        //if entry is not modifiable
        if (entry.EntryType > 1)
        {
          // Display Information
          MessageBox.Show(_localization.Translate(39, "__This row can't be removed!"),
            _localization.Translate(40, "__Information"),
            MessageBoxButton.OK, MessageBoxImage.Information);
          return;
        }
        //Remove entry
        this.ExcelHeader.DeleteEntry(entry);
        //remove Row in document and empty row
        this.m_doc.DeleteRow((ulong)rowIndex);

        // The grid is regenerated after the document row is removed.
        this.GenerateColumns();
        Changed = true;
      }
    }

    #region Alignment
    /// <summary>
    /// Each alignment button passes its own alignment value to ManagementAlignment.
    /// </summary>
    private void leftAlignmentButton_Click(object sender, RoutedEventArgs e)
    {
      this.ManagementAlignment(sender, e, HN_ContentAlignment.HN_AL_LEFT);
    }

    private void rightAlignmentButton_Click(object sender, RoutedEventArgs e)
    {
      this.ManagementAlignment(sender, e, HN_ContentAlignment.HN_AL_RIGHT);
    }

    private void centerAlignmentButton_Click(object sender, RoutedEventArgs e)
    {
      this.ManagementAlignment(sender, e, HN_ContentAlignment.HN_AL_CENTER);
    }
    #endregion

    #region Misc Buttons
    /// <summary>
    /// Toggles the left pane. Auto width restores it, width 0 collapses it, and the button icon and
    /// tooltip are swapped; this also counts as a change.
    /// </summary>
    private void hideButton_Click(object sender, RoutedEventArgs e)
    {
        HN_Localization _localization = new HN_Localization("PRICE_DETA");

        IsListViewVisible = !IsListViewVisible;
        if (IsListViewVisible)
        {
            hideButtonImage.Source = new BitmapImage(new Uri("Images/w10/Open Pane-24.png", UriKind.Relative));
            this.grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
            hideButton.ToolTip = _localization.Translate(27, "__Hide left side");
        }
        else
        {
        hideButtonImage.Source = new BitmapImage(new Uri("Images/w10/Close Pane-24.png", UriKind.Relative));
        this.grid.ColumnDefinitions[0].Width = new GridLength(0);
        hideButton.ToolTip = _localization.Translate(28, "__Show left side");
        }
        Changed = true;
    }

    /// <summary>
    /// Flips the fit flag, reapplies the column widths, and marks the change.
    /// </summary>
    private void fitGridButton_Click(object sender, RoutedEventArgs e)
    {
      this.FitToWidth = !FitToWidth;
      this.gridDataFitWidth();
      Changed = true;
    }

    /// <summary>
    /// Gives every column the same width: Auto when FitToWidth is set, otherwise a fixed 80. The
    /// button icon and tooltip show the opposite action.
    /// </summary>
    private void gridDataFitWidth()
    {
        HN_Localization _localization = new HN_Localization("PRICE_DETA");

        DataGridLength length;
        if (FitToWidth)
        {
            length = new DataGridLength(1, DataGridLengthUnitType.Auto);
            fitButtonImage.Source = new BitmapImage(new Uri("Images/office/unfit-24.png", UriKind.Relative));
            fitButton.ToolTip = _localization.Translate(30, "__Compresse the grid");
        }
        else
        {
            length = new DataGridLength(80);
            fitButtonImage.Source = new BitmapImage(new Uri("Images/office/fit-24.png", UriKind.Relative));
            fitButton.ToolTip = _localization.Translate(29, "__Fit the grid");
        }

        foreach (DataGridColumn column in this.dataGrid.Columns)
        {
            column.Width = length;
        }
    }
    #endregion
    /// <summary>
    /// Justify alignment goes through the same ManagementAlignment path as the other alignment
    /// buttons.
    /// </summary>
    private void justifyAlignmentButton_Click(object sender, RoutedEventArgs e)
    {
      this.ManagementAlignment(sender, e, HN_ContentAlignment.HN_AL_JUSTIFY);
    }
  }
}
