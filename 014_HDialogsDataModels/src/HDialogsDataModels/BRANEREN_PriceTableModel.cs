using System.Collections.Generic;
using HComp;

namespace HDialogsDataModels
{
    /*!BRANEREN_PriceTableModel - Interface for accessing the HN_PriceTableModel - the model for the price table*/
    public interface BRANEREN_PriceTableModel
    {
        /// <summary>
        /// Each row holds one Cells entry per column in Columns.
        /// </summary>
        List<int> Columns { get; set; }
        List<BRANEREN_PriceTableRowModel> Rows { get; set; }

        /// <summary>
        /// Rounds every value to the given number of decimals, for example 2 turns 12.3456 into
        /// 12.35.
        /// </summary>
        void RoundValuesTo(byte decimals);
    }
}
