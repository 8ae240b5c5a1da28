/*
 * Adds job-specific columns to an item picker grid and fills them from the selected object.
 * SetIsJob chooses the mode, and AppendTranslatedColumnsTo has to run before UpdateDataObject
 * because the cells it writes are found by the column names it creates. In job mode seven
 * read-only columns are added to both the DataTable and the grid; in phase mode none are added.
 * ResizeColumnsToContent then lets the description column either fill the spare width or size to
 * its content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Ccs;

namespace Velranex
{
    public class HN_ItemPickerColumnProvider : BRANEREN_AdditionalPickerColumnProvider
    {
        /// <summary>
        /// Creates a DataTable column and a read-only grid text column bound to it by the same
        /// name; the grid column's own name gets a suffix, so Amount becomes AmountColumn. The
        /// header starts as the plain name and is then handed to the translation with the given id.
        /// </summary>
        private void AddColumn(DataGridView dataGridView, DataTable Table, string name, Type dataType, HN_Translation translation, int translationId)
        {
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            unchecked
            {
                dataGridViewTextBoxColumn.DataPropertyName = name;
                dataGridViewTextBoxColumn.HeaderText = name;
                dataGridViewTextBoxColumn.Name = name + "Column";
                dataGridViewTextBoxColumn.ReadOnly = true;
                dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                dataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridViewTextBoxColumn.Width = 50;
                DataColumn dataColumn = new DataColumn();
                dataColumn.ColumnName = name;
                dataColumn.DataType = dataType;
                Table.Columns.Add(dataColumn);
                dataGridView.Columns.Add(dataGridViewTextBoxColumn);
                translation.Translate(dataGridViewTextBoxColumn, translationId);
            }
        }

        /// <summary>
        /// Must be set before columns are appended or rows updated, since both methods branch on
        /// it; it starts false, which is phase mode.
        /// </summary>
        public void SetIsJob([MarshalAs(UnmanagedType.U1)] bool isJob)
        {
            _isJob = isJob;
        }

        public virtual void AppendTranslatedColumnsTo(DataGridView dataGridView, DataTable Table)
        {
            unchecked
            {
                // Existing columns are reset to size to their cells with equal fill weight before
                // the new columns are added.
                if (_isJob)
                {
                    HN_Translation jobTranslation = new HN_Translation("WU_JOB");
                    for (int index = 0; index < dataGridView.Columns.Count; index++)
                    {
                        dataGridView.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        dataGridView.Columns[index].FillWeight = 100f;
                    }
                    // Created and Modified are typed DateTime and the price column double, the
                    // rest string; the last three columns share translation id 5.
                    AddColumn(dataGridView, Table, "MainFinish", typeof(string), jobTranslation, 1);
                    AddColumn(dataGridView, Table, "Dimensions", typeof(string), jobTranslation, 2);
                    AddColumn(dataGridView, Table, "JobNumber", typeof(string), jobTranslation, 3);
                    AddColumn(dataGridView, Table, "Amount", typeof(string), jobTranslation, 4);
                    AddColumn(dataGridView, Table, "Created", typeof(DateTime), jobTranslation, 5);
                    AddColumn(dataGridView, Table, "Modified", typeof(DateTime), jobTranslation, 5);
                    AddColumn(dataGridView, Table, "PricePricingDisplay", typeof(double), jobTranslation, 5);
                    IDisposable disposable = jobTranslation;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                else
                {
                    // Phase mode adds no columns, so a table built this way has no JobNumber
                    // column and UpdateDataObject leaves phase rows alone.
                    HN_Translation phaseTranslation = new HN_Translation("WU_PHASE");
                    for (int index = 0; index < dataGridView.Columns.Count; index++)
                    {
                        dataGridView.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        dataGridView.Columns[index].FillWeight = 100f;
                    }
                    IDisposable disposable = phaseTranslation;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            // Both modes end with scroll bars in both directions, unwrapped header text and 15
            // pixels of right padding in each header cell.
            dataGridView.ScrollBars = ScrollBars.Both;
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            Padding padding = default(Padding);
            padding.Right = 15;
            dataGridView.ColumnHeadersDefaultCellStyle.Padding = padding;
        }

        /// <summary>
        /// Writes the selected object's values into the cells named by AppendTranslatedColumnsTo;
        /// an object of the wrong kind for the current mode leaves the row unchanged.
        /// </summary>
        public virtual void UpdateDataObject(DataRow aDataRow, HN_EditedObject SelectedObject)
        {
            unchecked
            {
                if (_isJob)
                {
                    HN_Item item = SelectedObject as HN_Item;
                    if (item != null)
                    {
                        aDataRow["MainFinish"] = item.GetMainFinish();
                        aDataRow["Dimensions"] = item.GetDimensions();
                        aDataRow["JobNumber"] = item.JobNumber;
                        aDataRow["Amount"] = item.Quantity;
                        DateTime creationDate = item.CreationDate;
                        aDataRow["Created"] = creationDate;
                        DateTime lastModificationDate = item.LastModificationDate;
                        aDataRow["Modified"] = lastModificationDate;
                        // The price cell is written only when the parent job's
                        // ExecutionPricingDisplay is nonzero; otherwise it is left as it is.
                        if (item.JobParent.ExecutionPricingDisplay != 0)
                        {
                            aDataRow["PricePricingDisplay"] = item.PricePricingDisplay;
                        }
                    }
                }
                else
                {
                    HN_Phase phase = SelectedObject as HN_Phase;
                    if (phase != null && aDataRow.Table.Columns.Contains("JobNumber"))
                    {
                        // Phase rows clear these cells with empty strings when the table has
                        // these columns.
                        aDataRow["JobNumber"] = "";
                        aDataRow["Amount"] = "";
                        aDataRow["Created"] = "";
                        aDataRow["Modified"] = "";
                        if (phase.JobParent.ExecutionPricingDisplay != 0)
                        {
                            aDataRow["PricePricingDisplay"] = phase.PricePricingDisplay;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Layout is suspended while the visible columns' preferred widths, measured over all
        /// cells, are summed and compared with the grid width less 4. For a 400-pixel grid a total
        /// of 420 exceeds 396, so the description column sizes to its content and the grid can
        /// scroll sideways; a total of 300 lets it fill the spare width instead.
        /// </summary>
        public virtual void ResizeColumnsToContent(DataGridView dataGridView, int indexOfDescriptionColumn)
        {
            dataGridView.SuspendLayout();
            int totalWidth = 0;
            IEnumerator enumerator = dataGridView.Columns.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)enumerator.Current;
                    if (dataGridViewColumn.Visible)
                    {
                        totalWidth += dataGridViewColumn.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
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
            if (totalWidth > dataGridView.Width - 4)
            {
                dataGridView.Columns[indexOfDescriptionColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            else
            {
                dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dataGridView.Columns[indexOfDescriptionColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Accepts every object unless a derived provider overrides it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CanAddItemToList(HN_EditedObject fCurrentData)
        {
            return true;
        }
        /// <summary>
        /// Returns false, so by default the search box is not given focus.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool FocusOnSearchBox()
        {
            return false;
        }

        private bool _isJob = false;
    }
}
