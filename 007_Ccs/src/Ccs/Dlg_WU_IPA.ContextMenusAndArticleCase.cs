/*
 * Event handlers and helpers for a piece-article editing control, acting on the article's native
 * data through pointers taken from m_p_HN_PieceArticle. Copy handlers put only an integer on the
 * clipboard, either a sub-article SortId or an element position. The matching paste handler reads
 * that integer back, looks up the source in the current article, allocates and constructs a new
 * native object, copies the source into it, resets its state and adds it to the article. Protected
 * mode, read from the global settings, decides whether delete and edit entries appear for
 * protected items. GC.KeepAlive(this) keeps the control reachable until each handler ends, while
 * native calls are still running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Kernel.dotnet;
using Velranex;

namespace Ccs;

public partial class Dlg_WU_IPA : UserControl
{
    private void buttonShowAllElements_Click(object sender, EventArgs e)
    {
        // Sets column 1 to true in every row whose cell value is not null, so rows with a null
        // cell are left untouched. The count check skips the do-while loop when the grid is empty.
        int rowIndex = 0;
        if (0 < dataGridViewPieceArticleElements.Rows.Count)
        {
            do
            {
                DataGridViewRow row = dataGridViewPieceArticleElements.Rows[rowIndex];
                if (row.Cells[1].Value != null)
                {
                    row.Cells[1].Value = true;
                }
                rowIndex++;
            }
            while (rowIndex < dataGridViewPieceArticleElements.Rows.Count);
        }
        GC.KeepAlive(this);
    }

    private void buttonHideAllElements_Click(object sender, EventArgs e)
    {
        // Same walk as the show-all handler, but each non-null value in column 1 is set to false.
        int rowIndex = 0;
        if (0 < dataGridViewPieceArticleElements.Rows.Count)
        {
            do
            {
                DataGridViewRow row = dataGridViewPieceArticleElements.Rows[rowIndex];
                if (row.Cells[1].Value != null)
                {
                    row.Cells[1].Value = false;
                }
                rowIndex++;
            }
            while (rowIndex < dataGridViewPieceArticleElements.Rows.Count);
        }
        GC.KeepAlive(this);
    }

    private void ButtonSelectAlternative_Click(object sender, EventArgs e)
    {
        // The wait cursor covers only the building of the picker's tree. It is restored before the
        // modal dialog opens.
        Manager.CursorWait();
        Dlg_WU_IPA_ArticlePicker picker = new Dlg_WU_IPA_ArticlePicker(m_pManager, bShowPieceArticles: true);
        picker.FillArticleTreeView();
        Manager.CursorDefault();
        // Only DialogResult.Yes counts as acceptance. Any other result leaves the alternative text
        // box unchanged.
        if (picker.ShowDialog() == DialogResult.Yes)
        {
            HN_TreeNode selectedNode = picker.SelNode();
            string code;
            // The code is written only when the node, its ItemData and the Code are all non-null.
            // Otherwise the previous text stays.
            if (selectedNode != null && selectedNode.ItemData != null && (code = selectedNode.ItemData.Code) != null)
            {
                textBoxMirroredAlternative.Text = code;
            }
        }
        // The picker is closed whether or not a selection was accepted.
        picker.Close();
        GC.KeepAlive(this);
    }

    private void expandableSplitterDxfUserVariables_DoubleClick(object sender, EventArgs e)
    {
        // Double-click toggles the splitter. While expanded, the current distance is saved in
        // mydistance2 and the splitter is pushed to the full height. The next double-click
        // restores the saved value. Example: height 400 and distance 150 move to 400, then back to
        // 150.
        if (boolExpandableSplitterDxfUserVariables)
        {
            mydistance2 = expandableSplitterDxfUserVariables.SplitterDistance;
            Size size = expandableSplitterDxfUserVariables.Size;
            expandableSplitterDxfUserVariables.SplitterDistance = size.Height;
            boolExpandableSplitterDxfUserVariables = false;
        }
        else
        {
            expandableSplitterDxfUserVariables.SplitterDistance = mydistance2;
            boolExpandableSplitterDxfUserVariables = true;
        }
    }

    private void expandableSplitterIPAAdvanced_DoubleClick(object sender, EventArgs e)
    {
        // Same toggle on the horizontal axis: the distance is saved in mydistance and the splitter
        // is moved to the full width.
        if (boolExpandableSplitterIPAAdvanced)
        {
            mydistance = expandableSplitterIPAAdvanced.SplitterDistance;
            Size size = expandableSplitterIPAAdvanced.Size;
            expandableSplitterIPAAdvanced.SplitterDistance = size.Width;
            boolExpandableSplitterIPAAdvanced = false;
        }
        else
        {
            expandableSplitterIPAAdvanced.SplitterDistance = mydistance;
            boolExpandableSplitterIPAAdvanced = true;
        }
    }

    private void expandableSplitterVariables_DoubleClick(object sender, EventArgs e)
    {
        // This toggle collapses to distance 0 instead of the full size, so the first panel is
        // hidden. The saved value is kept in mydistance3.
        if (boolExpandableSplitterVariables)
        {
            mydistance3 = expandableSplitterVariables.SplitterDistance;
            expandableSplitterVariables.SplitterDistance = 0;
            boolExpandableSplitterVariables = false;
        }
        else
        {
            expandableSplitterVariables.SplitterDistance = mydistance3;
            boolExpandableSplitterVariables = true;
        }
    }

    private void dataGridViewDefinitionTreatments_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
        // When a column-0 cell becomes dirty, the current cell is moved back to
        // pLastCellSelectedTreatment, if one has been recorded. If none is recorded, nothing
        // changes.
        if (dataGridViewDefinitionTreatments.CurrentCell != null && dataGridViewDefinitionTreatments.CurrentCell.ColumnIndex == 0)
        {
            DataGridViewCell dataGridViewCell = pLastCellSelectedTreatment;
            if (dataGridViewCell != null)
            {
                dataGridViewDefinitionTreatments.CurrentCell = dataGridViewCell;
            }
        }
        GC.KeepAlive(this);
    }

    private unsafe void contextMenuStripSubArticle_Opening(object sender, CancelEventArgs e)
    {
        // Paste is enabled whenever the clipboard holds the sub-article format, whatever node is
        // selected.
        toolStripDefinitionSubArticlePaste.Enabled = Clipboard.ContainsData("ClipboardTreeSubarticles");
        HN_TreeNode selectedNode = (HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode;
        if (selectedNode != null)
        {
            H_SubPieceArticle* subArticle = getSubArticle(selectedNode);
            if (subArticle != null)
            {
                // In protected mode, delete and edit are hidden for sub-articles whose protected
                // flag is nonzero. Outside protected mode both are shown. With no selection or no
                // sub-article, the earlier visibilities stay as they were.
                if (Native.IsProtectedModeActive(Native.GetGlobalSettings()) != 0)
                {
                    toolStripDefinitionSubArticleDelete.Visible = *(sbyte*)Native.ProtectedFlag(Native.GetSubArticleState(subArticle)) == 0;
                    toolStripDefinitionSubArticleEdit.Visible = *(sbyte*)Native.ProtectedFlag(Native.GetSubArticleState(subArticle)) == 0;
                }
                else
                {
                    toolStripDefinitionSubArticleDelete.Visible = true;
                    toolStripDefinitionSubArticleEdit.Visible = true;
                }
                // Disable and Enable read the same disabled flag with opposite tests, so exactly
                // one of them is visible.
                toolStripDefinitionSubArticleDisable.Visible = *(sbyte*)Native.DisabledFlag(Native.GetSubArticleState(subArticle)) == 0;
                toolStripDefinitionSubArticleEnable.Visible = *(sbyte*)Native.DisabledFlag(Native.GetSubArticleState(subArticle)) != 0;
            }
        }
        GC.KeepAlive(this);
    }

    private unsafe void toolStripDefinitionSubArticlePaste_Click(object sender, EventArgs e)
    {
        // Nothing can be pasted without a native piece article, so the handler returns early.
        if (Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle) == null)
        {
            GC.KeepAlive(this);
            return;
        }
        if (Clipboard.ContainsData("ClipboardTreeSubarticles"))
        {
            // The clipboard holds the SortId stored by the copy handler. It is narrowed to short
            // for the id lookup. If the source is no longer in this article, the lookup yields
            // null and nothing is added.
            int id = (int)Clipboard.GetData("ClipboardTreeSubarticles");
            H_SubPieceArticle* source = Native.FindSubArticleById(Native.GetSubArticles(Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle)), (short)id);
            if (source != null)
            {
                H_SubPieceArticle* s = null;
                // 3376 bytes are allocated for the new sub-article. If construction throws,
                // constructed stays false and the finally block frees the memory. On success the
                // memory is kept for the new object.
                H_SubPieceArticle* memory = Native.OperatorNew(3376uL);
                bool constructed = false;
                try
                {
                    if (memory != null)
                    {
                        s = Native.ConstructSubPieceArticle(memory);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Native.OperatorDelete(memory, 3376uL);
                    }
                }
                // The source is copied whole, including its id. The state is then reset, and a
                // fresh id from GetIpaIdCounter replaces the copied one, so the copy does not
                // share the source's id.
                Native.CopyMemoryItem((H_MemoryItem*)s, (H_MemoryItem*)source);
                Native.ResetItemState(Native.GetSubArticleState(s));
                Native.SetSubArticleId(s, GetIpaIdCounter());
                Native.AddSubArticle(Native.GetSubArticles(Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle)), s);
                // The new sub-article is added to the tree, and its node is selected when one is
                // returned.
                HN_TreeNode newNode = FillDefinitionSubArticleInTree(s, null);
                if (newNode != null)
                {
                    treeViewDefinitionSubArticles.SelectedNode = newNode;
                }
            }
        }
        GC.KeepAlive(this);
    }

    private void toolStripDefinitionSubArticleCopy_Click(object sender, EventArgs e)
    {
        // Only the SortId goes to the clipboard, not the object. Paste therefore resolves it
        // against whatever sub-articles the article holds at paste time.
        if (treeViewDefinitionSubArticles.SelectedNode != null)
        {
            HN_TreeNode selectedNode = (HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode;
            if (selectedNode != null)
            {
                HN_EditedObject itemData = selectedNode.ItemData;
                if (itemData != null)
                {
                    Clipboard.SetData("ClipboardTreeSubarticles", itemData.SortId);
                }
            }
        }
        GC.KeepAlive(this);
    }

    private unsafe void toolStripDefinitionSubArticleDisable_Click(object sender, EventArgs e)
    {
        // Disabling strikes out the node and all its descendants and sets the native disabled
        // flag. It also unchecks the node, locks the property grid and records the drawing id in
        // m_HiddenSubArticleDrawingIDs. Enabling later removes that id again.
        HN_TreeNode selectedNode = (HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode;
        if (selectedNode != null)
        {
            setStyleDisableNode(selectedNode);
            H_SubPieceArticle* subArticle = getSubArticle(selectedNode);
            if (subArticle != null)
            {
                *(sbyte*)Native.DisabledFlag(Native.GetSubArticleState(subArticle)) = 1;
            }
            selectedNode.Checked = false;
            propertyGridSubarticle.Enabled = false;
            if (subArticle != null)
            {
                InsertHiddenDrawingIdToTheList(Native.GetSubArticleDrawingId(subArticle), m_HiddenSubArticleDrawingIDs);
            }
            UpdateSubPropertyGridControls();
        }
    }

    /// <summary>
    /// Recursive. Unprotected sub-articles get the plain strike-out style and protected ones the
    /// gray strike-out. A node without a sub-article keeps its own style, but its children are
    /// still visited.
    /// </summary>
    private unsafe void setStyleDisableNode(HN_TreeNode pNode)
    {
        H_SubPieceArticle* subArticle = getSubArticle(pNode);
        if (subArticle != null)
        {
            pNode.Style = ((*(sbyte*)Native.ProtectedFlag(Native.GetSubArticleState(subArticle)) == 0) ? elementStyleStrikeout : elementStyleStrikeoutGray);
        }
        foreach (HN_TreeNode node in pNode.Nodes)
        {
            setStyleDisableNode(node);
            propertyGridSubarticle.Enabled = false;
        }
        GC.KeepAlive(this);
    }

    private unsafe void toolStripDefinitionSubArticleEnable_Click(object sender, EventArgs e)
    {
        HN_TreeNode selectedNode = (HN_TreeNode)treeViewDefinitionSubArticles.SelectedNode;
        if (selectedNode != null)
        {
            // Enabling restyles only the selected node, not the descendants that disabling struck
            // out. The gray style is used only when the item is protected and protected mode is
            // active.
            H_SubPieceArticle* subArticle = getSubArticle(selectedNode);
            if (subArticle != null)
            {
                *(sbyte*)Native.DisabledFlag(Native.GetSubArticleState(subArticle)) = 0;
                propertyGridSubarticle.Enabled = true;
                selectedNode.Style = ((*(sbyte*)Native.ProtectedFlag(Native.GetSubArticleState(subArticle)) != 0 && Native.IsProtectedModeActive(Native.GetGlobalSettings()) != 0) ? elementStyleRegularGray : elementStyleRegular);
                selectedNode.Checked = true;
                RemoveHiddenDrawingIdFromTheList(Native.GetSubArticleDrawingId(subArticle), m_HiddenSubArticleDrawingIDs);
                UpdateSubPropertyGridControls();
            }
        }
    }

    private void toolStripTextBox2_TextChanged(object sender, EventArgs e)
    {
        // The add entry is usable only when the text box has non-whitespace text. For example, "
        // " disables it.
        if (string.IsNullOrWhiteSpace(toolStripTextBox2.Text))
        {
            toolStripElementAdd.Enabled = false;
        }
        else
        {
            toolStripElementAdd.Enabled = true;
        }
        GC.KeepAlive(this);
    }

    private void toolStripTextBox22_TextChanged(object sender, EventArgs e)
    {
        // Same rule for the action-variable add entry: empty or whitespace-only text disables it.
        if (string.IsNullOrWhiteSpace(toolStripTextBox22.Text))
        {
            toolStripDefinitionVariablesAddActionVariable.Enabled = false;
        }
        else
        {
            toolStripDefinitionVariablesAddActionVariable.Enabled = true;
        }
        GC.KeepAlive(this);
    }

    private void toolStripDefinitionSubArticleEdit_Click(object sender, EventArgs e)
    {
        // The flag is set before the add handler is reused, so that handler runs in edit mode. It
        // is not reset here.
        isSubArticleEdit = true;
        toolStripDefinitionSubArticleAdd_Click(sender, e);
    }

    private void dataGridViewDefinitionVariables_KeyUp(object sender, KeyEventArgs e)
    {
        // Return or Down moves the current cell to the value column (index 1) of the current row
        // and starts editing with all text selected. Because this runs on key-up, the grid has
        // already processed the key press, so the row used is whichever row is current by then.
        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
        {
            DataGridViewCell currentCell = dataGridViewDefinitionVariables.CurrentCell;
            if (currentCell != null)
            {
                DataGridViewCell valueCell = dataGridViewDefinitionVariables.Rows[currentCell.RowIndex].Cells[1];
                dataGridViewDefinitionVariables.CurrentCell = valueCell;
                dataGridViewDefinitionVariables.BeginEdit(selectAll: true);
                e.Handled = true;
            }
        }
        GC.KeepAlive(this);
    }

    private void RefreshSourceInDataGridViewDefinitionVariables()
    {
        // The ListChanged handler is detached while proxies refresh from native objects and the
        // bindings reset. This keeps the reset from firing
        // OnWorkingExprBindingListPropertyChanged. The handler is reattached afterwards.
        m_pExprVariablesWorkBindList.ListChanged -= OnWorkingExprBindingListPropertyChanged;
        foreach (HN_VariableExpressionProxy proxy in m_pExprVariablesWorkBindList)
        {
            proxy.UpdateCliObj();
        }
        m_pExprVariablesWorkBindList.ResetBindings();
        m_pExprVariablesWorkBindList.ListChanged += OnWorkingExprBindingListPropertyChanged;
        GC.KeepAlive(this);
    }

    private unsafe void RecalcVariablesInDataGridViewDefinitionVariables()
    {
        // Order matters: native expressions are recalculated first, then the proxies are reloaded
        // from them. After that come the sub-article properties, the grid styles and the 3D
        // profile drawing.
        Native.RecalculateExpressions(m_pProxyVariableExpressions);
        RefreshSourceInDataGridViewDefinitionVariables();
        HN_IPASubarticleProperties subarticleProperties = m_subarticleProperties;
        if (subarticleProperties != null)
        {
            subarticleProperties.RefreshExpressions();
            propertyGridSubarticle.Refresh();
        }
        SetStyleDataGridViewDefinitionVariables();
        UpdateDefinitionProfileDrawing3D();
    }

    private unsafe void OnCellLeave(object sender, DataGridViewCellEventArgs e)
    {
        // Cell-leave can arrive during teardown, so the grid is not touched once isDisposed is
        // set.
        if (isDisposed)
        {
            return;
        }
        DataGridViewCell currentCell = dataGridViewDefinitionVariables.CurrentCell;
        int rowIndex = currentCell.RowIndex;
        // Only the value column of string-typed expressions is handled. The editor's uncommitted
        // text, from EditedFormattedValue, becomes the expression, and the value is cleared to an
        // empty string.
        if (currentCell.ColumnIndex == 1)
        {
            HN_VariableExpressionProxy proxy = (HN_VariableExpressionProxy)dataGridViewDefinitionVariables.Rows[rowIndex].DataBoundItem;
            if (Native.GetExpressionType(Native.GetExpression(proxy.ToPointer())) == E_ExpressionType.String)
            {
                proxy.Expression = currentCell.EditedFormattedValue.ToString();
                proxy.Value = "";
            }
        }
        GC.KeepAlive(this);
    }

    private unsafe void contextMenuStripElement_Opening(object sender, CancelEventArgs e)
    {
        H_PieceArticleElement* selectedElement = getSelectedElement();
        // Disable and Enable are hidden by default. They, and Delete, are reconsidered only in
        // protected mode with a selected element. Otherwise Delete keeps its previous visibility.
        toolStripElementDisable.Visible = false;
        toolStripElementEnable.Visible = false;
        toolStripElementPaste.Enabled = Clipboard.ContainsData("ClipboardDgvElements");
        if (Native.IsProtectedModeActive(Native.GetGlobalSettings()) != 0 && selectedElement != null)
        {
            toolStripElementDisable.Visible = *(sbyte*)Native.DisabledFlag(Native.GetElementState(selectedElement)) == 0;
            toolStripElementEnable.Visible = *(sbyte*)Native.DisabledFlag(Native.GetElementState(selectedElement)) != 0;
            toolStripElementDelete.Visible = *(sbyte*)Native.ProtectedFlag(Native.GetElementState(selectedElement)) == 0;
        }
        GC.KeepAlive(this);
    }

    private void toolStripElementCopy_Click(object sender, EventArgs e)
    {
        DataGridViewRow firstSelectedRow = Native.GetFirstSelectedRow(dataGridViewPieceArticleElements);
        if (firstSelectedRow != null)
        {
            // The clipboard receives the element's position, not the element itself, and -1 means
            // nothing is copied. Paste reads the element at that index at paste time, so
            // reordering in between changes which element is pasted.
            int elementPosition = getElementPosition(firstSelectedRow);
            if (elementPosition != -1)
            {
                Clipboard.SetData("ClipboardDgvElements", elementPosition);
            }
        }
        GC.KeepAlive(this);
    }

    private unsafe void toolStripElementPaste_Click(object sender, EventArgs e)
    {
        if (Clipboard.ContainsData("ClipboardDgvElements"))
        {
            int index = (int)Clipboard.GetData("ClipboardDgvElements");
            H_PieceArticleElement* source = Native.GetElementAt(Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle), index);
            if (source != null)
            {
                H_PieceArticleElement* el = null;
                // Same allocate-and-construct pattern as the sub-article paste, with 3776 bytes.
                // On a construction failure, the finally block frees the memory.
                H_PieceArticleElement* memory = (H_PieceArticleElement*)Native.OperatorNew(3776uL);
                bool constructed = false;
                try
                {
                    if (memory != null)
                    {
                        el = Native.ConstructPieceArticleElement(memory);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Native.OperatorDelete(memory, 3776uL);
                    }
                }
                // The source is copied and its state reset, with no new id. The element is then
                // appended and the whole element grid is rebuilt from the article.
                Native.CopyMemoryItem((H_MemoryItem*)el, (H_MemoryItem*)source);
                Native.ResetItemState(Native.GetElementState(el));
                Native.AddElement(Native.GetPieceArticle(m_p_HN_PieceArticle.PPieceArticle), el);
                DefinitionGridViewFromPieceArticleElements_Initialize();
            }
        }
    }

    private unsafe void buttonRemoveDrawingArticleCase_Click(object sender, EventArgs e)
    {
        // The help button shows the case drawing, so it is disabled once the drawing is removed.
        Native.SetArticleCaseDrawing(Native.GetArticleCase(m_p_HN_PieceArticle.PPieceArticle), null);
        buttonArticleCaseHelp.Enabled = false;
        GC.KeepAlive(this);
    }

    private unsafe void buttonArticleCaseHelp_Click(object sender, EventArgs e)
    {
        // The drawing is fetched first, and a second lookup decides whether to open the preview.
        // With a drawing present, a modal 500×500 window centred on screen shows it.
        H_Drawing* drawing = Native.GetArticleCaseDrawing(Native.GetArticleCase(m_p_HN_PieceArticle.PPieceArticle));
        if (Native.GetArticleCaseDrawing(Native.GetArticleCase(m_p_HN_PieceArticle.PPieceArticle)) != null)
        {
            Form form = new Form();
            form.Width = 500;
            form.Height = 500;
            form.Text = articleCaseWindowTitel;
            form.StartPosition = FormStartPosition.CenterScreen;
            Dlg_WU_DrawView drawView = new Dlg_WU_DrawView();
            Color backColor = Color.Azure;
            drawView.BackColor = backColor;
            drawView.Dock = DockStyle.Fill;
            drawView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            drawView.SetDrawing(drawing);
            form.Controls.Add(drawView);
            form.ShowDialog();
        }
        GC.KeepAlive(this);
    }

    private void LoadDrawingArticleCaseExample()
    {
        // Only a Yes answer installs a new example drawing and reconfigures the related controls.
        if (MessageBox.Show(articleCaseMsgBox, articleCaseWindowTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            setNewArticleCaseExample();
            ConfigureAltArtDrawingControls();
        }
    }

    private void configureRelatedMirroringControls()
    {
        // A mirrorable article disables the alternative picker and clears its text. Unchecking
        // re-enables both but does not restore the cleared text.
        if (checkBoxCanBeMirrored.Checked)
        {
            ButtonSelectAlternative.Enabled = false;
            textBoxMirroredAlternative.Enabled = false;
            textBoxMirroredAlternative.Text = "";
        }
        else
        {
            ButtonSelectAlternative.Enabled = true;
            textBoxMirroredAlternative.Enabled = true;
        }
        GC.KeepAlive(this);
    }

    private void buttonAltArticleLoad_Click(object sender, EventArgs e)
    {
        LoadDrawingArticleCaseExample();
    }

    private void ButtonSelectAlternative_MouseEnter(object sender, EventArgs e)
    {
        // Shows the button's configured tooltip text immediately on hover. The mouse-leave handler
        // hides it.
        string toolTip = toolTip1.GetToolTip(ButtonSelectAlternative);
        toolTip1.Show(toolTip, ButtonSelectAlternative);
        GC.KeepAlive(this);
    }

    private void ButtonSelectAlternative_MouseLeave(object sender, EventArgs e)
    {
        toolTip1.Hide(ButtonSelectAlternative);
        GC.KeepAlive(this);
    }

    private void dataGridViewDefinitionVariables_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Each header click flips the sort direction and rebuilds the grid. Which column was
        // clicked is not considered.
        proxyVariablesAscending = !proxyVariablesAscending;
        InitializeDataGridViewDefinitionVariables();
    }

    private void dataGridViewDefinitionVariables_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        // On a right-click over a data row, that row becomes the only selected row. Header clicks
        // (RowIndex -1) leave the selection unchanged.
        if (e.Button == MouseButtons.Right)
        {
            int rowIndex = e.RowIndex;
            if (e.RowIndex != -1)
            {
                dataGridViewDefinitionVariables.ClearSelection();
                dataGridViewDefinitionVariables.Rows[rowIndex].Selected = true;
            }
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// When disposing, dialog resources are released first, and base disposal sits in the finally
    /// block so it runs even if that release throws. On the finalizer path only the base runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                DisposeDialogResources();
            }
            finally
            {
                base.Dispose(disposing: true);
            }
        }
        else
        {
            base.Dispose(disposing: false);
        }
    }
}
