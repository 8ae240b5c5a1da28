/*
 * Runs a modal WPF dialog where the user picks a construction or shape card, either by browsing a
 * group hierarchy or by typing an ID with search suggestions. The constructor loads the root
 * group, builds the folder tree without the recycle bin, and flattens every construction into one
 * searchable view. Selecting a tree node rebuilds ConstructionList under CurrentIdLocker, queues
 * each shown ID in idToRender/idTypeToRender, and signals _waitHandle. A worker thread started in
 * Window_Loaded drains that queue, renders 176×176 thumbnails and posts them back to the UI
 * thread. Closing stops and joins that thread before saving view settings; the chosen ID is left
 * in _idToReturn with DialogResult set.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Kernel.dotnet.ConstructionPicker;
using System.Threading;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using Presentation.WPF.ConstructionPicker.Classes;
using Presentation.WPF.ConstructionPicker.UserControls;

namespace Presentation.WPF.ConstructionPicker
{
    /// <summary>
    /// Logique d'interaction pour Dlg_WPF_ConstructionPicker.xaml
    /// </summary>
    public partial class Dlg_WPF_ConstructionPicker : Window
    {
        #region Fields

        /// <summary>
        /// Root group returned by GetGroups; several methods compare against it by reference to
        /// recognise the top of the hierarchy.
        /// </summary>
        private HM_Group                _masterGroups;
        /// <summary>
        /// Root tree node; the ToolsUtilities lookups search from here to find a node or its parent
        /// by group ID.
        /// </summary>
        private TreeViewItem            _masterTreeViewItem;
        /// <summary>
        /// Used only inside the constructor and then set to null; the rendering thread creates its
        /// own manager instance.
        /// </summary>
        private HN_ConstructionManager  _ctrManager;
        /// <summary>
        /// Count of search matches seen in the current filter pass; SearchBox_TextChanged resets it
        /// to zero before each pass.
        /// </summary>
        private int _maxItemsToShow;
        /// <summary>
        /// Static, so every instance of this window shares it; as an AutoResetEvent, each Set wakes
        /// one WaitOne in the rendering thread and then resets.
        /// </summary>
        private static EventWaitHandle  _waitHandle = new AutoResetEvent(false);
        /// <summary>
        /// Set by the rendering thread as its last step so that the Closing handler can block until
        /// the thread has finished.
        /// </summary>
        private static EventWaitHandle _waitEndHandle = new AutoResetEvent(false);
        /// <summary>
        /// Element whose IsItemSelected flag was last turned on; SelectElement turns that flag off
        /// before marking a new element.
        /// </summary>
        private HM_PickerElement        _pastSelectedItem;
        /// <summary>
        /// Element currently selected in the panel or list, or null when nothing is selected.
        /// </summary>
        private HM_PickerElement        _selectedItem;
        /// <summary>
        /// Selection saved when the search box takes focus; the viewers' GotFocus and MouseUp
        /// handlers select it again when nothing is selected.
        /// </summary>
        private HM_PickerElement        _backupSelectedItem;
        /// <summary>
        /// Group that GoParentGroup just left; after the parent is displayed it is selected and
        /// then cleared.
        /// </summary>
        private HM_PickerElement        _backupParentGroup;
        /// <summary>
        /// Text written into the search box at the end of Window_Loaded.
        /// </summary>
        private string                  _initialId;
        /// <summary>
        /// ID of the recycle bin group, derived in the constructor; it is skipped in the tree, in
        /// the lists and when thumbnails are applied.
        /// </summary>
        private string                  _recycleBinID;

        /// <summary>
        /// Callback used to generate the bitmap of a rendered scene
        /// </summary>
        public Func<object, int, int, int, System.Drawing.Bitmap> generateBitmapFromSceneCallback;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Shape Card attached property returned if not a group
        /// </summary>
        public string idToReturn { get { return _idToReturn; } set { _idToReturn = value; } }

        /// <summary>
        /// Collection view containing COnstruction or ShapeCards for list mode
        /// </summary>
        public ICollectionView ConstructionListView { get; set; }

        /// <summary>
        /// Collection view containing all COnstruction or ShapeCards available whithin the database
        /// </summary>
        public ICollectionView FullConstructionsView { get; set; }

        /// <summary>
        /// Collection containing Constructions or ShapeCard for List View.
        /// </summary>
        public ObservableCollection<HM_PickerElement> ConstructionList { get; set; }

        /// <summary>
        /// Collection view containing searchlistviewelement for search list 
        /// </summary>
        public ICollectionView ConstructionListViewString { get; set; }

        /// <summary>
        /// Collection containing string for Search box
        /// </summary>
        public ObservableCollection<ListViewSearchItem> ConstructionListString { get; set; }
        /// <summary>
        /// Queue of element IDs for the rendering thread; index i here and in idTypeToRender
        /// describe the same element, and both are changed only under CurrentIdLocker.
        /// </summary>
        public List<string> idToRender { get; set; }
        /// <summary>
        /// Element types cast to int, kept in step with idToRender; the thread casts them back to
        /// eElementType for the render settings.
        /// </summary>
        public List<int> idTypeToRender { get; set; }
        /// <summary>
        /// Set by the OK handler when the typed text matches no construction in the flattened view,
        /// in which case the raw text is returned.
        /// </summary>
        public bool NotFoundInGroups { get; set; }

        /// <summary>
        /// Id selected by the user (if a group is selected but a construction is entered in search box, the construction id will be returned)
        /// </summary>
        public string CurrentId { get; set; }

        /// <summary>
        /// Type of CurrentId to know whether it's a SC or a Construction
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Lock object since there's two threads running in this window
        /// </summary>
        public object CurrentIdLocker { get; set; }

        /// <summary>
        /// Id selected
        /// </summary>
        public string _idToReturn { get; set; }

        /// <summary>
        /// Bool for stopThread AND OPENGL
        /// </summary>
        public bool stopThread { get; set; }


        /// <summary>
        /// Toggle for the splitter double-click: true means the next double-click shrinks the tree
        /// column to 20 pixels, false means it restores 300.
        /// </summary>
        private bool _resize = true;
        /// <summary>
        /// Number of items to show for search list
        /// </summary>
        public int MaxItemsToShowInSuggestion = 5;

        #endregion

        #region DependuponProp
        /// <summary>
        /// True shows elements as panel tiles sorted by IndexOrder; false shows them as a list. Its
        /// inverse is saved as "ListMode".
        /// </summary>
        public static readonly DependencyProperty IsInPanelViewProperty =
            DependencyProperty.Register("IsInPanelView", typeof(bool), typeof(Dlg_WPF_ConstructionPicker));
        public bool IsInPanelView
        {
            get { return (bool)GetValue(IsInPanelViewProperty); }
            set { SetValue(IsInPanelViewProperty, value); }
        }
        /// <summary>
        /// True while the folder tree is shown; TreeViewVisibilityOn_Click sets it false and
        /// TreeViewVisibilityOff_Click sets it true.
        /// </summary>
        public static readonly DependencyProperty TreeViewVisibilityProperty =
            DependencyProperty.Register("TreeViewVisibility", typeof(bool), typeof(Dlg_WPF_ConstructionPicker));
        public bool TreeViewVisibility
        {
            get { return (bool)GetValue(TreeViewVisibilityProperty); }
            set { SetValue(TreeViewVisibilityProperty, value); }
        }
        /// <summary>
        /// True while the search box or suggestion list has focus.
        /// </summary>
        public static readonly DependencyProperty IsSearchBoxFocusedProperty =
            DependencyProperty.Register("IsSearchBoxFocused", typeof(bool), typeof(Dlg_WPF_ConstructionPicker));
        public bool IsSearchBoxFocused
        {
            get { return (bool)GetValue(IsSearchBoxFocusedProperty); }
            set { SetValue(IsSearchBoxFocusedProperty, value); }
        }


        #endregion

        #region Ctor
        /// <summary>
        /// Construction Picker
        /// </summary>
        public Dlg_WPF_ConstructionPicker()
        {
            // Named controls exist only after InitializeComponent, so translation and the menu
            // brush must follow it.
            InitializeComponent();
            TranslateControls();
            var brandColor = HN_Utils.GetBrandColor();
            // Only the R, G and B channels of the brand colour are used, so the menu bar is always
            // opaque.
            MenuBar.Background = new SolidColorBrush( Color.FromRgb( brandColor.R, brandColor.G, brandColor.B ) );

            TreeViewVisibility = true;
            IsSearchBoxFocused = false;
            IsInPanelView = true;

            // Safety first
            _idToReturn = null;
            // Nothing is selected until Window_Loaded selects the root node.
            _pastSelectedItem = null;
            _selectedItem = null;
            MiddleGrid.ColumnDefinitions[0].Width = new GridLength(300, GridUnitType.Pixel);

            

            //Init construction Manager
            _ctrManager = new HN_ConstructionManager();
            // Root tree node is created before the manager returns groups; its header and Tag are
            // set once the root group is known.
            _masterTreeViewItem = new TreeViewItem();
            // init collections
            ConstructionList = new ObservableCollection<HM_PickerElement>();
            // The default view wraps ConstructionList; its sort descriptions give panel mode its
            // IndexOrder ordering.
            ConstructionListView = CollectionViewSource.GetDefaultView(ConstructionList);
            idToRender = new List<string>();
            idTypeToRender = new List<int>();
            ConstructionListString = new ObservableCollection<ListViewSearchItem>();
            ConstructionListViewString = CollectionViewSource.GetDefaultView(ConstructionListString);

            // Builds the whole group hierarchy once; later navigation only reads this object
            // graph.
            _masterGroups = _ctrManager.GetGroups();
            // Computes recycle bin id
            string suffix = _masterGroups.ID.Substring(_masterGroups.ID.IndexOf('/') + 1);
            // The suffix is whatever follows the first '/'. For an ID "K/ABC" this gives
            // "K/ABCRecycleBin"; with no '/', IndexOf returns -1, the start index becomes 0, and
            // "XYZ" gives "K/XYZRecycleBin".
            _recycleBinID = "K/" + suffix + "RecycleBin";

            // When the manager reports this condition, the window loses its title bar and the
            // Cancel button is hidden, leaving OK as the only visible way to close.
            if (_ctrManager.DisableExitForDorretecLogicNG())
            {
                WindowStyle = WindowStyle.None;
                CancelButton.Visibility = Visibility.Hidden;
            }

            // The group data is already loaded, so the manager is closed and released here; the
            // rendering thread opens its own.
            _ctrManager.CloseCache(); // Don't use cache for group
            _ctrManager = null;

            // A flat list of all constructions outside the recycle bin; search suggestions, the OK
            // button and list mode at the root all read this view.
            FullConstructionsView = CollectionViewSource.GetDefaultView(GetAllConstructionForList(_masterGroups));

            #region CreateTreeViewItem
            // The root node's Tag holds the root group, as every child's Tag holds its group, so
            // tree selection can be cast back to HM_Group.
            _masterTreeViewItem.Header = new UC_TreeViewTemplateItem(_masterGroups.ID, _masterGroups.Description);
            _masterTreeViewItem.Tag = _masterGroups;
            FillTreeView(_masterTreeViewItem, _masterGroups);
            GroupTreeView.Items.Add(_masterTreeViewItem);
            #endregion

            // The lock object must exist before Window_Loaded starts the rendering thread and
            // before any list rebuild.
            CurrentIdLocker = new object();
            stopThread = false;
            // Type 1 is the value also used by SelectElement when nothing is selected.
            Type = 1;
            if (TreeViewVisibility)
            {
                // Called with null arguments, since the handler ignores them; at this point it
                // hides the tree and shrinks its column to 20 pixels.
                TreeViewVisibilityOn_Click(null, null);
            }
            SearchBox.Focus();

            // Stored settings are applied after the defaults above so they take precedence;
            // btnListMode_Click may run here before any tree node is selected.
            RestoreWindowSettings();
            // XAML bindings resolve against the dependency properties and collections of this
            // window.
            DataContext = this;

            // The window icon uses the same brand source as the menu bar colour.
            this.Icon = HN_Utils.GetBrandIconAsImageSource();
        }

        #endregion

        #region WindowSettings
        private void SaveWindowSettings()
        {
            // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if absent, so saving
            // works on first run.
            RegistryKey settingKey = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WPF_ConstructionPicker");
            // IsInPanelView is inverted so that a stored nonzero "ListMode" means list view; the
            // "HideTreeView" value is TreeViewVisibility as it stands, so nonzero means the tree
            // was shown.
            settingKey.SetValue("ListMode", !this.IsInPanelView, RegistryValueKind.DWord);
            settingKey.SetValue("HideTreeView", this.TreeViewVisibility, RegistryValueKind.DWord);
        }

        private void RestoreWindowSettings()
        {
            // OpenSubKey returns null when the key does not exist, for example before the window
            // has ever been closed, and then the defaults stay.
            RegistryKey settingKey = Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WPF_ConstructionPicker");
            if (null != settingKey)
            {
                // -------------------------------------------
                // Restore last settings
                // -------------------------------------------
                var listMode = (int?)settingKey.GetValue("ListMode");
                // Values are cast to int?, so a missing value becomes null; null compares unequal
                // to 0, which means a missing "ListMode" selects list view and a missing
                // "HideTreeView" shows the tree.
                var hideTreeView = (int?)settingKey.GetValue("HideTreeView");
                
                // btnListMode_Click returns at once when list view is already active, so this only
                // switches from panel view.
                if (listMode != 0 && IsInPanelView)
                {
                    this.btnListMode_Click(null, null);
                }

                // A nonzero value calls the handler that shows the tree, matching the
                // TreeViewVisibility value written by SaveWindowSettings.
                if (hideTreeView != 0)
                {
                    this.TreeViewVisibilityOff_Click(null, null);
                }
                else
                {
                    this.TreeViewVisibilityOn_Click(null, null);
                }
            }
        }
        #endregion WindowSettings

        #region Translate

        /// <summary>
        /// Translate controls
        /// </summary>
        private void TranslateControls()
        {
            // All strings come from the "CTR_PCK" localisation section; each call passes an index
            // together with an English text.
            HN_Localization localization = new HN_Localization("CTR_PCK");
            Okbutton.Content = localization.Translate(0, "__OK");
            CancelButton.Content = localization.Translate(1, "__Cancel");
            Title = localization.Translate(2, "__Construction Picker");

            btnPrevious.ToolTip = localization.Translate(3, "__Previous group");
            btnListMode.ToolTip = localization.Translate(5, "__List view");
            btnPanelMode.ToolTip = localization.Translate(6, "__Panel view");

            // The "On" button hides the tree and the "Off" button shows it, so the tooltips
            // describe the action each performs.
            TreeViewVisibilityOn.ToolTip = localization.Translate(7, "__Hide folders");
            TreeViewVisibilityOff.ToolTip = localization.Translate(8, "__Show folders");
        }
        #endregion

        #region EventHandler
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The thread is a foreground thread; the Closing handler stops and waits for it, so it
            // must be started before the window can close.
            Thread GLThread = new Thread(ThreadRunning);
            GLThread.Start();
            // Select master group
            var masterTreeViewItem = ToolsUtilities.getNodeById(_masterGroups.ID, _masterTreeViewItem);
            masterTreeViewItem.IsSelected = true;
            masterTreeViewItem.IsExpanded = true;
            
            _masterTreeViewItem.IsExpanded = true;
            // If the panel already has items, the first one is selected.
            if (PanelConstructionViewer.Items.Count > 0)
            {
                SelectElement((HM_PickerElement)PanelConstructionViewer.Items[0]);
            }

            // Set last so that the selection changes above, which rewrite the search box, do not
            // overwrite the caller's initial text.
            SearchBox.Text = _initialId;
        }

        /// <summary>
        /// Thread for GLrendering
        /// </summary>
        public void ThreadRunning()
        {
            // A separate manager for this thread, closed after the loop ends; it is used for
            // rendering only.
            HN_ConstructionManager localManager = new HN_ConstructionManager();
            while (!stopThread)
            {
                // Blocks until SelectedItemChanged queues new IDs or the Closing handler sets the
                // handle to stop the loop.
                _waitHandle.WaitOne();
                // Drains the queue one ID per pass; stopThread is checked every pass so that
                // closing does not wait for a whole group to render.
                while (idToRender.Count > 0 && idTypeToRender.Count > 0 && !stopThread)
                {
                    string workingId;
                    int workingType;
                    lock (CurrentIdLocker)
                    {
                        // The UI thread may clear the queue between the outer check and taking the
                        // lock, so the counts are checked again under the lock.
                        if (idToRender.Count == 0 || idTypeToRender.Count == 0)
                            break;
                        // The head of both lists is taken and removed together so the ID and its
                        // type stay paired.
                        workingId = idToRender[0];
                        workingType = idTypeToRender[0];
                        idToRender.RemoveAt(0);
                        idTypeToRender.RemoveAt(0);
                    }
                    if (workingId != null)
                    {
                        bool isPhoto = false;
                        string helpDescription = "";
                        // The element's LastModification is passed to the render call; if the
                        // element has left ConstructionList since it was queued, an empty string
                        // is passed instead.
                        HM_PickerElement workingElem = GetPickerElementInConstructionList(workingId);
                        // Thumbnails are always requested at 176 by 176 pixels.
                        HN_PickerSelectionSettings settings = new HN_PickerSelectionSettings(176, 176, (eElementType)workingType);

                        // Returns the image bytes and fills isPhoto and helpDescription through
                        // ref; the bitmap callback supplied by the host is passed through.
                        byte[] imgData = localManager.FillConstructionOpenGL(workingId, settings, ref isPhoto, workingElem != null ? workingElem.LastModification : "", ref helpDescription, generateBitmapFromSceneCallback);

                        if (imgData != null)
                        {
                            lock (CurrentIdLocker)
                            {
                                // From this thread UpdateListView only queues itself on the
                                // dispatcher, so the element is actually updated later on the UI
                                // thread.
                                UpdateListView(imgData, workingId, isPhoto, helpDescription);
                            }
                        }
                    }
                }
            }
            localManager.CloseCache();
            _waitEndHandle.Set();
           
        }

        private void UpdateListView(byte[] imgData, string workingId, bool isPhoto, string helpDescription)
        {
            // WPF objects bound to the UI must be changed on the dispatcher thread, so calls from
            // the rendering thread are reposted asynchronously with the same arguments.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(() => UpdateListView(imgData, workingId, isPhoto, helpDescription)));
                return;
            }

            // Only the first element with this ID is updated, and the recycle bin never receives a
            // thumbnail.
            foreach (HM_PickerElement item in ConstructionList)
            {
                if (item.ID == workingId && item.ID != _recycleBinID)
                {
                    var image = new System.Windows.Media.Imaging.BitmapImage();
                    // The bytes are copied into a second MemoryStream that becomes the bitmap's
                    // source, decoded between BeginInit and EndInit.
                    MemoryStream stream = new MemoryStream(imgData);
                    stream.Position = 0;
                    image.BeginInit();

                    image.StreamSource = new MemoryStream(stream.ToArray());
                    image.EndInit();
                    item.IMG = image;
                    // Only rendered images, not photos, are marked as needing a flip when
                    // displayed.
                    item.HasToBeFlipped = !isPhoto;
                    item.HelpDescription = helpDescription;
                    break;
                }
            }
            
        }

        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty string list
            ConstructionListString.Clear();
            _maxItemsToShow = 0;
            // Assigning Filter refreshes the view, which calls FilterConstruction on every
            // construction; that call is what adds the suggestions.
            FullConstructionsView.Filter = FilterConstruction;
            // The first suggestion is highlighted so Return or a double-click validates it without
            // arrow keys.
            SearchSuggestion.SuggestionList.SelectedIndex = 0;

            // Auto focus search box
            if(!IsSearchBoxFocused && (SearchSuggestion.IsFocused || SearchBox.IsFocused))
            {
                // The flag is raised only when the box or the suggestion list actually has focus,
                // so text set by code on another control does not open the suggestions.
                IsSearchBoxFocused = true;
            }
               
        }

        /// <summary>
        /// Set the inital search box text (before the window is opened)
        /// </summary>
        /// <param name="text"></param>
        public void SetInitialSearchBoxText(string text)
        {
            // Stored only; the text is applied at the end of Window_Loaded.
            _initialId = text;
        }

        /// <summary>
        /// Search box event handler
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool FilterConstruction(object e)
        {
            var elementSearch = e as HM_PickerElement;
            if (elementSearch != null)
            {
                // Case-insensitive substring match on the ID, so "ab" matches "K/ABC1"; an empty
                // search text matches every element.
                var returnValue = elementSearch.ID.ToLower().Contains(SearchBox.Text.ToLower());
                if (returnValue)
                {
                    // Post-increment with <= lets six matches through when the limit is 5: counts
                    // 0 to 5 pass, 6 does not. Extra matches stay in the view without a
                    // suggestion.
                    if (_maxItemsToShow++ <= MaxItemsToShowInSuggestion)
                    {
                        ConstructionListString.Add(new ListViewSearchItem()
                        {
                            NameObject = SearchBox.Text,
                            PropositionObject = elementSearch.ID,
                            DescriptionObject = elementSearch.Description
                        });
                    }

                    return returnValue;
                }
            }

            return false;
        }

        /// <summary>
        /// Fill TreeView Item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="group"></param>
        public void FillTreeView(TreeViewItem item, HM_Group group)
        {
            // Depth-first copy of the group hierarchy into tree nodes; a skipped recycle bin takes
            // its whole subtree with it.
            foreach (var childGroup in group.Groups)
            {
                // Do not add recycle bin to treeview
                if (childGroup.ID == _recycleBinID)
                    continue;

                var childItem = new TreeViewItem();
                childItem.Header = new UC_TreeViewTemplateItem(childGroup.ID, childGroup.Description);
                // Tag holds the group itself; selection handlers cast it back to HM_Group.
                childItem.Tag = childGroup;
                item.Items.Add(childItem);
                if (childGroup.Groups.Count > 0)
                {
                    FillTreeView(childItem, childGroup);
                }
            }
        }
        /// <summary>
        /// Recursive function to populate the full Construction List
        /// </summary>
        /// <param name="master"></param>
        /// <returns></returns>
        public List<HM_PickerElement> GetAllConstructionForList(HM_Group master)
        {
            var list = new List<HM_PickerElement>();
            // Each construction is checked only against this group's own list; results from
            // subgroups are appended by AddRange without that check.
            foreach (var c in master.Constructions)
            {
                if (CheckDuplicate(c, list))
                {
                    list.Add(c);
                }
            }

            // Subgroup constructions follow the group's own, in depth-first order, and the recycle
            // bin's subtree is skipped entirely.
            foreach (var g in master.Groups)
            {
                // Do not add recycle bin construction picker
                if (g.ID == _recycleBinID)
                    continue;
                list.AddRange(GetAllConstructionForList(g));
            }
            return list;
        }

        /// <summary>
        /// Check duplicate construction id in full construction list to avoid multiple instance in listview single col/mode
        /// </summary>
        /// <param name="_toCheck"></param>
        /// <param name="listconstruction"></param>
        /// <returns></returns>
        public bool CheckDuplicate(HM_Construction _toCheck, IEnumerable<HM_PickerElement> listconstruction)
        {
            foreach (var j in listconstruction)
            {
                // True means "not yet present": an element matches only when both Description and
                // ID are equal, so two entries with the same ID but different descriptions are
                // both kept.
                if (j.Description == _toCheck.Description && j.ID == _toCheck.ID)
                {
                    return false;
                }
            }
            return true;
        }
        private void btnPanelMode_Click(object sender, RoutedEventArgs e)
        {
            // Switching re-runs the selection handler with null arguments to rebuild the current
            // group's contents for the new view.
            if (IsInPanelView)
                return;
            
            IsInPanelView = true;
            GroupTreeView_SelectedItemChanged(null, null);
        }
        private void btnListMode_Click(object sender, RoutedEventArgs e)
        {
            if (!IsInPanelView)
                return;

            IsInPanelView = false;
            // List view requires the tree, so it is shown if hidden before the list is rebuilt.
            if (!TreeViewVisibility)
            {
                TreeViewVisibilityOff_Click(null, null);
            }
            GroupTreeView_SelectedItemChanged(null, null);
        }
        private void GroupTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The handler is also called with null arguments after view changes, so it reads the
            // selection from the tree, not from the event.
            TreeViewItem selectedTreeViewItem = (TreeViewItem)GroupTreeView.SelectedItem;

            // The search text is saved and cleared; clearing refreshes the flattened view's filter
            // so the root in list mode sees all constructions below.
            string oldSearchBoxText = SearchBox.Text;
            SearchBox.Text = "";
            IsSearchBoxFocused = false;
            // Clears the selection and the search-focus backup before the list is rebuilt, because
            // both may refer to elements that are about to be removed.
            SelectElement(null);
            _backupSelectedItem = null;

            if (selectedTreeViewItem != null)
            {
                // Each tree node's Tag is an HM_Group, set in the constructor and in FillTreeView.
                HM_Group fillingGroup = (HM_Group)selectedTreeViewItem.Tag;

                // The rendering thread reads these collections, so they are rebuilt under its lock.
                lock (CurrentIdLocker)
                {
                // The rendering thread reads ConstructionList and the ID queues, so all of them
                // are rebuilt under CurrentIdLocker.
                ConstructionList.Clear();
                ConstructionListView.SortDescriptions.Clear();

                // First, all direct subgroups are displayed
                foreach (HM_Group subGroup in fillingGroup.Groups)
                {
                    // Do not add recycle bin to data list source
                    if (subGroup.ID == _recycleBinID)
                        continue;
                    
                    // Subgroups are added before constructions so folders appear first unless
                    // panel-mode sorting reorders them.
                    ConstructionList.Add(subGroup);    
                }

                // In list mode, the master group displays every construction of the database
                if (!IsInPanelView && fillingGroup == _masterGroups)
                {
                    // At the root in list view, every construction of the database is listed
                    // instead of only those directly under the root.
                    foreach (HM_Construction construction in FullConstructionsView)
                    {
                        ConstructionList.Add(construction);
                    }
                }
                else foreach (HM_Construction construction in fillingGroup.Constructions)
                {
                    // In all other cases only the group's direct constructions are listed.
                    ConstructionList.Add(construction);
                }

                // Panel mode: elements are ordered by IndexOrder
                if (IsInPanelView)
                {
                    // Panel view orders by IndexOrder; list view keeps insertion order.
                    ConstructionListView.SortDescriptions.Add(new SortDescription("IndexOrder", ListSortDirection.Ascending));
                }

                // Synchronize idToRender with current ConstructionList
                idToRender.Clear();
                // The queue is rebuilt from the view, not the raw list, so thumbnails are rendered
                // in the order they appear on screen.
                idTypeToRender.Clear();
                foreach (HM_PickerElement item in ConstructionListView)
                {
                    idToRender.Add(item.ID);
                    idTypeToRender.Add((int)item.Type);
                }
                }

                // Wakes the rendering thread after the lock is released so it can start on the new
                // queue.
                _waitHandle.Set();

                if (!string.IsNullOrEmpty(oldSearchBoxText))
                {
                    // Restoring the earlier text re-runs the search filter and suggestions for the
                    // new contents.
                    SearchBox.Text = oldSearchBoxText;
                }
                else
                {
                    SearchBox.Text = "";
                }

                // Opens every ancestor of the selected node so it stays visible in the tree.
                ExpandAllTreeViewItem(selectedTreeViewItem);

                if (_backupParentGroup != null)
                {
                    // Select nested construction group (back mecanism)
                    SelectElement(_backupParentGroup);
                    // Back navigation: the group just left is selected inside its parent, then
                    // forgotten so later navigation selects the first item instead.
                    _backupParentGroup = null;
                    if (!IsInPanelView)
                    {
                        // Forcing layout creates the item containers so the selected row can
                        // receive keyboard focus.
                        ListConstructionViewer.UpdateLayout(); // necessary to make container visible
                        ListBoxItem cont = (ListBoxItem)ListConstructionViewer.ItemContainerGenerator.ContainerFromItem(_selectedItem);
                        if (cont != null)
                            cont.Focus();
                    }
                }
                    
                // Select first construction
                else if (ConstructionList.Count > 0)
                {
                    // The view's first item is used rather than ConstructionList[0] so the
                    // IndexOrder sort is respected.
                    ConstructionListView.MoveCurrentToFirst();
                    SelectElement(ConstructionListView.CurrentItem as HM_PickerElement);
                }

                // Each new group starts scrolled to the top.
                ScrollViewer.ScrollToHome();
            }
        }
        private void GridSplitter_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_resize)
            {
                // Double-clicking the splitter alternates the tree column between 20 and 300
                // pixels.
                MiddleGrid.ColumnDefinitions[0].Width = new GridLength(20, GridUnitType.Pixel);
                _resize = !_resize;
            }
            else
            {
                MiddleGrid.ColumnDefinitions[0].Width = new GridLength(300, GridUnitType.Pixel);
                _resize = !_resize;
            }
        }
        private void ListConstructionViewer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // if user click on empty space beyond the listview, we don't want deselect the current item
            HM_PickerElement element = ListConstructionViewer.SelectedItem as HM_PickerElement;
            
            // A null SelectedItem clears the selection too; the search-focus backup is discarded
            // only when a real element is chosen.
            SelectElement(element);
            if (element != null)
                _backupSelectedItem = null;
        }
        private void TreeViewVisibilityOn_Click(object sender, RoutedEventArgs e)
        {
            TreeViewVisibility = false;
            // Collapses the column to a 20-pixel strip; Hidden keeps the tree in layout while
            // making it invisible.
            MiddleGrid.ColumnDefinitions[0].Width = new GridLength(20, GridUnitType.Pixel);
            GroupTreeView.Visibility = Visibility.Hidden;
        }
        private void TreeViewVisibilityOff_Click(object sender, RoutedEventArgs e)
        {
            TreeViewVisibility = true;
            // Restores the same 300-pixel width that the constructor sets.
            MiddleGrid.ColumnDefinitions[0].Width = new GridLength(300, GridUnitType.Pixel);
            GroupTreeView.Visibility = Visibility.Visible;
        }
        private void PanelControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            UC_GridConstructionItem construction = sender as UC_GridConstructionItem;
            // Each tile carries its element in Tag.
            HM_PickerElement element = construction.Tag as HM_PickerElement;
            SelectElement(element);
            if (element != null)
                _backupSelectedItem = null;
        }
        private void PanelControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            UC_GridConstructionItem construction = sender as UC_GridConstructionItem;
            HM_PickerElement element = construction.Tag as HM_PickerElement;
            // A double-click opens a group or, for any other element, returns its ID and closes
            // the dialog.
            OpenPickerElement(element);
        }
        private void btnPrevious_Click(object sender, RoutedEventArgs e)
        {
            // Goes up one group in the tree.
            GoParentGroup();
        }
        private void SearchSuggestion_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SuggestionValidate();
        }
        private void SuggestionValidate()
        {
            // The highlighted suggestion supplies the ID; nothing is returned when no suggestion
            // is highlighted.
            ListViewSearchItem elementsearch = SearchSuggestion.SuggestionList.SelectedItem as ListViewSearchItem;
            if (elementsearch != null)
            {
                // Writing the suggestion into the box also re-runs the filter for that text.
                SearchBox.Text = elementsearch.PropositionObject;
                foreach (HM_Construction c in FullConstructionsView)
                {
                    // Exact, case-sensitive ID match; the dialog closes only when a construction
                    // with this ID exists in the filtered view.
                    if (c.ID.Equals(SearchBox.Text))
                    {
                        _idToReturn = c.ID;
                        // Setting DialogResult closes a window shown with ShowDialog.
                        DialogResult = true;
                        break;
                    }
                }
            }
            // The suggestion list is dismissed whether or not a construction was found.
            IsSearchBoxFocused = false;
        }
        private void SearchSuggestion_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SuggestionValidate();
            }
        }
        /// <summary>
        /// Recursive expand
        /// </summary>
        /// <param name="childNode"></param>
        public void ExpandAllTreeViewItem(TreeViewItem childNode)
        {
            // Walks from this node up to the root, expanding each ancestor; the root's own node is
            // not handled here, and the recursion stops when the parent is the root group.
            HM_PickerElement parentItem = childNode.Tag as HM_PickerElement;
            if (parentItem != _masterGroups)
            {
                childNode.IsExpanded = true;
                // Parent nodes are found by group ID from the root node, since TreeViewItem here
                // is built without a parent link to the group.
                TreeViewItem parentNode = ToolsUtilities.getParentNodeById(parentItem.ID, _masterTreeViewItem);
                HM_PickerElement ParentPickerElement = parentNode.Tag as HM_PickerElement;
                if (parentNode != null && ParentPickerElement != _masterGroups)
                {
                    parentNode.IsExpanded = true;
                    ExpandAllTreeViewItem(parentNode);
                }
            }
        }

        
        private void SearchBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                // Up and Down wrap around: with three suggestions, Up at index 0 moves to 2 and
                // Down at index 2 moves to 0.
                if (SearchSuggestion.SuggestionList.SelectedIndex > 0)
                {
                    SearchSuggestion.SuggestionList.SelectedIndex -= 1;
                }
                else
                {
                    SearchSuggestion.SuggestionList.SelectedIndex = SearchSuggestion.SuggestionList.Items.Count - 1;
                }
            }
            else if (e.Key == Key.Down)
            {
                if (SearchSuggestion.SuggestionList.SelectedIndex < SearchSuggestion.SuggestionList.Items.Count - 1)
                {
                    SearchSuggestion.SuggestionList.SelectedIndex += 1;
                }
                else
                {
                    SearchSuggestion.SuggestionList.SelectedIndex = 0;
                }
            }
            else if (e.Key == Key.Return)
            {
                SuggestionValidate();
            }
        }
        private void Okbutton_Click(object sender, RoutedEventArgs e)
        {
            // IDs are compared with the search text without regard to case.
            string searchText = SearchBox.Text.ToUpper();

            // The comparison ignores case, so typing "k/abc1" returns the stored ID "K/ABC1"; only
            // constructions passing the current search filter are searched.
            foreach (HM_Construction c in FullConstructionsView)
            {
                if (string.Equals(c.ID, searchText, StringComparison.OrdinalIgnoreCase))
                {
                    _idToReturn = c.ID;
                    break;
                }
            }
            // Text matching no construction is still returned, with NotFoundInGroups set so the
            // caller can tell the two cases apart.
            if (_idToReturn == null)
            {
                _idToReturn = SearchBox.Text;
                NotFoundInGroups = true;
            }

            // OK always closes the dialog with a positive result, even for unknown text.
            DialogResult = true;
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // A false result tells the caller the pick was cancelled.
            DialogResult = false;
        }
        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the flag dismisses the suggestions when focus leaves the box.
            IsSearchBoxFocused = false;
        }
        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            IsSearchBoxFocused = true;
            // The selection is saved and cleared so typing starts from an empty selection; the
            // viewers restore it when they regain focus.
            _backupSelectedItem = _selectedItem;
            SelectElement(null);
                    
        }
        private void SearchSuggestion_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus moving from the box to the suggestion list keeps the suggestions open.
            IsSearchBoxFocused = true;
        }

        private void SearchSuggestion_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the suggestion list dismisses it.
            IsSearchBoxFocused = false;
        }
        private void OpenPickerElement(HM_PickerElement element)
        {
            if (element != null)
            {
                // Groups are opened by selecting their tree node, which rebuilds the list through
                // SelectedItemChanged; any other element ends the dialog.
                if (element.IsContainer)
                {
                    OpenGroup(element as HM_Group);
                }
                else
                {
                    _idToReturn = element.ID;
                    DialogResult = true;
                }
            }
        }

        private void ListConstructionViewer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click acts on the list's current selection.
            HM_PickerElement element = ListConstructionViewer.SelectedItem as HM_PickerElement;
            OpenPickerElement(element);
        }



        private void GroupTreeView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The tree is shown when the splitter grid is wider than 50 pixels and hidden at
            // exactly 50; other widths leave it as it is.
            if (SpliterGrid.Width.Value > 50)
            {
                TreeViewVisibilityOff_Click(null, null);
            }

            if (SpliterGrid.Width.Value == 50)
            {
                TreeViewVisibilityOn_Click(null, null);
            }
        }

        private void TreeListSplitter_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Same width rules as GroupTreeView_SizeChanged, applied when the mouse is released on
            // the splitter.
            if (SpliterGrid.Width.Value > 50)
            {
                TreeViewVisibilityOff_Click(null, null);
            }

            if (SpliterGrid.Width.Value == 50)
            {
                TreeViewVisibilityOn_Click(null, null);
            }
        }

        private void GoParentGroup()
        {
            TreeViewItem selectedTreeViewItem = (TreeViewItem)GroupTreeView.SelectedItem;
            HM_Group selectedGroup = selectedTreeViewItem.Tag as HM_Group;
            // At the root there is no parent, so nothing happens.
            if (selectedGroup != _masterGroups)
            {
                TreeViewItem parentTreeViewItem = ToolsUtilities.getParentNodeById(selectedGroup.ID, _masterTreeViewItem);
                // Remembered so that, once the parent is displayed, SelectedItemChanged selects
                // the group the user came from.
                _backupParentGroup = selectedGroup;
                // select parent group (=back)
                parentTreeViewItem.IsSelected = true; 
            }
        }

        private void ListConstructionViewer_KeyUp(object sender, KeyEventArgs e)
        {
            // Backspace and Escape go up one group; Return opens the current element.
            if (e.Key == Key.Back || e.Key == Key.Escape)
            {
                GoParentGroup();                
            }
            else if (e.Key == Key.Return)
            {
                OpenPickerElement(_selectedItem);
            }
        }
        private void PanelConstructionViewer_KeyUp(object sender, KeyEventArgs e)
        {
            // Panel keys share DoKey, which also handles Left and Right.
            DoKey(e.Key);
        }
        private void DoKey(Key key)
        {
            if (key == Key.Back || key == Key.Escape)
            {
                GoParentGroup();                
            }
            else if (key == Key.Return)
            {
                OpenPickerElement(_selectedItem);
            }
            else if (key == Key.Right || key == Key.Left)
            {
                // IndexOf gives -1 when nothing is selected, and then arrow keys do nothing.
                int selectedIndex = PanelConstructionViewer.Items.IndexOf(_selectedItem);
                if (selectedIndex >= 0)
                {
                    if (key == Key.Right)
                    {
                        // Right and Left wrap: with four tiles, Right on the last selects index 0
                        // and Left on index 0 selects index 3.
                        if (selectedIndex < PanelConstructionViewer.Items.Count - 1)
                        {
                            SelectElement(PanelConstructionViewer.Items[selectedIndex + 1] as HM_PickerElement);
                        }
                        else SelectElement(PanelConstructionViewer.Items[0] as HM_PickerElement);
                    }
                    else
                    {
                        if (selectedIndex > 0)
                        {
                            SelectElement(PanelConstructionViewer.Items[selectedIndex - 1] as HM_PickerElement);
                        }
                        else SelectElement(PanelConstructionViewer.Items[PanelConstructionViewer.Items.Count - 1] as HM_PickerElement);
                    }
                }
            }
        }

        private void GroupTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Backspace and Escape in the tree also go up one group.
            if (e.Key == Key.Back || e.Key == Key.Escape)
            {
                GoParentGroup();                
            }
        }

        private void TreeListSplitter_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // A tree column dragged to exactly 20 pixels hides the tree; when hidden, dragging it
            // wider than 20 shows it again.
            if (TreeViewGrid.Width.Value == 20)
            {
                TreeViewVisibilityOn_Click(null, null);
            }

            if (!TreeViewVisibility)
            {
                if (TreeViewGrid.Width.Value > 20)
                    TreeViewVisibilityOff_Click(null, null);
            }
        }



        private void ConstructionPickerWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Order matters: the flag is set first, then the handle wakes the thread if it is
            // waiting, then the UI waits for it to close its manager.
            stopThread = true;
            _waitHandle.Set();
            _waitEndHandle.WaitOne();

            // Settings are saved only after the rendering thread has ended.
            SaveWindowSettings();

        }
        
        private HM_PickerElement GetPickerElementInConstructionList(string id)
        {
            // Called from the rendering thread, so ConstructionList is read under the same lock
            // the UI uses to rebuild it; returns the first element with the ID, or null.
            lock (CurrentIdLocker)
            {
                foreach (HM_PickerElement element in ConstructionList)
                {
                    if (element.ID == id)
                        return element;
                }
            }

            return null;
        }

        private void ListConstructionViewer_GotFocus(object sender, RoutedEventArgs e)
        {
            // On focus with no selection, the element saved by the search box is selected, or else
            // the first item.
            if (_selectedItem == null)
            {
                HM_PickerElement element = null;
                if (_backupSelectedItem != null)
                {
                    element = _backupSelectedItem;                
                }
                else if (ListConstructionViewer.Items.Count > 0)
                {
                    element = ListConstructionViewer.Items[0] as HM_PickerElement;
                }

                SelectElement(element);
            }
        }

        private void PanelConstructionViewer_GotFocus(object sender, RoutedEventArgs e)
        {
            // Same restore rule as for the list: the saved element first, otherwise the first
            // tile.
            if (_selectedItem == null)
            {
                HM_PickerElement element = null;
                if (_backupSelectedItem != null)
                {
                    element = _backupSelectedItem;
                }
                else if (PanelConstructionViewer.Items.Count > 0)
                {
                    element = PanelConstructionViewer.Items[0] as HM_PickerElement;
                }

                SelectElement(element);
            }
            
        }
        private void OpenGroup(HM_Group group)
        {
            // Selecting the node raises SelectedItemChanged, which displays the group.
            TreeViewItem target = ToolsUtilities.getNodeById(group.ID, _masterTreeViewItem);
            target.IsSelected = true;
        }

        /// <summary>
        /// Select an element
        /// </summary>
        /// <param name="element"></param>
        private void SelectElement(HM_PickerElement element)
        {
            // Only one element carries IsItemSelected at a time; the previous one is cleared
            // first.
            if (_pastSelectedItem != null)
                _pastSelectedItem.IsItemSelected = false;

            if (element != null)
            {
                _selectedItem = element;
                element.IsItemSelected = true;
                _pastSelectedItem = element;
                Type = (int)element.Type;
                if (!element.IsContainer)
                {
                    // A non-group selection writes its ID into the search box, so OK returns it;
                    // selecting a group empties the box instead.
                    SearchBox.Text = element.ID;
                }
                else
                {
                    SearchBox.Text = "";
                }
            }
            else
            {
                _selectedItem = null;
                _pastSelectedItem = null;
                // With no selection, Type falls back to 1, the constructor's default.
                Type = 1;
            }

            // In list view the ListBox selection is kept in sync, which can raise SelectionChanged
            // and call this method again with the same element.
            if (!IsInPanelView)
                ListConstructionViewer.SelectedItem = element;
           
        }

        private void ListConstructionViewer_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // dirty but ok
            if (_selectedItem == null && ListConstructionViewer.Items.Count > 0)
            {
                // Clicking the list with nothing selected restores the element saved by the search
                // box, or else picks the first item, and then forgets the saved element.
                SelectElement(_backupSelectedItem == null ? ListConstructionViewer.Items[0] as HM_PickerElement : _backupSelectedItem);
                _backupSelectedItem = null;
            }
        }

        private void ScrollViewer_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // dirty but ok
            if (_selectedItem == null && PanelConstructionViewer.Items.Count > 0)
            {
                // Same restore rule for a click in the panel area.
                SelectElement(_backupSelectedItem == null ? PanelConstructionViewer.Items[0] as HM_PickerElement : _backupSelectedItem);
                _backupSelectedItem = null;
            }
        }

        private void SearchBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys in an empty search box move focus to the panel, whose GotFocus handler
            // then selects an element.
            if (SearchBox.Text == "" && 
                (e.Key == Key.Left || 
                 e.Key == Key.Right || 
                 e.Key == Key.Up || 
                 e.Key == Key.Down))
            {
                PanelConstructionViewer.Focus();
            }
        }
        #endregion EventHandler
    }
}
