/*
 * Runs a modal picker form that lists edited objects in a grid, optionally grouped by a tree of
 * groups beside it, and returns the user's choice through DialogResult. A list of objects is
 * copied into the TableList DataTable by InitGridViewFromList and InsertObjectInList, then sorted
 * through SetSortStatement and filtered through FilterListOnSelection and SetFilterOnGivenQuery.
 * Each row keeps its HN_EditedObject in the hidden Col_Object column, grid index 0, and the event
 * handlers read the object back from there. Row selection goes through CheckFirstRow, which also
 * fires the selection-changed handler by hand. Dispose runs OnDestroy, which saves the window
 * position, empties the tree and frees the native drawing and id blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Runtime.ExceptionServices;

using Presentation.Winforms;
using MelneRen;
// The functions that this picker calls PresentationUtility stand in Module1.
using PresentationUtility = global::Module1;

namespace Ccs

{
	/// <summary>
	/// Summary description for Dlg_WF_PickerSelection.
	/// </summary>
	/// 
	public unsafe partial class Dlg_WF_PickerSelection : System.Windows.Forms.Form
	{
        #region Private member

        HN_EditedObject m_EnforcedProfileSelected;
        System.Drawing.Image m_pImageGroup;
        Dictionary<int, System.Drawing.Image> _images;
		private HN_List m_pCurrentList;
        private HN_List m_pGroupList;
		private bool m_bFlatPicker;
		private HN_Manager m_pManager;
		
		
		private HN_TreeNode m_pRootNodeGroup;
		private HN_SelectItemList m_pLibrairieList;
		private CCS_pt_type m_CurrentObjectType;

		private bool m_bDoNotSearch;
		private Color m_EnableNode;

		//Sorted function
		private String m_sSortedFied;

		private bool m_bShowUserGroups;
		private bool m_bUserGroupShown;

		private H_DbId * m_pDbIdMain;
		private H_DbId * m_pDbIdPriv; //Private Data
		/// <summary>
		/// OnDestroy frees this block and m_pDbIdRecycleBin with Memory.Free and sets each to null.
		/// </summary>
		private H_DbId * m_pDbIdWithoutGroup;
		private H_DbId * m_pDbIdRecycleBin;

		private String m_sCurrentFilter;
		private String m_sPreviousFilter;
		private String m_sFilterInEntry;

		//Selection Query
		private String m_sSelectionQuery;

		// form closing flag
		private bool m_FormIsClosing = false;

		//3D drawing
		UserControl m_Drawing;
		/// <summary>
		/// Native drawing object; OnDestroy runs its destructor, frees it and nulls the field.
		/// </summary>
		private H_Drawing *m_pDrawing;


		/// <summary>
		/// Gate for the grid double-click, column-header click and key-down handlers; while false
		/// they do nothing.
		/// </summary>
		private bool m_bLaunchEvent;

		//Property for search type data
		private System.String m_sCurrentLibSeparator;

		private bool m_bStoreGroup;
		private bool m_bForceRefreshRow;

		private PictureBox m_PicBox;

		private HN_TreeNode m_ParentNodeToExpand;

		private H_WinFormPickerParameters * m_GeneralDataPickerParameters;

		//Color
		private bool m_bShow_Color;

		//Show all groups
		private bool m_bShowAllGroups;

		//Only if RecyleBin
		private String m_sGroupRecycleBin;

		/// <summary>
		/// Optional provider; when set it can refuse rows in InsertObjectInList and resizes columns
		/// in OnResize.
		/// </summary>
		BRANEREN_AdditionalPickerColumnProvider _additionalColumnProvider;


		#endregion


        private MelneRen.CcsComboBox CB_Library;
        private System.Windows.Forms.Panel PNL_ToolBarTop;
        private System.Windows.Forms.Panel panelEx6;
        private System.Windows.Forms.Panel panelEx3;
        private System.Windows.Forms.Label BT_Search;
        private System.Windows.Forms.TextBox E_SearchData;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Ok;
        private System.Windows.Forms.Button BT_Create;
        private System.Data.DataSet DataSetList;
		private System.Data.DataTable TableList;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private FilterableDataGridView PickerGridView;
		private System.Windows.Forms.Panel PNL_Drawing;
		private DevComponents.AdvTree.AdvTree TreeViewGroup;
		private System.Windows.Forms.GroupBox GBX_Drawing;
		private System.Windows.Forms.GroupBox GBX_Required;
		private System.Windows.Forms.UserControl UsercontrolDrawing;
		private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
		private System.Windows.Forms.Label LBL_Wy;
		private System.Windows.Forms.Label LBL_Wx;
		private System.Windows.Forms.Label LBL_Iy;
        private System.Windows.Forms.Label LBL_Ix;
        private System.Data.DataColumn dataColumn12;
        private System.Windows.Forms.TextBox TXT_Wy;
        private System.Windows.Forms.TextBox TXT_Wx;
        private System.Windows.Forms.TextBox TXT_Iy;
        private System.Windows.Forms.TextBox TXT_Ix;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn colObjectDataGridViewTextBoxColumn;
        private DataGridViewImageColumn colImageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colTypeObjectDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn Col_Select;
        private DataGridViewTextBoxColumn colCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colDescriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Col_Supplier;
        private DataGridViewTextBoxColumn Col_TypeArticle;
        private DataGridViewTextBoxColumn colColorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Col_Wx;
        private DataGridViewTextBoxColumn Col_Wy;
        private DataGridViewTextBoxColumn Col_Ix;
        private DataGridViewTextBoxColumn Col_Iy;
        private DataGridViewTextBoxColumn Col_Price;
        private TextBox txt_description;
        private DevComponents.DotNetBar.ElementStyle sStyle;
        private DevComponents.DotNetBar.ElementStyle sSelectedStyle;

		/// <summary>
		/// Bound to both AfterCollapse and AfterExpand of the group tree; it does nothing.
		/// </summary>
		private void TrwGroup_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
		}

		/// <summary>
		/// A double-click on a drawing row moves the group tree down to that drawing's node rather
		/// than closing; a double-click on any other row closes the dialog with OK.
		/// </summary>
		private void GridViewJobList_DoubleClick(object sender, EventArgs e)
		{
			if(m_bLaunchEvent)
			{
				int iParentIndex;
				HN_TreeNode locNode;
				HN_EditedObject locObject, newObject;
				// The cast assumes the DoubleClick came from the mouse, so e is a MouseEventArgs
				// carrying the click position.
				MouseEventArgs locMouse = (MouseEventArgs) e;
				Point point;

				point = locMouse.Location;

                DataGridView.HitTestInfo hitTest = this.PickerGridView.HitTest(point.X, point.Y);
				// RowIndex -1 means the click hit a column header or the empty area below the
				// rows.
				if (hitTest.RowIndex == -1)
				{
                    GC.KeepAlive(this);
                    return;
				}
				
				// multiple row or no row selected?
				if(PickerGridView.SelectedRows.Count != 1)
					return;
				
				// Column 0 is the hidden Col_Object column, which holds the object itself rather
				// than display text.
				newObject = PickerGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject;
				
				//Select parent group
				if(newObject.TypeObject == CCS_pt_type.DRAWING)
				{
					// locate parent group
					locNode = (HN_TreeNode)TreeViewGroup.SelectedNode;
					if(locNode != null)
					{
						// The loop does not stop at the first match, so when several child nodes
						// share the drawing's code the last one ends up selected.
						for(iParentIndex = 0; iParentIndex < locNode.Nodes.Count; iParentIndex++)
						{
							locObject = ((HN_TreeNode)locNode.Nodes[iParentIndex]).ItemData;
							if(locObject.TypeObject == CCS_pt_type.DRAWING && locObject.Code == newObject.Code)
								TreeViewGroup.SelectedNode = locNode.Nodes[iParentIndex];
						}
					}
				}
				else
				{
					//close dlg
					this.DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>
		/// Clicking a header re-sorts on that column; false is passed here, while
		/// InitGridViewFromList passes true.
		/// </summary>
		private void L_JobList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(m_bLaunchEvent)
			{
                this.SetSortStatement(this.PickerGridView.Columns[e.ColumnIndex], false);
                GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Shared by the grid, the group tree, the search box and the form. Enter and Escape set
		/// the result and close the dialog, and any other key from a TextBox is left for the box to
		/// handle.
		/// </summary>
		private void L_JobList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(m_bLaunchEvent)
			{
				if(e.KeyData == Keys.Enter)
				{
					e.SuppressKeyPress = true;
					this.DialogResult = DialogResult.OK;
				}
				else if(e.KeyData == Keys.Escape)
				{
					e.SuppressKeyPress = true;
					this.DialogResult = DialogResult.Cancel;
				}
                else if (sender is TextBox)
                    return;
				else
				{
					// Keys.ToString gives a one-character name only for a bare letter key: Keys.B
					// gives "B", while Shift+B in KeyData gives "B, Shift" and is skipped.
					var letter = e.KeyData.ToString();
					if (letter.Length == 1)
					{
						var validchars = new char[]
						{
							'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q',
							'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
						};
						if (letter.IndexOfAny(validchars) >= 0)
							SearchDataByFirstCharacter(letter);
					}
				}
			}
		}

        /// <summary>
        /// Colour cells show a solid swatch: on a drawing row the text is painted in the background
        /// colour so it vanishes, and on other rows back and fore colours are both set to the
        /// object's colour.
        /// </summary>
        private void PickerGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (m_bShow_Color)
            {
                // RowIndex -1 is the column header, which has no row object to read.
                if (e.RowIndex == -1)
                {
                    GC.KeepAlive(this); return;
                }
                if (PickerGridView.Columns[e.ColumnIndex].DataPropertyName == "Col_Color")
                {
                    HN_EditedObject locCurrentObject = (HN_EditedObject)PickerGridView.Rows[e.RowIndex].Cells[0].Value;
                    if (locCurrentObject != null)
                    {
                        if (locCurrentObject.TypeObject == CCS_pt_type.DRAWING)
                        {
                            e.CellStyle.ForeColor = e.CellStyle.BackColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.SelectionBackColor;
                        }
                        else
                        {
                            e.CellStyle.BackColor = locCurrentObject.Color;
                            e.CellStyle.ForeColor = locCurrentObject.Color;
                            e.CellStyle.SelectionBackColor = locCurrentObject.Color;
                            e.CellStyle.SelectionForeColor = locCurrentObject.Color;
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Selects the row holding aObject, compared with ==, and scrolls to it; if the object is
        /// null or absent, row 0 is passed instead, which CheckFirstRow moves to the first visible
        /// row.
        /// </summary>
        private void FindRowFromObject(HN_EditedObject aObject)
        {
            PickerGridView.ClearSelection();

            int RowCount = PickerGridView.Rows.Count;
            bool locSelected = false;

            if (aObject != null)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    if (aObject == (HN_EditedObject)PickerGridView.Rows[i].Cells[0].Value)
                    {
                        this.CheckFirstRow(i);
                        locSelected = true;
                        break;
                    }
                }
            }

            if ((RowCount > 0) && (!locSelected))
            {
                this.CheckFirstRow(0);
            }
        }

        /// <summary>
        /// Only drawing nodes get new icons; other node types and null are left unchanged.
        /// </summary>
        private void DrawingIcon(HN_TreeNode aLocNode)
		{
			if((aLocNode != null) && (aLocNode.TypeObject == CCS_pt_type.DRAWING))
			{  
				aLocNode.ImageIndex = 17;
				aLocNode.ImageExpandedIndex  = 45;                
			}
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rebuilds every row from fList. The DataSource is detached and the old sort and RowFilter
        /// are cleared first, so a stale filter cannot hide new rows and the grid is not updated
        /// once per inserted row.
        /// </summary>
        private void InitGridViewFromList(HN_List fList)
        {
            // disconnect the data source
            PickerGridView.DataSource = null;

            // clear the data table and views
            TableList.Clear();
            DataSetList.Tables[0].DefaultView.Sort = "";
            DataSetList.Tables[0].DefaultView.RowFilter = "";

            // insert each object
            foreach (HN_EditedObject CurrentObject in fList)            
            {
                // Objects flagged Deleted are left out of the table.
                if (!CurrentObject.Deleted)
                    InsertObjectInList(CurrentObject);
            }

            // rebind the view
            this.SetSortStatement(this.PickerGridView.Columns[4], true);

            // Grid column 4 is the Code column; after loading it sizes to fit all cells instead of
            // using its designer setting None.
            PickerGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            GC.KeepAlive(this);
        }
	
		/// <summary>
		/// Flat mode hides the tree and collapses its split panel so the grid fills the width, then
		/// shows the whole current list.
		/// </summary>
		private void FillPickerView_Flat_Process()
		{
            TreeViewGroup.Visible = false;
            splitContainer1.Panel1Collapsed = true;

            InitGridViewFromList(this.m_pCurrentList);
            this.FilterListOnSelection(true);
		}

        /// <summary>
        /// Removes top-level nodes from last to first and disposes each one, then calls Clear to
        /// empty the collection of anything left.
        /// </summary>
        private void ClearTreeView()
        {
            if (TreeViewGroup.Nodes.Count > 0)
            {
                do
                {
                    HN_TreeNode node = (HN_TreeNode)TreeViewGroup.Nodes[TreeViewGroup.Nodes.Count - 1];

                    if (node != null)
                    {
                        node.Remove();
                        node.Dispose();
                    }
                }
                while (TreeViewGroup.Nodes.Count > 0);
            }

            TreeViewGroup.Nodes.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The root group node shows the whole current list; any other node loads only that group's
        /// content through InitGridViewFromGroup.
        /// </summary>
        private void InitGridViewFromNode(DevComponents.AdvTree.Node aNode)
        {
            HN_TreeNode selectedNode = aNode as HN_TreeNode;

            if (selectedNode != null && m_pRootNodeGroup == selectedNode)
            {
                InitGridViewFromList(m_pCurrentList);
            }
            else
            {
                InitGridViewFromGroup(aNode);
            }

            // The previous filter is reset before the selection filter is applied again to the
            // rebuilt rows.
            this.m_sPreviousFilter = "";
            this.FilterListOnSelection(true);
        }

        private void InsertObjectInList(HN_EditedObject fCurrentData)
        {
            BRANEREN_AdditionalPickerColumnProvider additionalColumnProvider = _additionalColumnProvider;
            // When the provider refuses the object, no row is created for it.
            if (additionalColumnProvider != null && !additionalColumnProvider.CanAddItemToList(fCurrentData))
            {
                GC.KeepAlive(this);
                return;
            }
			// create a new row
			DataRow insertRow = TableList.NewRow();

			// initialise wihth the values
			RefreshDataObject(insertRow, fCurrentData);

			// add row to the table
			TableList.Rows.Add(insertRow);
            GC.KeepAlive(this);
        }

		/// <summary>
		/// iSelectedRow must be below the row count. If that row is hidden by a filter, the first
		/// visible row is selected and scrolled to instead; if no row is visible, nothing is
		/// selected, but the handler below still runs.
		/// </summary>
		private void CheckFirstRow(int iSelectedRow)
		{
			int j;
			int RowCount;

			RowCount = PickerGridView.Rows.Count;
            if (RowCount == 0)
            {
                GC.KeepAlive(this);
                return;
            }
			
			//Check current row visible
			//--------------------------
			if(PickerGridView.Rows[iSelectedRow].Visible == true)
			{
				PickerGridView.Rows[iSelectedRow].Selected = true;
				//Scroll to displayed row
				PickerGridView.FirstDisplayedScrollingRowIndex = iSelectedRow;
			}
			else
			{
				//Find a first visible row
				//-------------------------
				for(j = 0; j < RowCount; j++)
				{
					if(PickerGridView.Rows[j].Visible == true)
					{
						//Select current row
						PickerGridView.Rows[j].Selected = true;
						//Scroll to displayed row
						PickerGridView.FirstDisplayedScrollingRowIndex = j;
						break;
					}
                }
			}

            // this seems a bit hacky, but without it
            // the 3D tool will not show an image for this item,
            // only for the 2nd, 3rd and subsequent rows.
            this.PickerGridView_SelectionChanged(null, null);
        }

		/// <summary>
		/// Appends "Col_Code " plus m_sSelectionQuery to the DataView row filter, joined with AND
		/// to any filter already set. For example, query "LIKE 'AB%'" with filter X becomes "X AND
		/// Col_Code LIKE 'AB%'".
		/// </summary>
		private void SetFilterOnGivenQuery()
		{
			if(m_sSelectionQuery != "")
			{
				try
				{
                    if (DataSetList.Tables[0].DefaultView.RowFilter == "")
                    {
                        DataSetList.Tables[0].DefaultView.RowFilter = "Col_Code" + " " + m_sSelectionQuery;
                    }
                    else
                    {
                        DataSetList.Tables[0].DefaultView.RowFilter += " AND " + "Col_Code" + " " + m_sSelectionQuery;
                    }
				}
                catch (Exception e)
                {
                    // failed to apply the query
                    MessageBox.Show(e.Message, "Error in selection query", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // filter nothing
                    DataSetList.Tables[0].DefaultView.RowFilter = "";
                }
            }
            GC.KeepAlive(this);
        }

		/// <summary>
        /// user press keyboard and indicate a character
		/// </summary>
		/// <param name="sCharacter"></param>
        private void SearchDataByFirstCharacter(string sCharacter)
        {
            int i;
            HN_EditedObject currentObject;
            int RowCount = this.PickerGridView.Rows.Count;
            bool locSearch = false;
            
            // find the first row whose col code begins with the letter entered
            for (i = 0; i < RowCount; i++)
            {
                currentObject = (HN_EditedObject)PickerGridView.Rows[i].Cells[0].Value;
                if (currentObject == null)
                    continue;

                if (m_sSortedFied == "Col_Description")
                {
                    if (currentObject.Description.Length > 0)
                    {
                        locSearch = (currentObject.Description.Substring(0, 1).ToUpper() == sCharacter);
                    }
                }
                else
                {
                    if (currentObject.SubCode.Length > 0)
                    {
                        locSearch = (currentObject.SubCode.Substring(0, 1).ToUpper() == sCharacter);
                    }
                }

                if (locSearch && this.PickerGridView.Rows[i].Visible)
                {
                    PickerGridView.ClearSelection();
                    
                    this.PickerGridView.Rows[i].Selected = true;	//Select current row
                    //Scroll to displayed row
                    this.PickerGridView.FirstDisplayedScrollingRowIndex = i;
                    break;
                }
            }

            GC.KeepAlive(this);
        }

		/// <summary>
		/// Returns the grid row index holding the given object, found by reference comparison, or
		/// -1 when the object is null or not shown.
		/// </summary>
		private int GetIndexByObject(HN_EditedObject aEnforcedProfileSelected)
		{
			int i;
			HN_EditedObject locCurrentObject;
			int RowCount;

			int locIndex = -1;

			RowCount = PickerGridView.Rows.Count;
			
			if(aEnforcedProfileSelected != null)
			{
				for(i=0; i<RowCount; i++)
				{
					locCurrentObject = ((HN_EditedObject)PickerGridView.Rows[i].Cells[0].Value);
					if((locCurrentObject != null)&&(locCurrentObject == aEnforcedProfileSelected))
					{
						locIndex = i;
						break;
					}
				}
			}
			GC.KeepAlive(this);
			return locIndex;
		}

        /// <summary>
        /// Same search over TableList rows; this index is the table position and can differ from
        /// the grid row index once the view is sorted or filtered.
        /// </summary>
        private int GetIndexByObjectInTableList(HN_EditedObject @object)
        {
            int locIndex = -1;
            int RowCount = this.TableList.Rows.Count;

            if (@object != null)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    HN_EditedObject currentObject = (HN_EditedObject)this.TableList.Rows[i]["Col_Object"];
                    if (currentObject != null && currentObject == @object)
                    {
                        locIndex = i;
                        break;
                    }
                }
            }

            GC.KeepAlive(this);
            return locIndex;
        }

		/// <summary>
		/// Depth-first, pre-order search over the tree; returns the first node whose item data is
		/// an HN_Group with the given code, or null. Each node must be an HN_TreeNode, or the cast
		/// throws.
		/// </summary>
		private HN_TreeNode SearchNode(DevComponents.AdvTree.NodeCollection aCurrentCollection, System.String aGroupCode)
		{
			HN_TreeNode locCurrentNode=null;
			HN_TreeNode locNode;

			int i;
			for(i = 0; i < aCurrentCollection.Count; i++)
			{
				locCurrentNode = (HN_TreeNode)aCurrentCollection[i];
				//First level
				if(locCurrentNode.ItemData != null)
				{
					if(locCurrentNode.ItemData is HN_Group)
					{
						if(((HN_Group)locCurrentNode.ItemData).Code == aGroupCode)
							return locCurrentNode;
					}
				}
                
				//Second level
				if(locCurrentNode.Nodes.Count >0)
				{
					locNode = SearchNode(locCurrentNode.Nodes, aGroupCode);
					if(locNode != null)
						return locNode;
				}
			}
			GC.KeepAlive(this);
			return null;
		}

        /// <summary>
        /// Sets the sort arrow on the first column bound to m_sSortedFied: Ascending when forced or
        /// when it was Descending, and Descending when it was None or Ascending.
        /// </summary>
        private void RefreshGlyph(bool bForceAscending)
        {
            for (int i = 0; i < PickerGridView.Columns.Count; i++)
            {
                DataGridViewColumn column = PickerGridView.Columns[i];
                if (column != null && column.DataPropertyName == m_sSortedFied)
                {
                    //if already descending, force to ascending
                    if (bForceAscending || column.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
                    {
                        column.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                        column.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else 
                    {
                        column.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                        column.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                    }
                    break;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The given width is applied only for mode None, because the other modes compute the width
        /// themselves.
        /// </summary>
        private void SetWidthColumn(DataGridViewTextBoxColumn aColumn, DataGridViewAutoSizeColumnMode aSizeMode,int aWidth)
        {
            aColumn.AutoSizeMode = aSizeMode;
            if(aSizeMode == DataGridViewAutoSizeColumnMode.None)
                aColumn.Width = aWidth;
            
            GC.KeepAlive(this);
        }

		#region Constructor
        /// <summary>
        /// If Initialize throws, base.Dispose(true) releases the half-built form before the
        /// exception propagates; calling the base skips OnDestroy, which expects full
        /// initialisation.
        /// </summary>
        public Dlg_WF_PickerSelection(H_WinFormPickerParameters* aPickerParameter, BRANEREN_AdditionalPickerColumnProvider additionalColumnProvider)
        {
            bool success = false;
            try
            {
                this.Initialize(aPickerParameter, additionalColumnProvider, false);
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        public Dlg_WF_PickerSelection(H_WinFormPickerParameters* aPickerParameter, bool dialogWithoutRestrictions)
        {
            bool success = false;
            try
            {
                this.Initialize(aPickerParameter, null, dialogWithoutRestrictions);
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        public Dlg_WF_PickerSelection(H_WinFormPickerParameters* aPickerParameter)
        {
            bool success = false;
            try
            {
                this.Initialize(aPickerParameter, null, false);
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }
        #endregion

        #region Finalizer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDestroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The window position is saved first, while the form still has its bounds. Each resource
        /// is set to null after release, so a second call skips it.
        /// </summary>
        private void OnDestroy()
        {
            this.SaveWindowPosition();

            this.ClearTreeView();

            if (m_pDrawing != null)
            {
                H_Drawing* pDrawing = this.m_pDrawing;
                H_Drawing.Destructor(pDrawing);
                Memory.Free(pDrawing, 416u);
                this.m_pDrawing = null;
            }

            if (m_Drawing != null)
            {
                m_Drawing.Dispose();
                m_Drawing = null;
            }

            if (m_pLibrairieList != null)
            {
                m_pLibrairieList.Dispose();
                m_pLibrairieList = null;
            }

            if (m_pGroupList != null)
            {
                m_pGroupList.Dispose();
                m_pGroupList = null;
            }

            if (m_pCurrentList != null)
            {
                m_pCurrentList.Dispose();
                m_pCurrentList = null;
            }

            if (m_pDbIdWithoutGroup != null)
            {
                Memory.Free(m_pDbIdWithoutGroup, 64);
                m_pDbIdWithoutGroup = null;
            }

            if (m_pDbIdRecycleBin != null)
            {
                Memory.Free(m_pDbIdRecycleBin, 64);
                m_pDbIdRecycleBin = null;
            }

            if (components != null)
            {
                components.Dispose();
            }

            this.OnFinalize();
        }

        private void OnFinalize()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Created and filled on first read, then cached; OnDestroy disposes it.
        /// </summary>
        public HN_SelectItemList LibrairieList
        {
            get
            {
                if (this.m_pLibrairieList == null)
                {
                    HN_SelectItemList locList = new HN_SelectItemList();
                    this.m_pLibrairieList = locList;
                    PresentationUtility.PopulateWithFabricatorPrefixForPermanentData(locList, false);
                }
                GC.KeepAlive(this);
                return this.m_pLibrairieList;
            }
        }
        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Data.DataColumn Col_Object;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_PickerSelection));
            this.PNL_Drawing = new System.Windows.Forms.Panel();
            this.GBX_Required = new System.Windows.Forms.GroupBox();
            this.TXT_Wy = new System.Windows.Forms.TextBox();
            this.TXT_Wx = new System.Windows.Forms.TextBox();
            this.TXT_Iy = new System.Windows.Forms.TextBox();
            this.TXT_Ix = new System.Windows.Forms.TextBox();
            this.LBL_Wy = new System.Windows.Forms.Label();
            this.LBL_Wx = new System.Windows.Forms.Label();
            this.LBL_Iy = new System.Windows.Forms.Label();
            this.LBL_Ix = new System.Windows.Forms.Label();
            this.GBX_Drawing = new System.Windows.Forms.GroupBox();
            this.UsercontrolDrawing = new System.Windows.Forms.UserControl();
            this.PickerGridView = new Presentation.Winforms.FilterableDataGridView();
            this.DataSetList = new System.Data.DataSet();
            this.TableList = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.colObjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTypeObjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Supplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TypeArticle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Wx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Wy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Ix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Iy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TreeViewGroup = new DevComponents.AdvTree.AdvTree();
            this.sSelectedStyle = new DevComponents.DotNetBar.ElementStyle();
            this.sStyle = new DevComponents.DotNetBar.ElementStyle();
            this.m_PicBox = new System.Windows.Forms.PictureBox();
            this.PNL_ToolBarTop = new System.Windows.Forms.Panel();
            this.txt_description = new System.Windows.Forms.TextBox();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.BT_Create = new System.Windows.Forms.Button();
            this.panelEx6 = new System.Windows.Forms.Panel();
            this.CB_Library = new MelneRen.CcsComboBox();
            this.panelEx3 = new System.Windows.Forms.Panel();
            this.BT_Search = new System.Windows.Forms.Label();
            this.E_SearchData = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            Col_Object = new System.Data.DataColumn();
            this.PNL_Drawing.SuspendLayout();
            this.GBX_Required.SuspendLayout();
            this.GBX_Drawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PickerGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PicBox)).BeginInit();
            this.PNL_ToolBarTop.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Col_Object
            // 
            Col_Object.ColumnMapping = System.Data.MappingType.Hidden;
            Col_Object.ColumnName = "Col_Object";
            Col_Object.DataType = typeof(object);
            // 
            // PNL_Drawing
            // 
            this.PNL_Drawing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Drawing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Drawing.Controls.Add(this.GBX_Required);
            this.PNL_Drawing.Controls.Add(this.GBX_Drawing);
            this.PNL_Drawing.Location = new System.Drawing.Point(481, 0);
            this.PNL_Drawing.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_Drawing.Name = "PNL_Drawing";
            this.PNL_Drawing.Size = new System.Drawing.Size(236, 427);
            this.PNL_Drawing.TabIndex = 3;
            this.PNL_Drawing.Text = " ";
            // 
            // GBX_Required
            // 
            this.GBX_Required.Controls.Add(this.TXT_Wy);
            this.GBX_Required.Controls.Add(this.TXT_Wx);
            this.GBX_Required.Controls.Add(this.TXT_Iy);
            this.GBX_Required.Controls.Add(this.TXT_Ix);
            this.GBX_Required.Controls.Add(this.LBL_Wy);
            this.GBX_Required.Controls.Add(this.LBL_Wx);
            this.GBX_Required.Controls.Add(this.LBL_Iy);
            this.GBX_Required.Controls.Add(this.LBL_Ix);
            this.GBX_Required.Location = new System.Drawing.Point(4, 265);
            this.GBX_Required.MinimumSize = new System.Drawing.Size(227, 139);
            this.GBX_Required.Name = "GBX_Required";
            this.GBX_Required.Size = new System.Drawing.Size(227, 139);
            this.GBX_Required.TabIndex = 2;
            this.GBX_Required.TabStop = false;
            this.GBX_Required.Text = "Required";
            // 
            // TXT_Wy
            // 
            this.TXT_Wy.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Wy.Enabled = false;
            this.TXT_Wy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Wy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Wy.Location = new System.Drawing.Point(90, 102);
            this.TXT_Wy.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Wy.Name = "TXT_Wy";
            this.TXT_Wy.Size = new System.Drawing.Size(124, 20);
            this.TXT_Wy.TabIndex = 13;
            // 
            // TXT_Wx
            // 
            this.TXT_Wx.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Wx.Enabled = false;
            this.TXT_Wx.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Wx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Wx.Location = new System.Drawing.Point(90, 75);
            this.TXT_Wx.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Wx.Name = "TXT_Wx";
            this.TXT_Wx.Size = new System.Drawing.Size(124, 20);
            this.TXT_Wx.TabIndex = 12;
            // 
            // TXT_Iy
            // 
            this.TXT_Iy.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Iy.Enabled = false;
            this.TXT_Iy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Iy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Iy.Location = new System.Drawing.Point(90, 48);
            this.TXT_Iy.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Iy.Name = "TXT_Iy";
            this.TXT_Iy.Size = new System.Drawing.Size(124, 20);
            this.TXT_Iy.TabIndex = 11;
            // 
            // TXT_Ix
            // 
            this.TXT_Ix.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Ix.Enabled = false;
            this.TXT_Ix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Ix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Ix.Location = new System.Drawing.Point(90, 21);
            this.TXT_Ix.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Ix.Name = "TXT_Ix";
            this.TXT_Ix.Size = new System.Drawing.Size(124, 20);
            this.TXT_Ix.TabIndex = 10;
            // 
            // LBL_Wy
            // 
            this.LBL_Wy.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Wy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Wy.Location = new System.Drawing.Point(12, 105);
            this.LBL_Wy.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Wy.Name = "LBL_Wy";
            this.LBL_Wy.Size = new System.Drawing.Size(70, 15);
            this.LBL_Wy.TabIndex = 3;
            this.LBL_Wy.Text = "Wy:";
            // 
            // LBL_Wx
            // 
            this.LBL_Wx.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Wx.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Wx.Location = new System.Drawing.Point(12, 78);
            this.LBL_Wx.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Wx.Name = "LBL_Wx";
            this.LBL_Wx.Size = new System.Drawing.Size(70, 15);
            this.LBL_Wx.TabIndex = 2;
            this.LBL_Wx.Text = "Wx:";
            // 
            // LBL_Iy
            // 
            this.LBL_Iy.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Iy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Iy.Location = new System.Drawing.Point(12, 51);
            this.LBL_Iy.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Iy.Name = "LBL_Iy";
            this.LBL_Iy.Size = new System.Drawing.Size(70, 15);
            this.LBL_Iy.TabIndex = 1;
            this.LBL_Iy.Text = "Iy:";
            // 
            // LBL_Ix
            // 
            this.LBL_Ix.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_Ix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Ix.Location = new System.Drawing.Point(12, 24);
            this.LBL_Ix.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Ix.Name = "LBL_Ix";
            this.LBL_Ix.Size = new System.Drawing.Size(70, 15);
            this.LBL_Ix.TabIndex = 0;
            this.LBL_Ix.Text = "Ix:";
            // 
            // GBX_Drawing
            // 
            this.GBX_Drawing.Controls.Add(this.UsercontrolDrawing);
            this.GBX_Drawing.Location = new System.Drawing.Point(4, 3);
            this.GBX_Drawing.MinimumSize = new System.Drawing.Size(227, 255);
            this.GBX_Drawing.Name = "GBX_Drawing";
            this.GBX_Drawing.Size = new System.Drawing.Size(227, 257);
            this.GBX_Drawing.TabIndex = 1;
            this.GBX_Drawing.TabStop = false;
            this.GBX_Drawing.Text = "Drawing";
            // 
            // UsercontrolDrawing
            // 
            this.UsercontrolDrawing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(223)))), ((int)(((byte)(228)))));
            this.UsercontrolDrawing.Location = new System.Drawing.Point(6, 17);
            this.UsercontrolDrawing.Name = "UsercontrolDrawing";
            this.UsercontrolDrawing.Size = new System.Drawing.Size(215, 234);
            this.UsercontrolDrawing.TabIndex = 5;
            // 
            // PickerGridView
            // 
            this.PickerGridView.AllowUserToAddRows = false;
            this.PickerGridView.AllowUserToDeleteRows = false;
            this.PickerGridView.AllowUserToResizeRows = false;
            this.PickerGridView.AutoGenerateColumns = false;
            this.PickerGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PickerGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.PickerGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PickerGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.PickerGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PickerGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.PickerGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PickerGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colObjectDataGridViewTextBoxColumn,
            this.colImageDataGridViewTextBoxColumn,
            this.colTypeObjectDataGridViewTextBoxColumn,
            this.Col_Select,
            this.colCodeDataGridViewTextBoxColumn,
            this.colDescriptionDataGridViewTextBoxColumn,
            this.Col_Supplier,
            this.Col_TypeArticle,
            this.colColorDataGridViewTextBoxColumn,
            this.Col_Wx,
            this.Col_Wy,
            this.Col_Ix,
            this.Col_Iy,
            this.Col_Price});
            this.PickerGridView.DataMember = "TableList";
            this.PickerGridView.DataSource = this.DataSetList;
            dataCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.PickerGridView.DefaultCellStyle = dataCellStyle;
            this.PickerGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PickerGridView.GridColor = System.Drawing.SystemColors.WindowText;
            this.PickerGridView.Location = new System.Drawing.Point(0, 0);
            this.PickerGridView.MultiSelect = false;
            this.PickerGridView.Name = "PickerGridView";
            this.PickerGridView.ReadOnly = true;
            rowCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowCellStyle.BackColor = System.Drawing.SystemColors.Window;
            rowCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            rowCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            rowCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PickerGridView.RowHeadersDefaultCellStyle = rowCellStyle;
            this.PickerGridView.RowHeadersVisible = false;
            this.PickerGridView.RowHeadersWidth = 20;
            this.PickerGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.PickerGridView.RowTemplate.DividerHeight = 1;
            this.PickerGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PickerGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PickerGridView.Size = new System.Drawing.Size(408, 427);
            this.PickerGridView.TabIndex = 2;
            this.PickerGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.PickerGridView_CellMouseClick);
            this.PickerGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PickerGridView_CellMouseEnter);
            this.PickerGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.PickerGridView_CellPainting);
            this.PickerGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.L_JobList_ColumnHeaderMouseClick);
            this.PickerGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.PickerGridView_RowPrePaint);
            this.PickerGridView.SelectionChanged += new System.EventHandler(this.PickerGridView_SelectionChanged);
            this.PickerGridView.DoubleClick += new System.EventHandler(this.GridViewJobList_DoubleClick);
            this.PickerGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.L_JobList_KeyDown);
            // 
            // DataSetList
            // 
            this.DataSetList.DataSetName = "DataSetList";
            this.DataSetList.Locale = new System.Globalization.CultureInfo("");
            this.DataSetList.Tables.AddRange(new System.Data.DataTable[] {
            this.TableList});
            // 
            // TableList
            // 
            this.TableList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            Col_Object,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn1,
            this.dataColumn6,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17});
            this.TableList.Locale = new System.Globalization.CultureInfo("");
            this.TableList.TableName = "TableList";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Code";
            this.dataColumn2.ColumnName = "Col_Code";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Description";
            this.dataColumn3.ColumnName = "Col_Description";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Col_Image";
            this.dataColumn8.DataType = typeof(object);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Col_TypeObject";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Wx";
            this.dataColumn1.ColumnName = "Col_Wx";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Wy";
            this.dataColumn6.ColumnName = "Col_Wy";
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Ix";
            this.dataColumn10.ColumnName = "Col_Ix";
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Iy";
            this.dataColumn11.ColumnName = "Col_Iy";
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "Price";
            this.dataColumn12.ColumnName = "Col_Price";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Color";
            this.dataColumn13.ColumnName = "Col_Color";
            this.dataColumn13.DataType = typeof(int);
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "Supplier";
            this.dataColumn14.ColumnName = "Col_Supplier";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "TypeArticle";
            this.dataColumn15.ColumnName = "Col_TypeArticle";
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "TypeArticleUInt16";
            this.dataColumn16.ColumnName = "Col_TypeArticleUInt16";
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "Select";
            this.dataColumn17.ColumnName = "Col_Select";
            this.dataColumn17.DataType = typeof(bool);
            // 
            // colObjectDataGridViewTextBoxColumn
            // 
            this.colObjectDataGridViewTextBoxColumn.DataPropertyName = "Col_Object";
            this.colObjectDataGridViewTextBoxColumn.Name = "colObjectDataGridViewTextBoxColumn";
            this.colObjectDataGridViewTextBoxColumn.ReadOnly = true;
            this.colObjectDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colObjectDataGridViewTextBoxColumn.Visible = false;
            // 
            // colImageDataGridViewTextBoxColumn
            // 
            this.colImageDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colImageDataGridViewTextBoxColumn.DataPropertyName = "Col_Image";
            this.colImageDataGridViewTextBoxColumn.HeaderText = "...";
            this.colImageDataGridViewTextBoxColumn.Name = "colImageDataGridViewTextBoxColumn";
            this.colImageDataGridViewTextBoxColumn.ReadOnly = true;
            this.colImageDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colImageDataGridViewTextBoxColumn.Width = 20;
            // 
            // colTypeObjectDataGridViewTextBoxColumn
            // 
            this.colTypeObjectDataGridViewTextBoxColumn.DataPropertyName = "Col_TypeObject";
            this.colTypeObjectDataGridViewTextBoxColumn.Name = "colTypeObjectDataGridViewTextBoxColumn";
            this.colTypeObjectDataGridViewTextBoxColumn.ReadOnly = true;
            this.colTypeObjectDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTypeObjectDataGridViewTextBoxColumn.Visible = false;
            // 
            // Col_Select
            // 
            this.Col_Select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Select.DataPropertyName = "Col_Select";
            this.Col_Select.Name = "Col_Select";
            this.Col_Select.ReadOnly = true;
            this.Col_Select.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Select.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colCodeDataGridViewTextBoxColumn
            // 
            this.colCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCodeDataGridViewTextBoxColumn.DataPropertyName = "Col_Code";
            this.colCodeDataGridViewTextBoxColumn.FillWeight = 203.0457F;
            this.colCodeDataGridViewTextBoxColumn.Name = "colCodeDataGridViewTextBoxColumn";
            this.colCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.colCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colDescriptionDataGridViewTextBoxColumn
            // 
            this.colDescriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescriptionDataGridViewTextBoxColumn.DataPropertyName = "Col_Description";
            this.colDescriptionDataGridViewTextBoxColumn.FillWeight = 65.65144F;
            this.colDescriptionDataGridViewTextBoxColumn.Name = "colDescriptionDataGridViewTextBoxColumn";
            this.colDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.colDescriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Col_Supplier
            // 
            this.Col_Supplier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Supplier.DataPropertyName = "Col_Supplier";
            this.Col_Supplier.Name = "Col_Supplier";
            this.Col_Supplier.ReadOnly = true;
            this.Col_Supplier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Col_TypeArticle
            // 
            this.Col_TypeArticle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_TypeArticle.DataPropertyName = "Col_TypeArticle";
            this.Col_TypeArticle.Name = "Col_TypeArticle";
            this.Col_TypeArticle.ReadOnly = true;
            this.Col_TypeArticle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colColorDataGridViewTextBoxColumn
            // 
            this.colColorDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colColorDataGridViewTextBoxColumn.DataPropertyName = "Col_Color";
            this.colColorDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.colColorDataGridViewTextBoxColumn.Name = "colColorDataGridViewTextBoxColumn";
            this.colColorDataGridViewTextBoxColumn.ReadOnly = true;
            this.colColorDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colColorDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colColorDataGridViewTextBoxColumn.Width = 70;
            // 
            // Col_Wx
            // 
            this.Col_Wx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Wx.DataPropertyName = "Col_Wx";
            this.Col_Wx.Name = "Col_Wx";
            this.Col_Wx.ReadOnly = true;
            this.Col_Wx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Wx.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_Wx.Width = 45;
            // 
            // Col_Wy
            // 
            this.Col_Wy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Wy.DataPropertyName = "Col_Wy";
            this.Col_Wy.Name = "Col_Wy";
            this.Col_Wy.ReadOnly = true;
            this.Col_Wy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Wy.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_Wy.Width = 45;
            // 
            // Col_Ix
            // 
            this.Col_Ix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Ix.DataPropertyName = "Col_Ix";
            this.Col_Ix.Name = "Col_Ix";
            this.Col_Ix.ReadOnly = true;
            this.Col_Ix.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Ix.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_Ix.Width = 45;
            // 
            // Col_Iy
            // 
            this.Col_Iy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Iy.DataPropertyName = "Col_Iy";
            this.Col_Iy.Name = "Col_Iy";
            this.Col_Iy.ReadOnly = true;
            this.Col_Iy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Iy.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_Iy.Width = 45;
            // 
            // Col_Price
            // 
            this.Col_Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Price.DataPropertyName = "Col_Price";
            this.Col_Price.Name = "Col_Price";
            this.Col_Price.ReadOnly = true;
            this.Col_Price.Width = 60;
            // 
            // TreeViewGroup
            // 
            this.TreeViewGroup.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TreeViewGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TreeViewGroup.CellStyleSelected = this.sSelectedStyle;
            this.TreeViewGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewGroup.ExpandButtonSize = new System.Drawing.Size(11, 11);
            this.TreeViewGroup.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Image;
            this.TreeViewGroup.ExpandImage = ((System.Drawing.Image)(resources.GetObject("TreeViewGroup.ExpandImage")));
            this.TreeViewGroup.ExpandImageCollapse = ((System.Drawing.Image)(resources.GetObject("TreeViewGroup.ExpandImageCollapse")));
            this.TreeViewGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TreeViewGroup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TreeViewGroup.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.TreeViewGroup.Location = new System.Drawing.Point(0, 0);
            this.TreeViewGroup.Margin = new System.Windows.Forms.Padding(0);
            this.TreeViewGroup.Name = "TreeViewGroup";
            this.TreeViewGroup.NodeStyle = this.sStyle;
            this.TreeViewGroup.NodeStyleSelected = this.sSelectedStyle;
            this.TreeViewGroup.PathSeparator = ";";
            this.TreeViewGroup.SelectionBox = false;
            this.TreeViewGroup.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.TreeViewGroup.Size = new System.Drawing.Size(69, 427);
            // 
            // 
            // 
            this.TreeViewGroup.Styles.Add(this.sStyle);
            this.TreeViewGroup.Styles.Add(this.sSelectedStyle);
            this.TreeViewGroup.TabIndex = 0;
            this.TreeViewGroup.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.TrwGroup_AfterCollapse);
            this.TreeViewGroup.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.TrwGroup_AfterCollapse);
            this.TreeViewGroup.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.TreeViewGroup_AfterSelect);
            this.TreeViewGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.L_JobList_KeyDown);
            // 
            // sSelectedStyle
            // 
            this.sSelectedStyle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.sSelectedStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sSelectedStyle.Name = "sSelectedStyle";
            this.sSelectedStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            // 
            // sStyle
            // 
            this.sStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sStyle.Name = "sStyle";
            this.sStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // m_PicBox
            // 
            this.m_PicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PicBox.Location = new System.Drawing.Point(0, 0);
            this.m_PicBox.Name = "m_PicBox";
            this.m_PicBox.Size = new System.Drawing.Size(225, 238);
            this.m_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_PicBox.TabIndex = 27;
            this.m_PicBox.TabStop = false;
            this.m_PicBox.Visible = false;
            // 
            // PNL_ToolBarTop
            // 
            this.PNL_ToolBarTop.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_ToolBarTop.Controls.Add(this.BT_Create);
            this.PNL_ToolBarTop.Controls.Add(this.txt_description);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Cancel);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Ok);
            this.PNL_ToolBarTop.Controls.Add(this.panelEx6);
            this.PNL_ToolBarTop.Controls.Add(this.CB_Library);
            this.PNL_ToolBarTop.Controls.Add(this.panelEx3);
            this.PNL_ToolBarTop.Controls.Add(this.E_SearchData);
            this.PNL_ToolBarTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_ToolBarTop.Location = new System.Drawing.Point(0, 427);
            this.PNL_ToolBarTop.Name = "PNL_ToolBarTop";
            this.PNL_ToolBarTop.Size = new System.Drawing.Size(717, 35);
            this.PNL_ToolBarTop.TabIndex = 26;
            // 
            // txt_description
            // 
            this.txt_description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_description.BackColor = System.Drawing.SystemColors.Window;
            this.txt_description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_description.Location = new System.Drawing.Point(381, 9);
            this.txt_description.MinimumSize = new System.Drawing.Size(4, 20);
            this.txt_description.Name = "txt_description";
            this.txt_description.Size = new System.Drawing.Size(166, 20);
            this.txt_description.TabIndex = 32;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Cancel.Location = new System.Drawing.Point(634, 7);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 31;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BT_Ok.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Ok.Location = new System.Drawing.Point(553, 7);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 30;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // BT_Create
            // 
            this.BT_Create.Location = new System.Drawing.Point(472, 7);
            this.BT_Create.Name = "BT_Create";
            this.BT_Create.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Create.BackColor = System.Drawing.Color.Transparent;
            this.BT_Create.Size = new System.Drawing.Size(75, 23);
            this.BT_Create.TabIndex = 33;
            this.BT_Create.Text = "_create";
            this.BT_Create.UseVisualStyleBackColor = true;
            this.BT_Create.Click += new System.EventHandler(this.BT_create_Click);
            // 
            // panelEx6
            // 
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(717, 2);
            this.panelEx6.TabIndex = 29;
            // 
            // CB_Library
            // 
            this.CB_Library.AutoSizeDropDown = true;
            this.CB_Library.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CB_Library.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CB_Library.DisplayMember = "Text";
            this.CB_Library.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CB_Library.DropDownHeight = 200;
            this.CB_Library.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Library.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.CB_Library.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CB_Library.ForeColor = System.Drawing.Color.Black;
            this.CB_Library.FormattingEnabled = true;
            this.CB_Library.IntegralHeight = false;
            this.CB_Library.IsStandalone = false;
            this.CB_Library.ItemHeight = 15;
            this.CB_Library.Location = new System.Drawing.Point(113, 9);
            this.CB_Library.MaxDropDownItems = 60;
            this.CB_Library.Name = "CB_Library";
            this.CB_Library.Size = new System.Drawing.Size(62, 21);
            this.CB_Library.TabIndex = 8;
            this.CB_Library.SelectedIndexChanged += new System.EventHandler(this.E_SearchData_TextChanged);
            this.CB_Library.TextChanged += new System.EventHandler(this.E_SearchData_TextChanged);
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.BT_Search);
            this.panelEx3.Location = new System.Drawing.Point(3, 10);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(104, 20);
            this.panelEx3.TabIndex = 0;
            // 
            // BT_Search
            // 
            this.BT_Search.BackColor = System.Drawing.Color.Transparent;
            this.BT_Search.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BT_Search.Location = new System.Drawing.Point(6, 2);
            this.BT_Search.Name = "BT_Search";
            this.BT_Search.Size = new System.Drawing.Size(95, 17);
            this.BT_Search.TabIndex = 1;
            this.BT_Search.Text = "Search:";
            // 
            // E_SearchData
            // 
            this.E_SearchData.BackColor = System.Drawing.SystemColors.Window;
            this.E_SearchData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.E_SearchData.Location = new System.Drawing.Point(181, 10);
            this.E_SearchData.MinimumSize = new System.Drawing.Size(4, 20);
            this.E_SearchData.Name = "E_SearchData";
            this.E_SearchData.Size = new System.Drawing.Size(194, 20);
            this.E_SearchData.TabIndex = 9;
            this.E_SearchData.TextChanged += new System.EventHandler(this.E_SearchData_TextChanged);
            this.E_SearchData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.L_JobList_KeyDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TreeViewGroup);
            this.splitContainer1.Panel1MinSize = 5;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.PickerGridView);
            this.splitContainer1.Size = new System.Drawing.Size(481, 427);
            this.splitContainer1.SplitterDistance = 69;
            this.splitContainer1.TabIndex = 27;
            // 
            // Dlg_WF_PickerSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(717, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.PNL_Drawing);
            this.Controls.Add(this.PNL_ToolBarTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(729, 500);
            this.Name = "Dlg_WF_PickerSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Picker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_PickerSelection_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_PickerSelection_Load);
            this.Shown += new System.EventHandler(this.Dlg_WF_PickerSelection_Show);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.L_JobList_KeyDown);
            this.PNL_Drawing.ResumeLayout(false);
            this.GBX_Required.ResumeLayout(false);
            this.GBX_Required.PerformLayout();
            this.GBX_Drawing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PickerGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PicBox)).EndInit();
            this.PNL_ToolBarTop.ResumeLayout(false);
            this.PNL_ToolBarTop.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Only acts when a column provider exists. It passes the index of the visible
        /// Col_Description column, or -1 when that column is hidden, so the provider can size
        /// columns around it.
        /// </summary>
        public void OnResize(object sender, EventArgs e)
        {
            if (_additionalColumnProvider != null)
            {
                DataGridViewColumn col;
                int index = -1;
                foreach (var item in this.PickerGridView.Columns)
                {
                    col = (DataGridViewColumn)item;
                    if (!col.Visible)
                        continue;

                    if (col.DataPropertyName == "Col_Description")
                    {
                        index = col.Index;
                        break;
                    }
                }

                _additionalColumnProvider.ResizeColumnsToContent(PickerGridView, index);
            }
			// GC.KeepAlive keeps the form reachable until this point in the method.
			GC.KeepAlive(this);
		}

	}
}
