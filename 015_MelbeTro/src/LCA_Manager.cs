/*
 * Reads an LCA workbook into nested dictionaries. ReadLcaFile loads the file and re-evaluates all
 * formulas. It then builds a parameter-to-unit map from the first sheet and runs CollectData on
 * sheet 0 and then sheet 1, the transport sheet. CollectData reads indicator names from row 1 and
 * version data from row 0. For each row from 3 with an id in column 0, it adds one entry of id,
 * indicator, parameter and value to _lcaData, and on non-transport sheets it also reads recycling
 * values. Results accumulate in fields and are never cleared, so a second ReadLcaFile on one
 * instance appends to _lcaData, and SetCodeWithUnit's Add throws on a repeated parameter.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace MelbeTro
{
    public class LCA_Manager
    {
        /// <summary>
        /// Holds one entry per id row over both sheets, each a dictionary with the id as its only
        /// key.
        /// </summary>
        private List<Dictionary<string, Dictionary<string, Dictionary<string, string>>>> _lcaData = new List<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>();
        private Dictionary<string, string> _unitDict = new Dictionary<string, string>();
        private Dictionary<string, string> _RecDict = new Dictionary<string, string>();
        /// <summary>
        /// Maps each id to its recycling parameters and values, filled by ReadRecyclingVariables.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _GabiWithRecDict = new Dictionary<string, Dictionary<string, string>>();
        private XSSFWorkbook _xssfwb;
        /// <summary>
        /// This field and the five after it hold the text of the cell being read; they are
        /// overwritten on every read.
        /// </summary>
        private string _sGabiId = "";
        private string _sValue = "";
        private string _sValueRec = "";
        private string _sParam = "";
        private string _sParamRec = "";
        private string _sUnit = "";
        /// <summary>
        /// Holds the indicator column being gathered; it is reset to 4 for each id row.
        /// </summary>
        private int _iIndicatorCellLocation = 0;
        private string _LcaVersion = "";
        private string _LcaDate = "";
        private string _LcaGabiServicePackVersion = "";
        public LCA_Manager(){}
        public List<Dictionary<string, Dictionary<string, Dictionary<string, string>>>> ReadLcaFile(string filePath)
        {
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                _xssfwb = new XSSFWorkbook(fileStream, false);
            }
            // Evaluating formulas first keeps the cached results current, and CheckCellContent
            // reads only those cached results.
            XSSFFormulaEvaluator.EvaluateAllFormulaCells(_xssfwb);
            ISheet sheet = _xssfwb.GetSheetAt(0);
            // The workbook needs at least two sheets; the second one is read as transport data.
            ISheet Transport = _xssfwb.GetSheetAt(1);
            SetCodeWithUnit(sheet);
            CollectData(sheet, false);
            CollectData(Transport, true);
            return _lcaData;
        }
        public void CollectData(ISheet sheet, bool istransport)
        {
            Dictionary<string, Dictionary<string, Dictionary<string, string>>> SingleGabiData = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            Dictionary<string, Dictionary<string, string>> GabiSingleData = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> GabiIndiDict = new Dictionary<string, string>();

            // Indicator columns run from 4 up to, but not including, row 1's LastCellNum.
            int iColumns = sheet.GetRow(1).LastCellNum;
            int iRows = sheet.LastRowNum;

            string[] dictIndicator = new string[iColumns];

            List<Dictionary<string, string>> returnList = new List<Dictionary<string, string>>();

            // second row is indicator: dictionary-keys
            IRow indicator = sheet.GetRow(1);
            for (int iColumn = 0; iColumn < iColumns; iColumn++)
            {
                ICell cell = indicator.GetCell(iColumn);
                dictIndicator[iColumn] = CheckCellContent(cell);
            }
            ReadLcaVersion(sheet);
            for (int iRow = 3; iRow <= iRows; iRow++)
            {
                // The working dictionaries are reused for every row. Copies are stored, so
                // clearing them doesn't touch data already added.
                SingleGabiData.Clear();
                GabiSingleData.Clear();
                GabiIndiDict.Clear();
                _iIndicatorCellLocation = 4;
                IRow oRow = sheet.GetRow(iRow);
                if (oRow != null)
                {
                    ICell cellGabi = oRow.GetCell(0);
                    if (cellGabi != null && cellGabi.CellType != CellType.Blank)
                    {
                        oRow.GetCell(iRow, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                        _sGabiId = CheckCellContent(cellGabi);

                        //Remove "" around a text id
                        if (_sGabiId.Length > 2 && cellGabi.CellType != CellType.Numeric && !(cellGabi.CellType == CellType.Formula && cellGabi.CachedFormulaResultType == CellType.Numeric))
                        {
                            _sGabiId = _sGabiId.Substring(1, _sGabiId.Length - 2); 
                        }
                        ReadRecyclingVariables(iRow, iRows, sheet, _sGabiId, istransport);

                        // Parameter rows are scanned down from the id row. At the first blank
                        // parameter or missing row, the values gathered for the current indicator
                        // column are stored, the next column is chosen, and the scan restarts at
                        // the id row. This goes on until every column from 4 on is done. The bound
                        // lets the scan reach the missing row past the end, so the last block of a
                        // sheet is stored too.
                        for (int i = iRow; i <= iRows + 1;)
                        {
                            var oSingleRow = sheet.GetRow(i);
                            if (oSingleRow != null)
                            {
                                oSingleRow.GetCell(i, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                                ICell cellParam = oSingleRow.GetCell(2);
                                ICell cellIndicator = oSingleRow.GetCell(_iIndicatorCellLocation);

                                _sParam = CheckCellContent(cellParam);
                                _sValue = CheckCellContent(cellIndicator);

                                if (cellParam != null && _sParam != "")
                                {
                                    // Add throws ArgumentException if a parameter name repeats
                                    // within one block.
                                    GabiIndiDict.Add(_sParam, _sValue);
                                    i++;
                                }
                                else
                                {
                                    if (_iIndicatorCellLocation < iColumns)
                                    {
                                        GabiSingleData.Add(dictIndicator[_iIndicatorCellLocation], new Dictionary<string, string>(GabiIndiDict));
                                        GabiIndiDict.Clear();
                                        _iIndicatorCellLocation += 1;
                                        // Restarting at the id row rescans the same parameter rows
                                        // for the next indicator column. With LastCellNum 7,
                                        // columns 4, 5 and 6 are stored, and the loop breaks once
                                        // the column reaches 7.
                                        i = iRow;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (_iIndicatorCellLocation < iColumns)
                                {
                                    GabiSingleData.Add(dictIndicator[_iIndicatorCellLocation], new Dictionary<string, string>(GabiIndiDict));
                                    GabiIndiDict.Clear();
                                    _iIndicatorCellLocation += 1;
                                    i = iRow;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // Each list entry wraps a single id. A repeated id gives a separate entry
                        // here, but ReadRecyclingVariables throws on it.
                        SingleGabiData.Add(_sGabiId, new Dictionary<string, Dictionary<string, string>>(GabiSingleData));
                        _lcaData.Add(new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(SingleGabiData));
                    }
                }
            }
        }
        /// <summary>
        /// Reads parameter names from column 2 and units from column 3, only in the fixed rows 3 to
        /// 30. A repeated parameter name throws ArgumentException.
        /// </summary>
        public void SetCodeWithUnit(ISheet sheet)
        {
            for (int iRow = 3; iRow <= 30; iRow++)
            {
                IRow oSingleRow = sheet.GetRow(iRow);
                if (oSingleRow != null)
                {
                    ICell cellParam = oSingleRow.GetCell(2);
                    ICell cellUnit = oSingleRow.GetCell(3);
                    _sParam = CheckCellContent(cellParam);
                    _sUnit = CheckCellContent(cellUnit);

                    if (cellParam != null && _sParam != "")
                    {
                        _unitDict.Add(_sParam, _sUnit);
                    }
                }
            }
        }
        public Dictionary<string, string> GetCodeWithUnit()
        {
            return _unitDict;
        }
        /// <summary>
        /// Reads cells 1, 3 and 5 of row 0. CollectData calls this for each sheet, so a transport
        /// sheet with a row 0 overwrites the values read from the first sheet.
        /// </summary>
        public void ReadLcaVersion(ISheet sheet)
        {
            IRow row = sheet.GetRow(0);
            if (row != null) {
                //version
                ICell version = row.GetCell(1);
                _LcaVersion = CheckCellContent(version);
                //date
                ICell date = row.GetCell(3);
                _LcaDate = CheckCellContent(date);
                //SP-Version
                ICell SPVersion = row.GetCell(5);
                _LcaGabiServicePackVersion = CheckCellContent(SPVersion);
            }
        }
        public string GetLcaVersion()
        {
            return _LcaVersion;
        }
        public string GetLcaDate()
        {
            return _LcaDate;
        }
        public string GetLcaGabiSPVersion()
        {
            return _LcaGabiServicePackVersion;
        }
        /// <summary>
        /// Does nothing for transport sheets. Otherwise it starts 29 rows below the id row, so an
        /// id at row 3 starts at row 32. It gathers column-2 parameters and column-4 values until
        /// the first blank parameter or missing row, then stores a copy under the id. If the start
        /// lies past rowCount + 1, nothing is stored for that id. A repeated id throws
        /// ArgumentException.
        /// </summary>
        private void ReadRecyclingVariables(int rowIndex, int rowCount, ISheet sheet, string gabi, bool transport)
        {
            if (transport) return;
            Dictionary<string, string> RecDict = new Dictionary<string, string>();
            rowIndex += 29; //Starting point
            for (int i = rowIndex; i <= rowCount + 1;)
            {
                IRow oSingleRow = sheet.GetRow(i);
                if (oSingleRow != null)
                {
                    oSingleRow.GetCell(i, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                    ICell cellParam = oSingleRow.GetCell(2);
                    ICell cellIndicator = oSingleRow.GetCell(4);
                    _sParamRec = CheckCellContent(cellParam);
                    _sValueRec = CheckCellContent(cellIndicator);

                    if (cellParam != null && _sParamRec != "")
                    {
                        _RecDict.Add(_sParamRec, _sValueRec);
                    }
                    else
                    {
                        _GabiWithRecDict.Add(gabi, new Dictionary<string, string>(_RecDict));
                        _RecDict.Clear();
                        return;
                    }
                    i++;
                }
                else
                {
                    _GabiWithRecDict.Add(gabi, new Dictionary<string, string>(_RecDict));
                    _RecDict.Clear();
                    return;
                }
            }
        }
        public Dictionary<string, Dictionary<string, string>> GetGabiRecDict()
        {
            return _GabiWithRecDict;
        }
        //Returns the Cell content as a string
        private string CheckCellContent(ICell cell)
        {
            string outputResult = "";
            if (cell != null)
            {
                if (cell.CellType == CellType.Numeric)
                {
                    outputResult = cell.NumericCellValue.ToString();
                }
                else if (cell.CellType == CellType.String)
                {
                    outputResult = cell.StringCellValue;
                }
                else if (cell.CellType == CellType.Blank)
                {
                    outputResult = "";
                }
                else if (cell.CellType == CellType.Formula)
                {
                    if (cell.CachedFormulaResultType == CellType.Numeric)
                    {
                        if (DateUtil.IsCellDateFormatted(cell))
                        {
                            outputResult = cell.DateCellValue.ToString();
                        }
                        else
                        {
                            outputResult = cell.NumericCellValue.ToString();
                        }                        
                    }
                    if (cell.CachedFormulaResultType == CellType.String)
                    {
                        outputResult = cell.StringCellValue.ToString();
                    }
                }
                else
                {
                    outputResult = cell.ToString();
                }
                return outputResult;
            }
            return "";
        }
    }
}
