/*
 * A WinForms user control that shows form language texts and their groups in a read-only grid and
 * hands navigation and editing to an HN_Manager. Each row is built by RefreshDataObject from an
 * edited object, and the object itself is kept in the hidden "Object" column (grid column 0, table
 * column 2), so rows are matched back to objects with ==. Sorting always puts TypeObject first, so
 * groups ("1") stay above texts ("2"). Enter, double-click and name lookup all select the matching
 * tree node first and then call Manager.EditCurrentObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet.Translation;
using Presentation.Winforms.CustomControls;
using Presentation.Winforms.Forms;
using Presentation.Winforms.Translation;
using L_EClasses;
using LM_ECore;
using DevComponents.DotNetBar;

namespace Ccs
{
  public class Dlg_WU_FormLanguageTextList : UserControl, IDlg_WU_ManagedAncestorList
  {

    public
    virtual void RefreshGrid()
    {
      // Grid column 3 is the Code column bound to "Name". SetSortStatement toggles direction, so
      // each call flips between ascending and descending instead of just reapplying the current
      // order.
      SetSortStatement(GetListView().Columns[3]);
    }

    private
    void DisposeManagedResources()
    {
      // Disposes the component container if there is one, then runs the unmanaged step, which does
      // nothing.
      IContainer components = _components;
      if (components != null) {
        components.Dispose();
      }
      DisposeUnmanagedResources();
    }

    private
    void DisposeUnmanagedResources()
    {
    }

    public
    virtual void DeleteRow(HN_EditedObject selectedObject)
    {
      // Column 2 of _table is "Object", the hidden column that holds the edited object reference.
      DeleteCurrentRow(_table, selectedObject, 2);
    }


    public
    virtual void RefreshDataObject(DataRow dataRow, HN_EditedObject selectedObject)
    {
      // A group gets TypeObject "1" and a text gets "2". Sorting on this string keeps groups above
      // texts. Every non-group object must be an HN_FormLanguageText, or the cast throws.
      if (selectedObject.TypeObject != CCS_pt_type.pt_formLanguageTextGroup) {
        HN_FormLanguageText formLanguageText = (HN_FormLanguageText)(selectedObject);
        dataRow["TypeObject"] = "2";
        if (formLanguageText.IsWYSIWYGReport) {
          dataRow["Image"] = WYSIWYGReportImage;
        }
        else {
          dataRow["Image"] = ImagePermanentData;
        }
        dataRow["Name"] = selectedObject.Code;
        dataRow["Description"] = selectedObject.Description;
        dataRow["Object"] = selectedObject;
      }
      else {
        HN_Group group = (HN_Group)(selectedObject);
        dataRow["TypeObject"] = "1";
        dataRow["Image"] = ImageGroup;
        dataRow["Name"] = group.Code;
        dataRow["Description"] = group.Description;
        dataRow["Object"] = group;
      }
    }


    public
    virtual void RefreshList(HN_EditedObject selectedObject)
    {
      RefreshDataInList(_table, selectedObject, 2);
    }


    public
    virtual void InsertObject(HN_EditedObject currentObject)
    {
      // The row is filled before it is added, so it joins the table complete. Its place in the
      // grid comes from the DefaultView sort.
      DataRow dataRow = _table.NewRow();
      RefreshDataObject(dataRow, currentObject);
      _table.Rows.Add(dataRow);
    }

    public
    virtual void UnSelectRows()
    {
      GetListView().ClearSelection();
    }

    public
    virtual void EditByEnter(string aCode)
    {
      HN_EditedObject editObject;
      int j;
      // The grid is bound to DefaultView, so view index i is also grid row i. The loop stops at
      // the first code that matches exactly.
      j = _dataSet.Tables[0].Rows.Count;
      UnSelectRows();
      for (int i = 0; i < j; i++) {
        string code = (string)_dataSet.Tables[0].DefaultView[i]["Name"];
        if (aCode == code) {
          GetListView().Rows[i].Selected = true;
          CheckTreeViewCurrentObjectList(GetListView());
          Manager.EditCurrentObject();
          return;
        }
      }
      // If the code is not in the list, it is looked up in the manager's current list. Selecting
      // its node refreshes the list view before editing.
      editObject = Manager.CurrentList[aCode];
      if (editObject != null) {
        Manager.SelectNodeAndRefreshListView(editObject);
        Manager.EditCurrentObject();
      }
    }


    public
    virtual DataGridView GetListView()
    {
      return _dataGridView;
    }


    public
    virtual void CheckMenu()
    {
      // Only works when Manager.DlgMain is a Dlg_WF_Main. It copies the tree view's popup items
      // into this grid's context menu.
      Dlg_WF_Main main = (Dlg_WF_Main)(Manager.DlgMain);
      DevComponents.DotNetBar.ButtonItem popupMenu = main.PopUpMenuTreeView;
      main.CopyMenuItems(_contextMenuButton, popupMenu, false, true);
    }

    public
    virtual HN_TreeNode CurrentNode {
      get {
        return _currentNode;
      }

      set {
        _currentNode = value;
      }
    }

    public
    virtual void E_SearchData_TextChanged(string aCode, BindingList<CcsAutoCompleteTextBoxItem> List, ImageList imageList)
    {
      // Empty text clears the selection and adds no suggestions.
      if (aCode == "") {
        UnSelectRows();
      }
      else if (Manager != null) {
        UnSelectRows();
        // One icon is appended on every call, and all suggestions from this call share its index.
        imageList.Images.Add(Manager.PermanentDataIconList[
            HN_PermanentDataListItem.PermanentDataItemList.IconByID(
            CCS_pt_type.pt_formLanguageText)]);
        int imageIndex = imageList.Images.Count - 1;
        int firstSelectedRow = -1;
        int numberOfRows = _dataSet.Tables[0].Rows.Count;
        for (int i = 0; i < numberOfRows; i++) {
          string description = string.Empty;
          string code = (string)_dataSet.Tables[0].DefaultView[i]["Name"];
          string flanguageTextDescription = (string)_dataSet.Tables[0].DefaultView[i]["Description"];
          // The code is tested first. The description is tested only when the code does not match,
          // so a code match leaves the description empty. Example with "abc": code "XABC1" gives
          // "XABC1 " with a trailing space, and code "Z9" with description "about abc" gives "Z9
          // about abc".
          if (code.IndexOf(aCode, StringComparison.OrdinalIgnoreCase) == -1) {
            if (flanguageTextDescription.IndexOf(aCode, StringComparison.OrdinalIgnoreCase) == -1) {
              continue;
            }
            description = flanguageTextDescription;
          }
          GetListView().Rows[i].Selected = true;
          description = code + " " + description;
          CcsAutoCompleteTextBoxItem item = new CcsAutoCompleteTextBoxItem(code, description, imageIndex, false);
          List.Add(item);
          // Keeps the index of the first matching row, so the grid scrolls to the topmost match.
          firstSelectedRow = (firstSelectedRow == -1) ? (i) : (firstSelectedRow);
        }
        if (GetListView().SelectedRows.Count > 0) {
          GetListView().FirstDisplayedScrollingRowIndex = firstSelectedRow;
        }
      }
    }


    public
    virtual void DeleteCurrentRow(DataTable table, HN_EditedObject selectedObject, int column)
    {
      int count;
      DataRow currentRow;
      // Walks table.Rows in insertion order and removes only the first row whose object matches.
      count = table.DefaultView.Count;
      for (int i = 0; i < count; i++) {
        currentRow = table.Rows[i];
        if (selectedObject == (HN_EditedObject)currentRow[column]) {
          table.Rows.Remove(currentRow);
          break;
        }
      }
    }


    public
    virtual void RefreshDataInList(DataTable table, HN_EditedObject selectedObject, int column)
    {
      int count;
      DataRow currentRow;
      count = table.DefaultView.Count;
      for (int i = 0; i < count; i++) {
        currentRow = table.Rows[i];
        // Rewrites the matched row in place. No new row is added if nothing matches.
        if (selectedObject == (HN_EditedObject)currentRow[column]) {
          RefreshDataObject(currentRow, selectedObject);
          break;
        }
      }
    }


    public
    virtual bool FindRowObject(HN_EditedObject currentObject, DataGridView dataGridView)
    {
      // Returns false only for null. Otherwise it returns true whether or not a row matched.
      if (currentObject == null) {
        return false;
      }
      int i;
      int numberofRows;
      numberofRows = dataGridView.Rows.Count;
      i = 0;
      if (0 < numberofRows) {
        do {
          // Every match clears the other selections and scrolls to its row, so the last match is
          // the one left selected.
          if (currentObject == (HN_EditedObject)dataGridView.Rows[i].Cells[0].Value) {
            UnSelectRows();
            dataGridView.Rows[i].Selected = true;
            dataGridView.FirstDisplayedScrollingRowIndex = i;
          }
          i = i + 1;
        } while (i < numberofRows);
      }

      return true;
    }

    public
    virtual void InsertFormInPanel()
    {
      Panel tempPanel = Manager.PanelEditListContainer;
      // If the manager's panel has changed, the old panel is emptied first so this control is not
      // left in two hosts.
      if (tempPanel != _splitContainer) {
        if (_splitContainer != null) {
          _splitContainer.Controls.Clear();
        }
        _splitContainer = tempPanel;
      }

      if (_splitContainer != null) {
        _splitContainer.Controls.Clear();
        _splitContainer.Controls.Add(this);
        if (!_doNotOverrideSplitContainerSize) {
          // The host panel's size is copied unless NoOverrideSplitContainerSize is true.
          Size = _splitContainer.Size;
        }
        Dock = DockStyle.Fill;
      }
    }


    public
    virtual void RebuildList(HN_List currentList)
    {
    }

    public
    virtual bool CheckValidityOfDialogInputData()
    {
      return true;
    }


    public
    virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
    {
    }

    public
    Image ImageGroup {
      get {
        return _groupImage;
      }
    }

    public
    Image ImagePermanentData {
      get {
        return _permanentDataImage;
      }
    }

    public
    Image WYSIWYGReportImage {
      get {
        return _wysiwygReportImage;
      }
    }

    public
    virtual bool NoOverrideSplitContainerSize {
      get {
        return _doNotOverrideSplitContainerSize;
      }

      set {
        _doNotOverrideSplitContainerSize = value;
        // Setting true drops the minimum size so the control can shrink to fit its host.
        if (value) {
          MinimumSize = new Size(0, 0);
          Dock = DockStyle.Fill;
        }
      }

    }

    public
    virtual Panel SpliterContainer {
      get {
        return _splitContainer;
      }

      set {
        _splitContainer = value;
      }

    }

    public
    virtual HN_Manager Manager {
      get {
        return _manager;
      }

      set {
        _manager = value;
      }
    }

    public
    virtual bool IsFormInPanel {
      get {
        bool temp = false;
        if (_splitContainer != null) {
          _splitContainer.Controls.IndexOf(this);
          // True only when this control is a child of the current panel. Without a panel it stays
          // false.
          temp = Convert.ToBoolean((
              ((_splitContainer.Controls.IndexOf(this) == -1)) ? (
                  0
                  ) : (1))
              );
        }

        return temp;
      }

    }

    HN_Manager _manager;
    /// <summary>
    /// Starts at -1 and is set on the first painted cell whose column index is above 0. See
    /// OnTableCellPainting.
    /// </summary>
    int _colorColumnIndex;
    bool _isEvent;
    bool _doNotOverrideSplitContainerSize;
    HN_TreeNode _currentNode;
    ContextMenuBar _contextMenuBar;
    ButtonItem _contextMenuButton;
    DataGridView _dataGridView;
    Panel _splitContainer;
    Image _groupImage;
    Image _permanentDataImage;
    Image _wysiwygReportImage;
    DataGridViewTextBoxColumn _objectDataGridViewTextBoxColumn;
    DataGridViewTextBoxColumn _typeObjectDataGridViewTextBoxColumn;
    DataGridViewImageColumn _imageDataGridViewTextBoxColumn;
    DataGridViewTextBoxColumn _nameDataGridViewTextBoxColumn;
    DataGridViewImageColumn _statusDataGridViewTextBoxColumn;
    DataGridViewTextBoxColumn _descriptionDataGridViewTextBoxColumn;
    Image _dataLockedImage;
    public System.Data.DataColumn _dataColumn1;
    public System.Data.DataColumn _dataColumn2;
    public System.Data.DataColumn _dataColumn3;
    public System.Data.DataColumn _dataColumn4;
    public System.Data.DataColumn _dataColumn5;
    public System.Data.DataColumn _dataColumn6;
    public System.Windows.Forms.Panel _dataGridViewPanel;
    public System.Windows.Forms.Button _backButton;
    /// <summary>
    /// Holds the single table _table. Code that reads Tables[0] is working on that same table.
    /// </summary>
    public System.Data.DataSet _dataSet;
    public System.Data.DataTable _table;
    public System.ComponentModel.IContainer _components;
    private
    void OnBackButtonClick(object sender, EventArgs e)
    {
      HN_EditedObject list;
      // Uses the row when exactly one is selected. Otherwise it falls back to the manager's
      // current edited object.
      if (GetListView().SelectedRows.Count == 1) {
        list = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;
      }
      else {
        list = Manager.CurrentEditedObject;
      }
      if (list != null) {
        HN_TreeNode searchNode = null;
        // For a group the current node is the target. For a text the object is looked up among the
        // current node's children, so _currentNode must be set.
        if (list.TypeObject == CCS_pt_type.pt_formLanguageTextGroup) {
          searchNode = _currentNode;
        }
        else {
          searchNode = Manager.SearchNode(_currentNode.Nodes, list, null);
        }
        Manager.ClickOnPreviousNode(searchNode);
      }
    }
    private
    void OnFormLoad(object sender, EventArgs e)
    {
    }
    private
    void OnGridViewListSelectionChanged(object sender, EventArgs e)
    {
      // Only a single-row selection made while the grid has focus clears the tree's selection.
      // Selections set from code while the grid is unfocused leave the tree alone.
      if (GetListView().Focused && GetListView().SelectedRows.Count == 1) {
        Manager.DeselectAllNodes(true);
      }
    }
    private
    void OnTableColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      SetSortStatement(GetListView().Columns[e.ColumnIndex]);
    }
    private
    void OnTableKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Enter) {
        EditObject();
        // Stops the grid's own Enter handling, which would move to the next row after the edit
        // starts.
        e.SuppressKeyPress = true;
      }
    }
    private
    void OnEditMenuItemDoubleClick(object sender, EventArgs e)
    {
      GetListView();
      Point screenPoint = Control.MousePosition;
      // The grid and its panel both sit at (0,0), so control coordinates equal grid coordinates. A
      // header double-click hits row -1 and does not edit.
      Point clientPoint = PointToClient(screenPoint);

      if (GetListView().HitTest(clientPoint.X, clientPoint.Y).RowIndex > -1) {
        EditObject();
      }
    }
    private
    void OnTableCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      // Whichever column above 0 is painted first becomes the only column this handler recolours.
      if (_colorColumnIndex == -1 && e.ColumnIndex > 0) {
        _colorColumnIndex = e.ColumnIndex;
      }
      if (e.RowIndex > -1 && e.ColumnIndex == _colorColumnIndex) {
        HN_EditedObject fromHList = 
									(HN_EditedObject)GetListView().Rows[e.RowIndex].Cells[0].Value;
        if (fromHList != null && fromHList.TypeObject == CCS_pt_type.pt_formLanguageTextGroup) {
          // Group rows get their text colour set to the background colour, so the text in that
          // column is not visible, selected or not.
          e.CellStyle.ForeColor = e.CellStyle.BackColor;
          e.CellStyle.SelectionForeColor = e.CellStyle.SelectionBackColor;
        }
      }
    }
    private
    void OnContextMenuPopupOpen(object sender, PopupOpenEventArgs e)
    {
      Manager.CheckPopUpMenu();
      CheckMenu();
    }
    void SetSortStatement(DataGridViewColumn newColumn)
    {
      // Columns marked NotSortable, such as the hidden Object and TypeObject columns, are ignored.
      if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable) {
        return;
      }
      HN_EditedObject selectedNode = null;
      if (GetListView().SelectedRows.Count >= 1) {
        selectedNode = (HN_EditedObject)GetListView().SelectedRows[0].Cells[0].Value;
      }
      // Ascending switches to descending, and anything else switches to ascending. Clicking Code
      // twice gives "TypeObject, Name ASC" and then "TypeObject, Name DESC". TypeObject stays
      // ascending in both cases.
      if (newColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending) {
        _dataSet.Tables[0].DefaultView.Sort = ("TypeObject" + ", " + newColumn.DataPropertyName + " DESC");
        // Reassigning DataSource rebinds the grid and loses the selection. That is why the
        // selected object is saved above and found again below.
        GetListView().DataSource = _dataSet.Tables[0].DefaultView;
        newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
      }
      else {
        _dataSet.Tables[0].DefaultView.Sort = ("TypeObject" + ", " + newColumn.DataPropertyName + " ASC");
        GetListView().DataSource = _dataSet.Tables[0].DefaultView;
        newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
      }
      if (selectedNode != null) {
        FindRowObject(selectedNode, GetListView());
      }
    }
    private
    void Translate()
    {
      HN_Translation translation = new HN_Translation("WU_LSTGENE");
      // Headers and tooltip text come from the "WU_LSTGENE" translation set.
      translation.Translate(_nameDataGridViewTextBoxColumn, 6);
      translation.Translate(_descriptionDataGridViewTextBoxColumn, 7);
      _imageDataGridViewTextBoxColumn.HeaderText = translation.Get(5, _imageDataGridViewTextBoxColumn.HeaderText);
      _imageDataGridViewTextBoxColumn.ToolTipText = translation.Get(1003, _imageDataGridViewTextBoxColumn.ToolTipText);
      IDisposable disposable = translation;
      if (disposable != null) {
        disposable.Dispose();
      }
    }
    void EditObject()
    {
      // Runs only with exactly one selected row. The tree node is synced first so
      // EditCurrentObject acts on that row's object.
      if (GetListView().SelectedRows.Count == 1) {
        CheckTreeViewCurrentObjectList(GetListView());
        Manager.EditCurrentObject();
      }
    }
    void AdjustDataGridSize()
    {
      if (GetListView() != null) {
        GetListView().AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        GetListView().Columns[GetListView().ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      }
    }
    void CheckTreeViewCurrentObjectList(DataGridView dataGridView)
    {
      if (dataGridView.SelectedRows.Count == 1) {
        // The as cast yields null for an empty or non-object cell, and the tree is then left
        // unchanged.
        HN_EditedObject listObject = dataGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject;
        if (listObject != null) {
          Manager.SelectNodeFromObject(listObject, true);
        }
      }
    }
    public
    Dlg_WU_FormLanguageTextList(HN_Manager manager)
    {
      // If any step below throws, the finally block disposes the half-built control before the
      // exception propagates.
      bool succeeded = false;
      try {
        HN_Translation translation = new HN_Translation("WU_LSTGENE");
        Manager = manager;
        if (Manager != null) {
          // The constructor reads icons from the manager a few lines down, so it needs a non-null
          // manager even with this check.
          _splitContainer = Manager.PanelEditListContainer;
        }
        MinimumSize = new Size(686, 566);
        Size = new Size(686, 566);
        _isEvent = true;
        _doNotOverrideSplitContainerSize = false;
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        // The group and text icons are cloned, so disposing this control does not touch the
        // manager's shared images.
        _groupImage = (Image)Manager.PermanentDataIconList[
						HN_PermanentDataListItem.PermanentDataItemList.IconByID(
						CCS_pt_type.pt_formLanguageTextGroup)].Clone();
        _permanentDataImage = (Image)Manager.PermanentDataIconList[
						HN_PermanentDataListItem.PermanentDataItemList.IconByID(
						CCS_pt_type.pt_formLanguageText)].Clone();
        _wysiwygReportImage = Manager.PermanentDataIconList[40];

        _dataLockedImage = Manager.PermanentDataIconList[
            HN_PermanentDataListItem.PermanentDataItemList.IconByID(Manager.DataTypeObjectComboIndex)];
        InitializeComponent();
        Translate();
        TranslationControlEvents.AddMouseTranslationEvent(this);
        // Reset after InitializeComponent so the first painted cell picks the colour column.
        _colorColumnIndex = -1;
        IDisposable disposable = translation;
        if (disposable != null) {
          disposable.Dispose();
        }

        succeeded = true;
      }
      finally {
        if (!succeeded) {
          base.Dispose(true);
        }
      }
    }
    #region Windows Form Designer generated code
    ///<summary>
    ///Required method for Designer support - do not modify
    ///the contents of this method with the code editor.
    ///</summary>
    public void InitializeComponent()
    {
      DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_FormLanguageTextList));
      DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();

      this._dataColumn6 = new System.Data.DataColumn();
      this._dataSet = new System.Data.DataSet();
      this._table = new System.Data.DataTable();
      this._dataColumn2 = new System.Data.DataColumn();
      this._dataColumn3 = new System.Data.DataColumn();
      this._dataColumn1 = new System.Data.DataColumn();
      this._dataColumn4 = new System.Data.DataColumn();
      this._dataColumn5 = new System.Data.DataColumn();
      this._dataGridViewPanel = new System.Windows.Forms.Panel();
      this._contextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
      this._contextMenuButton = new DevComponents.DotNetBar.ButtonItem();
      this._dataGridView = new System.Windows.Forms.DataGridView();
      this._backButton = new System.Windows.Forms.Button();
      this._objectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this._typeObjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this._imageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this._nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this._statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this._descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();

      ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._table)).BeginInit();
      this._dataGridViewPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._contextMenuBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // _dataColumn6
      // 
      this._dataColumn6.ColumnMapping = System.Data.MappingType.Hidden;
      this._dataColumn6.ColumnName = "Object";
      this._dataColumn6.DataType = typeof(object);
      // 
      // _dataSet
      // 
      this._dataSet.DataSetName = "dataSet";
      this._dataSet.Tables.AddRange(new System.Data.DataTable[] { this._table });
      // 
      // _table
      // 
      this._table.Columns.AddRange(new System.Data.DataColumn[] {
            this._dataColumn2,
            this._dataColumn3,
            this._dataColumn6,
            this._dataColumn1,
            this._dataColumn4,
            this._dataColumn5});
      this._table.TableName = "Table";
      // 
      // _dataColumn2
      // 
      this._dataColumn2.ColumnName = "Name";
      // 
      // _dataColumn3
      // 
      this._dataColumn3.ColumnName = "Description";
      // 
      // _dataColumn1
      // 
      this._dataColumn1.ColumnName = "Image";
      this._dataColumn1.DataType = typeof(object);
      // 
      // _dataColumn4
      // 
      this._dataColumn4.ColumnName = "TypeObject";
      // 
      // _dataColumn5
      // 
      this._dataColumn5.ColumnName = "Status";
      this._dataColumn5.DataType = typeof(object);
      // 
      // _dataGridViewPanel
      // 
      this._dataGridViewPanel.Controls.Add(this._contextMenuBar);
      this._dataGridViewPanel.Controls.Add(this._backButton);
      this._dataGridViewPanel.Controls.Add(this._dataGridView);
      this._dataGridViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._dataGridViewPanel.Location = new System.Drawing.Point(0, 0);
      this._dataGridViewPanel.Name = "_dataGridViewPanel";
      this._dataGridViewPanel.Size = new System.Drawing.Size(670, 598);
      this._dataGridViewPanel.TabIndex = 1;
      // 
      // _contextMenuBar
      // 
      this._contextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
      this._contextMenuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
      this._contextMenuBar.IsMaximized = false;
      this._contextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._contextMenuButton});
      this._contextMenuBar.Location = new System.Drawing.Point(368, 122);
      this._contextMenuBar.Name = "_contextMenuBar";
      this._contextMenuBar.Size = new System.Drawing.Size(146, 27);
      this._contextMenuBar.Stretch = true;
      this._contextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this._contextMenuBar.TabIndex = 2;
      this._contextMenuBar.TabStop = false;
      this._contextMenuBar.Text = "contextMenuBar1";
      // 
      // _contextMenuButton
      // 
      this._contextMenuButton.AutoExpandOnClick = true;
      this._contextMenuButton.Name = "_contextMenuButton";
      this._contextMenuButton.Text = "Context Menu";
      this._contextMenuButton.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.OnContextMenuPopupOpen);
      // 
      // _dataGridView
      // 
      this._dataGridView.AllowUserToAddRows = false;
      this._dataGridView.AllowUserToDeleteRows = false;
      this._dataGridView.AllowUserToResizeRows = false;
      this._dataGridView.AutoGenerateColumns = false;
      this._dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this._dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this._dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dataGridView.Columns.AddRange(
        new System.Windows.Forms.DataGridViewColumn[] {
        this._objectDataGridViewTextBoxColumn,
        this._typeObjectDataGridViewTextBoxColumn,
        this._imageDataGridViewTextBoxColumn,
        this._nameDataGridViewTextBoxColumn,
        this._statusDataGridViewTextBoxColumn,
        this._descriptionDataGridViewTextBoxColumn});
      this._contextMenuBar.SetContextMenuEx(this._dataGridView, this._contextMenuButton);
      this._dataGridView.DataMember = "Table";
      this._dataGridView.DataSource = this._dataSet;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this._dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
      this._dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._dataGridView.GridColor = System.Drawing.SystemColors.WindowText;
      this._dataGridView.Location = new System.Drawing.Point(0, 0);
      this._dataGridView.Name = "_dataGridView";
      this._dataGridView.ReadOnly = true;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this._dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this._dataGridView.RowHeadersVisible = false;
      this._dataGridView.RowHeadersWidth = 20;
      this._dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this._dataGridView.RowTemplate.DividerHeight = 1;            
      this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this._dataGridView.Size = new System.Drawing.Size(670, 598);
      this._dataGridView.TabIndex = 1;
      this._dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnTableCellPainting);
      this._dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnTableColumnHeaderMouseClick);
      this._dataGridView.SelectionChanged += new System.EventHandler(this.OnGridViewListSelectionChanged);
      this._dataGridView.DoubleClick += new System.EventHandler(this.OnEditMenuItemDoubleClick);
      this._dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTableKeyDown);
      // 
      // _backButton
      // 
      this._backButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this._backButton.Image = ((System.Drawing.Image)(resources.GetObject("_backButton.Image")));
      this._backButton.Location = new System.Drawing.Point(0, 0);
      this._backButton.Name = "_backButton";
      this._backButton.Size = new System.Drawing.Size(20, 20);
      this._backButton.TabIndex = 0;
      this._backButton.Click += new System.EventHandler(this.OnBackButtonClick);
      // 
      // _objectDataGridViewTextBoxColumn
      // 
      this._objectDataGridViewTextBoxColumn.DataPropertyName = "Object";
      this._objectDataGridViewTextBoxColumn.HeaderText = "Object";
      this._objectDataGridViewTextBoxColumn.Name = "_objectDataGridViewTextBoxColumn";
      this._objectDataGridViewTextBoxColumn.ReadOnly = true;
      this._objectDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      this._objectDataGridViewTextBoxColumn.Visible = false;
      // 
      // _typeObjectDataGridViewTextBoxColumn
      // 
      this._typeObjectDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this._typeObjectDataGridViewTextBoxColumn.DataPropertyName = "TypeObject";
      this._typeObjectDataGridViewTextBoxColumn.HeaderText = "TypeObject";
      this._typeObjectDataGridViewTextBoxColumn.Name = "_typeObjectDataGridViewTextBoxColumn";
      this._typeObjectDataGridViewTextBoxColumn.ReadOnly = true;
      this._typeObjectDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      this._typeObjectDataGridViewTextBoxColumn.Visible = false;
      this._typeObjectDataGridViewTextBoxColumn.Width = 5;
      // 
      // _imageDataGridViewTextBoxColumn
      // 
      this._imageDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this._imageDataGridViewTextBoxColumn.DataPropertyName = "Image";
      this._imageDataGridViewTextBoxColumn.FillWeight = 28.57143F;
      this._imageDataGridViewTextBoxColumn.HeaderText = "...";
      this._imageDataGridViewTextBoxColumn.Name = "_imageDataGridViewTextBoxColumn";
      this._imageDataGridViewTextBoxColumn.ReadOnly = true;
      this._imageDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
      this._imageDataGridViewTextBoxColumn.ToolTipText = "Back to parent";
      this._imageDataGridViewTextBoxColumn.Width = 20;
      // 
      // _nameDataGridViewTextBoxColumn
      // 
      this._nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this._nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
      this._nameDataGridViewTextBoxColumn.FillWeight = 128.5948F;
      this._nameDataGridViewTextBoxColumn.HeaderText = "Code";
      this._nameDataGridViewTextBoxColumn.Name = "_nameDataGridViewTextBoxColumn";
      this._nameDataGridViewTextBoxColumn.ReadOnly = true;
      this._nameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
      this._nameDataGridViewTextBoxColumn.Width = 200;
      // 
      // _statusDataGridViewTextBoxColumn
      // 
      this._statusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this._statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.NullValue = null;
      this._statusDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
      this._statusDataGridViewTextBoxColumn.HeaderText = "Status";
      this._statusDataGridViewTextBoxColumn.MinimumWidth = 20;
      this._statusDataGridViewTextBoxColumn.Name = "_statusDataGridViewTextBoxColumn";
      this._statusDataGridViewTextBoxColumn.ReadOnly = true;
      this._statusDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
      this._statusDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
      this._statusDataGridViewTextBoxColumn.Width = 50;
      // 
      // _descriptionDataGridViewTextBoxColumn
      // 
      this._descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this._descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
      this._descriptionDataGridViewTextBoxColumn.FillWeight = 6.303665F;
      this._descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
      this._descriptionDataGridViewTextBoxColumn.Name = "_descriptionDataGridViewTextBoxColumn";
      this._descriptionDataGridViewTextBoxColumn.ReadOnly = true;
      this._descriptionDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;


      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this._dataGridViewPanel);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.MinimumSize = new Size(670, 598);
      this.Name = "Dlg_WU_FormLanguageTextList";
      this.Size = new Size(670, 598);
      this.Load += new System.EventHandler(this.OnFormLoad);
      ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._table)).EndInit();
      this._dataGridViewPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._contextMenuBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
      this.ResumeLayout(false);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
    override
    protected void Dispose(bool disposing)
    {
      // In both branches, finally makes sure base disposal runs even if this class's own cleanup
      // throws.
      if (disposing) {
        try {
          DisposeManagedResources();
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        try {
          DisposeUnmanagedResources();
        }
        finally {
          base.Dispose(false);
        }
      }
    }
    #endregion
  }
}
