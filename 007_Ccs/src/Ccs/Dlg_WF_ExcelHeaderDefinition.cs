/*
 * Lets the user build an ordered list of export entries by copying rows from a calculation-table
 * tree and a discount list into lvExportEntries. Each copied row keeps only the source's text and
 * Tag, so the Tag is what identifies a chosen entry. Two search boxes rebuild the visible tree and
 * discount list from the unfiltered collections m_CalcTableParents and m_Discounts. The selected
 * tab of tcCalcAndDiscounts (0 = calculation table, 1 = discounts) decides which source the add
 * buttons read from and which tooltips and extra buttons are shown. Selection handlers enable or
 * disable the add, remove and move buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Kernel.StaticConstruction.FrameworkHelper;
using HComp;

namespace Ccs
{
	public partial class Dlg_WF_ExcelHeaderDefinition : System.Windows.Forms.Form
	{
		#region Members
		
		// Currently chosen calc table
		private unsafe H_CostList* m_pCalcTable;
		
		private unsafe H_ExcelHeader* m_excel_header;

		// Contains the discounts list
		private List<System.Windows.Forms.ListViewItem> m_Discounts;
		
		// Contains the calc tables parent nodes
		private List<DevComponents.AdvTree.Node> m_CalcTableParents; 
		
		// Contains the calc tables child nodes
		private List<DevComponents.AdvTree.Node> m_CalcTableNodes; 



		#region Tooltip
		/// <summary>
		/// Filled by Translate and reapplied to bAdd and bRemove by the two tab click handlers, so
		/// the tooltip text follows the active tab.
		/// </summary>
		private string mpAddCostButTooltipTxt;
		private string mpRemoveCostButTooltipTxt;
		private string mpAddDiscButTooltipTxt;
		private string mpRemoveDiscButTooltipTxt;
		#endregion
		#endregion 
		
		// Translation
		private void Translate()
		{
			// Two translation sections are opened, one for this dialog's labels and title and one
			// for shared button texts; the using block disposes both at the end.
			using (HN_Translation translate = new HN_Translation("WF_EXCELDE"), translateButtons = new HN_Translation("BUTT_TXT")) 
			{
				if (translateButtons != null)
				{
					bOK.Text = translateButtons.Get(1, "__OK");
					bCancel.Text = translateButtons.Get(2, "__Cancel");
					
					this.toolTip1.SetToolTip(this.mAddAllItemsButton, translateButtons.Get(102,"_Add all cost lines"));
					this.toolTip1.SetToolTip(this.mAddWithSubItemsButton, translateButtons.Get(103,"_Add selected cost line with all subgroups"));
					
					mpAddCostButTooltipTxt = translateButtons.Get(98, "_Add selected cost line");
					mpAddDiscButTooltipTxt = translateButtons.Get(99, "_Add selected discount line(s)");
					mpRemoveCostButTooltipTxt = translateButtons.Get(100, "_Remove selected cost line");
					mpRemoveDiscButTooltipTxt = translateButtons.Get(101,"_Remove selected discount line(s)");
					
					this.toolTip1.SetToolTip(this.bAdd,mpAddCostButTooltipTxt);
					this.toolTip1.SetToolTip(this.bRemove,mpRemoveCostButTooltipTxt);

				}

				// The numeric argument picks the text for each control; both search labels share
				// entry 3.
				translate.Translate(lChooseDescription, 0);
				translate.Translate(this.lEntriesDescription, 4);
				translate.Translate(this.lSeachDiscounts, 3);
				translate.Translate(this.lSearchCalcTable, 3);
				translate.Translate(this.tcCalcAndDiscounts.TabPages[0], 1);
				translate.Translate(this.tcCalcAndDiscounts.TabPages[1], 2);

				// The title passes its current designer text as the second argument, just as the
				// button lookups pass their default strings.
				Text = translate.Get(5, Text);
			}
		} 
		
		// Search a calc table's node children for a node by using the search text in tbSearchCalcTable.Text 
		private bool SearchNodeChildren(DevComponents.AdvTree.NodeCollection children, DevComponents.AdvTree.Node parentCopy)
		{
			// Builds a filtered copy of the subtree under parentCopy. Each child is copied with
			// its text and Tag only, and its own children are searched first. The copy is attached
			// only if it matches or a descendant did. Example: with search text "time", a child
			// "Labor" whose child is "Overtime" is kept holding just "Overtime", while a sibling
			// "Material" with no matching descendants is dropped.
			DevComponents.AdvTree.Node copy;
			bool ancestorFound = false;
			
			foreach(DevComponents.AdvTree.Node child in children)
			{
				copy = new DevComponents.AdvTree.Node(child.Text);
				copy.Tag = child.Tag;
				
				bool ancestorFoundInChildren = SearchNodeChildren(child.Nodes, copy);
				// Case-insensitive substring test under the current culture; IndexOf returns -1
				// when the text does not occur.
				int count = copy.Text.IndexOf(tbSearchCalcTable.Text, StringComparison.CurrentCultureIgnoreCase);
				
				if(ancestorFoundInChildren == true || count >= 0)
				{
					parentCopy.Nodes.Add(copy);
					ancestorFound = true;
				}
			}
			
			// True if at least one child was attached, which tells the caller to keep its own copy
			// even when its text does not match.
			return ancestorFound;
		}


		// Add a node (not recursive) of the calculation table to the list of selected entries to export
		private void AddNode(DevComponents.AdvTree.Node ipFromNode)
		{
			// A null node adds nothing.
			if(ipFromNode != null)
			{
				// Runs before every inserted node, including each step of a recursive add.
				FillAddButtonUpWithItems();
				
				// Create a new item and copy values from the calc table
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(ipFromNode.Text);
				item.Tag = ipFromNode.Tag;
					
				// Example: with entry 2 selected, adding A and then its child B puts A at 3 and B
				// at 4, so tree order is kept.
				if(lvExportEntries.SelectedItems.Count > 0)
				{
					int index = lvExportEntries.SelectedItems[0].Index + 1;
					lvExportEntries.Items.Insert(index, item);
					// The new entry takes over the selection so the next added node follows it.
					lvExportEntries.Items[index - 1].Selected = false;
					item.Selected = true;
				}
				else
					lvExportEntries.Items.Add(item);
				
				item.EnsureVisible();
			}
		}
		
		// Recursive version of AddNode
		private void AddNodeWithRecursiveChildren(DevComponents.AdvTree.Node ipFromNode)
		{
			if(ipFromNode != null)
			{
				AddNode(ipFromNode);
				
				// Depth-first pre-order: a node is added before its children, and each child
				// subtree is finished before the next sibling.
				for(int i = 0, e = ipFromNode.Nodes.Count; i < e; ++i)
					AddNodeWithRecursiveChildren(ipFromNode.Nodes[i]);
			}
		}
		
		// Event handlers
		// bAdd_Click adds the selected item(s) to lvExportEntries
		void bAdd_Click(object sender, EventArgs e)
		{
			// The calculation-table tab is handled by OnAddItemOnlyClick; the discounts branch
			// below copies every selected discount.
			if(tcCalcAndDiscounts.SelectedIndex == 0)
			{
				OnAddItemOnlyClick(sender, e);
			}
			else if(tcCalcAndDiscounts.SelectedIndex == 1 && lvDiscounts.SelectedItems.Count > 0)
			{
				// Adding the selected discount items to the counterpart list
				
				if(lvExportEntries.SelectedItems.Count > 0)
				{
					int index = lvExportEntries.SelectedItems[0].Index + 1;
					
					foreach(System.Windows.Forms.ListViewItem discount in lvDiscounts.SelectedItems)
					{
						System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(discount.Text);
						item.Tag = discount.Tag;
					
						// index++ keeps the discounts in list order after the selected entry: with
						// entry 1 selected, D1 and D2 go to 2 and 3. The export selection is not
						// moved here.
						lvExportEntries.Items.Insert(index++, item);
						item.EnsureVisible();
					}
				}
				else
				
				foreach(System.Windows.Forms.ListViewItem discount in lvDiscounts.SelectedItems)
				{
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(discount.Text);
					item.Tag = discount.Tag;
					
					lvExportEntries.Items.Add(item);
					item.EnsureVisible();
				}
			}
		}

		void tbSearchCalcTable_TextChanged(object sender, EventArgs e)
		{
			// BeginUpdate/EndUpdate bracket the rebuild so the tree is redrawn once.
			tvCalcTable.BeginUpdate();
			tvCalcTable.Nodes.Clear();
			
			string searchText = tbSearchCalcTable.Text;

			// Non-empty text shows copies of the matching branches; the loop applies
			// SearchNodeChildren's keep rule to the roots as well.
			if(searchText.Length > 0)
			{
				//loop through the nodes of given list first
				foreach(DevComponents.AdvTree.Node node in m_CalcTableParents)
				{
					DevComponents.AdvTree.Node copy = new DevComponents.AdvTree.Node(node.Text);
					copy.Tag = node.Tag;
					bool ancestorFound = SearchNodeChildren(node.Nodes, copy);
					
					int count = copy.Text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase);
					
					if(ancestorFound || count >= 0)
					{
						tvCalcTable.Nodes.Add(copy);
					}
				}
				
				// Filtered results are expanded so matches deep in the tree are shown.
				tvCalcTable.ExpandAll();
				
				if(tvCalcTable.Nodes.Count > 0)
					tvCalcTable.Nodes[0].EnsureVisible();
			}
			else
			{
				// Empty text puts back the stored root nodes themselves, not copies, restoring the
				// full tree.
				foreach(DevComponents.AdvTree.Node node in m_CalcTableParents)
				{
					tvCalcTable.Nodes.Add(node);
				}
			}
			
			tvCalcTable.EndUpdate();
		}
		
		// Change tooltip for add button depending on chosen tab
		void OnCalcSchemaTabClick(object sender, EventArgs e)
		{
			// Restores the cost-line tooltips and shows the two extra add buttons, enabled only
			// while a tree node is selected.
			toolTip1.SetToolTip(bAdd,mpAddCostButTooltipTxt);
			toolTip1.SetToolTip(bRemove,mpRemoveCostButTooltipTxt);
			
			// Enable or disable buttons
			if(tvCalcTable.SelectedNode == null)
			{
				mAddWithSubItemsButton.Enabled = false;
				mAddAllItemsButton.Enabled = false;
			}
			else
			{
				mAddWithSubItemsButton.Enabled = true;
				mAddAllItemsButton.Enabled = true;
			}
			
			// Button is only visible if selected tab is calc schema
			this.mAddAllItemsButton.Visible = true;
			this.mAddWithSubItemsButton.Visible = true;
		}
		

		void tbSearchDiscounts_TextChanged(object sender, EventArgs e)
		{
			lvDiscounts.BeginUpdate();
			// Clearing first detaches the stored items, because a ListViewItem can belong to only
			// one ListView and the same objects from m_Discounts are added back rather than
			// copies.
			lvDiscounts.Items.Clear();
			
			string searchText = tbSearchDiscounts.Text;

			if(searchText.Length > 0)
			{
				foreach(System.Windows.Forms.ListViewItem discount in m_Discounts)
				{
					int iResult = discount.Text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase);
			
					if(iResult >= 0)
						lvDiscounts.Items.Add(discount);
				}
			}
			else
			{
				foreach(System.Windows.Forms.ListViewItem discount in m_Discounts)
				{
					lvDiscounts.Items.Add(discount);
				}
			}
			
			lvDiscounts.EndUpdate();
		}
		
		// Change tooltip for add button depending on chosen tab
		void OnDiscListTabClick(object sender, EventArgs e)
		{
			// The two extra add buttons act only on the calculation-table tab, so they are hidden
			// here.
			toolTip1.SetToolTip(bAdd,mpAddDiscButTooltipTxt);
			toolTip1.SetToolTip(bRemove,mpRemoveDiscButTooltipTxt);
			
			// Button is only visible if selected tab is calc schema
			this.mAddAllItemsButton.Visible = false;
			this.mAddWithSubItemsButton.Visible = false;
		}
		
		// Handles listview selected items changes
		void lvExportEntries_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Enable or disable "up" and "down" and "<<" buttons
			
			int selectedItemsCount = lvExportEntries.SelectedItems.Count;

			if(selectedItemsCount > 0)
			{
				// SelectedIndices is in ascending order, so these are the topmost and bottommost
				// selected rows. Example: with 5 entries and rows 0 and 3 selected, Up is disabled
				// and Down stays enabled.
				int firstSelectedIndex = lvExportEntries.SelectedIndices[0];
				int lastSelectedIndex = lvExportEntries.SelectedIndices[selectedItemsCount - 1];
				
				bUp.Enabled = (firstSelectedIndex != 0);
				bDown.Enabled = (lastSelectedIndex != lvExportEntries.Items.Count - 1);
				bRemove.Enabled =
					true;
			}
			else
			{
				bUp.Enabled =
					false;
				
				bDown.Enabled =
					false;
				
				bRemove.Enabled =
					false;
			}
		}
		
		// Selectively enables the "<--"/add button
		void lvDiscounts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(lvDiscounts.SelectedItems.Count > 0)
			{
				bAdd.Enabled = true;
				bAdd.ForeColor = Color.Black;
			}
			else
				bAdd.Enabled = false;
		}
		
		// Selectively enables the "<--"/add button
		void tvCalcTable_AfterSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			// Besides bAdd, the subgroup and add-all buttons follow the tree selection; the else
			// branch leaves bAdd unchanged.
			if(tvCalcTable.SelectedNode != null)
			{
				bAdd.Enabled = true;
				bAdd.ForeColor = Color.Black;
				mAddWithSubItemsButton.Enabled = true;
				mAddAllItemsButton.Enabled = true;
			}
			else
			{
				mAddWithSubItemsButton.Enabled = false;
				mAddAllItemsButton.Enabled = false;
			}
		}
		
		// Handles shortcut key to close the dialog
		void Dlg_WF_ExcelHeaderDefinition_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// PerformClick runs the buttons' own handling, and both buttons carry a DialogResult,
			// so a modally shown dialog closes with Cancel or OK.
			if(e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				bCancel.PerformClick();
			}
			else if(e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				bOK.PerformClick();
			}
		}
		
		void OnAddAllClick(object sender, EventArgs e)
		{
			if(tcCalcAndDiscounts.SelectedIndex == 0)
			{
				// Every top-level node currently in the tree is added with its descendants; while
				// a search is active these are the filtered copies, so only matching branches are
				// added.
				FillAddButtonUpWithItems();
				
				// e2 avoids clashing with the EventArgs parameter e.
				for(int i = 0, e2 = tvCalcTable.Nodes.Count; i < e2; ++i)
					AddNodeWithRecursiveChildren(tvCalcTable.Nodes[i]);
			}
		}
		
		void OnAddItemOnlyClick(object sender, EventArgs e)
		{
			if(tcCalcAndDiscounts.SelectedIndex == 0 && tvCalcTable.SelectedNode != null)
			{
				FillAddButtonUpWithItems();
				
				// Create a new item and copy values from the calc table
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(tvCalcTable.SelectedNode.Text);
				item.Tag = tvCalcTable.SelectedNode.Tag;
					
				// Unlike AddNode, the selection stays where it is, so repeated adds each go
				// directly under the selected entry: with entry 0 selected, adding A and then B
				// gives B at 1 and A at 2.
				if(lvExportEntries.SelectedItems.Count > 0)
				{
					int index = lvExportEntries.SelectedItems[0].Index + 1;
					lvExportEntries.Items.Insert(index, item);
				}
				else
					lvExportEntries.Items.Add(item);
				
				item.EnsureVisible();
			}
			else if(tcCalcAndDiscounts.SelectedIndex == 1 && lvDiscounts.SelectedItems.Count > 0)
			{
				// Adding the selected discount items to the counterpart list
				
				if(lvExportEntries.SelectedItems.Count > 0)
				{
					int index = lvExportEntries.SelectedItems[0].Index + 1;
					
					foreach(System.Windows.Forms.ListViewItem discount in lvDiscounts.SelectedItems)
					{
						System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(discount.Text);
						item.Tag = discount.Tag;
					
						lvExportEntries.Items.Insert(index++, item);
						item.EnsureVisible();
					}
				}
				else
				
				foreach(System.Windows.Forms.ListViewItem discount in lvDiscounts.SelectedItems)
				{
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(discount.Text);
					item.Tag = discount.Tag;
					
					lvExportEntries.Items.Add(item);
					item.EnsureVisible();
				}
			}
		}
		
		void OnAddAllChildrenClick(object sender, EventArgs e)
		{
			if(tcCalcAndDiscounts.SelectedIndex == 0)
			{
				FillAddButtonUpWithItems();
			
				// With no tree node selected, AddNodeWithRecursiveChildren receives null and adds
				// nothing.
				AddNodeWithRecursiveChildren(tvCalcTable.SelectedNode);
			}
		}
		#region Windows Forms Designer generated code
		
		/// <summary>
		/// Owns the tooltip component that InitializeComponent creates with it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		private System.Windows.Forms.ListView lvDiscounts;
		private DevComponents.AdvTree.AdvTree tvCalcTable;
		private System.Windows.Forms.ListView lvExportEntries;
		private System.Windows.Forms.ColumnHeader chDiscounts;
		private System.Windows.Forms.ColumnHeader chEntries;
		private System.Windows.Forms.Button bAdd;
		private System.Windows.Forms.Button bRemove;
		private System.Windows.Forms.Button bUp;
		private System.Windows.Forms.Button bDown;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Label lChooseDescription;
		private System.Windows.Forms.Label lEntriesDescription;
		private System.Windows.Forms.Label lSearchCalcTable;
		private System.Windows.Forms.Panel panelBar;
		private System.Windows.Forms.TextBox tbSearchDiscounts;
		private System.Windows.Forms.TextBox tbSearchCalcTable;
		private System.Windows.Forms.SplitContainer leftSplitContainer;
		private System.Windows.Forms.SplitContainer middleAndRightSplitContainer;
		private System.Windows.Forms.Panel addRemPanel;
		private System.Windows.Forms.Button mAddAllItemsButton;
		private System.Windows.Forms.Button mAddWithSubItemsButton;
		private System.Windows.Forms.TabControl tcCalcAndDiscounts;
		private System.Windows.Forms.TabPage tiCalculationTable;
		private System.Windows.Forms.TabPage tiDiscounts;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lSeachDiscounts;
		
		/// <summary>
		/// Builds and lays out the controls and wires their events: tree selection, both search
		/// boxes, the tab pages' Click events and the buttons all go to handlers of this form. bAdd
		/// and the subgroup button start disabled. The tab pages are added calculation table first,
		/// which gives them indexes 0 and 1.
		/// </summary>
		private unsafe void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_ExcelHeaderDefinition));
			this.tvCalcTable = new DevComponents.AdvTree.AdvTree();
			this.lvDiscounts = new System.Windows.Forms.ListView();
			this.chDiscounts = new System.Windows.Forms.ColumnHeader();
			this.lvExportEntries = new System.Windows.Forms.ListView();
			this.chEntries = new System.Windows.Forms.ColumnHeader();
			this.bAdd = new System.Windows.Forms.Button();
			this.bRemove = new System.Windows.Forms.Button();
			this.bUp = new System.Windows.Forms.Button();
			this.bDown = new System.Windows.Forms.Button();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.panelMain = new System.Windows.Forms.Panel();
			this.leftSplitContainer = new System.Windows.Forms.SplitContainer();
			this.tcCalcAndDiscounts = new System.Windows.Forms.TabControl();
			this.tiCalculationTable = new System.Windows.Forms.TabPage();
			this.tbSearchCalcTable = new System.Windows.Forms.TextBox();
			this.lSearchCalcTable = new System.Windows.Forms.Label();
			this.tiDiscounts = new System.Windows.Forms.TabPage();
			this.tbSearchDiscounts = new System.Windows.Forms.TextBox();
			this.lSeachDiscounts = new System.Windows.Forms.Label();
			this.lChooseDescription = new System.Windows.Forms.Label();
			this.middleAndRightSplitContainer = new System.Windows.Forms.SplitContainer();
			this.addRemPanel = new System.Windows.Forms.Panel();
			this.mAddAllItemsButton = new System.Windows.Forms.Button();
			this.mAddWithSubItemsButton = new System.Windows.Forms.Button();
			this.lEntriesDescription = new System.Windows.Forms.Label();
			this.panelBar = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.leftSplitContainer)).BeginInit();
			this.leftSplitContainer.Panel1.SuspendLayout();
			this.leftSplitContainer.Panel2.SuspendLayout();
			this.leftSplitContainer.SuspendLayout();
			this.tcCalcAndDiscounts.SuspendLayout();
			this.tiCalculationTable.SuspendLayout();
			this.tiDiscounts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.middleAndRightSplitContainer)).BeginInit();
			this.middleAndRightSplitContainer.Panel1.SuspendLayout();
			this.middleAndRightSplitContainer.Panel2.SuspendLayout();
			this.middleAndRightSplitContainer.SuspendLayout();
			this.addRemPanel.SuspendLayout();
			this.panelBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvCalcTable
			// 
			this.tvCalcTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tvCalcTable.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.tvCalcTable.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tvCalcTable.FullRowSelect = true;
			this.tvCalcTable.HideSelection = false;
			this.tvCalcTable.Location = new System.Drawing.Point(0, 44);
			this.tvCalcTable.Name = "tvCalcTable";
			this.tvCalcTable.Size = new System.Drawing.Size(302, 487);
			this.tvCalcTable.TabIndex = 0;
			this.tvCalcTable.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.tvCalcTable_AfterSelect);
			// 
			// lvDiscounts
			// 
			this.lvDiscounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvDiscounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.chDiscounts});
			this.lvDiscounts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvDiscounts.FullRowSelect = true;
			this.lvDiscounts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvDiscounts.HideSelection = false;
			this.lvDiscounts.Location = new System.Drawing.Point(6, 44);
			this.lvDiscounts.Name = "lvDiscounts";
			this.lvDiscounts.Size = new System.Drawing.Size(298, 481);
			this.lvDiscounts.TabIndex = 1;
			this.lvDiscounts.UseCompatibleStateImageBehavior = false;
			this.lvDiscounts.View = System.Windows.Forms.View.Details;
			this.lvDiscounts.SelectedIndexChanged += new System.EventHandler(this.lvDiscounts_SelectedIndexChanged);
			// 
			// chDiscounts
			// 
			this.chDiscounts.Text = "_Discounts";
			this.chDiscounts.Width = 310;
			// 
			// lvExportEntries
			// 
			this.lvExportEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvExportEntries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.chEntries});
			this.lvExportEntries.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvExportEntries.FullRowSelect = true;
			this.lvExportEntries.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvExportEntries.HideSelection = false;
			this.lvExportEntries.Location = new System.Drawing.Point(3, 30);
			this.lvExportEntries.Name = "lvExportEntries";
			this.lvExportEntries.RightToLeftLayout = true;
			this.lvExportEntries.Size = new System.Drawing.Size(329, 557);
			this.lvExportEntries.TabIndex = 23;
			this.lvExportEntries.UseCompatibleStateImageBehavior = false;
			this.lvExportEntries.View = System.Windows.Forms.View.Details;
			this.lvExportEntries.SelectedIndexChanged += new System.EventHandler(this.lvExportEntries_SelectedIndexChanged);
			// 
			// chEntries
			// 
			this.chEntries.Text = "_Exported Entries";
			this.chEntries.Width = 284;
			// 
			// bAdd
			// 
			this.bAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bAdd.BackColor = System.Drawing.Color.Transparent;
			this.bAdd.Enabled = false;
			this.bAdd.Image = ((System.Drawing.Image)(resources.GetObject("bAdd.Image")));
			this.bAdd.Location = new System.Drawing.Point(0, 76);
			this.bAdd.Name = "bAdd";
			this.bAdd.Padding = new System.Windows.Forms.Padding(2);
			this.bAdd.Size = new System.Drawing.Size(90, 32);
			this.bAdd.TabIndex = 29;
			this.bAdd.Text = ">>";
			this.bAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bAdd.UseVisualStyleBackColor = false;
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// bRemove
			// 
			this.bRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bRemove.BackColor = System.Drawing.Color.Transparent;
			this.bRemove.Enabled = false;
			this.bRemove.Location = new System.Drawing.Point(0, 137);
			this.bRemove.Name = "bRemove";
			this.bRemove.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.bRemove.Size = new System.Drawing.Size(90, 32);
			this.bRemove.TabIndex = 30;
			this.bRemove.Text = "<<";
			this.bRemove.UseVisualStyleBackColor = false;
			this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
			// 
			// bUp
			// 
			this.bUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bUp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.bUp.BackColor = System.Drawing.Color.Transparent;
			this.bUp.Enabled = false;
			this.bUp.Location = new System.Drawing.Point(338, 271);
			this.bUp.Name = "bUp";
			this.bUp.Size = new System.Drawing.Size(30, 30);
			this.bUp.TabIndex = 31;
			this.bUp.Text = " ▲";
			this.bUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.bUp.UseVisualStyleBackColor = false;
			this.bUp.Click += new System.EventHandler(this.bUp_Click);
			// 
			// bDown
			// 
			this.bDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.bDown.BackColor = System.Drawing.Color.Transparent;
			this.bDown.Enabled = false;
			this.bDown.Location = new System.Drawing.Point(338, 307);
			this.bDown.Name = "bDown";
			this.bDown.Size = new System.Drawing.Size(30, 30);
			this.bDown.TabIndex = 32;
			this.bDown.Text = " ▼";
			this.bDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.bDown.UseVisualStyleBackColor = false;
			this.bDown.Click += new System.EventHandler(this.bDown_Click);
			// 
			// bOK
			// 
			this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.bOK.BackColor = System.Drawing.Color.Transparent;
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(634, 6);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(77, 23);
			this.bOK.TabIndex = 33;
			this.bOK.Text = "_OK";
			this.bOK.UseVisualStyleBackColor = false;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.bCancel.BackColor = System.Drawing.Color.Transparent;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(718, 6);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(77, 23);
			this.bCancel.TabIndex = 34;
			this.bCancel.Text = "_Cancel";
			this.bCancel.UseVisualStyleBackColor = false;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.leftSplitContainer);
			this.panelMain.Controls.Add(this.panelBar);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(804, 625);
			this.panelMain.TabIndex = 35;
			// 
			// leftSplitContainer
			// 
			this.leftSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftSplitContainer.IsSplitterFixed = true;
			this.leftSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.leftSplitContainer.Name = "leftSplitContainer";
			// 
			// leftSplitContainer.Panel1
			// 
			this.leftSplitContainer.Panel1.Controls.Add(this.tcCalcAndDiscounts);
			this.leftSplitContainer.Panel1.Controls.Add(this.lChooseDescription);
			// 
			// leftSplitContainer.Panel2
			// 
			this.leftSplitContainer.Panel2.Controls.Add(this.middleAndRightSplitContainer);
			this.leftSplitContainer.Size = new System.Drawing.Size(804, 590);
			this.leftSplitContainer.SplitterDistance = 321;
			this.leftSplitContainer.SplitterWidth = 1;
			this.leftSplitContainer.TabIndex = 48;
			// 
			// tcCalcAndDiscounts
			// 
			this.tcCalcAndDiscounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tcCalcAndDiscounts.Controls.Add(this.tiCalculationTable);
			this.tcCalcAndDiscounts.Controls.Add(this.tiDiscounts);
			this.tcCalcAndDiscounts.Location = new System.Drawing.Point(3, 30);
			this.tcCalcAndDiscounts.Name = "tcCalcAndDiscounts";
			this.tcCalcAndDiscounts.SelectedIndex = 0;
			this.tcCalcAndDiscounts.Size = new System.Drawing.Size(313, 557);
			this.tcCalcAndDiscounts.TabIndex = 38;
			// 
			// tiCalculationTable
			// 
			this.tiCalculationTable.Controls.Add(this.tbSearchCalcTable);
			this.tiCalculationTable.Controls.Add(this.lSearchCalcTable);
			this.tiCalculationTable.Controls.Add(this.tvCalcTable);
			this.tiCalculationTable.Location = new System.Drawing.Point(4, 22);
			this.tiCalculationTable.Name = "tiCalculationTable";
			this.tiCalculationTable.Padding = new System.Windows.Forms.Padding(3);
			this.tiCalculationTable.Size = new System.Drawing.Size(305, 531);
			this.tiCalculationTable.TabIndex = 0;
			this.tiCalculationTable.Text = "_Calculation Table";
			this.tiCalculationTable.UseVisualStyleBackColor = true;
			this.tiCalculationTable.Click += new System.EventHandler(this.OnCalcSchemaTabClick);
			// 
			// tbSearchCalcTable
			// 
			this.tbSearchCalcTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbSearchCalcTable.BackColor = System.Drawing.SystemColors.Window;
			this.tbSearchCalcTable.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tbSearchCalcTable.Location = new System.Drawing.Point(3, 21);
			this.tbSearchCalcTable.Name = "tbSearchCalcTable";
			this.tbSearchCalcTable.Size = new System.Drawing.Size(299, 20);
			this.tbSearchCalcTable.TabIndex = 45;
			this.tbSearchCalcTable.TextChanged += new System.EventHandler(this.tbSearchCalcTable_TextChanged);
			// 
			// lSearchCalcTable
			// 
			this.lSearchCalcTable.BackColor = System.Drawing.Color.Transparent;
			this.lSearchCalcTable.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lSearchCalcTable.Location = new System.Drawing.Point(6, 3);
			this.lSearchCalcTable.Name = "lSearchCalcTable";
			this.lSearchCalcTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lSearchCalcTable.Size = new System.Drawing.Size(314, 11);
			this.lSearchCalcTable.TabIndex = 39;
			this.lSearchCalcTable.Text = "_Search:";
			// 
			// tiDiscounts
			// 
			this.tiDiscounts.Controls.Add(this.tbSearchDiscounts);
			this.tiDiscounts.Controls.Add(this.lSeachDiscounts);
			this.tiDiscounts.Controls.Add(this.lvDiscounts);
			this.tiDiscounts.Location = new System.Drawing.Point(4, 22);
			this.tiDiscounts.Name = "tiDiscounts";
			this.tiDiscounts.Padding = new System.Windows.Forms.Padding(3);
			this.tiDiscounts.Size = new System.Drawing.Size(305, 531);
			this.tiDiscounts.TabIndex = 1;
			this.tiDiscounts.Text = "_Discounts";
			this.tiDiscounts.UseVisualStyleBackColor = true;
			this.tiDiscounts.Click += new System.EventHandler(this.OnDiscListTabClick);
			// 
			// tbSearchDiscounts
			// 
			this.tbSearchDiscounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbSearchDiscounts.BackColor = System.Drawing.SystemColors.Window;
			this.tbSearchDiscounts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tbSearchDiscounts.Location = new System.Drawing.Point(6, 20);
			this.tbSearchDiscounts.Name = "tbSearchDiscounts";
			this.tbSearchDiscounts.Size = new System.Drawing.Size(298, 20);
			this.tbSearchDiscounts.TabIndex = 45;
			this.tbSearchDiscounts.TextChanged += new System.EventHandler(this.tbSearchDiscounts_TextChanged);
			// 
			// lSeachDiscounts
			// 
			this.lSeachDiscounts.BackColor = System.Drawing.Color.Transparent;
			this.lSeachDiscounts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lSeachDiscounts.Location = new System.Drawing.Point(6, 3);
			this.lSeachDiscounts.Name = "lSeachDiscounts";
			this.lSeachDiscounts.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lSeachDiscounts.Size = new System.Drawing.Size(314, 11);
			this.lSeachDiscounts.TabIndex = 38;
			this.lSeachDiscounts.Text = "_Search:";
			// 
			// lChooseDescription
			// 
			this.lChooseDescription.BackColor = System.Drawing.Color.Transparent;
			this.lChooseDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lChooseDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lChooseDescription.Location = new System.Drawing.Point(0, 0);
			this.lChooseDescription.Name = "lChooseDescription";
			this.lChooseDescription.Size = new System.Drawing.Size(321, 27);
			this.lChooseDescription.TabIndex = 36;
			this.lChooseDescription.Text = "_Choose which entries you what to export from the calculation table and discounts" +
				":";
			// 
			// middleAndRightSplitContainer
			// 
			this.middleAndRightSplitContainer.BackColor = System.Drawing.SystemColors.Control;
			this.middleAndRightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.middleAndRightSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.middleAndRightSplitContainer.IsSplitterFixed = true;
			this.middleAndRightSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.middleAndRightSplitContainer.Name = "middleAndRightSplitContainer";
			// 
			// middleAndRightSplitContainer.Panel1
			// 
			this.middleAndRightSplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
			this.middleAndRightSplitContainer.Panel1.Controls.Add(this.addRemPanel);
			// 
			// middleAndRightSplitContainer.Panel2
			// 
			this.middleAndRightSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
			this.middleAndRightSplitContainer.Panel2.Controls.Add(this.lEntriesDescription);
			this.middleAndRightSplitContainer.Panel2.Controls.Add(this.bDown);
			this.middleAndRightSplitContainer.Panel2.Controls.Add(this.lvExportEntries);
			this.middleAndRightSplitContainer.Panel2.Controls.Add(this.bUp);
			this.middleAndRightSplitContainer.Size = new System.Drawing.Size(482, 590);
			this.middleAndRightSplitContainer.SplitterDistance = 110;
			this.middleAndRightSplitContainer.SplitterWidth = 1;
			this.middleAndRightSplitContainer.TabIndex = 0;
			// 
			// addRemPanel
			// 
			this.addRemPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.addRemPanel.Controls.Add(this.mAddAllItemsButton);
			this.addRemPanel.Controls.Add(this.bAdd);
			this.addRemPanel.Controls.Add(this.mAddWithSubItemsButton);
			this.addRemPanel.Controls.Add(this.bRemove);
			this.addRemPanel.Location = new System.Drawing.Point(9, 182);
			this.addRemPanel.Name = "addRemPanel";
			this.addRemPanel.Size = new System.Drawing.Size(90, 171);
			this.addRemPanel.TabIndex = 31;
			// 
			// mAddAllItemsButton
			// 
			this.mAddAllItemsButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.mAddAllItemsButton.BackColor = System.Drawing.Color.Transparent;
			this.mAddAllItemsButton.Image = ((System.Drawing.Image)(resources.GetObject("mAddAllItemsButton.Image")));
			this.mAddAllItemsButton.Location = new System.Drawing.Point(0, 0);
			this.mAddAllItemsButton.Name = "mAddAllItemsButton";
			this.mAddAllItemsButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mAddAllItemsButton.Size = new System.Drawing.Size(90, 32);
			this.mAddAllItemsButton.TabIndex = 33;
			this.mAddAllItemsButton.Text = ">>";
			this.mAddAllItemsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mAddAllItemsButton.UseVisualStyleBackColor = false;
			this.mAddAllItemsButton.Click += new System.EventHandler(this.OnAddAllClick);
			// 
			// mAddWithSubItemsButton
			// 
			this.mAddWithSubItemsButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.mAddWithSubItemsButton.BackColor = System.Drawing.Color.Transparent;
			this.mAddWithSubItemsButton.Enabled = false;
			this.mAddWithSubItemsButton.Image = ((System.Drawing.Image)(resources.GetObject("mAddWithSubItemsButton.Image")));
			this.mAddWithSubItemsButton.Location = new System.Drawing.Point(0, 38);
			this.mAddWithSubItemsButton.Name = "mAddWithSubItemsButton";
			this.mAddWithSubItemsButton.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.mAddWithSubItemsButton.Size = new System.Drawing.Size(90, 32);
			this.mAddWithSubItemsButton.TabIndex = 32;
			this.mAddWithSubItemsButton.Text = ">>";
			this.mAddWithSubItemsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mAddWithSubItemsButton.UseVisualStyleBackColor = false;
			this.mAddWithSubItemsButton.Click += new System.EventHandler(this.OnAddAllChildrenClick);
			// 
			// lEntriesDescription
			// 
			this.lEntriesDescription.BackColor = System.Drawing.Color.Transparent;
			this.lEntriesDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lEntriesDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lEntriesDescription.Location = new System.Drawing.Point(0, 0);
			this.lEntriesDescription.Name = "lEntriesDescription";
			this.lEntriesDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lEntriesDescription.Size = new System.Drawing.Size(371, 27);
			this.lEntriesDescription.TabIndex = 35;
			this.lEntriesDescription.Text = "_Entries to be exported:";
			// 
			// panelBar
			// 
			this.panelBar.BackColor = System.Drawing.SystemColors.Control;
			this.panelBar.Controls.Add(this.bOK);
			this.panelBar.Controls.Add(this.bCancel);
			this.panelBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBar.Location = new System.Drawing.Point(0, 590);
			this.panelBar.Name = "panelBar";
			this.panelBar.Size = new System.Drawing.Size(804, 35);
			this.panelBar.TabIndex = 47;
			// 
			// Dlg_WF_ExcelHeaderDefinition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(804, 625);
			this.Controls.Add(this.panelMain);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "Dlg_WF_ExcelHeaderDefinition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_Excel Header Definition";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WF_ExcelHeaderDefinition_KeyDown);
			this.panelMain.ResumeLayout(false);
			this.leftSplitContainer.Panel1.ResumeLayout(false);
			this.leftSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.leftSplitContainer)).EndInit();
			this.leftSplitContainer.ResumeLayout(false);
			this.tcCalcAndDiscounts.ResumeLayout(false);
			this.tiCalculationTable.ResumeLayout(false);
			this.tiCalculationTable.PerformLayout();
			this.tiDiscounts.ResumeLayout(false);
			this.tiDiscounts.PerformLayout();
			this.middleAndRightSplitContainer.Panel1.ResumeLayout(false);
			this.middleAndRightSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.middleAndRightSplitContainer)).EndInit();
			this.middleAndRightSplitContainer.ResumeLayout(false);
			this.addRemPanel.ResumeLayout(false);
			this.panelBar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		protected override unsafe void Dispose(bool disposing)
		{
			// When disposing, Destruct runs first and base.Dispose(true) sits in finally, so the
			// form's controls are still released if Destruct throws; the finalizer path only calls
			// base.Dispose(false).
			if (disposing)
			{
				try
				{
					this.Destruct();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
	}
}
