/*
 * Runs the editing behaviour of two grids in the glass panel control: the layer grid bound to
 * componentBindingList and the metal sheet price grid. In the layer grid it owner-draws the
 * material combo with group headings and steers its keyboard choice past headings. It reorders
 * rows by drag and drop and shows and parses thickness with '.' decimals. It also docks the
 * add-layer button and recalculates weight and thickness after changes. Fields carry state between
 * handlers: rowIndexFromMouseDown, RowY and RowIndex link MouseDown, DragOver, Paint and DragDrop,
 * and addNewMetalSheetPrice and _rowEdited link the metal sheet parsing, validating and begin-edit
 * steps. Load must set _isLoaded before the add button can be placed.
 */
using HDialogs.Utils;
using HDialogsDataModels;
using HGraphicsViewer.DrawingTools;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using static Presentation.Winforms.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        #region Events
        /// <summary>
        /// Draws the ComboBox item.
        /// </summary>
        /// <param name="sender">The ComboBox instance.</param>
        /// <param name="args">The DrawItemEventArgs instance containing the event data.</param>
        private void Combo_DrawItem(object sender, DrawItemEventArgs args)
        {
            // Index -1 is raised when there is no item to draw. The custom drawing applies only
            // while the current cell is in the material column; in any other case the handler
            // returns without drawing anything.
            if (args.Index == -1 || compositeGrid?.CurrentCell?.OwningColumn?.Name != nameof(tcMaterial))
            {
                return;
            }

            ComboBox senderComboBox = sender as ComboBox;

            // Items in this combo are expected to be HN_MaterialModel instances.
            HN_MaterialModel comboBoxItem = senderComboBox.Items[args.Index] as HN_MaterialModel;

            // Entries whose ParentType is GROUP act as headings: they are drawn bold and flush
            // left, while other materials are indented by two spaces.
            bool materialTypeGroup = (MATERIAL_TYPE)comboBoxItem.ParentType == MATERIAL_TYPE.GROUP;

            string labelCombobox = args.Index >= 0 ? senderComboBox.GetItemText(senderComboBox.Items[args.Index]) : "";

            if (!materialTypeGroup)
                labelCombobox = "  " + labelCombobox;

            Color textColor = SystemColors.ControlText;
            Font font = materialTypeGroup ? new Font(senderComboBox.Font, FontStyle.Bold) : senderComboBox.Font;
            Color backColor = args.BackColor;
            // A focused heading gets the plain window background, so it does not look selected.
            // Non-group items keep args.BackColor, which carries the selection highlight.
            if ((args.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                if (materialTypeGroup)
                    backColor = SystemColors.Window;
            }

            // The background is filled first and the brush released. The text is then drawn over
            // it in ControlText, vertically centred, whatever the selection state.
            Brush brush = new SolidBrush(backColor);
            args.Graphics.FillRectangle(brush, args.Bounds);
            brush.Dispose();
            TextRenderer.DrawText(args.Graphics, labelCombobox, font, args.Bounds, textColor, TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Changes composition selection event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The two column checks are independent tests on the current cell. In the extended
            // column, a red background is reset to the grid default once a new value is picked,
            // and then the extension type is applied.
            if (compositeGrid?.CurrentCell?.OwningColumn?.Name == nameof(tcExtended))
            {
                if (compositeGrid.CurrentCell.Style.BackColor == Color.Red)
                {
                    compositeGrid.CurrentCell.Style.BackColor = compositeGrid.DefaultCellStyle.BackColor;
                }

                Combo_SelectedExtendedValueChanged(sender, e);
            }

            if (compositeGrid?.CurrentCell?.OwningColumn?.Name == nameof(tcMaterial))
            {
                Combo_SelectedMaterialValueChanged(sender, e);
            }

        }

        private void Combo_SelectedExtendedValueChanged(object sender, EventArgs e)
        {
            ComboBox senderComboBox = sender as ComboBox;

            if (senderComboBox.SelectedItem == null)
                return;

            // Extended-column combo items are KeyValuePair<COMPONENT_EXTENSION_TYPE, string>
            // entries; only the key is stored on the row.
            var item = (KeyValuePair<COMPONENT_EXTENSION_TYPE, string>)senderComboBox.SelectedItem;

            BRANEREN_GlassTableModel_Component actualRowAsComponentExtended = compositeGrid.CurrentRow.DataBoundItem as BRANEREN_GlassTableModel_Component;

            // The property change and the thickness recalculation both run between
            // SuspendNotification(true) and SuspendNotification(false), so notifications resume
            // only after both are done.
            actualRowAsComponentExtended.SuspendNotification(true);

            actualRowAsComponentExtended.SelectedExtensionType = item.Key;

            // The boolean result is ignored here. compositeGrid_CellValidated uses the same call
            // to show or clear the total-thickness error.
            CallCalculateThicknessExpression(runValidation: true);

            actualRowAsComponentExtended.SuspendNotification(false);

            gvGeneralView.RefreshScene();
        }

        private void Combo_SelectedMaterialValueChanged(object sender, EventArgs e)
        {
            ComboBox senderComboBox = sender as ComboBox;

            if (senderComboBox.SelectedItem == null)
                return;

            HN_MaterialModel item = (HN_MaterialModel)senderComboBox.SelectedItem;

            BRANEREN_GlassTableModel_Component actualRowAsComponentMaterial = compositeGrid.CurrentRow.DataBoundItem as BRANEREN_GlassTableModel_Component;

            // Picking the material the row already holds, by Equals, returns early, so weight and
            // summary are not recalculated.
            if (actualRowAsComponentMaterial.MaterialData != null && item != null && actualRowAsComponentMaterial.MaterialData.Equals(item))
            {
                return;
            }

            actualRowAsComponentMaterial.SuspendNotification(true);

            // The material id, the full model and its weight are copied onto the bound row while
            // its notifications are suspended.
            actualRowAsComponentMaterial.Material = item.MaterialId;

            actualRowAsComponentMaterial.MaterialData = item;

            actualRowAsComponentMaterial.Weight = item.Weight;

            actualRowAsComponentMaterial.SuspendNotification(false);

            // The weight cell is invalidated directly so the grid repaints it with the new Weight.
            // The composition weight is then recalculated before UpdateGlassSummary, so the
            // summary is built last.
            compositeGrid.InvalidateCell(compositeGrid.Columns[nameof(tcWeight)].Index, compositeGrid.CurrentRow.Index);

            gvGeneralView.RefreshScene();

            _dataModel.Compositions.CalculateWeight();

            UpdateGlassSummary();
        }

        /// <summary>
        /// Works out the next selectable item without moving the selection, except for Delete. It
        /// stores the target in _newSelectedIndex and sets _wasKeyUsed; keys other than the handled
        /// ones leave the target at the current index.
        /// </summary>
        private void Combo_MaterialKeyDown(object sender, KeyEventArgs e)
        {
            int missCount = 0;

            ComboBox senderComboBox = sender as ComboBox;

            int selectedIndex = senderComboBox.SelectedIndex;

            HN_MaterialModel model;

            _wasKeyUsed = true;

            // The target starts at the current index, so a key that finds no non-group item leaves
            // it unchanged.
            _newSelectedIndex = selectedIndex;

            if (e.KeyCode == Keys.Down)
            {
                // Down picks the first non-group item below the current one. Example: items [G0,
                // A1, G2, B3] with index 1 selected give target 3.
                for (int index = senderComboBox.SelectedIndex + 1; index < senderComboBox.Items.Count; index++)
                {
                    model = (HN_MaterialModel)senderComboBox.Items[index];

                    if ((MATERIAL_TYPE)model.ParentType != MATERIAL_TYPE.GROUP)
                    {
                        _newSelectedIndex = index;
                        return;
                    }
                }
                return;

            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up mirrors Down and searches toward index 0.
                for (int index = senderComboBox.SelectedIndex - 1; index >= 0; index--)
                {
                    model = (HN_MaterialModel)senderComboBox.Items[index];

                    if ((MATERIAL_TYPE)model.ParentType != MATERIAL_TYPE.GROUP)
                    {
                        _newSelectedIndex = index;
                        return;
                    }
                }
                return;

            }
            else if (e.KeyValue >= (int)Keys.A && e.KeyValue <= (int)Keys.Z)
            {
                // For A to Z, KeyValue is the uppercase character code, 65 to 90. It is compared
                // with the first character of Name, so only names starting with that uppercase
                // letter match.
                for (int index = senderComboBox.SelectedIndex + 1; index < senderComboBox.Items.Count; index++)
                {
                    model = (HN_MaterialModel)senderComboBox.Items[index];

                    if ((MATERIAL_TYPE)model.ParentType != MATERIAL_TYPE.GROUP && model.Name[0] == e.KeyValue)
                    {
                        _newSelectedIndex = index;
                        // Break rather than return lets the code reach the wrap check. After a
                        // hit, missCount is smaller than the number of items searched, so the wrap
                        // is skipped.
                        break;
                    }
                    else
                        missCount++;
                }
                // Example: with 10 items and SelectedIndex 3, six misses give missCount 6 = 10 - 3 - 1,
                // and the search wraps around to indices 0 to 2.
                if (missCount == senderComboBox.Items.Count - senderComboBox.SelectedIndex - 1)
                {
                    // The wrap-around search runs from the top of the list up to, but not
                    // including, the current index.
                    for (int index = 0; index < senderComboBox.SelectedIndex; index++)
                    {
                        model = (HN_MaterialModel)senderComboBox.Items[index];

                        if ((MATERIAL_TYPE)model.ParentType != MATERIAL_TYPE.GROUP && model.Name[0] == e.KeyValue)
                        {
                            _newSelectedIndex = index;
                            return;
                        }
                    }
                    return;
                }
            }

            else if (e.KeyValue == (int)Keys.Back)
            {
                // Backspace sets the target to the first non-group item in the whole list.
                for (int index = 0; index < senderComboBox.Items.Count; index++)
                {
                    model = (HN_MaterialModel)senderComboBox.Items[index];

                    if ((MATERIAL_TYPE)model.ParentType != MATERIAL_TYPE.GROUP)
                    {
                        _newSelectedIndex = index;
                        return;
                    }
                }
                return;
            }

            else if (e.KeyValue == (int)Keys.Delete)
            {
                // Delete alone changes the selection directly. It clears _wasKeyUsed before
                // setting SelectedIndex, so the selection change raised here runs with the flag
                // false.
                for (int index = 0; index < senderComboBox.Items.Count; index++)
                {
                    model = (HN_MaterialModel)senderComboBox.Items[index];

                    if ((MATERIAL_TYPE)model.ParentType != MATERIAL_TYPE.GROUP)
                    {
                        _wasKeyUsed = false;

                        senderComboBox.SelectedIndex = index;

                        return;
                    }
                }
            }
        }

        private void compositeGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Validation events can arrive before the data model and presenter are set; they are
            // ignored until then.
            if (_dataModel == null || _presenter == null)
            {
                return;
            }
            // Only thickness and material edits trigger the recalculation. The error icon is shown
            // when CallCalculateThicknessExpression returns false and cleared when it returns
            // true.
            if (e.ColumnIndex == tcThickness.Index || e.ColumnIndex == tcMaterial.Index)
            {
                TotalThicknessError(show: !CallCalculateThicknessExpression(runValidation: true));
            }
        }

        private void cmRowGrid_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The context-menu item named "tsAdd" adds a layer the same way the addLayer button
            // does.
            if (e.ClickedItem.Name == "tsAdd")
            {
                AddNewLayerToGrid();
            }
        }
        #endregion

        #region CompositeGrid
        private void ComponentBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {

            // compositeGrid_DragDrop sets this lock while it removes and reinserts a row, so those
            // two list changes do not each trigger a recalculation.
            if (LockComponentBindingListChanged)
                return;

            // Only additions and deletions reposition the button and recompute components and
            // thickness. The count box is updated for every other change type too.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                RefreshAddButtonPosition();

                UpdateComponents();
                CallCalculateThicknessExpression(runValidation: true);
            }

            ntbAmount.Text = componentBindingList.Count.ToString();
        }

        /// <summary>
        /// Places the add-layer button under the last row or, when the rows nearly fill the grid,
        /// outside it. Example: a header of 25 and three rows of 22 give 91; 91 + 20 = 111 exceeds
        /// a grid height of 100, so the button moves to spGeneral.Panel2 at the position of
        /// lInsade.
        /// </summary>
        private void RefreshAddButtonPosition()
        {
            // Before Load the sizes are not final; Dlg_WU_GlassPanelTable_Load sets _isLoaded and
            // then calls this method.
            if (!_isLoaded)
                return;

            int rowsHeight = compositeGrid.ColumnHeadersHeight;

            for (int i = 0; i < compositeGrid.Rows.Count; i++)
                rowsHeight += compositeGrid.Rows[i].Height;

            if (rowsHeight + 20 > compositeGrid.Height)
            {
                if (compositeGrid.Controls.Contains(addLayer))
                {
                    // The button is reparented into the panel and brought to the front so it draws
                    // above the panel's other controls.
                    compositeGrid.Controls.Remove(addLayer);
                    spGeneral.Panel2.Controls.Add(addLayer);
                    addLayer.BringToFront();
                }

                addLayer.Top = lInsade.Top;
                addLayer.Left = lInsade.Left;

            }
            else
            {
                if (!compositeGrid.Controls.Contains(addLayer))
                {
                    compositeGrid.Controls.Add(addLayer);

                    spGeneral.Panel2.Controls.Remove(addLayer);
                }

                // Inside the grid, the button sits just below the last row, to the right of the
                // row headers.
                addLayer.Top = rowsHeight;
                addLayer.Left = compositeGrid.RowHeadersWidth;
            }
        }

        /// <summary>
        /// Recomputes the layer data and refreshes the view. For composite articles the presenter
        /// rebuilds the details, and any exception from it is discarded so the remaining steps
        /// still run; for other types only the weight is recalculated first.
        /// </summary>
        private void UpdateComponents()
        {
            //Update composite table
            if (_dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.COMPOSITE)
            {
                try
                {
                    _presenter.UpdateCompisiteDetails();
                }
                catch
                {
                }
            }
            else
            {
                _dataModel.Compositions.CalculateWeight();
            }

            // Thickness is computed before the scene refresh, and then weight and thickness are
            // computed again. The summary and count come last, after the values are final.
            _dataModel.Compositions.CalculateThickness();

            gvGeneralView.RefreshScene();

            _dataModel.Compositions.CalculateWeight(); //Call again after update

            _dataModel.Compositions.CalculateThickness(); //Call again after update

            UpdateGlassSummary();

            ntbAmount.Text = componentBindingList.Count.ToString();
        }


        #endregion

        private void compositeGrid_SelectionChanged(object sender, EventArgs e)
        {
            // _blockEvent suppresses the presenter notification whenever it is set.
            if (_blockEvent)
                return;

            if (compositeGrid.CurrentRow == null)
            {

                return;
            }

            // The presenter is told only when the row index changes, so moving between cells of
            // the same row does not notify it again.
            if (_lastSelectedRowIndex != compositeGrid.CurrentRow.Index)
            {
                _presenter.CompositionsSelectionsWasChangedTo(compositeGrid.CurrentRow.DataBoundItem as BRANEREN_GlassTableModel_Component);
                gvGeneralView.RefreshScene();
                _lastSelectedRowIndex = compositeGrid.CurrentRow.Index;
            }
        }

        private void gbIrregularShapedGlass_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Composite articles get a new component from the presenter, which is given this control's
        /// window handle; a null result adds nothing. Other types build the new component from the
        /// last row, or from null when the grid is empty.
        /// </summary>
        private void AddNewLayerToGrid()
        {

            if (_dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.COMPOSITE)
            {
                var newCompItem = _presenter.CreateNewCompositeComponent(null, this.Handle);
                if (newCompItem != null)
                    componentBindingList.Add(newCompItem);
            }
            else
            {
                var lastItem = componentBindingList.Count > 0 ? componentBindingList.Last() : null;
                componentBindingList.Add(_presenter.CreateNewComponent(lastItem));
            }
            // The Add above has already raised ItemAdded, which repositions the button and updates
            // components; here all three viewers are then fitted and redrawn.
            RefreshScene();
        }

        private void addLayer_Click(object sender, EventArgs e)
        {
            AddNewLayerToGrid();
        }

        private void compositeGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void TotalThicknessError(bool show)
        {
            if (show)
            {
                // The message is read from the translation table with a fallback text.
                H_Translate translate = new H_Translate("L_GERR");
                errorProvider.SetError(dtbTotalThickness, translate.Get(4, "Inconsistent values!"));
            }
            else
            {
                // An empty message clears the error icon on the total-thickness box.
                errorProvider.SetError(dtbTotalThickness, "");
            }
        }

        private void dtbTotalThickness_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The presenter accepts or rejects the typed total. A rejection cancels validation,
            // which keeps focus in the box, and shows the error icon.
            e.Cancel = !_presenter.SetTotalThickness(dtbTotalThickness.Value);

            TotalThicknessError(e.Cancel);

            if (!e.Cancel)
            {
                RefreshScene();
            }
        }

        private void RefreshScene()
        {
            // Each viewer is zoomed to fit before it is redrawn, so the redraw uses the new
            // extent.
            gvGeneralView.ZoomAll();
            gvGeneralView.RefreshScene();

            gvPanelsVerticalViewer.ZoomAll();
            gvPanelsVerticalViewer.RefreshScene();

            gvPanelsViewer.ZoomAll();
            gvPanelsViewer.RefreshScene();
        }

        private void compositeGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Selected rows have their row-header cell replaced by a 16-pixel icon centred in the
            // cell. Example: a header 40 wide at x 0 gives x = 0 - 8 + 20 = 12, so the icon spans
            // 12 to 28.
            if (e.ColumnIndex == -1 && e.RowIndex > -1 && compositeGrid.Rows[e.RowIndex].Selected)
            {
                e.Handled = true;
                e.PaintBackground(e.CellBounds, true);
                e.Graphics.DrawImage(Properties.Resources.icons8_sort_16, new Point(e.CellBounds.Left - 8 + (e.CellBounds.Width / 2), e.CellBounds.Top - 8 + (e.CellBounds.Height / 2)));
            }

            // Panel cells are painted normally first, and the icon is then drawn 8 pixels from the
            // left. compositeGrid_CellFormatting pads the text with six spaces so it clears the
            // icon.
            if (e.ColumnIndex == compositeGrid.Columns[nameof(tcPanel)].Index && e.RowIndex > -1)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                e.Graphics.DrawImage(Properties.Resources.icons8_search_16, new Point(e.CellBounds.Left + 8 , e.CellBounds.Top - 8 + (e.CellBounds.Height / 2)));
                e.Handled = true;
            }            
        }

        private void compositeGrid_DragDrop(object sender, DragEventArgs e)
        {
            // Drag coordinates are in screen space and are converted before the hit test.
            Point clientPoint = compositeGrid.PointToClient(new Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = compositeGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            // Setting RowY to -1 stops compositeGrid_Paint from drawing the insertion line,
            // because it needs RowY > 0.
            RowY = -1;

            // A drop outside any row is refused.
            if (rowIndexOfItemUnderMouseToDrop == -1)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            Console.WriteLine(rowIndexFromMouseDown.ToString() + " -- " + rowIndexOfItemUnderMouseToDrop.ToString());

            if (e.Effect == DragDropEffects.Move)
            {
                LockComponentBindingListChanged = true;

                // The source row comes from rowIndexFromMouseDown, not from the drag data. After
                // RemoveAt, later rows shift up by one and the target index is used as it is.
                // Example: with five rows, moving row 1 to row 3 leaves it at index 3.
                BRANEREN_GlassTableModel_Component rowToMove = componentBindingList[rowIndexFromMouseDown];

                compositeGrid.Rows[rowIndexFromMouseDown].Selected = false;

                componentBindingList.RemoveAt(rowIndexFromMouseDown);

                // A target beyond the shortened list appends the row at the end.
                if (rowIndexOfItemUnderMouseToDrop > componentBindingList.Count)
                {
                    componentBindingList.Insert(componentBindingList.Count, rowToMove);
                    compositeGrid.Rows[componentBindingList.Count].Selected = true;
                }
                else
                {
                    componentBindingList.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                    compositeGrid.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
                }

                // With the lock released, one UpdateComponents covers the whole move.
                LockComponentBindingListChanged = false;

                UpdateComponents();
            }
        }

        private void compositeGrid_DragEnter(object sender, DragEventArgs e)
        {
            // The Move effect is offered only when some row is selected; otherwise the effect is
            // left unchanged.
            if (compositeGrid.SelectedRows.Count > 0)
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void compositeGrid_DragLeave(object sender, EventArgs e)
        {

        }

        private void compositeGrid_DragOver(object sender, DragEventArgs e)
        {
            Point clientPoint = compositeGrid.PointToClient(new Point(e.X, e.Y));

            // HitTest returns the top Y of the row under the cursor, or -1 when the cursor is not
            // over a row. RowIndex is kept for compositeGrid_Paint.
            int newRowY = compositeGrid.HitTest(clientPoint.X, clientPoint.Y).RowY;

            RowIndex = compositeGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            // The grid is repainted only when the hovered row changes, which limits invalidations
            // while dragging.
            if (RowY != newRowY)
            {
                RowY = newRowY;

                compositeGrid.Invalidate(); // <-- this seems to work instead of invalidating a particular rectangle around the line
            }

            e.Effect = DragDropEffects.Move;
        }

        private void compositeGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button held and once the pointer leaves the box set
            // in compositeGrid_MouseDown. DoDragDrop does not return until the drop or cancel has
            // finished.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DragDropEffects dropEffect = compositeGrid.DoDragDrop(compositeGrid.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// rowIndexFromMouseDown set here is also the source row for compositeGrid_DragDrop and the
        /// reference for the line side in compositeGrid_Paint.
        /// </summary>
        private void compositeGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            rowIndexFromMouseDown = compositeGrid.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                                    e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over an item in the grid.
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void Dlg_WU_GlassPanelTable_Load(object sender, EventArgs e)
        {
            // The flag is set first, because RefreshAddButtonPosition does nothing until it is
            // true.
            _isLoaded = true;
            RefreshAddButtonPosition();
        }

        private void compositeGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Action-column cells get the remove tooltip every time they are formatted.
            if (e.ColumnIndex == compositeGrid.Columns[nameof(tcAction)].Index && e.RowIndex >= 0)
            {
                compositeGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = RemoveToolTipText;
            }

            // Thickness is shown with at most two decimals and '.' as the separator, with trailing
            // zeros and a bare dot trimmed. Example: 2.50 becomes "2.5" and 4.00 becomes "4". A
            // new NumberFormatInfo keeps ',' as the group separator, so 1234.5 shows as "1,234.5".
            if (e.ColumnIndex == compositeGrid.Columns[nameof(tcThickness)].Index && e.DesiredType == typeof(string) && e.Value.GetType() == typeof(double))
            {
                System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();

                nfi.NumberDecimalSeparator = ".";

                string f = ((double)e.Value).ToString("N2", nfi);

                e.Value = f.Contains(".") ? f.TrimEnd('0').TrimEnd('.') : f;

                e.FormattingApplied = true;
            }

            if (e.ColumnIndex == compositeGrid.Columns[nameof(tcPanel)].Index && e.RowIndex > -1 && e.Value != null)
            {
                // Six leading spaces leave room for the search icon drawn in
                // compositeGrid_CellPainting.
                string str = "      " + e.Value.ToString();

                e.Value = str;
            }
        }

        private void compositeGrid_Resize(object sender, EventArgs e)
        {
            RefreshAddButtonPosition();
        }

        private void compositeGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

            // Either ',' or '.' is accepted as the decimal mark, and the value is rounded to two
            // places. Example: "3,456" becomes 3.456 and then 3.46. NumberStyles.Float accepts no
            // group separators, so "1,234" parses as 1.234 and is stored as 1.23.
            if (e.ColumnIndex == compositeGrid.Columns[nameof(tcThickness)].Index && e.DesiredType == typeof(double))
            {
                string parsed = e.Value.ToString().Replace(',', '.');
                double val = 0;
                System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";

                bool valid = double.TryParse(parsed, System.Globalization.NumberStyles.Float, nfi, out val);

                // When parsing fails, ParsingApplied stays false and the grid falls back to its
                // own parsing.
                if (valid)
                {
                    e.Value = Math.Round(val, 2);
                    e.ParsingApplied = true;
                }
            }
        }

        private void bColorChooserForGlass_Click(object sender, EventArgs e)
        {
            OpenColorDialogAndSaveToTechnicalPart();
        }

        private void compositeGrid_Paint(object sender, PaintEventArgs e)
        {
            // The line is drawn only during a drag over a row other than the source. RowY > 0 is
            // true for any row, because row tops sit below the column header.
            if (RowY > 0 && RowIndex != rowIndexFromMouseDown)
            {
                Pen pen = new Pen(SystemColors.ControlDark, 3);
                float atY = RowY;

                // Dragging upward draws the 3-pixel line at the top edge of the target row, and
                // dragging downward at its bottom edge. This matches where compositeGrid_DragDrop
                // inserts the row.
                if (RowIndex < rowIndexFromMouseDown)
                    atY = RowY;
                else
                    atY = RowY + compositeGrid.Rows[RowIndex].Height;

                e.Graphics.DrawLine(pen, new PointF(0, atY), new PointF(compositeGrid.Width, atY));
            }
        }

        private void dgvMetalSheetTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A read-only table ignores clicks in the remove column.
            if (dgvMetalSheetTable.ReadOnly)
                return;

            if (e.ColumnIndex == dgvMetalSheetTable.Columns[RemoveColumn.Name].Index)
            {
                HN_MetalSheetPrice entry = null;

                try
                {
                    // The row may be the new-row placeholder, which has no bound entry; that case,
                    // or any exception here, ends the click without asking.
                    entry = dgvMetalSheetTable.Rows[e.RowIndex].DataBoundItem as HN_MetalSheetPrice;
                    
                    if (entry == null)
                        return;

                }
                catch
                {
                    return;
                }

                string confirmMsg = _translate.Get(688,"Are you sure you want to remove the selected entry?");

                // The confirmation defaults to No, and only Yes removes the entry from the bound
                // list.
                if (MessageBox.Show(confirmMsg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SortableBindingList<HN_MetalSheetPrice> bindingList = (SortableBindingList<HN_MetalSheetPrice>) dgvMetalSheetTable.DataSource;

                    bindingList.Remove(entry);

                    activeRowIndex = -1;
                }

            }

        }

        private void dgvMetalSheetTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Getting the right mouse click and set the cell as active
            if (e.Button == MouseButtons.Right)
            {
                // A right click moves the single selection to the clicked row. It does nothing
                // when several rows are selected or the header is clicked.
                if (dgvMetalSheetTable.SelectedRows.Count != 1 || e.RowIndex == -1)
                    return;

                if (dgvMetalSheetTable.SelectedRows[0].Index != e.RowIndex)
                {
                    dgvMetalSheetTable.ClearSelection();
                    dgvMetalSheetTable.Rows[e.RowIndex].Selected = true;
                }
            }

            // activeRowIndex follows every mouse button and becomes -1 for header clicks.
            activeRowIndex = e.RowIndex;
        }

        private void dgvMetalSheetTable_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

            // Records the row being parsed so that dgvMetalSheetTable_RowValidating knows which
            // row to resort for.
            addNewMetalSheetPrice = e.RowIndex;

            // Accepts ',' or '.' like the thickness column does, but keeps full precision without
            // rounding.
            if (e.DesiredType == typeof(double))
            {
                string parsed = e.Value.ToString().Replace(',', '.');

                System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";

                double val;

                bool valid = double.TryParse(parsed, System.Globalization.NumberStyles.Float, nfi, out val);

                if (valid)
                {
                    e.Value = val;
                    e.ParsingApplied = true;
                }
            }

        }

        private void compositeGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_dataModel == null)
                return;

            // Composite articles skip the check. Other types may not leave the material cell while
            // its stored value is null, and the cell stays in edit after the message.
            if (_dataModel.FixedGlazingArticleType == FIXED_GLAZING_ARTICLE_TYPE.COMPOSITE)
                return;

            if (tcMaterial.Index == e.ColumnIndex && compositeGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                e.Cancel = true;
                string errMessage = _translate.Get(697, "Material is empty");
                string caption = _translate.Get(698, "Validation error");
                System.Windows.Forms.MessageBox.Show(errMessage, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void dbSurfaceFinish_Load(object sender, EventArgs e)
        {

        }

        private void dgvMetalSheetTable_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Aluminium selected but failed because sheetPrice is not set to 2 paint faces red

            if (e.ColumnIndex != PaintedFacesColumn.Index)
            {
                e.Handled = false;
                return;
            }

            // The red marking applies only when the selected aluminium has 2 painted faces; rows
            // whose entry has a different face count are then filled red.
            if (e.RowIndex > -1 && _dataModel.CommercialPart.SelectedAluminiumNumberPaintedFaces == 2)
            {
                HN_MetalSheetPrice entry = (HN_MetalSheetPrice)dgvMetalSheetTable.Rows[e.RowIndex].DataBoundItem;

                // Avoid the edit cell to have red color when chooses the aluminium
                // let user to set the number of faces            
                if (e.RowIndex == dgvMetalSheetTable.CurrentCell.RowIndex && e.ColumnIndex == dgvMetalSheetTable.CurrentCell.ColumnIndex && _metalSheetPaintedFacesValueFromEditedCell == 2)
                {
                    return;
                }

                // Do not paint red
                if (entry == null || entry.NumberPaintedFaces == 2)
                {
                    return;
                }

                using (var br = new SolidBrush(Color.Red))
                {
                    e.Graphics.FillRectangle(br, e.CellBounds);
                }

                // The content is drawn over the red fill, and Handled stops the default painting
                // from covering it.
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
        }

        private void dgvMetalSheetTable_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // _rowEdited is set by dgvMetalSheetTable_RowValidating after a resort. One edit on a
            // different row is then cancelled and the field reset, so the next attempt goes
            // through.
            if (_rowEdited != -1 && _rowEdited != e.RowIndex)
            {
                e.Cancel = true;
                _rowEdited = -1; //Avoid cancel fix by `dgvMetalSheetTable_RowValidating`
                return;
            }

            if (e.ColumnIndex == PaintedFacesColumn.Index)
            {
                // Keeps the starting face count so dgvMetalSheetTable_CellPainting can compare
                // against it before any new choice.
                _metalSheetPaintedFacesValueFromEditedCell = (int)dgvMetalSheetTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
        }

        private void dgvMetalSheetTable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (dgvMetalSheetTable?.CurrentCell?.OwningColumn?.Name == PaintedFacesColumn.Name)
            {
                // The grid reuses its editing control. The handler is removed when the combo is
                // hidden, so one subscription is active per edit session.
                var combo = e.Control as DataGridViewComboBoxEditingControl;
                combo.SelectedValueChanged += ComboPaintedFaces_SelectedValueChanged;
                combo.DrawMode = DrawMode.Normal;
                combo.VisibleChanged += (object comboSender, EventArgs args) =>
                {
                    if (!combo.Visible)
                        combo.SelectedValueChanged -= ComboPaintedFaces_SelectedValueChanged;
                };
            }
        }

        private void ComboPaintedFaces_SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;

            // Painted-face combo items are KeyValuePair<int, string> entries; the key is the face
            // count.
            var entry = (KeyValuePair<int, string>)comboBox.SelectedItem;

            _metalSheetPaintedFacesValueFromEditedCell = entry.Key;

            // A full refresh makes dgvMetalSheetTable_CellPainting re-evaluate the red marking
            // with the pending value.
            dgvMetalSheetTable.Refresh();
        }

        private void lSurchGeorgianBar_Click(object sender, EventArgs e)
        {

        }

        private void gbCalculationVariable_Resize(object sender, EventArgs e)
        {
            // With the surcharge dimension fields hidden, the group box is held at height 138.
            // Setting Size raises Resize again, so the handler returns after the change.
            if (!lSurchargeDimMin.Visible)
            {
                if (gbCalculationVariable.Size.Height != 138)
                {
                    gbCalculationVariable.Size = new Size(gbCalculationVariable.Size.Width, 138);
                    return;
                }
            }

            // The layout changes only when the width crosses 699, and
            // isCalculationVariableControlWideSize prevents repeating it. In the narrow layout the
            // min and max fields are stacked under the Georgian-bar row in 28-pixel steps and the
            // height becomes 196.
            if (gbCalculationVariable.Size.Width <= 699 && isCalculationVariableControlWideSize)
            {
                isCalculationVariableControlWideSize = false;
                gbCalculationVariable.Size = new Size(gbCalculationVariable.Size.Width, 196);

                lSurchargeDimMin.Left = lSurchargeDimMax.Left = lSurchGeorgianBar.Left;
                ctSurchargeDimMin.Left = ctSurchargeDimMax.Left = ctSurchGeorgianBar.Left;

                lSurchargeDimMin.Top = lSurchGeorgianBar.Top + 28;
                ctSurchargeDimMin.Top = ctSurchGeorgianBar.Top + 28;

                lSurchargeDimMax.Top = lSurchargeDimMin.Top + 28;
                ctSurchargeDimMax.Top = ctSurchargeDimMin.Top + 28;
            }
            else if (gbCalculationVariable.Size.Width > 699 && !isCalculationVariableControlWideSize)
            {
                // The wide layout places the min and max fields to the right of the Georgian-bar
                // field, aligned with the irregular-shape and surface rows, at height 138.
                isCalculationVariableControlWideSize = true;
                gbCalculationVariable.Size = new Size(gbCalculationVariable.Size.Width, 138);

                lSurchargeDimMin.Left = lSurchargeDimMax.Left = ctSurchGeorgianBar.Left + ctSurchGeorgianBar.Width + 5;
                ctSurchargeDimMin.Left = ctSurchargeDimMax.Left = ctSurchGeorgianBar.Left + ctSurchGeorgianBar.Width + 10 + lSurchargeDimMin.Width;

                lSurchargeDimMin.Top = lSurchIrregShapedGlass.Top;
                ctSurchargeDimMin.Top = ctSurchShapedGlass.Top;

                lSurchargeDimMax.Top = lSurchOnSurface.Top;
                ctSurchargeDimMax.Top = ctSurchSurface.Top;
            }
        }

        private void dgvMetalSheetTable_RowLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvMetalSheetTable_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Rows not marked by dgvMetalSheetTable_CellParsing only clear _rowEdited.
            if (addNewMetalSheetPrice != e.RowIndex)
            {
                _rowEdited = -1;
                return;
            }

            SortableBindingList<HN_MetalSheetPrice> bindingList = (SortableBindingList<HN_MetalSheetPrice>)dgvMetalSheetTable.DataSource;

            // The marker is cleared before the resort, and _rowEdited then records the row so that
            // dgvMetalSheetTable_CellBeginEdit cancels one edit on a different row.
            addNewMetalSheetPrice = -1;

            // Refresh dgv to avoid wrong colorization
            bindingList.RefreshSort();

            _rowEdited = e.RowIndex;
        }

        private void DgvMetalSheetTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Parsing failures are dropped without an exception, and Cancel keeps the cell in edit
            // so the value can be corrected.
            if((e.Context & DataGridViewDataErrorContexts.Parsing) == DataGridViewDataErrorContexts.Parsing)
            {
                e.ThrowException = false;
                e.Cancel = true;
            }
        }

        private void DgvMetalSheetTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

            // Dirty cells are committed immediately, so combo changes raise
            // DgvMetalSheetTable_CellValueChanged without leaving the cell.
            if (dgvMetalSheetTable.IsCurrentCellDirty)
            {
                dgvMetalSheetTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }

        private void DgvMetalSheetTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A committed combo change resorts the list straight away and clears the parsing
            // marker, so dgvMetalSheetTable_RowValidating does not resort the same row again.
            if (dgvMetalSheetTable.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                var datasource = dgvMetalSheetTable.DataSource as SortableBindingList<HN_MetalSheetPrice>;

                if (datasource != null)
                {
                    addNewMetalSheetPrice = -1;

                    datasource.RefreshSort();
                }
            }
        }
    }
}
