/*
 * Declares one price table row: an integer name and its cell values.
 */
using System.Collections.Generic;

namespace HDialogsDataModels
{
    public interface BRANEREN_PriceTableRowModel
    {
        int RowName { get; set; }
        List<double> Cells { get; set; }
    }
}
