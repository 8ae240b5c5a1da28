using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

// The half of the permanent data picker (the kernel's H_WinFormPickerParameters: which kind of
// data, from which library, which one is chosen) that its constructors, designer and own code use:
// the set-up from the parameters, the list of the data of that kind (all of it, or a group's),
// sorting, the search box's filter, the selection and the result handed back to the parameters.
// The list is the kernel's records of the kind.
namespace Ccs
{
	public unsafe partial class Dlg_WF_PickerSelection
	{
		private const string RegistryPath = "HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WF_PickerSelection";

		private void Initialize(H_WinFormPickerParameters* aPickerParameter, BRANEREN_AdditionalPickerColumnProvider additionalColumnProvider, bool dialogWithoutRestrictions)
		{
			InitializeComponent();
			m_GeneralDataPickerParameters = aPickerParameter;
			_additionalColumnProvider = additionalColumnProvider;
			m_pManager = Dlg_WF_Main.Manager;
			m_CurrentObjectType = aPickerParameter == null ? CCS_pt_type.PT_UNDEFINED : Module1.H_WinFormPickerParameters_GetType(aPickerParameter);
			m_bFlatPicker = dialogWithoutRestrictions || aPickerParameter == null || Module1.H_WinFormPickerParameters_IsFlat(aPickerParameter);
			m_sSelectionQuery = aPickerParameter == null ? "" : Module1.H_WinFormPickerParameters_GetSelectionQuery(aPickerParameter) ?? "";
			BT_Create.Visible = aPickerParameter != null && Module1.H_WinFormPickerParameters_GetAllowCreation(aPickerParameter);
			m_sSortedFied = "Col_Code";
			m_sCurrentFilter = "";
			m_sPreviousFilter = "";
			m_sFilterInEntry = "";
			m_sCurrentLibSeparator = HN_PermanentDataListItem.PermanentDataItemList.PrefixSeparatorByID(m_CurrentObjectType);
			m_EnableNode = Color.Black;
			m_pCurrentList = new HN_List(m_CurrentObjectType, m_pManager);
			m_pCurrentList.InitList();
		}

		/// <summary>Every object of the picked kind in the manager's tree, once, the recycle bin's left out.</summary>
		private IEnumerable<HN_EditedObject> DataOfType(DevComponents.AdvTree.NodeCollection nodes)
		{
			HashSet<HN_EditedObject> seen = new HashSet<HN_EditedObject>();
			Stack<DevComponents.AdvTree.Node> todo = new Stack<DevComponents.AdvTree.Node>();
			if (nodes != null)
				foreach (DevComponents.AdvTree.Node n in nodes) todo.Push(n);
			while (todo.Count > 0)
			{
				HN_TreeNode node = todo.Pop() as HN_TreeNode;
				if (node == null)
					continue;
				HN_EditedObject item = node.ItemData;
				if (item != null && item == m_pManager.RecycleBinGroup)
					continue;
				if (item != null && item.TypeObject == m_CurrentObjectType && !item.Deleted && seen.Add(item))
					yield return item;
				foreach (DevComponents.AdvTree.Node child in node.Nodes) todo.Push(child);
			}
		}

		private void Dlg_WF_PickerSelection_Load(object sender, EventArgs e)
		{
			using (HN_Translation buttons = new HN_Translation("BUTT_TXT"))
			{
				BT_Ok.Text = buttons.Get(1, BT_Ok.Text);
				BT_Cancel.Text = buttons.Get(2, BT_Cancel.Text);
			}
			Module1.PopulateComboBoxWithSelectList(CB_Library, LibrairieList);
			_additionalColumnProvider?.AppendTranslatedColumnsTo(PickerGridView, TableList);
			object width = Registry.GetValue(RegistryPath, "Width", null);
			object height = Registry.GetValue(RegistryPath, "Height", null);
			if (width is int w && height is int h && w >= MinimumSize.Width && h >= MinimumSize.Height)
				Size = new Size(w, h);
			m_bLaunchEvent = false;
			if (m_bFlatPicker)
			{
				FillPickerView_Flat_Process();
			}
			else
			{
				ClearTreeView();
				m_pRootNodeGroup = new HN_TreeNode(m_pManager.RootGroup);
				m_pRootNodeGroup.Text = Text;
				TreeViewGroup.Nodes.Add(m_pRootNodeGroup);
				AddGroupNodes(m_pRootNodeGroup, m_pManager.TreeViewGroup?.Nodes);
				m_pRootNodeGroup.Expand();
				TreeViewGroup.SelectedNode = m_pRootNodeGroup;
				InitGridViewFromNode(m_pRootNodeGroup);
			}
			m_bLaunchEvent = true;
		}

