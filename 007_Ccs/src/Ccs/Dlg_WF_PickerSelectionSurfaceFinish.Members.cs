/*
 * Fills two grids of surface finishes and a tree beside them. The tree holds either copies of the
 * manager's groups or the dual colour palettes, and selecting a node narrows the exterior grid
 * through a DataTable row filter. The load handler builds the list, the grids and then the tree
 * while m_bLaunchEvent is false, so the selection it makes there runs no filter. The filter
 * strings and the sort columns are fields that the tree handler and the search boxes share.
 * FilterListOnSelection merges them into each grid's RowFilter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.AdvTree;
using Node = DevComponents.AdvTree.Node;

// The half of the surface finish picker (exterior and, in dual colour, interior finish) that its
// own code and designer use: the constructor over the kernel's picker parameters, the loading of
// the finishes and of the tree (groups, or dual colour palettes), the grids' filters, the
// creation of a finish, the result handed back and the release of the window.
namespace Ccs
{
    public partial class Dlg_WF_PickerSelectionSurfaceFinish
    {
        /// <summary>A click's work, posted with BeginInvoke to run after the click event.</summary>
        public delegate void MFCallBack();

        /// <summary>
        /// Palette nodes are told apart from group nodes by comparing their TypeObject with
        /// DualColorPaletteType.
        /// </summary>
        private const CCS_pt_type SurfaceFinishType = CCS_pt_type.SURFACE_FINISH_PT_TYPE;
        private const CCS_pt_type DualColorPaletteType = (CCS_pt_type)27;

        public unsafe Dlg_WF_PickerSelectionSurfaceFinish(H_WinFormPickerParameters* aPickerParameter)
        {
            InitializeComponent();
            m_GeneralDataPickerParameters = aPickerParameter;
            m_pManager = Dlg_WF_Main.Manager;
            // The filter fields start as empty strings rather than null, so Combine and
            // SearchFilter treat them as "no filter" from the first call.
            m_sCurrentFilterEXT = "";
            m_sCurrentFilterINT = "";
            m_sFilterFromParentNodeE = "";
            m_sFilterFromParentNodeI = "";
            m_sSortedFiedEXT = "";
            m_sSortedFiedINT = "";
            m_sCurrentLibSeparator = HN_PermanentDataListItem.PermanentDataItemList.PrefixSeparatorByID(SurfaceFinishType);
            // Creation and the dual colour button stay hidden when no parameter block is passed.
            BT_Create.Visible = aPickerParameter != null && Module1.H_WinFormPickerParameters_GetAllowCreation(aPickerParameter);
            BT_DualColor.Visible = aPickerParameter != null && Module1.H_WinFormPickerParameters_GetShowDualColor(aPickerParameter);
        }

        private void Dlg_WF_PickerSelectionSurfaceFinish_Load(object sender, EventArgs e)
        {
            using (HN_Translation buttons = new HN_Translation("BUTT_TXT"))
            {
                BT_Ok.Text = buttons.Get(1, BT_Ok.Text);
                BT_Cancel.Text = buttons.Get(2, BT_Cancel.Text);
            }
            // Assigning TreeViewGroup.SelectedNode during the fill raises AfterSelect, and this
            // flag makes that handler return at once until loading ends.
            m_bLaunchEvent = false;
            ScanSurfaceFinishPickerDefinition();
            SetColumnVisible();
            Module1.PopulateComboBoxWithSelectList(CB_LibraryE, LibrairieList);
            Module1.PopulateComboBoxWithSelectList(CB_LibraryI, LibrairieList);
            // The list must be initialised before the grids are built from it, and the grids
            // before the tree whose selection filters them.
            m_pCurrentList = new HN_List(SurfaceFinishType, m_pManager);
            m_pCurrentList.InitList();
            InitGridViewFromList();
            FillTreeViewFromGroupAndPalette();
            // A stored splitter distance is used only if it is an int greater than zero; otherwise
            // the designer's value stays.
            if (Registry.GetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WF_PickerSelectionSurfaceFinish", "GeneralSplitterDistance", null) is int distance && distance > 0)
                splitContainer1.SplitterDistance = distance;
            m_bLaunchEvent = true;
            DisplayDualColor();
        }

        private void Dlg_WF_PickerSelection_Show(object sender, EventArgs e)
        {
            TXT_SearchDataE.Focus();
            FindRowFromObject(ExternalSurfaceGridView, null);
        }

        /// <summary>The objects of a kind in the manager's tree, once each, the recycle bin's left out.</summary>
        private IEnumerable<HN_EditedObject> DataOfType(NodeCollection nodes, CCS_pt_type type)
        {
            // One finish may hang under several nodes, so the set yields it once. The walk is
            // lazy: the tree is read only when the caller enumerates.
            HashSet<HN_EditedObject> seen = new HashSet<HN_EditedObject>();
            // The walk is depth first with a stack, so siblings come out in reverse order: for
            // roots A and B, B's subtree is visited first.
            Stack<Node> todo = new Stack<Node>();
            if (nodes != null)
                foreach (Node n in nodes) todo.Push(n);
            while (todo.Count > 0)
            {
                HN_TreeNode node = todo.Pop() as HN_TreeNode;
                // A skipped node's children are never pushed. Skipping the recycle bin therefore
                // also skips everything in it, as it does for nodes that are not HN_TreeNode.
                if (node == null || (node.ItemData != null && node.ItemData == m_pManager.RecycleBinGroup))
                    continue;
                if (node.ItemData != null && node.ItemData.TypeObject == type && !node.ItemData.Deleted && seen.Add(node.ItemData))
                    yield return node.ItemData;
                foreach (Node child in node.Nodes) todo.Push(child);
            }
        }

        private void AddRootNode()
        {
            ClearTreeView();
            m_pRootNodeGroup = new HN_TreeNode(m_pManager.RootGroup);
            // The root stands for the manager's RootGroup and is labelled with the dialog's
            // caption.
            m_pRootNodeGroup.Text = Text;
            TreeViewGroup.Nodes.Add(m_pRootNodeGroup);
        }

        /// <summary>Mono colour: the finishes' groups of the manager's tree under the root.</summary>
        private void FillTreeViewFromGroupAndPalette()
        {
            AddRootNode();
            AddGroupNodes(m_pRootNodeGroup, m_pManager?.TreeViewGroup?.Nodes);
            m_pRootNodeGroup.Expand();
            TreeViewGroup.SelectedNode = m_pRootNodeGroup;
        }

        /// <summary>Dual colour: the dual colour palettes under the root; a palette shows the finishes it combines.</summary>
        private void FillTreeViewFromDualColorPalette()
        {
            AddRootNode();
            foreach (HN_EditedObject palette in DataOfType(m_pManager?.TreeViewGroup?.Nodes, DualColorPaletteType))
            {
                HN_TreeNode node = new HN_TreeNode(palette);
                // Palette nodes get no Tag, which is what sends AfterSelect to the palette branch
                // rather than the group branch.
                node.Text = palette.Code + " " + palette.Description;
                m_pRootNodeGroup.Nodes.Add(node);
            }
            m_pRootNodeGroup.Expand();
            TreeViewGroup.SelectedNode = m_pRootNodeGroup;
        }

        private void AddGroupNodes(HN_TreeNode parent, NodeCollection nodes)
        {
            if (nodes == null)
                return;
            foreach (Node n in nodes)
            {
                HN_TreeNode source = n as HN_TreeNode;
                if (source == null)
                    continue;
                // Only group nodes are copied, and the recycle bin is dropped together with its
                // subtree. Nodes with no ItemData are see-through: their children are attached to
                // the current parent.
                if (source.ItemData is HN_Group group && group != m_pManager.RecycleBinGroup)
                {
                    HN_TreeNode copy = new HN_TreeNode(group);
                    copy.Text = source.Text;
                    // The copy keeps its source node in Tag, so AfterSelect can search the
                    // manager's own subtree for finishes.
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

        /// <summary>A group shows its own finishes, a dual colour palette the exterior finishes it holds, the root all.</summary>
        private void TreeViewGroup_AfterSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (!m_bLaunchEvent)
                return;
            HN_TreeNode node = e.Node as HN_TreeNode;
            // The filter is rebuilt on every selection, so the root, or a node without data,
            // leaves it empty and all rows show.
            m_sFilterFromParentNodeE = "";
            if (node != null && node != m_pRootNodeGroup && node.ItemData != null)
            {
                if (node.ItemData.TypeObject == DualColorPaletteType)
                {
                    // This is a substring match, so for a palette code "P1" a row whose parent
                    // column holds "P10" also passes.
                    m_sFilterFromParentNodeE = ColumnNameParentDataDualColor + " LIKE '%" + EscapeFilterValue(node.ItemData.Code) + "%'";
                }
                else if (node.Tag is HN_TreeNode source)
                {
                    List<string> codes = new List<string>();
                    foreach (HN_EditedObject item in DataOfType(source.Nodes, SurfaceFinishType))
                        codes.Add("'" + EscapeFilterValue(item.Code) + "'");
                    // Finishes anywhere below the group count, not only its direct children. An
                    // empty group gives an IS NULL test instead of an empty IN list.
                    m_sFilterFromParentNodeE = ColumnNameCodeSql + (codes.Count == 0 ? " IS NULL" : " IN (" + string.Join(",", codes) + ")");
                }
            }
            FilterListOnSelection();
        }

        /// <summary>
        /// For example, ("A", "") gives "A", ("", "") gives "", and ("A", "B") gives "(A) AND (B)".
        /// </summary>
        private static string Combine(string a, string b)
        {
            if (string.IsNullOrEmpty(a)) return b ?? "";
            if (string.IsNullOrEmpty(b)) return a;
            return "(" + a + ") AND (" + b + ")";
        }

        private static string SearchFilter(string text, string column)
        {
            // No text, a lone "*" or an unknown sort column means no search filter.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(column) || text == "*")
                return "";
            // A leading star turns the prefix match into a contains match. "red" becomes LIKE
            // 'red*' and "*red" becomes LIKE '*red*'. All stars are removed from the text first,
            // so "r*d" becomes LIKE 'rd*'.
            bool anywhere = text.StartsWith("*");
            return column + " LIKE '" + (anywhere ? "*" : "") + EscapeFilterValue(text.Replace("*", "")) + "*'";
        }

        /// <summary>Each grid shows the rows that its search box and the selected tree node let through.</summary>
        private void FilterListOnSelection()
        {
            if (ExternalSurfaceGridView.DataSource is DataTable external)
                external.DefaultView.RowFilter = Combine(SearchFilter(m_sCurrentFilterEXT, m_sSortedFiedEXT), m_sFilterFromParentNodeE);
            // The interior grid follows the tree only while dual colour is checked; otherwise only
            // its search box filters it.
            if (InternalSurfaceGridView.DataSource is DataTable internalTable)
                internalTable.DefaultView.RowFilter = Combine(SearchFilter(m_sCurrentFilterINT, m_sSortedFiedINT), m_DualColor_Checked ? m_sFilterFromParentNodeI : "");
            // Changing the filter may hide or move rows, so the exterior row that was selected is
            // looked up again.
            FindRowFromObject(ExternalSurfaceGridView, ExternalSurfaceGridView.SelectedRows.Count == 1 ? ExternalSurfaceGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject : null);
        }

        /// <summary>Hands the chosen finish (and in dual colour the interior one) back to the kernel's parameters.</summary>
        private unsafe void ValidateResult()
        {
            // With no parameter block nothing is handed back.
            if (m_GeneralDataPickerParameters == null)
                return;
            HN_EditedObject external = ExternalSurfaceGridView.SelectedRows[0].Cells[0].Value as HN_EditedObject;
            if (external != null)
                Module1.H_WinFormPickerParameters_SetSelectedCode(m_GeneralDataPickerParameters, external.Code);
            // The interior code is written only in dual colour mode and only when exactly one
            // interior row is selected.
            if (m_DualColor_Checked && InternalSurfaceGridView.SelectedRows.Count == 1 && InternalSurfaceGridView.SelectedRows[0].Cells[0].Value is HN_EditedObject inner)
                Module1.H_WinFormPickerParameters_SetSelectedInternalCode(m_GeneralDataPickerParameters, inner.Code);
        }

        /// <summary>Creates a new surface finish, which is then the one chosen.</summary>
        private void BT_Create_DoClick()
        {
            // Nothing happens if there is no manager or no object is created.
            HN_EditedObject created = m_pManager?.CreatePermanentData(SurfaceFinishType, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT)?.ItemData;
            if (created == null)
                return;
            m_pCurrentList.Add(created);
            InitGridViewFromList();
            // ValidateResult reads the selected exterior row, so the new finish must be found and
            // selected after the grid is rebuilt.
            FindRowFromObject(ExternalSurfaceGridView, created);
            ValidateResult();
            // Setting DialogResult closes the dialog with OK, leaving the new finish as the chosen
            // one.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears the tree, disposes the components and both lists, and nulls the list fields so
        /// they are not disposed a second time.
        /// </summary>
        private void twr()
        {
            ClearTreeView();
            components?.Dispose();
            m_pLibrairieList?.Dispose();
            m_pLibrairieList = null;
            m_pCurrentList?.Dispose();
            m_pCurrentList = null;
        }
    }
}
