/*
 * Supplies extra columns for an order picker grid. UpdateDataObject fills each row with the
 * order's creation date and its supplier address name and code. The other methods tune the
 * DataGridView's sizing, scrolling and header layout. AddColumn pairs a bound grid column with a
 * DataTable column of the same name, which is how a row field reaches a cell. CanAddItemToList
 * accepts every item, and FocusOnSearchBox keeps focus off the search box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velranex;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Velranex
{
	/// <summary>
	/// Provider to Show the Orderdate, the Supplier name and the Supplier code
	/// </summary>
	// Step 4 - Provider for additionalColumn in picker - implement the interface
	public class HN_OrderPickerColumnProvider : BRANEREN_AdditionalPickerColumnProvider
	{
		/// <summary>
		/// The grid column finds its value because its DataPropertyName matches the DataTable
		/// column name, so both use name. The grid column's own name gets a "Column" suffix.
		/// </summary>
		private void AddColumn(DataGridView dataGridView, DataTable Table, string name, Type dataType, HN_Translation translation, int translationId)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();

			column.DataPropertyName = name;
			column.HeaderText = name;
			column.Name = name + "Column";
			column.ReadOnly = true;
			column.SortMode = DataGridViewColumnSortMode.Programmatic;
			column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			column.Width = 50;

			DataColumn dColumn = new DataColumn();
			dColumn.ColumnName = name;
			dColumn.DataType = dataType;
			Table.Columns.Add(dColumn);

			dataGridView.Columns.Add(column);

			translation.Translate(column, translationId);
		}

		public virtual void AppendTranslatedColumnsTo(DataGridView dataGridView, DataTable Table)
		{
			// Every existing column sizes to all its cells with an equal fill weight; this method
			// adds no column.
			for (int i = 0; i < dataGridView.Columns.Count; i++)
			{
				dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				dataGridView.Columns[i].FillWeight = 100;
			}

			dataGridView.ScrollBars = ScrollBars.Both;
			dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			// With wrapping off, a long header widens its column instead of growing taller. The
			// right padding keeps space beside the header text.
			dataGridView.ColumnHeadersDefaultCellStyle.Padding = new Padding() { Right = 15 };
		}

		public virtual void UpdateDataObject(DataRow aDataRow, HN_EditedObject SelectedObject)
		{
			HN_Translation  translation =  new HN_Translation("WU_LSTJOB");

		    HN_Order selectedOrder = SelectedObject as HN_Order;
            
            // The row must already have Created, Addr_Name and Addr_dbid columns. The supplier
            // code is read from the order's SupplierAddress object.
            aDataRow["Created"] = selectedOrder.CreationDate;
            aDataRow["Addr_Name"] = selectedOrder.SupplierAddressName;
            aDataRow["Addr_dbid"] = selectedOrder.SupplierAddress.Code;

            {
                IDisposable disposableTranslation = translation;
                if (disposableTranslation != null)
                    disposableTranslation.Dispose();
            }

        }

		public virtual void ResizeColumnsToContent(DataGridView dataGridView, int indexOfDescriptionColumn)
		{
            // Set the resizing type of the data grid and add the logic.
			dataGridView.SuspendLayout();

			// All columns first size to the rows on screen. Then the description column switches
			// to Fill and takes the leftover width, so indexOfDescriptionColumn must be a valid
			// index. Suspending layout makes this a single relayout.
			dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
			dataGridView.Columns[indexOfDescriptionColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			
			dataGridView.ResumeLayout();
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CanAddItemToList(HN_EditedObject fCurrentData)
		{
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool FocusOnSearchBox()
		{
			return false;
		}
    }
}
