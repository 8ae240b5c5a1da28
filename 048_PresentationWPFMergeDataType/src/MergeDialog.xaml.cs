/*
 * Shows two XML files side by side in two TreeViews and lets the user navigate and merge their
 * differences, then writes the merged tree to result.xml beside the left file. All tree state
 * lives in _treeViewDualNode. Each button handler calls into it, raises PropertyChanged so the
 * bound controls re-query their state, resizes the shared ScrollBar and refreshes both trees. The
 * ScrollBar value is a flat index into the visible nodes and is used to focus both trees at once.
 * When the content height of either tree's ScrollViewer changes, a background wait loop is
 * restarted and EndGenerator refocuses that index.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.ComponentModel;
using Kernel.dotnet.MergeDataType;

namespace Presentation.WPF.MergeDataType {
  public partial class MergeDialog : Window, INotifyPropertyChanged {
    /// <summary>
    /// InitializeComponent must run first because initBtn and initTreeDual use named controls.
    /// initTreeDual reads both files here, in the constructor, so Window_Loaded only has to
    /// populate the already built dual tree.
    /// </summary>
    public MergeDialog(string xmlBd, string xmlFile)
      : base(){
      InitializeComponent();

      _pathXmlLeft = xmlBd;
      _pathXmlRight = xmlFile;
      // For a left path of C:\data\base.xml this gives C:\data\result.xml, which OK overwrites.
      _pathXmlResult = System.IO.Path.GetDirectoryName(_pathXmlLeft) + @"\result.xml";
      isModification = false;

      // The thread is only created here, not started; resumeTread starts it the first time a
      // tree's extent height changes.
      _handleLoop = new HandleLoopWait(this, 200);
      _loopWait = new System.Threading.Thread(_handleLoop.ThreadLoop);

      _treeViewDualNode = new TreeViewDualNodeXml();

      initBtn();
      initTreeDual();
      TreeViewLeft.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
      TreeViewRight.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
    }

    // -----------------------------------

    private string _pathXmlLeft;
    private string _pathXmlRight;
    private string _pathXmlResult;

    /// <summary>
    /// Set to true only in Button_Click_OK, when the written result differs from the left file; it
    /// is never reset to false inside this class.
    /// </summary>
    public bool isModification { get; set; }

    /// <summary>
    /// Return Path Xml result
    /// </summary>
    public string pathXmlResult() {
      return _pathXmlResult;
    }

    private TreeViewDualNodeXml _treeViewDualNode;

    private System.Threading.Thread _loopWait;
    private HandleLoopWait _handleLoop;
    /// <summary>
    /// Last node handled by Tree_SelectedItemChanged; selecting the same node again skips the
    /// refocus and scroll.
    /// </summary>
    private DualNodeXml _last = null;
    /// <summary>
    /// Each ScrollViewer is captured on the first ScrollChanged of its tree.
    /// </summary>
    private ScrollViewer _scrollLeft;
    /// <summary>
    /// Last seen extent heights start at 0, so the first layout that has any content counts as a
    /// change.
    /// </summary>
    private double _extendHeightLeft = 0;
    private ScrollViewer _scrollRight;
    private double _extendHeightRight = 0;

    /// <summary>
    /// Before to build Tree we need to know when the generator has finish to Generate
    /// At the end the flat vector will be populate.
    /// </summary>
    private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e) {
      // Both trees share this handler, so updateAllTreeViewItem can run once for each tree when
      // both finish generating.
      ItemContainerGenerator igenerator = sender as ItemContainerGenerator;
      if (igenerator != null) {
        if (igenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated) {
          this.Cursor = System.Windows.Input.Cursors.Arrow;
          _treeViewDualNode.updateAllTreeViewItem();
        }
        if (igenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.GeneratingContainers) {
          this.Cursor = System.Windows.Input.Cursors.Wait;
        }
      }
    }

    // -----------------------

    /// <summary>
    /// Set the reference to this for bindings.
    /// </summary>
    private void initBtn() {
      // Each control binds to this window's properties (NumberDiff, isDiff, isMerge, isPrev,
      // isNext, updateLevel), which re-evaluate when updateEnabledButtons raises PropertyChanged.
      TextNumberDiff.DataContext = this;
      NbLevel.DataContext = this;
      btnNext.DataContext = this;
      btnPrev.DataContext = this;
      btnMergeLeft.DataContext = this;
      btnMergeRight.DataContext = this;
      btnMergeAllRight.DataContext = this;
      btnMergeAllLeft.DataContext = this;

      // set ScrollBar (tTreeView has to be scrolled at the same time)
      ScrollBarTree.VerticalAlignment = VerticalAlignment.Top;
      // Value is a flat node index, so a page moves 10 nodes and an arrow click moves 1.
      ScrollBarTree.LargeChange = 10;
      ScrollBarTree.SmallChange = 1;
    }

    /// <summary>
    /// Construct TreeViewDualNode from ReadXmlNodeToXxx
    /// </summary>
    private void initTreeDual() {
      // One reader is reused, so each open/read/close sequence must finish before the next file is
      // opened. btnCompare calls this again after the paths change, which rebuilds the dual tree.
      ReadXmlToNodeXml readxml = new ReadXmlToNodeXml();

      readxml.openXml(_pathXmlLeft);
      NodeXml node1 = readxml.readXml();
      readxml.closeXml();

      readxml.openXml(_pathXmlRight);
      NodeXml node2 = readxml.readXml();
      readxml.closeXml();

      _treeViewDualNode.buildTreeDualNodeXml(node1, node2, TreeViewLeft, TreeViewRight);

      // Init path information
      updatePathNode();
    }

    /// <summary>
    /// The range 0 to count-1 keeps Value equal to a flat index. Height example: 30 nodes gives
    /// 16*30 = 480; with a 400-high tree it is clamped to 400; with 0 nodes w is 0 and the tree
    /// height is used.
    /// </summary>
    private void updateScrollBar() {
      // set ScrollBar (tTreeView has to be scrolled at the same time)
      ScrollBarTree.Minimum = 0;
      ScrollBarTree.Maximum = _treeViewDualNode.CountFlatNodes() - 1;
      //From documentation ItemHeight = 16.0
      double w = 16 * _treeViewDualNode.CountFlatNodes();
      if (w > TreeViewLeft.ActualHeight || w <= 0) {
        w = TreeViewLeft.ActualHeight;
      }
      ScrollBarTree.Height = w;
    }

    /// <summary>
    /// Load windows. Fill TreeView
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e) {
      populateTreeView();
    }

    /// <summary>
    /// Size has changed. Need to update ScrollBar.
    /// </summary>
    private void Window_SizeChanged(object sender, SizeChangedEventArgs e) {
      updateScrollBar();
    }

    // -----------------------

    /// <summary>
    /// Refresh the TreeViews.
    /// </summary>
    public void AllRefreshTreeView(bool focusRoot = false) {
      // The generator handlers are detached while Items.Refresh regenerates containers, so
      // updateAllTreeViewItem is not triggered during the refresh. Removing a new delegate
      // instance works because delegates compare by target and method.
      this.Cursor = System.Windows.Input.Cursors.Wait;

      TreeViewLeft.ItemContainerGenerator.StatusChanged -= new EventHandler(ItemContainerGenerator_StatusChanged);
      TreeViewRight.ItemContainerGenerator.StatusChanged -= new EventHandler(ItemContainerGenerator_StatusChanged);

      refreshTreeView(TreeViewLeft);
      refreshTreeView(TreeViewRight);

      TreeViewLeft.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
      TreeViewRight.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);

      // focusRoot is used after the view root changes: the root is mapped through DualAllToDual to
      // its flat index and scrolled to. Otherwise the left tree's current selection is kept in
      // view.
      if (focusRoot) {
        int indexRoot = _treeViewDualNode.getIndexFlat(
          _treeViewDualNode.TreeHistoryDualNode.DualAllToDual(_treeViewDualNode.TreeHistoryDualNode.root));
        _treeViewDualNode.FocusViewIndex(indexRoot);
        ScrollBarTree.Value = indexRoot;
      }
      else {
        DualNodeXml node = TreeViewLeft.SelectedItem as DualNodeXml;
        if (node != null && node != null) {
          int index = _treeViewDualNode.getIndexFlat(node);
          _treeViewDualNode.FocusViewIndex(index);
          ScrollBarTree.Value = index;
        }
      }
      this.Cursor = System.Windows.Input.Cursors.Arrow;
    }

    private void refreshTreeView(TreeView tree) {
      tree.Items.Refresh();
      tree.UpdateLayout();
    }

    /// <summary>
    /// tree populate
    /// </summary>
    private void populateTreeView() {
      this.Cursor = System.Windows.Input.Cursors.Wait;

      // Both TreeViews get the same one-item collection, so they list the same DualNodeXml
      // objects.
      ObservableCollection<DualNodeXml> items = new ObservableCollection<DualNodeXml>();
      items.Add(_treeViewDualNode.TreeHistoryDualNode.DualNode);
      TreeViewLeft.ItemsSource = items;
      TreeViewRight.ItemsSource = items;

      // Causing refresh
      AllRefreshTreeView();

      // On init set ScrollBar buttons, EndGenerator() will update it
      updateEnabledButtons();
      updateScrollBar();
      // Initial focus is the last flat index; for example, with 40 visible nodes that is index 39.
      _treeViewDualNode.FocusViewIndex(_treeViewDualNode.CountFlatNodes() - 1);
      this.Cursor = System.Windows.Input.Cursors.Arrow;
    }

    /// <summary>
    /// Shared by both trees. A null NewValue (for example, a selection cleared during a refresh) or
    /// an invalid dual tree returns before anything is focused.
    /// </summary>
    private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
      if (e.NewValue == null) { return; }
      if (_treeViewDualNode.isValid == false) { return; }

      if (sender is TreeView) {
        // PreviewMouseLeftButtonDown contains also button content
        // SelectedItemChanged don't
        DualNodeXml node = e.NewValue as DualNodeXml;
        if (node != null) {
          if (_last != node) {
            _last = node;
            int indexFlat = _treeViewDualNode.getIndexFlat(node);
            _treeViewDualNode.FocusViewIndex(indexFlat);
            ScrollBarTree.Value = indexFlat;
          }
        }
        updateEnabledButtons();
      }
    }

    /// <summary>
    /// The expander ToggleButton in the item template has the DualNodeXml as its DataContext; any
    /// other sender or DataContext yields null.
    /// </summary>
    private DualNodeXml getExpanderItemToDualNodeXml(object obj) {
      DualNodeXml result = null;
      System.Windows.Controls.Primitives.ToggleButton expander;
      expander = obj as System.Windows.Controls.Primitives.ToggleButton;
      if (expander != null) {
        DualNodeXml node = expander.DataContext as DualNodeXml;
        if (node != null) {
          result = node;
        }
      }
      return result;
    }

    /// <summary>
    /// Click on expander button ('+') to expand node onto all Tree
    /// </summary>
    private void Expander_Checked(object sender, RoutedEventArgs e) {
      // The expansion is applied through setExpanded rather than only the clicked container, so
      // both trees stay aligned. Button states are refreshed because navigation depends on the
      // visible nodes.
      if (_treeViewDualNode.isValid) {
        DualNodeXml node = getExpanderItemToDualNodeXml(sender);
        if (node != null) {
          _treeViewDualNode.setExpanded(node, true);
        }
        updateEnabledButtons();
      }
    }

    /// <summary>
    /// Click on expander button ('+') to unexpand node onto all Tree
    /// </summary>
    private void Expander_Unchecked(object sender, RoutedEventArgs e) {
      if (_treeViewDualNode.isValid) {
        DualNodeXml node = getExpanderItemToDualNodeXml(sender);
        if (node != null) {
          _treeViewDualNode.setExpanded(node, false);
        }
        updateEnabledButtons();
      }
    }

    /// <summary>
    /// Button Left or Right pressed. Call MergeDualNodeXml() to do the job
    /// </summary>
    private void btnMerge_Click(object sender, RoutedEventArgs e) {
      // The current flat index is saved before merging because the refresh below changes the
      // ScrollBar range.
      if (_treeViewDualNode.isValid) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        int focus = (int)ScrollBarTree.Value;

        bool doMerge = false;
        bool isOrigin = false;
        // Merge-left acts on the right tree's selection with false; merge-right acts on the left
        // tree's selection with true. With no selection, nothing is merged or refreshed.
        if (sender == btnMergeLeft) {
          DualNodeXml nodeRight = TreeViewRight.SelectedItem as DualNodeXml;
          if (nodeRight != null) {
            doMerge = true;
            isOrigin = _treeViewDualNode.MergeDualNodeXml(nodeRight, false);
          }
        }
        else if (sender == btnMergeRight) {
          DualNodeXml nodeLeft = TreeViewLeft.SelectedItem as DualNodeXml;
          if (nodeLeft != null) {
            doMerge = true;
            isOrigin = _treeViewDualNode.MergeDualNodeXml(nodeLeft, true);
          }
        }

        if (doMerge) {
          AllRefreshTreeView();
          updateScrollBar();
          updateEnabledButtons();

          // Only when MergeDualNodeXml returns true are all nodes expanded and the saved position
          // restored.
          if (isOrigin) {
            _treeViewDualNode.setExpandedAll(true);
            // Clamp example: focus 50 with 40 nodes after the merge becomes 39.
            if (focus >= _treeViewDualNode.CountFlatNodes()) {
              focus = _treeViewDualNode.CountFlatNodes() - 1;
            }
            ScrollBarTree.Value = focus;
            _treeViewDualNode.FocusViewIndex((int)ScrollBarTree.Value);
          }
        }
        this.Cursor = System.Windows.Input.Cursors.Arrow;
      }
    }

    /// <summary>
    /// Button Merge All Left or Right pressed.
    /// </summary>
    private void btnMergeAll_Click(object sender, RoutedEventArgs e) {
      // The loop ends only when firstDiff returns null, so each MergeDualNodeXml call has to
      // resolve the difference it is given. The trees are refreshed once after all the merges.
      if (_treeViewDualNode.isValid) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        DualNodeXml node = _treeViewDualNode.firstDiff();
        while (node != null) {
          if (sender == btnMergeAllRight) {
            _treeViewDualNode.MergeDualNodeXml(node, true);
          }
          else if (sender == btnMergeAllLeft) {
            _treeViewDualNode.MergeDualNodeXml(node, false);
          }
          node = _treeViewDualNode.firstDiff();
        }
        updateEnabledButtons();
        AllRefreshTreeView();
        updateScrollBar();
        this.Cursor = System.Windows.Input.Cursors.Arrow;
      }
    }

    /// <summary>
    /// Button Next pressed. Find next modification.
    /// Search modification from <node> wrap by focusView (leftTree)
    /// </summary>
    private void btnNext_Click(object sender, RoutedEventArgs e) {
      // The search starts from the left tree's selection; with no selection, the parameterless
      // overload is used. The resulting node is focused, and the ScrollBar is set to the same flat
      // index to stay in sync.
      DualNodeXml node = null;
      DualNodeXml nodeLeft = TreeViewLeft.SelectedItem as DualNodeXml;
      if (nodeLeft != null) {
        node = _treeViewDualNode.nextDiff(nodeLeft);
      }
      else {
        node = _treeViewDualNode.nextDiff();
      }
      int indexFlat = _treeViewDualNode.getIndexFlat(node);
      _treeViewDualNode.FocusViewIndex(indexFlat);
      ScrollBarTree.Value = indexFlat;
    }

    /// <summary>
    /// Button Prev pressed. Find previous modification.
    /// Search modification from <node> wrap by focusView (leftTree)
    /// </summary>
    private void btnPrev_Click(object sender, RoutedEventArgs e) {
      // Mirror of btnNext_Click using prevDiff.
      DualNodeXml node = null;
      DualNodeXml nodeLeft = TreeViewLeft.SelectedItem as DualNodeXml;
      if (nodeLeft != null) {
        node = _treeViewDualNode.prevDiff(nodeLeft);
      }
      else {
        node = _treeViewDualNode.prevDiff();
      }
      int indexFlat = _treeViewDualNode.getIndexFlat(node);
      _treeViewDualNode.FocusViewIndex(indexFlat);
      ScrollBarTree.Value = indexFlat;
    }

    /// <summary>
    /// Button Expand / Collapse all pressed
    /// </summary>
    private void btnExpandCollapse_Click(object sender, RoutedEventArgs e) {
      // After changing expansion, both trees are refreshed so their containers match the new
      // state.
      if (sender == btnExpand) {
        _treeViewDualNode.setExpandedAll(true);
      }
      else if (sender == btnCollapse) {
        _treeViewDualNode.setExpandedAll(false);
      }
      updateEnabledButtons();
      AllRefreshTreeView();
    }

    /// <summary>
    /// Button Expand / Collapse level pressed
    /// </summary>
    private void btnExpandCollapseLevel_Click(object sender, RoutedEventArgs e) {
      // Example: Level 2 becomes 3 on expand; collapse stops at 0 because of the Level > 0 guard.
      // Only the bound state is refreshed here, not the trees.
      if (sender == btnExpandLevel) {
        _treeViewDualNode.setExpandlevel(_treeViewDualNode.Level + 1);
      }
      else if (sender == btnCollapseLevel && _treeViewDualNode.Level > 0) {
        _treeViewDualNode.setExpandlevel(_treeViewDualNode.Level - 1);
      }
      updateEnabledButtons();
    }

    /// <summary>
    /// These names must match the bound property names exactly; all of them are raised so every
    /// bound control re-queries its state.
    /// </summary>
    private void updateEnabledButtons() {
      OnPropertyChanged("NumberDiff");
      OnPropertyChanged("isDiff");
      OnPropertyChanged("isMerge");
      OnPropertyChanged("isPrev");
      OnPropertyChanged("isNext");
      OnPropertyChanged("updateLevel");
    }

    /// <summary>
    /// Buttons left or right merge disabled if node item is same origin tree and file
    /// </summary>
    public bool isMerge {
      // Reads the left tree's selection; merging is enabled for any node whose Tag is not Same and
      // disabled when nothing is selected.
      get {
        bool result = false;
        DualNodeXml node = TreeViewLeft.SelectedItem as DualNodeXml;
        if (node != null) {
          if (node.Tag != TagNodeXml.Same) {
            result = true;
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Buttons Next Prev Merge Right Left Disable if no modification
    /// </summary>
    public bool isDiff {
      get {
        if (_treeViewDualNode.isValid == false) { return false; }
        // False when the dual tree is invalid or has no differences.
        return _treeViewDualNode.NumberDiff > 0 ? true : false;
      }
    }

    /// <summary>
    /// Number of Difference in Label
    /// </summary>
    public int NumberDiff {
      get {
        if (_treeViewDualNode.isValid == false) { return 0; }
        return _treeViewDualNode.NumberDiff;
      }
    }

    /// <summary>
    /// Buttons Next Disable if TreeItem is lastDiff
    /// </summary>
    public bool isNext {
      get {
        bool result = false;
        // Compares flat indexes: with the selection at 5 and lastDiff at 12, Next is enabled; at
        // 12 or beyond, it is disabled.
        if (_treeViewDualNode.isValid == true && _treeViewDualNode.NumberDiff > 0) {
          DualNodeXml node = TreeViewLeft.SelectedItem as DualNodeXml;
          if (node != null) {
            if (_treeViewDualNode.getIndexFlat(node) < this._treeViewDualNode.getIndexFlat(this._treeViewDualNode.lastDiff())) {
              result = true;
            }
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Buttons Prev Disable if TreeItem is firstDiff
    /// </summary>
    public bool isPrev {
      get {
        bool result = false;
        if (_treeViewDualNode.isValid == true && _treeViewDualNode.NumberDiff > 0) {
          DualNodeXml node = TreeViewLeft.SelectedItem as DualNodeXml;
          if (node != null) {
            // Example: with firstDiff at 3, Prev is enabled only for selections at index 4 or
            // later.
            if (_treeViewDualNode.getIndexFlat(node) > this._treeViewDualNode.getIndexFlat(this._treeViewDualNode.firstDiff())) {
              result = true;
            }
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Level bound for the NbLevel display; 0 while the dual tree is invalid.
    /// </summary>
    public int updateLevel {
      get {
        int result = 0;
        if (_treeViewDualNode.isValid) {
          result = _treeViewDualNode.Level;
        }
        return result;
      }
    }

    // ------ INotifyPropertyChanged interface methods --------
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Only invokes the event when there are subscribers.
    /// </summary>
    public void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// TreeView scrolled synchronized with ScrollBar Event Scroll (user interact with TreeView or ScrollBar)
    /// Do not trigger ScrollBar Value Changed. Because ScrollBar value Changed is trigger only
    /// if ScrollBar Event Scroll or TreeView or Button expander (expand/Collapse) is call.
    /// </summary>
    private void ScrollBarTree_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e) {
      // Trigger only when user use ScrollBar
      if (e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.LargeDecrement ||
        e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.LargeIncrement) {
        // Page and arrow clicks focus the new index immediately.
        _treeViewDualNode.FocusViewIndex((int)ScrollBarTree.Value);
      }
      else if (e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.SmallDecrement ||
        e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.SmallIncrement) {
        _treeViewDualNode.FocusViewIndex((int)ScrollBarTree.Value);
      }
      else if (e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.ThumbTrack) {
        // While the thumb is dragged, only the cursor changes, so the trees are not refocused on
        // every step; EndScroll focuses the final value.
        this.Cursor = System.Windows.Input.Cursors.Hand;
      }
      else if (e.ScrollEventType == System.Windows.Controls.Primitives.ScrollEventType.EndScroll) {
        // On end TreeView is focused
        _treeViewDualNode.FocusViewIndex((int)ScrollBarTree.Value);
        this.Cursor = System.Windows.Input.Cursors.Arrow;
      }
    }

    /// <summary>
    /// ScrollBar is updated when tree scrolled or tree ScrollViewer extent size changed
    /// </summary>
    private void TreeView_ScrollViewerChanged(object sender, ScrollChangedEventArgs e) {
      // OriginalSource is the ScrollViewer inside the TreeView. Each one is hooked to
      // LayoutUpdated once, because the field stays set afterwards.
      if (_treeViewDualNode.isValid) {
        ScrollViewer scroll = e.OriginalSource as ScrollViewer;
        if (scroll != null) {
          if (sender == TreeViewLeft) {
            if (_scrollLeft == null) {
              _scrollLeft = scroll;
              _scrollLeft.LayoutUpdated += _scroll_LayoutUpdated;
            }
          }
          else if (sender == TreeViewRight) {
            if (_scrollRight == null) {
              _scrollRight = scroll;
              _scrollRight.LayoutUpdated += _scroll_LayoutUpdated;
            }
          }
        }
      }
    }

    /// <summary>
    /// Extent size changed. Don't call SynchorizeFlatFocusView. In case of focused on a item 
    /// and ColpaseAll item, and focus view disappear.
    /// </summary>
    private void _scroll_LayoutUpdated(object sender, EventArgs e) {
      // Acts only after both ScrollViewers are known. A change in extent height means the number
      // of shown items changed; resumeTread can run twice in one pass when both trees change.
      if (_scrollLeft != null && _scrollRight != null) {
        if (_scrollLeft.ExtentHeight != _extendHeightLeft) {
          _extendHeightLeft = _scrollLeft.ExtentHeight;
          resumeTread();
        }
        if (_scrollRight.ExtentHeight != _extendHeightRight) {
          _extendHeightRight = _scrollRight.ExtentHeight;
          resumeTread();
        }
      }
    }

    /// <summary>
    /// Restart Watcher Thread
    /// </summary>
    public void resumeTread() {

      // relaunch is called before any start. A thread that has never run is started; a finished
      // thread is replaced, because a Thread cannot be restarted once Stopped. A thread that is
      // still running is left as it is.
      _handleLoop.relaunch();

      if (_loopWait.ThreadState == System.Threading.ThreadState.Unstarted) {
        _loopWait.Start();
      }
      if (_loopWait.ThreadState == System.Threading.ThreadState.Stopped) {
        _loopWait = new System.Threading.Thread(_handleLoop.ThreadLoop);
        _loopWait.Start();
      }
    }

    /// <summary>
    /// Set Focus on TreeView. Call by CallBack End of WatcherTread
    /// </summary>
    public void EndGenerator() {
      // Refocuses both trees on the flat index currently held by the ScrollBar.
      _treeViewDualNode.FocusViewIndex((int)ScrollBarTree.Value);
    }

    // -----------------------
    System.Diagnostics.Process _processWinMerge;

    /// <summary>
    /// Service to find path location of a program.
    /// </summary>
    public string GetApplicationPath(string appname) {
      // Looks up HKLM App Paths\<appname>. Its Path value is a directory joined with appname, for
      // example C:\Tools plus WinMergeU.exe gives C:\Tools\WinMergeU.exe. Otherwise the key's
      // default value is taken as the full path. A missing key or missing values return an empty
      // string.
      using (Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, "")) {
        using (Microsoft.Win32.RegistryKey applicationRegKey = localKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + appname)) {
          if (applicationRegKey == null)
            return ""; // Not installed

          object applicationPath = applicationRegKey.GetValue("Path");
          if (applicationPath != null) {
            return System.IO.Path.Combine((string)applicationPath, appname);
          }

          applicationPath = applicationRegKey.GetValue("");
          if (applicationPath != null) {
            return (string)applicationPath;
          }
        }
      }
      return ""; // not found
    }

    /// <summary>
    /// Start WinMerge html file.
    /// </summary>
    private void btnWinMerge_Click(object sender, RoutedEventArgs e) {
      string winMerge = GetApplicationPath("WinMergeU.exe");
      if (winMerge != "") {         
        var startInfo = new System.Diagnostics.ProcessStartInfo();
        startInfo.CreateNoWindow = true;
        startInfo.UseShellExecute = false;
        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
        startInfo.FileName = winMerge;
        // Quotes are stripped from each path and each path is wrapped in quotes, so paths with
        // spaces stay single arguments; a null path becomes an empty quoted argument.
        startInfo.Arguments = "\"" + (_pathXmlLeft ?? "").Replace("\"", "") + "\" \"" + (_pathXmlRight ?? "").Replace("\"", "") + "\"";
        try {
          _processWinMerge = System.Diagnostics.Process.Start(startInfo);
        }
        catch (Exception) {
          System.Windows.MessageBox.Show("Problem at launch " + winMerge, "WinMergeU", MessageBoxButton.OK, MessageBoxImage.Error);
        }
      }
      else {
        System.Windows.MessageBox.Show("Missing WinMergeU.exe", "WinMergeU", MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    /// <summary>
    /// Write TreeView from Left to file.
    /// </summary>
    private void Button_Click_OK(object sender, RoutedEventArgs e) {
      // Writes the merged tree to the result path, then rereads both the left file and the result
      // through the same reader. Both sides go through the same reading before Equals compares
      // them.
      NodeXmlToWriteXml writexml = new NodeXmlToWriteXml();
      writexml.createXml(_pathXmlResult);
      NodeXml node = _treeViewDualNode.createResult();
      writexml.writeXml(node);

      // Compare result.xml with the original to detect a modification
      ReadXmlToNodeXml readxml = new ReadXmlToNodeXml();
      readxml.openXml(_pathXmlLeft);
      NodeXml node1 = readxml.readXml();
      readxml.closeXml();

      readxml.openXml(_pathXmlResult);
      NodeXml node2 = readxml.readXml();
      readxml.closeXml();

      if (node1.Equals(node2, true) == false) {
        isModification = true;
      }

      // Setting DialogResult true makes ShowDialog return true. Cancel only calls Close, so
      // ShowDialog returns false.
      this.DialogResult = true;
      this.Close();
    }

    /// <summary>
    /// Close Dialog.
    /// </summary>
    private void Button_Click_Cancel(object sender, RoutedEventArgs e) {
      Close();
    }

    // ----------- Load Xml ---------
    private void btnOpenBase_Click(object sender, RoutedEventArgs e) {
      // The open buttons only store the chosen path; btnCompare rebuilds the trees. A cancelled
      // file dialog stores an empty string.
      _pathXmlLeft = openReadXml();
    }

    private void btnOpenFile_Click(object sender, RoutedEventArgs e) {
      _pathXmlRight = openReadXml();
    }

    private void btnCompare_Click(object sender, RoutedEventArgs e) {
      // Both paths must be non-empty; the dual tree is then rebuilt from the files and rebound.
      if (_pathXmlLeft != "" && _pathXmlRight != "") {
        initTreeDual();
        populateTreeView();
      }
    }

    private string openReadXml() {
      Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
      dlg.Filter = "XML Files (*.xml)|*.xml";
      dlg.FilterIndex = 2;
      dlg.RestoreDirectory = true;

      if (dlg.ShowDialog().Value) {
        return dlg.FileName;
      }
      return "";
    }

    // ---------------------
    private void btnCheck_Click(object sender, RoutedEventArgs e) {
      if (_treeViewDualNode.isValid) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        // While the diff-only view is on, the view, parent and children buttons are disabled and
        // re-enabled when it is turned off.
        if (btnCheck.IsChecked.Value) {
          btnView.IsEnabled = false;
          btnParentUp.IsEnabled = false;
          btnChildren.IsEnabled = false;
        }
        else {
          btnView.IsEnabled = true;
          btnParentUp.IsEnabled = true;
          btnChildren.IsEnabled = true;
        }
        _treeViewDualNode.DiffView(btnCheck.IsChecked.Value);
        updateEnabledButtons();
        updateScrollBar();
        this.Cursor = System.Windows.Input.Cursors.Arrow;
        // The trees are refreshed last, after the cursor is already reset.
        AllRefreshTreeView();
      }
    }

    private void btnView_Click(object sender, RoutedEventArgs e) {
      DualNodeXml node = TreeViewLeft.SelectedItem as DualNodeXml;
      if (node != null) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        // Makes the selected node the view root, so the path label and child list are rebuilt and
        // the trees refocus on the new root.
        _treeViewDualNode.NodeView(node);
        updateEnabledButtons();
        updatePathNode();
        updateScrollBar();
        this.Cursor = System.Windows.Input.Cursors.Arrow;
        AllRefreshTreeView(true);
      }
    }

    private void btnViewOrig_Click(object sender, RoutedEventArgs e) {
      if (_treeViewDualNode.isValid) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        // Returning to the original view clears both toggles and re-enables the navigation buttons
        // that diff-only mode disables.
        btnViewComment.IsChecked = false;
        btnCheck.IsChecked = false;
        btnView.IsEnabled = true;
        btnParentUp.IsEnabled = true;
        btnChildren.IsEnabled = true;
        _treeViewDualNode.NodeOriginal();
        updateEnabledButtons();
        updatePathNode();
        updateScrollBar();
        this.Cursor = System.Windows.Input.Cursors.Arrow;
        AllRefreshTreeView();
      }
    }

    private void btnViewComment_Click(object sender, RoutedEventArgs e) {
      if (_treeViewDualNode.isValid) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        btnCheck.IsChecked = false;
        btnView.IsEnabled = true;
        btnParentUp.IsEnabled = true;
        btnChildren.IsEnabled = true;
        // The comment view clears the diff-only toggle first, so the two modes are not both
        // checked.
        _treeViewDualNode.CommentView((bool)btnViewComment.IsChecked);
        updateEnabledButtons();
        updatePathNode();
        updateScrollBar();
        this.Cursor = System.Windows.Input.Cursors.Arrow;
        AllRefreshTreeView();
      }
    }

    private void btnParentUp_Click(object sender, RoutedEventArgs e) {      
      this.Cursor = System.Windows.Input.Cursors.Wait;
      _treeViewDualNode.NodeViewParent();
      updateEnabledButtons();
      updatePathNode();
      updateScrollBar();
      this.Cursor = System.Windows.Input.Cursors.Arrow;
      AllRefreshTreeView(true);
    }

    /// <summary>
    /// Show the child path selected in the ComboBox as root.
    /// </summary>    
    private void btnChildren_Click(object sender, RoutedEventArgs e) {
      // The ComboBox index follows the order of getChildrenRootPath, which is the value passed to
      // NodeViewChildren; -1 means nothing is selected.
      var index = listPath.SelectedIndex;
      if (index != -1) {
        this.Cursor = System.Windows.Input.Cursors.Wait;
        _treeViewDualNode.NodeViewChildren(index);
        updateEnabledButtons();
        updatePathNode();
        updateScrollBar();
        this.Cursor = System.Windows.Input.Cursors.Arrow;
        AllRefreshTreeView(true);
      }
    }

    /// <summary>
    /// update path node location of the root.
    /// </summary>
    private void updatePathNode() {
      string path = _treeViewDualNode.getRootPath();
      // A 30-character path shows as "..." plus its last 20 characters; the tooltip keeps the full
      // path.
      if (path.Length > 20) { path = @"..." + path.Substring(path.Length - 20); }
      PathNode.Content = path;
      PathNode.ToolTip = _treeViewDualNode.getRootPath();

      var items = _treeViewDualNode.getChildrenRootPath();
      listPath.Items.Clear();
      for (int i = 0; i < items.Count; ++i) {
        var comboBoxItem = new System.Windows.Controls.ComboBoxItem();
        comboBoxItem.Content = items[i];
        comboBoxItem.FontSize = PathNode.FontSize;
        comboBoxItem.VerticalAlignment = VerticalAlignment.Center;
        comboBoxItem.HorizontalAlignment = HorizontalAlignment.Left;
        comboBoxItem.FontWeight = FontWeights.Regular;
        listPath.Items.Add(comboBoxItem);
      }
      // The first child is preselected so that Children works without the user picking an entry.
      if (listPath.Items.Count > 0) {
        listPath.SelectedItem = listPath.Items[0];
      }
    }
  }
}