		/// <summary>The picker's tree holds the manager's groups (not the recycle bin), each over its own group.</summary>
		private void AddGroupNodes(HN_TreeNode parent, DevComponents.AdvTree.NodeCollection nodes)
		{
			if (nodes == null)
				return;
			foreach (DevComponents.AdvTree.Node n in nodes)
			{
				HN_TreeNode source = n as HN_TreeNode;
				if (source == null)
					continue;
				if (source.ItemData is HN_Group group && group != m_pManager.RecycleBinGroup)
				{
					HN_TreeNode copy = new HN_TreeNode(group);
					copy.Text = source.Text;
					copy.Tag = source;
					parent.Nodes.Add(copy);
					AddGroupNodes(copy, source.Nodes);
				}
				else if (source.ItemData == null)
				{
					AddGroupNodes(parent, source.Nodes);
				}
			}
		}

		/// <summary>The data of the picked kind inside the group of the node (its own tree node in the manager's tree).</summary>
		private void InitGridViewFromGroup(DevComponents.AdvTree.Node aNode)
		{
			PickerGridView.DataSource = null;
			TableList.Clear();
			DataSetList.Tables[0].DefaultView.Sort = "";
			DataSetList.Tables[0].DefaultView.RowFilter = "";
			HN_TreeNode source = aNode?.Tag as HN_TreeNode;
			if (source != null)
			{
				foreach (HN_EditedObject item in DataOfType(source.Nodes))
					InsertObjectInList(item);
			}
			SetSortStatement(PickerGridView.Columns[4], true);
		}

		private void RefreshDataObject(DataRow row, HN_EditedObject data)
		{
			row["Col_Object"] = data;
			row["Col_Image"] = m_pManager.IconList16x16[data.GetImageIndexWithLockCheck()];
			row["Col_Code"] = data.Code;
			row["Col_Description"] = data.Description;
			row["Col_TypeObject"] = (int)data.TypeObject;
			row["Col_Supplier"] = data.SupplierArticle ?? "";
			row["Col_Select"] = false;
			if (m_bShow_Color)
				row["Col_Color"] = data.Color.ToArgb();
			_additionalColumnProvider?.UpdateDataObject(row, data);
		}

		/// <summary>Sorts on the column: a header click toggles, bSetASCMode always sorts ascending; the selection stays.</summary>
		private void SetSortStatement(DataGridViewColumn column, bool bSetASCMode)
		{
			if (column == null || column.SortMode == DataGridViewColumnSortMode.NotSortable)
				return;
			HN_EditedObject selected = PickerGridView.SelectedRows.Count == 1 ? PickerGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject : null;
			bool descending = !bSetASCMode && m_sSortedFied == column.DataPropertyName && column.HeaderCell.SortGlyphDirection == SortOrder.Ascending;
			m_sSortedFied = column.DataPropertyName;
			DataSetList.Tables[0].DefaultView.Sort = m_sSortedFied + (descending ? " DESC" : " ASC");
			RefreshGlyph(!descending);
			if (PickerGridView.DataSource == null)
				PickerGridView.DataSource = DataSetList.Tables[0].DefaultView;
			FindRowFromObject(selected);
		}

