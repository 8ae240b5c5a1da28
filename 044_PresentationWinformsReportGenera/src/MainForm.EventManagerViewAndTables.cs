/*
 * Provides the ribbon and menu actions of a text-control-based report editor. Table actions enable
 * the table delete and split buttons from the current table selection. They also apply cell
 * alignment to a rectangle of selected cells and resize a column from a typed width by trading
 * width with a neighbouring column. View actions switch the view mode, zoom, rulers, status bar,
 * variable-name display and the context help panel. Every EventManager handler works through
 * _mainForm, reading the selected table, field or image from its _fieldManager and acting on its
 * _textControl. The file also declares the enums and symbol texts used by the ribbon, and the
 * holders that carry input to and output from a background execution run.
 */
using Kernel.dotnet;
using Presentation.Winforms.ReportGenerator.Dialogs;
using Presentation.Winforms.ReportGenerator.Dialogs.Columns;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Schema;
using TXTextControl;
using TXTextControl.DocumentServer;
using HorizontalAlignment = TXTextControl.HorizontalAlignment;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region privat

        #region EventManager

        public partial class EventManager
        {
            #region Lokale Ereignismethoden

            /// <summary>
            /// Runs as the delete popup opens. With no table selected, every delete entry is
            /// disabled. Otherwise each entry follows the CanRemove flag of one collection of the
            /// selected table: the main delete button and both column entries follow
            /// Columns.CanRemove, both row entries follow Rows.CanRemove, and the cells entry
            /// follows Cells.CanRemove.
            /// </summary>
            public void OnTableDeleteButtonPopupShowing()
            {
                if (_mainForm._fieldManager.TableSelected == null)
                {
                    this._mainForm._deleteTableButton.Enabled = false;
                    this._mainForm._deleteTableColumnsButton.Enabled = false;
                    this._mainForm._deleteTableRowsButton.Enabled = false;

                    // Buttons
                    this._mainForm._deleteTableCellsButton.Enabled = false;
                    this._mainForm._deleteTableDeleteEntireColumnButton.Enabled = false;
                    this._mainForm._deleteTableDeleteEntireRowButton.Enabled = false;
                }
                else
                {
                    this._mainForm._deleteTableButton.Enabled = _mainForm._fieldManager.TableSelected.Columns.CanRemove;
                    this._mainForm._deleteTableColumnsButton.Enabled = _mainForm._fieldManager.TableSelected.Columns.CanRemove;
                    this._mainForm._deleteTableRowsButton.Enabled = _mainForm._fieldManager.TableSelected.Rows.CanRemove;

                    // Buttons
                    this._mainForm._deleteTableCellsButton.Enabled = _mainForm._fieldManager.TableSelected.Cells.CanRemove;
                    this._mainForm._deleteTableDeleteEntireColumnButton.Enabled = _mainForm._fieldManager.TableSelected.Columns.CanRemove;
                    this._mainForm._deleteTableDeleteEntireRowButton.Enabled = _mainForm._fieldManager.TableSelected.Rows.CanRemove;
                }
            }
            /// <summary>
            /// Both split entries are enabled only while a table is selected; the direction of the
            /// split is not decided here.
            /// </summary>
            public void OnTableSplitTableButtonPopupShowing()
            {
                this._mainForm._splitTableAboveButton.Enabled = _mainForm._fieldManager.TableSelected != null;
                this._mainForm._splitTableBelowButton.Enabled = _mainForm._fieldManager.TableSelected != null;
            }
            /// <summary>
            /// Each of the twelve alignment handlers first clears the checked state of the
            /// alignment buttons. It then passes one vertical/horizontal pair to
            /// HandleTableCellAlign; the handlers differ only in that pair.
            /// </summary>
            public void OnTopLeftButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Top, HorizontalAlignment.Left);
            }
            public void OnTopCenterButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Top, HorizontalAlignment.Center);
            }
            public void OnTopRightButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Top, HorizontalAlignment.Right);
            }
            public void OnTopJustifiedButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Top, HorizontalAlignment.Justify);
            }
            public void OnMiddleLeftButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Center, HorizontalAlignment.Left);
            }
            public void OnMiddleCenterButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Center, HorizontalAlignment.Center);
            }
            public void OnMiddleRightButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Center, HorizontalAlignment.Right);
            }
            public void OnMiddleJustifiedButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Center, HorizontalAlignment.Justify);
            }
            public void OnBottomLeftButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Bottom, HorizontalAlignment.Left);
            }
            public void OnBottomCenterButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Bottom, HorizontalAlignment.Center);
            }
            public void OnBottomRightButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Bottom, HorizontalAlignment.Right);
            }
            public void OnBottomJustifiedButtonClick()
            {
                this._mainForm.UnCheckAlignButtons();
                this.HandleTableCellAlign(VerticalAlignment.Bottom, HorizontalAlignment.Justify);
            }

            /// <summary>
            /// Wendet die Ausrichtungen fuer die ausgewaehlten Zellen an.
            /// </summary>
            /// <param name="vertical"></param>
            /// <param name="horizontal"></param>
            private void HandleTableCellAlign(VerticalAlignment vertical, HorizontalAlignment horizontal)
            {
                // Without a selected table there are no cells to align, so nothing changes and the
                // document is not marked modified.
                if (_mainForm._fieldManager.TableSelected == null)
                {
                    return;
                }
                // The user's selection is copied before the caret is moved from cell to cell, and
                // it is put back at the end.
                Selection oldSelection = new Selection(
                    this._mainForm._textControl.Selection.Start,
                    this._mainForm._textControl.Selection.Length
                    );
                // Collapsing the selection to its start makes Cells.GetItem() report the cell that
                // holds the start of the selection.
                this._mainForm._textControl.Selection.Length = 0;
                int startRow = _mainForm._fieldManager.TableSelected.Cells.GetItem().Row;
                int startColumn = _mainForm._fieldManager.TableSelected.Cells.GetItem().Column;
                int endRow = startRow;
                int endColumn = startColumn;

                // For a real selection the caret is placed on its last character (start + length -
                // 1) to find the end cell; for example, start 40 and length 25 puts it at 64. A
                // collapsed selection keeps the start and end cell equal, so only the caret's own
                // cell is aligned.
                if (oldSelection.Length != 0)
                {
                    this._mainForm._textControl.Selection.Start = oldSelection.Start + oldSelection.Length - 1;
                    endRow = _mainForm._fieldManager.TableSelected.Cells.GetItem().Row;
                    endColumn = _mainForm._fieldManager.TableSelected.Cells.GetItem().Column;
                    this._mainForm._textControl.Selection.Length = 0;
                }

                // Every cell of the table is tested against the row and column bounds, and cells
                // outside them are left as they are.
                foreach (TableCell cell in _mainForm._fieldManager.TableSelected.Cells)
                {
                    // Applies to the rectangular range between the start and end cell. The end
                    // cell lies below the start cell but may be to its left or right.
                    if (cell.Row >= startRow && cell.Row <= endRow
                        && cell.Column <= Math.Max(startColumn, endColumn) && cell.Column >= Math.Min(startColumn, endColumn))
                    {
                        // Start cell row 2 column 3 with end cell row 4 column 1 covers rows 2 to
                        // 4 and columns 1 to 3, which is nine cells. Vertical alignment is a cell
                        // property and is set directly. Horizontal alignment is a paragraph
                        // property, so the caret is moved into the cell (cell.Start - 1 as the
                        // selection offset) and the paragraph format at the caret is changed.
                        cell.CellFormat.VerticalAlignment = vertical;
                        this._mainForm._textControl.Selection.Start = cell.Start - 1;
                        this._mainForm._textControl.Selection.ParagraphFormat.Alignment = horizontal;
                    }
                }
                // Restoring the saved selection returns the caret and highlight to where the user
                // had them; SetDocumentModified then flags unsaved changes.
                this._mainForm._textControl.Selection = oldSelection;
                this._mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// Applies the width typed into _tbSizeColumn when Return is pressed while a table is
            /// selected. Plain Return trades width with the column to the right and Shift+Return
            /// with the column to the left, so the sum of the two widths stays the same. After a
            /// full change the caret moves into the neighbouring column of the current row and the
            /// text box is focused again, so widths can be typed column after column.
            /// </summary>
            public void evColumnWidthChanged(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return && _mainForm._fieldManager.TableSelected != null)
                {
                    TableColumn selectedColumn = _mainForm._fieldManager.TableSelected.Columns.GetItem();

                    // Column numbers are 1-based here: column 1 is the first column and column
                    // Count is the last.
                    int columnsCount = _mainForm._fieldManager.TableSelected.Columns.Count;
                    int columnSelectedIndex = selectedColumn.Column;

                    string value = _mainForm._tbSizeColumn.Text;

                    bool columnChanged = false;

                    // Skipped when there is no neighbour in the chosen direction, that is Shift on
                    // the first column or plain Return on the last.
                    if (!((e.Shift && columnSelectedIndex == 1) || (!e.Shift && columnSelectedIndex == columnsCount)))
                    {
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Commas become dots so that a value typed with a decimal comma parses
                            // under the invariant culture; for example, "2,5 cm" becomes "2.5 cm".
                            string cleanString = this.cleanTextBoxValue(value);

                            String units = "";

                            // Group 1 takes the leading number. Group 2 takes an optional unit, cm
                            // or mm in any case, after exactly one space, and anything after that
                            // is ignored. Without a unit the value is taken as centimetres.
                            Regex regex = new Regex("^([0-9]*\\.?[0-9]*)(?: (cm|mm))?", RegexOptions.IgnoreCase);

                            Match m = regex.Match(cleanString);
                            cleanString = m.Groups[1].Value;

                            if (m.Groups.Count > 1)
                            {
                                units = m.Groups[2].Value;
                            }

                            if (regex.IsMatch(cleanString))
                            {
                                double columnSize = 0;
                                // Parsing fails when the number part is empty, for example for
                                // text that starts with a letter. Then no width changes and only
                                // the text box is refreshed below.
                                if (double.TryParse(cleanString, NumberStyles.Number, CultureInfo.InvariantCulture, out columnSize))
                                {
                                    // Millimetres are turned into centimetres, so "25 mm" gives
                                    // 2.5.
                                    if (units.ToLower().Equals("mm"))
                                    {
                                        columnSize = columnSize / 10;
                                    }
                                    // 2.5 cm is 2.5 / 2.54 * 1440 = 1417.3, rounded to 1417 twips.
                                    // A width below defaultMinValueSizeColumnTwips is rejected
                                    // without any change.
                                    int newSizeColumnTwips = (int)Math.Round(this.cmInTwips(columnSize));
                                    if (newSizeColumnTwips >= defaultMinValueSizeColumnTwips)
                                    {
                                        int nextColumnIndex = (e.Shift) ? columnSelectedIndex - 1 : columnSelectedIndex + 1;
                                        TableColumn nextColumn = _mainForm._fieldManager.TableSelected.Columns.GetItem(nextColumnIndex);
                                        // This value is positive when the column shrinks, and the
                                        // difference goes to the neighbour. For example, a
                                        // 2000-twip column set to 1417 gives 583 twips to the
                                        // neighbour.
                                        int newWidthRelatedColumn = selectedColumn.Width - newSizeColumnTwips;

                                        // If the neighbour would fall below the minimum, it is
                                        // clamped to the minimum. The selected column then changes
                                        // only by the neighbour's width minus the minimum, which
                                        // is computed before the neighbour is resized, so the sum
                                        // of both widths stays the same. This clamp path leaves
                                        // columnChanged false, so the caret and focus do not move.
                                        if ((nextColumn.Width + newWidthRelatedColumn) < defaultMinValueSizeColumnTwips)
                                        {
                                            newWidthRelatedColumn = nextColumn.Width - defaultMinValueSizeColumnTwips;
                                            nextColumn.Width = defaultMinValueSizeColumnTwips;
                                            selectedColumn.Width = selectedColumn.Width + newWidthRelatedColumn;
                                        }
                                        else
                                        {
                                            nextColumn.Width = nextColumn.Width + newWidthRelatedColumn;
                                            selectedColumn.Width = newSizeColumnTwips;
                                            columnChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    bool focusChanged = false;

                    if (columnChanged)
                    {
                        // The current row is read so that the caret can move to the neighbouring
                        // cell in the same row.
                        TableRow rowSelected = _mainForm._fieldManager.TableSelected.Rows.GetItem();
                        if (e.Shift)
                        {
                            if (selectedColumn.Column > 0)
                            {
                                TableCell cell = _mainForm._fieldManager.TableSelected.Cells.GetItem(rowSelected.Row, selectedColumn.Column - 1);
                                // As in HandleTableCellAlign, cell.Start - 1 is used as the text
                                // position of the start of the cell.
                                _mainForm.TextControl.InputPosition = new InputPosition(cell.Start - 1);
                                focusChanged = true;
                            }
                        }
                        else
                        {
                            if (selectedColumn.Column < columnsCount)
                            {
                                TableCell cell = _mainForm._fieldManager.TableSelected.Cells.GetItem(rowSelected.Row, selectedColumn.Column + 1);
                                _mainForm.TextControl.InputPosition = new InputPosition(cell.Start - 1);
                                focusChanged = true;
                            }
                        }
                    }

                    // Runs after every Return on a selected table, including when the input was
                    // rejected, so the box is refreshed in every case.
                    _mainForm.UpdateValueSizeColumn(); // formatte die Zahl 
                    if (focusChanged)
                    {
                        // Focus returns to the text box with its whole text selected, so the next
                        // width typed replaces it.
                        _mainForm._tbSizeColumn.Focus();
                        _mainForm._tbSizeColumn.SelectionStart = 0;
                        _mainForm._tbSizeColumn.SelectionLength = _mainForm._tbSizeColumn.Text.Length;
                    }
                }
            }

            /// <summary>
            /// Only commas are replaced; every other character is passed on unchanged to the regex.
            /// </summary>
            private string cleanTextBoxValue(string value)
            {
                if (value.Contains(","))
                {
                    value = value.Replace(",", ".");
                }
                return value;
            }

            /// <summary>
            /// One inch is 2.54 cm and 1440 twips, so 1 cm is about 566.9 twips.
            /// </summary>
            private double cmInTwips(double cm)
            {
                return cm / 2.54 * 1440;
            }

            #endregion

            #region Dinge aus liste

            public void OnPageLayoutButtonClick()
            {
                // The view mode is set on every click, while this button's Checked flag is toggled
                // and the draft button is unchecked; OnDraftButtonClick mirrors this.
                this._mainForm._textControl.ViewMode = ViewMode.PageView;
                this._mainForm._pageLayoutButton.Checked = !this._mainForm._pageLayoutButton.Checked;
                this._mainForm._draftButton.Checked = false;
            }
            public void OnDraftButtonClick()
            {
                this._mainForm._textControl.ViewMode = ViewMode.Draft;
                this._mainForm._draftButton.Checked = !this._mainForm._draftButton.Checked;
                this._mainForm._pageLayoutButton.Checked = false;
            }

            public void OnZoom25ButtonClick()
            {
                // Each preset sets the control's ZoomFactor as a percentage.
                this._mainForm._textControl.ZoomFactor = 25;
            }
            public void OnZoom50ButtonClick()
            {
                this._mainForm._textControl.ZoomFactor = 50;

            }
            public void OnZoom75ButtonClick()
            {
                this._mainForm._textControl.ZoomFactor = 75;

            }
            public void OnZoom100ButtonClick()
            {
                this._mainForm._textControl.ZoomFactor = 100;

            }
            public void OnZoom150ButtonClick()
            {
                this._mainForm._textControl.ZoomFactor = 150;

            }
            public void OnZoom200ButtonClick()
            {
                this._mainForm._textControl.ZoomFactor = 200;

            }
            public void OnZoom300ButtonClick()
            {
                this._mainForm._textControl.ZoomFactor = 300;

            }
            public void OnCustomZoomButtonClick()
            {
                int zoomFactor = this._mainForm._textControl.ZoomFactor;
                // The zoom is only applied when the dialog confirms; zoomFactor comes back through the
                // ref parameter.
                if (ZoomForm.ShowDialog(ref zoomFactor, _mainForm))
                {
                    this._mainForm._textControl.ZoomFactor = zoomFactor;
                }
            }

            public void OnHorizontalRulerCheckBoxClick()
            {
                // The ruler and status bar handlers each set visibility from their checkbox's
                // Checked state after the click.
                this._mainForm._horizontalRulerBar.Visible = this._mainForm._horizontalRulerCheckBox.Checked;
            }
            public void OnVerticalRulerCheckBoxClick()
            {
                this._mainForm._verticalRulerBar.Visible = this._mainForm._verticalRulerCheckBox.Checked;
            }
            public void OnStatusBarCheckBoxClick()
            {
                this._mainForm._statusBar.Visible = this._mainForm._statusBarCheckBox.Checked;
            }

            private enum eIconExpandCollapse
            {
                Collapse,
                Expand
            }

            /// <summary>
            /// Routes to ShowContextTree or HideContextTree. Both keep the toggle icon, its tooltip
            /// and the collapsed state of the second panel of scMain in step.
            /// </summary>
            internal void ShowOrHideContextNavigation(bool show)
            {
                if (show)
                {
                    ShowContextTree();
                }
                else
                {
                    HideContextTree();
                }
            }

            public void HideContextTree()
            {
                // While collapsed, the toggle shows image index 1 and the open tooltip;
                // ShowContextTree uses index 0 and the hide tooltip.
                _mainForm._expandCollapseContextTree.ImageIndex = 1;
                this._mainForm._toolTip.SetToolTip(_mainForm._expandCollapseContextTree, this._mainForm.Loc.Translate(339, "__Open Context Help"));

                this._mainForm.scMain.Panel2Collapsed = true;
            }

            public void ShowContextTree()
            {
                _mainForm._expandCollapseContextTree.ImageIndex = 0;
                this._mainForm._toolTip.SetToolTip(_mainForm._expandCollapseContextTree, this._mainForm.Loc.Translate(340, "__Hide Context Help"));

                this._mainForm.scMain.Panel2Collapsed = false;
            }

            public void OnTextFieldShowVariableNames()
            {
                // _showVariableNames is EventManager state that persists between calls. Each call
                // flips it, sets the button's check mark to match and passes the new value to
                // Structure.TranslateTextImageFields.
                this._showVariableNames = !this._showVariableNames;
                _mainForm._btnShowVariableNames.Checked = this._showVariableNames;
                _mainForm.Structure.TranslateTextImageFields(this._showVariableNames);
            }

            public void OnDeleteTextFieldToolStripMenuItemClick()
            {
                _mainForm.DeleteTextField(_mainForm._fieldManager.TextFieldSelected);
            }

            public void OnDeleteParameterToolStripMenuItemClick()
            {
                // A selected parameter field of image type is deleted as an image; any other case
                // is deleted as a text field. The as casts give null when the field is not of the
                // expected type.
                if(_mainForm._fieldManager.ParameterFieldSelected != null
                    && _mainForm._fieldManager.ParameterFieldSelected.Parameter.Type == Kernel.dotnet.ReportGenerator.Parameter.eParameterType.Image)
                    _mainForm.DeleteImageField(_mainForm._fieldManager.ParameterFieldSelected.Field as TXTextControl.Image);
                else
                    _mainForm.DeleteTextField(_mainForm._fieldManager.ParameterFieldSelected.Field as TextField);
            }

            public void OnDeleteImageFieldToolStripMenuItemClick()
            {
                _mainForm.DeleteImageField(_mainForm._fieldManager.ImageFieldSelected);
            }

            public void OnSelectInTreeToolStripMenuItemClick()
            {
                _mainForm.SelectNodeInTreeView();
            }

            #endregion

            #region Dinge aus DesignForm

            /// <summary>
            /// Alle buttons fuer den Rahmen
            /// </summary>
            public enum BorderButton
            {
                /// <summary>
                /// Left starts at 0 and the rest follow in declaration order, so the values run
                /// from 0 to 9.
                /// </summary>
                Left = 0,
                Top,
                Right,
                Bottom,
                Outside,
                All,
                InsideHor,
                InsideVert,
                Inside,
                None
            };

            /// <summary>
            /// Breakarten fuer Menueeintraege und ToolBarButtons
            /// </summary>
            public enum BreakType
            {
                NextLine,
                Column,
                Page,
                SectionNextPage,
                SectionContinuous
            }

            /// <summary>
            /// ID der Icons in der Gallery fuer Listenbuttons.
            /// </summary>
            public enum OrderedListGalleryButton : uint
            {
                /// <summary>
                /// Values start at 0 in declaration order, so an OrderedListGalleryButton member
                /// and a StructuredListGalleryButton member of the same name have the same value.
                /// </summary>
                _123,
                ABC,
                abc,
                I_II_III,
                i_ii_iii
            }

            /// <summary>
            /// ID der Icons in der Gallery fuer Listenbuttons.
            /// </summary>
            public enum StructuredListGalleryButton : uint
            {
                _123,
                ABC,
                abc,
                I_II_III,
                i_ii_iii
            }

            /// <summary>
            /// Indize fuer Texte fuer Symbolknopfe.
            /// </summary>
            public enum SymbolButtonTextIndex
            {
                /// <summary>
                /// These 20 members are in the same order as the 20 entries of SymbolButtonText, so
                /// each member's value is the position of its symbol in that array.
                /// </summary>
                TM,
                SzLig,
                Euro,
                Pound,
                Yen,
                Copyright,
                Registered,
                PlusMinus,
                Inequal,
                Lte,
                Gte,
                Division,
                Multiplication,
                Infinity,
                Micro,
                Alpha,
                Pi,
                Omega,
                Sigma,
                Smiling
            }

            /// <summary>
            /// ID der Icons in der Gallery fuer Listenbuttons.
            /// </summary>
            public enum UnorderedListGalleryButton : uint
            {
                Bullet,
                Dash,
                Asterisk,
                Diamond,
                Arrow,
                None
            }

            /// <summary>
            /// Texte fuer Symbolknoepfe.
            /// </summary>
            public static string[] SymbolButtonText = new string[]
            {
            "™", // trade mark
            "ß", // small sharp s
            "€", // euro
            "£", // pound
            "¥", // yen
            "©", // copyright
            "®", // registered
            "±", // plus minus
            "≠", // inequal
            "≤", // less than or equal to
            "≥", // greater than or equal to
            "÷", // division
            "×", // multiplication
            "∞", // infinity
            "µ", // micro
            "α", // alpha
            "π", // pi
            "Ω", // omega
            "∑", // sigma
            "☺"  // smiling face
            };

            #endregion
        }

        #endregion

        /// <summary>
        /// Carries the input of a background execution run. The current culture and UI culture are
        /// captured in the constructor, on the thread that creates the object, so that work running
        /// on another thread can use the same cultures.
        /// </summary>
        class BackgroundExecuteWorkerArguments
        {
            public byte[] text;
            public M_Error errors;
            public bool refreshParameters;
            public CultureInfo culture;
            public CultureInfo cultureUI;

            public BackgroundExecuteWorkerArguments(byte[] text, 
                M_Error errors,
                bool refreshParameters)
            {
                this.text = text;
                this.errors = errors;
                this.refreshParameters = refreshParameters;
                this.culture = CultureInfo.CurrentCulture;
                this.cultureUI = CultureInfo.CurrentUICulture;
            }
        }

        /// <summary>
        /// Returns the resulting bytes together with the error object of the run.
        /// </summary>
        class BackgroundExecuteWorkerResult
        {
            public byte[] text;
            public M_Error errors;
            public BackgroundExecuteWorkerResult(
                byte[] text,
                M_Error errors)
            {
                this.text = text;
                this.errors = errors;
            }
        }

        #endregion

        /// <summary>
        /// Breakarten fuer Menueeintraege und ToolBarButtons
        /// </summary>
        public enum BreakType
        {
            NextLine,
            Column,
            Page,
            SectionNextPage,
            SectionContinuous
        }

        private enum eOpenMode
        {
            EDIT,
            GENERATE,
            EXPORT
        }
    }
}
