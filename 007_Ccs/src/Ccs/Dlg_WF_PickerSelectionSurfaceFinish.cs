/*
 * Runs a modal picker for surface finishes: a group tree sits on the left, and one or two grids of
 * surfaces sit on the right, each bound to its own DataTable built from m_pCurrentList. In
 * mono-color mode only the external grid is shown, and one selected row enables OK; BT_DualColor
 * switches to dual mode, which also shows the internal grid and needs one selected row in each. In
 * dual mode, selecting an external row builds a row-filter expression in m_sFilterFromParentNodeI
 * from that surface's palette and availability tags, and then calls FilterListOnSelection. Search
 * boxes, header clicks and key presses update per-grid filter and sort strings. The flags
 * m_bLaunchEvent and m_bNotLaunchChanged mute the handlers while the code itself changes the
 * grids. When the form closes with OK, ValidateResult runs if the needed rows are selected, and
 * the splitter distance is written to the registry every time.
 */
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using MelneRen;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using H_TxRL_3d;
using Kernel.dotnet.Database;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
// The tree's nodes are the AdvTree's (the scene graph's Node is another class).
using Node = DevComponents.AdvTree.Node;
namespace Ccs
{
    public partial class Dlg_WF_PickerSelectionSurfaceFinish : Form
    {
        /// <summary>
        /// Source list for both grids: InitGridViewFromList enumerates it, casts each item to
        /// HN_Surface and skips items flagged Deleted.
        /// </summary>
        private HN_List m_pCurrentList;
        private HN_Manager m_pManager;
        private HN_TreeNode m_pRootNodeGroup;
        /// <summary>
        /// Created and filled on first access by the LibrairieList getter; the library combos'
        /// SelectedIndex is passed to its TextByIndex to get the library code used in searches.
        /// </summary>
        private HN_SelectItemList m_pLibrairieList;
        /// <summary>
        /// When true, SearchDataTextChanged stops after collapsing "**" in the current filter and
        /// does not read the search box.
        /// </summary>
        private bool m_bDoNotSearch;
        private Color m_EnableNode;
        /// <summary>
        /// DataPropertyName of the column the external grid is sorted by, written by
        /// SetSortStatement. It is compared with m_StrArray entries to choose the search and
        /// first-key behavior; while it is empty, SearchDataTextChanged does nothing.
        /// </summary>
        private string m_sSortedFiedEXT;
        /// <summary>
        /// Same as m_sSortedFiedEXT, for the internal grid.
        /// </summary>
        private string m_sSortedFiedINT;
        private bool m_bShowUserGroups;
        private bool m_bUserGroupShown;
        private unsafe H_DbId* m_pPaletteBrandShowGroup;
        private unsafe H_DbId* m_pDbIdMain;
        private unsafe H_DbId* m_pDbIdPriv;
        private unsafe H_DbId* m_pDbIdWithoutGroup;
        private unsafe H_DbId* m_pDbIdRecycleBin;
        private string m_sFilterFromParentNodeE;
        /// <summary>
        /// Row-filter expression for the internal grid, rebuilt from scratch by
        /// CreateRequestStatement each time a single external row is selected in dual mode.
        /// </summary>
        private string m_sFilterFromParentNodeI;
        /// <summary>
        /// Filter text for the external grid, rewritten by SearchDataTextChanged from the search
        /// box and the selected library.
        /// </summary>
        private string m_sCurrentFilterEXT;
        /// <summary>
        /// Filter text for the internal grid, handled the same way as m_sCurrentFilterEXT.
        /// </summary>
        private string m_sCurrentFilterINT;
        /// <summary>
        /// Set at the start of FormClosing, before any result is validated.
        /// </summary>
        private bool m_FormIsClosing;
        /// <summary>
        /// Pairs the SuspendLayout done on the first SplitterMoving event with the ResumeLayout in
        /// SplitterMoved, so that a drag which raises many moving events suspends layout only once.
        /// </summary>
        private bool m_bSplitterLayoutSuspended;
        /// <summary>
        /// Gates the search, header-click, key and tree expand/collapse handlers; while it is false
        /// those handlers return without doing anything.
        /// </summary>
        private bool m_bLaunchEvent;
        /// <summary>
        /// Raised by SetSortStatement while it re-sorts and reselects rows, so that
        /// ExternalSurfaceGridView_SelectionChanged ignores the selection changes this causes.
        /// </summary>
        private bool m_bNotLaunchChanged;
        /// <summary>
        /// Appended to a non-empty library code before typed code text when searching on the code
        /// column.
        /// </summary>
        private string m_sCurrentLibSeparator;
        private bool m_bStoreGroup;
        private HN_TreeNode m_ParentNodeToExpand;
        private unsafe H_DbIdList* m_DualColorPaletteList;
        /// <summary>
        /// Current mode, flipped only by SwapDualOrMonocolor. When true, OK, Return and closing
        /// need one selected row in each grid; when false, only the external grid counts.
        /// </summary>
        private bool m_DualColor_Checked;
        private string m_sGroupRecycleBin;
        private unsafe H_WinFormPickerParameters* m_GeneralDataPickerParameters;
        /// <summary>
        /// The four m_bShow_ flags say which text fields appear. The four m_iOrder_ ranks (1 to 4)
        /// index m_StrArray to pick the DataTable column each field is written to.
        /// ScanSurfaceFinishPickerDefinition checks these values and resets them to defaults if
        /// they are wrong.
        /// </summary>
        private bool m_bShow_Code;
        private bool m_bShow_Description;
        private bool m_bShow_Output_Text;
        private bool m_bShow_Code_Cde;
        /// <summary>
        /// Rank of the code field. Besides placing the field, it tells the search and sort code
        /// which column holds codes, so the library prefix and the library combo apply only to that
        /// column.
        /// </summary>
        private int m_iOrder_Code;
        private int m_iOrder_Description;
        private int m_iOrder_Output_Text;
        private int m_iOrder_Code_Cde;
        private bool m_bShow_DetailedDescription;
        /// <summary>
        /// The static column names set in the static constructor serve both as DataTable column
        /// names and as the grids' DataPropertyName values, so a row value, a sort expression and a
        /// painted column are all matched through the same string.
        /// </summary>
        private static string ColumnNameData;
        private static string ColumnNameColorCodeExterior;
        private static string ColumnNameColorCodeInterior;
        private static string ColumnNameParentData;
        private static string ColumnNameParentDataDualColor;
        private static string ColumnNameParentPaletteDualColor;
        private static string ColumnNameAvailableColorExternal;
        private static string ColumnNameAvailableColorInternal;
        private static string ColumnNameCodeSql;
        private static string ColumnNameSupplier;
        private static string ColumnNamePrice;
        private static string ColumnNameCode;
        private static string ColumnNameDescription;
        private static string ColumnNameOutputText;
        private static string ColumnNameCodeCDE;
        /// <summary>
        /// Maps a rank to a column name. Index 0 is empty, ranks 1 to 4 give Code, Description,
        /// OutputText and CodeCDE, and 5 and 6 give Supplier and Price. For example,
        /// m_iOrder_Description = 1 makes the description text go into the "Code" column.
        /// </summary>
        private static string[] m_StrArray;
        private CcsComboBox CB_LibraryI;
        private CcsComboBox CB_LibraryE;
        private Panel PNL_ToolBarTop;
        private Panel panelEx6;
        private Label BT_SearchE;
        private TextBox TXT_SearchDataE;
        private Button BT_Cancel;
        private Button BT_Ok;
        /// <summary>
        /// Every node in this tree is cast to HN_TreeNode by the handlers, so nodes of any other
        /// type would fail those casts.
        /// </summary>
        private AdvTree TreeViewGroup;
        private Button BT_DualColor;
        /// <summary>
        /// The handlers cast Cells[0].Value of a row in either grid to HN_Surface or
        /// HN_EditedObject, and compare it by reference.
        /// </summary>
        private DataGridView InternalSurfaceGridView;
        private DataGridView ExternalSurfaceGridView;
        private Panel PNL_EditListEXT;
        private Panel PNL_EditListINT;
        private Label BT_SearchI;
        private TextBox TXT_SearchDataI;
        /// <summary>
        /// Holds pictureBoxColor1 and pictureBoxColor2, which DisplayDualColor fills with the
        /// MonoColor of the selected external and internal surfaces. The panel is visible only in
        /// dual mode.
        /// </summary>
        private Panel PNL_RGBReceptor;
        private PictureBox pictureBoxColor2;
        private PictureBox pictureBoxColor1;
        private DataGridViewTextBoxColumn INT_ColumnGridObject;
        private DataGridViewTextBoxColumn INT_ColumnGridCode;
        private DataGridViewTextBoxColumn INT_ColumnGridCodeSql;
        private DataGridViewTextBoxColumn INT_ColumnGridDescription;
        private DataGridViewTextBoxColumn INT_ColumnGridOutputText;
        private DataGridViewTextBoxColumn INT_ColumnGridCodeCde;
        private DataGridViewTextBoxColumn INT_ColumnGridSupplier;
        private DataGridViewTextBoxColumn EXT_ColumnGridSupplier;
        private DataGridViewTextBoxColumn INT_ColumnGridPrice;
        private DataGridViewTextBoxColumn EXT_ColumnGridPrice;
        private DataGridViewTextBoxColumnWithoutFilter INT_ColumnGridExternalColor;
        private DataGridViewTextBoxColumnWithoutFilter INT_ColumnGridInternalColor;
        private DataGridViewTextBoxColumn INT_ColumnGridParentDataFilter;
        private DataGridViewTextBoxColumn INT_ColumnGridParentDataFilterDual;
        private DataGridViewTextBoxColumn INT_ColumnGridExternal_Color;
        private DataGridViewTextBoxColumn INT_ColumnGridInternal_Color;
        private DataGridViewTextBoxColumn INT_PaletteDualParent;
        private DataGridViewTextBoxColumn EXT_ColumnGridObject;
        private DataGridViewTextBoxColumn EXT_ColumnGridCode;
        private DataGridViewTextBoxColumn EXT_ColumnGridCodeSql;
        private DataGridViewTextBoxColumn EXT_ColumnGridDescription;
        private DataGridViewTextBoxColumn EXT_ColumnGridOutputText;
        private DataGridViewTextBoxColumn EXT_ColumnGridCodeCde;
        private DataGridViewTextBoxColumnWithoutFilter EXT_ColumnGridExternalColor;
        private DataGridViewTextBoxColumnWithoutFilter EXT_ColumnGridInternalColor;
        private DataGridViewTextBoxColumn EXT_ColumnGridParentDataFilter;
        private DataGridViewTextBoxColumn EXT_ColumnGridParentDataFilterDual;
        private DataGridViewTextBoxColumnWithoutFilter EXT_ColumnGridExternal_Color;
        private DataGridViewTextBoxColumnWithoutFilter EXT_ColumnGridInternal_Color;
        private DataGridViewTextBoxColumn EXT_PaletteDualParent;
        private Button BT_Create;
        private SplitContainer splitContainer1;
        private Panel PNL_EditList;
        private ElementStyle sStyle;
        private ElementStyle sSelectedStyle;
        private IContainer components;
        /// <summary>
        /// Posts BT_Create_DoClick through BeginInvoke wrapped in MFCallBack, so it runs from the
        /// message loop after this click handler has returned rather than inside it.
        /// </summary>
        private void BT_Create_Click(object sender, EventArgs e)
        {
            Dlg_WF_PickerSelectionSurfaceFinish.MFCallBack d = new Dlg_WF_PickerSelectionSurfaceFinish.MFCallBack(this.BT_Create_DoClick);
            base.BeginInvoke(d);
        }
        /// <summary>
        /// Reuses the ResizeEnd layout, so the external and internal panels are split again
        /// whenever the edit area changes size.
        /// </summary>
        private void PNL_EditList_SizeChanged(object sender, EventArgs e)
        {
            this.Dlg_WF_PickerSelectionSurfaceFinish_ResizeEnd(sender, null);
        }
        private void TXT_SearchDataI_TextChanged(object sender, EventArgs e)
        {
            // The library code comes from the combo's selected index through
            // LibrairieList.TextByIndex; this handler is also wired to the combo's
            // SelectedIndexChanged and TextChanged events.
            string sCurrentLibraryCode = this.LibrairieList.TextByIndex(this.CB_LibraryI.SelectedIndex);
            this.SearchDataTextChanged(ref this.m_sCurrentFilterINT, this.m_sSortedFiedINT, sCurrentLibraryCode, this.TXT_SearchDataI);
            // Called with null arguments only to refresh the OK button and the color swatches
            // after the filter may have changed the visible rows.
            this.InternalSurfaceGridView_SelectionChanged(null, null);
        }
        private void ExternalSurfaceGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Since flag is always true, the test below is the same as testing m_DualColor_Checked
            // alone.
            bool flag = true;
            // Skipped while SetSortStatement is reselecting rows, so a re-sort neither rebuilds
            // the internal filter nor refreshes the display.
            if (!this.m_bNotLaunchChanged)
            {
                // Only in dual mode with exactly one external row selected is the internal filter
                // rebuilt from that surface; with no row or in mono mode, the last filter is kept.
                if (this.ExternalSurfaceGridView.SelectedRows.Count == 1 && this.m_DualColor_Checked == flag)
                {
                    HN_Surface hN_Surface = (HN_Surface)this.ExternalSurfaceGridView.SelectedRows[0].Cells[0].Value;
                    if (hN_Surface != null)
                    {
                        this.CreateRequestStatement(hN_Surface);
                        this.FilterListOnSelection();
                    }
                }
                // Runs whether or not a row is selected, so the OK button's enabled state always
                // follows the current selection.
                this.DisplayDualColor();
            }
        }
        private void InternalSurfaceGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.DisplayDualColor();
        }
        private void splitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // SplitterMoving fires repeatedly during a drag; the flag lets only the first event
            // suspend layout.
            if (!this.m_bSplitterLayoutSuspended)
            {
                this.m_bSplitterLayoutSuspended = true;
                base.SuspendLayout();
            }
        }
        private void SplitGeneral_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Clears the flag before resuming, so the next drag suspends again; then the panels
            // are split again for the new width.
            this.m_bSplitterLayoutSuspended = false;
            base.ResumeLayout(true);
            base.Invalidate();
            this.Dlg_WF_PickerSelectionSurfaceFinish_ResizeEnd(sender, null);
        }
        private void Dlg_WF_PickerSelectionSurfaceFinish_ResizeBegin(object sender, EventArgs e)
        {
            // Paired with ResumeLayout at the start of ResizeEnd. ResizeEnd is also called
            // directly by other handlers, where no suspend came before it.
            base.SuspendLayout();
        }
        private void Dlg_WF_PickerSelectionSurfaceFinish_ResizeEnd(object sender, EventArgs e)
        {
            base.ResumeLayout(true);
            // Only in dual mode, where the internal panel is visible. The external panel takes
            // half the width, and the internal panel starts at the external grid's right edge and
            // takes the rest. For example, a width of 563 gives the external panel 281; the
            // external grid is anchored on all sides, so it also becomes 281 wide, and the
            // internal panel is placed at x = 281 with a width of 282.
            if (this.PNL_EditListINT.Visible)
            {
                this.PNL_EditListEXT.Size = new Size(this.PNL_EditList.Width / 2, this.PNL_EditList.Height);
                this.PNL_EditListINT.Location = new Point(this.ExternalSurfaceGridView.Width, 0);
                this.PNL_EditListINT.Size = new Size(this.PNL_EditList.Width - this.ExternalSurfaceGridView.Width, this.PNL_EditList.Height);
            }
            base.Invalidate();
        }
        /// <summary>
        /// After the swap, both grids are sorted ascending on their code columns, because
        /// bSetASCMode is true and forces ascending whatever the current glyph.
        /// </summary>
        private void BT_DualColor_Click(object sender, EventArgs e)
        {
            this.SwapDualOrMonocolor();
            this.SetSortStatement(this.ExternalSurfaceGridView, this.EXT_ColumnGridCode, true, this.CB_LibraryE, ref this.m_sSortedFiedEXT);
            this.SetSortStatement(this.InternalSurfaceGridView, this.INT_ColumnGridCode, true, this.CB_LibraryI, ref this.m_sSortedFiedINT);
        }
        private void TXT_SearchDataE_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the internal search handler, using the external grid's filter, sort
            // field and combo.
            string sCurrentLibraryCode = this.LibrairieList.TextByIndex(this.CB_LibraryE.SelectedIndex);
            this.SearchDataTextChanged(ref this.m_sCurrentFilterEXT, this.m_sSortedFiedEXT, sCurrentLibraryCode, this.TXT_SearchDataE);
            this.ExternalSurfaceGridView_SelectionChanged(null, null);
        }
        /// <summary>
        /// Also wired to AfterExpand, so the icon of a node is updated in both directions.
        /// </summary>
        private void TrwGroup_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            if (this.m_bLaunchEvent)
            {
                Node node = e.Node;
                if (node != null)
                {
                    this.DrawingIcon((HN_TreeNode)node);
                }
            }
        }
        /// <summary>
        /// Also wired to the internal grid's DoubleClick, but the check reads only the external
        /// grid. In dual mode a double-click never accepts; in mono mode it accepts when one
        /// external row is selected.
        /// </summary>
        private void ExternalSurfaceGridView_DoubleClick(object sender, EventArgs e)
        {
            if (!this.m_DualColor_Checked && this.ExternalSurfaceGridView.SelectedRows.Count == 1)
            {
                base.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// A header click passes false for bSetASCMode, so a column showing an ascending glyph
        /// switches to descending and any other column becomes ascending.
        /// </summary>
        private void ExternalSurfaceGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.m_bLaunchEvent)
            {
                this.SetSortStatement(this.ExternalSurfaceGridView, this.ExternalSurfaceGridView.Columns[e.ColumnIndex], false, this.CB_LibraryE, ref this.m_sSortedFiedEXT);
            }
        }
        private void InternalSurfaceGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.m_bLaunchEvent)
            {
                this.SetSortStatement(this.InternalSurfaceGridView, this.InternalSurfaceGridView.Columns[e.ColumnIndex], false, this.CB_LibraryI, ref this.m_sSortedFiedINT);
            }
        }
        /// <summary>
        /// The external sort field is passed because this handler also serves the external search
        /// box, the tree and the form itself.
        /// </summary>
        private void ExternalSurfaceGridView_KeyDown(object sender, KeyEventArgs e)
        {
            this.GridView_KeyDown(this.m_sSortedFiedEXT, this.ExternalSurfaceGridView, sender, e);
        }
        private void InternalSurfaceGridView_KeyDown(object sender, KeyEventArgs e)
        {
            this.GridView_KeyDown(this.m_sSortedFiedINT, this.InternalSurfaceGridView, sender, e);
        }
        /// <summary>
        /// Validation runs only for an OK result with the rows the current mode needs. An OK close
        /// without them, or a cancel, goes straight to saving the splitter.
        /// </summary>
        private void Dlg_WF_PickerSelectionSurfaceFinish_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.m_FormIsClosing = true;
            if (base.DialogResult == DialogResult.OK)
            {
                if (this.m_DualColor_Checked)
                {
                    if (this.ExternalSurfaceGridView.SelectedRows.Count == 1 && this.InternalSurfaceGridView.SelectedRows.Count == 1)
                    {
                        this.ValidateResult();
                    }
                }
                else if (this.ExternalSurfaceGridView.SelectedRows.Count == 1)
                {
                    this.ValidateResult();
                }
            }
            // The splitter distance is stored under the current user's registry hive on every
            // close, whatever the dialog result.
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Telnetix\\Ccs\\Settings\\Dlg_WF_PickerSelectionSurfaceFinish", "GeneralSplitterDistance", this.splitContainer1.SplitterDistance);
            // GC.KeepAlive(this), repeated through this class, only keeps the form reachable up to
            // that call; it does nothing else.
            GC.KeepAlive(this);
        }
        private void External_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            this.CellPainting(this.ExternalSurfaceGridView, sender, e);
        }
        private void Internal_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            this.CellPainting(this.InternalSurfaceGridView, sender, e);
        }
        /// <summary>
        /// Maps a rank to a header slot: 1 is the code columns, 2 the description columns, 3 the
        /// output text columns, and any other value the order code columns. Both grids get the same
        /// title. For example, a description at rank 1 puts the "Description" title on the code
        /// column slot, matching FillRowWithData, which writes the description into the "Code"
        /// DataTable column.
        /// </summary>
        private void SetColumnTitle(int m_iIndexText, string sTittle)
        {
            switch (m_iIndexText)
            {
                case 1:
                    this.EXT_ColumnGridCode.HeaderText = sTittle;
                    this.INT_ColumnGridCode.HeaderText = sTittle;
                    break;
                case 2:
                    this.EXT_ColumnGridDescription.HeaderText = sTittle;
                    this.INT_ColumnGridDescription.HeaderText = sTittle;
                    break;
                case 3:
                    this.EXT_ColumnGridOutputText.HeaderText = sTittle;
                    this.INT_ColumnGridOutputText.HeaderText = sTittle;
                    break;
                default:
                    this.EXT_ColumnGridCodeCde.HeaderText = sTittle;
                    this.INT_ColumnGridCodeCde.HeaderText = sTittle;
                    break;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Sets the OK button for the current mode and shows the MonoColor of each grid's selected
        /// surface in its swatch. A grid with no selected row leaves its swatch at the previous
        /// color.
        /// </summary>
        private void DisplayDualColor()
        {
            if (this.m_DualColor_Checked)
            {
                this.BT_Ok.Enabled = (this.ExternalSurfaceGridView.SelectedRows.Count == 1 && this.InternalSurfaceGridView.SelectedRows.Count == 1);
            }
            else
            {
                this.BT_Ok.Enabled = (this.ExternalSurfaceGridView.SelectedRows.Count == 1);
            }
            if (this.ExternalSurfaceGridView.SelectedRows.Count == 1)
            {
                HN_Surface hN_Surface = (HN_Surface)this.ExternalSurfaceGridView.SelectedRows[0].Cells[0].Value;
                if (hN_Surface != null)
                {
                    Color monoColor = hN_Surface.MonoColor;
                    this.pictureBoxColor1.BackColor = monoColor;
                }
            }
            if (this.InternalSurfaceGridView.SelectedRows.Count == 1)
            {
                HN_Surface hN_Surface2 = (HN_Surface)this.InternalSurfaceGridView.SelectedRows[0].Cells[0].Value;
                if (hN_Surface2 != null)
                {
                    Color monoColor2 = hN_Surface2.MonoColor;
                    this.pictureBoxColor2.BackColor = monoColor2;
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Builds the filter text for one grid. With the code column as sort field, spaces and
        /// stars are removed and the library prefix is added. With any other sort field, at most
        /// one leading star is kept. Every path ends in FilterListOnSelection.
        /// </summary>
        private void SearchDataTextChanged(ref string sCurrentFilter, string sSortedFied, string sCurrentLibraryCode, TextBox TXT_SearchData)
        {
            if (this.m_bLaunchEvent)
            {
                // Collapses a doubled star before anything else; this is the only change made when
                // m_bDoNotSearch is set or no sort field is known.
                sCurrentFilter = sCurrentFilter.Replace("**", "*");
                if (!this.m_bDoNotSearch && sSortedFied != "")
                {
                    sCurrentFilter = TXT_SearchData.Text;
                    // Code-column search: for example, library "AB" with separator "-" and the
                    // typed text " 12* " gives "AB-12". If the text is empty after removing
                    // spaces, the filter is left empty with no prefix.
                    if (this.m_bShow_Code && Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Code] == sSortedFied)
                    {
                        // The separator is added only when a library is chosen and the permanent
                        // data item list gives a non-empty prefix separator for that type.
                        if (!string.IsNullOrEmpty(sCurrentLibraryCode) && HN_PermanentDataListItem.PermanentDataItemList.PrefixSeparatorByID((CCS_pt_type)26) != "")
                        {
                            sCurrentLibraryCode += this.m_sCurrentLibSeparator;
                        }
                        string text = sCurrentFilter.Replace(" ", "");
                        sCurrentFilter = text;
                        if (text == "")
                        {
                            this.FilterListOnSelection();
                        }
                        else
                        {
                            text = sCurrentFilter.Replace("*", "");
                            sCurrentFilter = text;
                            sCurrentFilter = sCurrentLibraryCode + text;
                            this.FilterListOnSelection();
                        }
                    }
                    else if (!(sCurrentFilter == "*") && !(sCurrentFilter == ""))
                    {
                        if (sCurrentFilter.Substring(0, 1) == "*")
                        {
                            string text = sCurrentFilter.Replace("*", "");
                            sCurrentFilter = text;
                            sCurrentFilter = "*" + text;
                        }
                        else
                        {
                            sCurrentFilter = sCurrentFilter.Replace("*", "");
                        }
                        this.FilterListOnSelection();
                    }
                    else
                    {
                        this.FilterListOnSelection();
                    }
                }
            }
        }
        /// <summary>
        /// Turns the two color-code cells into solid swatches. Fore and back colors, normal and
        /// selected, are all set to the surface's color, so the integer sort-order text cannot be
        /// seen even on a selected row. Header cells (RowIndex -1) are left alone.
        /// </summary>
        private void CellPainting(DataGridView GridView, object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                GC.KeepAlive(this);
            }
            else
            {
                // Exterior column: a dual-color surface paints its ExternalColor and a mono
                // surface its MonoColor; a row whose cell 0 is null keeps the default style.
                if (GridView.Columns[e.ColumnIndex].DataPropertyName == Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeExterior)
                {
                    HN_Surface hN_Surface = (HN_Surface)GridView.Rows[e.RowIndex].Cells[0].Value;
                    if (hN_Surface != null)
                    {
                        if (hN_Surface.IsDualColor)
                        {
                            Color externalColor = hN_Surface.ExternalColor;
                            e.CellStyle.BackColor = externalColor;
                            externalColor = hN_Surface.ExternalColor;
                            e.CellStyle.ForeColor = externalColor;
                            externalColor = hN_Surface.ExternalColor;
                            e.CellStyle.SelectionBackColor = externalColor;
                            externalColor = hN_Surface.ExternalColor;
                            e.CellStyle.SelectionForeColor = externalColor;
                        }
                        else
                        {
                            Color monoColor = hN_Surface.MonoColor;
                            e.CellStyle.BackColor = monoColor;
                            monoColor = hN_Surface.MonoColor;
                            e.CellStyle.ForeColor = monoColor;
                            monoColor = hN_Surface.MonoColor;
                            e.CellStyle.SelectionBackColor = monoColor;
                            monoColor = hN_Surface.MonoColor;
                            e.CellStyle.SelectionForeColor = monoColor;
                        }
                    }
                }
                else
                {
                    // Interior column, same rule: InternalColor for a dual-color surface,
                    // MonoColor otherwise.
                    if (GridView.Columns[e.ColumnIndex].DataPropertyName == Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior)
                    {
                        HN_Surface hN_Surface2 = (HN_Surface)GridView.Rows[e.RowIndex].Cells[0].Value;
                        if (hN_Surface2 != null)
                        {
                            if (hN_Surface2.IsDualColor)
                            {
                                Color internalColor = hN_Surface2.InternalColor;
                                e.CellStyle.BackColor = internalColor;
                                internalColor = hN_Surface2.InternalColor;
                                e.CellStyle.ForeColor = internalColor;
                                internalColor = hN_Surface2.InternalColor;
                                e.CellStyle.SelectionBackColor = internalColor;
                                internalColor = hN_Surface2.InternalColor;
                                e.CellStyle.SelectionForeColor = internalColor;
                                return;
                            }
                            Color monoColor2 = hN_Surface2.MonoColor;
                            e.CellStyle.BackColor = monoColor2;
                            monoColor2 = hN_Surface2.MonoColor;
                            e.CellStyle.ForeColor = monoColor2;
                            monoColor2 = hN_Surface2.MonoColor;
                            e.CellStyle.SelectionBackColor = monoColor2;
                            monoColor2 = hN_Surface2.MonoColor;
                            e.CellStyle.SelectionForeColor = monoColor2;
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted literal of a row-filter
        /// expression; for example a'b becomes a''b. Null stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Rebuilds m_sFilterFromParentNodeI from the selected tree node and the chosen external
        /// surface. If no node is selected or the node has no ItemData, the filter stays empty. A
        /// node of type 27 yields the palette OR-list, then an AND with an interior tag and the
        /// exclusion of the surface's own code. Any other node yields only the tag clause, with
        /// tags qualified by the node's code.
        /// </summary>
        private void CreateRequestStatement(HN_Surface aSurfaceFinish)
        {
            this.m_sFilterFromParentNodeI = "";
            if (this.TreeViewGroup.SelectedNode != null)
            {
                HN_TreeNode hN_TreeNode = (HN_TreeNode)this.TreeViewGroup.SelectedNode;
                if (hN_TreeNode.ItemData != null)
                {
                    HN_EditedObject itemData = hN_TreeNode.ItemData;
                    if (itemData != null)
                    {
                        if (itemData.TypeObject == (CCS_pt_type)27)
                        {
                            char[] separator = new char[]
                            {
                                ','
                            };
                            // Entries are split on commas and trimmed, and blank entries are
                            // skipped. For example, "P1, ,P2" gives "(AvailableColorInternal LIKE
                            // '%P1%') OR (AvailableColorInternal LIKE '%P2%') ".
                            string[] array = aSurfaceFinish.PaletteDualParent.Split(separator);
                            for (int i = 0; i < array.Length; i++)
                            {
                                string text = array[i];
                                text = text.Trim();
                                if (text != "")
                                {
                                    if (this.m_sFilterFromParentNodeI != "")
                                    {
                                        this.m_sFilterFromParentNodeI += " OR ";
                                    }
                                    this.m_sFilterFromParentNodeI = string.Concat(new string[]
                                    {
                                        this.m_sFilterFromParentNodeI,
                                        "(",
                                        Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                        " LIKE '%",
                                        EscapeFilterValue(text),
                                        "%') "
                                    });
                                }
                            }
                            // The OR list is wrapped in parentheses so that the AND clauses
                            // appended next apply to the whole list. If every entry was blank,
                            // an always-true term stands in for the list.
                            this.m_sFilterFromParentNodeI = (this.m_sFilterFromParentNodeI != "") ? ("( " + this.m_sFilterFromParentNodeI + " )") : "( 1 = 1 )";
                            // When the external surface carries both tags, an internal surface
                            // passes if its availability contains either the -IO- tag or the -I-
                            // tag.
                            if (aSurfaceFinish.AvailableColorExternal.IndexOf("-EO-") > -1 && aSurfaceFinish.AvailableColorInternal.IndexOf("-IO-") > -1)
                            {
                                this.m_sFilterFromParentNodeI = string.Concat(new string[]
                                {
                                    this.m_sFilterFromParentNodeI,
                                    " AND ( (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                    " LIKE '%","-IO-","%' ) OR (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                    " LIKE '%","-I-","%' ) )"," AND (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql,
                                    " <> '",
                                    EscapeFilterValue(aSurfaceFinish.Code),
                                    "' )"
                                });
                            }
                            else
                            {
                                // The tag is looked up in AvailableColorExternal only, in this
                                // order: -EO- gives -IO-, -IO- gives -EO-, -E- gives -I-, and -I-
                                // gives -E-. If none is found, the tag stays empty, and LIKE '%%'
                                // matches every non-null string.
                                string text2 = "";
                                if (aSurfaceFinish.AvailableColorExternal.IndexOf("-EO-") > -1)
                                {
                                    text2 = "-IO-";
                                }
                                else
                                {
                                    if (aSurfaceFinish.AvailableColorExternal.IndexOf("-IO-") > -1)
                                    {
                                        text2 = "-EO-";
                                    }
                                    else
                                    {
                                        if (aSurfaceFinish.AvailableColorExternal.IndexOf("-E-") > -1)
                                        {
                                            text2 = "-I-";
                                        }
                                        else
                                        {
                                            if (aSurfaceFinish.AvailableColorExternal.IndexOf("-I-") > -1)
                                            {
                                                text2 = "-E-";
                                            }
                                        }
                                    }
                                }
                                // The CodeSql clause removes the chosen surface itself from the
                                // internal list. CodeSql always holds the surface code, whatever
                                // the column ranks.
                                this.m_sFilterFromParentNodeI = string.Concat(new string[]
                                {
                                    this.m_sFilterFromParentNodeI,
                                    " AND ( ",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                    " LIKE '%",
                                    text2,
                                    "%' ) AND (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql,
                                    " <> '",
                                    EscapeFilterValue(aSurfaceFinish.Code),
                                    "' )"
                                });
                            }
                        }
                        else
                        {
                            // Other node types: each tag is qualified with "::1:" plus the node
                            // code plus "::". For example, node code G7 gives -EO-::1:G7::. The
                            // palette list is not used here; the filter is replaced outright.
                            if (aSurfaceFinish.AvailableColorExternal.IndexOf(string.Concat(new string[]
                            {
                                "-EO-",
                                "::",
                                "1",
                                ":",
                                itemData.Code,
                                "::"
                            })) > -1 && aSurfaceFinish.AvailableColorInternal.IndexOf(string.Concat(new string[]
                            {
                                "-IO-",
                                "::",
                                "1",
                                ":",
                                itemData.Code,
                                "::"
                            })) > -1)
                            {
                                this.m_sFilterFromParentNodeI = string.Concat(new string[]
                                {
                                    " ( (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                    " LIKE '%","-IO-",
                                    "::",
                                    "1",
                                    ":",
                                    EscapeFilterValue(itemData.Code),
                                    "::",
                                    "%' ) OR (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                    " LIKE '%","-I-",
                                    "::",
                                    "1",
                                    ":",
                                    EscapeFilterValue(itemData.Code),
                                    "::",
                                    "%' ) )",
                                    " AND (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql,
                                    " <> '",
                                    EscapeFilterValue(aSurfaceFinish.Code),
                                    "' )"
                                });
                            }
                            else
                            {
                                // Same fallback chain as the palette case, but on the qualified
                                // tags; if none matches, the LIKE reduces to the bare "::1:code::"
                                // part.
                                string text2 = "";
                                if (aSurfaceFinish.AvailableColorExternal.IndexOf(string.Concat(new string[]
                                {
                                    "-EO-",
                                    "::",
                                    "1",
                                    ":",
                                    itemData.Code,
                                    "::"
                                })) > -1)
                                {
                                    text2 = "-IO-";
                                }
                                else
                                {
                                    if (aSurfaceFinish.AvailableColorExternal.IndexOf(string.Concat(new string[]
                                    {
                                        "-IO-",
                                        "::",
                                        "1",
                                        ":",
                                        itemData.Code,
                                        "::"
                                    })) > -1)
                                    {
                                        text2 = "-EO-";
                                    }
                                    else
                                    {
                                        if (aSurfaceFinish.AvailableColorExternal.IndexOf(string.Concat(new string[]
                                        {
                                            "-E-",
                                            "::",
                                            "1",
                                            ":",
                                            itemData.Code,
                                            "::"
                                        })) > -1)
                                        {
                                            text2 = "-I-";
                                        }
                                        else
                                        {
                                            if (aSurfaceFinish.AvailableColorExternal.IndexOf(string.Concat(new string[]
                                            {
                                                "-I-",
                                                "::",
                                                "1",
                                                ":",
                                                itemData.Code,
                                                "::"
                                            })) > -1)
                                            {
                                                text2 = "-E-";
                                            }
                                        }
                                    }
                                }
                                this.m_sFilterFromParentNodeI = string.Concat(new string[]
                                {
                                    " (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal,
                                    " LIKE '%",
                                    text2,
                                    "::",
                                    "1",
                                    ":",
                                    EscapeFilterValue(itemData.Code),
                                    "::",
                                    "%' ) AND (",
                                    Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql,
                                    " <> '",
                                    EscapeFilterValue(aSurfaceFinish.Code),
                                    "' )"
                                });
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Shared key handler for the grids, the search boxes, the tree and the form. Return
        /// accepts the dialog when the rows the current mode needs are selected, and Escape cancels
        /// it; suppressing the key stops the grid from also
        /// moving its row.
        /// </summary>
        private void GridView_KeyDown(string sSortedFied, DataGridView GridView, object sender, KeyEventArgs e)
        {
            // Every key is ignored while m_bLaunchEvent is false, including Return and Escape.
            if (this.m_bLaunchEvent)
            {
                if (e.KeyData == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    if (this.m_DualColor_Checked ? (this.ExternalSurfaceGridView.SelectedRows.Count == 1 && this.InternalSurfaceGridView.SelectedRows.Count == 1) : (this.ExternalSurfaceGridView.SelectedRows.Count == 1))
                    {
                        base.DialogResult = DialogResult.OK;
                    }
                    return;
                }
                if (e.KeyData == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    base.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Outside text boxes, a key whose Keys name is a single character jumps to a
                // matching row. With a modifier held the name is longer (for example "A, Shift"),
                // so such keys are not treated as a search.
                if (!(sender is TextBox))
                {
                    string text = e.KeyData.ToString();
                    if (text.Length == 1 && text.IndexOfAny(new char[]
                    {
                        'A',
                        'B',
                        'C',
                        'D',
                        'E',
                        'F',
                        'G',
                        'H',
                        'I',
                        'J',
                        'K',
                        'L',
                        'M',
                        'N',
                        'O',
                        'P',
                        'Q',
                        'R',
                        'S',
                        'T',
                        'U',
                        'V',
                        'W',
                        'X',
                        'Y',
                        'Z',
                        '0',
                        '1',
                        '2',
                        '3',
                        '4',
                        '5',
                        '6',
                        '7',
                        '8',
                        '9'
                    }) >= 0)
                    {
                        this.SearchDataByFirstCharacter(GridView, text, sSortedFied);
                    }
                }
            }
        }
        /// <summary>
        /// Flips the mode and rebuilds the layout, the tree and the selection. The tree is updated
        /// between BeginUpdate and EndUpdate, and a wait cursor is shown throughout.
        /// </summary>
        private void SwapDualOrMonocolor()
        {
            HN_Translation hN_Translation = new HN_Translation("WF_PICKER");
            this.TreeViewGroup.BeginUpdate();
            this.m_pManager.CursorWait();
            this.m_DualColor_Checked = !this.m_DualColor_Checked;
            if (this.m_DualColor_Checked)
            {
                // Dual mode: the external panel is undocked to the origin before the internal
                // panel is shown. ResizeEnd then splits the area, which it does only once the
                // internal panel is visible, so this order matters.
                this.PNL_EditListEXT.Dock = DockStyle.None;
                this.PNL_EditListEXT.Location = new Point(0, 0);
                this.PNL_EditListINT.Visible = true;
                this.PNL_EditListINT.Enabled = true;
                this.PNL_RGBReceptor.Visible = true;
                // The external grid's interior color column is hidden in dual mode, because the
                // internal grid then shows interior colors; in mono mode the column returns.
                this.EXT_ColumnGridInternalColor.Visible = false;
                this.Dlg_WF_PickerSelectionSurfaceFinish_ResizeEnd(null, null);
                this.FillTreeViewFromDualColorPalette();
                // The button caption is translated to offer the other mode: "Mono Color" while
                // dual mode is on, "Dual color" while it is off.
                hN_Translation.Translate(this.BT_DualColor, 50, "__Mono Color");
            }
            else
            {
                this.PNL_EditListINT.Visible = false;
                this.PNL_EditListINT.Enabled = false;
                this.PNL_RGBReceptor.Visible = false;
                this.EXT_ColumnGridInternalColor.Visible = true;
                this.PNL_EditListEXT.Dock = DockStyle.Fill;
                this.FillTreeViewFromGroupAndPalette();
                hN_Translation.Translate(this.BT_DualColor, 43, "__Dual color");
            }
            // Passing null selects the first visible row of each grid, or nothing if a grid is
            // empty; the OK state and swatches are then refreshed.
            this.FindRowFromObject(this.ExternalSurfaceGridView, null);
            this.FindRowFromObject(this.InternalSurfaceGridView, null);
            this.DisplayDualColor();
            this.m_pManager.CursorDefault();
            this.TreeViewGroup.EndUpdate();
            IDisposable disposable = hN_Translation;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Clears the selection, then looks for the row whose cell 0 is aObject. Because the cell
        /// value is typed object, == compares references. If the object is null or not found, row 0
        /// is chosen, which CheckFirstRow turns into the first visible row.
        /// </summary>
        private void FindRowFromObject(DataGridView GridView, HN_EditedObject aObject)
        {
            bool rowFound = false;
            GridView.ClearSelection();
            int rowCount = GridView.Rows.Count;
            if (aObject != null)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    if (aObject == GridView.Rows[i].Cells[0].Value)
                    {
                        this.CheckFirstRow(GridView, i);
                        rowFound = true;
                        break;
                    }
                }
            }
            if (rowCount > 0 && !rowFound)
            {
                this.CheckFirstRow(GridView, 0);
            }
        }
        /// <summary>
        /// Checks the configured columns and collects one message per broken rule. If any rule
        /// fails, it shows the messages and resets all four fields to shown, at ranks 1 to 4.
        /// Titles are set only after that reset, so the defaults get titles too.
        /// </summary>
        private void ScanSurfaceFinishPickerDefinition()
        {
            string text = "";
            HN_Translation hN_Translation = new HN_Translation("WF_PICKER");
            if (this.m_bShow_Code)
            {
                int columnRank = this.m_iOrder_Code;
                // A shown field's rank must be between 1 and 4; a rank of 0 fails this test and
                // also the later zero test, so it produces two messages.
                if (columnRank < 1 || columnRank > 4)
                {
                    text = text + hN_Translation.Get(5, "__Wrong column number for CODE.") + '\n';
                }
            }
            if (this.m_bShow_Description)
            {
                int columnRank = this.m_iOrder_Description;
                if (columnRank < 1 || columnRank > 4)
                {
                    text = text + hN_Translation.Get(6, "__Wrong column number for DESCRIPTION.") + '\n';
                }
            }
            if (this.m_bShow_Output_Text)
            {
                int columnRank = this.m_iOrder_Output_Text;
                if (columnRank < 1 || columnRank > 4)
                {
                    text = text + hN_Translation.Get(7, "__Wrong column number for OUTPUT TEXT.") + '\n';
                }
            }
            if (this.m_bShow_Code_Cde)
            {
                int columnRank = this.m_iOrder_Code_Cde;
                if (columnRank < 1 || columnRank > 4)
                {
                    text = text + hN_Translation.Get(8, "__Wrong column number for Order CODE.") + '\n';
                }
            }
            if (!this.m_bShow_Code && !this.m_bShow_Description && !this.m_bShow_Output_Text && !this.m_bShow_Code_Cde)
            {
                text = text + hN_Translation.Get(9, "__Atleas one column must be shown.") + '\n';
            }
            // This check reads the ranks without the show flags, so a hidden field left at rank 1
            // satisfies it.
            if (this.m_iOrder_Code != 1 && this.m_iOrder_Description != 1 && this.m_iOrder_Output_Text != 1 && this.m_iOrder_Code_Cde != 1)
            {
                text = text + hN_Translation.Get(10, "__No one column is set at position 1.") + '\n';
            }
            // Hidden fields count as 0 and are ignored in the pairwise comparison. For example,
            // ranks [1, 0, 2, 2] for a shown Code, a hidden Description, and a shown Output Text
            // and Order Code report a clash.
            List<int> list = new List<int>();
            list.Add(this.m_bShow_Code ? this.m_iOrder_Code : 0);
            list.Add(this.m_bShow_Description ? this.m_iOrder_Description : 0);
            list.Add(this.m_bShow_Output_Text ? this.m_iOrder_Output_Text : 0);
            list.Add(this.m_bShow_Code_Cde ? this.m_iOrder_Code_Cde : 0);
            bool rankClash = false;
            for (int i = 0; i < list.Count; i++)
            {
                for (int otherIndex = i + 1; otherIndex < list.Count; otherIndex++)
                {
                    if (list[i] == list[otherIndex] && list[i] != 0 && list[otherIndex] != 0)
                    {
                        rankClash = true;
                        break;
                    }
                }
            }
            if (rankClash)
            {
                text = text + hN_Translation.Get(11, "__Two column have the same rank.") + '\n';
            }
            if (this.m_bShow_Code && this.m_iOrder_Code == 0)
            {
                text += hN_Translation.Get(12, "__Code column in shown but its column number =0." + '\n');
            }
            if (this.m_bShow_Description && this.m_iOrder_Description == 0)
            {
                text += hN_Translation.Get(13, "__Description column in shown but its column number =0." + '\n');
            }
            if (this.m_bShow_Output_Text && this.m_iOrder_Output_Text == 0)
            {
                text += hN_Translation.Get(14, "__Output text column in shown but its column number =0." + '\n');
            }
            if (this.m_bShow_Code_Cde && this.m_iOrder_Code_Cde == 0)
            {
                text += hN_Translation.Get(15, "__Order code column in shown but its column number =0." + '\n');
            }
            if (text != "")
            {
                MessageBox.Show(string.Concat(new string[]
                {
                    hN_Translation.Get(16, "__Some errors occur in the surface finish picker definiton.") + '\n',
                    text,
                    "\n",
                    hN_Translation.Get(17, "__Have a look in Ccs.ini file, section [SURFACE_FINISH_PICKER]"),
                    hN_Translation.Get(19, "__For now, the definition is set with default values.")
                }), hN_Translation.Get(18, "__Surface finish picker"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.m_bShow_Code = true;
                this.m_bShow_Description = true;
                this.m_bShow_Output_Text = true;
                this.m_bShow_Code_Cde = true;
                this.m_iOrder_Code = 1;
                this.m_iOrder_Description = 2;
                this.m_iOrder_Output_Text = 3;
                this.m_iOrder_Code_Cde = 4;
            }
            if (this.m_bShow_Code)
            {
                string sTittle = hN_Translation.Get(1, "__Code");
                this.SetColumnTitle(this.m_iOrder_Code, sTittle);
            }
            if (this.m_bShow_Description)
            {
                string sTittle2 = hN_Translation.Get(2, "__Description");
                this.SetColumnTitle(this.m_iOrder_Description, sTittle2);
            }
            if (this.m_bShow_Output_Text)
            {
                string sTittle3 = hN_Translation.Get(3, "__Output Text");
                this.SetColumnTitle(this.m_iOrder_Output_Text, sTittle3);
            }
            if (this.m_bShow_Code_Cde)
            {
                string sTittle4 = hN_Translation.Get(4, "__Code Cde");
                this.SetColumnTitle(this.m_iOrder_Code_Cde, sTittle4);
            }
            IDisposable disposable = hN_Translation;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Hides the helper columns in both grids and shows the color columns: both color columns
        /// in the external grid, only the interior one in the internal grid. The text columns are
        /// then placed by DefineColumnVisible.
        /// </summary>
        private void SetColumnVisible()
        {
            this.EXT_ColumnGridObject.Visible = false;
            this.EXT_ColumnGridExternalColor.Visible = true;
            this.EXT_ColumnGridInternalColor.Visible = true;
            this.EXT_ColumnGridParentDataFilter.Visible = false;
            this.EXT_ColumnGridParentDataFilterDual.Visible = false;
            this.EXT_ColumnGridExternal_Color.Visible = false;
            this.EXT_ColumnGridInternal_Color.Visible = false;
            this.DefineColumnVisible(this.EXT_ColumnGridCode, this.EXT_ColumnGridDescription, this.EXT_ColumnGridOutputText, this.EXT_ColumnGridCodeCde);
            this.INT_ColumnGridObject.Visible = false;
            this.INT_ColumnGridExternalColor.Visible = false;
            this.INT_ColumnGridInternalColor.Visible = true;
            this.INT_ColumnGridParentDataFilter.Visible = false;
            this.INT_ColumnGridParentDataFilterDual.Visible = false;
            this.INT_ColumnGridExternal_Color.Visible = false;
            this.INT_ColumnGridInternal_Color.Visible = false;
            this.DefineColumnVisible(this.INT_ColumnGridCode, this.INT_ColumnGridDescription, this.INT_ColumnGridOutputText, this.INT_ColumnGridCodeCde);
        }
        /// <summary>
        /// Hides the four text columns, then finds each shown field's column from its rank: 1 is
        /// the code column, 2 the description column, 3 the output text column, anything else the
        /// order code column. This matches the m_StrArray column its data goes to. Code and order
        /// code get a fixed 100 pixels; the description fills; the output text gets a fixed 140
        /// when the description is also shown, and fills otherwise.
        /// </summary>
        private void DefineColumnVisible(DataGridViewTextBoxColumn GridColumnCode, DataGridViewTextBoxColumn GridColumnDescription, DataGridViewTextBoxColumn GridColumnOutputText, DataGridViewTextBoxColumn GridColumnOrderCode)
        {
            GridColumnCode.Visible = false;
            GridColumnDescription.Visible = false;
            GridColumnOutputText.Visible = false;
            GridColumnOrderCode.Visible = false;
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = null;
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn2 = null;
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn3 = null;
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn4 = null;
            // A local for a hidden field stays null; every later use is guarded by the same show
            // flag, so a null column is never touched.
            if (this.m_bShow_Code)
            {
                switch (this.m_iOrder_Code)
                {
                    case 1:
                        dataGridViewTextBoxColumn = GridColumnCode;
                        break;
                    case 2:
                        dataGridViewTextBoxColumn = GridColumnDescription;
                        break;
                    case 3:
                        dataGridViewTextBoxColumn = GridColumnOutputText;
                        break;
                    default:
                        dataGridViewTextBoxColumn = GridColumnOrderCode;
                        break;
                }
            }
            if (this.m_bShow_Description)
            {
                switch (this.m_iOrder_Description)
                {
                    case 1:
                        dataGridViewTextBoxColumn2 = GridColumnCode;
                        break;
                    case 2:
                        dataGridViewTextBoxColumn2 = GridColumnDescription;
                        break;
                    case 3:
                        dataGridViewTextBoxColumn2 = GridColumnOutputText;
                        break;
                    default:
                        dataGridViewTextBoxColumn2 = GridColumnOrderCode;
                        break;
                }
            }
            if (this.m_bShow_Output_Text)
            {
                switch (this.m_iOrder_Output_Text)
                {
                    case 1:
                        dataGridViewTextBoxColumn3 = GridColumnCode;
                        break;
                    case 2:
                        dataGridViewTextBoxColumn3 = GridColumnDescription;
                        break;
                    case 3:
                        dataGridViewTextBoxColumn3 = GridColumnOutputText;
                        break;
                    default:
                        dataGridViewTextBoxColumn3 = GridColumnOrderCode;
                        break;
                }
            }
            if (this.m_bShow_Code_Cde)
            {
                switch (this.m_iOrder_Code_Cde)
                {
                    case 1:
                        dataGridViewTextBoxColumn4 = GridColumnCode;
                        break;
                    case 2:
                        dataGridViewTextBoxColumn4 = GridColumnDescription;
                        break;
                    case 3:
                        dataGridViewTextBoxColumn4 = GridColumnOutputText;
                        break;
                    default:
                        dataGridViewTextBoxColumn4 = GridColumnOrderCode;
                        break;
                }
            }
            if (this.m_bShow_Code)
            {
                this.SetWidthColumn(dataGridViewTextBoxColumn, DataGridViewAutoSizeColumnMode.None, 100);
                dataGridViewTextBoxColumn.Visible = true;
            }
            if (this.m_bShow_Code_Cde)
            {
                this.SetWidthColumn(dataGridViewTextBoxColumn4, DataGridViewAutoSizeColumnMode.None, 100);
                dataGridViewTextBoxColumn4.Visible = true;
            }
            // For example, a description at rank 1 and a code at rank 2 make the code column slot
            // display the description and fill the width, while the description column slot shows
            // codes at 100 pixels.
            if (this.m_bShow_Description && this.m_bShow_Output_Text)
            {
                dataGridViewTextBoxColumn2.Visible = true;
                dataGridViewTextBoxColumn3.Visible = true;
                this.SetWidthColumn(dataGridViewTextBoxColumn3, DataGridViewAutoSizeColumnMode.None, 140);
                this.SetWidthColumn(dataGridViewTextBoxColumn2, DataGridViewAutoSizeColumnMode.Fill, 0);
            }
            else
            {
                if (this.m_bShow_Description)
                {
                    dataGridViewTextBoxColumn2.Visible = true;
                    this.SetWidthColumn(dataGridViewTextBoxColumn2, DataGridViewAutoSizeColumnMode.Fill, 0);
                }
                else
                {
                    if (this.m_bShow_Output_Text)
                    {
                        dataGridViewTextBoxColumn3.Visible = true;
                        this.SetWidthColumn(dataGridViewTextBoxColumn3, DataGridViewAutoSizeColumnMode.Fill, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Only nodes of type 27 change their icon, to image 45 when expanded and 17 when
        /// collapsed; all other nodes are left as they are.
        /// </summary>
        private void DrawingIcon(HN_TreeNode aLocNode)
        {
            if (aLocNode != null && aLocNode.TypeObject == (CCS_pt_type)27)
            {
                if (aLocNode.Expanded)
                {
                    aLocNode.ImageIndex = 45;
                }
                else
                {
                    aLocNode.ImageIndex = 17;
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Takes root nodes from the end, removing and disposing each one; Remove drops the node
        /// from Nodes, so the count falls on each pass until the loop ends.
        /// </summary>
        private void ClearTreeView()
        {
            if (this.TreeViewGroup.Nodes.Count > 0)
            {
                while (this.TreeViewGroup.Nodes.Count > 0)
                {
                    HN_TreeNode hN_TreeNode = (HN_TreeNode)this.TreeViewGroup.Nodes[this.TreeViewGroup.Nodes.Count - 1];
                    if (hN_TreeNode != null)
                    {
                        hN_TreeNode.Remove();
                        hN_TreeNode.Dispose();
                    }
                }
            }
            this.TreeViewGroup.Nodes.Clear();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Unbinds both grids, then builds two tables with the same columns, so each grid has its
        /// own DefaultView for sorting and filtering. Each non-deleted surface adds one row to each
        /// table. Both grids are then rebound with no selection and sorted ascending on their code
        /// columns.
        /// </summary>
        private void InitGridViewFromList()
        {
            this.ExternalSurfaceGridView.DataSource = null;
            this.InternalSurfaceGridView.DataSource = null;
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameData, typeof(HN_EditedObject));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCode, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameDescription, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameOutputText, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeCDE, typeof(string));
            // The color columns are int because they hold the surfaces' color sort orders; sorting
            // on them orders by that number, while CellPainting hides the number behind the color.
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeExterior, typeof(int));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior, typeof(int));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorExternal, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentData, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentDataDualColor, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentPaletteDualColor, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier, typeof(string));
            dataTable.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice, typeof(string));
            DataTable dataTable2 = new DataTable();
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameData, typeof(HN_EditedObject));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCode, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameDescription, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameOutputText, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeCDE, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeExterior, typeof(int));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior, typeof(int));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorExternal, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentData, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentDataDualColor, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentPaletteDualColor, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier, typeof(string));
            dataTable2.Columns.Add(Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice, typeof(string));
            // The enumerator is disposed in the finally block if it implements IDisposable, as
            // foreach would do.
            IEnumerator enumerator = this.m_pCurrentList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    HN_Surface hN_Surface = (HN_Surface)enumerator.Current;
                    if (!hN_Surface.Deleted)
                    {
                        dataTable.Rows.Add(this.CreateRowFromData(dataTable, hN_Surface));
                        dataTable2.Rows.Add(this.CreateRowFromData(dataTable2, hN_Surface));
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.ExternalSurfaceGridView.DataSource = dataTable;
            this.InternalSurfaceGridView.DataSource = dataTable2;
            this.ExternalSurfaceGridView.ClearSelection();
            this.InternalSurfaceGridView.ClearSelection();
            this.SetSortStatement(this.ExternalSurfaceGridView, this.EXT_ColumnGridCode, true, this.CB_LibraryE, ref this.m_sSortedFiedEXT);
            this.SetSortStatement(this.InternalSurfaceGridView, this.INT_ColumnGridCode, true, this.CB_LibraryI, ref this.m_sSortedFiedINT);
        }
        /// <summary>
        /// NewRow gives a row with the table's columns that is not yet in the table; the caller
        /// adds it.
        /// </summary>
        private DataRow CreateRowFromData(DataTable table, HN_Surface data)
        {
            DataRow dataRow = table.NewRow();
            this.FillRowWithData(dataRow, data);
            return dataRow;
        }
        /// <summary>
        /// Fills the fixed columns, then writes each shown text field into the column its rank
        /// selects. For example, Code at rank 1 sets row["Code"], and Output Text at rank 4 sets
        /// row["CodeCDE"]. A slot no shown field maps to stays DBNull.
        /// </summary>
        private void FillRowWithData(DataRow row, HN_Surface data)
        {
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameData] = data;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeExterior] = data.ExtColorSortOrder;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior] = data.IntColorSortOrder;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentData] = data.ParentDataForFilterMono;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentDataDualColor] = data.ParentDataForFilterDual;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentPaletteDualColor] = data.PaletteDualParent;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorExternal] = data.AvailableColorExternal;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal] = data.AvailableColorInternal;
            // CodeSql always gets the code, whatever the column ranks, so CreateRequestStatement
            // can exclude a surface by its code.
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql] = data.Code;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier] = data.SupplierSF;
            row[Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice] = data.PriceSF;
            if (this.m_bShow_Code)
            {
                row[Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Code]] = data.Code;
            }
            if (this.m_bShow_Description)
            {
                row[Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Description]] = data.Description;
            }
            if (this.m_bShow_Output_Text)
            {
                row[Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Output_Text]] = data.OutputText;
            }
            if (this.m_bShow_Code_Cde)
            {
                row[Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Code_Cde]] = data.OrderCode;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Sorts a grid's DefaultView on newColumn and records the field in sSortedFied; a column
        /// marked NotSortable changes nothing. The previously selected object is found again after
        /// the sort, and selection events are muted while this runs.
        /// </summary>
        private void SetSortStatement(DataGridView GridView, DataGridViewColumn newColumn, [MarshalAs(UnmanagedType.U1)] bool bSetASCMode, CcsComboBox aComboBox, ref string sSortedFied)
        {
            if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
            {
                GC.KeepAlive(this);
                return;
            }
            sSortedFied = newColumn.DataPropertyName;
            this.m_bNotLaunchChanged = true;
            HN_EditedObject hN_EditedObject = null;
            if (GridView.SelectedRows.Count == 1)
            {
                hN_EditedObject = (GridView.SelectedRows[0].Cells[0].Value as HN_EditedObject);
            }
            DataTable dataTable = (DataTable)GridView.DataSource;
            // Descending only when toggling (bSetASCMode false) from an ascending glyph. Any other
            // case sorts ascending, so the first click on a column and every forced call give
            // ascending.
            if (!bSetASCMode && newColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                dataTable.DefaultView.Sort = newColumn.DataPropertyName + " DESC";
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
            else
            {
                dataTable.DefaultView.Sort = newColumn.DataPropertyName + " ASC";
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            // The library combo is shown only while the grid is sorted on the column holding
            // codes, which is the case where SearchDataTextChanged adds the library prefix.
            aComboBox.Visible = (this.m_bShow_Code && Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Code] == newColumn.DataPropertyName);
            if (hN_EditedObject != null)
            {
                this.FindRowFromObject(GridView, hN_EditedObject);
            }
            this.m_bNotLaunchChanged = false;
        }
        /// <summary>
        /// Selects and scrolls to iSelectedRow if it is visible, otherwise to the first visible
        /// row; an empty grid is left alone. iSelectedRow must be below the row count.
        /// </summary>
        private void CheckFirstRow(DataGridView GridView, int iSelectedRow)
        {
            int rowCount = GridView.Rows.Count;
            if (rowCount == 0)
            {
                GC.KeepAlive(this);
                return;
            }
            if (GridView.Rows[iSelectedRow].Visible)
            {
                GridView.Rows[iSelectedRow].Selected = true;
                GridView.FirstDisplayedScrollingRowIndex = iSelectedRow;
            }
            else
            {
                for (int i = 0; i < rowCount; i++)
                {
                    if (GridView.Rows[i].Visible)
                    {
                        GridView.Rows[i].Selected = true;
                        GridView.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Selects and scrolls to the first visible row from the top whose sorted field starts with
        /// sCharacter, compared in upper case; with no match the selection is unchanged.
        /// Description, output text and order code are used when their column is the sort column;
        /// anything else compares SubCode. For example, sorting on the description column and
        /// pressing B finds the first description starting with b or B.
        /// </summary>
        private void SearchDataByFirstCharacter(DataGridView GridView, string sCharacter, string sSortedFied)
        {
            int rowCount = GridView.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                HN_Surface hN_Surface = (HN_Surface)GridView.Rows[i].Cells[0].Value;
                if (hN_Surface != null)
                {
                    bool firstCharMatches;
                    // sSortedFied is a DataPropertyName; each field is found through the data
                    // column of its rank, as written by FillRowWithData.
                    if (this.m_bShow_Description && Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Description] == sSortedFied)
                    {
                        firstCharMatches = (hN_Surface.Description.Substring(0, 1).ToUpper() == sCharacter);
                    }
                    else
                    {
                        if (this.m_bShow_Output_Text && Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Output_Text] == sSortedFied)
                        {
                            firstCharMatches = (hN_Surface.OutputText.Substring(0, 1).ToUpper() == sCharacter);
                        }
                        else
                        {
                            if (this.m_bShow_Code_Cde && Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray[this.m_iOrder_Code_Cde] == sSortedFied)
                            {
                                firstCharMatches = (hN_Surface.OrderCode.Substring(0, 1).ToUpper() == sCharacter);
                            }
                            else
                            {
                                firstCharMatches = (hN_Surface.SubCode.Substring(0, 1).ToUpper() == sCharacter);
                            }
                        }
                    }
                    if (firstCharMatches && GridView.Rows[i].Visible)
                    {
                        GridView.ClearSelection();
                        GridView.Rows[i].Selected = true;
                        GridView.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Depth-first search in which each node is tested before its children; it returns the
        /// first node whose ItemData is an HN_Group with Code equal to aGroupCode, or null.
        /// </summary>
        private HN_TreeNode SearchNode(NodeCollection aCurrentCollection, string aGroupCode)
        {
            for (int i = 0; i < aCurrentCollection.Count; i++)
            {
                HN_TreeNode hN_TreeNode = (HN_TreeNode)aCurrentCollection[i];
                if (hN_TreeNode.ItemData != null)
                {
                    HN_Group hN_Group = hN_TreeNode.ItemData as HN_Group;
                    if (hN_Group != null && hN_Group.Code == aGroupCode)
                    {
                        return hN_TreeNode;
                    }
                }
                if (hN_TreeNode.Nodes.Count > 0)
                {
                    HN_TreeNode hN_TreeNode2 = this.SearchNode(hN_TreeNode.Nodes, aGroupCode);
                    if (hN_TreeNode2 != null)
                    {
                        return hN_TreeNode2;
                    }
                }
            }
            GC.KeepAlive(this);
            return null;
        }
        /// <summary>
        /// Sets the glyph on the first column bound to sSortedFied, going through None first. When
        /// not forced, a column not already ascending shows Descending, and that includes one
        /// showing None; forced calls and ascending columns show Ascending.
        /// </summary>
        private void RefreshGlyph(DataGridView GridView, [MarshalAs(UnmanagedType.U1)] bool bForceAscending, string sSortedFied)
        {
            for (int i = 0; i < GridView.Columns.Count; i++)
            {
                DataGridViewColumn dataGridViewColumn = GridView.Columns[i];
                if (dataGridViewColumn != null && dataGridViewColumn.DataPropertyName == sSortedFied)
                {
                    if (!bForceAscending && dataGridViewColumn.HeaderCell.SortGlyphDirection != SortOrder.Ascending)
                    {
                        dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                        dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else
                    {
                        dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                        dataGridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    break;
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The width is applied only in None mode; with Fill the grid sizes the column, which is
        /// why callers pass 0.
        /// </summary>
        private void SetWidthColumn(DataGridViewTextBoxColumn aColumn, DataGridViewAutoSizeColumnMode aSizeMode, int aWidth)
        {
            aColumn.AutoSizeMode = aSizeMode;
            if (aSizeMode == DataGridViewAutoSizeColumnMode.None)
            {
                aColumn.Width = aWidth;
            }
            GC.KeepAlive(this);
        }
        private void tws()
        {
        }
        /// <summary>
        /// The list is created and filled by Module1.PopulateWithFabricatorPrefixForPermanentData
        /// on first access, then reused for the form's lifetime.
        /// </summary>
        public HN_SelectItemList LibrairieList
        {
            get
            {
                if (this.m_pLibrairieList == null)
                {
                    HN_SelectItemList hN_SelectItemList = new HN_SelectItemList();
                    this.m_pLibrairieList = hN_SelectItemList;
                    Module1.PopulateWithFabricatorPrefixForPermanentData(hN_SelectItemList, false);
                }
                GC.KeepAlive(this);
                return this.m_pLibrairieList;
            }
        }
        /// <summary>
        /// Builds the controls and wires their events. Both library combos send
        /// SelectedIndexChanged and TextChanged to their grid's search handler. AfterExpand and
        /// AfterCollapse both go to TrwGroup_AfterCollapse. The tree and the form send KeyDown to
        /// the external key handler. The internal grid's DoubleClick goes to the external
        /// double-click handler. The grids do not generate columns, are read-only, and select one
        /// full row at a time. OK and Cancel carry preset DialogResult values, so clicking them
        /// closes the form through FormClosing.
        /// </summary>
        public void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WF_PickerSelectionSurfaceFinish));
            this.PNL_EditListINT = new Panel();
            this.BT_SearchI = new Label();
            this.TXT_SearchDataI = new TextBox();
            this.InternalSurfaceGridView = new FilterableDataGridView();
            this.CB_LibraryI = new CcsComboBox();
            this.INT_ColumnGridObject = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridCode = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridCodeSql = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridDescription = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridSupplier = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridSupplier = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridPrice = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridPrice = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridOutputText = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridCodeCde = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridExternalColor = new DataGridViewTextBoxColumnWithoutFilter();
            this.INT_ColumnGridInternalColor = new DataGridViewTextBoxColumnWithoutFilter();
            this.INT_ColumnGridParentDataFilter = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridParentDataFilterDual = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridExternal_Color = new DataGridViewTextBoxColumn();
            this.INT_ColumnGridInternal_Color = new DataGridViewTextBoxColumn();
            this.INT_PaletteDualParent = new DataGridViewTextBoxColumn();
            this.PNL_EditListEXT = new Panel();
            this.BT_SearchE = new Label();
            this.TXT_SearchDataE = new TextBox();
            this.ExternalSurfaceGridView = new FilterableDataGridView();
            this.CB_LibraryE = new CcsComboBox();
            this.EXT_ColumnGridObject = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridCode = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridCodeSql = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridDescription = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridOutputText = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridCodeCde = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridExternalColor = new DataGridViewTextBoxColumnWithoutFilter();
            this.EXT_ColumnGridInternalColor = new DataGridViewTextBoxColumnWithoutFilter();
            this.EXT_ColumnGridParentDataFilter = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridParentDataFilterDual = new DataGridViewTextBoxColumn();
            this.EXT_ColumnGridExternal_Color = new DataGridViewTextBoxColumnWithoutFilter();
            this.EXT_ColumnGridInternal_Color = new DataGridViewTextBoxColumnWithoutFilter();
            this.EXT_PaletteDualParent = new DataGridViewTextBoxColumn();
            this.TreeViewGroup = new AdvTree();
            this.sSelectedStyle = new ElementStyle();
            this.sStyle = new ElementStyle();
            this.PNL_ToolBarTop = new Panel();
            this.BT_Create = new Button();
            this.PNL_RGBReceptor = new Panel();
            this.pictureBoxColor2 = new PictureBox();
            this.pictureBoxColor1 = new PictureBox();
            this.BT_DualColor = new Button();
            this.BT_Cancel = new Button();
            this.BT_Ok = new Button();
            this.panelEx6 = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.PNL_EditList = new Panel();
            this.PNL_EditListINT.SuspendLayout();
            ((ISupportInitialize)this.InternalSurfaceGridView).BeginInit();
            this.PNL_EditListEXT.SuspendLayout();
            ((ISupportInitialize)this.ExternalSurfaceGridView).BeginInit();
            ((ISupportInitialize)this.TreeViewGroup).BeginInit();
            this.PNL_ToolBarTop.SuspendLayout();
            this.PNL_RGBReceptor.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxColor2).BeginInit();
            ((ISupportInitialize)this.pictureBoxColor1).BeginInit();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.PNL_EditList.SuspendLayout();
            base.SuspendLayout();
            this.PNL_EditListINT.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PNL_EditListINT.Controls.Add(this.BT_SearchI);
            this.PNL_EditListINT.Controls.Add(this.TXT_SearchDataI);
            this.PNL_EditListINT.Controls.Add(this.InternalSurfaceGridView);
            this.PNL_EditListINT.Controls.Add(this.CB_LibraryI);
            this.PNL_EditListINT.Location = new Point(303, 0);
            this.PNL_EditListINT.Margin = new Padding(0);
            this.PNL_EditListINT.Name = "PNL_EditListINT";
            this.PNL_EditListINT.Size = new Size(233, 402);
            this.PNL_EditListINT.TabIndex = 4;
            this.BT_SearchI.ForeColor = SystemColors.WindowText;
            this.BT_SearchI.Location = new Point(3, 6);
            this.BT_SearchI.Name = "BT_SearchI";
            this.BT_SearchI.Size = new Size(81, 17);
            this.BT_SearchI.TabIndex = 10;
            this.BT_SearchI.Text = "Search:";
            this.TXT_SearchDataI.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            this.TXT_SearchDataI.BackColor = SystemColors.Window;
            this.TXT_SearchDataI.ForeColor = SystemColors.WindowText;
            this.TXT_SearchDataI.Location = new Point(151, 3);
            this.TXT_SearchDataI.MinimumSize = new Size(4, 20);
            this.TXT_SearchDataI.Name = "TXT_SearchDataI";
            this.TXT_SearchDataI.Size = new Size(79, 20);
            this.TXT_SearchDataI.TabIndex = 12;
            this.TXT_SearchDataI.WordWrap = false;
            this.TXT_SearchDataI.TextChanged += new EventHandler(this.TXT_SearchDataI_TextChanged);
            this.TXT_SearchDataI.KeyDown += new KeyEventHandler(this.InternalSurfaceGridView_KeyDown);
            this.InternalSurfaceGridView.AllowUserToAddRows = false;
            this.InternalSurfaceGridView.AllowUserToDeleteRows = false;
            this.InternalSurfaceGridView.AllowUserToResizeRows = false;
            this.InternalSurfaceGridView.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            this.InternalSurfaceGridView.AutoGenerateColumns = false;
            this.InternalSurfaceGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.InternalSurfaceGridView.BackgroundColor = SystemColors.Window;
            this.InternalSurfaceGridView.BorderStyle = BorderStyle.None;
            this.InternalSurfaceGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.InternalSurfaceGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.InternalSurfaceGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.InternalSurfaceGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.InternalSurfaceGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.InternalSurfaceGridView.GridColor = SystemColors.WindowText;
            this.InternalSurfaceGridView.Location = new Point(0, 29);
            this.InternalSurfaceGridView.MultiSelect = false;
            this.InternalSurfaceGridView.Name = "InternalSurfaceGridView";
            this.InternalSurfaceGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.InternalSurfaceGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.InternalSurfaceGridView.RowHeadersVisible = false;
            this.InternalSurfaceGridView.RowHeadersWidth = 20;
            this.InternalSurfaceGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.InternalSurfaceGridView.RowTemplate.DividerHeight = 1;
            this.InternalSurfaceGridView.RowTemplate.Resizable = DataGridViewTriState.False;
            this.InternalSurfaceGridView.ScrollBars = ScrollBars.Vertical;
            this.InternalSurfaceGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.InternalSurfaceGridView.Size = new Size(233, 373);
            this.InternalSurfaceGridView.TabIndex = 3;
            this.InternalSurfaceGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.Internal_CellPainting);
            this.InternalSurfaceGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.InternalSurfaceGridView_ColumnHeaderMouseClick);
            this.InternalSurfaceGridView.SelectionChanged += new EventHandler(this.InternalSurfaceGridView_SelectionChanged);
            this.InternalSurfaceGridView.DoubleClick += new EventHandler(this.ExternalSurfaceGridView_DoubleClick);
            this.InternalSurfaceGridView.KeyDown += new KeyEventHandler(this.InternalSurfaceGridView_KeyDown);
            this.CB_LibraryI.AutoSizeDropDown = true;
            this.CB_LibraryI.DisabledBackColor = SystemColors.Window;
            this.CB_LibraryI.DisabledForeColor = SystemColors.WindowText;
            this.CB_LibraryI.DisplayMember = "Text";
            this.CB_LibraryI.DrawMode = DrawMode.OwnerDrawFixed;
            this.CB_LibraryI.DropDownHeight = 200;
            this.CB_LibraryI.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_LibraryI.FlatStyle = FlatStyle.Standard;
            this.CB_LibraryI.FocusHighlightColor = Color.FromArgb(163, 176, 190);
            this.CB_LibraryI.ForeColor = Color.Black;
            this.CB_LibraryI.FormattingEnabled = true;
            this.CB_LibraryI.IntegralHeight = false;
            this.CB_LibraryI.IsStandalone = false;
            this.CB_LibraryI.ItemHeight = 15;
            this.CB_LibraryI.Location = new Point(83, 3);
            this.CB_LibraryI.MaxDropDownItems = 60;
            this.CB_LibraryI.Name = "CB_LibraryI";
            this.CB_LibraryI.Size = new Size(62, 21);
            this.CB_LibraryI.TabIndex = 11;
            this.CB_LibraryI.SelectedIndexChanged += new EventHandler(this.TXT_SearchDataI_TextChanged);
            this.CB_LibraryI.TextChanged += new EventHandler(this.TXT_SearchDataI_TextChanged);
            this.INT_ColumnGridObject.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameData;
            this.INT_ColumnGridObject.HeaderText = "Col_Object";
            this.INT_ColumnGridObject.Name = "INT_ColumnGridObject";
            this.INT_ColumnGridObject.ReadOnly = true;
            this.INT_ColumnGridObject.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.INT_ColumnGridObject.Visible = false;
            this.INT_ColumnGridCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.INT_ColumnGridCode.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCode;
            this.INT_ColumnGridCode.FillWeight = 203.0457f;
            this.INT_ColumnGridCode.HeaderText = "Col_Code";
            this.INT_ColumnGridCode.Name = "INT_ColumnGridCode";
            this.INT_ColumnGridCode.ReadOnly = true;
            this.INT_ColumnGridCode.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridCodeSql.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql;
            this.INT_ColumnGridCodeSql.HeaderText = "Col_CodeSql";
            this.INT_ColumnGridCodeSql.Name = "INT_ColumnGridCodeSql";
            this.INT_ColumnGridCodeSql.ReadOnly = true;
            this.INT_ColumnGridCodeSql.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.INT_ColumnGridCodeSql.Visible = false;
            this.INT_ColumnGridDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.INT_ColumnGridDescription.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameDescription;
            this.INT_ColumnGridDescription.FillWeight = 65.65144f;
            this.INT_ColumnGridDescription.HeaderText = "Col_Description";
            this.INT_ColumnGridDescription.Name = "INT_ColumnGridDescription";
            this.INT_ColumnGridDescription.ReadOnly = true;
            this.INT_ColumnGridDescription.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridSupplier.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.INT_ColumnGridSupplier.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier;
            this.INT_ColumnGridSupplier.FillWeight = 65.65144f;
            this.INT_ColumnGridSupplier.HeaderText = "Col_Supplier";
            this.INT_ColumnGridSupplier.Name = "INT_ColumnGridSupplier";
            this.INT_ColumnGridSupplier.ReadOnly = true;
            this.INT_ColumnGridSupplier.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridSupplier.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EXT_ColumnGridSupplier.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier;
            this.EXT_ColumnGridSupplier.FillWeight = 65.65144f;
            this.EXT_ColumnGridSupplier.HeaderText = "Col_Supplier";
            this.EXT_ColumnGridSupplier.Name = "EXT_ColumnGridSupplier";
            this.EXT_ColumnGridSupplier.ReadOnly = true;
            this.EXT_ColumnGridSupplier.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridPrice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.INT_ColumnGridPrice.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice;
            this.INT_ColumnGridPrice.FillWeight = 65.65144f;
            this.INT_ColumnGridPrice.HeaderText = "Col_Price";
            this.INT_ColumnGridPrice.Name = "INT_ColumnGridPrice";
            this.INT_ColumnGridPrice.ReadOnly = true;
            this.INT_ColumnGridPrice.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridPrice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EXT_ColumnGridPrice.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice;
            this.EXT_ColumnGridPrice.FillWeight = 65.65144f;
            this.EXT_ColumnGridPrice.HeaderText = "Col_Price";
            this.EXT_ColumnGridPrice.Name = "EXT_ColumnGridPrice";
            this.EXT_ColumnGridPrice.ReadOnly = true;
            this.EXT_ColumnGridPrice.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridOutputText.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.INT_ColumnGridOutputText.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameOutputText;
            this.INT_ColumnGridOutputText.FillWeight = 65.65144f;
            this.INT_ColumnGridOutputText.HeaderText = "Col_Output_Text";
            this.INT_ColumnGridOutputText.MinimumWidth = 140;
            this.INT_ColumnGridOutputText.Name = "INT_ColumnGridOutputText";
            this.INT_ColumnGridOutputText.ReadOnly = true;
            this.INT_ColumnGridOutputText.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridOutputText.Width = 140;
            this.INT_ColumnGridCodeCde.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.INT_ColumnGridCodeCde.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeCDE;
            this.INT_ColumnGridCodeCde.FillWeight = 65.65144f;
            this.INT_ColumnGridCodeCde.HeaderText = "Col_Code_Cde";
            this.INT_ColumnGridCodeCde.MinimumWidth = 100;
            this.INT_ColumnGridCodeCde.Name = "INT_ColumnGridCodeCde";
            this.INT_ColumnGridCodeCde.ReadOnly = true;
            this.INT_ColumnGridCodeCde.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridExternalColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.INT_ColumnGridExternalColor.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior;
            this.INT_ColumnGridExternalColor.HeaderText = "Color";
            this.INT_ColumnGridExternalColor.MinimumWidth = 50;
            this.INT_ColumnGridExternalColor.Name = "INT_ColumnGridExternalColor";
            this.INT_ColumnGridExternalColor.ReadOnly = true;
            this.INT_ColumnGridExternalColor.Resizable = DataGridViewTriState.False;
            this.INT_ColumnGridExternalColor.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridExternalColor.Width = 50;
            this.INT_ColumnGridInternalColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.INT_ColumnGridInternalColor.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior;
            this.INT_ColumnGridInternalColor.HeaderText = "Color";
            this.INT_ColumnGridInternalColor.MinimumWidth = 50;
            this.INT_ColumnGridInternalColor.Name = "INT_ColumnGridInternalColor";
            this.INT_ColumnGridInternalColor.ReadOnly = true;
            this.INT_ColumnGridInternalColor.Resizable = DataGridViewTriState.False;
            this.INT_ColumnGridInternalColor.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.INT_ColumnGridInternalColor.Width = 50;
            this.INT_ColumnGridParentDataFilter.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentData;
            this.INT_ColumnGridParentDataFilter.HeaderText = "ColumnGridParentDataFilter";
            this.INT_ColumnGridParentDataFilter.Name = "INT_ColumnGridParentDataFilter";
            this.INT_ColumnGridParentDataFilter.Visible = false;
            this.INT_ColumnGridParentDataFilterDual.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentDataDualColor;
            this.INT_ColumnGridParentDataFilterDual.HeaderText = "ColumnGridParentDataFilterDual";
            this.INT_ColumnGridParentDataFilterDual.Name = "INT_ColumnGridParentDataFilterDual";
            this.INT_ColumnGridParentDataFilterDual.Visible = false;
            this.INT_ColumnGridExternal_Color.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorExternal;
            this.INT_ColumnGridExternal_Color.HeaderText = "Col_External_Color";
            this.INT_ColumnGridExternal_Color.Name = "INT_ColumnGridExternal_Color";
            this.INT_ColumnGridExternal_Color.Visible = false;
            this.INT_ColumnGridInternal_Color.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal;
            this.INT_ColumnGridInternal_Color.HeaderText = "Col_Internal_Color";
            this.INT_ColumnGridInternal_Color.Name = "INT_ColumnGridInternal_Color";
            this.INT_ColumnGridInternal_Color.Visible = false;
            this.INT_PaletteDualParent.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentPaletteDualColor;
            this.INT_PaletteDualParent.HeaderText = "PaletteDualParent";
            this.INT_PaletteDualParent.Name = "INT_PaletteDualParent";
            this.INT_PaletteDualParent.Visible = false;
            this.PNL_EditListEXT.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PNL_EditListEXT.Controls.Add(this.BT_SearchE);
            this.PNL_EditListEXT.Controls.Add(this.TXT_SearchDataE);
            this.PNL_EditListEXT.Controls.Add(this.ExternalSurfaceGridView);
            this.PNL_EditListEXT.Controls.Add(this.CB_LibraryE);
            this.PNL_EditListEXT.Location = new Point(5, 3);
            this.PNL_EditListEXT.Margin = new Padding(0);
            this.PNL_EditListEXT.Name = "PNL_EditListEXT";
            this.PNL_EditListEXT.Size = new Size(272, 402);
            this.PNL_EditListEXT.TabIndex = 0;
            this.BT_SearchE.ForeColor = SystemColors.WindowText;
            this.BT_SearchE.Location = new Point(3, 6);
            this.BT_SearchE.Name = "BT_SearchE";
            this.BT_SearchE.Size = new Size(81, 17);
            this.BT_SearchE.TabIndex = 1;
            this.BT_SearchE.Text = "Search:";
            this.TXT_SearchDataE.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            this.TXT_SearchDataE.BackColor = SystemColors.Window;
            this.TXT_SearchDataE.ForeColor = SystemColors.WindowText;
            this.TXT_SearchDataE.Location = new Point(152, 3);
            this.TXT_SearchDataE.MinimumSize = new Size(4, 20);
            this.TXT_SearchDataE.Name = "TXT_SearchDataE";
            this.TXT_SearchDataE.Size = new Size(117, 20);
            this.TXT_SearchDataE.TabIndex = 9;
            this.TXT_SearchDataE.WordWrap = false;
            this.TXT_SearchDataE.TextChanged += new EventHandler(this.TXT_SearchDataE_TextChanged);
            this.TXT_SearchDataE.KeyDown += new KeyEventHandler(this.ExternalSurfaceGridView_KeyDown);
            this.ExternalSurfaceGridView.AllowUserToAddRows = false;
            this.ExternalSurfaceGridView.AllowUserToDeleteRows = false;
            this.ExternalSurfaceGridView.AllowUserToResizeRows = false;
            this.ExternalSurfaceGridView.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            this.ExternalSurfaceGridView.AutoGenerateColumns = false;
            this.ExternalSurfaceGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ExternalSurfaceGridView.BackgroundColor = SystemColors.Window;
            this.ExternalSurfaceGridView.BorderStyle = BorderStyle.None;
            this.ExternalSurfaceGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.ExternalSurfaceGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.ExternalSurfaceGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ExternalSurfaceGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.ExternalSurfaceGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.ExternalSurfaceGridView.GridColor = SystemColors.WindowText;
            this.ExternalSurfaceGridView.Location = new Point(0, 29);
            this.ExternalSurfaceGridView.MultiSelect = false;
            this.ExternalSurfaceGridView.Name = "ExternalSurfaceGridView";
            this.ExternalSurfaceGridView.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.ExternalSurfaceGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ExternalSurfaceGridView.RowHeadersVisible = false;
            this.ExternalSurfaceGridView.RowHeadersWidth = 20;
            this.ExternalSurfaceGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ExternalSurfaceGridView.RowTemplate.DividerHeight = 1;
            this.ExternalSurfaceGridView.RowTemplate.Resizable = DataGridViewTriState.False;
            this.ExternalSurfaceGridView.ScrollBars = ScrollBars.Vertical;
            this.ExternalSurfaceGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ExternalSurfaceGridView.Size = new Size(272, 373);
            this.ExternalSurfaceGridView.TabIndex = 2;
            this.ExternalSurfaceGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.External_CellPainting);
            this.ExternalSurfaceGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.ExternalSurfaceGridView_ColumnHeaderMouseClick);
            this.ExternalSurfaceGridView.SelectionChanged += new EventHandler(this.ExternalSurfaceGridView_SelectionChanged);
            this.ExternalSurfaceGridView.DoubleClick += new EventHandler(this.ExternalSurfaceGridView_DoubleClick);
            this.ExternalSurfaceGridView.KeyDown += new KeyEventHandler(this.ExternalSurfaceGridView_KeyDown);
            this.CB_LibraryE.AutoSizeDropDown = true;
            this.CB_LibraryE.DisabledBackColor = SystemColors.Window;
            this.CB_LibraryE.DisabledForeColor = SystemColors.WindowText;
            this.CB_LibraryE.DisplayMember = "Text";
            this.CB_LibraryE.DrawMode = DrawMode.OwnerDrawFixed;
            this.CB_LibraryE.DropDownHeight = 200;
            this.CB_LibraryE.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_LibraryE.FlatStyle = FlatStyle.Standard;
            this.CB_LibraryE.FocusHighlightColor = Color.FromArgb(163, 176, 190);
            this.CB_LibraryE.ForeColor = Color.Black;
            this.CB_LibraryE.FormattingEnabled = true;
            this.CB_LibraryE.IntegralHeight = false;
            this.CB_LibraryE.IsStandalone = false;
            this.CB_LibraryE.ItemHeight = 15;
            this.CB_LibraryE.Location = new Point(84, 3);
            this.CB_LibraryE.MaxDropDownItems = 60;
            this.CB_LibraryE.Name = "CB_LibraryE";
            this.CB_LibraryE.Size = new Size(62, 21);
            this.CB_LibraryE.TabIndex = 8;
            this.CB_LibraryE.SelectedIndexChanged += new EventHandler(this.TXT_SearchDataE_TextChanged);
            this.CB_LibraryE.TextChanged += new EventHandler(this.TXT_SearchDataE_TextChanged);
            this.EXT_ColumnGridObject.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameData;
            this.EXT_ColumnGridObject.HeaderText = "Col_Object";
            this.EXT_ColumnGridObject.Name = "EXT_ColumnGridObject";
            this.EXT_ColumnGridObject.ReadOnly = true;
            this.EXT_ColumnGridObject.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.EXT_ColumnGridObject.Visible = false;
            this.EXT_ColumnGridCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.EXT_ColumnGridCode.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCode;
            this.EXT_ColumnGridCode.FillWeight = 203.0457f;
            this.EXT_ColumnGridCode.HeaderText = "Col_Code";
            this.EXT_ColumnGridCode.Name = "EXT_ColumnGridCode";
            this.EXT_ColumnGridCode.ReadOnly = true;
            this.EXT_ColumnGridCode.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridCodeSql.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql;
            this.EXT_ColumnGridCodeSql.HeaderText = "Col_CodeSql";
            this.EXT_ColumnGridCodeSql.Name = "EXT_ColumnGridCodeSql";
            this.EXT_ColumnGridCodeSql.ReadOnly = true;
            this.EXT_ColumnGridCodeSql.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.EXT_ColumnGridCodeSql.Visible = false;
            this.EXT_ColumnGridDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EXT_ColumnGridDescription.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameDescription;
            this.EXT_ColumnGridDescription.FillWeight = 65.65144f;
            this.EXT_ColumnGridDescription.HeaderText = "Col_Description";
            this.EXT_ColumnGridDescription.Name = "EXT_ColumnGridDescription";
            this.EXT_ColumnGridDescription.ReadOnly = true;
            this.EXT_ColumnGridDescription.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridOutputText.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.EXT_ColumnGridOutputText.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameOutputText;
            this.EXT_ColumnGridOutputText.FillWeight = 65.65144f;
            this.EXT_ColumnGridOutputText.HeaderText = "Col_Output_Text";
            this.EXT_ColumnGridOutputText.MinimumWidth = 140;
            this.EXT_ColumnGridOutputText.Name = "EXT_ColumnGridOutputText";
            this.EXT_ColumnGridOutputText.ReadOnly = true;
            this.EXT_ColumnGridOutputText.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridOutputText.Width = 140;
            this.EXT_ColumnGridCodeCde.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.EXT_ColumnGridCodeCde.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeCDE;
            this.EXT_ColumnGridCodeCde.FillWeight = 65.65144f;
            this.EXT_ColumnGridCodeCde.HeaderText = "Col_Code_Cde";
            this.EXT_ColumnGridCodeCde.MinimumWidth = 100;
            this.EXT_ColumnGridCodeCde.Name = "EXT_ColumnGridCodeCde";
            this.EXT_ColumnGridCodeCde.ReadOnly = true;
            this.EXT_ColumnGridCodeCde.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridExternalColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.EXT_ColumnGridExternalColor.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeExterior;
            this.EXT_ColumnGridExternalColor.HeaderText = "Color E";
            this.EXT_ColumnGridExternalColor.MinimumWidth = 50;
            this.EXT_ColumnGridExternalColor.Name = "EXT_ColumnGridExternalColor";
            this.EXT_ColumnGridExternalColor.ReadOnly = true;
            this.EXT_ColumnGridExternalColor.Resizable = DataGridViewTriState.False;
            this.EXT_ColumnGridExternalColor.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridExternalColor.Width = 50;
            this.EXT_ColumnGridInternalColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.EXT_ColumnGridInternalColor.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior;
            this.EXT_ColumnGridInternalColor.HeaderText = "Color I";
            this.EXT_ColumnGridInternalColor.MinimumWidth = 50;
            this.EXT_ColumnGridInternalColor.Name = "EXT_ColumnGridInternalColor";
            this.EXT_ColumnGridInternalColor.ReadOnly = true;
            this.EXT_ColumnGridInternalColor.Resizable = DataGridViewTriState.False;
            this.EXT_ColumnGridInternalColor.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.EXT_ColumnGridInternalColor.Width = 50;
            this.EXT_ColumnGridParentDataFilter.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentData;
            this.EXT_ColumnGridParentDataFilter.HeaderText = "ColumnGridParentDataFilter";
            this.EXT_ColumnGridParentDataFilter.Name = "EXT_ColumnGridParentDataFilter";
            this.EXT_ColumnGridParentDataFilter.Visible = false;
            this.EXT_ColumnGridParentDataFilterDual.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentDataDualColor;
            this.EXT_ColumnGridParentDataFilterDual.HeaderText = "ColumnGridParentDataFilterDual";
            this.EXT_ColumnGridParentDataFilterDual.Name = "EXT_ColumnGridParentDataFilterDual";
            this.EXT_ColumnGridParentDataFilterDual.Visible = false;
            this.EXT_ColumnGridExternal_Color.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorExternal;
            this.EXT_ColumnGridExternal_Color.HeaderText = "Col_External_Color";
            this.EXT_ColumnGridExternal_Color.Name = "EXT_ColumnGridExternal_Color";
            this.EXT_ColumnGridExternal_Color.Visible = false;
            this.EXT_ColumnGridInternal_Color.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal;
            this.EXT_ColumnGridInternal_Color.HeaderText = "Col_Internal_Color";
            this.EXT_ColumnGridInternal_Color.Name = "EXT_ColumnGridInternal_Color";
            this.EXT_ColumnGridInternal_Color.Visible = false;
            this.EXT_PaletteDualParent.DataPropertyName = Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentPaletteDualColor;
            this.EXT_PaletteDualParent.HeaderText = "PaletteDualParent";
            this.EXT_PaletteDualParent.Name = "EXT_PaletteDualParent";
            this.EXT_PaletteDualParent.Visible = false;
            this.TreeViewGroup.BackColor = SystemColors.Window;
            this.TreeViewGroup.BackgroundStyle.CornerType = eCornerType.Square;
            this.TreeViewGroup.CellStyleSelected = this.sSelectedStyle;
            this.TreeViewGroup.Dock = DockStyle.Fill;
            this.TreeViewGroup.ExpandButtonSize = new Size(11, 11);
            this.TreeViewGroup.ExpandButtonType = eExpandButtonType.Image;
            this.TreeViewGroup.ExpandImage = (Image)componentResourceManager.GetObject("TreeViewGroup.ExpandImage");
            this.TreeViewGroup.ExpandImageCollapse = (Image)componentResourceManager.GetObject("TreeViewGroup.ExpandImageCollapse");
            this.TreeViewGroup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TreeViewGroup.ForeColor = SystemColors.WindowText;
            this.TreeViewGroup.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.TreeViewGroup.Location = new Point(0, 0);
            this.TreeViewGroup.Margin = new Padding(0);
            this.TreeViewGroup.Name = "TreeViewGroup";
            this.TreeViewGroup.NodeStyle = this.sStyle;
            this.TreeViewGroup.NodeStyleSelected = this.sSelectedStyle;
            this.TreeViewGroup.PathSeparator = ";";
            this.TreeViewGroup.SelectionBox = false;
            this.TreeViewGroup.SelectionBoxStyle = eSelectionStyle.HighlightCells;
            this.TreeViewGroup.Size = new Size(281, 425);
            this.TreeViewGroup.Styles.Add(this.sStyle);
            this.TreeViewGroup.Styles.Add(this.sSelectedStyle);
            this.TreeViewGroup.TabIndex = 0;
            this.TreeViewGroup.AfterCollapse += new AdvTreeNodeEventHandler(this.TrwGroup_AfterCollapse);
            this.TreeViewGroup.AfterExpand += new AdvTreeNodeEventHandler(this.TrwGroup_AfterCollapse);
            this.TreeViewGroup.AfterNodeSelect += new AdvTreeNodeEventHandler(this.TreeViewGroup_AfterSelect);
            this.TreeViewGroup.KeyDown += new KeyEventHandler(this.ExternalSurfaceGridView_KeyDown);
            this.sSelectedStyle.BackColor = SystemColors.ActiveCaption;
            this.sSelectedStyle.CornerType = eCornerType.Square;
            this.sSelectedStyle.Name = "sSelectedStyle";
            this.sStyle.CornerType = eCornerType.Square;
            this.sStyle.Name = "sStyle";
            this.sStyle.TextColor = SystemColors.ControlText;
            this.PNL_ToolBarTop.BackColor = SystemColors.Control;
            this.PNL_ToolBarTop.Controls.Add(this.BT_Create);
            this.PNL_ToolBarTop.Controls.Add(this.PNL_RGBReceptor);
            this.PNL_ToolBarTop.Controls.Add(this.BT_DualColor);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Cancel);
            this.PNL_ToolBarTop.Controls.Add(this.BT_Ok);
            this.PNL_ToolBarTop.Controls.Add(this.panelEx6);
            this.PNL_ToolBarTop.Dock = DockStyle.Bottom;
            this.PNL_ToolBarTop.ForeColor = SystemColors.WindowText;
            this.PNL_ToolBarTop.Location = new Point(0, 425);
            this.PNL_ToolBarTop.Name = "PNL_ToolBarTop";
            this.PNL_ToolBarTop.Size = new Size(848, 37);
            this.PNL_ToolBarTop.TabIndex = 26;
            this.BT_Create.AccessibleRole = AccessibleRole.PushButton;
            this.BT_Create.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.BT_Create.BackColor = Color.Transparent;
            this.BT_Create.ForeColor = SystemColors.WindowText;
            this.BT_Create.Location = new Point(603, 8);
            this.BT_Create.Name = "BT_Create";
            this.BT_Create.Size = new Size(75, 23);
            this.BT_Create.TabIndex = 34;
            this.BT_Create.Text = "Create";
            this.BT_Create.UseVisualStyleBackColor = false;
            this.BT_Create.Click += new EventHandler(this.BT_Create_Click);
            this.PNL_RGBReceptor.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.PNL_RGBReceptor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PNL_RGBReceptor.Controls.Add(this.pictureBoxColor2);
            this.PNL_RGBReceptor.Controls.Add(this.pictureBoxColor1);
            this.PNL_RGBReceptor.Location = new Point(388, 8);
            this.PNL_RGBReceptor.Name = "PNL_RGBReceptor";
            this.PNL_RGBReceptor.Size = new Size(128, 23);
            this.PNL_RGBReceptor.TabIndex = 33;
            this.pictureBoxColor2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pictureBoxColor2.Location = new Point(64, 0);
            this.pictureBoxColor2.Margin = new Padding(0);
            this.pictureBoxColor2.Name = "pictureBoxColor2";
            this.pictureBoxColor2.Size = new Size(64, 23);
            this.pictureBoxColor2.TabIndex = 47;
            this.pictureBoxColor2.TabStop = false;
            this.pictureBoxColor1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pictureBoxColor1.Location = new Point(0, 0);
            this.pictureBoxColor1.Margin = new Padding(0);
            this.pictureBoxColor1.Name = "pictureBoxColor1";
            this.pictureBoxColor1.Size = new Size(64, 23);
            this.pictureBoxColor1.TabIndex = 46;
            this.pictureBoxColor1.TabStop = false;
            this.BT_DualColor.AccessibleRole = AccessibleRole.PushButton;
            this.BT_DualColor.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.BT_DualColor.BackColor = Color.Transparent;
            this.BT_DualColor.ForeColor = SystemColors.WindowText;
            this.BT_DualColor.Location = new Point(522, 8);
            this.BT_DualColor.Name = "BT_DualColor";
            this.BT_DualColor.Size = new Size(75, 23);
            this.BT_DualColor.TabIndex = 32;
            this.BT_DualColor.Text = "Dual color";
            this.BT_DualColor.UseVisualStyleBackColor = false;
            this.BT_DualColor.Click += new EventHandler(this.BT_DualColor_Click);
            this.BT_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.BT_Cancel.BackColor = Color.Transparent;
            this.BT_Cancel.DialogResult = DialogResult.Cancel;
            this.BT_Cancel.ForeColor = SystemColors.WindowText;
            this.BT_Cancel.Location = new Point(765, 8);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new Size(75, 23);
            this.BT_Cancel.TabIndex = 31;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Ok.AccessibleRole = AccessibleRole.PushButton;
            this.BT_Ok.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.BT_Ok.BackColor = Color.Transparent;
            this.BT_Ok.DialogResult = DialogResult.OK;
            this.BT_Ok.ForeColor = SystemColors.WindowText;
            this.BT_Ok.Location = new Point(684, 8);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new Size(75, 23);
            this.BT_Ok.TabIndex = 30;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            this.panelEx6.Dock = DockStyle.Top;
            this.panelEx6.Location = new Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(848, 2);
            this.panelEx6.TabIndex = 29;
            this.splitContainer1.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            this.splitContainer1.BackColor = SystemColors.Control;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.TreeViewGroup);
            this.splitContainer1.Panel2.BackColor = SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.PNL_EditList);
            this.splitContainer1.Size = new Size(848, 425);
            this.splitContainer1.SplitterDistance = 281;
            this.splitContainer1.TabIndex = 27;
            this.splitContainer1.SplitterMoving += new SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
            this.splitContainer1.SplitterMoved += new SplitterEventHandler(this.SplitGeneral_SplitterMoved);
            this.PNL_EditList.Controls.Add(this.PNL_EditListINT);
            this.PNL_EditList.Controls.Add(this.PNL_EditListEXT);
            this.PNL_EditList.Dock = DockStyle.Fill;
            this.PNL_EditList.Location = new Point(0, 0);
            this.PNL_EditList.Name = "PNL_EditList";
            this.PNL_EditList.Size = new Size(563, 425);
            this.PNL_EditList.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(848, 462);
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.PNL_ToolBarTop);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MinimumSize = new Size(729, 500);
            base.Name = "Dlg_WF_PickerSelectionSurfaceFinish";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Picker";
            base.FormClosing += new FormClosingEventHandler(this.Dlg_WF_PickerSelectionSurfaceFinish_FormClosing);
            base.Load += new EventHandler(this.Dlg_WF_PickerSelectionSurfaceFinish_Load);
            base.Shown += new EventHandler(this.Dlg_WF_PickerSelection_Show);
            base.ResizeBegin += new EventHandler(this.Dlg_WF_PickerSelectionSurfaceFinish_ResizeBegin);
            base.ResizeEnd += new EventHandler(this.Dlg_WF_PickerSelectionSurfaceFinish_ResizeEnd);
            base.KeyDown += new KeyEventHandler(this.ExternalSurfaceGridView_KeyDown);
            this.PNL_EditListINT.ResumeLayout(false);
            this.PNL_EditListINT.PerformLayout();
            ((ISupportInitialize)this.InternalSurfaceGridView).EndInit();
            this.PNL_EditListEXT.ResumeLayout(false);
            this.PNL_EditListEXT.PerformLayout();
            ((ISupportInitialize)this.ExternalSurfaceGridView).EndInit();
            ((ISupportInitialize)this.TreeViewGroup).EndInit();
            this.PNL_ToolBarTop.ResumeLayout(false);
            this.PNL_RGBReceptor.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxColor2).EndInit();
            ((ISupportInitialize)this.pictureBoxColor1).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.PNL_EditList.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        /// <summary>
        /// When disposing, twr runs inside try and base.Dispose(true) runs in finally, so the base
        /// class is disposed even if twr throws; the return does not skip the finally block.
        /// Otherwise tws runs, followed by base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.twr();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.tws();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Sets the column names before building m_StrArray; the array copies their values at that
        /// moment, so moving it above the assignments would fill it with nulls.
        /// </summary>
        static Dlg_WF_PickerSelectionSurfaceFinish()
        {
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameData = "Data";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeExterior = "ColorCodeExterior";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameColorCodeInterior = "ColorCodeInterior";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentData = "ParentData";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentDataDualColor = "ParentDataDualColor";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameParentPaletteDualColor = "ParentPaletteDualColor";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorExternal = "AvailableColorExternal";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameAvailableColorInternal = "AvailableColorInternal";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeSql = "CodeSql";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier = "Supplier";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice = "Price";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCode = "Code";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameDescription = "Description";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameOutputText = "OutputText";
            Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeCDE = "CodeCDE";
            Dlg_WF_PickerSelectionSurfaceFinish.m_StrArray = new string[]
            {
                "",
                Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCode,
                Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameDescription,
                Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameOutputText,
                Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameCodeCDE,
                Dlg_WF_PickerSelectionSurfaceFinish.ColumnNameSupplier,
                Dlg_WF_PickerSelectionSurfaceFinish.ColumnNamePrice
            };
        }
    }
}