		/// <summary>
		/// Filters the list on the search box: on the code column the chosen library's prefix leads
		/// and a '*' finds the text anywhere; then the given selection query applies.
		/// </summary>
		private void FilterListOnSelection(bool bForce)
		{
			string text = E_SearchData.Text.Trim();
			string library = CB_Library.SelectedItem is HN_SelectItem item && item.ToString() != "-" ? item.ToString() + m_sCurrentLibSeparator : "";
			string column = string.IsNullOrEmpty(m_sSortedFied) ? "Col_Code" : m_sSortedFied;
			string filter = "";
			if (text != "" || library != "")
			{
				bool anywhere = text.StartsWith("*");
				string value = (column == "Col_Code" && !anywhere ? library : "") + text.Replace("*", "").Replace("'", "''");
				filter = column + " LIKE '" + (anywhere ? "*" : "") + value.Replace("[", "[[]") + "*'";
			}
			if (!bForce && filter == m_sPreviousFilter)
				return;
			m_sPreviousFilter = filter;
			m_sCurrentFilter = filter;
			DataSetList.Tables[0].DefaultView.RowFilter = filter;
			SetFilterOnGivenQuery();
			FindRowFromObject(m_EnforcedProfileSelected);
		}

		private void E_SearchData_TextChanged(object sender, EventArgs e)
		{
			if (m_bLaunchEvent && !m_bDoNotSearch)
				FilterListOnSelection(false);
		}

		private void TreeViewGroup_AfterSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			if (m_bLaunchEvent && e.Node != null)
				InitGridViewFromNode(e.Node);
		}

		/// <summary>The chosen row's object; its code shows in the description box.</summary>
		private void PickerGridView_SelectionChanged(object sender, EventArgs e)
		{
			m_EnforcedProfileSelected = PickerGridView.SelectedRows.Count == 1 ? PickerGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject : null;
			txt_description.Text = m_EnforcedProfileSelected == null ? "" : m_EnforcedProfileSelected.Description;
			BT_Ok.Enabled = m_EnforcedProfileSelected != null;
		}

		private void PickerGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && PickerGridView.Columns[e.ColumnIndex] == Col_Select)
			{
				DataGridViewCell cell = PickerGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
				cell.Value = !(cell.Value is bool b && b);
			}
		}

		private void PickerGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && PickerGridView.Rows[e.RowIndex].Cells[0].Value is HN_EditedObject item)
				PickerGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = item.Code + " " + item.Description;
		}

		/// <summary>Rows of deleted data are greyed.</summary>
		private void PickerGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			if (PickerGridView.Rows[e.RowIndex].Cells[0].Value is HN_EditedObject item)
				PickerGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = item.Deleted ? SystemColors.GrayText : m_EnableNode;
		}

		/// <summary>Creates a new object of the picked kind, which then is the one chosen.</summary>
		private void BT_create_Click(object sender, EventArgs e)
		{
			HN_EditedObject created = m_pManager?.CreatePermanentData(m_CurrentObjectType, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT)?.ItemData;
			if (created == null)
				return;
			m_pCurrentList.Add(created);
			InsertObjectInList(created);
			FindRowFromObject(created);
			DialogResult = DialogResult.OK;
		}

		private void Dlg_WF_PickerSelection_Show(object sender, EventArgs e)
		{
			if (_additionalColumnProvider == null || _additionalColumnProvider.FocusOnSearchBox())
				E_SearchData.Focus();
			FindRowFromObject(m_EnforcedProfileSelected);
		}

		/// <summary>Ok hands the chosen object's code back to the kernel's parameters; it needs one.</summary>
		private void Dlg_WF_PickerSelection_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_FormIsClosing = true;
			if (DialogResult != DialogResult.OK)
				return;
			if (m_EnforcedProfileSelected == null)
			{
				e.Cancel = true;
				m_FormIsClosing = false;
				return;
			}
			if (m_GeneralDataPickerParameters != null)
				Module1.H_WinFormPickerParameters_SetSelectedCode(m_GeneralDataPickerParameters, m_EnforcedProfileSelected.Code);
		}

		private void SaveWindowPosition()
		{
			if (WindowState == FormWindowState.Normal)
			{
				Registry.SetValue(RegistryPath, "Width", Width);
				Registry.SetValue(RegistryPath, "Height", Height);
			}
		}
	}
}
