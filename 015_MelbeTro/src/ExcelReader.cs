/*
 * Converts between .xlsx workbooks, read and written with NPOI, and in-memory tables of strings.
 * CreateExcelFile writes a list of string rows into a "Data" sheet. Row 0 is styled as a header,
 * rows 1 and 2 as name rows, and the rest as data, with a per-column number format that
 * initColumnStyle derives from the data text. ParseExcelFile and ParseFile read the first sheet
 * back, as string lists or as dictionaries keyed by the row-0 headers; both return an empty list
 * when IsFileLocked reports the file can't be opened exclusively. CreateEXFile writes header rows,
 * then one row per dictionary, in the column order of the first header row.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows.Forms;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace MelbeTro
{
    public class ExcelReader
    {
        public enum Type : ushort
        {
            Text,
            Number,
        }
        /// <summary>
        /// Opens the file for reading with FileShare.None. Any IOException is shown in a warning
        /// box and gives true; this covers a file held open elsewhere and, as FileNotFoundException
        /// derives from IOException, a missing file. Exceptions outside IOException, such as
        /// UnauthorizedAccessException, are not caught and reach the caller.
        /// </summary>
        static public bool IsFileLocked(string FilePath)
        {
            try
            {
                using (FileStream inputStream = File.Open(FilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    inputStream.Close();
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns one style per column counted in row beginRowData - 1, so beginRowData must be at
        /// least 1. An entry is non-null only if every data cell from row beginRowData on holds
        /// nothing but digits and '.'. The format then has as many decimals as the longest fraction
        /// seen. For example, "3.5" and "12.25" give 2 and the format "0.00". Empty cells and cells
        /// past the end of a short row keep the column numeric, and a column with no data rows gets
        /// "0".
        /// </summary>
        static List<ICellStyle> initColumnStyle(List<List<string>> Rows, int beginRowData, XSSFWorkbook wb)
        {
            List<ICellStyle> columnStyles = new List<ICellStyle>();
            IDataFormat dataFormatCustom = wb.CreateDataFormat();
            IFont fontBold = wb.CreateFont();
            fontBold.IsBold = true;
            int maxColumn = Rows[beginRowData - 1].Count;
            for (int col = 0; col < maxColumn; col++)
            {
                int maxDecimals = 0;
                bool isNumbers = true;
                for (int r = beginRowData; r < Rows.Count && isNumbers; r++)
                {
                    int numDecimals = 0;
                    if (col < Rows[r].Count)
                    {
                        string val = Rows[r][col];
                        val.Trim();
                        bool hasPoint = false;
                        // The scan stops at the first non-digit, non-point character, such as '-',
                        // ',' or a space. Every digit after the first point counts as a decimal.
                        for (int i = 0; i < val.Length && isNumbers; i++)
                        {
                            char c = val[i];
                            if (c == '0' || c == '1' || c == '2' || c == '3' || c == '4' || c == '5' || c == '6' || c == '7' || c == '8' || c == '9')
                            {
                                if (hasPoint)
                                {
                                    numDecimals++;
                                }
                            }
                            else if (c == '.')
                            {
                                hasPoint = true;
                            }
                            else
                            {
                                isNumbers = false;
                                // Negative values keep the check below from raising maxDecimals
                                // again, and they leave this column's style null.
                                maxDecimals = -1;
                                numDecimals = -1;
                            }
                        }
                    }
                    if (isNumbers && numDecimals > maxDecimals)
                    {
                        maxDecimals = numDecimals;
                    }
                }
                ICellStyle dataStyle = null;
                if (maxDecimals >= 0)
                {
                    dataStyle = wb.CreateCellStyle();
                    dataStyle.BorderBottom = BorderStyle.Thin;
                    dataStyle.BorderTop = BorderStyle.Thin;
                    dataStyle.BorderLeft = BorderStyle.Medium;
                    dataStyle.BorderRight = BorderStyle.Medium;
                    dataStyle.VerticalAlignment = VerticalAlignment.Center;
                    dataStyle.Alignment = HorizontalAlignment.Right;

                    // The format is built from maxDecimals. 0 gives "0" and 3 gives "0.000".
                    string custFormat = "0";
                    if (maxDecimals > 0)
                    {
                        custFormat += ".";
                        for (int i = 0; i < maxDecimals; i++)
                        {
                            custFormat += "0";
                        }
                    }
                    dataStyle.DataFormat = dataFormatCustom.GetFormat(custFormat);
                }
                // The null entry is kept so that list positions stay equal to column indexes.
                columnStyles.Add(dataStyle);
            }
            return columnStyles;
        }
        /// <summary>
        /// Creates or overwrites filePath and returns true once the workbook is written. Any
        /// exception escaping the body gives false. fileOpenSuccess separates the two failures:
        /// false means the file stream could not be created, true means the failure came later
        /// while writing.
        /// </summary>
        static public bool CreateExcelFile(string filePath, List<List<string>> Rows, int beginRowData, out bool fileOpenSuccess)
        {
            fileOpenSuccess = false;
            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    fileOpenSuccess = true;
                    XSSFWorkbook wb = new XSSFWorkbook();
                    ISheet cCheetData = wb.CreateSheet("Data");
                    // Freezes the first column and the top beginRowData rows, so labels and
                    // headers stay visible while scrolling.
                    cCheetData.CreateFreezePane(1, beginRowData, 1, beginRowData);

                    IFont fontBold = wb.CreateFont();
                    fontBold.IsBold = true;
                    ICellStyle dataStyle = wb.CreateCellStyle();
                    dataStyle.BorderBottom = BorderStyle.Thin;
                    dataStyle.BorderTop = BorderStyle.Thin;
                    dataStyle.BorderLeft = BorderStyle.Medium;
                    dataStyle.BorderRight = BorderStyle.Medium;
                    dataStyle.VerticalAlignment = VerticalAlignment.Center;
                    dataStyle.Alignment = HorizontalAlignment.Left;

                    ICellStyle dataStyleWithNameAndBold = wb.CreateCellStyle();
                    dataStyleWithNameAndBold.CloneStyleFrom(dataStyle);
                    dataStyleWithNameAndBold.SetFont(fontBold);

                    ICellStyle headerBgStyle = wb.CreateCellStyle();
                    headerBgStyle.BorderBottom = BorderStyle.Medium;
                    headerBgStyle.BorderTop = BorderStyle.Medium;
                    headerBgStyle.BorderLeft = BorderStyle.Medium;
                    headerBgStyle.BorderRight = BorderStyle.Medium;
                    headerBgStyle.FillForegroundColor = IndexedColors.Grey40Percent.Index;
                    headerBgStyle.FillPattern = FillPattern.SolidForeground;
                    headerBgStyle.Alignment = HorizontalAlignment.Center;
                    headerBgStyle.VerticalAlignment = VerticalAlignment.Center;
                    headerBgStyle.SetFont(fontBold);

                    ICellStyle nameStyle = wb.CreateCellStyle();
                    nameStyle.BorderBottom = BorderStyle.None;
                    nameStyle.BorderTop = BorderStyle.None;
                    nameStyle.BorderLeft = BorderStyle.Medium;
                    nameStyle.BorderRight = BorderStyle.Medium;
                    nameStyle.FillForegroundColor = IndexedColors.Grey25Percent.Index;
                    nameStyle.FillPattern = FillPattern.SolidForeground;
                    nameStyle.Alignment = HorizontalAlignment.Center;
                    nameStyle.VerticalAlignment = VerticalAlignment.Center;

                    ICellStyle nameStyleWithBold = wb.CreateCellStyle();
                    nameStyleWithBold.CloneStyleFrom(nameStyle);
                    nameStyleWithBold.SetFont(fontBold);

                    // Styles are computed before any cell is written, because the per-row loop
                    // reads them by column index.
                    List<ICellStyle> columnStyles = initColumnStyle(Rows, beginRowData, wb);

                    // Holds the highest column index met in any row; it sets the right edge of the
                    // border regions drawn below.
                    int maxColumn = 0;
                    List<int> maxLenghtForColumns = new List<int>();
                    for (int i = 0; i < Rows[beginRowData - 1].Count; i++)
                    {
                        maxLenghtForColumns.Add(0);
                    }
                    for (int r = 0; r < Rows.Count; r++)
                    {
                        IRow cRow = cCheetData.CreateRow(r);
                        for (int c = 0; c < Rows[r].Count; c++)
                        {
                            if (c > maxColumn)
                            {
                                maxColumn = c;
                            }
                            ICell cellData = cRow.CreateCell(c);
                            string cValue = Rows[r][c];
                            bool isNumber = false;
                            double fValue = 0;
                            // Rows 0, 1 and 2 are styled by fixed position, whatever beginRowData
                            // is. From row 3 on, a column with a numeric style gets it, and the
                            // rest fall back to the text styles, bold in column 0.
                            if (r == 0)
                            {
                                cellData.CellStyle = headerBgStyle;
                            }
                            else if (r == 1 || r == 2)
                            {
                                if (c == 0)
                                {
                                    cellData.CellStyle = nameStyleWithBold;
                                }
                                else
                                {
                                    cellData.CellStyle = nameStyle;
                                }
                            }
                            else if (columnStyles[c] != null)
                            {
                                // With only AllowDecimalPoint and the invariant culture, "12.5"
                                // parses but "-1", "1,000" and "" do not. Such values are written
                                // as strings even in a numerically styled column.
                                isNumber = double.TryParse(cValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture.NumberFormat, out fValue);
                                cellData.CellStyle = columnStyles[c];
                            }
                            else
                            {
                                if (c == 0) // Data label
                                {
                                    cellData.CellStyle = dataStyleWithNameAndBold;
                                }
                                else
                                {
                                    cellData.CellStyle = dataStyle;
                                }

                            }
                            // An ArgumentException while setting a value is shown in an error box,
                            // and the loop goes on with the next cell. Any other exception is
                            // rethrown and ends in the outer catch, which returns false.
                            try
                            {
                                if (isNumber)
                                {
                                    cellData.SetCellType(CellType.Numeric);
                                    cellData.SetCellValue(fValue);
                                }
                                else
                                {
                                    cellData.SetCellType(CellType.String);
                                    cellData.SetCellValue(cValue);
                                }

                            }
                            catch (ArgumentException e)
                            {
                                string messageString = Kernel.dotnet.Translation.Translation.Get("EXCEL_VALIDATION", 5, "__Error with data : \"{0}\", at field \"{1}\". Exception: {2}");
                                // The message names the row's first cell and the column's entry in
                                // row 2.
                                string message = String.Format(messageString, Rows[r][0], Rows[2][c], e.Message);
                                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                            // Only rows from beginRowData on count toward width, so long header or
                            // name text doesn't widen a column.
                            int iContentLength = Rows[r][c].Length;
                            if (iContentLength > maxLenghtForColumns[c] &&
                                r >= beginRowData) // only count for data in data-section
                            {
                                maxLenghtForColumns[c] = iContentLength;
                            }
                        }
                    }
                    // Top and bottom border on header
                    CellRangeAddress cell = new CellRangeAddress(0, 0, 0, 1);
                    RegionUtil.SetBorderTop(BorderStyle.Medium, cell, cCheetData);
                    RegionUtil.SetBorderBottom(BorderStyle.Medium, cell, cCheetData);

                    // Top border and Bottom on header
                    cell = new CellRangeAddress(1, 2, 0, maxColumn);
                    RegionUtil.SetBorderTop(BorderStyle.Medium, cell, cCheetData);
                    RegionUtil.SetBorderBottom(BorderStyle.Medium, cell, cCheetData);

                    // Top and bottom border on data
                    if (Rows.Count > beginRowData)
                    {
                        // The data region runs from sheet row 3 to the last written row. It is
                        // drawn only when rows exist past beginRowData.
                        cell = new CellRangeAddress(3, cCheetData.LastRowNum, 0, maxColumn);
                        RegionUtil.SetBorderTop(BorderStyle.Medium, cell, cCheetData);
                        RegionUtil.SetBorderBottom(BorderStyle.Medium, cell, cCheetData);
                    }

                    for (int i = 0; i < maxLenghtForColumns.Count; i++)
                    {
                        // Column widths are in 1/256ths of a character, with 3 characters of
                        // padding. A longest entry of 10 characters gives 13 * 256 = 3328. The cap
                        // of 65280 is 255 * 256, Excel's 255-character maximum.
                        int width = (maxLenghtForColumns[i] + 3) * 256;
                        if (width > 65280)
                        {
                            width = 65280;
                        }
                        cCheetData.SetColumnWidth(i, width);
                    }
                    wb.Write(stream, false);
                    stream.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every present row of the first sheet as a list of strings. Each row has exactly
        /// as many entries as row 1's LastCellNum, which is one past its last cell index, so row 1
        /// must exist. Missing rows are skipped rather than added empty, so list positions can
        /// differ from sheet row numbers.
        /// </summary>
        static public List<List<string>> ParseExcelFile(String filePath, bool setPointAsSeparator = false)
        {
            if (IsFileLocked(filePath))
            {
                return new List<List<string>>(); // return empty list
            }

            XSSFWorkbook wb;
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                wb = new XSSFWorkbook(fileStream, false);
            }
            ISheet cCheetData = wb.GetSheetAt(0);
            int iColumns = cCheetData.GetRow(1).LastCellNum;
            int iRows = cCheetData.LastRowNum;

            List<List<string>> returnList = new List<List<string>>();

            for (int iRow = 0; iRow <= iRows; iRow++)
            {
                IRow oRow = cCheetData.GetRow(iRow);
                if (oRow != null)
                {
                    List<string> row = new List<string>();
                    for (int iColumn = 0; iColumn < iColumns; iColumn++)
                    {
                        // Fills a missing cell with a blank one. Once columns 0 to iColumn all
                        // exist, position iColumn in the row's cell list is column iColumn.
                        oRow.GetCell(iColumn, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                        ICell cell = oRow.Cells[iColumn];
                        // A formula cell is read by its cached result type, so its last computed
                        // value is returned, not the formula text.
                        CellType cellType = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                        if (cellType == CellType.Numeric)
                        {
                            // ToString uses the current culture, which may give "3,5". Replacing
                            // ',' with '.' makes it "3.5" everywhere.
                            string s = cell.NumericCellValue.ToString();
                            s = s.Replace(',', '.');
                            row.Add(s);
                        }
                        else if (cellType == CellType.Boolean)
                        {
                            row.Add(cell.BooleanCellValue ? "TRUE" : "FALSE");
                        }
                        else
                        {
                            // StringCellValue on a formula cell with an error result can throw.
                            row.Add(cell.StringCellValue);
                        }
                    }
                    returnList.Add(row);
                }
            }
            return returnList;
        }
        /// <summary>
        /// Turns each present row after row 0 into a dictionary keyed by the row-0 header texts.
        /// The column count comes from row 0's LastCellNum. Header texts must be distinct, since
        /// Add throws ArgumentException on a repeated key, and blank headers count as repeats of
        /// each other. setPointAsSeparator controls numeric text: true uses the invariant culture,
        /// so 2.5 becomes "2.5"; false uses the current culture, which may give "2,5".
        /// </summary>
        static public List<Dictionary<string, string>> ParseFile(String filePath, bool setPointAsSeparator = false)
        {
            if (IsFileLocked(filePath))
            {
                return new List<Dictionary<string, string>>(); // return empty list
            }
            XSSFWorkbook wb; // only support XSSF, not HSSF
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                wb = new XSSFWorkbook(fileStream, false);
            }
            ISheet sheet = wb.GetSheetAt(0);
            int iColumns = sheet.GetRow(0).LastCellNum;
            int iRows = sheet.LastRowNum;

            string[] dictHeaders = new string[iColumns];
            List<Dictionary<string, string>> returnList = new List<Dictionary<string, string>>();

            // first row is headers: dictionary-keys
            IRow headers = sheet.GetRow(0);
            for (int iColumn = 0; iColumn < iColumns; iColumn++)
            {
                // A missing cell in row 0 is read as a blank header.
                ICell cell = headers.GetCell(iColumn, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                // Numeric headers become their number text, such as "2025" for 2025. Blank and
                // text headers are read as strings.
                if (cell.CellType == CellType.Numeric)
                {
                    dictHeaders[iColumn] = cell.NumericCellValue.ToString();
                }
                else
                {
                    dictHeaders[iColumn] = cell.StringCellValue;
                }
            }

            // loop all that are not header rows
            for (int iRow = 1; iRow <= iRows; iRow++)
            {
                IRow oRow = sheet.GetRow(iRow);
                if (oRow != null)
                {
                    Dictionary<string, string> values = new Dictionary<string, string>();
                    for (int iColumn = 0; iColumn < iColumns; iColumn++)
                    {
                        oRow.GetCell(iColumn, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                        ICell cell = oRow.Cells[iColumn];
                        if (cell != null)
                        {
                            CellType cellType = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                            if (cellType == CellType.Numeric)
                            {
                                double cVal = cell.NumericCellValue;
                                string cVal2;
                                if(setPointAsSeparator)
                                {
                                    cVal2 = cVal.ToString(CultureInfo.InvariantCulture.NumberFormat);
                                } else
                                {
                                    cVal2 = cVal.ToString();
                                }
                                values.Add(dictHeaders[iColumn], cVal2);
                            }
                            else if (cellType == CellType.Boolean)
                            {
                                values.Add(dictHeaders[iColumn], cell.BooleanCellValue ? "TRUE" : "FALSE");
                            }
                            else
                            {
                                values.Add(dictHeaders[iColumn], cell.StringCellValue);
                            }
                        }
                    }
                    returnList.Add(values);
                }
            }
            return returnList;
        }
        /// <summary>
        /// Writes each Headers row as is from row 0 down, then one row per dictionary below them.
        /// Column i takes the value stored under the key Headers[0][i], so the first header row
        /// sets both the column order and the lookup keys, and it must exist when Rows is
        /// non-empty. A missing key gives an empty string cell. Any exception gives false.
        /// </summary>
        static public bool CreateEXFile(string filePath, List<Dictionary<string, string>> Rows,
                                        List<List<string>> Headers)
        {
            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    XSSFWorkbook wb = new XSSFWorkbook();
                    ISheet cCheetData = wb.CreateSheet("Sheet1");
                    ICreationHelper cH = wb.GetCreationHelper();

                    int currentRow = 0;
                    int currentColumn = 0;
                    //Headers
                    for (int i = 0; i < Headers.Count; i++)
                    {
                        IRow cRow = cCheetData.CreateRow(i);
                        for (int j = 0; j < Headers[i].Count; j++)
                        {
                            cRow.CreateCell(j).SetCellValue(Headers[i][j]);
                        }
                        currentRow++;
                    }

                    //Data
                    foreach (Dictionary<string, string> row in Rows)
                    {
                        IRow cRow = cCheetData.CreateRow(currentRow);
                        for (int i = 0; i < Headers[0].Count; i++)
                        {

                            if (row.ContainsKey(Headers[0][i]))
                            {
                                ICell cell = cRow.CreateCell(currentColumn);
                                double v;
                                string strVal = row[Headers[0][i]];
                                // The same parse rule as in CreateExcelFile applies: only unsigned
                                // values with an optional decimal point, such as "4.75", become
                                // numeric cells.
                                if (double.TryParse(strVal, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture.NumberFormat, out v))
                                {
                                    cell.SetCellValue(v);
                                }
                                else
                                {
                                    cell.SetCellValue(strVal);

                                }

                            }
                            else
                            {
                                cRow.CreateCell(currentColumn).SetCellValue("");
                            }
                            currentColumn++;
                        }
                        // The column counter restarts for each data row, so every row begins at
                        // column 0.
                        currentColumn = 0;
                        currentRow++;
                    }
                    wb.Write(stream, false);
                    stream.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
