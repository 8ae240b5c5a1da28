/*
 * Holds a price table tied to a native glass table pointer, as a list of integer columns and a
 * list of rows. The constructor keeps the pointer, creates both lists empty and then calls
 * FromNative. RoundValuesTo later rounds every row's cells in place.
 */
using System;
using System.Collections.Generic;
using HDialogsDataModels;

namespace HDialogsDataModels
{
    public partial class HN_PriceTableModel : BRANEREN_PriceTableModel
    {
        private List<Int32> _columns = null;
        public virtual List<Int32> Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }

        private List<BRANEREN_PriceTableRowModel> _rows = null;
        public virtual List<BRANEREN_PriceTableRowModel> Rows
        {
            get
            {
                return _rows;
            }
            set
            {
                _rows = value;
            }
        }

        private unsafe HM_GlassTable* _pointerToNative = null;

        public unsafe HN_PriceTableModel(HM_GlassTable * pointerToNative)
        {
            _pointerToNative = pointerToNative;
            // Both lists exist before FromNative is called, so neither is null during that call.
            _columns = new List<Int32>();
            _rows = new List<BRANEREN_PriceTableRowModel>();
            FromNative();
        }
        public virtual void RoundValuesTo(Byte decimals)
        {
            foreach (var row in _rows)
            {
                // An index loop is used because assigning through a List indexer inside a foreach
                // over that list would invalidate the enumerator.
                for (Int32 i = 0; i < row.Cells.Count; i++)
                {
                    // Math.Round rounds halfway values to even by default, so 2.5 at 0 decimals
                    // becomes 2.
                    row.Cells[i] = Math.Round(row.Cells[i], decimals);
                }
            }
        }
    }
}
