namespace HDialogsDataModels
{
    public partial class HN_PriceTableModel
    {
        /// <summary>
        /// Reads the glass table's price grid from the kernel: the column heads, then each row's
        /// name with its prices, one a column.
        /// </summary>
        private unsafe void FromNative()
        {
            int columnCount = Module1.GetPriceTableColumnCount(_pointerToNative);
            for (int column = 0; column < columnCount; column++)
                _columns.Add(Module1.GetPriceTableColumn(_pointerToNative, column));

            int rowCount = Module1.GetPriceTableRowCount(_pointerToNative);
            for (int row = 0; row < rowCount; row++)
            {
                var rowModel = new HN_PriceTableRowModel(Module1.GetPriceTableRowName(_pointerToNative, row));
                for (int column = 0; column < columnCount; column++)
                    rowModel.Cells.Add(Module1.GetPriceTableCell(_pointerToNative, row, column));
                _rows.Add(rowModel);
            }
        }
    }
}
