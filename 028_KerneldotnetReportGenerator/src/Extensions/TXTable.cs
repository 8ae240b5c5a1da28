/*
 * Table helpers that use 1-based row and column indexes: row selection, cursor placement, an ID
 * lookup and a width total.
 */
using TXTextControl;
using Kernel.dotnet.ReportGenerator;

namespace Kernel.dotnet.ReportGenerator.Extensions
{
    public static class TXTable
    {
        public static void SelectRow(this Table table, int row)
        {
            table.Select(row, 1, row, table.Columns.Count);
        }

        public static void SetCursor(this Table table, ReportControl textControl, int row, int column = 1)
        {
            // Start - 1 places the cursor just before the cell's text, outside any text field.
            textControl.InputPosition = new InputPosition(table.Cells.GetItem(row, column).Start - 1, TextFieldPosition.OutsideTextField);
        }

        public static int GetID(this Table table)
        {
            if (table.ID != 0)
            {
                return table.ID;
            }

            // With no table ID, the top-left cell's name is read as the ID: empty gives 0, and a
            // non-numeric name makes int.Parse throw.
            string id = table.Cells.GetItem(1, 1).Name;
            if (string.IsNullOrEmpty(id))
            {
                return 0;
            }

            return int.Parse(id);
        }

        public static int GetWidth(this Table table)
        {
            int width = 0;
            for (int index = 1; index <= table.Columns.Count; ++index)
            {
                // Only the first row's cell widths are summed.
                width += table.Cells.GetItem(1, index).Width;
            }
            return width;
        }
    }
}
