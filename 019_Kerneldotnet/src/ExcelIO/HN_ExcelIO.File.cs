using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MelbeTro;

namespace Kernel.dotnet.ExcelIO
{
    public partial class HN_ExcelIO
    {
        /// <summary>
        /// Writes the rows that the native Excel export holds (the header row, the two name rows,
        /// then the data) into an Excel file; true when the file was written.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateExcelFile(H_ExcelIO* excelIO, string filePath)
        {
            var rows = new List<List<string>>();
            int count = Module1.ExcelIO_RowCount(excelIO);
            for (int r = 0; r < count; r++)
            {
                var row = new List<string>();
                int cells = Module1.ExcelIO_CellCount(excelIO, r);
                for (int c = 0; c < cells; c++)
                    row.Add(Marshal.PtrToStringAnsi((IntPtr)Module1.ExcelIO_CellText(excelIO, r, c)) ?? "");
                rows.Add(row);
            }
            bool fileOpened;
            return ExcelReader.CreateExcelFile(filePath, rows, 3, out fileOpened);
        }
    }
}
