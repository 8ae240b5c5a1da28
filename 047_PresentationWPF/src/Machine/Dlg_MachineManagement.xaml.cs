/*
 * Runs a WPF dialog for listing, ranking and configuring machines (saws and LORRETOR machines),
 * all through the HN_MachineManagementManager passed to the constructor. The machines grid is
 * bound to the manager's MachinesList and the articles grid to its AllArticles. Selecting a
 * machine sets the file type combobox, and that file type decides which file, DXF, label and
 * Telrivia controls are shown. Machines can be added, copied through the clipboard, pasted and
 * deleted; when the dialog is opened from a job or the user configuration they can also be
 * reordered by dragging and marked in use. Save renumbers rankings in list order and writes
 * through the manager. Closing compares the list with a snapshot and checks each item's HasChanges
 * flag to decide whether to offer saving, and sets DialogResult to whether anything was saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Microsoft.Win32;
using System.Windows.Data;
using System.Text.RegularExpressions;
using System.Windows.Input;
using System.IO;
using Kernel.dotnet;
using Kernel.dotnet.Machine;
using Presentation.WPF.ERPExport;

namespace Presentation.WPF.Machine
{
    /// <summary>
    /// Interaction logic for DLG_MachineManagement.xaml
    /// </summary>
    public partial class Dlg_MachineManagement : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Machine being dragged in the machines grid, stored in DraggedItemProperty; set on left
        /// button down and reset to null by ResetDragDrop.
        /// </summary>
        public HN_MachineRankingItem DraggedItem
        {
            get { return (HN_MachineRankingItem)GetValue(DraggedItemProperty); }
            set { SetValue(DraggedItemProperty, value); }
        }

        #region Fields
        /// <summary>
        /// Starting width and height of the article drawing, copied into
        /// _allArticlesDrawingGrpWidth and _allArticlesDrawingGrpHeight in the constructor and
        /// passed to the manager each time a drawing is requested.
        /// </summary>
        public const int _standardImageWidth = 120;
        public const int _standardImageHeight = 120;

        /// <summary>
        /// Source of every text in the dialog; each Translate call takes an id and, in most calls,
        /// a fallback text.
        /// </summary>
        HN_Localization                             _loc = new HN_Localization("WU_MACHINE");
        /// <summary>
        /// Bar code length choices keyed by digit count (13, 14, 15), with translated labels as
        /// values; filled in TranslateControls.
        /// </summary>
        Dictionary<Int32, String>                   _barCodeLength;

        // This object stored the object provided by right mouse button when Data Grid is used.
        // It is needed when Data Grid is paste, delete.
        Object                                      _allMachinesDgrdRightMouseButtonDownOnRow;

        // The manager including all data relative to machines and script file
        HN_MachineManagementManager                 _manager;

        /// <summary>
        /// Snapshot of the MachinesList order, taken at construction and at every save. It holds
        /// the same item objects as the list, so AllMachinesDgrdItemsSourceHasChanges sees a
        /// reorder as a different item at some index.
        /// </summary>
        public List<HN_MachineRankingItem>           _allMachinesDgrdItemsSourceInitial;
        /// <summary>
        /// Maps machine id to machine name. Built from MachinesList at construction, extended on
        /// paste and shrunk on delete; ValidateMachineNames looks for duplicate names among its
        /// values.
        /// </summary>
        Dictionary<String, String>                  _allMachineNames;

        /// <summary>
        /// Backing value of SelectedMachineRankingItem. It is also set when a machine with
        /// contradictory type data is selected, so the bound detail fields still show that machine.
        /// </summary>
        HN_MachineRankingItem                        _selectedMachineRankingItem; 

        /// <summary>
        /// Format lists taken from the manager and each re-sorted by FileFormatName in the
        /// constructor; MachineFileTypeSource points to the saw list or the LORRETOR list depending
        /// on the selected machine.
        /// </summary>
        List<HN_MachineFileFormat>      _machineFileLorretorTypeList;
        List<HN_MachineFileFormat>      _machineFileSawTypeList;
        List<HN_MachineFileFormat>      _machineFileTypeSource;
        List<HN_MachineFileFormat>      _machineFileEtkTypeList;

        // List that contains prefix for articles search filter
        Dictionary<Int32, String>                   _allFilterPrefixList;

        /// <summary>
        /// Flags bound from the XAML. The Visibility values are fixed in the constructor by the
        /// calling mode, and the Can* values follow the row last right-clicked and the clipboard
        /// content.
        /// </summary>
        Visibility _addIsVisible;
        Visibility _addNewSawIsVisible;
        Visibility _addNewLorretorIsVisible;
        Visibility _copyIsVisible;
        Visibility _pasteIsVisible;
        Boolean    _canCopy;
        Boolean    _canPaste;
        Boolean    _canDelete;
        Boolean    _allFilterPrefixCmbEnabled;
        Boolean    _isReadOnly;
        Boolean    _isMachineSelected;

        // Variables used to setup OpenFileDialog
        String _psDefExt;
        /// <summary>
        /// The LORRETOR branch of IntializeControlsInFileGenerationSettings fills these, the saw
        /// branch empties them, and InitSawFileFilter hands them to the manager.
        /// </summary>
        String _sFilter;
        BitmapImage _allArticlesBitmap;
        /// <summary>
        /// True once a save has run in this session; on close it becomes the DialogResult when
        /// nothing else changed or when the user declines to save further edits.
        /// </summary>
        Boolean _hasSavedChanges;
        int     _allArticlesDrawingGrpWidth;
        int     _allArticlesDrawingGrpHeight;

        /// <summary>
        /// Translated deleted-machine marker built in TranslateControls; machine names equal to it
        /// are left out of both duplicate name checks.
        /// </summary>
        String _machineNameForDeletedObjects;

        /// <summary>
        /// Row index of DraggedItem when the drag started; on drop it decides whether the item goes
        /// after or before the target row.
        /// </summary>
        int    _draggedItemIndex;
        #endregion

        #region Get/Set Methods

        /// <summary>
        /// Every property in this region raises PropertyChanged only when the new value differs
        /// from the stored one, so setting the same value again does not refresh the bindings.
        /// </summary>
        public Dictionary<String, String> AllMachineNames
        {
            get { return _allMachineNames; }
            set { if (_allMachineNames != value) { _allMachineNames = value; this.OnPropertyChanged("AllMachineNames"); } }
        }

        public HN_MachineRankingItem SelectedMachineRankingItem
        {
            get { return _selectedMachineRankingItem; }
            set { if (_selectedMachineRankingItem != value) { _selectedMachineRankingItem = value; this.OnPropertyChanged("SelectedMachineRankingItem"); } }
        }

        public Boolean AllFilterPrefixCmbEnabled
        {
            get { return _allFilterPrefixCmbEnabled; }
            set { if (_allFilterPrefixCmbEnabled != value) { _allFilterPrefixCmbEnabled = value; OnPropertyChanged("AllFilterPrefixCmbEnabled"); } }
        }

        public Boolean IsReadOnly
        {
            get { return _isReadOnly; }
            set { if (_isReadOnly != value) { _isReadOnly = value; this.OnPropertyChanged("IsReadOnly"); } }
        }

        public Boolean IsMachineSelected
        {
            get { return _isMachineSelected; }
            set { if (_isMachineSelected != value) { _isMachineSelected = value; this.OnPropertyChanged("IsMachineSelected"); } }
        }

        public BitmapImage AllArticlesBitmap
        {
            get { return this._allArticlesBitmap; }
            set { if (_allArticlesBitmap != value) { _allArticlesBitmap = value; this.OnPropertyChanged("AllArticlesBitmap"); } }
        }

        public Dictionary<Int32, String> AllFilterPrefixList 
        { 
            get {return _allFilterPrefixList;}  
            set { if (_allFilterPrefixList != value) { _allFilterPrefixList = value; this.OnPropertyChanged("AllFilterPrefixList");} }
        }

        public int AllArticlesDrawingGrpWidth
        {
            get { return _allArticlesDrawingGrpWidth; } 
            set { if (_allArticlesDrawingGrpWidth != value){_allArticlesDrawingGrpWidth = value; OnPropertyChanged("AllArticlesDrawingGrpWidth");}  }
        }

        public int AllArticlesDrawingGrpHeight
        {
            get { return _allArticlesDrawingGrpHeight; }
            set { if (_allArticlesDrawingGrpHeight != value) { _allArticlesDrawingGrpHeight = value; OnPropertyChanged("AllArticlesDrawingGrpHeight"); } }
        }

        public Visibility AddIsVisible
        {
            get { return _addIsVisible; } 
            set { if (_addIsVisible != value) { _addIsVisible = value; this.OnPropertyChanged("AddIsVisible"); } }
        }

        public Visibility AddNewSawIsVisible
        {
            get { return _addNewSawIsVisible; }
            set { if (_addNewSawIsVisible != value) { _addNewSawIsVisible = value; this.OnPropertyChanged("AddNewSawIsVisible"); } }
        }

        public Visibility AddNewLorretorIsVisible
        {
            get { return _addNewLorretorIsVisible; }
            set { if (_addNewLorretorIsVisible != value) { _addNewLorretorIsVisible = value; this.OnPropertyChanged("AddNewLorretorIsVisible"); } }
        }

        public Visibility CopyIsVisible
        {
            get { return _copyIsVisible; }
            set { if (_copyIsVisible != value) { _copyIsVisible = value; this.OnPropertyChanged("CopyIsVisible"); } }
        }

        public Visibility PasteIsVisible
        {
            get { return _pasteIsVisible; }
            set { if (_pasteIsVisible != value) { _pasteIsVisible = value; this.OnPropertyChanged("PasteIsVisible"); } }
        }

        public Boolean CanDelete
        {
            get { return _canDelete; }
            set { if (_canDelete != value) { _canDelete = value; this.OnPropertyChanged("CanDelete"); } }
        }

        public Boolean CanCopy
        {
            get { return _canCopy; }
            set { if (_canCopy != value) { _canCopy = value; this.OnPropertyChanged("CanCopy"); } }
        }
        public Boolean CanPaste
        {
            get { return _canPaste; }
            set { if (_canPaste != value) { _canPaste = value; this.OnPropertyChanged("CanPaste"); } }
        }

        public List<HN_MachineFileFormat> MachineFileTypeSource
        {
            get { return _machineFileTypeSource; }
            set { if (_machineFileTypeSource != value) { _machineFileTypeSource = value; this.OnPropertyChanged("MachineFileTypeSource"); } }
        }

        public List<HN_MachineFileFormat> EtkTypeSource
        {
            get { return _machineFileEtkTypeList; }
            set { if (_machineFileEtkTypeList != value) { _machineFileEtkTypeList = value; this.OnPropertyChanged("EtkTypeSource"); } }
        }

        /// <summary>
        /// Visibility of the Telrivia controls, fixed in the constructor from the manager's
        /// DoShowTelriviaOption; the property has no setter and raises no change notification.
        /// </summary>
        Visibility _showTelriviaOption;
        public Visibility ShowTelriviaOption
        { get { return _showTelriviaOption; }}
        #endregion

        #region Construction
        /// <summary>
        /// Builds the dialog for the given manager: sets the read-only mode, builds texts and grid
        /// columns, binds both grids, takes the ordering snapshot, checks for duplicates, prepares
        /// the sorted format lists and the article filter, and chooses the buttons and menus for
        /// the calling mode.
        /// </summary>
        public Dlg_MachineManagement(HN_MachineManagementManager manager)
        {
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            _manager                 = manager;
            _barCodeLength           = new Dictionary<Int32, String>();
            // Opening from a job or from the user configuration makes the dialog read-only for
            // article restrictions; IsReadOnly feeds the enabled state of the not-allowed check
            // box and blocks article editing on double click.
            this.IsReadOnly          = _manager.IsCalledFromJob || _manager.IsCalledFromUserConfiguration;
            _allArticlesDrawingGrpWidth  = _standardImageWidth;
            _allArticlesDrawingGrpHeight = _standardImageHeight;
            _machineNameForDeletedObjects = "";

            // InitializeComponent must come first because every later step touches named controls.
            // TranslateControls must run before CheckDuplicatesAndSetInitials, which compares
            // names with the deleted marker that TranslateControls builds.
            InitializeComponent();
            TranslateControls();
            InitializeGrids();
            // The first machine seeds the numbering and position radios before any row is
            // selected; with an empty list the radios keep their XAML state.
            if (_manager.MachinesList.Count > 0)
            {
                this.InitializeJobItemStyle(_manager.MachinesList[0]);
                this.InitializeJobNumberStyle(_manager.MachinesList[0]);
                // The two position radios always get opposite values from FramePosition.
                _rbNodeToNode.IsChecked = !_manager.MachinesList[0].FramePosition;
                _rbFramePosition.IsChecked = _manager.MachinesList[0].FramePosition;
            }
            _allMachinesDgrd.ItemsSource = _manager.MachinesList;

            // Keep a copy of the original items to check modifications on the items order when we want to close the
            // dialog
            _allMachinesDgrdItemsSourceInitial = new List<HN_MachineRankingItem>();
            
            // Check if there are some machines with the same name or id
            _allMachineNames = new Dictionary<string, string>();
            // Also fills _allMachinesDgrdItemsSourceInitial and _allMachineNames, so both must be
            // created just before this call.
            CheckDuplicatesAndSetInitials();

            _machineFileLorretorTypeList  = _manager.MachineFileLorretorTypeList;
            // OrderBy followed by ToList builds a new sorted list, so the manager's own lists keep
            // their order.
            _machineFileLorretorTypeList  = _machineFileLorretorTypeList.OrderBy(x => x.FileFormatName).ToList();
            _machineFileSawTypeList  = _manager.MachineFileSawTypeList;
            _machineFileSawTypeList  = _machineFileSawTypeList.OrderBy(x=> x.FileFormatName).ToList();
            _machineFileEtkTypeList  = _manager.MachineFileEtkTypeList;
            _machineFileEtkTypeList  = _machineFileEtkTypeList.OrderBy(x => x.FileFormatName).ToList();

            _psDefExt             = "";
            _sFilter              = "";
            
            _allArticlesDgrd.ItemsSource = _manager.AllArticles;
            // Clearing the sort leaves the article view unsorted until
            // IntializeControlsInFileGenerationSettings adds the not-allowed sort for a selected
            // machine.
            ICollectionView allArticlesCollectionView = CollectionViewSource.GetDefaultView(_allArticlesDgrd.ItemsSource);
            allArticlesCollectionView.SortDescriptions.Clear();
            // A new dictionary copied from the manager's prefix list, so replacing or editing the
            // combobox source does not touch the manager's dictionary.
            this.AllFilterPrefixList       = new Dictionary<Int32, String>(_manager.SearchArticlesFilterPrefixList);
            _allFilterPrefixCmb.ItemsSource = this.AllFilterPrefixList;

            // From the user configuration only Add is offered; in every other mode the new saw,
            // new LORRETOR, copy and paste entries are shown instead.
            this.AddIsVisible       = _manager.IsCalledFromUserConfiguration ? Visibility.Visible : Visibility.Collapsed;
            this.AddNewSawIsVisible = _manager.IsCalledFromUserConfiguration ? Visibility.Collapsed : Visibility.Visible;
            this.AddNewLorretorIsVisible = _manager.IsCalledFromUserConfiguration ? Visibility.Collapsed : Visibility.Visible;
            this.CopyIsVisible      = _manager.IsCalledFromUserConfiguration ? Visibility.Collapsed : Visibility.Visible;
            this.PasteIsVisible     = _manager.IsCalledFromUserConfiguration ? Visibility.Collapsed : Visibility.Visible;

            // The right-click menu is hidden when opened from a job, the edit description button
            // needs special rights, and the import from permanent data button appears only in job
            // or user configuration mode.
            _allMachinesCtxm.Visibility = !_manager.IsCalledFromJob ? Visibility.Visible : Visibility.Hidden;
            _editDescriptionBtn.Visibility = HN_UserConfiguration.GetInstance().HasSpecialRights() ? Visibility.Visible : Visibility.Hidden;
            _importFromPermanentDataBtn.Visibility = (_manager.IsCalledFromJob || _manager.IsCalledFromUserConfiguration) ? Visibility.Visible : Visibility.Hidden;

            // Set on the fields directly, without notification; this is enough because DataContext
            // is only assigned a few lines later, and the bindings then read the current values.
            _allFilterPrefixCmbEnabled = true;
            _hasSavedChanges = false;

            // Needs the combobox ItemsSource set above, since it searches those items for the
            // registry prefix.
            this.SetComboboxFromRegistryFabricatorPrefix(_allFilterPrefixCmb);
            this.DataContext = this;
            this.Icon = HN_Utils.GetBrandIconAsImageSource();

            if (manager.DoShowTelriviaOption)
            {_showTelriviaOption = Visibility.Visible;} 
            else 
            {_showTelriviaOption = Visibility.Hidden;}
        }

        /// <summary>
        /// Assigns every visible text from _loc, with the given default as fallback. It also adds
        /// the three bar code entries and builds the deleted marker; the constructor is its only
        /// caller, and a second call would throw on the repeated dictionary keys.
        /// </summary>
        void TranslateControls()
        {
            // MACHINES DATA GROUP
            _generalGrp.Header = _loc.Translate(1, "__General settings");
            _lorretorCanSawChk.Content = _loc.Translate(4, "__LORRETOR can saw");
            _descriptionLbl.Content = _loc.Translate(5, "__Description:");
            _machineNameLbl.Content = _loc.Translate(6, "__Machine name:");
            _manufacturerLbl.Content = _loc.Translate(7, "__Machine manufacturer:");
            _minimumLengthLbl.Content = _loc.Translate(8, "__Minimum length:");
            _doAllArticlesChk.Content = _loc.Translate(9, "__Can do all articles");

            // FILE GENERATION GROUP
            _fileGenerationSettingsGrp.Header = _loc.Translate(10, "_File generation setting");
            _lblDxfPath.Content = _loc.Translate(14, "__DXF file:");
            _chkWithDfx.Content = _loc.Translate(15, "__Export DXF");
            _chkWithTreatments.Content = _loc.Translate(16, "__With treatments");
            _chkWithSide7.Content = _loc.Translate(125, "__With side 7");
            _chkSeparateFiles.Content = _loc.Translate(17, "__Separate files");
            _chkWithActions.Content = _loc.Translate(18, "__With actions");
            _chkWithCrimpingActions.Content = _loc.Translate(137, "__With Crimping/Gluing actions");
            _chkEtkBarCForAllPieces.Content = _loc.Translate(117, "__ETK Barcode for all pieces");
            _rbNodeToNode.Content = _loc.Translate(130, "_Node to node");
            _rbFramePosition.Content = _loc.Translate(131, "_Localization");
            _gbLocalization.Header = _loc.Translate(132, "_Piece position: ");
            // ARTICLE SPECIFICATIONS GROUP
            _articleSpecificationsGrp.Header = _loc.Translate(22, "__Article specifications");
            _searchAllArticlesLbl.Content = _loc.Translate(23, "__Find:");
            _allArticlesGrp.Header = _loc.Translate(25, "__Length articles");
            // FILE TYPE OF THE SAW OR THE LORRETOR
            _lblType.Content = _loc.Translate(36, "__Type:");
            _lblFile.Content = _loc.Translate(37, "__File:");
            _lblFilePath.Content = _loc.Translate(38, "__File Path:");
            _lblEtkType.Content = _loc.Translate(118,"__ETK Type:");
            _lblLabelFile.Content = _loc.Translate(119, "__Label File:");
            _lblLabelFilePath.Content = _loc.Translate(120, "__Label File Path:");

            this.Title = _loc.Translate(50, "__Machine selection and file generation settings");
            _allMachineGrp.Header = _loc.Translate(51, "__Available Machines");
            _saveBtn.Content = _loc.Translate(52, "__Save");
            _cancelBtn.Content = _loc.Translate(53, "__Close");

            // Tooltip
            _historyBtn.ToolTip = _loc.Translate(26, "__Information");
            _editDescriptionBtn.ToolTip = _loc.Translate(27, "__Edit");
            _importFromPermanentDataBtn.ToolTip = _loc.Translate(112, "__Import configuration from machine permanent data");

            // ADD VALUES IN CONTEXT MENU
            _allMachinesCtxmAddNewLorretor.Header = _loc.Translate(76, "__New Lorretor");
            _allMachinesCtxmAddNewSaw.Header = _loc.Translate(77, "__New Saw");
            _allMachinesCtxmDelete.Header = _loc.Translate(78, "__Delete");
            _allMachinesCtxmCopy.Header = _loc.Translate(79, "__Copy");
            _allMachinesCtxmPaste.Header = _loc.Translate(80, "__Paste");

            // ADD VALUE IN OPTIMIZATION ROUTINES NUMBERING STYLE
            _rbJobItemNumber.Content = _loc.Translate(83, "_Job item number");
            _rbJobItemPosition.Content = _loc.Translate(84, "_Job item position");
            _rbJobItemNumberPosition.Content = _loc.Translate(85, "_Job item number + job item position");
            _gbJobItemNumberStyle.Header = _loc.Translate(93, "_Job Item number style:");
            _gbAdditionalOptions.Header = _loc.Translate(94, "_Additional Options:");
            _rbJobNumberID.Content = _loc.Translate(115, "_Job Id");
            _rbJobNumberOptiNumber.Content = _loc.Translate(116, "_Optimization Number");

            _gbJobNumberStyle.Header = _loc.Translate(114, "_Job number style:");
            _lblBarCodeLength.Content = _loc.Translate(86, "__Bar code length:");
            // Keys are digit counts; the values are only display labels.
            _barCodeLength.Add(13, _loc.Translate(87, "_13-digits"));
            _barCodeLength.Add(14, _loc.Translate(88, "_14-digits"));
            _barCodeLength.Add(15, _loc.Translate(89, "_15-digits"));
            _chkExportSigleBars.Content = _loc.Translate(90, "__Export single bars");

            _allMachinesCtxmAdd.Header = _loc.Translate(91, "__Add");
            _machineNameForDeletedObjects = String.Format("- {0} -", _loc.Translate(97, "__DELETED"));
            // CTelriVia controle 
            __lblCodeMachine.Content = _loc.Translate(127, "__Telrivia Code Machine :");
            __lblRunInTelriviaTxt.Content = _loc.Translate(128, "__Run in Telrivia:");
        }

        /// <summary>
        /// Checks the radio that matches the machine's stored byte; a value outside the enum falls
        /// to the default case and selects job item number. Setting IsChecked from code raises the
        /// radio's Checked handler, which writes the same style back to the manager and to the
        /// selected machine.
        /// </summary>
        void InitializeJobItemStyle(HN_MachineRankingItem machineRankingItem)
        {
            switch ((JOB_OUTPUT_STYLE_CONFIGURATION)machineRankingItem.JobItemNumberingStyleConfiguration)
            {
                case JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER:
                default:
                    {
                        _rbJobItemNumber.IsChecked = true;
                        break;
                    }

                case JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_POSITION:
                    {
                        _rbJobItemPosition.IsChecked = true;
                        break;
                    }

                case JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER_JOB_ITEM_POSITION:
                    {
                        _rbJobItemNumberPosition.IsChecked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Same pattern for the job number style: any value other than the optimization number
        /// selects Job Id.
        /// </summary>
        void InitializeJobNumberStyle(HN_MachineRankingItem machineRankingItem)
        {
            switch ((JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION)machineRankingItem.JobNumberStyleConfiguration)
            {
                case JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_JOB_ID:
                default:
                    {
                        _rbJobNumberID.IsChecked = true;
                        break;
                    }

                case JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_OPTI_NUMBER:
                    {
                        _rbJobNumberOptiNumber.IsChecked = true;
                        break;
                    }
               
            }
        }

        /// <summary>
        /// Set bindings depending the cell data and initialize columns
        /// </summary>
        void InitializeGrids()
        {
            #region initialize _allMachinesDgrd columns
            // Shows if the item has changed or not
            FrameworkElementFactory factoryEllipse = new FrameworkElementFactory(typeof(System.Windows.Shapes.Ellipse));
            // Grid columns are built in code, not in XAML. The first machines column is a 10 by 10
            // orange dot bound to HasChanges through BoolToVisibleConverter; it marks machines
            // edited since loading and sorts on HasChanges.
            factoryEllipse.SetBinding(Ellipse.VisibilityProperty, new Binding("HasChanges") { Converter = new BoolToVisibleConverter() });
            factoryEllipse.SetValue(Ellipse.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            factoryEllipse.SetValue(Ellipse.VerticalAlignmentProperty, VerticalAlignment.Center);
            factoryEllipse.SetValue(Ellipse.FillProperty, System.Windows.Media.Brushes.Orange);
            factoryEllipse.SetValue(Ellipse.WidthProperty, (double)10);
            factoryEllipse.SetValue(Ellipse.HeightProperty, (double)10);
            FrameworkElementFactory factoryStackPanel = new FrameworkElementFactory(typeof(StackPanel));
            factoryStackPanel.SetValue(StackPanel.HorizontalAlignmentProperty,HorizontalAlignment.Center);
            factoryStackPanel.SetValue(StackPanel.VerticalAlignmentProperty, VerticalAlignment.Center);
            factoryStackPanel.AppendChild(factoryEllipse);

            DataGridTemplateColumn column = new DataGridTemplateColumn();

            column.Header = _loc.Translate(75);
            // Created an object of DataTemplate
            DataTemplate template1 = new DataTemplate();
            // Used the root FameworkElementFactory as VisualTree and assigned it to the template
            template1.VisualTree = factoryStackPanel;
            // applies that template to the cell template
            column.CellTemplate = template1;
            column.SortMemberPath = "HasChanges";
            column.Width = 20;
            _allMachinesDgrd.Columns.Add(column);


            // The In use check box column exists only in job or user configuration mode. Its click
            // handler can refuse to clear the last in-use machine of a type, and its mouse up
            // handler finishes a row drag.
            if(_manager.IsCalledFromJob || _manager.IsCalledFromUserConfiguration)
            {
                 // Active specific machine
                FrameworkElementFactory factoryCb = new FrameworkElementFactory(typeof(CheckBox));
                factoryCb.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                factoryCb.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
                factoryCb.SetBinding(CheckBox.IsCheckedProperty, new Binding("MachineIsInUse") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                factoryCb.AddHandler(CheckBox.ClickEvent, new RoutedEventHandler(_allMachinesDgrdInUse_Click));
                factoryCb.AddHandler(CheckBox.PreviewMouseUpEvent, new MouseButtonEventHandler(_allMachinesDgrd_OnMouseLeftButtonUp));

                column = new DataGridTemplateColumn();

                column.Header = _loc.Translate(62, "_In use");
                // Created an object of DataTemplate
                template1 = new DataTemplate();
                // Used the root FameworkElementFactory as VisualTree and assigned it to the template
                template1.VisualTree = factoryCb;
                // applies that template to the cell template
                column.CellTemplate = template1;
                column.SortMemberPath = "MachineIsInUse";
                _allMachinesDgrd.Columns.Add(column);
            }

            // Machine ID
            DataGridTextColumn textColumn = new DataGridTextColumn();

            textColumn.Header = _loc.Translate(46, "__Machine Id");
            // Id, name and type columns are display-only and share the width equally, three stars
            // each.
            textColumn.Binding = new Binding("MachineId");
            textColumn.IsReadOnly = true;
            textColumn.Width = new DataGridLength(3, DataGridLengthUnitType.Star);
            _allMachinesDgrd.Columns.Add(textColumn);

            // Machine Name
            textColumn = new DataGridTextColumn();

            textColumn.Header = _loc.Translate(59, "__Machine name");
            textColumn.Binding = new Binding("MachineName");
            textColumn.IsReadOnly = true;
            textColumn.Width = new DataGridLength(3, DataGridLengthUnitType.Star);
            _allMachinesDgrd.Columns.Add(textColumn);


            textColumn = new DataGridTextColumn();

            textColumn.Header = _loc.Translate(60, "__Machine type");
            textColumn.Binding = new Binding("MachineTypes");
            textColumn.IsReadOnly = true;
            textColumn.Width = new DataGridLength(3, DataGridLengthUnitType.Star);
            _allMachinesDgrd.Columns.Add(textColumn);

            // CAN DO ALL ARTICLES TEXT
            FrameworkElementFactory factoryTextBlock = new FrameworkElementFactory(typeof(TextBlock));
            factoryTextBlock.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            factoryTextBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
            // Shows DoAllArticles as text through YesNoBoolConverter, while sorting uses the raw
            // flag.
            factoryTextBlock.SetBinding(TextBlock.TextProperty, new Binding("DoAllArticles") { Converter = new YesNoBoolConverter() });

            column = new DataGridTemplateColumn();

            column.Header = _loc.Translate(61, "__Can do all articles");
            // Created an object of DataTemplate
            template1 = new DataTemplate();
            // Used the root FameworkElementFactory as VisualTree and assigned it to the template
            template1.VisualTree = factoryTextBlock;
            // applies that template to the cell template
            column.CellTemplate = template1;
            column.SortMemberPath = "DoAllArticles";
            _allMachinesDgrd.Columns.Add(column);

            #endregion

            #region initialize _allArticlesDgrd columns
            // NOT ALLOWED CHECK BOX
            BooleanInvertedOrConverter converter = new BooleanInvertedOrConverter();
            // The not-allowed check box takes its enabled state from two sources, the dialog's
            // IsReadOnly and the do-all-articles check box, combined by
            // BooleanInvertedOrConverter.
            MultiBinding multiBinding = new MultiBinding();
            multiBinding.Converter = converter;
            multiBinding.Bindings.Add(new Binding
            {
                Source = this,
                Path = new PropertyPath("IsReadOnly")
            });
            multiBinding.Bindings.Add(new Binding
            {
                Source = _doAllArticlesChk,
                Path = new PropertyPath("IsChecked")
            });
            multiBinding.NotifyOnSourceUpdated = true;

            FrameworkElementFactory factoryCheck = new FrameworkElementFactory(typeof(CheckBox));
            factoryCheck.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            factoryCheck.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
            // The PropertyChanged trigger writes ArticleNotAllowed as soon as the box toggles,
            // without waiting for the row to be committed.
            factoryCheck.SetBinding(ToggleButton.IsCheckedProperty, new Binding("ArticleNotAllowed") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            factoryCheck.SetBinding(IsEnabledProperty, multiBinding);

            DataGridTemplateColumn colTemplate = new DataGridTemplateColumn();
            colTemplate.Header = _loc.Translate(70, "__Not allowed");

            DataTemplate dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = factoryCheck;
            colTemplate.CellTemplate = dataTemplate;
            colTemplate.SortMemberPath = "ArticleNotAllowed";
            // SortDirection here only sets the header arrow; the matching descending sort is added
            // to the view when a machine is shown.
            colTemplate.SortDirection = System.ComponentModel.ListSortDirection.Descending;
            _allArticlesDgrd.Columns.Add(colTemplate);

            textColumn = new DataGridTextColumn();
            textColumn.Header = _loc.Translate(31, "__Col Code");
            textColumn.Binding = new Binding("ArticleId");
            textColumn.IsReadOnly = true;
            // Id takes one star and description three, so the description gets three quarters of
            // the text column width.
            textColumn.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            _allArticlesDgrd.Columns.Add(textColumn);

            textColumn = new DataGridTextColumn();
            textColumn.Header = _loc.Translate(32, "__Col Description");
            textColumn.Binding = new Binding("ArticleDescription");
            textColumn.IsReadOnly = true;
            textColumn.Width = new DataGridLength(3, DataGridLengthUnitType.Star);
            _allArticlesDgrd.Columns.Add(textColumn);
            #endregion
        }

        /// <summary>
        /// Runs after an In use check box is clicked. It looks for another machine of the same type
        /// that is still in use; if none is found and the click just cleared the box, the box is
        /// checked again, so this click cannot leave a type with no machine in use. Example:
        /// machines A and B share a type and only A is in use; clearing A finds no other in-use
        /// machine of that type, so A is checked again.
        /// </summary>
        private void _allMachinesDgrdInUse_Click(object sender, RoutedEventArgs e)
        {
            HN_MachineRankingItem machineRankingItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            Boolean freeMachine = false;

            foreach (HN_MachineRankingItem item in _manager.MachinesList)
            {
                if (machineRankingItem != item && machineRankingItem.MachineType == item.MachineType)
                {
                    if (item.MachineIsInUse)
                    {
                        freeMachine = true;
                        break;
                    }
                }
            }

            // No another machine of the same type is free
            if (freeMachine == false)
            {
                CheckBox cb = (CheckBox)e.OriginalSource;
                if (cb.IsChecked != null)
                {
                    if (cb.IsChecked == false)
                    {
                        cb.IsChecked = true;
                    }
                }
            }
            // Marked handled so the click goes no further up the element tree.
            e.Handled = true;
        }
        #endregion

        #region Methods

        #region Event Handling

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property; the name must match the property name
        /// used in the XAML bindings.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Crimping/gluing actions can only be chosen while actions are exported.
        /// </summary>
        private void _chkWithActions_Checked(object sender, RoutedEventArgs e)
        {
            _chkWithCrimpingActions.IsEnabled = _chkWithActions.IsChecked.Equals(true);
        }

        /// <summary>
        /// Turning actions off also clears the crimping option, so a crimping flag cannot remain
        /// set without actions.
        /// </summary>
        private void _chkWithActions_Unchecked(object sender, RoutedEventArgs e)
        {
            if (_chkWithActions.IsChecked.Equals(false))
            {
                _chkWithCrimpingActions.IsChecked = false;
                _chkWithCrimpingActions.IsEnabled = false;
            }
        }

        /// <summary>
        /// Pushes the visible DXF path text back to its source, so any validation on that binding
        /// is evaluated again with the new export DXF state. Only one box of the pair is visible at
        /// a time, so only that one is refreshed.
        /// </summary>
        private void _chkWithDfx_Checked(object sender, RoutedEventArgs e)
        {
            
            if (_txtDxfPath.Visibility == Visibility.Visible)
            {
                _txtDxfPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
            else if (_txtDxfPathTelriVia.Visibility == Visibility.Visible)
            {
                _txtDxfPathTelriVia.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        private void _chkWithDfx_Unchecked(object sender, RoutedEventArgs e)
        {
            if (_txtDxfPath.Visibility == Visibility.Visible)
            {
                _txtDxfPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
            else if (_txtDxfPathTelriVia.Visibility == Visibility.Visible)
            {
                _txtDxfPathTelriVia.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        /// <summary>
        /// Same refresh when side 7 is turned off.
        /// </summary>
        private void _chkWithSide7_Unchecked(object sender, RoutedEventArgs e)
        {
            if (_txtDxfPath.Visibility == Visibility.Visible)
            {
                _txtDxfPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
            else if (_txtDxfPathTelriVia.Visibility == Visibility.Visible)
            {
                _txtDxfPathTelriVia.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        #region Job Item Number Style
        /// <summary>
        /// Job number
        /// </summary>
        private void _rbJobItemNumber_Checked(object sender, RoutedEventArgs e)
        {
            // Stores the style as the manager's current setting and, cast to byte, on the selected
            // machine; with no selection only the manager's value changes.
            _manager.JobItemStyleConfiguration = JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER;

            // modify the bound value of the machine in the list
            HN_MachineRankingItem LMachineItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (LMachineItem != null)
            {
                LMachineItem.JobItemNumberingStyleConfiguration = (byte)JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER;
            }
        }

        /// <summary>
        /// Job position
        /// </summary>
        private void _rbJobItemPosition_Checked(object sender, RoutedEventArgs e)
        {
            _manager.JobItemStyleConfiguration = JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_POSITION;

            // modify the bound value of the machine in the list
            HN_MachineRankingItem LMachineItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (LMachineItem != null)
            {
                LMachineItem.JobItemNumberingStyleConfiguration = (byte)JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_POSITION;
            }
        }

        private void _rbJobItemNumberPosition_Checked(object sender, RoutedEventArgs e)
        {
            _manager.JobItemStyleConfiguration = JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER_JOB_ITEM_POSITION;

            // modify the bound value of the machine in the list
            HN_MachineRankingItem LMachineItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (LMachineItem != null)
            {
                LMachineItem.JobItemNumberingStyleConfiguration = (byte)JOB_OUTPUT_STYLE_CONFIGURATION.JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER_JOB_ITEM_POSITION;
            }
        }
        #endregion

        #region Job Number Style

        /// <summary>
        /// Stores the optimization number style on the manager and, as a byte, on the selected
        /// machine.
        /// </summary>
        private void _rbJobNumber_Checked(object sender, RoutedEventArgs e)
        {
            _manager.JobNumberStyleConfiguration = JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_OPTI_NUMBER;

            // modify the bound value of the machine in the list
            HN_MachineRankingItem LMachineItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (LMachineItem != null)
            {
                LMachineItem.JobNumberStyleConfiguration = (byte)JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_OPTI_NUMBER;
            }
        }

        /// <summary>
        /// Stores the Job Id style in the same two places.
        /// </summary>
        private void _rbJobId_Checked(object sender, RoutedEventArgs e)
        {
            _manager.JobNumberStyleConfiguration = JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_JOB_ID;

            // modify the bound value of the machine in the list
            HN_MachineRankingItem LMachineItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (LMachineItem != null)
            {
                LMachineItem.JobNumberStyleConfiguration = (byte)JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION.JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_JOB_ID;
            }
        }
        #endregion

        /// <summary>
        /// Reads _rbFramePosition rather than the sender, so the stored FramePosition always
        /// mirrors that radio; the cast to bool requires that radio not to be indeterminate.
        /// </summary>
        private void _rbNodeToNode_Checked(object sender, RoutedEventArgs e)
        {
            // modify the bound value of the machine in the list
            HN_MachineRankingItem LMachineItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (LMachineItem != null)
            {
                LMachineItem.FramePosition = (bool)_rbFramePosition.IsChecked;
            }
        }
        #endregion

        #region Save/Cancel Methods

        /// <summary>
        /// The clipboard is cleared on every close attempt, even one that is then cancelled, so a
        /// machine copied here cannot be pasted after the dialog is gone. TryClose returns true to
        /// keep the window open, which cancels this closing.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            System.Windows.Clipboard.Clear();

            // yes, No or Cancel?
            e.Cancel = TryClose();
        }

        /// <summary>
        /// Renumbers Ranking from 1 in the current list order and retakes the snapshot from those
        /// same items, so AllMachinesDgrdItemsSourceHasChanges reports nothing until the order
        /// changes again. Example: list [C, A, B] gets C=1, A=2, B=3.
        /// </summary>
        private void DoSave()
        {
            _allMachinesDgrdItemsSourceInitial.Clear();
            int number = 0;
            foreach (HN_MachineRankingItem item in _manager.MachinesList)
            {
                number++;
                item.Ranking = number;
                _allMachinesDgrdItemsSourceInitial.Add(item);
            }

            // Recorded so that a later close returns DialogResult true even if the user then
            // declines to save further edits.
            _hasSavedChanges = true;
            _manager.WritePropertyToCCSObject();
        }

        /// <summary>
        /// Shows one message and returns false when any name is blank or when two ids map to the
        /// same name in AllMachineNames. Blank names and the deleted marker are never reported as
        /// duplicates.
        /// </summary>
        private Boolean ValidateMachineNames()
        {
            String machinesData = "";
            String machinesWithEmptyProperties   = String.Empty;
            String machinesNameWithDuplicateName = String.Empty;

            foreach (HN_MachineRankingItem item in _manager.MachinesList)
            {
                // Each blank or whitespace-only name adds one line naming the field, so three
                // blank machines give three identical lines.
                if (item.MachineName.Trim().Length == 0)
                {
                    machinesWithEmptyProperties += "\n --> \"" + _loc.Translate(59, "__Machine name") + "\"";
                }
            }

            if (machinesWithEmptyProperties.Length > 0)
            {
                machinesData = _loc.Translate(96, "__The following field(s) can not be emtpy!") +
                               "\n" + machinesWithEmptyProperties;
            }

            // Check that there are not several machines with the same name
            var machinesNameGroupedByMachineId = AllMachineNames.ToLookup(x => x.Value, x=> x.Key).
                                                                    Where(x => x.Count() > 1);

            // Example: {"1":"Saw A","2":"Saw A","3":"LORRETOR 1"} gives one group, "Saw A" with two
            // ids, which is reported; "LORRETOR 1" is not.
            foreach (var item in machinesNameGroupedByMachineId)
            {
                if(item.Key != "" && item.Key.CompareTo(_machineNameForDeletedObjects) != 0)
                {
                    machinesNameWithDuplicateName += "\n" + item.Key;
                }
            }

            // Both parts share one message, separated by blank lines when both are present.
            if (machinesNameWithDuplicateName.Length > 0)
            {
                if (machinesData.Length != 0)
                {
                    machinesData += "\n\n\n";
                }

                machinesData += _loc.Translate(100, "__Machines with the same name is not allowed!\nPlease change the following names in some machines:") +
                                "\n" + machinesNameWithDuplicateName;
            }

            if (machinesData.Length > 0)
            {
                MessageBox.Show(machinesData, _loc.Translate(95, "__Validation error"), MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }
        
        private void SaveClick(object sender, RoutedEventArgs e)
        {
            // Invalid names block the save; ValidateMachineNames has already shown the reason.
            if (ValidateMachineNames() == true)
            {
                DoSave();
            }
        }

        /// <summary>
        /// Find if a ranking has been changed or not. Be carrefull to the order of the machines list.
        /// </summary>
        /// <returns>True, the user has ranked the machines</returns>
        bool AllMachinesDgrdItemsSourceHasChanges()
        {
            // A different count means a machine was added or removed since the last snapshot.
            if (_manager.MachinesList.Count != _allMachinesDgrdItemsSourceInitial.Count)
            {
                return true;
            }

            for (int i = 0; i < _manager.MachinesList.Count; i++)
            {
                HN_MachineRankingItem machineRankingItem = _manager.MachinesList.ElementAt(i);
                if (machineRankingItem != null)
                {
                    // The snapshot holds the same objects as MachinesList, so a mismatch comes
                    // from a different item at index i. Example: snapshot [A, B, C] and list after
                    // a drag [B, A, C]; at index 0 the ids of A and B differ, so the result is
                    // true.
                    if (_allMachinesDgrdItemsSourceInitial.ElementAt(i).MachineId != machineRankingItem.MachineId || 
                        _allMachinesDgrdItemsSourceInitial.ElementAt(i).Ranking != machineRankingItem.Ranking)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Decides whether closing may go on: true keeps the dialog open, false lets it close.
        /// Changes are a changed order or any item with HasChanges. With changes the user picks Yes
        /// (validate, save, close with DialogResult true), No (close; DialogResult is true only if
        /// an earlier save happened) or Cancel (stay). Without changes, DialogResult likewise
        /// reflects earlier saves.
        /// </summary>
        public Boolean TryClose()
        {
            bool hasChanges = AllMachinesDgrdItemsSourceHasChanges();

            // Firstly get all changes in machinesList
            if (!hasChanges)
            {
                // One machine with HasChanges is enough to offer saving.
                foreach (HN_MachineRankingItem item in _manager.MachinesList)
                {
                    if (item.HasChanges)
                    {
                        hasChanges = true;
                        break;
                    }
                }

            }

            if (hasChanges)
            {
                MessageBoxResult result = MessageBox.Show(_loc.Translate(81, "__Do you want to save changes?"), Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        {
                            // Verify machine names changes if there are some changes is decided to save them
                            if (ValidateMachineNames() == true)
                            {
                                DoSave();

                                this.DialogResult = true;
                                return false;
                            }
                            else
                            {
                                // Invalid names keep the dialog open so they can be corrected.
                                return true;
                            }
                        }
                    case MessageBoxResult.No:
                        if (_hasSavedChanges)
                        {
                            this.DialogResult = true;
                        } 
                        else 
                        {
                            this.DialogResult = false;
                        }

                        return false;
                    // Cancel, or closing the message box, keeps the dialog open.
                    default:
                        return true;
                }

            } 
            else 
            {
                if (_hasSavedChanges)
                {
                    this.DialogResult = true;
                }
                else
                {
                    this.DialogResult = false;
                }
            }

            return false;
        }

        private void CloseClick(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Copies the selected machine's NotAllowedArticles into the ArticleNotAllowed flag of each
        /// article in AllArticles, which is one list shown for whichever machine is selected. With
        /// no machine, or an empty restriction list, every flag is cleared.
        /// </summary>
        private void SetArticlesNotAllowed()
        {
            HN_MachineRankingItem machineRankingItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if(machineRankingItem != null && machineRankingItem.NotAllowedArticles.Count > 0)
            {
                foreach (HN_MachineLengthArticle item in _manager.AllArticles)
                {
                    if (machineRankingItem.NotAllowedArticles.Contains(item))
                    {
                        item.ArticleNotAllowed = true;
                    } 
                    else 
                    {
                        item.ArticleNotAllowed = false;
                    }
                }
            }
            else 
            {
                // Reset the cell values
                foreach (HN_MachineLengthArticle item in _manager.AllArticles)
                {
                    item.ArticleNotAllowed = false;
                }
            }
        }

        /// <summary>
        /// Lays out the file generation group for a machine from the file type already selected in
        /// _cmbMachineFileType, so that value must be set before this is called. LORRETOR and saw
        /// machines each get their own labels, options, file dialog filter and Telrivia lock.
        /// Afterwards the article flags, the sort, the piece position radios and the filter are
        /// refreshed. With no machine, only the article flags are reset.
        /// </summary>
        void IntializeControlsInFileGenerationSettings(HN_MachineRankingItem machineRankingItem)
        {
            if (machineRankingItem != null)
            {
                _gbJobNumberStyle.Visibility = Visibility.Visible;
                _rbJobNumberID.Visibility = Visibility.Visible;
                _rbJobNumberOptiNumber.Visibility = Visibility.Visible;

                // Nullable: with no combobox selection it stays null, and every file type
                // comparison below is false.
                int? LMachineFileType = _cmbMachineFileType.SelectedValue as int?;

                if (machineRankingItem.IsMachineLorretor())
                {
                    // select the File output title
                    _lblType.Content = _loc.Translate(11, "__Type:");
                    _lblFile.Content = _loc.Translate(12, "__File:");
                    _lblFilePath.Content = _loc.Translate(13, "__File Path:");

                    // The manager decides whether DXF output is possible for LORRETOR machines,
                    // and all DXF controls follow that one answer.
                    if (_manager.DisableDxf())
                    {
                        _lblDxfPath.IsEnabled = false;
                        _txtDxfPath.IsEnabled = false;
                        _txtDxfPathTelriVia.IsEnabled = false;
                        _btnDxfPath.IsEnabled = false;
                        _chkWithDfx.IsEnabled = false;
                    }
                    else 
                    {
                        _lblDxfPath.IsEnabled = true;
                        _txtDxfPath.IsEnabled = true;
                        _txtDxfPathTelriVia.IsEnabled = true;
                        _btnDxfPath.IsEnabled = true;
                        _chkWithDfx.IsEnabled = true;
                    }
                    _chkWithTreatments.Visibility = Visibility.Hidden;
                    _chkWithActions.Visibility = Visibility.Hidden;
                    _chkWithCrimpingActions.IsEnabled = false;
                    _chkWithCrimpingActions.Visibility = Visibility.Hidden;
                    // _txtFile/_txtFileTelriVia, _txtPath/_txtPathTelriVia and
                    // _txtDxfPath/_txtDxfPathTelriVia are pairs bound to the same properties. Only
                    // one box of each pair is shown, and editing either changes the same value.
                    _txtFile.Visibility = Visibility.Visible;
                    _txtPath.Visibility = Visibility.Visible;
                    _txtFileTelriVia.Visibility = Visibility.Hidden;
                    _txtPathTelriVia.Visibility = Visibility.Hidden;

                    if (_cmbMachineFileType.SelectedValue != null)
                    {
                        // The LORRETOR script format swaps in the second set of file boxes, shows the
                        // treatment and action options, and hides all label fields.
                        if (LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)
                        {
                            _chkWithTreatments.Visibility = Visibility.Visible;
                            _chkWithActions.Visibility = Visibility.Visible;
                            _chkWithCrimpingActions.Visibility = Visibility.Visible;
                            _txtFile.Visibility = Visibility.Hidden;
                            _txtPath.Visibility = Visibility.Hidden;
                            _txtDxfPath.Visibility = Visibility.Hidden;
                            _txtFileTelriVia.Visibility = Visibility.Visible;
                            _txtPathTelriVia.Visibility = Visibility.Visible;
                            _txtDxfPathTelriVia.Visibility = Visibility.Visible;
                            _lblLabelFile.Visibility = Visibility.Collapsed;
                            _lblLabelFilePath.Visibility = Visibility.Collapsed;
                            _lblEtkType.Visibility = Visibility.Collapsed;
                            _txtLabelFile.Visibility = Visibility.Collapsed;
                            _txtLabelPath.Visibility = Visibility.Collapsed;
                            _cmbEtkFileType.Visibility = Visibility.Collapsed;
                            _btnLabelPath.Visibility = Visibility.Collapsed;
                            _chkEtkBarCForAllPieces.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            _chkWithTreatments.Visibility = Visibility.Hidden;
                            _chkWithActions.Visibility = Visibility.Hidden;
                            _chkWithCrimpingActions.Visibility = Visibility.Hidden;
                            _lblDxfPath.Visibility = Visibility.Visible;
                            _txtDxfPath.Visibility = Visibility.Visible;
                            _txtDxfPathTelriVia.Visibility = Visibility.Hidden;
                            _lblLabelFile.Visibility = Visibility.Collapsed;
                            _lblLabelFilePath.Visibility = Visibility.Collapsed;
                            _lblEtkType.Visibility = Visibility.Collapsed;
                            _txtLabelFile.Visibility = Visibility.Collapsed;
                            _txtLabelPath.Visibility = Visibility.Collapsed;
                            _cmbEtkFileType.Visibility = Visibility.Collapsed;
                            _btnLabelPath.Visibility = Visibility.Collapsed;
                            _chkEtkBarCForAllPieces.Visibility = Visibility.Collapsed;
                        }
                    }

                    _btnDxfPath.Visibility = Visibility.Visible;
                    _chkSeparateFiles.Visibility = Visibility.Visible;
                    _lorretorCanSawChk.Visibility = Visibility.Visible;
                    _chkExportSigleBars.Visibility = Visibility.Visible;
                    _chkWithSide7.Visibility = Visibility.Visible;
                
                    // Used by file dialogs for LORRETOR output: pbz files first, then XML, then
                    // all files, in the usual description|pattern pairs.
                    _psDefExt = "pbz";
                    _sFilter = $"{_loc.Translate(35, "_LORRETOR files")} (*.pbz)|*.pbz|{_loc.Translate(33, "__XML files")} (*.xml)|*.xml|{_loc.Translate(34, "__All files")} (*.*)|*.*";
                    // Running in Telrivia removes the DXF path, turns separate files off and locks
                    // the file type, which _RunTelrivia_RB_Checked has set to the script format.
                    if (_RunTelrivia_RB.IsChecked.Value)
                    {
                        _txtDxfPathTelriVia.Visibility = Visibility.Collapsed;
                        _lblDxfPath.Visibility = Visibility.Collapsed;
                        _btnDxfPath.Visibility = Visibility.Collapsed;
                        _chkSeparateFiles.IsChecked = false;
                        _chkSeparateFiles.IsEnabled = false;
                        _cmbMachineFileType.IsEnabled = false;
                        _chkWithDfx.IsEnabled = false;
                    }
                }
                else if (machineRankingItem.IsMachineSaw())
                {
                    // select the File output title
                    _lblType.Content = _loc.Translate(19, "__Type:");
                    _lblFile.Content = _loc.Translate(20, "__File:");
                    _lblFilePath.Content = _loc.Translate(21, "__File Path:");
                    _lblDxfPath.IsEnabled = true;
                    _txtDxfPath.IsEnabled = true;
                    _btnDxfPath.IsEnabled = true;
                    _chkWithDfx.IsEnabled = true;

                    _chkWithTreatments.Visibility = Visibility.Hidden;
                    _chkSeparateFiles.Visibility = Visibility.Hidden;
                    _chkWithActions.Visibility = Visibility.Hidden;
                    _chkWithCrimpingActions.Visibility = Visibility.Hidden;
                    _lorretorCanSawChk.Visibility = Visibility.Hidden;
                    _chkExportSigleBars.Visibility = Visibility.Hidden;
                    _chkWithSide7.Visibility = Visibility.Hidden;
                    _txtFile.Visibility = Visibility.Visible;
                    _txtPath.Visibility = Visibility.Visible;
                    _txtDxfPath.Visibility = Visibility.Visible;
                    _txtFileTelriVia.Visibility = Visibility.Hidden;
                    _txtPathTelriVia.Visibility = Visibility.Hidden;
                    _txtDxfPathTelriVia.Visibility = Visibility.Hidden;

                    // Saws get no default extension or filter here; InitSawFileFilter passes these
                    // empty values to the manager.
                    _psDefExt = "";
                    _sFilter = "";

                    // Label (ETK) fields are shown for every saw unless the Telrivia lock below
                    // hides them.
                    _lblLabelFile.Visibility = Visibility.Visible;
                    _lblLabelFilePath.Visibility = Visibility.Visible;
                    _lblEtkType.Visibility = Visibility.Visible;
                    _txtLabelFile.Visibility = Visibility.Visible;
                    _txtLabelPath.Visibility = Visibility.Visible;
                    _cmbEtkFileType.Visibility = Visibility.Visible;
                    _btnLabelPath.Visibility = Visibility.Visible;
                    _chkEtkBarCForAllPieces.Visibility = Visibility.Visible;

                    _lblDxfPath.Visibility = Visibility.Visible;
                    // For a saw, the Telrivia lock applies only together with the Telrivia saw format.
                    if (_RunTelrivia_RB.IsChecked.Value && LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA)
                    {
                        _txtDxfPath.Visibility = Visibility.Collapsed;
                        _lblEtkType.Visibility = Visibility.Collapsed;
                        _cmbEtkFileType.Visibility = Visibility.Collapsed;
                        _lblLabelFile.Visibility = Visibility.Collapsed;
                        _txtLabelFile.Visibility = Visibility.Collapsed;
                        _lblLabelFilePath.Visibility = Visibility.Collapsed;
                        _lblDxfPath.Visibility = Visibility.Collapsed;
                        _btnDxfPath.Visibility = Visibility.Collapsed;
                        _btnLabelPath.Visibility = Visibility.Collapsed;
                        _chkSeparateFiles.IsChecked = false;
                        _chkSeparateFiles.IsEnabled = false;
                        _cmbMachineFileType.IsEnabled = false;
                    }
                    else 
                    {
                        _cmbMachineFileType.IsEnabled = true;
                    }
                }
                // Article flags are loaded for this machine before the view is sorted, so its
                // not-allowed articles come first.
                SetArticlesNotAllowed();
                ICollectionView view = CollectionViewSource.GetDefaultView(_allArticlesDgrd.ItemsSource);
                // The sort is added only when the view has none, so a sort the user chose by
                // clicking a header is kept.
                if (view.SortDescriptions.Count == 0)
                {
                    view.SortDescriptions.Add(new SortDescription("ArticleNotAllowed", ListSortDirection.Descending));
                }


                // The piece position choices are hidden for the Telrivia saw format and the LORRETOR
                // script format.
                _rbNodeToNode.Visibility = (LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA || LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)? Visibility.Hidden: Visibility.Visible;
                _rbFramePosition.Visibility = (LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA || LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT) ? Visibility.Hidden : Visibility.Visible;
                _gbLocalization.Visibility = (LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA || LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT) ? Visibility.Hidden : Visibility.Visible;
                // The filter is applied again, because it only acts when a machine is selected,
                // and the refresh then picks up the new flags.
                SetCollectionViewFilter(_allFilterPrefixCmb, _allFilterSearchTxt, _allArticlesDgrd.ItemsSource);
                view.Refresh();
                
            }
            else 
            {
                SetArticlesNotAllowed();
            }
        }

        /// <summary>
        /// Points the file type combobox at the LORRETOR list or the saw list; for a saw the ETK
        /// list is also set. A machine of neither type, or an object that is not a machine, leaves
        /// the sources unchanged.
        /// </summary>
        private void IntializeControlSourceInFileGenerationSettings(Object currentObject)
        {
            HN_MachineRankingItem machineRankingItem = currentObject as HN_MachineRankingItem;
            if (machineRankingItem != null)
            {
                // Retrieved the available file format depending the machine type
                if (machineRankingItem.IsMachineLorretor())
                {
                    this.MachineFileTypeSource = _machineFileLorretorTypeList;
                }
                else if (machineRankingItem.IsMachineSaw())
                {
                    this.MachineFileTypeSource = _machineFileSawTypeList;
                    this.EtkTypeSource = _machineFileEtkTypeList;
                }
            }
        }

        /// <summary>
        /// Enables or disables the three job item style radios together.
        /// </summary>
        private void EnableDisableJobItemStyle(Boolean enabled)
        {
            _rbJobItemNumber.IsEnabled = enabled;
            _rbJobItemPosition.IsEnabled = enabled;
            _rbJobItemNumberPosition.IsEnabled = enabled;
        }

        /// <summary>
        /// Loads the selected machine into the detail controls in a fixed order: combobox source,
        /// file type value, numbering and position radios, then the file generation layout that
        /// reads that file type, then validation refresh and cell focus. With no selection it
        /// clears the bound selection. The article drawing is refreshed in both cases.
        /// </summary>
        private void _allMachinesDgrd_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (_allMachinesDgrd.SelectedItem != null)
            {
                HN_MachineRankingItem machineRankingItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
                // For an existing machine whose type is neither saw nor LORRETOR, the type is inferred
                // from its file type. A file type id found in both format lists is ambiguous, so
                // the user chooses in Dlg_MachineForceUpdateType; cancelling leaves the type
                // unknown.
                if (!machineRankingItem.IsANewRecord && !machineRankingItem.IsMachineSaw() && !machineRankingItem.IsMachineLorretor())
                {
                    Boolean selectedFileTypeIsLorretorType = _machineFileLorretorTypeList.Exists(format => format.FileFormatId.Equals(machineRankingItem.FileType));
                    Boolean selectedFileTypeIsSawType = _machineFileSawTypeList.Exists(format => format.FileFormatId.Equals(machineRankingItem.FileType));

                    if(selectedFileTypeIsLorretorType == true && selectedFileTypeIsSawType == true)
                    {
                        Dlg_MachineForceUpdateType dlgForceUpdateType = new Dlg_MachineForceUpdateType(machineRankingItem.MachineId);
                        dlgForceUpdateType.Owner = this;
                        if(dlgForceUpdateType.ShowDialog() == true)
                        {
                            machineRankingItem.MachineType = dlgForceUpdateType.MachineType;
                            selectedFileTypeIsSawType        = machineRankingItem.IsMachineSaw();
                            selectedFileTypeIsLorretorType        = machineRankingItem.IsMachineLorretor();
                        }
                        else 
                        {
                            selectedFileTypeIsSawType = false;
                            selectedFileTypeIsLorretorType = false;
                        }
                    }

                    // A resolved type is written into the machine itself, so later selections of
                    // this machine skip this block.
                    if(selectedFileTypeIsSawType == true)
                    {
                        machineRankingItem.SetMachineIsSaw();
                    }
                    else if( selectedFileTypeIsLorretorType == true)
                    {
                        machineRankingItem.SetMachineIsLorretor();
                    }

                    // The inferred type is marked changed and written back only when the dialog
                    // was opened on its own. In job or user configuration mode, or when no type
                    // was found, the permanent data warning is shown instead.
                    if ((selectedFileTypeIsSawType == true || selectedFileTypeIsLorretorType == true) && (!_manager.IsCalledFromUserConfiguration && !_manager.IsCalledFromJob))
                    {
                        machineRankingItem.HasChanges = true;
                        machineRankingItem.WritePropertyToCCSObject();
                    }
                    else 
                    {
                        string warningText = _loc.Translate((UInt16)129, "__Machine permanent data is not correct. We advise you to delete this machine and to create a new one.");
                        System.Windows.MessageBox.Show(warningText, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    }

                    // Stops loading when the stored type contradicts the file type or when no type
                    // was found. The machine still becomes the bound selection, but the file
                    // settings controls keep the layout of the previous machine.
                    if((selectedFileTypeIsLorretorType == true && machineRankingItem.IsMachineSaw() == true) || 
                       (selectedFileTypeIsSawType == true && machineRankingItem.IsMachineLorretor() == true) || 
                       (selectedFileTypeIsLorretorType == false && selectedFileTypeIsSawType == false))
                    {
                        string warningText = _loc.Translate((UInt16)129, "__Machine permanent data is not correct. We advise you to delete this machine and to create a new one.");
                        System.Windows.MessageBox.Show(warningText, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        this.SelectedMachineRankingItem = machineRankingItem;
                        return;
                    }
                }

                IntializeControlSourceInFileGenerationSettings(machineRankingItem);
                // Set after the source is switched, so the value is looked up in the list that
                // matches the machine type.
                _cmbMachineFileType.SelectedValue = machineRankingItem.FileType;

                InitializeJobItemStyle(machineRankingItem);
                InitializeJobNumberStyle(machineRankingItem);
                _rbNodeToNode.IsChecked = !machineRankingItem.FramePosition;
                _rbFramePosition.IsChecked = machineRankingItem.FramePosition;

                IntializeControlsInFileGenerationSettings(machineRankingItem);
                // machine names validation
                this.SelectedMachineRankingItem = machineRankingItem;
                // Pushes the name and file text boxes to their sources so their validation state
                // shows at once for the new machine.
                UpdateFiledsSourceForValidation();
                SetCellFocus();
            }
            else 
            {
                this.IsMachineSelected = false;
                SelectedMachineRankingItem = null;
            }

            DoAllArticlesGrd_SelectionChanged();
        }

        void UpdateFiledsSourceForValidation()
        {
            // machine names text box content validation
            _machineNameTxt.GetBindingExpression(TextBox.TextProperty).UpdateSource();

            UpdateFieldsSourceForFileTypeValidation();
        }

        /// <summary>
        /// Forces every file-related text box to write its text to its source, which reruns any
        /// validation on those bindings. Hidden boxes are included, so both boxes of each pair are
        /// checked.
        /// </summary>
        void UpdateFieldsSourceForFileTypeValidation()
        {
            // File types  validation
            _txtFile.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtDxfPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtFileTelriVia.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtPathTelriVia.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtDxfPathTelriVia.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtBarCodeLength.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtFile.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            _txtLabelPath.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        /// <summary>
        /// Lets the manager adjust the file name for the chosen saw type, starting from the current
        /// text and the stored extension and filter. The result is written to the text box and
        /// pushed straight to its source.
        /// </summary>
        void InitSawFileFilter(int sawType)
        {
            string file = _txtFile.Text;

            //Set the default for the saw
            _manager.GetSawFileFilter(sawType, _psDefExt, _sFilter, ref file);

            _txtFile.Text = file;
            _txtFile.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        private void DoCmbMachineFileType_SelectedIndexChanged()
        {
            // Also runs for label type changes, Telrivia toggles and new or pasted machines. It
            // rebuilds the file-type dependent layout for the selected machine.
            if (_cmbMachineFileType.SelectedIndex != -1)
            {
                HN_MachineRankingItem machineRankingItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
                // With no machine selected, or no combobox value, the controls keep their current
                // layout.
                if (machineRankingItem != null && _cmbMachineFileType.SelectedValue != null)
                {
                    int LMachineFileType = (int)_cmbMachineFileType.SelectedValue;
                    // Add specific functionalities depending the file type 
                    HN_MachineFileFormat machineFileFormat = (HN_MachineFileFormat)_cmbMachineFileType.SelectedItem;

                    // LORRETOR script format: the Telrivia boxes replace the plain ones, the
                    // treatment and action options appear, and the label fields are hidden. While
                    // Telrivia is on, the DXF path and the separate-files choice are locked out
                    // and the file type cannot change.
                    if (machineRankingItem.IsMachineLorretor() == true && LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)
                    {
                        _chkWithTreatments.Visibility = Visibility.Visible;
                        _chkWithActions.Visibility = Visibility.Visible;
                        _chkWithCrimpingActions.Visibility = Visibility.Visible;
                        _txtFile.Visibility = Visibility.Hidden;
                        _txtPath.Visibility = Visibility.Hidden;
                        _txtDxfPath.Visibility = Visibility.Hidden;
                        if (_RunTelrivia_RB.IsChecked.Value)
                        {
                            _txtDxfPathTelriVia.Visibility = Visibility.Hidden;
                            _lblDxfPath.Visibility = Visibility.Hidden;
                            _btnDxfPath.Visibility = Visibility.Hidden;
                            _chkSeparateFiles.IsChecked = false;
                            _chkSeparateFiles.IsEnabled = false;
                            _cmbMachineFileType.IsEnabled = false;
                            _chkWithDfx.IsEnabled = false;


                        }
                        else {
                            _txtFileTelriVia.Visibility = Visibility.Visible;
                            _txtPathTelriVia.Visibility = Visibility.Visible;
                            _txtDxfPathTelriVia.Visibility = Visibility.Visible;
                            _lblDxfPath.Visibility = Visibility.Visible;
                            _btnDxfPath.Visibility = Visibility.Visible;
                            _chkSeparateFiles.IsEnabled = true;
                            _cmbMachineFileType.IsEnabled = true;
                            _chkWithDfx.IsEnabled = true;
                        }
                        _lblLabelFile.Visibility = Visibility.Hidden;
                        _lblLabelFilePath.Visibility = Visibility.Hidden;
                        _lblEtkType.Visibility = Visibility.Hidden;
                        _txtLabelFile.Visibility = Visibility.Hidden;
                        _txtLabelPath.Visibility = Visibility.Hidden;
                        _cmbEtkFileType.Visibility = Visibility.Hidden;
                        _btnLabelPath.Visibility = Visibility.Hidden;
                        _chkEtkBarCForAllPieces.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // Any other format shows the plain boxes and hides the label fields; the
                        // saw branch below shows the label fields again when needed.
                        _chkWithTreatments.Visibility = Visibility.Hidden;
                        _chkWithActions.Visibility = Visibility.Hidden;
                        _chkWithCrimpingActions.Visibility = Visibility.Hidden;
                        _txtFile.Visibility = Visibility.Visible;
                        _txtPath.Visibility = Visibility.Visible;
                        _txtDxfPath.Visibility = Visibility.Visible;
                        _txtFileTelriVia.Visibility = Visibility.Hidden;
                        _txtPathTelriVia.Visibility = Visibility.Hidden;
                        _txtDxfPathTelriVia.Visibility = Visibility.Hidden;
                        _lblLabelFile.Visibility = Visibility.Hidden;
                        _lblLabelFilePath.Visibility = Visibility.Hidden;
                        _lblEtkType.Visibility = Visibility.Hidden;
                        _txtLabelFile.Visibility = Visibility.Hidden;
                        _txtLabelPath.Visibility = Visibility.Hidden;
                        _cmbEtkFileType.Visibility = Visibility.Hidden;
                        _btnLabelPath.Visibility = Visibility.Hidden;
                        _chkEtkBarCForAllPieces.Visibility = Visibility.Hidden;
                    }

                    if (machineRankingItem.IsMachineSaw())
                    {
                        // Runs on every saw file type change, so switching formats can also
                        // rewrite the file name.
                        InitSawFileFilter(LMachineFileType);

                        // Telrivia together with the Telrivia saw format hides the path, DXF and
                        // label fields and locks separate files and the format combobox; any other
                        // combination re-enables them.
                        if (_RunTelrivia_RB.IsChecked.Value && LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA)
                        {
                            _txtFileTelriVia.Visibility = Visibility.Hidden;
                            _txtPathTelriVia.Visibility = Visibility.Hidden;
                            _txtDxfPath.Visibility = Visibility.Hidden;
                            _lblEtkType.Visibility = Visibility.Hidden;
                            _cmbEtkFileType.Visibility = Visibility.Hidden;
                            _lblLabelFile.Visibility = Visibility.Hidden;
                            _txtLabelFile.Visibility = Visibility.Hidden;
                            _lblLabelFilePath.Visibility = Visibility.Hidden;
                            _lblDxfPath.Visibility = Visibility.Hidden;
                            _btnDxfPath.Visibility = Visibility.Hidden;
                            _btnLabelPath.Visibility = Visibility.Hidden;
                            _chkSeparateFiles.IsChecked = false;
                            _chkSeparateFiles.IsEnabled = false;
                            _cmbMachineFileType.IsEnabled = false;
                        }
                        else
                        {
                            _cmbMachineFileType.IsEnabled = true;
                            _txtDxfPath.Visibility = Visibility.Visible;
                            _lblLabelFile.Visibility = Visibility.Visible;
                            _lblLabelFilePath.Visibility = Visibility.Visible;
                            _lblEtkType.Visibility = Visibility.Visible;
                            _txtLabelFile.Visibility = Visibility.Visible;
                            _txtLabelPath.Visibility = Visibility.Visible;
                            _cmbEtkFileType.Visibility = Visibility.Visible;
                            _btnLabelPath.Visibility = Visibility.Visible;
                            _chkEtkBarCForAllPieces.Visibility = Visibility.Visible;
                            _lblDxfPath.Visibility = Visibility.Visible;
                            _btnDxfPath.Visibility = Visibility.Visible;
                            _chkSeparateFiles.IsEnabled = true;


                        }
                        // Side 7 is hidden for saws and shown for every other machine.
                        _chkWithSide7.Visibility = Visibility.Hidden;
                    }
                    else 
                    {
                        _chkWithSide7.Visibility = Visibility.Visible;
                    }

                    // Piece position choices are hidden for the two formats that the Telrivia
                    // option forces, as in IntializeControlsInFileGenerationSettings.
                    _rbNodeToNode.Visibility = (LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA || LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT) ? Visibility.Hidden : Visibility.Visible;
                    _rbFramePosition.Visibility = (LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA || LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT) ? Visibility.Hidden : Visibility.Visible;
                    _gbLocalization.Visibility = (LMachineFileType == (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA || LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT) ? Visibility.Hidden : Visibility.Visible;
                    // Validation runs last, once visibility has settled.
                    UpdateFieldsSourceForFileTypeValidation();
                }
            }
        }

        /// <summary>
        /// Thin handler; the same layout logic is also called for Telrivia toggles and for new or
        /// pasted machines.
        /// </summary>
        private void _cmbMachineFileType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DoCmbMachineFileType_SelectedIndexChanged();
        }

        /// <summary>
        /// Selects the combobox entry whose text equals the fabricator prefix read from the
        /// registry, with a case-sensitive comparison; if none matches, the first entry is
        /// selected. The items must be KeyValuePair&lt;Int32, String&gt;, as set from
        /// AllFilterPrefixList.
        /// </summary>
        private void SetComboboxFromRegistryFabricatorPrefix(ComboBox aComboBox)
        {
            String FabricatorPrefix = _manager.GetDefaultFabricatorPrefixFromRegistry();

            // The default journal should be always selected if it is found
            int selectedIndex = -1;
            for (int i = 0; i < aComboBox.Items.Count; i++)
            {
                if (String.Compare(((KeyValuePair<Int32,String>)aComboBox.Items.GetItemAt(i)).Value, FabricatorPrefix) == 0)
                {
                    selectedIndex = i;
                    break;
                }
            }

            if (selectedIndex >= 0)
            {
                aComboBox.SelectedIndex = selectedIndex;
            } 
            else 
            {
                aComboBox.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Applies a click on a not-allowed check box to the selected machine's NotAllowedArticles,
        /// and to every other selected article row. It runs as a preview, before the check box
        /// toggles, so IsChecked still holds the old state: false means the article is about to
        /// become not allowed.
        /// </summary>
        private void _allArticlesGrd_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject depObj = (DependencyObject)e.OriginalSource;

            // get the current clicked item
            if (depObj == null)
                return;
            if (depObj is CheckBox)
            {
                CheckBox checkBox = depObj as CheckBox;
                // The machine is read before any change; the clicked row is then found by walking
                // up the visual tree from the check box.
                HN_MachineRankingItem machineRankingItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;

                // get the DataGridRow item
                while ((depObj != null) && !(depObj is DataGridRow))
                {
                    depObj = VisualTreeHelper.GetParent(depObj);
                }

                // did not clicked on the a valide boolean OR DataGridRow
                if (depObj == null)
                {
                    return;
                }

                DataGridRow row   = (DataGridRow)depObj;
                HN_MachineLengthArticle lengthArticle = row.Item as HN_MachineLengthArticle;

                if (lengthArticle != null)
                {
                    if (checkBox.IsChecked == false)
                    {
                        // For the clicked row only the restriction list is updated here; the check
                        // box binding sets its ArticleNotAllowed when it toggles.
                        if (lengthArticle.ArticleNotAllowed == false && machineRankingItem.NotAllowedArticles.Contains(lengthArticle) == false)
                        {
                            machineRankingItem.NotAllowedArticles.Add(lengthArticle);
                        }
                    }
                    else if (lengthArticle.ArticleNotAllowed == true)
                    {
                        if (machineRankingItem.NotAllowedArticles.Contains(lengthArticle) == true)
                        {
                            machineRankingItem.NotAllowedArticles.Remove(lengthArticle);
                        }
                    }
                }

                if (machineRankingItem != null)
                {
                    // Other selected rows get the same change, flag and list together, so one
                    // click applies to a whole multiple selection.
                    foreach (HN_MachineLengthArticle item in _allArticlesDgrd.SelectedItems)
                    {
                        if (item != lengthArticle)
                        {
                            if (checkBox.IsChecked == false)
                            {
                                if (item.ArticleNotAllowed == false)
                                {
                                    item.ArticleNotAllowed = true;

                                    if (machineRankingItem.NotAllowedArticles.Contains(item) == false)
                                    {
                                        machineRankingItem.NotAllowedArticles.Add(item);
                                    }
                                }
                            }
                            else if (item.ArticleNotAllowed == true)
                            {
                                item.ArticleNotAllowed = false;
                                if (machineRankingItem.NotAllowedArticles.Contains(item) == true)
                                {
                                    machineRankingItem.NotAllowedArticles.Remove(item);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the manager to draw the selected article for the selected machine at the current
        /// drawing size, or clears the picture when either grid has no selection.
        /// </summary>
        private void DoAllArticlesGrd_SelectionChanged()
        {
            if (_allArticlesDgrd.SelectedItem != null && _allMachinesDgrd.SelectedItem != null)
            {
                BitmapImage bitmap = new BitmapImage();

                _manager.GetDrawingForSelectedLengthArticle(ref bitmap, _allArticlesDgrd.SelectedItem, _allMachinesDgrd.SelectedItem, _allArticlesDrawingGrpWidth, _allArticlesDrawingGrpHeight);

                AllArticlesBitmap = bitmap;
            }
            else
            {
                AllArticlesBitmap = null;
            }
        }

        private void _allArticlesGrd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DoAllArticlesGrd_SelectionChanged();
        }

        /// <summary>
        /// Sorting on the description column disables the prefix combobox, which switches
        /// SetCollectionViewFilter to matching descriptions; sorting on any other column brings
        /// back matching by prefix and id.
        /// </summary>
        private void _allArticlesGrd_ColumnHeaderClick(object sender, RoutedEventArgs e)
        {
            DataGridColumnHeader dataGridColumnHeader = sender as DataGridColumnHeader;
            if (dataGridColumnHeader != null)
            {
                if (dataGridColumnHeader.Column.SortMemberPath == "ArticleDescription")
                {
                    AllFilterPrefixCmbEnabled = false;
                }
                else
                {
                    AllFilterPrefixCmbEnabled = true;
                }

                SetCollectionViewFilter(_allFilterPrefixCmb, _allFilterSearchTxt, _allArticlesDgrd.ItemsSource);
            }
        }

        /// <summary>
        /// Import machine configuration with its permanent data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importFromPermanentDataBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_allMachinesDgrd.SelectedItem != null)
            {
                // After the manager reloads the machine from permanent data, the layout,
                // validation and numbering radios are rebuilt from the updated item.
                _manager.ImportMachineInformationFromPermanentData(_allMachinesDgrd.SelectedItem);

                IntializeControlsInFileGenerationSettings(_allMachinesDgrd.SelectedItem as HN_MachineRankingItem);
                UpdateFieldsSourceForFileTypeValidation();

                InitializeJobItemStyle(_allMachinesDgrd.SelectedItem as HN_MachineRankingItem);
                InitializeJobNumberStyle(_allMachinesDgrd.SelectedItem as HN_MachineRankingItem);
            }
        }


        #region .Net OpenFileDialog Helper Code
        /// <summary>
        /// Make an OpenFileDialog or SaveFileDialog default to one of the file types specified by its
        /// Filter property, depending on the filter extensions and DefaultExt.
        /// 
        /// Due to a bug in the .Net FileDialog class, the selected filter type is  often wrong when the dialog first appears.
        /// This helper makes it choose the right filter. To use it, call it just before you call FileDialog.ShowDialog().
        /// For example, if your filter is "Word Documents (*.doc)|*.doc|All Files (*.*)|*.*" and your
        /// dialog.DefaultExt = "doc", then your save as dialog will say that your files are of type "All Files",
        /// even though you wanted it to be "Word Documents".
        /// 
        /// If no filter entry matches the DefaultExt, then the FilterIndex of the dialog is left unchanged.
        /// </summary>
        /// <param name="dialog">OpenFileDialog or SaveFileDialog instance</param>
        public static void UseDefaultExtAsFilterIndex(Microsoft.Win32.FileDialog dialog)
        {
            // Only a pattern exactly equal to "*." plus DefaultExt matches, so a combined pattern
            // such as "*.pbz;*.xml" never selects its entry.
            string findme = "*." + dialog.DefaultExt;
            string all = dialog.Filter;
            string[] items = all.Split('|');
            for (int i = 1; i < items.Length; i += 2)
            {
                if (items[i] == findme)
                {
                    // Patterns sit at odd indices of the split filter, and FilterIndex is 1-based.
                    // Example: "LORRETOR files (*.pbz)|*.pbz|XML files (*.xml)|*.xml|All files
                    // (*.*)|*.*" with DefaultExt "xml" matches items[3], giving 1 + (3 - 1) / 2 =
                    // 2.
                    dialog.FilterIndex = 1 + ((i - 1) / 2);
                    return;
                }
            }
        }
        #endregion

        private void btnFilePath_Click(object sender, RoutedEventArgs e)
        {
            int? LMachineFileType = _cmbMachineFileType.SelectedValue as int?;
            System.String path = "";
            // With the LORRETOR script format the Telrivia box is the visible one. Both boxes bind
            // FilePath, so the chosen folder reaches the same property.
            if (LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)
            {
                path = _txtPathTelriVia.Text;
            }
            else 
            {
                path = _txtPath.Text;
            }
            // EnsureHandle gives the folder dialog an owner window handle even if this window has
            // none yet.
            var tempWindowHandle = new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle();
            // The path is written back only when the dialog reports success, so cancelling leaves
            // the box unchanged.
            if (HN_Utils.OpenBrowseFolderDialog(ref path, tempWindowHandle))
            {
                if (LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)
                {
                    _txtPathTelriVia.Text = path;
                }
                else
                    _txtPath.Text = path;
            }
        }

        /// <summary>
        /// Same folder choice for the DXF path, using the Telrivia DXF box when the LORRETOR script
        /// format is selected.
        /// </summary>
        private void btnDxfPath_Click(object sender, RoutedEventArgs e)
        {
            int? LMachineFileType = _cmbMachineFileType.SelectedValue as int?;
            System.String path = "";
            if (LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)
            {
                path = _txtDxfPathTelriVia.Text;
            }
            else 
            {
                path = _txtDxfPath.Text;
            }
            var tempWindowHandle = new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle();
            if (HN_Utils.OpenBrowseFolderDialog(ref path, tempWindowHandle))
            {
                if (LMachineFileType == (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT)
                {
                    _txtDxfPathTelriVia.Text = path;
                }
                else
                    _txtDxfPath.Text = path;
            
            }
        }

        /// <summary>
        /// The label folder dialog always starts from an empty path, not from the current text.
        /// </summary>
        private void _btnLabelPath_Click(object sender, RoutedEventArgs e)
        {
            string path = "";
            var tempWindowHandle = new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle();
            if (HN_Utils.OpenBrowseFolderDialog(ref path, tempWindowHandle))
            {
                _txtLabelPath.Text = path;
            }
        }

        /// <summary>
        /// Opens the manager's information view for the selected machine.
        /// </summary>
        private void btnHistory_Click(object sender, RoutedEventArgs e)
        {
            _manager.EditObjectInfo(_allMachinesDgrd.SelectedItem);
        }

        /// <summary>
        /// The manager edits the description through a ref string, and the result is put back into
        /// the description box.
        /// </summary>
        private void btnEditDescription_Click(object sender, RoutedEventArgs e)
        {
            string machineDescription = _descriptionTxt.Text;
            _manager.LanguageObjectInfo(_allMachinesDgrd.SelectedItem, ref machineDescription);
            _descriptionTxt.Text = machineDescription;
        }

        /// <summary>
        /// The manager creates and adds the LORRETOR; the new row is then selected and laid out for
        /// its file type. If no row container is found, nothing is selected.
        /// </summary>
        private void NewLorretorMenuItem_Click(object sender, RoutedEventArgs e)
        {
            HN_MachineRankingItem machine = _manager.CreateNewLorretorElement();
            if (machine != null)
            {
                DataGridRow row = GetDataGridRowFromItem(_allMachinesDgrd, machine);
                if (row != null)
                {
                    SelectMachinesDataGridRow(row);
                    DoCmbMachineFileType_SelectedIndexChanged();
                }
            }
        }

        /// <summary>
        /// Same steps for a new saw.
        /// </summary>
        private void NewSawMenuItem_Click(object sender, RoutedEventArgs e)
        {
            HN_MachineRankingItem machine = _manager.CreateNewSawElement();
            if (machine != null)
            {
                DataGridRow row = GetDataGridRowFromItem(_allMachinesDgrd, machine);
                if (row != null)
                {
                    SelectMachinesDataGridRow(row);
                    DoCmbMachineFileType_SelectedIndexChanged();
                }
            }
        }

        /// <summary>
        /// Keeps one machine of the type in use: does nothing if one already is, otherwise marks
        /// the first machine of that type in list order. Example: after the only in-use machine of
        /// a type is deleted, the next machine of that type in the list becomes in use.
        /// </summary>
        private void SetTheFirstAvailableMachineTypeInUse(Int32 machineType)
        {
            foreach(HN_MachineRankingItem item in _manager.MachinesList)
            {
                if(machineType == item.MachineType && item.MachineIsInUse == true)
                {
                    return;
                }
            }

            foreach (HN_MachineRankingItem item in _manager.MachinesList)
            {
                if (machineType == item.MachineType)
                {
                    item.MachineIsInUse = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the machine selection dialog with its top-left corner at the mouse position,
        /// converted from window to screen coordinates.
        /// </summary>
        private void AddMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Dlg_MachineSelection dlgMachineSelection = new Dlg_MachineSelection(_manager);

            Mouse.Capture(this);
            var tooltipPosition    = Mouse.GetPosition(this);
            var tooltipScreenPoint = this.PointToScreen(tooltipPosition);
            dlgMachineSelection.Left = tooltipScreenPoint.X;
            dlgMachineSelection.Top = tooltipScreenPoint.Y;
            Mouse.Capture(null);

            dlgMachineSelection.ShowDialog();
        }

        /// <summary>
        /// Deletes the row last right-clicked, after confirmation. Its index is read before the
        /// manager removes it, so the row that moves into that place, or else the new last row,
        /// becomes selected. Example: deleting index 4 of 5 leaves 4 rows; 4 is not below 4, so
        /// index 3 is selected.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if(_allMachinesDgrdRightMouseButtonDownOnRow != null)
            {
                DataGridRow row = GetDataGridRowFromItem(_allMachinesDgrd, _allMachinesDgrdRightMouseButtonDownOnRow);
                if(row != null)
                {
                    MessageBoxResult result = MessageBox.Show(_loc.Translate((UInt16)82, "__Do you want to delete this machine?"), Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                    if (result == MessageBoxResult.Yes)
                    {
                        Int32 index = row.GetIndex();
                        if (_manager.DeleteAnElement(_allMachinesDgrdRightMouseButtonDownOnRow) == true)
                        {
                            HN_MachineRankingItem machineRankingItem = _allMachinesDgrdRightMouseButtonDownOnRow as HN_MachineRankingItem;
                            if (machineRankingItem != null)
                            {
                                Int32 machineType = machineRankingItem.MachineType;
                                
                                // In job or user configuration mode, a deletion must not leave the
                                // type without an in-use machine.
                                if (_manager.IsCalledFromJob || _manager.IsCalledFromUserConfiguration)
                                {
                                    SetTheFirstAvailableMachineTypeInUse(machineType);
                                }

                                if (index >= _allMachinesDgrd.Items.Count)
                                {
                                    _allMachinesDgrd.SelectedItem = _allMachinesDgrd.Items[_allMachinesDgrd.Items.Count - 1];
                                }
                                else
                                {
                                    _allMachinesDgrd.SelectedItem = _allMachinesDgrd.Items[index];
                                }

                                this.IsMachineSelected = true;

                                // Removed from the id-name map, so the deleted machine no longer
                                // counts in the duplicate name check.
                                if (_allMachineNames.ContainsKey(machineRankingItem.MachineId))
                                {
                                    _allMachineNames.Remove(machineRankingItem.MachineId);
                                }
                            }

                            // Cleared so a later menu action cannot act on the deleted item.
                            _allMachinesDgrdRightMouseButtonDownOnRow = null;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Selects the row's item if it is not selected yet and records that a machine is selected;
        /// changing the selection raises the grid's selection handler, which loads the machine.
        /// </summary>
        private void SelectMachinesDataGridRow(DataGridRow currentDataGridRow)
        {
            if (currentDataGridRow.IsSelected == false)
            {
                _allMachinesDgrd.SelectedItem = currentDataGridRow.Item;
            }

            if (_allMachinesDgrd.SelectedItem != null)
            {
                this.IsMachineSelected = true;
            }
        }

        /// <summary>
        /// Remembers which machine row was right-clicked, for the context menu actions, and updates
        /// the copy, delete and paste flags; any drag in progress is cancelled. A click outside a
        /// data cell clears the remembered item, which disables copy and delete.
        /// </summary>
        private void _allMachinesDgrd_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Right)
            {
                _allMachinesCtxm.Visibility = !_manager.IsCalledFromJob ? Visibility.Visible : Visibility.Hidden;
                
                ResetDragDrop();
                // find the visual element that the mouse is currently over
                DependencyObject depObj = (DependencyObject)e.OriginalSource;
                // Walks up from the clicked element to its cell, then from the cell to its row;
                // clicks on headers or empty space find no cell.
                while ((depObj != null)!= false && (depObj is DataGridCell) == false)
                {
                    depObj = VisualTreeHelper.GetParent(depObj);
                }

                if (depObj != null && depObj is DataGridCell)
                {
                    DataGridCell dataGridCell = depObj as DataGridCell;
                    while ((depObj != null) && (depObj is DataGridRow) == false)
                    {
                        depObj = VisualTreeHelper.GetParent(depObj);
                    }

                    if (depObj != null )
                    {
                        DataGridRow                 row = (DataGridRow)depObj;
                        if(row != null)
                        {
                            _allMachinesDgrdRightMouseButtonDownOnRow = row.Item;
                            EnableDisableCopyOption();
                            EnableDisableDeleteOption();
                            EnableDisablePasteOption();

                            // The combobox source is switched to the clicked machine's type even
                            // when that row is not the selected one.
                            IntializeControlSourceInFileGenerationSettings(row.Item);

                            return;
                        }
                    }
                }
            }

            _allMachinesDgrdRightMouseButtonDownOnRow = null;
            EnableDisableCopyOption();
            EnableDisableDeleteOption();
            EnableDisablePasteOption();
        }

        /// <summary>
        /// A double click opens the expander when it is closed and closes it when it is open.
        /// </summary>
        private void _allMachinesDgrd_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_expander.IsExpanded == false)
            {
                _expander.IsExpanded = true;
            }
            else 
            {
                _expander.IsExpanded = false;
            }
        }



        /// <summary>
        /// Tests whether the object can be binary-serialized by serializing it into a memory
        /// stream; on failure it shows the exception text and returns false, and copying is
        /// skipped.
        /// </summary>
        public static bool IsSerializable(Object obj)
        {
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            try
            {
                formatter.Serialize(stream, obj);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Your object cannot be serialized. The reason is: " + ex.ToString());
                return false;
            }
        }

        private void CopyToClipboard(Object obj)
        {
            // The format is named after the full type name, which is used again to read it back
            System.Windows.Forms.DataFormats.Format FORMAT = System.Windows.Forms.DataFormats.GetFormat(obj.GetType().FullName);
            System.Windows.Forms.IDataObject data = new System.Windows.Forms.DataObject();
            data.SetData(FORMAT.Name, false, obj);
            // The second argument keeps the data on the clipboard after the application exits;
            // Window_Closing clears it anyway.
            System.Windows.Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// Search ClipBoard for items that match obj and if any found
        /// will return the object, other wise will return null
        /// </summary>
        /// <returns></returns>
        object GetFromClipboard(Type T)
        {
            // Looks for data stored under the type's full name, the same name CopyToClipboard
            // uses, and returns null when no data in that format is present.
            object retObj = null;


            // Again, it is important that the FORMAT.name be used and
            // not type.Name
            System.Windows.IDataObject data = System.Windows.Clipboard.GetDataObject();
            string name = T.FullName;
            if (data.GetDataPresent(name))
            {
                retObj = data.GetData(name);
            }

            return retObj;
        }

 
        /// <summary>
        /// Copies the right-clicked machine to the clipboard if it serializes, then forgets the
        /// right-clicked item, so another copy needs a new right-click.
        /// </summary>
        private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (_allMachinesDgrdRightMouseButtonDownOnRow != null)
            {
                if (IsSerializable(_allMachinesDgrdRightMouseButtonDownOnRow) == true)
                {
                    System.Windows.Clipboard.Clear();
                    this.CopyToClipboard(_allMachinesDgrdRightMouseButtonDownOnRow);
                }
                _allMachinesDgrdRightMouseButtonDownOnRow = null;
            }
        }

        private DataGridRow GetDataGridRowFromItem(DataGrid dataGrd, Object itemSearched)
        {
            // Needed to avoid null as return object
            dataGrd.UpdateLayout();
            // UpdateLayout forces the grid to generate row containers first; the result can still
            // be null, for example when the item is not in the grid, and every caller checks for
            // that.
            DataGridRow aDgr = (DataGridRow)dataGrd.ItemContainerGenerator.ContainerFromItem(itemSearched);
            
            return aDgr;
        }

        /// <summary>
        /// Selected row is focused 
        /// </summary>
        private void SetCellFocus()
        {
            // Moves the current cell to the selected row while keeping the current column; nothing
            // changes when no column is current.
            if (_allMachinesDgrd.SelectedItem != null)
            {
                DataGridCellInfo cell = _allMachinesDgrd.CurrentCell;

                // Any cell have ben selected?
                if (_allMachinesDgrd.CurrentCell.Column != null)
                {
                    DataGridCellInfo gridCell = new DataGridCellInfo(_allMachinesDgrd.SelectedItem, _allMachinesDgrd.CurrentCell.Column);
                    _allMachinesDgrd.CurrentCell = gridCell;
                }
            }
        }
        /// <summary>
        /// Pastes a machine from the clipboard: the manager builds a copy of the clipboard item and
        /// adds it, the new row is selected and laid out, and its id joins the id-name map so the
        /// duplicate name check includes it.
        /// </summary>
        private void PasteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (GetFromClipboard(typeof(HN_MachineRankingItem)) is HN_MachineRankingItem hN_MachineRankingItem)
            {
                HN_MachineRankingItem machine = _manager.CreateACopyElement(hN_MachineRankingItem);
                if (machine != null)
                {
                    if(_manager.PasteACopyElement(machine) == true)
                    { 
                        DataGridRow row = GetDataGridRowFromItem(_allMachinesDgrd, machine);
                        if (row != null)
                        {
                            SelectMachinesDataGridRow(row);
                            DoCmbMachineFileType_SelectedIndexChanged();
                        }
                        if (_allMachineNames.ContainsKey(machine.MachineId) == false)
                        {
                            _allMachineNames.Add(machine.MachineId, machine.MachineName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copy is allowed outside user configuration mode when a machine row was right-clicked.
        /// </summary>
        private void EnableDisableCopyOption()
        {
            if (_manager.IsCalledFromUserConfiguration == false && _allMachinesDgrdRightMouseButtonDownOnRow != null && _allMachinesDgrdRightMouseButtonDownOnRow is HN_MachineRankingItem hN_MachineRankingItem)
            {
                this.CanCopy = true;
                return;
            }
            {
                this.CanCopy = false;
            }
        }

        /// <summary>
        /// Delete is allowed when another machine shares the right-clicked machine's type, or when
        /// its type is 0 and at least one other machine exists. Example: machines of types 1, 1 and
        /// 2: either type 1 machine can be deleted, the type 2 machine cannot.
        /// </summary>
        private void EnableDisableDeleteOption()
        {
            if (_allMachinesDgrdRightMouseButtonDownOnRow != null && _allMachinesDgrdRightMouseButtonDownOnRow is HN_MachineRankingItem hN_MachineRankingItem)
            {
                foreach (HN_MachineRankingItem item in _manager.MachinesList)
                {
                    // Only other machine types are allowed to find
                    if (hN_MachineRankingItem != item)
                    {
                        if (hN_MachineRankingItem.MachineType == 0 || hN_MachineRankingItem.MachineType == item.MachineType)
                        {
                            this.CanDelete = true;
                            return;
                        }
                    }
                }
            }
            {
                this.CanDelete = false;
            }
        }

        /// <summary>
        /// Paste is allowed outside user configuration mode when the clipboard holds an
        /// HN_MachineRankingItem; in user configuration mode CanPaste keeps its previous value.
        /// </summary>
        private void EnableDisablePasteOption()
        {
            if (_manager.IsCalledFromUserConfiguration == false)
            {

                if (GetFromClipboard(typeof(HN_MachineRankingItem)) is HN_MachineRankingItem hN_MachineRankingItem)
                {
                    this.CanPaste = true;
                    return;
                }
                {
                    this.CanPaste = false;
                }
            }
        }

        /// <summary>
        /// Modify all articles on the go when the textboxes with the prefix and filter have been changed
        /// </summary>
        /// <param name="cmbBox"></param>
        /// <param name="txtBox"></param>
        /// <param name="collectionSource"></param>
        void SetCollectionViewFilter(ComboBox cmbBox, TextBox txtBox, System.Collections.IEnumerable collectionSource)
        {
            // Filters the articles view by the search text. In prefix mode it keeps articles whose
            // id starts with the fabricator prefix plus the text; in description mode it keeps
            // those whose description starts with the text; both ignore case. Blank text removes
            // the filter. Nothing happens while no machine is selected.
            HN_MachineRankingItem machineRankingItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;
            if (collectionSource != null && machineRankingItem != null)
            {
                if (_allFilterPrefixCmbEnabled == true && cmbBox != null && txtBox != null &&
                    String.IsNullOrEmpty(txtBox.Text) == false && String.IsNullOrWhiteSpace(txtBox.Text) == false)
                {
                    string trimmedWildCard = txtBox.Text;
                    // A lone "*" counts as no text, so the filter keeps every article with the
                    // selected fabricator prefix.
                    if(String.Compare(trimmedWildCard,"*") == 0)
                    {
                        trimmedWildCard = "";
                    }

                    UInt16 fabricatorType = 0;
                    // A combobox value that does not parse as UInt16 leaves the current filter in
                    // place.
                    if (UInt16.TryParse(cmbBox.SelectedValue.ToString(), out fabricatorType)) 
                    {
                        string fabPrefix = HN_UserConfiguration.GetInstance().PrefixFabricatorFromTypeWithSeparator(fabricatorType);
                        string articleIdFilter = fabPrefix + trimmedWildCard;
                        ICollectionView view = CollectionViewSource.GetDefaultView(collectionSource);
                        view.Filter = item =>
                        {
                            HN_MachineLengthArticle lengthArticle = item as HN_MachineLengthArticle;
                            return lengthArticle.ArticleId.StartsWith(articleIdFilter, StringComparison.InvariantCultureIgnoreCase);
                        };
                        view.Refresh();
                    }

                }
                else if (_allFilterPrefixCmbEnabled == false && txtBox != null && String.IsNullOrEmpty(txtBox.Text) == false && String.IsNullOrWhiteSpace(txtBox.Text) == false)
                {
                    string trimmedWildCard = txtBox.Text;
                    // In description mode a lone "*" gives an empty start, which keeps every
                    // article.
                    if (String.Compare(trimmedWildCard, "*") == 0)
                    {
                        trimmedWildCard = "";
                    }
                    ICollectionView view = CollectionViewSource.GetDefaultView(collectionSource);
                    view.Filter = item =>
                    {
                        HN_MachineLengthArticle lengthArticle = item as HN_MachineLengthArticle;
                        return lengthArticle.ArticleDescription.StartsWith(trimmedWildCard, StringComparison.InvariantCultureIgnoreCase);
                    };
                    view.Refresh();

                }
                else
                {
                    // Blank text, or prefix mode without a combobox or text box, removes the
                    // filter so all articles show.
                    ICollectionView view = CollectionViewSource.GetDefaultView(collectionSource);
                    view.Filter = null;
                    view.Refresh();
                }
            }
        }

        /// <summary>
        /// Filters again whenever the fabricator prefix changes.
        /// </summary>
        private void _allFilterPrefixCmb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb != null)
            {
                SetCollectionViewFilter(cmb, _allFilterSearchTxt, _allArticlesDgrd.ItemsSource);
            }
        }

        /// <summary>
        /// Filters again on every keystroke in the search box.
        /// </summary>
        private void _allFilterSearchTxt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                SetCollectionViewFilter(_allFilterPrefixCmb, txt, _allArticlesDgrd.ItemsSource);
            }
        }

        /// <summary>
        /// Edits the double-clicked article through the manager after a warning, because the
        /// article data is shared by all machines. Nothing happens in read-only mode or when
        /// several rows are selected; a successful edit redraws the article picture.
        /// </summary>
        private void _allArticlesGrd_MouseDoubleClickCommand(object sender, RoutedEventArgs e)
        {
            if (IsReadOnly == true)
            {
                return;
            }

            DataGridRow dataGridRow = sender as DataGridRow;
            // The checkbox cell cannot be edited
            if (_allArticlesDgrd.SelectedItems.Count == 1 && dataGridRow != null)
            {
                // First warning the user that any change in the machine length article situated 
                // in the application data would have an impact everywhere
                MessageBoxResult result = MessageBox.Show(_loc.Translate(45, "__Any changes you make will modify the main length article data type.\nThis will be valid for this article everywhere and also for all machines!\nDo you want to continue?"),
                                                          _loc.Translate(57, "__Warning"),
                                                          MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    if (_manager.EditLengthArticle(dataGridRow.Item) == true)
                    {
                        if (_allArticlesDgrd.SelectedItem != null && _allMachinesDgrd.SelectedItem != null)
                        {
                            BitmapImage bitmap = new BitmapImage();

                            _manager.GetDrawingForSelectedLengthArticle(ref bitmap, _allArticlesDgrd.SelectedItem, _allMachinesDgrd.SelectedItem, _allArticlesDrawingGrpWidth, _allArticlesDrawingGrpHeight);

                            AllArticlesBitmap = bitmap;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets IsMachineSelected again after the menu closes, as long as a machine is still
        /// selected.
        /// </summary>
        private void _allMachinesCtxm_Closed(object sender, RoutedEventArgs e)
        {
            if(_allMachinesDgrd.SelectedItem != null)
            {
                IsMachineSelected = true;
            }
        }

        /// <summary>
        /// On load, selects the first machine row, which raises the selection handler and fills the
        /// detail controls, then draws the selected article.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_allMachinesDgrd != null && _allMachinesDgrd.HasItems && _allMachinesDgrd.Items != null && _allMachinesDgrd.Items.Count > 0)
            {
                DataGridRow row = (DataGridRow)this._allMachinesDgrd.ItemContainerGenerator.ContainerFromIndex(0);
                row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                SelectMachinesDataGridRow(row);
                DoAllArticlesGrd_SelectionChanged();
            }
        }

        /// <summary>
        /// Adds every machine to the snapshot and to the id-name map (the first name wins for a
        /// repeated id), groups machines by name and by id, and shows one error listing duplicate
        /// names and duplicate ids. Example: two machines with id 1, named Saw A and Saw B, give
        /// the line "ID 1 Saw A Saw B".
        /// </summary>
        private void CheckDuplicatesAndSetInitials()
        {
            // CHECK MACHINE NAME DUPLICATE
            Dictionary<String, List<HN_MachineRankingItem>> machineNameList = new Dictionary<String, List<HN_MachineRankingItem>>();
            Dictionary<String, List<HN_MachineRankingItem>> machineIdList   = new Dictionary<String, List<HN_MachineRankingItem>>();
            foreach (HN_MachineRankingItem item in _manager.MachinesList)
            {
                _allMachinesDgrdItemsSourceInitial.Add(item);

                if (_allMachineNames.ContainsKey(item.MachineId) == false)
                {
                    _allMachineNames.Add(item.MachineId, item.MachineName);
                }

                // Check if names are duplicated
                List<HN_MachineRankingItem> machineNames;
                if (machineNameList.TryGetValue(item.MachineName, out machineNames) == false)
                {
                    // new key
                    machineNames                  = new List<HN_MachineRankingItem>();
                    machineNameList[item.MachineName] = machineNames;
                }

                machineNames.Add(item);

                // Check Ids
                List<HN_MachineRankingItem> machineIds;
                if (machineIdList.TryGetValue(item.MachineId, out machineIds) == false)
                {
                    // new key
                    machineIds = new List<HN_MachineRankingItem>();
                    machineIdList[item.MachineId] = machineIds;
                }

                machineIds.Add(item);
            }

            String machinesNameWithDuplicates = "";

            foreach (KeyValuePair<String, List<HN_MachineRankingItem>> item in machineNameList)
            {
                // Blank names and the deleted marker are not reported, even when several machines
                // share them.
                if (item.Value.Count > 1 && item.Value[0].MachineName.Trim() != "" && item.Value[0].MachineName.CompareTo(_machineNameForDeletedObjects) != 0)
                {
                    machinesNameWithDuplicates += "\n" + item.Value[0].MachineName;
                }
            }

            String machinesIdWithDuplicates = "";
            foreach (KeyValuePair<String, List<HN_MachineRankingItem>> item in machineIdList)
            {
                if (item.Value.Count > 1)
                {
                    machinesIdWithDuplicates += "ID " + item.Value[0].MachineId;
                    foreach (HN_MachineRankingItem items in item.Value)
                    {
                        machinesIdWithDuplicates += " " + items.MachineName;
                    }
                    machinesIdWithDuplicates += "\n";
                }
            }

            String errorMessage = "";
            if (machinesNameWithDuplicates.Length > 0)
            {
                errorMessage = _loc.Translate(100, "Machines with the same name is not allowed!|Please change the following names in some machines:") + machinesNameWithDuplicates;
            }

            if (machinesIdWithDuplicates.Length > 0)
            {
                if (errorMessage.Length > 0)
                {
                    errorMessage += "\n";
                }

                errorMessage += _loc.Translate(101, "__These machines have the same database ids.\nPlease remove some of them!") + "\n" + machinesIdWithDuplicates;
            }

            if (errorMessage.Length > 0)
            {
                MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Rejects any typed text that contains a non-digit, so typing can only add digits; pasted
        /// text does not raise this event.
        /// </summary>
        private void _txtBarCodeLength_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// A box left empty is set to "0" when it loses focus.
        /// </summary>
        private void _txtBarCodeLength_LostFocus(object sender, RoutedEventArgs e)
        {
            if (_txtBarCodeLength.Text == null || _txtBarCodeLength.Text.Trim() == "")
            {
                _txtBarCodeLength.Text = "0";
            }
        }

        #endregion
        #region Draggable row
        /// <summary>
        /// True from a left button down on a row in job or user configuration mode until
        /// ResetDragDrop.
        /// </summary>
        public bool IsDragging { get; set; }
        /// <summary>
        /// Starts a drag on the clicked machine row. Ctrl clicks are left to the grid's multiple
        /// selection, and outside job or user configuration mode the base preview handling runs and
        /// no drag starts.
        /// </summary>
        private void _allMachinesDgrd_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handle the CTRL selection multipla 
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                return;
            if (!_manager.IsCalledFromJob && !_manager.IsCalledFromUserConfiguration)
            {
                base.OnPreviewMouseLeftButtonDown(e);
                return;
            }

            DataGridRow row = UIHelpers.TryFindFromPoint<DataGridRow>((UIElement)sender, e.GetPosition(_allMachinesDgrd));
            if (row == null)
            {
                return;
            }

            IsDragging    = true;
            DraggedItem = (HN_MachineRankingItem)row.Item;
            _draggedItemIndex = row.GetIndex();
            SelectMachinesDataGridRow(row);
        }

        /// <summary>
        /// Ends a drag: the dragged machine is removed and inserted next to the row selected during
        /// the move, after it when dragged downward and before it when dragged upward. Example: in
        /// [A, B, C, D], dragging A onto C removes A to give [B, C, D]; C is at 1 and 0 &lt;= 1, so
        /// A goes to index 2: [B, C, A, D]. Dragging D onto B: B is at 1 and 3 &gt; 1, so D goes to
        /// index 1: [A, D, B, C].
        /// </summary>
        private void _allMachinesDgrd_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!IsDragging )
            {
                if(IsDragging)
                {
                    ResetDragDrop();
                }
                return;
            }

            object newResults = _allMachinesDgrd.SelectedItem;
            HN_MachineRankingItem newVendorObservable = (HN_MachineRankingItem)newResults;
            
            if(newVendorObservable == null || DraggedItem != newVendorObservable)
            {
                _manager.MachinesList.Remove(DraggedItem);
                Int32 newIndex = _manager.MachinesList.IndexOf(newVendorObservable);
                if(newIndex >=0)
                {
                    if (_draggedItemIndex <= newIndex)
                        _manager.MachinesList.Insert(newIndex + 1, DraggedItem);
                    else
                        _manager.MachinesList.Insert(newIndex, DraggedItem);
                    // set the row to selected
                    DataGridRow row = GetDataGridRowFromItem(_allMachinesDgrd, DraggedItem);
                    if (row != null)
                    {
                        SelectMachinesDataGridRow(row);
                    }
                }

            }
            // Drag state is cleared whether or not the list changed.
            ResetDragDrop();
        }

        /// <summary>
        /// Closes the drag popup, makes the grid editable again, clears the dragged item and its
        /// index, and refreshes the file field validation.
        /// </summary>
        private void ResetDragDrop()
        {
            IsDragging = false;
            popup1.IsOpen = false;
            _allMachinesDgrd.IsReadOnly        = false;
            _draggedItemIndex    = 0;
            DraggedItem          = default;
            UpdateFieldsSourceForFileTypeValidation();
        }

        /// <summary>
        /// While dragging with the left button held, opens the popup once and makes the grid
        /// read-only, moves the popup to the pointer, and selects the row under the pointer; that
        /// selection is the drop target used on button up.
        /// </summary>
        private void _allMachinesDgrd_OnMouseMove(object sender, MouseEventArgs e)
        {
            UIElement ui = (UIElement)e.Source; 

            if (IsDragging && e.LeftButton == MouseButtonState.Pressed)
            {
                if (!popup1.IsOpen)
                {
                    _allMachinesDgrd.IsReadOnly = true;
                    popup1.IsOpen = true;
                }

                Size size = new Size(popup1.ActualWidth, popup1.ActualHeight);
                popup1.PlacementRectangle = new Rect(e.GetPosition(this), size);
                var point = e.GetPosition(ui);

                DataGridRow dataGridrow = UIHelpers.TryFindFromPoint<DataGridRow>(ui, point);
                if (dataGridrow != null) {
                    SelectMachinesDataGridRow(dataGridrow);
                }
            }
        }

        /// <summary>
        /// Moving the pointer off every row cancels the drag.
        /// </summary>
        private void _allMachinesDgrd_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                UIElement ui    = (UIElement)e.Source;
                var       point = e.GetPosition(ui);

                DataGridRow dataGridrow = UIHelpers.TryFindFromPoint<DataGridRow>(ui, point);
                if(dataGridrow == null) {
                    ResetDragDrop();
                }
            }
        }

        /// <summary>
        /// Registers DraggedItem as a dependency property owned by the dialog, without metadata.
        /// </summary>
        public static readonly DependencyProperty DraggedItemProperty = DependencyProperty.Register(
        "DraggedItem", typeof(HN_MachineRankingItem), typeof(Dlg_MachineManagement));

        #endregion

        /// <summary>
        /// Works on the selected machine, which must be set when this radio is checked.
        /// </summary>
        private void _RunTelrivia_RB_Checked(object sender, RoutedEventArgs e)
        {
            HN_MachineRankingItem _SelectedItem = _allMachinesDgrd.SelectedItem as HN_MachineRankingItem;

            // Running in Telrivia forces DXF export on and switches the file type to the LORRETOR script
            // format or the Telrivia saw format, then lays out the controls for it.
            _SelectedItem.WithDxf = true;

            if (_SelectedItem.IsMachineLorretor())
            {
                _SelectedItem.FileType = (int)ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT;
            }
            else 
            {
                _SelectedItem.FileType = (int)ENG_SAWFormat.ENG_SAWFormat_TELRIVIA;
            }


            DoCmbMachineFileType_SelectedIndexChanged();
        }

        /// <summary>
        /// Turning Telrivia off keeps the file type that was forced but lays the controls out
        /// again, which unlocks the file type choice.
        /// </summary>
        private void _RunTelrivia_RB_Unchecked(object sender, RoutedEventArgs e)
        {
            DoCmbMachineFileType_SelectedIndexChanged();

        }

        /// <summary>
        /// Counts the machines of the given type that are in use.
        /// </summary>
        private int CountMachineInUse(int type)
        {
            int _count = 0;

            foreach (HN_MachineRankingItem item in _manager.MachinesList)
            {
                if (item.MachineType == type)
                {
                    if (item.MachineIsInUse == true)
                        _count++;
                }
            }
            return _count;
        }

        /// <summary>
        /// Space toggles In use on the selected machine, but does not clear the last in-use machine
        /// of its type. Example: with two machines of a type in use, one can be cleared; with only
        /// one in use, Space does nothing to it.
        /// </summary>
        private void _allMachinesDgrd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if (_allMachinesDgrd.SelectedIndex >= 0)
                {
                    // The selected item is taken from the grid, so any sort order of the view is
                    // respected.
                    HN_MachineRankingItem currentItem = (HN_MachineRankingItem)_allMachinesDgrd.SelectedItem;

                    int itemType = currentItem.MachineType;
                    
                    if (currentItem.MachineIsInUse == true)
                    {
                        if (CountMachineInUse(itemType) > 1)
                        {

                            currentItem.MachineIsInUse = false;
                        }
                        else return;
                    }
                    else
                        currentItem.MachineIsInUse = true;
                }
            }
        }
    }
}
