/*
 * Keeps the glass panel dialog's price table grid and its pricing controls in step with the data
 * model, and switches the dialog layout between article types. ModelToPriceTable builds the grid
 * from the model's price table. Context menu handlers change columns and rows, using the indices
 * that dgvPriceTable_CellMouseDown records. ApplyPriceTableToModel writes the grid back as
 * whole-number widths and heights with parsed prices. The FormatPriceByCurrencyPrecision overloads
 * pad the grid text to the currency's decimal count with "." as separator, while RebindPriceTable
 * rounds the model and rebuilds the grid. The SwitchTo methods show or hide group boxes,
 * optionally set default cost codes, and recompute composition weight, thickness and edge colours.
 */
using HDialogs.CommonControls;
using HDialogsDataModels;
using System;
using System.Windows.Forms;
using Translation = Kernel.dotnet.Translation.Translation;
using Properties = HDialogs.Properties;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        #region PriceTable - EDIT

        /// <summary>
        /// Modifies a row in the price table with a new value.
        /// </summary>
        /// <param name="selectedRow">The row to be modified.</param>
        /// <param name="newValue">The new value for the row.</param>
        private void ModifyRowValue(DataGridViewRow selectedRow, string newValue)
        {
            // The new header value is set before the row is taken out, so AddRow reads the new
            // value when it chooses the insert position.
            selectedRow.HeaderCell.Value = newValue;
            // The row is removed and inserted again instead of edited in place, so that it moves
            // to the slot its new header value calls for.
            dgvPriceTable.Rows.Remove(selectedRow);
            AddRow(selectedRow);
        }

        /// <summary>
        /// Adds a new row to the price table, respecting the sorted order.
        /// </summary>
        /// <param name="newRow">The row to be added.</param>
        private void AddRow(DataGridViewRow newRow)
        {
            // Each header is parsed with double.Parse under the current culture, so every row
            // header in the grid must hold a number, or this throws. It includes the row being
            // added and each row already in the grid.
            double headerValue = double.Parse(newRow.HeaderCell.Value.ToString());
            // The default position is the end of the grid. It is kept when no existing header is
            // larger and when the grid is empty, where Count is 0.
            int insertAt = dgvPriceTable.Rows.Count;

            for (int r = 0; r < dgvPriceTable.Rows.Count; r++)
            {
                double headerValueToCompare = double.Parse(dgvPriceTable.Rows[r].HeaderCell.Value.ToString());
                // The test is strictly greater, so a new row with the same value as an existing
                // one goes after it. For example, with headers 100, 200 and 300, a new 250 stops
                // at 300 and is inserted at index 1, giving 100, 200, 250, 300.
                if (headerValueToCompare > headerValue)
                {
                    insertAt = r;
                    break;
                }
            }
            dgvPriceTable.Rows.Insert(insertAt, newRow);

        }

        /// <summary>
        /// Handles the click event for adding a new column to the price table.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void addColumn_Click(object sender, EventArgs e)
        {
            // A null result means the dialog was cancelled, and nothing is changed. The default
            // text is "0", and ColumnInputValidator decides which texts can be accepted.
            string input = InputDialog.OpenInputDialog(DialogInputText, InputWidthText, "0", ColumnInputValidator);
            if (input == null) return;

            // This builds a plain text box column from scratch. Only Name is set from the input,
            // and the header context menu is attached so the column can be edited or deleted
            // later.
            DataGridViewColumn newColumn = new DataGridViewColumn();
            DataGridViewCell template = new DataGridViewTextBoxCell();
            newColumn.CellTemplate = template;
            newColumn.HeaderCell.ContextMenuStrip = cmColumnEdit;
            newColumn.Name = input;

            // The column is always added at the end of the grid. SortColumns runs afterwards, so
            // the column's final place comes from that method and not from this call.
            dgvPriceTable.Columns.Add(newColumn);

            SortColumns();

            // This runs after the add and the sort, so it works over a grid that already contains
            // the new column.
            SetZeroToNullPriceTableCells();
        }

        /// <summary>
        /// Handles the click event for appending a new column to the price table.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void appendColumn_Click(object sender, EventArgs e)
        {
            // activeColumnIndex is -1 after a row header click or after a delete. In that case
            // there is no column to copy the cell template from.
            if (activeColumnIndex == -1) return;

            string input = InputDialog.OpenInputDialog(DialogInputText, InputWidthText, "0", ColumnInputValidator);
            if (input == null) return;

            // The new column reuses the active column's cell template, so its cells are of the
            // same kind as that column's cells.
            DataGridViewColumn template = dgvPriceTable.Columns[activeColumnIndex];
            DataGridViewColumn newColumn = new DataGridViewColumn(template.CellTemplate);
            newColumn.HeaderCell.ContextMenuStrip = cmColumnEdit;
            newColumn.Name = input;

            dgvPriceTable.Columns.Add(newColumn);

            SortColumns();

            SetZeroToNullPriceTableCells();
        }

        /// <summary>
        /// Handles the click event for inserting a new column into the price table.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void insertColumn_Click(object sender, EventArgs e)
        {
            // index 0 is ruler column
            if (activeColumnIndex <= 1) return;

            // This needs an active column index of 2 or more, so neither of the first two columns
            // can serve as the insert point. Cancelling the dialog changes nothing.
            string input = InputDialog.OpenInputDialog(DialogInputText, InputWidthText, "0", ColumnInputValidator);
            if (input == null) return;

            DataGridViewColumn template = dgvPriceTable.Columns[activeColumnIndex];
            DataGridViewColumn newColumn = new DataGridViewColumn(template.CellTemplate);
            newColumn.HeaderCell.ContextMenuStrip = cmColumnEdit;
            newColumn.Name = input;

            // As in appendColumn_Click, the column is added at the end and then placed by
            // SortColumns. The clicked column only supplies the cell template.
            dgvPriceTable.Columns.Add(newColumn);

            SortColumns();

            SetZeroToNullPriceTableCells();
        }

        /// <summary>
        /// Handles the click event for deleting a column from the price table.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void deleteColumn_Click(object sender, EventArgs e)
        {
            // The guard keeps RemoveAt from getting a header-row index of -1.
            if (activeColumnIndex < 0) return;

            dgvPriceTable.Columns.RemoveAt(activeColumnIndex);
            // The index is reset because the removed column's slot now belongs to the next column,
            // or to no column at all. Later menu actions need a fresh click to set it again.
            activeColumnIndex = -1;
        }

        /// <summary>
        /// Handles the click event for editing a column in the price table.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void editColumn_Click(object sender, EventArgs e)
        {
            // With no active column, the handler does nothing.
            if (activeColumnIndex < 0) return;

            DataGridViewColumn column = dgvPriceTable.Columns[activeColumnIndex];
            // The dialog opens with the column's current Name as its default text, not with its
            // HeaderText.
            string input = InputDialog.OpenInputDialog(DialogInputText, InputWidthText, column.Name, ColumnInputValidator);
            if (input == null) return;

            // HeaderText and Name are both set to the input. ApplyPriceTableToModel reads widths
            // from HeaderText, so the model receives the edited width.
            column.HeaderText = input;
            column.Name = input;

            // The columns are sorted again because a renamed column may now be out of order. The
            // cells themselves are left unchanged.
            SortColumns();

        }

        /// <summary>
        /// Applies the price table from the UI to the data model.
        /// </summary>
        public void ApplyPriceTableToModel()
        {
            // The model lists are cleared and refilled completely from the grid, so any model row
            // or column no longer in the grid is dropped.
            HN_PriceTableModel priceTable = (HN_PriceTableModel)_dataModel.CommercialPart.PriceTable;
            priceTable.Columns.Clear();
            priceTable.Rows.Clear();
            // width 
            foreach (DataGridViewColumn col in dgvPriceTable.Columns)
            {
                int width = 0;
                // A header that is not a whole number, such as "12.5" or an empty header, is
                // stored as width 0 because TryParse fails.
                int.TryParse(col.HeaderText, out width);
                priceTable.Columns.Add(width);
            }

            // Grid prices are written with "." by the formatting methods. Parsing them with en-US
            // number format reads "12.50" as 12.5 whatever the user's culture is.
            var dtbCulture = new CultureInfo("en-US");
            // rows
            foreach (DataGridViewRow row in dgvPriceTable.Rows)
            {
                // A row whose header has no value is skipped, so it adds no row to the model.
                if (row.HeaderCell.Value != null)
                {
                    int height = 0;
                    // The row header becomes the model row's height. As with widths, text that is
                    // not a whole number gives 0.
                    int.TryParse(row.HeaderCell.Value.ToString(), out height);

                    var rowModel = new HN_PriceTableRowModel(height); ;
                    foreach (DataGridViewCell priceCell in row.Cells)
                    {
                        double cellNum = 0;
                        // NumberStyles.Float permits a sign, a decimal point and an exponent but
                        // no thousands separators. So "1,250.00" fails to parse and is stored as
                        // 0.
                        double.TryParse(priceCell.Value.ToString(), NumberStyles.Float, dtbCulture.NumberFormat, out cellNum);
                        rowModel.Cells.Add(cellNum);
                    }
                    priceTable.Rows.Add(rowModel);
                }
            }
        }
        #endregion

        #region PriceTable - FORMAT

        /// <summary>
        /// Converts the data model to the price table UI representation.
        /// </summary>
        /// <param name="model">The data model containing the price table information.</param>
        private void ModelToPriceTable(BRANEREN_GlassTableModel model)
        {
            // When the model has no price table, the price table group is hidden and the grid is
            // left as it is.
            if (model.CommercialPart.PriceTable == null)
            {
                gbPriceTable.Visible = false;
                return;
            }

            // The grid is rebuilt from scratch, so any column added by hand is replaced by the
            // model's columns.
            dgvPriceTable.Columns.Clear();
            dgvPriceTable.AutoGenerateColumns = false;
            dgvPriceTable.RowHeadersVisible = true;

            dgvPriceTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            // Each model width becomes one text box column whose Name, HeaderText and
            // DataPropertyName are all that width's string, for example 600 gives "600". The
            // header context menu is attached so the column can be edited.
            foreach (int width in model.CommercialPart.PriceTable.Columns)
            {
                DataGridViewColumn newCol = new DataGridViewColumn();
                newCol.Name = width.ToString();
                newCol.HeaderText = width.ToString();
                newCol.DataPropertyName = width.ToString();
                DataGridViewCell template = new DataGridViewTextBoxCell();
                newCol.CellTemplate = template;
                newCol.HeaderCell.ContextMenuStrip = cmColumnEdit;
                dgvPriceTable.Columns.Add(newCol);
            }

            dgvPriceTable.TopLeftHeaderCell.Value = HeightWidthText;
            dgvPriceTable.SelectAllSignVisible = false;

            // Each model row becomes a grid row with one text cell per price, formatted to the
            // current currency's precision. Its header holds the RowName text and carries the row
            // context menu.
            foreach (HN_PriceTableRowModel modelRow in model.CommercialPart.PriceTable.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                foreach (double price in modelRow.Cells)
                {
                    DataGridViewCell cell = new DataGridViewTextBoxCell();
                    cell.Value = FormatPriceByCurrencyPrecision(price);
                    row.Cells.Add(cell);
                }

                row.HeaderCell.Value = modelRow.RowName.ToString();
                row.HeaderCell.ContextMenuStrip = cmRowEdit;
                dgvPriceTable.Rows.Add(row);
            }

        }
        /// <summary>
        /// Formats prices in the DataGridView and related input fields based on the specified currency.
        /// Prices are padded to the currency's number of decimal places.
        /// </summary>
        /// <param name="currency">The currency whose number of digits after the decimal point is used.</param>
        private void FormatPricesWithCurrency(HN_Currency currency)
        {
            // This count drives both the padding of the grid text and the "N" format applied to
            // the numeric boxes below.
            int decimalCount = currency.DigitsAfterDot;
            foreach (DataGridViewRow row in dgvPriceTable.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Empty cells are set to 0 first so that ToString on the next line has a
                    // value, and they are then shown as padded zeros.
                    if (cell.Value == null) cell.Value = 0;
                    cell.Value = FormatPriceByCurrencyPrecision(cell.Value.ToString(), decimalCount);
                }
            }
            // For a currency with 2 digits after the dot, this builds "N2". Each price box below
            // gets that format.
            var newFormat = "N" + decimalCount.ToString();

            dtbComprehensivePrice.DecimalFormat = newFormat;
            dtbAdditionalPricePerPiece.DecimalFormat = newFormat;
            dtbAdditionalPricePerSquare.DecimalFormat = newFormat;
            dtbAdditionalPricePerWeight.DecimalFormat = newFormat;
            dtbAdditionalPricePerM.DecimalFormat = newFormat;
            dtbPriceMeterSquare.DecimalFormat = newFormat;
            dtbMinSurfaceToBeInvoiced.DecimalFormat = newFormat;
        }

        /// <summary>
        /// Formats a double input value based on the current currency's digit precision,
        /// using the "." as the decimal separator.
        /// </summary>
        /// <param name="input">The double value to be formatted.</param>
        /// <returns>A string representation of the input value, padded to the appropriate number of decimal places and using the "." as the decimal separator.</returns>
        private string FormatPriceByCurrencyPrecision(double input)
        {
            // With no currency set, the value is written with "." as separator but without
            // padding, so 7 gives "7" and 7.5 gives "7.5".
            if (_dataModel.CommercialPart.Currency == null)
            {
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";
                return input.ToString(nfi);
            }
            else
            {
                // With a currency set, the value is padded to its DigitsAfterDot, for example 7.5
                // with 2 digits becomes "7.50".
                return FormatPriceByCurrencyPrecision(input, _dataModel.CommercialPart.Currency.DigitsAfterDot);
            }
        }

        /// <summary>
        /// Formats a string input value based on the given currency's digit precision,
        /// using the "." as the decimal separator.
        /// </summary>
        /// <param name="input">The string value to be formatted.</param>
        /// <param name="currency">The currency whose number of digits after the decimal point is used.</param>
        /// <returns>A string representation of the input value, padded to the appropriate number of decimal places and using the "." as the decimal separator, or the input itself when no currency is given.</returns>
        private string FormatPriceByCurrencyPrecision(string input, HN_Currency currency)
        {
            // Without a currency, the text is returned exactly as typed, with no parsing and no
            // padding.
            if (currency == null) return input;
            return FormatPriceByCurrencyPrecision(input, currency.DigitsAfterDot);
        }


        /// <summary>
        /// Formats a string input value to the given number of decimal places,
        /// using the "." as the decimal separator.
        /// </summary>
        /// <param name="input">The string value to be formatted.</param>
        /// <param name="decimalNumber">The number of digits after the decimal point.</param>
        /// <returns>A string representation of the input value, padded to the specified number of decimal places and using the "." as the decimal separator.</returns>
        private string FormatPriceByCurrencyPrecision(string input, int decimalNumber)
        {
            double numValue = 0;
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            // If parsing fails, numValue stays 0. With 2 digits, text such as "abc" therefore
            // becomes "0.00". "1,5" fails as well, because Float style does not accept "," here.
            double.TryParse(input, NumberStyles.Float, nfi, out numValue);
            return FormatPriceByCurrencyPrecision(numValue, decimalNumber);
        }

        /// <summary>
        /// Formats a double input value by padding it with zeros to the specified number of decimal places.
        /// </summary>
        /// <param name="input">The double value to be formatted.</param>
        /// <param name="decimalNumber">The number of digits after the decimal point.</param>
        /// <returns>A string representation of the input value, padded to the specified number of decimal places and using the "." as the decimal separator.</returns>
        private string FormatPriceByCurrencyPrecision(double input, int decimalNumber)
        {
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            // The value is turned to text with "." as separator, and zeros are appended only to
            // reach the requested count. Longer fractions are never cut.
            string inputString = input.ToString(nfi);
            int decimalIndex = inputString.IndexOf('.');
            int numToAdd = 0;
            // When the text has no dot, a dot is added and the full count of zeros follows. For
            // example, 3 with 2 digits becomes "3.00".
            if (decimalIndex == -1)
            {
                numToAdd = decimalNumber;
                inputString += ".";
            }
            else
            {
                // decimalIndex now points at the first fraction digit, so Length minus
                // decimalIndex is the number of fraction digits.
                decimalIndex++;
                // For example, "12.5" with 2 digits has length 4 and index 3, so there is 1
                // fraction digit and 1 zero is added, giving "12.50". For "12.345" with 2 digits
                // there are 3 fraction digits, so nothing is added and the text stays "12.345".
                if ((inputString.Length - decimalIndex) < decimalNumber)
                {
                    numToAdd = decimalNumber - (inputString.Length - decimalIndex);
                }
            }
            string toAdd = "";
            for (int i = 0; i < numToAdd; i++)
            {
                toAdd += "0";
            }
            inputString += toAdd;
            return inputString;
        }
        #endregion
        /// <summary>
        /// Rebinds the price table data to the UI, applying current rounding to the price table values.
        /// </summary>
        public void RebindPriceTable()
        {
            // The model values are rounded first, then the grid is rebuilt from the model. This
            // makes the cut-off that the padding methods do not do. With no currency set, the
            // values are not rounded.
            if (_dataModel.CommercialPart.Currency != null)
                _dataModel.CommercialPart.PriceTable.RoundValuesTo((byte)_dataModel.CommercialPart.Currency.DigitsAfterDot);
            ModelToPriceTable(_dataModel);
        }

        /// <summary>
        /// A click on a column header gives RowIndex -1, and a click on a row header gives
        /// ColumnIndex -1. The column handlers use these recorded values to decide whether there is
        /// a target.
        /// </summary>
        private void dgvPriceTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            activeColumnIndex = e.ColumnIndex;
            activeRowIndex = e.RowIndex;
        }

        private void cbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _blockEvent is set, a change of selection leaves the model currency and the
            // grid text untouched.
            if (_blockEvent) return;
            var currency = (HN_Currency)cbCurrency.SelectedItem;
            // The currency is stored on the model before the grid is formatted. Later calls to the
            // single-value FormatPriceByCurrencyPrecision then read this new precision.
            _dataModel.CommercialPart.Currency = currency;
            FormatPricesWithCurrency(currency);
        }

        private void dgvPriceTable_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var cell = dgvPriceTable.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // After each edit, the cell is re-padded to the current currency. Without a currency,
            // the typed text stays as it is.
            cell.Value = FormatPriceByCurrencyPrecision(cell.Value.ToString(), _dataModel.CommercialPart.Currency);
        }

        private void bUpdatePrices_Click(object sender, EventArgs e)
        {
            // The grid is copied into the model after UpdatePrices and before ApplyPrices, so
            // ApplyPrices works on the model with the grid's current values.
            _presenter.UpdatePrices();
            ApplyPriceTableToModel();
            // The grid is rounded and rebuilt only when ApplyPrices returns true. Otherwise, the
            // grid keeps the text the user sees.
            if (_presenter.ApplyPrices(Handle))
            {
                RebindPriceTable();
            }
        }

        private void rbPriceTypePiece_CheckedChanged(object sender, EventArgs e)
        {
            // Only the label texts depend on Checked. The lines below run each time the button's
            // state changes, whether it becomes checked or unchecked.
            if (rbPriceTypePiece.Checked)
            {
                rbPricePerSquare.Text = _translate.Get(106, "__Price / piece");
                lPricePerSquare.Text = _translate.Get(106, "__Price / piece");
            }
            // The model flag is the inverse of this button, so piece pricing stores false.
            _dataModel.CommercialPart.PriceTypeSurface = !rbPriceTypePiece.Checked;
            // The comprehensive price option is forced on and then disabled along with its box and
            // the minimum invoiced surface, so these cannot be changed while this handler's
            // settings stand.
            rbComprehensivePrice.Checked = true;
            rbComprehensivePrice.Enabled = false;
            dtbComprehensivePrice.Enabled = false;
            rbMinSurfaceToBeInvoiced.Enabled = false;
            dtbMinSurfaceToBeInvoiced.Enabled = false;
            UpdatePaleteAndPriceTableVisibility();
            UpdateSurfaceFinishVisibility();
        }

        private void rbPriceTypeSurface_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPriceTypeSurface.Checked)
            {
                rbPricePerSquare.Text = _translate.Get(104, "__Price /m²");
                lPricePerSquare.Text = _translate.Get(104, "__Price /m²");
            }
            // This re-enables the four controls that rbPriceTypePiece_CheckedChanged disables, and
            // sets the model flag directly from this button.
            rbComprehensivePrice.Enabled = true;
            dtbComprehensivePrice.Enabled = true;
            rbMinSurfaceToBeInvoiced.Enabled = true;
            dtbMinSurfaceToBeInvoiced.Enabled = true;
            _dataModel.CommercialPart.PriceTypeSurface = rbPriceTypeSurface.Checked;
            UpdatePaleteAndPriceTableVisibility();
            UpdateSurfaceFinishVisibility();
        }

        #region Tabs Controllers
        private void SwitchToPanelType(bool setDefaultValues)
        {
            // The surface-finish flag is taken from rbFromTable at the start. It is read again at
            // the end to choose how the first and last components get their colours.
            _dataModel.TechnicalPart.UseSurfaceFinish = rbFromTable.Checked;
            DisplayCalculationVaraibleIrregularGlassAndSurchargesByType(_dataModel.FixedGlazingArticleType);
            DisplayPaintedFacesPicker(false);

            gbColor.Visible = false;
            gbSurfaceFinishAndColor.Visible = true;
            gbSurfaceFinishAndColor.Dock = DockStyle.Top;
            gbGlassExtraInfo.Visible = false;

            // Defaults are written only when asked. They clear both surcharge level lists and
            // reset the cost codes. Each optional surcharge entry is changed only when it is not
            // null.
            if (setDefaultValues)
            {
                slSurfaceSurcharge.ClearLevels();
                slWHSurcharges.ClearLevels();
                _dataModel.CommercialPart.CostPrice.Text = "P20";
                _dataModel.CommercialPart.CostPrice.Edit = "0";
                if (_dataModel.CommercialPart.CostSurchargeIrregShapedGlass != null)
                {
                    _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Edit = "0";
                }
                _dataModel.CommercialPart.CostSurface.Text = "P62";
                _dataModel.CommercialPart.CostSurface.Edit = "0";
                _dataModel.CommercialPart.CostPerimeter.Text = "P61";
                _dataModel.CommercialPart.CostPerimeter.Edit = "0";
                _dataModel.CommercialPart.CostWeight.Text = "P63";
                _dataModel.CommercialPart.CostWeight.Edit = "0";
                if (_dataModel.CommercialPart.CostSurchargeOnSurface != null)
                {
                    _dataModel.CommercialPart.CostSurchargeOnSurface.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeOnSurface.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeHeightWidthRatio != null)
                {
                    _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeGeorgianBar != null)
                {
                    _dataModel.CommercialPart.CostSurchargeGeorgianBar.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeGeorgianBar.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeDimMin != null)
                {
                    _dataModel.CommercialPart.CostSurchargeDimMin.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeDimMin.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeDimMax != null)
                {
                    _dataModel.CommercialPart.CostSurchargeDimMax.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeDimMax.Edit = "0";
                }
            }
            picturePanel.BackgroundImageLayout = ImageLayout.Center;
            picturePanel.BackgroundImage = Properties.Resources.Panel;

            // Weight and thickness are recomputed after the settings above, so the compositions
            // reflect the panel type.
            _dataModel.Compositions.CalculateWeight();
            _dataModel.Compositions.CalculateThickness();
            if (_dataModel.TechnicalPart.UseSurfaceFinish)
            {
                UpdateFirstAndLastComponentsColorsFromSurfaceFinish(_dataModel.TechnicalPart.SurfaceFinish);
            }
            else
            {
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
            }
        }
        /// <summary>
        /// Unlike the other switches, this takes no defaults flag and changes no cost codes. It
        /// only hides or locks controls, removes the designer tab and sets up the composite grid
        /// columns.
        /// </summary>
        private void SwitchToComposite()
        {
            CHK_Swaping.Enabled = false;
            dtbMaxHeight.Enabled = false;
            dtbMaxWidth.Enabled = false;
            dtbMinSurface.Enabled = false;
            dtbMaxSurface.Enabled = false;
            DisplayCalculationVaraibleIrregularGlassAndSurchargesByType(_dataModel.FixedGlazingArticleType);
            gbPriceTable.Visible = false;
            lPrice.Visible = false;
            gbSurfaceFinishAndColor.Visible = false;
            gbSurfaceFinishOnly.Visible = false;
            gbColor.Visible = false;
            tbMain.TabPages.Remove(tbDesigner);
            rbPriceTypeSurface.Visible = false;
            rbPriceTypePiece.Visible = false;
            lPricePerSquare.Visible = false;
            dtbPricePerSquare.Visible = false;
            priceSymbol7.Visible = false;
            lStep.Visible = false;
            tbStep.Visible = false;
            lStepUnit.Visible = false;
            pComprehensivePrice.Visible = false;
            lNumberPaintedFaces.Visible = false;
            cbNumberPaintedFaces.Visible = false;
            gbIrregularShapedGlass.Visible = false;
            gbSurcharges.Visible = false;
            gbGlassExtraInfo.Visible = false;
            // The commercial data panel is shrunk to the currency combo's height plus 10 pixels,
            // since most of its other controls are hidden above.
            pCommercialData.Height = cbCurrency.Height + 10;
            // Thickness and weight become read-only here. The panel column is shown and moved to
            // the first display position.
            compositeGrid.Columns[tcThickness.Name].ReadOnly = true;
            compositeGrid.Columns[tcWeight.Name].ReadOnly = true;

            compositeGrid.Columns[tcMaterial.Name].Visible = false;
            compositeGrid.Columns[tcPanel.Name].Visible = true;
            compositeGrid.Columns[tcColor.Name].Visible = false;
            compositeGrid.Columns[tcDescription.Name].Visible = true;
            compositeGrid.Columns[GazConcentrationColumn.Name].Visible = false;
            compositeGrid.Columns[tcPanel.Name].DisplayIndex = 0;
            picturePanel.BackgroundImageLayout = ImageLayout.Center;
            picturePanel.BackgroundImage = Properties.Resources.Composite;

        }
        private void SwitchToGlassType(bool setDefaultValues)
        {
            // For glass, the table choice sets UseColorId instead of UseSurfaceFinish, and the
            // colour group is shown in place of the surface finish group.
            _dataModel.TechnicalPart.UseColorId = rbFromTableForGlass.Checked;
            DisplayCalculationVaraibleIrregularGlassAndSurchargesByType(_dataModel.FixedGlazingArticleType);
            DisplayPaintedFacesPicker(false);
            gbColor.Visible = true;
            gbColor.Dock = DockStyle.Top;
            gbSurfaceFinishAndColor.Visible = false;
            gbGlassExtraInfo.Visible = true;

            if (setDefaultValues)
            {
                // These defaults dereference every surcharge entry without a null check, so all of
                // them must exist on the model when setDefaultValues is true.
                _dataModel.CommercialPart.CostPrice.Text = "220";
                _dataModel.CommercialPart.CostPrice.Edit = "0";
                _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Text = "221";
                _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Edit = "0";
                _dataModel.CommercialPart.CostSurface.Text = "262";
                _dataModel.CommercialPart.CostSurface.Edit = "0";
                _dataModel.CommercialPart.CostPerimeter.Text = "261";
                _dataModel.CommercialPart.CostPerimeter.Edit = "0";
                _dataModel.CommercialPart.CostWeight.Text = "263";
                _dataModel.CommercialPart.CostWeight.Edit = "0";
                _dataModel.CommercialPart.CostSurchargeOnSurface.Text = "222";
                _dataModel.CommercialPart.CostSurchargeOnSurface.Edit = "0";
                _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Text = "223";
                _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Edit = "0";
                _dataModel.CommercialPart.CostSurchargeGeorgianBar.Text = "233";
                _dataModel.CommercialPart.CostSurchargeGeorgianBar.Edit = "0";
                _dataModel.CommercialPart.CostSurchargeDimMin.Text = "239";
                _dataModel.CommercialPart.CostSurchargeDimMin.Edit = "0";
                _dataModel.CommercialPart.CostSurchargeDimMax.Text = "240";
                _dataModel.CommercialPart.CostSurchargeDimMax.Edit = "0";
            }
            picturePanel.BackgroundImageLayout = ImageLayout.Center;
            picturePanel.BackgroundImage = Properties.Resources.GlassTab_32;

            // Colours here always come from the technical colour, whatever the surface-finish flag
            // says.
            _dataModel.Compositions.CalculateWeight();
            _dataModel.Compositions.CalculateThickness();
            {
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
            }

        }
        /// <summary>
        /// This follows SwitchToPanelType but uses its own cost codes and image, and leaves
        /// gbGlassExtraInfo as it is.
        /// </summary>
        private void SwitchToDoorPanelType(bool setDefaultValues)
        {
            _dataModel.TechnicalPart.UseSurfaceFinish = rbFromTable.Checked;
            DisplayCalculationVaraibleIrregularGlassAndSurchargesByType(_dataModel.FixedGlazingArticleType);
            DisplayPaintedFacesPicker(false);

            gbColor.Visible = false;
            gbSurfaceFinishAndColor.Visible = true;
            gbSurfaceFinishAndColor.Dock = DockStyle.Top;

            if (setDefaultValues)
            {
                slSurfaceSurcharge.ClearLevels();
                slWHSurcharges.ClearLevels();
                _dataModel.CommercialPart.CostPrice.Text = "Q20";
                _dataModel.CommercialPart.CostPrice.Edit = "0";
                if (_dataModel.CommercialPart.CostSurchargeIrregShapedGlass != null)
                {
                    _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Edit = "0";
                }
                _dataModel.CommercialPart.CostSurface.Text = "Q62";
                _dataModel.CommercialPart.CostSurface.Edit = "0";
                _dataModel.CommercialPart.CostPerimeter.Text = "Q61";
                _dataModel.CommercialPart.CostPerimeter.Edit = "0";
                _dataModel.CommercialPart.CostWeight.Text = "Q63";
                _dataModel.CommercialPart.CostWeight.Edit = "0";
                if (_dataModel.CommercialPart.CostSurchargeOnSurface != null)
                {
                    _dataModel.CommercialPart.CostSurchargeOnSurface.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeOnSurface.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeHeightWidthRatio != null)
                {
                    _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeGeorgianBar != null)
                {
                    _dataModel.CommercialPart.CostSurchargeGeorgianBar.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeGeorgianBar.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeDimMin != null)
                {
                    _dataModel.CommercialPart.CostSurchargeDimMin.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeDimMin.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeDimMax != null)
                {

                    _dataModel.CommercialPart.CostSurchargeDimMax.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeDimMax.Edit = "0";
                }
            }
            picturePanel.BackgroundImageLayout = ImageLayout.Center;
            picturePanel.BackgroundImage = Properties.Resources.DoorPanel;

            _dataModel.Compositions.CalculateWeight();
            _dataModel.Compositions.CalculateThickness();
            if (_dataModel.TechnicalPart.UseSurfaceFinish)
            {
                UpdateFirstAndLastComponentsColorsFromSurfaceFinish(_dataModel.TechnicalPart.SurfaceFinish);
            }
            else
            {
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
            }

            // default values for newly created article
            if (_initialData.IsNew)
            {
                rbPriceTypePiece.Checked = true;
                rbPricePerSquare.Checked = true;
                _initialData.IsNew = false;
            }
        }
        private void SwitchToAluminiumSheetType(bool setDefaultValues, BRANEREN_GlassTableModel_CommercialPart commercialPart, bool isKFabricator)
        {
            // The metal sheet general tab is set up first, then the painted faces picker is shown,
            // which the other switch methods hide.
            MetalSheetGeneralTab();
            _dataModel.TechnicalPart.UseSurfaceFinish = rbFromTable.Checked;
            DisplayCalculationVaraibleIrregularGlassAndSurchargesByType(_dataModel.FixedGlazingArticleType);

            DisplayPaintedFacesPicker(true);

            gbColor.Visible = false;
            gbSurfaceFinishAndColor.Visible = true;
            gbSurfaceFinishAndColor.Dock = DockStyle.Top;
            // The cost code prefix depends only on isKFabricator. For example, true gives "V20",
            // "V62", "V61" and "V63", and false gives the same codes with "T".
            string prefix = isKFabricator ? "V" : "T";
            if (setDefaultValues)
            {
                slSurfaceSurcharge.ClearLevels();
                slWHSurcharges.ClearLevels();
                _dataModel.CommercialPart.CostPrice.Text = prefix + "20";
                _dataModel.CommercialPart.CostPrice.Edit = "0";
                if (_dataModel.CommercialPart.CostSurchargeIrregShapedGlass != null)
                {
                    _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeIrregShapedGlass.Edit = "0";
                }
                _dataModel.CommercialPart.CostSurface.Text = prefix + "62";
                _dataModel.CommercialPart.CostSurface.Edit = "0";
                _dataModel.CommercialPart.CostPerimeter.Text = prefix + "61";
                _dataModel.CommercialPart.CostPerimeter.Edit = "0";


                _dataModel.CommercialPart.CostWeight.Text = prefix + "63";
                _dataModel.CommercialPart.CostWeight.Edit = "0";
                if (_dataModel.CommercialPart.CostSurchargeOnSurface != null)
                {
                    _dataModel.CommercialPart.CostSurchargeOnSurface.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeOnSurface.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeHeightWidthRatio != null)
                {
                    _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeHeightWidthRatio.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeGeorgianBar != null)
                {
                    _dataModel.CommercialPart.CostSurchargeGeorgianBar.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeGeorgianBar.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeDimMin != null)
                {
                    _dataModel.CommercialPart.CostSurchargeDimMin.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeDimMin.Edit = "0";
                }
                if (_dataModel.CommercialPart.CostSurchargeDimMax != null)
                {
                    _dataModel.CommercialPart.CostSurchargeDimMax.Text = "000";
                    _dataModel.CommercialPart.CostSurchargeDimMax.Edit = "0";
                }
            }

            picturePanel.BackgroundImageLayout = ImageLayout.Center;
            picturePanel.BackgroundImage = Properties.Resources.AluminiumSheet;
            _dataModel.Compositions.CalculateWeight();
            _dataModel.Compositions.CalculateThickness();

            if (_dataModel.TechnicalPart.UseSurfaceFinish)
            {
                UpdateFirstAndLastComponentsColorsFromSurfaceFinish(_dataModel.TechnicalPart.SurfaceFinish);
            }
            else
            {
                UpdateFirstAndLastComponentsColorsFromTechnicalColor();
            }

            dgvMetalSheetTable.Enabled = true;
            dgvMetalSheetTable.Visible = true;
            dgvMetalSheetTable.Dock = DockStyle.Fill;

            // The palette list comes from the commercialPart argument, while the cost codes above
            // are written to _dataModel.CommercialPart.
            List<KeyValuePair<string, string>> paletteList = commercialPart.PalettePrice.GetPaletteList().ToList();
            PaletteColumn.DataSource = paletteList;
            PaletteColumn.DisplayMember = "Value";
            PaletteColumn.ValueMember = "Key";
            // Cells with no value display the first palette's text. With an empty list, the null
            // value is null.
            PaletteColumn.DefaultCellStyle.NullValue = paletteList.Count > 0 ? paletteList[0].Value : null;

            // The painted faces column offers 1 and 2. The integer Key is stored in the cell, and
            // the Value text is what is shown.
            PaintedFacesColumn.Items.Add(new KeyValuePair<int, string>(1, "1"));
            PaintedFacesColumn.Items.Add(new KeyValuePair<int, string>(2, "2"));
            PaintedFacesColumn.DisplayMember = "Value";
            PaintedFacesColumn.ValueMember = "Key";
        }
        #endregion
    }
}
