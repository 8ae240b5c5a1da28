/*
 * One price table row, with an integer name and a list of double cell values that starts empty.
 */
using System;
using System.Collections.Generic;
using HDialogsDataModels;

namespace HDialogsDataModels
{
    public class HN_PriceTableRowModel : BRANEREN_PriceTableRowModel
    {
        private List<Double> _cells = null;
        public virtual List<Double> Cells
        {
            get
            {
                return _cells;
            }
            set
            {
                _cells = value;
            }
        }

        private Int32 _rowName = 0;
        public virtual Int32 RowName
        {
            get
            {
                return _rowName;
            }
            set
            {
                _rowName = value;
            }
        }

        public HN_PriceTableRowModel(Int32 rowName)
        {
            // Cells starts as an empty list rather than null, so callers can add values at once.
            _cells = new List<double>();
            _rowName = rowName;
        }
    }
}
