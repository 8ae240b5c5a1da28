/*
 * Debug and maintenance handlers of the main form. One handler builds a translation seed file by
 * reflecting over the wrapper types of the report generator assembly. Others export and import
 * per-report translation spreadsheets, export the change history of stored report texts as CSV,
 * copy data into the open structure, and recompile every WYSIWYG report. Several handlers share
 * one pattern: list the stored report texts, Get a form pointer, act when it is WYSIWYG through a
 * temporary TextStructure whose TextControl is then disposed, and Release the form.
 * generateXLSXTranslation and readXLSXTranslation are the NPOI spreadsheet writer and reader.
 * Problems and summaries gather in M_Error objects handed to setErrors, with WaitForm shown around
 * the long loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;


using Kernel.dotnet;
using Kernel.dotnet.Email;
using Kernel.dotnet.Error;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.update;
using Kernel.dotnet.wrapper;

using DevComponents.DotNetBar;

using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

using Presentation.Winforms.ReportGenerator.ContextTree;

using TXTextControl.DocumentServer.SamplePrint;
using TXTextControl.Windows.Forms;


namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm
    {
        #region Algorithms
        /// <summary>
        /// Looks for the report generator CLI assembly next to the executable; if it is absent the
        /// handler does nothing. Otherwise it gathers translate IDs and default labels from the
        /// wrapper types in that assembly, validates them, and writes them to a text file the user
        /// chooses.
        /// </summary>
        private void evGenerateTranslate(object sender, System.EventArgs e)
        {
            string directory    = Path.GetDirectoryName(Application.ExecutablePath);
            string sDLL         = Path.Combine(directory, "Kernel.dotnet.cli.ReportGenerator.dll");
            if (File.Exists(sDLL))
            {
                // new translation
                Assembly _assembly          = Assembly.LoadFile(sDLL);
                // Translate ID to every default label registered under it, filled by
                // generateTranslateAdd; the checks below treat an ID holding more than one label
                // as an error.
                Dictionary<int, List<string>> _newTranslation = new Dictionary<int, List<string>>();
                // Keyed by label text; its inner dictionary's keys are read below as IDs, and a
                // label found under more than one ID is reported.
                Dictionary<string, Dictionary<int, int>> _cat = new Dictionary<string, Dictionary<int, int>>();
                // Distinct enum property types, each later written as its own REPORT_ category.
                List<Type> _enumTypes = new List<Type>();

                foreach (Type _t in _assembly.GetTypes())
                {
                    // Types in the global namespace have a null Namespace; it becomes empty so
                    // StartsWith cannot throw.
                    string _nameSpace = _t.Namespace == null ? string.Empty : _t.Namespace;
                    if (_nameSpace.StartsWith("Kernel.dotnet.wrapper"))
                    {
                        // CreateFrom yields null for types it does not accept; those types and
                        // their properties are skipped.
                        ContextClass _class = ContextClass.CreateFrom(_t);
                        if (_class != null)
                        {
                            generateTranslateAdd(_newTranslation, _cat, _class.TranslateID, _class.DefaultLabel);
                            
                            PropertyInfo[] _properties = _t.GetProperties();
                            foreach (PropertyInfo _pi in _properties)
                            {
                                ContextProperty _p = ContextProperty.CreateFrom(_pi);
                                if (_p != null)
                                {
                                    generateTranslateAdd(_newTranslation, _cat, _p.TranslateID, _p.DefaultLabel);
                                    // The Contains check keeps each enum type once even when
                                    // several properties share it.
                                    if (_pi.PropertyType.IsEnum && !_enumTypes.Contains(_pi.PropertyType))
                                        _enumTypes.Add(_pi.PropertyType);
                                }
                            }
                        }
                    }
                }
                // All three checks add to one M_Error with a running index, so every problem is
                // reported together instead of stopping at the first.
                M_Error _e = new M_Error();
                int _count = 0;
                foreach (KeyValuePair<int, List<string>> _tl in _newTranslation)
                {
                    if (_tl.Value.Count > 1)
                    {
                        // For ID 0 only the count is given; the labels are left out of the
                        // message.
                        if (_tl.Key == 0)
                            _e.AppendError(_count++, $"ID {_tl.Key} has {_tl.Value.Count} translations");
                        else
                            _e.AppendError(_count++, $"ID {_tl.Key} has {_tl.Value.Count} translations: {string.Join(", ", _tl.Value)}");
                    }
                }
                foreach (KeyValuePair<string, Dictionary<int, int>> _plcCat in _cat)
                {
                    if (_plcCat.Value.Count > 1)
                    {
                        // Lists the IDs sharing one label, e.g. a label registered under IDs 12
                        // and 40 gives "appears in 2 IDs: 12, 40".
                        _e.AppendError(_count++, 
                            $"Translation '{_plcCat.Key}' appears in {_plcCat.Value.Count} IDs: {string.Join(", ", _plcCat.Value.Select((kvp1) => { return kvp1.Key; }))}");
                    }
                }
                foreach (Type _et in _enumTypes)
                {
                    // The header wraps the enum name in "[REPORT_" and "]", 9 characters in all,
                    // so any enum name longer than 41 characters passes the 50 limit.
                    string _typeName = $"[REPORT_{_et.Name}]";
                    if (_typeName.Length > 50)
                        _e.AppendError(_count++, $"Category name '{_typeName}' is way too long");
                }
                // Any error ends the handler before the save dialog, so no partial file is
                // written.
                if (_e.Count > 0)
                {
                    setErrors(_e);
                    return;
                }

                // Save text file
                SaveFileDialog _sfd     = new SaveFileDialog();
                _sfd.FileName           = "translate.txt";
                _sfd.Filter             = "TXT File|*.txt";
                if (_sfd.ShowDialog() == DialogResult.OK)
                {
                    List<string> _genTranslate = new List<string>();
                    List<KeyValuePair<int, List<string>>> _translations = _newTranslation.ToList();
                    // Output starts with a [CONTEXT_RG] section, followed by lines of the form ID,
                    // "label".
                    _genTranslate.Add(string.Format("[{0}]", "CONTEXT_RG"));
                    // Dictionary order is not defined, so entries are sorted by ascending ID;
                    // after the checks above each ID holds one label, giving one line per ID.
                    _translations.Sort((pair1, pair2) => { return pair1.Key.CompareTo(pair2.Key); });
                    foreach (KeyValuePair<int, List<string>> _pair in _translations)
                    {
                        foreach (string _label in _pair.Value)
                        {
                            _genTranslate.Add($"{_pair.Key}, \"{_label}\"");
                        }
                    }

                    // enums
                    foreach (Type _et in _enumTypes.OrderBy((en) => { return en.Name; }))
                    {
                        // Each enum, taken in name order, gets a blank separator line and its
                        // [REPORT_Name] header.
                        Array _values = Enum.GetValues(_et);
                        _genTranslate.Add(string.Empty);
                        _genTranslate.Add($"[REPORT_{_et.Name}]");
                        // Values are sorted by underlying value and written with their position i
                        // rather than their numeric value: an enum with values 0, 5 and 10 is
                        // written as 0, 1, 2.
                        Array.Sort(_values);
                        for (int i=0; i<_values.Length; ++i)
                        {
                            Enum _value = _values.GetValue(i) as Enum;
                            _genTranslate.Add($"{i}, \"{_value.ToString()}\"");
                        }
                    }

                    // Encoding.Default is used, so the bytes written follow the runtime's default
                    // encoding.
                    File.WriteAllLines(_sfd.FileName, _genTranslate, Encoding.Default);
                }
            }
        }

        /// <summary>
        /// Opens the texts lister debug dialog modally; its result is not used.
        /// </summary>
        private void evTextsLister(object sender, System.EventArgs e)
        {
            DEBUGTextsLister _dialog = new DEBUGTextsLister();
            _dialog.ShowDialog();
        }

        /// <summary>
        /// Writes lines to a new single-sheet workbook at pathFile: each inner list becomes one
        /// row, with its strings placed left to right from column A. Input of one row or none
        /// writes nothing and leaves any existing file untouched.
        /// </summary>
        static internal void generateXLSXTranslation(string pathFile, List<List<string>> lines)
        {
            if (lines.Count <= 1)
                return;

            XSSFWorkbook _workbook      = new XSSFWorkbook();
            XSSFSheet   _sheet          = _workbook.CreateSheet("Sheet1") as XSSFSheet;
            XSSFCellStyle _headerStyle  = _workbook.CreateCellStyle() as XSSFCellStyle;
            XSSFFont _headerFont        = _workbook.CreateFont() as XSSFFont;
            int _row                    = 0;
            int _maxCol                 = 0;

            _headerFont.Color                   = IndexedColors.White.Index;
            _headerStyle.FillPattern            = FillPattern.SolidForeground;
            _headerStyle.SetFont(_headerFont);

            // Add conditional formatting
            XSSFSheetConditionalFormatting _fcHeader    = _sheet.SheetConditionalFormatting as XSSFSheetConditionalFormatting;
            // Rule formulas refer to A1 relative to the top-left cell of the range they are
            // applied to, so each cell is tested against itself; this rule fills cells that are
            // empty or hold only whitespace.
            XSSFConditionalFormattingRule _rule1        = _fcHeader.CreateConditionalFormattingRule("LEN(TRIM(A1))=0") as XSSFConditionalFormattingRule;
            XSSFPatternFormatting _fill1                = _rule1.CreatePatternFormatting() as XSSFPatternFormatting;
            _fill1.FillBackgroundColorColor             = new XSSFColor(new byte[] { 200, 50, 0 });
            _fill1.FillPattern                          = FillPattern.SolidForeground;

            // The second rule fills cells whose text starts with two underscores, using the same
            // fill plus a white font.
            XSSFConditionalFormattingRule _rule2        = _fcHeader.CreateConditionalFormattingRule("LEFT(A1,2)=\"__\"") as XSSFConditionalFormattingRule;
            XSSFPatternFormatting _fill2                = _rule2.CreatePatternFormatting() as XSSFPatternFormatting;
            XSSFFontFormatting _fontFormat              = _rule2.CreateFontFormatting() as XSSFFontFormatting;
            _fill2.FillBackgroundColorColor             = new XSSFColor(new byte[] { 200, 50, 0 });
            _fill2.FillPattern                          = FillPattern.SolidForeground;
            _fontFormat.FontColorIndex = IndexedColors.White.Index;
            foreach (var _l in lines)
            {
                // After the loop _row equals the number of rows written, which sizes the formatted
                // range below.
                XSSFRow _inputRow = (_sheet.CreateRow(_row++) as XSSFRow);
                int _col = 0;
                foreach (string _item in _l)
                {
                    XSSFCell _cell = (_inputRow.CreateCell(_col) as XSSFCell);
                    _cell.SetCellValue(_item);
                    // _maxCol keeps the highest column index of any row, so ragged rows still fall
                    // inside the range: rows of 3 and 5 items give 4.
                    _maxCol = Math.Max(_maxCol, _col++);
                }
            }
            // AutoSizeColumn measures existing content, so it runs after all values are set.
            for (int i = 0; i <= _maxCol; ++i)
                _sheet.AutoSizeColumn(i);

            // One range covers rows 0 to _row-1 and columns 0 to _maxCol; e.g. 4 rows of up to 3
            // items give A1:C4. Both rules therefore also apply to the first row and to the
            // unwritten cells at the end of shorter rows, which count as empty.
            CellRangeAddress[] _regions = {
                new CellRangeAddress(0, _row - 1, 0, _maxCol)
            };
            _fcHeader.AddConditionalFormatting(_regions, _rule1, _rule2);

            // FileMode.Create replaces any existing file; the using block closes the stream even
            // if Write throws.
            using (FileStream _fs = new FileStream(pathFile, FileMode.Create, FileAccess.Write))
            {
                _workbook.Write(_fs, false);
            }
        }

        /// <summary>
        /// Reads the first sheet of an xlsx file into rows of strings, the same shape that
        /// generateXLSXTranslation writes.
        /// </summary>
        static internal List<List<string>> readXLSXTranslation(string pathFile)
        {
            List<List<string>> _data    = new List<List<string>>();
            using (FileStream _fs       = new FileStream(pathFile, FileMode.Open, FileAccess.Read))
            {
                XSSFWorkbook _workbook  = new XSSFWorkbook(_fs, false);
                XSSFSheet _sheet        = (_workbook.GetSheetAt(0) as XSSFSheet);
                // Rows start at FirstRowNum, so index 0 of the result is the first used row, not
                // necessarily sheet row 1.
                for (int i=_sheet.FirstRowNum; i<=_sheet.LastRowNum; ++i)
                {
                    XSSFRow _row = (_sheet.GetRow(i) as XSSFRow);
                    // Missing rows inside the range become empty lists, so later list positions
                    // stay aligned with sheet rows.
                    if (_row == null)
                    {
                        _data.Add(new List<string>());
                        continue;
                    }
                    List<string> _dataRow = new List<string>();
                    // LastCellNum is one past the last cell index, so j reaches the last filled
                    // column; gaps before it come back as blank cells via CREATE_NULL_AS_BLANK.
                    for (int j=0; j<_row.LastCellNum; ++j)
                    {
                        XSSFCell _cell  = (_row.GetCell(j, MissingCellPolicy.CREATE_NULL_AS_BLANK) as XSSFCell);
                        CellType _cellType = _cell.CellType;
                        // String cells give their raw text; other cell types use the cell's
                        // ToString form, which is empty for blank cells.
                        switch (_cellType)
                        {
                            case CellType.String: _dataRow.Add(_cell.StringCellValue); break;
                            default: _dataRow.Add(_cell.ToString()); break;
                        }
                    }
                    _data.Add(_dataRow);
                }
            }
            return _data;
        }

        /// <summary>
        /// Exports translations of every stored report text to one xlsx per text in a chosen
        /// folder, for the languages picked in TranslationsForm; cancelling that form ends the
        /// handler.
        /// </summary>
        private void evExportAllTranslations(object sender, System.EventArgs e)
        {
            // Holding Shift when the command fires passes true as the _all argument of
            // ExportTranslationsOf.
            bool _all = ModifierKeys.HasFlag(Keys.Shift);

            string _destination = string.Empty;
            if (HN_Utils.OpenBrowseFolderDialog(ref _destination, Handle))
            {
                TranslationsForm _translationForm = new TranslationsForm(this);
                if (_translationForm.ShowDialog() != DialogResult.OK)
                    return;

                WaitForm.ShowForm(LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsTitle), 
                    LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsExport),
                    string.Empty);

                List<Tuple<string, string>> _keytxt = HN_PermanentDataId.GetAllObjectsByType(ePermanentData.ReportTexts);
                foreach (Tuple<string, string> _filenameTXT in _keytxt)
                {
                    // Slashes in the text key are replaced so that each key maps to one file name,
                    // e.g. key a/b gives a_b.xlsx; the import builds the same name to find it.
                    string _filename            = $"{_filenameTXT.Item1.Replace("/", "_")}.xlsx";
                    string _destinationFileName = Path.Combine(_destination, _filename);

                    List<List<string>> _lines   = null;
                    int _labelCount             = 0;
                    int _paramCount             = 0;
                    // The text whose key matches SourceID is exported from the in-memory Structure
                    // instead of from stored data.
                    if (_filenameTXT.Item1 == SourceID.AsText())
                    {
                        // Each field's UpdateCurrent runs first, so the export reads the fields'
                        // current values.
                        foreach (TranslationField _parameter in Structure.TranslationFields)
                            _parameter.UpdateCurrent();
                        _lines = EventManager.ExportTranslationsOf(Structure, out _labelCount, out _paramCount, _all, _translationForm.Translations.ToList(), ";");
                    }
                    else
                    {
                        HP_FormLanguageTextPtr _form = HP_FormLanguageTextPtr.Get(_filenameTXT.Item1);
                        if (_form != null)
                        {
                            HM_LanguageTextPtr _text = _form.GetLanguageText();
                            // A text that is not WYSIWYG leaves _lines null, which leads to the
                            // delete branch below.
                            if (_form.IsWYSIWYG())
                            {
                                M_Error _e = new M_Error();
                                TextStructure _struct = new TextStructure(_text.GetWYSIWYGData().GetReportText(),
                                                                          _text.GetWYSIWYGData().GetGlobalData(),
                                                                          _text.GetWYSIWYGData().GetReportData(),
                                                                          _e);
                                _lines = EventManager.ExportTranslationsOf(_struct, out _labelCount, out _paramCount, _all, _translationForm.Translations.ToList(), ";");
                                _struct.TextControl.Dispose();
                            }
                            // Release is called for every non-null form pointer, whether or not it
                            // was WYSIWYG.
                            _form.Release();
                        }
                    }

                    // A file is written only when at least one label or parameter was exported;
                    // otherwise an existing file of the same name from an earlier export is
                    // deleted, so the folder matches the current content.
                    if (_lines != null && (_labelCount > 0 || _paramCount > 0))
                    {
                        generateXLSXTranslation(_destinationFileName, _lines);
                    }
                    else if (File.Exists(_destinationFileName))
                        File.Delete(_destinationFileName);
                }

                WaitForm.CloseForm();
            }
        }

        /// <summary>
        /// Counterpart of the export: for each stored report text, finds the xlsx with the same
        /// slash-to-underscore name in the chosen folder and imports the selected languages,
        /// gathering errors and per-file counts.
        /// </summary>
        private void evImportAllTranslations(object sender, System.EventArgs e)
        {
            string _sourceDirectory = string.Empty;
            if (HN_Utils.OpenBrowseFolderDialog(ref _sourceDirectory, Handle))
            {
                TranslationsForm _translationForm = new TranslationsForm(this);
                if (_translationForm.ShowDialog() != DialogResult.OK)
                    return;

                List<Tuple<string, string>> _keytxt = HN_PermanentDataId.GetAllObjectsByType(ePermanentData.ReportTexts);
                M_Error _finalError = new M_Error();

                WaitForm.ShowForm(LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsTitle),
                    LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsImport),
                    string.Empty);

                foreach (Tuple<string, string> _filenameTXT in _keytxt)
                {
                    string _filename = $"{_filenameTXT.Item1.Replace("/", "_")}.xlsx";
                    string _sourceFileName = Path.Combine(_sourceDirectory, _filename);

                    int _labelCount = 0;
                    int _paramCount = 0;
                    // Texts without a matching file are skipped and add no summary line.
                    if (File.Exists(_sourceFileName))
                    {
                        List<eLanguageCode> _completeCodes;
                        if (_filenameTXT.Item1 == SourceID.AsText())
                        {
                            M_Error _e = new M_Error();
                            EventManager.ImportTranslationsOf(_sourceFileName, Structure,
                                    _translationForm.Translations.ToList(), out _labelCount, out _paramCount, out _completeCodes, _e);
                            // Only error sets that hold something are merged into the final
                            // summary.
                            if (_e.Count > 0 || _e.ErrorCount > 0 || _e.WarningCount > 0)
                                _finalError.Merge(_e);
                            // When labels were imported, each field reloads its translations from
                            // TranslationsData and reapplies the current language, so the open
                            // document shows the imported text.
                            if (_labelCount > 0)
                            {
                                foreach (TranslationField _field in Structure.TranslationFields)
                                {
                                    _field.ReadFrom(Structure.TranslationsData[_field.ID]);
                                    _field.SetLanguage(Structure.CurrentLanguage, _field.Translations[Structure.CurrentLanguage]);
                                }
                            }
                            if (_paramCount > 0)
                            {
                                // Imported parameters require the context tree to rebuild its
                                // parameter view.
                                _contextTreeControl.RefreshParameters();
                            }
                        }
                        else
                        {
                            HP_FormLanguageTextPtr _form = HP_FormLanguageTextPtr.Get(_filenameTXT.Item1);
                            if (_form != null)
                            {
                                HM_LanguageTextPtr _text = _form.GetLanguageText();
                                if (_form.IsWYSIWYG())
                                {
                                    M_Error _e = new M_Error();
                                    TextStructure _struct = new TextStructure(_text.GetWYSIWYGData().GetReportText(),
                                                                              _text.GetWYSIWYGData().GetGlobalData(),
                                                                              _text.GetWYSIWYGData().GetReportData(),
                                                                              _e);
                                    EventManager.ImportTranslationsOf(_sourceFileName, _struct,
                                        _translationForm.Translations.ToList(), out _labelCount, out _paramCount, out _completeCodes, _e);
                                    if (_e.Count > 0 || _e.ErrorCount > 0 || _e.WarningCount > 0)
                                        _finalError.Merge(_e);
                                    // Global and report data are written back from the structure,
                                    // then stored with a history entry whose text ends with the
                                    // _completeCodes values joined by commas; this happens for
                                    // every WYSIWYG text whose file exists, whatever the counts.
                                    _text.GetWYSIWYGData().SetGlobalData(_struct.WriteGlobal());
                                    _text.GetWYSIWYGData().SetReportData(_struct.WriteReport());
                                    _form.CompressAndStoreWithHistory($"{LanguageTB.GetLabelServer(LanguageTB.IDREPORTGENERATOR_TranslationsImportHistString)}" +
                                                                      $"{string.Join(",", _completeCodes)}");
                                    _struct.TextControl.Dispose();
                                }
                                _form.Release();
                            }
                        }
                        // Every file found adds a summary line with its label and parameter
                        // counts, which stay 0 and 0 for a text that is not WYSIWYG.
                        _finalError.AppendExtraInfo($"{_filename}: " +
                                            $"{_labelCount} {LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsLabel)} " +
                                            $"{LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsAnd)} " +
                                            $"{_paramCount} {LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationsParameter)} " +
                                            $"{LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_TranslationSet)}");
                    }
                }

                // Merged errors and summary lines are handed to setErrors once, after all files
                // are processed.
                setErrors(_finalError);
                WaitForm.CloseForm();
            }
        }

        /// <summary>
        /// Writes semicolon-separated lines listing the change history entries of every WYSIWYG
        /// report text dated at or after the time chosen in DEBUGDataHistory.
        /// </summary>
        private void evDataHistory(object sender, System.EventArgs e)
        {
            SaveFileDialog _save        = new SaveFileDialog();
            bool _all       = ModifierKeys.HasFlag(Keys.Shift);
            _save.Filter    = "CSV File|*.csv";
            // The default file name embeds today's date in day-month-year form.
            _save.FileName  = $"history_{DateTime.Now.ToString("dd-MM-yyyy")}.csv";
            if (_save.ShowDialog() == DialogResult.OK)
            {
                DEBUGDataHistory dlg = new DEBUGDataHistory();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    WaitForm.ShowForm(LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_ExportDataHistoryTitle),
                                        LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_ExportDataHistory),
                                        string.Empty);

                    List<Tuple<string, string>> _keytxt = HN_PermanentDataId.GetAllObjectsByType(ePermanentData.ReportTexts);
                    List<string> _allUserInputs = new List<string>();
                    // The first line is the localized header, split and rejoined on semicolons;
                    // data lines hold text key, change date and description.
                    _allUserInputs.Add(string.Join(";", LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_ExportDataHistoryHeaders).Split(';')));
                    foreach (Tuple<string, string> _filenameTXT in _keytxt)
                    {
                        HP_FormLanguageTextPtr _form = HP_FormLanguageTextPtr.Get(_filenameTXT.Item1);
                        if (_form != null)
                        {
                            HM_LanguageTextPtr _text = _form.GetLanguageText();
                            if (_form.IsWYSIWYG())
                            {
                                HP_BasisPtr _history = _form.GetHistory();
                                // Changes are listed newest first within each text; texts keep the
                                // order returned by GetAllObjectsByType.
                                foreach (HP_ChangePtr _change in _history.GetChanges().OrderByDescending((c) => { return c.Date(); }))
                                {
                                    // The inclusive comparison keeps changes made exactly at the
                                    // chosen time.
                                    if (_change.Date() >= dlg.GetDateTime())
                                        _allUserInputs.Add($"{_filenameTXT.Item1};{_change.Date().ToString("dd-MM-yyyy HH:mm:ss")};{_change.Description()}");
                                }
                                // The history pointer is released on its own, before the form
                                // pointer.
                                _history.Release();
                            }
                            _form.Release();
                        }
                    }
                    // A count of 1 means only the header line, so no file is written when no
                    // change matched.
                    if (_allUserInputs.Count > 1)
                    {
                        File.WriteAllLines(_save.FileName, _allUserInputs, Encoding.Default);
                    }

                    WaitForm.CloseForm();
                }
            }
        }

        /// <summary>
        /// Gives the dialog the editor's TextControl and Structure; on OK the context tree's
        /// scripts and parameters are refreshed and the structure is parsed again.
        /// </summary>
        private void evCopyDataFrom(object sender, System.EventArgs e)
        {
            DEBUGCopyDataFrom _dlg = new DEBUGCopyDataFrom();
            _dlg.TextControl = _textControl;
            _dlg.Structure = Structure;
            if (_dlg.ShowDialog() == DialogResult.OK)
            {
                _contextTreeControl.RefreshScripts(); // refresh scripts
                _contextTreeControl.RefreshParameters(); // refresh parameters
                Structure.ParseAll(false); // To be sure to retrieve all parameters
            }
        }

        /// <summary>
        /// Recompiles every WYSIWYG report text. For each one it builds a TextStructure, sets the
        /// entry point from the stored starting location, parses, compiles to an assembly and
        /// checks it. It then stores the DLL with rewritten global and report data; each failure
        /// becomes one line in a shared summary.
        /// </summary>
        private void evCompileAllReports(object sender, System.EventArgs e)
        {
            M_Error _finalError                         = new M_Error();
            // The list comes from GetWYSIWYGTexts; the IsWYSIWYG test below still guards each
            // entry.
            List<Tuple<string, string>> _keytxt         = HN_PermanentDataId.GetWYSIWYGTexts();
            int _count                                  = 0;

            WaitForm.ShowForm(LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationTitle),
                               LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessage),
                               string.Empty);
            ReportProgress _progress = new ReportProgress();
            _progress.Init(0, _keytxt.Count);
            foreach (Tuple<string, string> _filenameTXT in _keytxt)
            {
                HP_FormLanguageTextPtr _form    = HP_FormLanguageTextPtr.Get(_filenameTXT.Item1);
                bool _mustStore                 = false;
                // _count advances for every entry, skipped ones included, so the caption gives the
                // list position, e.g. "3 of 10: key".
                _count++;
                if (_form != null)
                {

                    HM_LanguageTextPtr _text    = _form.GetLanguageText();
                    if (_form.IsWYSIWYG())
                    {
                        _progress.Set(_count);
                        _progress.Caption($"{_count} {LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageNumOf)} {_keytxt.Count}: {_filenameTXT.Item1}");
                        WaitForm.SetReportProgresses(_progress);

                        WYSIWYGDataPtr _wysiwyg = _text.GetWYSIWYGData();
                        // A text lacking report text or report data adds one error, and continue
                        // moves on to the next entry.
                        if (_wysiwyg.GetReportText() == null || _wysiwyg.GetReportData() == null)
                        {
                            _finalError.AppendError(_filenameTXT.Item1 + $": { LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageTextLabel) } " +
                                                    $"{ LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageOrData) } " +
                                                    $"{ LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageNotExist) }");
                            continue;
                        }
                        M_Error _e = new M_Error();
                        TextStructure _struct = new TextStructure(_wysiwyg.GetReportText(),
                                                                  _wysiwyg.GetGlobalData(),
                                                                  _wysiwyg.GetReportData(),
                                                                  _e);
                        // Any exception from parsing, compiling or loading becomes one error line
                        // for this text, and the loop goes on to the next.
                        try
                        {
                            // The entry point must be set from the stored starting location before
                            // ParseAll; if that fails, the location is reported and compilation is
                            // skipped.
                            if (!_struct.InitializeEntryPoint(_wysiwyg.GetStartingLocation()))
                            {
                                _finalError.AppendError(_filenameTXT.Item1 + $": { LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageLocationSentence1) } \'{_wysiwyg.GetStartingLocation()}\' " +
                                                        $"{ LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageLocationSentence2) }");
                            }
                            else if (_struct.ParseAll(false))
                            {
                                _struct.DataToBuffer();
                                byte[] _dll = CodeCompiler.CompileStructure(_struct, _e);
                                if (_dll != null)
                                {
                                    // Assembly.Load loads the compiled bytes into the running
                                    // process so CheckAssembly can inspect them, reporting into
                                    // _e.
                                    CodeCompiler.CheckAssembly(Assembly.Load(_dll), ref _e);
                                    // Only a non-null DLL leads to storing: the DLL and the
                                    // rewritten data are set, and _mustStore triggers
                                    // CompressAndStore below.
                                    _wysiwyg.SetReportDLL(_dll);
                                    _wysiwyg.SetGlobalData(_struct.WriteGlobal());
                                    _wysiwyg.SetReportData(_struct.WriteReport());
                                    _mustStore = true;
                                }
                                else if (_e.ErrorCount > 0)
                                {
                                    // Only entries of type Error are copied, each prefixed with
                                    // the text key; other types stay out of the summary.
                                    foreach (Error _err in _e.GetErrors())
                                    {
                                        ErrorType _type = _err.Type;
                                        switch (_type)
                                        {
                                            case ErrorType.Error: _finalError.AppendError($"{_filenameTXT.Item1}: {_err.Message}"); break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Parse failures are read from the structure's own Errors, not
                                // from _e.
                                foreach (Error _err in _struct.Errors.GetErrors())
                                {
                                    ErrorType _type = _err.Type;
                                    switch (_type)
                                    {
                                        case ErrorType.Error: _finalError.AppendError($"{_filenameTXT.Item1}: {_err.Message}"); break;
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            _finalError.AppendError($"{_filenameTXT.Item1}: {exc.Message}");
                        }
                        // _e is released and the TextControl disposed whether compilation
                        // succeeded, failed or threw.
                        _e.Release();
                        _struct.TextControl.Dispose();
                    }
                    if (_mustStore)
                    {
                        // Only recompiled texts are stored, and each adds a "saved" summary line.
                        _form.CompressAndStore();
                        _finalError.AppendExtraInfo($"{_filenameTXT.Item1}: {LanguageTB.GetLabelClient(LanguageTB.IDREPORTGENERATOR_CompilationMessageSaved)}");
                    }
                    _form.Release();
                }
            }
            setErrors(_finalError);
            WaitForm.CloseForm();
        }
        #endregion

        #region View
        /// <summary>
        /// When disposing is true, the form's _textControl is disposed along with the designer
        /// components; when it is false, only the base Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _textControl.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
