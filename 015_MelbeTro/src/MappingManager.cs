/*
 * Loads a mapping workbook with NPOI and turns its first two sheets into string dictionaries.
 * ReadMappingFile opens the file and calls ReadMappingVersion for the header cells of the first
 * sheet. It then walks the mapping rows from the fourth row on, and finally calls
 * ReadTransportData on the second sheet. Results are kept in instance fields, so the getters
 * return data only after ReadMappingFile has run, and each call rebuilds the row dictionaries.
 * Cells are read as text whatever their type, and text IDs lose their first and last character. A
 * repeated material description stops the read with an error box and a null result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace MelbeTro
{
    public class MappingManager
    {
        /// <summary>
        /// Per-row scratch values, overwritten as each mapping row is read.
        /// </summary>
        private string _sMatDesc;
        private string _sGabiId;
        private string _sGrpName;
        private string _sgabiDate;
        /// <summary>
        /// Header values from row 0 of the first sheet, filled by ReadMappingVersion.
        /// </summary>
        private string _MappingVersion;
        private string _MappingDate;
        private string _MappingGabiServicePackVersion;
        /// <summary>
        /// Transport rows keyed by group name, each holding the fixed keys GabiId, Consumption,
        /// Unit and Capacity. It stays null until ReadTransportData runs.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _transportData;
        /// <summary>
        /// The result of ReadMappingFile: one entry per accepted mapping row, each mapping one
        /// material description to a single ID-to-group pair.
        /// </summary>
        private List<Dictionary<string, Dictionary<string, string>>> _ldict;
        /// <summary>
        /// Reusable per-row builders, cleared at the top of every row and copied before they are
        /// stored, so stored entries never share these instances.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _dMatDescDic;
        private Dictionary<string, string> _dGabiGrp;
        /// <summary>
        /// Material description to date across all rows. It also serves as the duplicate check, so
        /// uniqueness is enforced on the description only, not on the ID.
        /// </summary>
        private Dictionary<string, string> _dMatdescGabiDate;

        /// <summary>
        /// ctor
        /// </summary>
        public MappingManager()
        {
            // Empty strings let the version getters return "" instead of null before any file is
            // read.
            _sMatDesc = "";
            _sGabiId = "";
            _sGrpName = "";
            _sgabiDate = "";
            _MappingVersion = "";
            _MappingDate = "";
            _MappingGabiServicePackVersion = "";
        }

        /// <summary>
        /// Read mapping file
        /// </summary>
        /// <param name="filePath">File path</param>
        public List<Dictionary<string, Dictionary<string, string>>> ReadMappingFile(string filePath)
        {
            // Initialize the list of dictionary
            _ldict = new List<Dictionary<string, Dictionary<string, string>>>();
            // Recreated on every call, so a second read never mixes with the rows of an earlier
            // one.
            _dMatDescDic = new Dictionary<string, Dictionary<string, string>>();
            _dGabiGrp = new Dictionary<string, string>();
            _dMatdescGabiDate = new Dictionary<string, string>();

            // Create the worbook for the excel file
            XSSFWorkbook workbook;

            // The workbook is built inside the using block, so the file handle is released before
            // any sheet is read.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                workbook = new XSSFWorkbook(fs, false);
            }

            //Get the mapping worksheet
            ISheet sheet = workbook.GetSheetAt(0);
            // The transport data is expected on the second sheet, so the workbook needs at least
            // two sheets.
            ISheet transportSheet = workbook.GetSheetAt(1);

            // Get the number of column
            int cellCount = sheet.GetRow(0).LastCellNum;

            // Get the number of row
            int rowcount = sheet.LastRowNum;

            //Read mapping version
            ReadMappingVersion(sheet);

            // Read mapping row
            for (int ri = 3; ri <= rowcount; ri++)
            {
                // Clearing first is needed because the Add calls below throw on a key already
                // present, and each row must contribute exactly one pair.
                _dGabiGrp.Clear();
                _dMatDescDic.Clear();

                // Get the current row
                IRow row = sheet.GetRow(ri);

                // Absent rows and rows without an ID cell are skipped, not treated as the end of
                // the data.
                if (row != null)
                {
                    // Get the current cell
                    ICell gabiIdCell = row.GetCell(2);

                    if (gabiIdCell != null)
                    {
                        //Get next cell
                        row.GetCell(ri, MissingCellPolicy.CREATE_NULL_AS_BLANK);
                        // Columns used: B material description, C ID, D group name, F date.
                        ICell cellMatDesc = row.GetCell(1);
                        ICell cellGabiGrp = row.GetCell(3);
                        ICell cellGabiDate = row.GetCell(5);

                        //Get gabi id
                        if (gabiIdCell.CellType == CellType.Numeric || (gabiIdCell.CellType == CellType.Formula && gabiIdCell.CachedFormulaResultType == CellType.Numeric))
                        {
                            // A numeric ID is printed from its double value, so 1234.0 becomes
                            // "1234". Numeric IDs are never trimmed below.
                            _sGabiId = gabiIdCell.NumericCellValue.ToString();
                        }
                        else
                        {
                            // A text formula or blank ID cell goes through StringCellValue. A blank
                            // cell gives "", and that row is then skipped by the empty-ID check
                            // below.
                            _sGabiId = gabiIdCell.StringCellValue;
                        }

                        // Get MatDesc
                        if (cellMatDesc != null)
                        {
                            if (cellMatDesc.CellType == CellType.Numeric)
                            {
                                // Numbers are turned into text the same way, so the description
                                // can be used as a dictionary key.
                                _sMatDesc = cellMatDesc.NumericCellValue.ToString();
                            }
                            else
                            {
                                _sMatDesc = cellMatDesc.StringCellValue;
                            }
                        }

                        // Get GabiDate
                        if (cellGabiDate != null)
                        {
                            // Only numeric cells can carry a date format. Text dates are kept
                            // exactly as typed.
                            if (cellGabiDate.CellType == CellType.Numeric)
                            {
                                //if cell contains date value
                                if (DateUtil.IsCellDateFormatted(cellGabiDate))
                                {
                                    //Format Date convert to dd.MM.yyyy format
                                    _sgabiDate = cellGabiDate.DateCellValue.Value.ToString("dd.MM.yyyy");
                                }
                                else
                                {
                                    // A plain number with no date format is kept as its numeric
                                    // text.
                                    _sgabiDate = cellGabiDate.NumericCellValue.ToString();
                                }
                            }
                            else
                            {
                                _sgabiDate = cellGabiDate.StringCellValue;
                            }
                        }

                        // Get GRP name
                        if (cellGabiGrp != null)
                        {
                            // The group name becomes the value paired with the ID for this row.
                            if (cellGabiGrp.CellType == CellType.Numeric)
                            {
                                _sGrpName = cellGabiGrp.NumericCellValue.ToString();
                            }
                            else
                            {
                                _sGrpName = cellGabiGrp.StringCellValue;
                            }                            
                        }

                        // An empty ID means the row has no mapping entry, so nothing from it is
                        // stored.
                        if (_sGabiId != "")
                        {
                            // The condition matches only text or text-formula IDs, the same cases
                            // that took the StringCellValue branch above.
                            if (_sGabiId.Length > 2 && gabiIdCell.CellType != CellType.Numeric && !(gabiIdCell.CellType == CellType.Formula && gabiIdCell.CachedFormulaResultType == CellType.Numeric))
                            {
                                // Cut the first and last character off any text ID longer than two
                                // characters. For example, "[1234]" becomes "1234". IDs of one or
                                // two characters are kept as they are.
                                _sGabiId = _sGabiId.Substring(1, _sGabiId.Length - 2);
                            }

                            //Check duplicate
                            if(_dMatdescGabiDate.ContainsKey(_sMatDesc))
                            {
                                // The message names the repeated description. Returning here
                                // leaves the transport sheet unread and returns no list. The rows
                                // added to _dMatdescGabiDate before the repeat stay in that
                                // dictionary.
                                string titleImport = Kernel.dotnet.Translation.Translation.Get("WF_MAIN", 1734, "__Import mapping list");
                                string textToDisplay = Kernel.dotnet.Translation.Translation.Get("WF_MAIN", 1741, "__Entry '{0}' is duplicated: please check the file and remove duplicates.");
                                textToDisplay = String.Format(textToDisplay, _sMatDesc);
                                MessageBox.Show(textToDisplay, titleImport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }

                            // Added before the mapping entry, so the next row with the same
                            // description is caught by the check above.
                            _dMatdescGabiDate.Add(_sMatDesc, _sgabiDate);

                            _dGabiGrp.Add(_sGabiId, _sGrpName);

                            // Copies are stored because both builders are cleared on the next row.
                            // Without them, every list entry would end up reflecting the last row.
                            _dMatDescDic.Add(_sMatDesc, new Dictionary<string, string>(_dGabiGrp));
                            _ldict.Add(new Dictionary<string, Dictionary<string, string>>(_dMatDescDic));
                        }
                    }
                }
            }

            // Transport data is read even when no mapping row was accepted.
            ReadTransportData(transportSheet);

            // An empty result is returned as null, so callers see the same value for "no rows" as
            // for a duplicate.
            if (_ldict.Count != 0)
                return _ldict;
            else
                return null;
        }

        /// <summary>
        /// Read mapping version
        /// </summary>
        public void ReadMappingVersion(ISheet sheet)
        {
            // Locals hold each value until it is known. A field is overwritten only when its cell
            // exists, so a missing cell keeps the previous value.
            string _sVersion = "";
            string _sDate = "";
            string _sSP = "";

            // Header layout on row 0: version in column B, date in column D, service pack in
            // column F.
            IRow row = sheet.GetRow(0);
            if (row != null)
            {
                // Get the format version
                ICell versionCell = row.GetCell(1);
                if (versionCell != null)
                {
                    if (versionCell.CellType == CellType.Numeric)
                    {
                        _sVersion = Convert.ToString(versionCell.NumericCellValue);
                    }
                    else
                    {
                        _sVersion = versionCell.StringCellValue;
                    }

                    _MappingVersion = _sVersion;
                }

                // Get the format date
                ICell dateCell = row.GetCell(3);
                if (dateCell != null)
                {
                    if (dateCell.CellType == CellType.Numeric)
                    {
                        // A numeric cell gives its raw number even when formatted as a date, so an
                        // Excel date arrives as its serial day count.
                        _sDate = Convert.ToString(dateCell.NumericCellValue);
                    }
                    else if (dateCell.CellType == CellType.String)
                    {
                        _sDate = dateCell.StringCellValue;
                    }
                    else
                    {
                        _sDate = dateCell.DateCellValue.ToString();
                    }

                    _MappingDate = _sDate;
                }

                // Get the service pack version
                ICell spCell = row.GetCell(5);
                if (spCell != null)
                {
                    if(spCell.CellType == CellType.Numeric)
                    {
                        // A numeric service pack, such as 3, becomes "3" through Convert.ToString.
                        _sSP = Convert.ToString(spCell.NumericCellValue);
                    }
                    else
                    {
                        _sSP = spCell.StringCellValue;
                    }

                    _MappingGabiServicePackVersion = _sSP;                   
                }
            }
        }

        /// <summary>
        /// Get Mapping Format version
        /// </summary>
        public string GetMappingVersion()
        {
            return _MappingVersion;
        }

        /// <summary>
        /// Get Mapping date
        /// </summary>
        public string GetMappingDate()
        {
            return _MappingDate;
        }

        /// <summary>
        /// Get Mapping GABI service pack version
        /// </summary>
        public string GetMappingGabiSPVersion()
        {
            return _MappingGabiServicePackVersion;
        }
               
        /// <summary>
        /// Read transport
        /// </summary>
        public void ReadTransportData(ISheet sheet)
        {
            // A new dictionary on every call replaces the one from any earlier read.
            _transportData = new Dictionary<string, Dictionary<string, string>>();

            // A single builder is reused for every row and copied on insert.
            Dictionary<string, string> _dataDict = new Dictionary<string, string>();

            string sgroupName = "";
            string sGabiId = "";
            string sConsumption = "";
            string sUnit = "";
            string sCapacity = "";


            // Row 0 of the transport sheet must exist, because its LastCellNum is read
            // unconditionally.
            int cellCount = sheet.GetRow(0).LastCellNum;
            
            // Get the number of row
            int rowcount = sheet.LastRowNum;

            // Read mapping row
            for (int ri = 3; ri <= rowcount; ri++)
            {
                // Needed because the four Add calls below would throw on the second row without
                // it.
                _dataDict.Clear();

                // Get the current row
                IRow row = sheet.GetRow(ri);

                // Absent rows are skipped, unlike an empty group name, which ends the loop.
                if(row != null)
                {
                    // Get the group name cell
                    ICell grNameCell = row.GetCell(1);
                    // Columns used: B group name, C ID, D consumption, E unit, F capacity.
                    sgroupName = CheckCellContent(grNameCell);

                    // Get the GabiId cell
                    ICell gabiIdCell = row.GetCell(2);
                    sGabiId = CheckCellContent(gabiIdCell);

                    if (sGabiId != "")
                    {
                        if (sGabiId.Length > 2 && gabiIdCell.CellType != CellType.Numeric && !(gabiIdCell.CellType == CellType.Formula && gabiIdCell.CachedFormulaResultType == CellType.Numeric))
                        {
                            // Same rule as for the mapping sheet: cut the first and last character
                            // off any text ID longer than two characters.
                            sGabiId = sGabiId.Substring(1, sGabiId.Length - 2);
                        }
                    }

                    // Get the consumption cell
                    ICell consumCell = row.GetCell(3);
                    sConsumption = CheckCellContent(consumCell);

                    // Get the unit cell
                    ICell unitCell = row.GetCell(4);
                    sUnit = CheckCellContent(unitCell);

                    //Get the capacity cell
                    ICell capacityCell = row.GetCell(5);
                    sCapacity = CheckCellContent(capacityCell);

                    //Convert in % the 0 - 1 value
                    double capacityValue;
                    // Values below 1 in magnitude are taken as fractions. For example, "0.25"
                    // becomes "25", while "1" and "40" stay as they are.
                    if (Double.TryParse(sCapacity, out capacityValue))
                    {
                        if (Math.Abs(capacityValue) < 1)
                            sCapacity = Convert.ToString(capacityValue * 100);
                    }


                    //Fill values into the dictionary
                    _dataDict.Add("GabiId", sGabiId);
                    _dataDict.Add("Consumption", sConsumption);
                    _dataDict.Add("Unit", sUnit);
                    _dataDict.Add("Capacity", sCapacity);

                    //Stop at first missing data
                    if (sgroupName == "")
                    {
                        // The row with an empty group name, and every row after it, are ignored,
                        // even though its values were already added to the builder.
                        break;
                    }
                    else
                    {
                        // Dictionary.Add throws ArgumentException if the same group name appears
                        // twice before the first empty one.
                        _transportData.Add(sgroupName, new Dictionary<string, string>(_dataDict));
                    }

                }
            }
        }

        /// <summary>
        /// Check cell type and get content
        /// </summary>
        private string CheckCellContent(ICell cell)
        {
            // Null and blank cells both give "". Formula cells are read through their cached
            // result type.
            string cellContent = "";

            if(cell != null)
            {
                if (cell.CellType == CellType.Numeric)
                {
                    cellContent = cell.NumericCellValue.ToString();
                }
                else if(cell.CellType == CellType.String)
                {
                    cellContent = cell.StringCellValue;
                }
                else if(cell.CellType == CellType.Blank)
                {
                    cellContent = "";
                }
                else if (cell.CellType == CellType.Formula && cell.CachedFormulaResultType == CellType.Numeric)
                {
                    cellContent = cell.NumericCellValue.ToString();
                }
                else if (cell.CellType == CellType.Formula && cell.CachedFormulaResultType == CellType.String)
                {
                    cellContent = cell.StringCellValue;
                }
                else if (cell.CellType == CellType.Boolean || (cell.CellType == CellType.Formula && cell.CachedFormulaResultType == CellType.Boolean))
                {
                    cellContent = cell.BooleanCellValue.ToString();
                }
                else
                {
                    // Every type not matched above falls through to the date value.
                    cellContent = cell.DateCellValue.ToString();
                }
            
                return cellContent;
            }

            return "";
        }

        /// <summary>
        /// Read transport data
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> GetTransportDictionary()
        {
            // Null until ReadMappingFile reaches ReadTransportData. A read that stops on a
            // duplicate keeps the dictionary from an earlier call.
            return _transportData;
        }

        /// <summary>
        /// Return the dictionary that links material description and gabi date
        /// </summary>
        public Dictionary<string, string> GetMatDescGabiDateDictionary()
        {
            // Gets a new dictionary at the start of every ReadMappingFile call. It holds the rows
            // accepted before any duplicate stopped the read.
            return _dMatdescGabiDate;
        }
    }    
}
