/*
 * Turns a native price column list into an ADO.NET DataSet and holds the palette dictionary shown
 * alongside it. The constructor sets the palette list first, then FromNative builds a table named
 * priceTable with a paletteID column followed by one column per native column header, and one row
 * per native row. The helpers for the reverse direction read a DataTable: columns other than
 * palette, paletteID and artID have their names parsed as numeric identifiers and registered on
 * the native list, and each row is passed to per-row methods. Disposal releases nothing native.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace HDialogsDataModels 
{
	unsafe public partial class HN_PalettePriceModel:BRANEREN_PalettePriceModel, IDisposable
	{  
		private PropertyChangedEventHandler PropertyChangedEvent;
	  
		
	//managed Constructors
	   
		public HN_PalettePriceModel(H_PriceColumnList* priceColumnList)
		{	


			InitPaletteList();

			FromNative(priceColumnList);
		}

		private void InitPaletteList()
		{
			Dictionary<string, string> palettes = CreatePaletteListForCurrentUser();

			// A null result becomes an empty dictionary, so after construction GetPaletteList
			// returns an empty dictionary rather than null.
			if(palettes != null)
			{
				_paletteList = palettes;
				return;
			}

			_paletteList = new Dictionary<string, string>();
		}
		
	   
	 


	   private Dictionary<string, string> _paletteList;
	   private DataSet _pricesDataSet;

	   private void PriceTableAddUnitColumn(DataTable dstPriceTable, String s)
	   {
		   // An existing column of the same name is kept, so a repeated native header yields a
		   // single column. New columns are untyped and default to the text 0.000000 for rows that
		   // set no value.
		   if(dstPriceTable.Columns.Contains(s))
			   return;

		   DataColumn priceColumn = new DataColumn(s);

		   priceColumn.DefaultValue = "0.000000";

		   dstPriceTable.Columns.Add(priceColumn);
	   }

	   private void AddPackageUnitColumns(DataTable dstPriceTable,H_PriceColumnList* pPriceTable)
	   {
		   uint columnIndex =0;
		   // The native column count is re-read on every pass. Each header value is converted to a
		   // string and used as the column name; for example, a header 12 becomes the column "12".
		   while(columnIndex < HModelManageDialogNative.swig.alkr(pPriceTable))
		   {
			   System.String columnHeader = System.Convert.ToString(HModelManageDialogNative.swig.alkq(pPriceTable,columnIndex));
			   PriceTableAddUnitColumn(dstPriceTable, columnHeader);

			   columnIndex++;
		   }
	   }

	   private DataRow CreatePriceDataRow(DataTable dstPriceTable,H_PriceColumnList* pPriceTable, Int32 iRow)
	   {
		   DataRow tableRow = dstPriceTable.NewRow();

		   // The palette id comes from native column 0 of this row. Each price is stored under its
		   // header's string form, which matches the names AddPackageUnitColumns created.
		   tableRow["paletteID"] = GetPaletteId(HModelManageDialogNative.swig.alkv(pPriceTable,0,(uint) iRow));

		   uint columnIndex =0;
		   while(columnIndex < HModelManageDialogNative.swig.alkr(pPriceTable))
		   {
			   System.String colmunHeader;

               colmunHeader = HModelManageDialogNative.swig.alkq(pPriceTable, columnIndex).ToString();
			   
               double price = GetTablePrice(pPriceTable, iRow, (int)columnIndex);
			   tableRow[colmunHeader] = price;


			   columnIndex++;
		   }


		   return tableRow;
	   }


	   [return: MarshalAs(UnmanagedType.U1)]
	   private bool IsPriceTableRowValid(DataRow Row)
	   {
		   // Deleted rows have to be rejected before any field is read, because indexing a deleted
		   // DataRow throws DeletedRowInaccessibleException.
		   if(Row.RowState == DataRowState.Deleted)
			   return false;

		   if(Row["paletteID"] == DBNull.Value)
			   return false;

		   return true;
	   }

	   [return: MarshalAs(UnmanagedType.U1)]
	   private bool IsPackageUnitColumn(DataColumn PriceTableColumn)
	   {
		   // Only these three names are excluded. Every other column name counts as a package unit
		   // and is later passed to Convert.ToUInt32, so any additional column needs a numeric
		   // name.
		   if(PriceTableColumn.ColumnName == "palette")
           {
               return false;
           }
		   if(PriceTableColumn.ColumnName == "paletteID")
			   return false;

           if (PriceTableColumn.ColumnName == "artID")
               return false;

		   return true;
	   }

	   private void CreatePriceTableColumns(DataTable srcPriceTable, H_PriceColumnList* pPriceTable)
	   {
		   for(int columnPos = 0; columnPos < srcPriceTable.Columns.Count; columnPos++)
		   {
			   if(IsPackageUnitColumn(srcPriceTable.Columns[columnPos]) == true)
			   {
				   // The column name carries the unit identifier as text. For example, column "12"
				   // registers identifier 12 on the native list together with NoError().
				   uint colunmIdentifier = System.Convert.ToUInt32(srcPriceTable.Columns[columnPos].ColumnName);

				   HModelManageDialogNative.swig.alkp(pPriceTable, colunmIdentifier, HModelManageDialogNative.swig.NoError());
			   }
		   }
	   }

	   private void CreatePriceTableRows(DataTable srcPriceTable, H_PriceColumnList* pPriceTable)
	   {
		   for(int rowPos = 0; rowPos < srcPriceTable.Rows.Count; rowPos++)
		   {
			   CreatePriceTableRow(srcPriceTable, pPriceTable, rowPos);
		   }
	   }

	   private void SetPricesInPriceTableRows(DataTable srcPriceTable, H_PriceColumnList* pPriceTable, DbIdHandle* currency)
	   {
		   for(int rowPos = 0 ; rowPos < srcPriceTable.Rows.Count; rowPos++)
		   {
			   SetPricesInPriceTableRow(srcPriceTable, pPriceTable, rowPos, currency);
		   }
	   }
	   

	   unsafe public void FromNative(H_PriceColumnList* priceColumnList)
	   {
		   DataTable priceTable;
           // Each call replaces the previous DataSet, so a reference obtained earlier from
           // PriceTableData no longer reflects this model.
           this._pricesDataSet = new DataSet();
           priceTable = this._pricesDataSet.Tables.Add("priceTable");
		   priceTable.Columns.Add("paletteID");

		   AddPackageUnitColumns(priceTable, priceColumnList);

		   uint rowIndex =0;
		   // The row count is re-read from the native list on each pass. An empty list leaves a
		   // table that has columns but no rows.
		   while(rowIndex <  HModelManageDialogNative.swig.alkw(priceColumnList))
		   {
			   priceTable.Rows.Add(CreatePriceDataRow(priceTable, priceColumnList, (int)rowIndex));

			   rowIndex++;
		   }

	   }

	   //Properties

	   public virtual Dictionary<string, string> GetPaletteList()
	   {
		   return _paletteList;
	   }

	   public virtual DataSet PriceTableData
	   {
		   get {return _pricesDataSet;}
		   set {_pricesDataSet = value;}
	   }

	   unsafe public virtual event PropertyChangedEventHandler PropertyChanged
	   {
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   add
		   {
				// Synchronized add and remove lock on the instance, so concurrent subscriptions
				// cannot overwrite each other's combined delegate.
				PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value);
		   }
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   remove
		   {
				PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value);
		   }
	   }

	   [SpecialName]
	   protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
	   {
		   // Copying the delegate to a local first keeps a concurrent unsubscribe from clearing it
		   // between the null check and the call.
		   PropertyChangedEventHandler eventHandler = PropertyChangedEvent;
		   if(eventHandler != null)
		   {
			   eventHandler(value0, value1);
			   return;
		   }
		   
		   return;
	   }
	   protected void OnPropertyChanged(String propertyName)
	   {
		   raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	   }


	   [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, this goes through IDisposable.Dispose, which calls
            // Dispose(true) and suppresses finalization. Both paths reach the empty cleanup
            // method.
            if (!disposing)
            {
                Dispose_ThrowsException();
            }
            else
            {
                Dispose_CleansUpUnmanaged();
            }
        }

        private void Dispose_ThrowsException()
        {
            ((IDisposable)this).Dispose();
        }

        private void Dispose_CleansUpUnmanaged()
        {
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

	}

}
