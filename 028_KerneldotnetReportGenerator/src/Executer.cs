/*
 * Fills a report template with data by running compiled script code against it. The constructor
 * builds a TextStructure from the raw text and the template and binds the entry-point objects.
 * ExecuteAll then parses the structure, loads the script assembly, hands the script the language,
 * objects and parameters, and expands every RTF container through an RTFManager, calling script
 * functions for lists, conditions, values and formats. It regenerates the RTF, loads it into the
 * text control, and copies the script's logs and warnings into Errors. The expected order of calls
 * is: construct, optionally InitializeViewerParameters, ExecuteAll, ExtractText, then Release,
 * which disposes the text control ExtractText reads from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

using Microsoft.CSharp.RuntimeBinder;

using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.ReportGenerator.Extensions;
using Kernel.dotnet.ReportGenerator.RTFParser;
using Kernel.dotnet.wrapper;

using TXTextControl;
using TXTextControl.Barcode;
using TXTextControl.DataVisualization;

using Image = System.Drawing.Image;
using Table = Kernel.dotnet.ReportGenerator.RTFParser.Table;
using TextFrame = Kernel.dotnet.ReportGenerator.RTFParser.TextFrame;

namespace Kernel.dotnet.ReportGenerator
{
    public class Executer
    {
        /// <summary>
        /// Error kinds for report execution; None is listed first, so it is also the value of
        /// default(eError).
        /// </summary>
        public enum eError
        {
            None,
            MappingFailed,
            IndexForcedButNotMainListReference,
            ContextPathNotGenerated,
            ScriptsDllCompilationFailed,
            InvalidScriptsDll,
            FailedToExecuteField,
            EntryPointNotHandleFromCurrentStartingLocation,
            InvalidTableConfiguration,
            ColumnOutOfBounds
        }

        #region Private Variables

        /// <summary>
        /// Main progress: one step per fixed phase of ExecuteAll plus one per top-level container.
        /// </summary>
        ReportProgress _progress = new ReportProgress();
        /// <summary>
        /// Per-item progress. Only containers without a parent field reset and advance it, and it
        /// is also handed to RTFManager.Generate.
        /// </summary>
        ReportProgress _subProgress = new ReportProgress();
        /// <summary>
        /// Entry-point objects keyed by entry-point name; initializeSetObjects passes each one the
        /// starting location needs to the script's SetObject.
        /// </summary>
        Dictionary<string, IEntryPoint> _objects;
        /// <summary>
        /// Placeholder until the constructor copies the template's language; it keeps this value
        /// when construction stops early.
        /// </summary>
        eLanguageCode _executingLanguage = eLanguageCode.Warning;
        /// <summary>
        /// Runs members of the script's main class: values, lists, conditions, formats, events,
        /// Logs and Warnings.
        /// </summary>
        CodeExecutor _ceScript;
        /// <summary>
        /// Runs the script-header class, which only provides Setup; it shares the assembly with
        /// _ceScript.
        /// </summary>
        CodeExecutor _ceHeader;

        #endregion

        #region Public Variables

        public M_Error Errors { get; private set; }

        public HN_Localization _loc { get; set; }

        public TextStructure Structure { get; private set; }

        public Stopwatch ExecutionTime { get; private set; } = new Stopwatch();

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Creates a new TextStructure from the text and the template's WriteGlobal/WriteReport
        /// output, and binds it to the template's starting location and language.
        /// </summary>
        public Executer(byte[] text, TextStructure template, Dictionary<string, IEntryPoint> objects, M_Error errors)
        {
            _loc = new HN_Localization("REPORT_GEN");
            Errors = errors;
            Structure = new TextStructure(text, template.WriteGlobal(), template.WriteReport(), errors);
            // When the structure could not create a text control, construction stops here, so
            // _objects stays null and the language keeps its placeholder value.
            if (Structure.TextControl == null)
            {
                return;
            }
            _executingLanguage = template.CurrentLanguage;

            // Must run before ExecuteAll, because initializeSetObjects asks
            // CurrentStartingLocation for the entry points it has to supply.
            Structure.InitializeEntryPoint(template.CurrentStartingLocation.Name);
            _objects = objects;
        }

        /// <summary>
        /// Disposes the text control that ExtractText and the execution read from, so call it last;
        /// it does nothing when no control was created.
        /// </summary>
        public void Release()
        {
            if (Structure.TextControl != null)
            {
                Structure.TextControl.Dispose();
            }
        }

        #endregion

        public ReportProgress GetReportProgress()
        {
            return _progress;
        }

        public ReportProgress GetSubReportProgress()
        {
            return _subProgress;
        }

        /// <summary>
        /// Replaces every parameter definition with a new Parameter rebuilt from the Write output
        /// of the viewer's entry. initializeParameters then sends these values to the script.
        /// </summary>
        public void InitializeViewerParameters(SortedDictionary<string, Parameter> parametersData)
        {
            Structure.ParametersDefinitions.Clear();
            foreach (KeyValuePair<string, Parameter> param in parametersData)
            {
                Structure.ParametersDefinitions.Add(param.Key, new Parameter(param.Value.Write()));
            }
        }

        /// <summary>
        /// Runs the full pipeline and returns false at the first failing setup step, with the
        /// reason in Errors. Once setup passes it returns true, even if field replacement logged
        /// errors.
        /// </summary>
        public bool ExecuteAll(byte[] scriptDll)
        {
            ExecutionTime.Reset();
            ExecutionTime.Start();
            _progress.Caption(_loc.Translate(786, "__Parsing document.."));
            // Parsing must succeed before anything else, because the loopable fields counted below
            // and the script compilation both come from the parsed structure.
            if (!Structure.ParseAll(true))
            {
                return false;
            }
            Structure.SetCurrentLanguage(_executingLanguage);
            // The progress range is the number of top-level loopable fields plus a fixed allowance
            // for the phases; for example 3 top-level tables give a maximum of 11.
            _progress.Init(0, Structure.LoopableFields.Where(lp => lp.ParentField == null).Count() + 8);
            _progress.Increase();

            _progress.Caption(_loc.Translate(786, "__Initializing execution.."));
            // Order matters: the assembly must be loaded before any script call, and the language,
            // objects and parameters must be set before field functions read them.
            if (!initializeScriptsDLL(scriptDll))
            {
                return false;
            }
            if (!initializeCurrentLanguage())
            {
                return false;
            }
            if (!initializeSetObjects())
            {
                return false;
            }
            if (!initializeParameters())
            {
                return false;
            }

            _progress.Increase();
            _progress.Caption(_loc.Translate(788, "__Executing pre-scripts.."));
            HN_DBManager.EnableCache();
            // The start and end events run only when the header's Setup succeeded; a missing or
            // failing Setup is reported as a warning and does not stop the report.
            bool hasHeader = initializeHeader();
            if (hasHeader)
            {
                callEvent(ReportCodeGenerator.OnStartEventName);
            }
            _progress.Increase();

            // ImageDrawing.DecimalSeparator is static, so it is saved, set to the selected or
            // current culture's separator for this run, and restored in finally even when
            // replaceFields throws.
            string saveDecimalSeparator = ImageDrawing.DecimalSeparator;
            if (Structure.SelectedCulture != null)
            {
                ImageDrawing.DecimalSeparator = Structure.SelectedCulture.NumberFormat.NumberDecimalSeparator;
            }
            else
            {
                ImageDrawing.DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
            try
            {
                replaceFields();
            }
            catch (ArgumentOutOfRangeException e)
            {
                Errors.AppendError(e.FormatError());
            }
            finally
            {
                ImageDrawing.DecimalSeparator = saveDecimalSeparator;
            }
            _progress.Caption(_loc.Translate(789, "__Executing post-scripts.."));
            if (hasHeader)
            {
                callEvent(ReportCodeGenerator.OnEndEventName);
            }
            HN_DBManager.DisableCache();
            _progress.Increase();
            // Logs and warnings are collected after the end event, so messages the script adds
            // during OnEnd are included.
            showLogs();
            showWarnings();
            ExecutionTime.Stop();

            return true;
        }

        public byte[] ExtractText()
        {
            return Structure.ExtractBinary();
        }

        bool initializeScriptsDLL(byte[] scriptsDll)
        {
            _ceScript = new CodeExecutor(Structure.CurrentLanguage, ReportCodeGenerator.NamespaceName, ReportCodeGenerator.MainClassName);
            _ceHeader = new CodeExecutor(Structure.CurrentLanguage, ReportCodeGenerator.NamespaceName, ReportCodeGenerator.ScriptHeaderClassName);

            if (scriptsDll == null)
            {
                scriptsDll = CodeCompiler.CompileStructure(Structure, Errors);
            }

            Assembly assemblyANY = null;
            try
            {
                if (scriptsDll != null)
                {
                    // A single loaded assembly serves both the main script class and the header
                    // class.
                    assemblyANY = Assembly.Load(scriptsDll);
                    _ceScript.SetAssembly(assemblyANY);
                }
            }
            catch (Exception e)
            {
                // Check if the script Dll is valid
                Errors.AppendError(e.FormatError());
                return false;
            }
            try
            {
                if (assemblyANY != null)
                {
                    _ceHeader.SetAssembly(assemblyANY);
                }
            }
            catch (Exception)
            {
                // It's okay if pre-post-script doesn't exist
            }

            // Is false only when compilation produced nothing; a load failure has already returned
            // false above.
            return (scriptsDll != null);
        }

        bool initializeCurrentLanguage()
        {
            // Execute SetCurrentLanguage
            Exception exceptionThrown;
            // The script stores the language itself, so a failure here stops execution before any
            // localized value is produced.
            _ceScript.ExecuteFunction("SetCurrentLanguage", new object[] { Structure.CurrentLanguage }, out exceptionThrown);
            if (exceptionThrown != null)
            {
                HLoggerManager.LogCLR.GetInstance().Write(HLoggerManager.eCategory.Execution, HLoggerManager.eSeverity.Warning, "Executing of SetCurrentLanguage on '{0}' failed", Structure.CurrentLanguage);
                Errors.AppendError(exceptionThrown.FormatError(_loc.Translate(511, "__SetCurrentLanguage couldn't be executed on language '{0}'", Structure.CurrentLanguage)));
                return false;
            }
            return true;
        }

        bool initializeSetObjects()
        {
            // Check if there are missing objects
            List<string> missingObjects = new List<string>();
            // Every entry point of the starting location is checked. Missing ones are collected so
            // all of them are reported together, while a SetObject failure stops immediately.
            foreach (string entryPoint in Structure.CurrentStartingLocation.GetEntryPoints())
            {
                IEntryPoint obj = null;
                if (!_objects.TryGetValue(entryPoint, out obj))
                {
                    missingObjects.Add(entryPoint);
                }
                else
                {
                    Exception exceptionThrown;
                    _ceScript.ExecuteFunction("SetObject", new object[] { entryPoint, obj }, out exceptionThrown);
                    if (exceptionThrown != null)
                    {
                        HLoggerManager.LogCLR.GetInstance().Write(HLoggerManager.eCategory.Execution, HLoggerManager.eSeverity.Warning, "Executing of SetObject on '{0}' failed", entryPoint);
                        Errors.AppendError(exceptionThrown.FormatError(_loc.Translate(511, "__SetObject couldn't be executed on entry point '{0}'", entryPoint)));
                        return false;
                    }
                }
            }
            // If there is, return false
            if (missingObjects.Count > 0)
            {
                foreach (string missingEntryPoint in missingObjects)
                {
                    Errors.AppendError(_loc.Translate(871, "__Entry point '{0}' is not handled from this starting location", missingEntryPoint));
                }
                return false;
            }
            return true;
        }

        bool initializeParameters()
        {
            foreach (KeyValuePair<string, Parameter> param in Structure.ParametersDefinitions)
            {
                Parameter param_Info = param.Value;
                Exception exceptionThrown;

                object value = param_Info.Value;
                // Image parameters are stored as byte arrays and are converted into an Image
                // before the script receives them.
                if (param_Info.Type == Parameter.eParameterType.Image && value != null)
                {
                    // The Image is built from the stream, which is left open. GDI+
                    // expects a stream to stay open for the life of an image made from it.
                    MemoryStream ms = new MemoryStream(value as byte[]);
                    value = System.Drawing.Image.FromStream(ms);
                }
                // The script receives only the selected ID of a choice, and -1 when nothing is
                // chosen.
                if (param_Info.Type == Parameter.eParameterType.Choice)
                {
                    value = value != null ? ((Parameter.ChoiceValue)value).SelectedID : -1;
                }


                _ceScript.ExecuteFunction("SetParameterValue",
                        new object[] { param_Info.Name, value }, out exceptionThrown);
                if (exceptionThrown != null)
                {
                    HLoggerManager.LogCLR.GetInstance().Write(HLoggerManager.eCategory.Execution, HLoggerManager.eSeverity.Warning, "Executing of SetParameterValue on '{0}' failed", param.Key);
                    Errors.AppendError(exceptionThrown.FormatError(_loc.Translate(555, "__SetParameterValue couldn't be executed on parameter '{0}'", param_Info.Name)));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when Setup throws, which ExecuteAll uses to skip both the start and end
        /// events.
        /// </summary>
        bool initializeHeader()
        {
            // Execute pre script
            Exception exceptionThrown;
            _ceHeader.ExecuteFunction("Setup", null, out exceptionThrown);
            if (exceptionThrown != null)
            {
                HLoggerManager.LogCLR.GetInstance().Write(HLoggerManager.eCategory.Execution, HLoggerManager.eSeverity.Warning, "Execution of '{0}' failed", ReportCodeGenerator.ScriptHeaderClassName + ".Setup");
                Errors.AppendExtraWarning(_loc.Translate(705, "__Function '{0}' couldn't be executed", ReportCodeGenerator.ScriptHeaderClassName + ".Setup"));
                return false;
            }
            return true;
        }

        bool showLogs()
        {
            Exception exceptionThrown;
            // Logs is read as a member of the main class and must be a List<string>; anything else
            // is reported as a warning.
            List<string> logs = _ceScript.ExecuteMember("Logs", out exceptionThrown) as List<string>;
            if (exceptionThrown != null || logs == null)
            {
                HLoggerManager.LogCLR.GetInstance().Write(HLoggerManager.eCategory.Execution, HLoggerManager.eSeverity.Warning, "Execution of '{0}' failed", "showLogs");
                Errors.AppendExtraWarning(_loc.Translate(705, "__Function '{0}' couldn't be executed", "showLogs"));
                return false;
            }
            foreach (string log in logs)
            {
                // Each log line becomes an information entry, keeping its order and duplicates.
                Errors.AppendExtraInfo(log);
            }
            return true;
        }

        bool showWarnings()
        {
            Exception exceptionThrown;
            List<string> warnings = _ceScript.ExecuteMember("Warnings", out exceptionThrown) as List<string>;
            if (exceptionThrown != null || warnings == null)
            {
                HLoggerManager.LogCLR.GetInstance().Write(HLoggerManager.eCategory.Execution, HLoggerManager.eSeverity.Warning, "Execution of '{0}' failed", "showWarnings");
                Errors.AppendExtraWarning(_loc.Translate(705, "__Function '{0}' couldn't be executed", "showWarnings"));
                return false;
            }
            // Duplicate warning texts are collapsed, so a warning raised once per row is shown
            // only once.
            foreach (string warning in warnings.Distinct())
            {
                Errors.AppendExtraWarning(warning);
            }
            return true;
        }

        /// <summary>
        /// Expands the document in three stages. Variables outside any container are filled with no
        /// current item, each top-level container is expanded recursively, and the result is
        /// regenerated as RTF and loaded back into the text control.
        /// </summary>
        void replaceFields()
        {
            // Use of RTFParser
            _progress.Caption(_loc.Translate(790, "__Analysing document.."));
            RTFManager RTFhelper = new RTFManager();

            RTFhelper.Load(Structure);

            // Replace the RTF variables
            List<ReportField> globalRTFVariables = RTFhelper.Variables.Select(v => v.Field).ToList();
            if (globalRTFVariables.Count > 0)
            {
                // These variables have no loop item, so their script functions receive null or no
                // argument.
                Dictionary<int, KeyValuePair<object, TextFieldFormat>> globalReportValues = getReportValues(globalRTFVariables, RTFhelper, null, null);
                RTFhelper.ReplaceValues(globalReportValues);
            }
            _progress.Increase();

            // Loop on all main loopables
            var parentLoopables = RTFhelper.AllContainers.Where(c => c.Parent == null).Select(c => c.Field);
            int countLoopables = parentLoopables.Count();
            int currentLoopable = 1;
            foreach (LoopableField lp in parentLoopables)
            {
                _progress.Caption(_loc.Translate(791, "__Doing main table n°{0} / {1}..", currentLoopable++, countLoopables));
                // Handle lp
                RTFloopOnLoopableField(RTFhelper, lp, RTFhelper.GetContainerByID(lp.ID), null, null);

                // Move the shifted row index to the beggining
                if (lp is TableField && (lp as TableField).BreakRows != TableField.eBreakMode.DoNotBreak)
                {
                    RTFhelper.MoveCellContent(lp.ID, (lp as TableField).BreakRows == TableField.eBreakMode.BreakRowsWithPageBreak);
                }
                _progress.Increase();
            }

            _progress.Caption(_loc.Translate(792, "__Generating results.."));

            // Generate the RTF document
            string RTFtoLoad = RTFhelper.Generate(_subProgress);

            // Set non ASCII characters 
            StringWriter result = new StringWriter();
            for (int i = 0; i < RTFtoLoad.Length; i++)
            {
                char c = RTFtoLoad[i];
                if (c > 127)
                {
                    result.Write("\\u" + Convert.ToUInt32(c).ToString() + "?");
                }
                else
                {
                    result.Write(c);
                }
            }

            RTFtoLoad = result.ToString();
            _progress.Increase();
            _progress.Caption(_loc.Translate(793, "__Loading results.."));

            // Load the RTF document into the text control
            try
            {
                // The generated RTF replaces the control's content before RTF-variable styles can
                // be applied, since GenerateRTFVariables works on the loaded control.
                Structure.TextControl.Get<ServerTextControl>().Load(RTFtoLoad, StringStreamType.RichTextFormat);
                _progress.Increase();
                _progress.Caption(_loc.Translate(829, "__Formatting RTF variables.."));

                // Generate all the styles located in RTF variables
                RTFhelper.GenerateRTFVariables(Structure.TextControl.Get<ServerTextControl>());

                // Centralize Frames if necessary
                if (Structure.IsLabelsReport)
                {
                    foreach (TXTextControl.TextFrame tf in Structure.TextControl.TextFrames)
                    {
                        // Centralize the frames
                        tf.BorderWidth = 0;
                        tf.InternalMargins = new int[] { 0 };
                    }
                }
            }
            catch (Exception e)
            {
                // A load or formatting failure is recorded with element ID 0, and ExecuteAll still
                // reports success.
                Errors.AppendError(0, e.Message);
            }
        }

        /// <summary>
        /// Expands one container for the given loop item. When the show condition fails, the
        /// container is marked deleted. Tables first lose hidden static rows and columns and are
        /// deleted when nothing remains. A container with a list loop is duplicated per item;
        /// otherwise its children and variables are filled with the same item.
        /// </summary>
        void RTFloopOnLoopableField(RTFManager helper, LoopableField loopableField, Container containerRTF, object currentItem, List<object> parentItems)
        {
            // Skip the loopableField depending on the IF
            if (executeIFCodeLoopable(loopableField, currentItem))
            {
                // Remove all rows if it's a table
                if (loopableField is TableField)
                {
                    var tableRTF = containerRTF as Table;
                    RTFremoveStaticRowsFromTable(tableRTF, currentItem);
                    // A table whose row conditions removed every row is deleted, and the column
                    // pass is skipped because it reads the first row.
                    tableRTF.IsDeleted = tableRTF.Rows.Count == 0;

                    if (!tableRTF.IsDeleted)
                    {
                        RTFremoveColumnsFromTable(tableRTF, currentItem);
                        // After column removal a table is deleted when its first row has no cells
                        // left.
                        tableRTF.IsDeleted = tableRTF.Rows.First().Cells.Count == 0;
                    }
                }

                if (!containerRTF.IsDeleted)
                {
                    // Handle all the lapables and variables depending on the loop type
                    if (loopableField.CodeListLoop.HasValue)
                    {
                        RTFresizeContainer(helper, containerRTF, currentItem, parentItems);
                    }
                    else
                    {
                        // Handle other ContextFields
                        RTFloopOnChildrenLoopables(helper, containerRTF, currentItem, parentItems);

                        // Handle all variables
                        RTFloopOnChildrenFields(containerRTF, helper, currentItem, parentItems);
                    }
                }
            }
            else
            {
                containerRTF.IsDeleted = true;
            }
        }

        /// <summary>
        /// Applies the row condition to static rows only; rows named in RowsToLoop are left for
        /// duplication. The loop runs from the last row down, with i as the 1-based row number, so
        /// a removal never shifts a row not yet visited. With 4 rows and rows 2–3 looped, only rows
        /// 4 and 1 are tested.
        /// </summary>
        void RTFremoveStaticRowsFromTable(Table tableRTF, object currentItem)
        {
            List<IndexLoop> rowsToExclude = IndexLoop.GetIndexesLoop(tableRTF.Field.RowsToLoop);
            // For each rows
            for (int i = tableRTF.Rows.Count; i > 0; i--)
            {
                if (rowsToExclude == null || !IndexLoop.IsIndexInIndexesList(i, rowsToExclude))
                {
                    IRow row = tableRTF.Rows[i - 1];
                    if (!executeROWIFCodeLoopable(tableRTF.Field, currentItem, i))
                    {
                        // Check if the current row needs to be deleted
                        tableRTF.RemoveRow(row);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the columns the script asks to hide, then rescales the table back to its old
        /// total width. When the resize list is invalid, an error is added and no column is
        /// removed.
        /// </summary>
        void RTFremoveColumnsFromTable(Table tableRTF, object currentItem)
        {
            List<int> columnsToRemove = RTFcheckColumnsToDelete(tableRTF, executeHideColumns((TableField)tableRTF.Field, currentItem));

            if (columnsToRemove.Count > 0)
            {
                List<IndexLoop> columnsToResize = IndexLoop.GetIndexesLoop((tableRTF.Field as TableField).ColumnsToResize);
                if (RTFcolumnsToResizeError(tableRTF, columnsToResize))
                {
                    return;
                }

                // Update resize columns
                List<int> newColumnsToResize = columnsToResize != null ? tableRTF.UpdateResizeColumnsForDelete(columnsToResize, columnsToRemove) : null;
                // The width is captured before removal so ResizeTableWithRatio can give the lost
                // width back to the resize columns.
                int oldWidth = tableRTF.GetTotalWidth();
                // Remove columns
                foreach (int idColumn in columnsToRemove)
                {
                    tableRTF.RemoveColumn(idColumn - 1);
                }
                if (newColumnsToResize == null || newColumnsToResize.Count == 0)
                {
                    // When no resize column is left, every remaining column (1 to the first row's
                    // cell count) shares the width.
                    newColumnsToResize = Enumerable.Range(1, tableRTF.Rows.First().Cells.Count).ToList();
                }
                tableRTF.ResizeTableWithRatio(oldWidth, newColumnsToResize);
            }
        }

        /// <summary>
        /// Returns true, after adding an error, when the resize list is invalid or names a column
        /// beyond the first row's cell count; a null list counts as valid.
        /// </summary>
        bool RTFcolumnsToResizeError(Table tableRTF, List<IndexLoop> columnsToResize)
        {
            if (columnsToResize != null)
            {
                // Check the validity of indexes
                if (!IndexLoop.AreIndexesLoopValid(columnsToResize) || !IndexLoop.AreColmunsInRange(tableRTF.Rows.First().Cells.Count, columnsToResize))
                {
                    Errors.AppendError(tableRTF.Field.ID,
                                            _loc.Translate(585, "__Element '{0}' has an invalid column format ({1})", tableRTF.Field,
                                                ((TableField)tableRTF.Field).ColumnsToResize));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps only 1-based column numbers within the first row's cell count, without duplicates,
        /// and returns them in descending order. With 3 columns, [0, 2, 2, 5] becomes [2], and 0
        /// and 5 each produce a warning.
        /// </summary>
        List<int> RTFcheckColumnsToDelete(Table tableRTF, List<int> columnsToDelete)
        {
            HashSet<int> columnsFiltered = new HashSet<int>();
            // Check for columns out of bounds (greater or lower than maximum columns)
            foreach (var col in columnsToDelete)
            {
                if (col > 0 && col <= tableRTF.Rows.First().Cells.Count)
                {
                    columnsFiltered.Add(col);
                }
                else
                {
                    Errors.AppendExtraWarning(
                                            tableRTF.Field.ID,
                                            _loc.Translate(626, "__Element '{0}' could not delete column n°{1} because it's out of range",
                                                tableRTF.Field, col)
                                            );
                }
            }
            return columnsFiltered.OrderByDescending(i => i).ToList();
        }

        /// <summary>
        /// Expands each nested container with the same loop item and parent chain as its parent.
        /// </summary>
        void RTFloopOnChildrenLoopables(RTFManager helper, Container container, object currentItem, List<object> parentItems)
        {
            foreach (Container subContainer in container.GetContainers())
            {
                RTFloopOnLoopableField(helper, subContainer.Field, subContainer, currentItem, parentItems);
            }
        }

        /// <summary>
        /// Expands each container found in the given row's cells with the row's item.
        /// </summary>
        void RTFloopOnChildrenLoopablesAtRow(RTFManager helper, List<LoopableField> children, Table tableRTF, object currentItem, IRow row, List<object> parentItems)
        {
            foreach (Container cell in row.GetContainers())
            {
                RTFloopOnLoopableField(helper, cell.Field, cell, currentItem, parentItems);
            }
        }

        /// <summary>
        /// Evaluates all of the container's variables once for this item. The resulting map, keyed
        /// by field ID, is applied to every row of a table or to the text frame, and each cell
        /// replaces only the IDs it contains.
        /// </summary>
        void RTFloopOnChildrenFields(Container container, RTFManager helper, object currentItem, List<object> parentItems)
        {
            List<ReportField> containerVariables = container.Variables.Select(v => v.Field).ToList();
            if (containerVariables.Count > 0)
            {
                Dictionary<int, KeyValuePair<object, TextFieldFormat>> currentValues = getReportValues(containerVariables, helper, currentItem, parentItems);
                if (container is Table)
                {
                    foreach (IRow row in (container as Table).Rows)
                    {
                        RTFreplaceRowValues(currentValues, helper, row, currentItem, parentItems);
                    }
                }
                else if (container is TextFrame)
                {
                    (container as TextFrame).ReplaceValues(currentValues);
                }
            }
        }

        void RTFreplaceRowValues(Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues, RTFManager helper, IRow row, object currentItem, List<object> parentItems)
        {
            foreach (var cell in row.Cells)
            {
                cell.ReplaceValues(reportValues);
            }
        }

        /// <summary>
        /// Evaluates only the variables whose row index equals the given row, so a duplicated row
        /// does not trigger script calls for other rows' fields.
        /// </summary>
        void RTFloopOnChildrenFieldsAtRow(Table tableRTF, RTFManager helper, object currentItem, IRow newRow, List<object> parentItems)
        {
            List<ReportField> rowVariables = tableRTF.Variables
                                                    .Where(v => v.RowIndex == newRow.Index)
                                                    .Select(v => v.Field)
                                                    .ToList();
            if (rowVariables.Count > 0)
            {
                Dictionary<int, KeyValuePair<object, TextFieldFormat>> currentValues = getReportValues(rowVariables, helper, currentItem, parentItems);
                RTFreplaceRowValues(currentValues, helper, newRow, currentItem, parentItems);
            }
        }

        /// <summary>
        /// Drives a list loop. Without a RowsToLoop definition it does nothing. For tables it
        /// validates the looped rows, fills the static rows, marks the looped rows as references,
        /// duplicates them per item and then deletes the references. A text frame template is
        /// deleted after its copies are made.
        /// </summary>
        void RTFresizeContainer(RTFManager helper, Container containerRTF, object currentItem, List<object> parentItems)
        {
            List<IndexLoop> tableRowsToCopy = IndexLoop.GetIndexesLoop(containerRTF.Field.RowsToLoop);
            if (tableRowsToCopy == null)
            {
                return;
            }
            // Check if the rows are in range
            if (containerRTF is Table)
            {
                Table table = containerRTF as Table;
                // Row indexes are 0-based, so this is the 1-based number of the last row; with 5
                // rows it is 5.
                int lastRowMaximum = table.Rows.Last().Index + 1;
                // Only the first range is checked against the table's size; for example, rows 6–7
                // on a 5-row table are rejected with an error and the table is left unexpanded.
                if (!IndexLoop.AreIndexesLoopValid(tableRowsToCopy)
                    || tableRowsToCopy[0].From > lastRowMaximum
                    || tableRowsToCopy[0].To > lastRowMaximum)
                {
                    Errors.AppendError(containerRTF.Field.ID,
                                            _loc.Translate(585, "__Element '{0}' has an invalid row format ({1})", containerRTF.Field,
                                                containerRTF.Field.RowsToLoop));
                    return;
                }

                for (int i = table.Rows.Count; i > 0; i--)
                {
                    IRow tableRow = table.Rows[i - 1];
                    // Static rows (those outside the loop ranges) are filled here with the outer
                    // item, since they are not duplicated.
                    if (!IndexLoop.IsIndexInIndexesList(tableRow.Index + 1, tableRowsToCopy))
                    {
                        RTFloopOnChildrenFieldsAtRow(table, helper, currentItem, tableRow, parentItems);
                        RTFloopOnChildrenLoopablesAtRow(helper, containerRTF.Field.ChildrenLoopables, table, currentItem, tableRow, parentItems);
                    }
                }

                foreach (IndexLoop indexLoop in tableRowsToCopy)
                {
                    for (int i = indexLoop.From; i <= indexLoop.To; i++)
                    {
                        // Each looped row becomes a reference that DuplicateRowReference copies
                        // for every item, so the references must be set before duplication.
                        table.SetReference(i);
                    }
                }
            }
            // Apply the duplicate function on the Containers which support duplication
            RTFduplicateLoopable(containerRTF, helper, currentItem, parentItems);
            // Remove reference row
            if (containerRTF is Table)
            {
                Table tableRTF = containerRTF as Table;
                // A table deleted during duplication (HideWhenNoItems with no shown rows) keeps
                // its references, because the whole table is removed anyway.
                if (!tableRTF.IsDeleted)
                {
                    tableRTF.DeleteReferences();
                }
            }
            else if (containerRTF is TextFrame)
            {
                containerRTF.IsDeleted = true;
            }
        }

        /// <summary>
        /// Gets the item list from the script and creates copies of the container's looped rows or
        /// frame for each item. It returns false, after adding an error, when the call fails,
        /// returns null or returns something other than IEnumerable&lt;object&gt;.
        /// </summary>
        bool RTFduplicateLoopable(Container containerRTF, RTFManager helper, object item, List<object> parentItems)
        {
            // Execute script to return the new list of containers
            Exception exceptionThrown;
            object objList = _ceScript.ExecuteFunction(containerRTF.Field.FunctionNameGetList, new object[] { item }, out exceptionThrown);
            int currentIndex = -1;

            // If script failed or returned null, skip the loopable
            if (exceptionThrown != null || objList == null)
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(containerRTF.Field.ID, exceptionThrown.FormatError(
                                                                                _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                                                    containerRTF.Field,
                                                                                    containerRTF.Field.FunctionNameGetList)));
                }
                else
                {
                    Errors.AppendError(containerRTF.Field.ID,
                                            _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                containerRTF.Field,
                                                containerRTF.Field.FunctionNameGetList));
                }

                return false;
            }

            // Covariance does not apply to value types, so a script returning List<int> fails this
            // test and the container is skipped.
            if (!(objList is IEnumerable<Object>))
            {
                Errors.AppendError(containerRTF.Field.ID,
                                        _loc.Translate(581, "__Element '{0}' has been skipped because the script didn't return IEnumerable<object>",
                                            containerRTF.Field)
                                         );
                return false;
            }
            IEnumerable<Object> reports = objList as IEnumerable<Object>;

            List<IndexLoop> tableRowsToCopy = IndexLoop.GetIndexesLoop(containerRTF.Field.RowsToLoop);
            // Only top-level containers drive the sub-progress, so nested lists do not reset the
            // per-element counter.
            int totalLoopables = reports.Count();
            int totalYes = 0;
            if (containerRTF.Field.ParentField == null)
            {
                _subProgress.Init(0, totalLoopables);
            }
            foreach (object obj in reports)
            {
                currentIndex++;
                if (containerRTF.Field.ParentField == null)
                {
                    _subProgress.Caption(_loc.Translate(785, "Doing element n°{0} / {1}..", currentIndex + 1, totalLoopables));
                }

                // A fresh parent list is built for each item, so the chain passed to one item
                // never leaks into the next.
                List<object> newParentItems = null;
                object current = null;
                if (parentItems != null)
                {
                    if (newParentItems == null)
                    {
                        newParentItems = new List<object>();
                    }
                    newParentItems.AddRange(parentItems);
                }

                // Get the current object
                if (containerRTF.Field.CodeListLoop.Value.Type == eBindingType.Context)
                {
                    var list = obj as List<object>;
                    if (item != null)
                    {
                        if (newParentItems == null)
                        {
                            newParentItems = new List<object>();
                        }
                        newParentItems.Add(item);
                    }
                    if (list.Count > 1)
                    {
                        if (newParentItems == null)
                        {
                            newParentItems = new List<object>();
                        }
                        newParentItems.AddRange(list.GetRange(0, list.Count - 1));
                    }
                    current = list.Last();
                }
                else
                {
                    current = obj;
                }

                // For each list of rows to copy
                foreach (IndexLoop indexLoop in tableRowsToCopy)
                {
                    for (int i = indexLoop.From; i <= indexLoop.To; i++)
                    {
                        // totalYes counts rows actually produced across all items and ranges; a
                        // row whose condition fails is counted and then taken back.
                        totalYes++;
                        // Skip loopable if code says no
                        if (!executeROWIFCodeLoopable(containerRTF.Field, current, i))
                        {
                            totalYes--;
                        }
                        // Determine all the variables and get their values from script
                        else if (containerRTF is Table)
                        {
                            Table table = containerRTF as Table;
                            // Duplicate a reference
                            IRow newRow = table.DuplicateRowReference(i, indexLoop.From);

                            // RTFloopOnChildrenLoopablesAtRow
                            foreach (Container cell in newRow.GetContainers())
                            {
                                RTFloopOnLoopableField(helper, cell.Field, cell, current, newParentItems);
                            }

                            // Process RTF Variables for the row
                            RTFloopOnChildrenFieldsAtRow(table, helper, current, newRow, newParentItems);
                        }
                        else if (containerRTF is TextFrame)
                        {
                            TextFrame frame = containerRTF as TextFrame;
                            TextFrame newFrame = null;
                            if (Structure.IsLabelsReport)
                            {
                                LabelProperties properties = Structure.MainLabelProperties;

                                // The factor equals 1440 / 2.54 and converts the label
                                // measurements into twips for the frame position.
                                double mmToTwips = 566.9291338582677;

                                int currentLine = currentIndex / properties.NumberOfLabelsHorizontal % properties.NumberOfLabelsVertical;
                                int currentColumn = currentIndex % properties.NumberOfLabelsHorizontal;
                                int currentPage = currentIndex / (properties.NumberOfLabelsHorizontal * properties.NumberOfLabelsVertical);
                                bool nextLine = currentIndex % (properties.NumberOfLabelsHorizontal * properties.NumberOfLabelsVertical) == 0;

                                double XAll = currentColumn * (properties.LabelWidth + properties.DistanceHorizontal);
                                double YAll = currentLine * (properties.LabelHeight + properties.DistanceVertical);

                                // For example, column 1 with width 6 and spacing 0.5 gives X = 6.5
                                // × 566.93 ≈ 3685 after truncation.
                                double X = XAll * mmToTwips;
                                double Y = YAll * mmToTwips;

                                // The second argument is true only for the first label of each
                                // page after the first.
                                newFrame = frame.DuplicateAsLabel(new Point((int)X, (int)Y), nextLine && currentPage != 0, currentIndex);


                            }
                            else
                            {
                                newFrame = frame.Duplicate();
                            }

                            // RTFloopOnChildrenLoopables
                            foreach (Container subContainer in newFrame.GetContainers())
                            {
                                RTFloopOnLoopableField(helper, subContainer.Field, subContainer, current, newParentItems);
                            }

                            // RTFloopOnChildrenFields 
                            RTFloopOnChildrenFields(newFrame, helper, current, newParentItems);
                        }
                    }
                }

                if (containerRTF.Field.ParentField == null)
                {
                    _subProgress.Increase();
                }
            }

            // A table with HideWhenNoItems is deleted when no row was shown for any item,
            // including when the list is empty.
            if (containerRTF is Table && (containerRTF.Field as TableField).HideWhenNoItems && totalYes == 0)
            {
                containerRTF.IsDeleted = true;
            }

            return true;
        }

        /// <summary>
        /// Evaluates value and format for each field and returns them keyed by field ID;
        /// Dictionary.Add throws if two fields in the list share an ID.
        /// </summary>
        Dictionary<int, KeyValuePair<object, TextFieldFormat>> getReportValues(List<ReportField> reportFields, RTFManager helper, object currentItem, List<object> parentItems)
        {
            Dictionary<int, KeyValuePair<object, TextFieldFormat>> currentValues = new Dictionary<int, KeyValuePair<object, TextFieldFormat>>();

            // Fetch all values
            foreach (var rtfVar in reportFields)
            {
                object currentValue = getReportFieldValue(rtfVar, currentItem, parentItems);

                TextFieldFormat format = getTextFieldFormat(rtfVar, currentValue, currentItem);

                // Non-default colors are added once to the helper's color list, so the generated
                // RTF can refer to every color used by a value.
                if (format.Foreground != Color.Black && !helper.AllColors.Contains(format.Foreground))
                {
                    helper.AllColors.Add(format.Foreground);
                }

                if (format.Background != Color.Transparent && !helper.AllColors.Contains(format.Background))
                {
                    helper.AllColors.Add(format.Background);
                }

                currentValues.Add(rtfVar.ID, new KeyValuePair<object, TextFieldFormat>(currentValue, format));
            }
            return currentValues;
        }

        /// <summary>
        /// Fetches a field's value by kind and post-processes images, barcodes and translations.
        /// Any other field kind keeps the placeholder "???".
        /// </summary>
        object getReportFieldValue(ReportField rf, object currentItem, List<object> parentItems)
        {
            // Fetch the current value of the variable
            dynamic reportValue = "???";
            if (rf is ContextField)
            {
                object[] parameters = null;

                reportValue = getContextFieldValue(rf as ContextField, currentItem, parentItems, ref parameters);

                if (rf is ContextImageField)
                {
                    reportValue = (rf as ContextImageField).ExecuteImage(reportValue);
                }
                else if (rf is ContextBarcodeField)
                {
                    TXBarcodeControl barcode = (rf as ContextBarcodeField).Frame.Barcode;
                    // reportValue is dynamic, so the generateBarcode call is bound at run time and
                    // needs an ImageBarcode value.
                    reportValue = generateBarcode(barcode, reportValue);
                }
            }
            else if (rf is ParameterField)
            {
                reportValue = getParameterFieldValue(rf as ParameterField, currentItem);

                if ((rf as ParameterField).Parameter.Type == Parameter.eParameterType.Image)
                {
                    reportValue = (rf as ParameterField).ExecuteImage(reportValue);
                }
            }
            else if (rf is ScriptField)
            {
                ScriptField sf = rf as ScriptField;

                reportValue = getScriptFieldValue(sf, currentItem, parentItems);

                if (sf.Script != null && sf.Script.Type == Script.eScriptType.Image)
                {
                    reportValue = sf.ExecuteImage(reportValue);
                }
                else if (sf.Script != null && sf.Script.Type == Script.eScriptType.Barcode)
                {
                    TXBarcodeControl barcode = (sf.Field as BarcodeFrame).Barcode;
                    // A null barcode script result is passed on as null instead of being drawn.
                    if (reportValue != null)
                    {
                        reportValue = generateBarcode(barcode, reportValue);
                    }
                }
            }
            else if (rf is TranslationField)
            {
                TranslationField tf = rf as TranslationField;

                // Translation arguments replace "{key}" placeholders. For example "Page {n}" with
                // n = 3 becomes "Page 3".
                string translateValue = tf.Translations[Structure.CurrentLanguage];

                if (tf.ScriptParameters.HasValue)
                {
                    Dictionary<string, object> args = getTranslationFieldValue(tf, currentItem, parentItems);
                    if (args.Count != 0)
                    {
                        try
                        {
                            translateValue = args.Aggregate(translateValue, (current, param) => current.Replace("{" + param.Key + "}", param.Value.ToString()));
                        }
                        catch (Exception)
                        {
                            Errors.AppendError(tf.ID,
                                                    _loc.Translate(864, "__Element '{0}' could not be translated because of bad arguments",
                                                        tf));
                        }
                    }
                }

                reportValue = translateValue;
            }

            return reportValue;
        }

        /// <summary>
        /// Returns null for empty text or when the control rejects the text. QR codes are drawn
        /// separately at the control's size; other types are rendered by the barcode control as a
        /// BMP.
        /// </summary>
        Image generateBarcode(TXBarcodeControl barcode, ImageBarcode imageBarcode)
        {
            if (string.IsNullOrEmpty(imageBarcode.Text))
            {
                return null;
            }

            if (imageBarcode.Type == wrapper.BarcodeType.QRCode)
            {
                return ContextBarcodeField.DrawQRCode(imageBarcode.Text, barcode.Width, barcode.Height);
            }

            // BarcodeType must be assigned before the Text
            MemoryStream memStream = new MemoryStream();
            barcode.BarcodeType = (TXTextControl.Barcode.BarcodeType)imageBarcode.Type;
            try
            {
                // The length limit is raised to at least the new text's length before the text is
                // assigned.
                barcode.UpperTextLength = Math.Max(imageBarcode.Text.Length, barcode.Text.Length);
                barcode.Text = imageBarcode.Text;
            }
            catch (Exception)
            {
                return null;
            }

            barcode.SaveImage(memStream, System.Drawing.Imaging.ImageFormat.Bmp);
            // The stream is left open and not disposed, because GDI+ reads from it for as long as
            // the Image is alive.
            return Image.FromStream(memStream);
        }

        /// <summary>
        /// Picks the script argument from the item chain and calls the field's getter. ListPosition
        /// 0 means no argument. With parents [A, B], position 2 passes B, and position 3 or more
        /// passes the current item. Without a current item, parameters keeps the value passed in.
        /// </summary>
        object getContextFieldValue(ContextField cf, object currentItem, List<object> parentItems, ref object[] parameters)
        {
            bool hasCurrentItem = false;
            dynamic dynCurrentItem = currentItem;
            try
            {
                // Comparing a dynamic struct to null can fail at bind time, so the comparison is
                // guarded.
                hasCurrentItem = dynCurrentItem != null;
            }
            catch (RuntimeBinderException e)
            {
                // Structures like KeyValuePair can't be compared with null
                if (e.HResult == -2146233088)
                {
                    try
                    {
                        hasCurrentItem = dynCurrentItem.GetType().Name == "KeyValuePair`2";
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            if (hasCurrentItem)
            {
                if (cf.Info.ListPosition == 0)
                {
                    parameters = new object[] { };
                }
                else if (parentItems == null || cf.Info.ListPosition > parentItems.Count)
                {
                    parameters = new object[] { currentItem };
                }
                else
                {
                    parameters = new object[] { parentItems[cf.Info.ListPosition - 1] };
                }
            }

            // Get the variable's value
            Exception exceptionThrown;
            object reportValue = _ceScript.ExecuteFunction(cf.ScriptGetName, parameters, out exceptionThrown);
            // If script fail we generate an error
            if (exceptionThrown != null || (reportValue == null && !(cf is ContextImageField)))
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(cf.ID, exceptionThrown.FormatError(
                                                                    _loc.Translate(512, "Element '{0}' has been skipped because the script could not execute '{1}'",
                                                                        cf,
                                                                        cf.ScriptGetName))
                                                                        );
                }
                else
                {
                    Errors.AppendError(cf.ID,
                                            _loc.Translate(512, "Element '{0}' has been skipped because the script could not execute '{1}'",
                                                cf,
                                                cf.ScriptGetName));
                }

                reportValue = "???";
            }
            return reportValue;
        }

        /// <summary>
        /// Calls the linked script by name, or the inline getter, with the current item. A failure
        /// or a null text result adds an error and gives "???" for text, or null for image and
        /// barcode scripts.
        /// </summary>
        object getScriptFieldValue(ScriptField sf, object currentItem, List<object> parentItems)
        {
            // Get the variable's value
            Exception exceptionThrown;
            object reportValue = _ceScript.ExecuteFunction(
                                                    sf.IsLinked ? sf.ScriptName : sf.InlineScriptGetName,
                                                    new object[] { currentItem },
                                                    out exceptionThrown);
            // If script fail we generate an error
            if (exceptionThrown != null || (reportValue == null && (sf.Script == null || sf.Script.Type == Script.eScriptType.Text)))
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(sf.ID, exceptionThrown.FormatError(
                                                                _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                                    sf,
                                                                    sf.ScriptName)));
                }
                else
                {
                    Errors.AppendError(sf.ID,
                                            _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                sf,
                                                sf.ScriptName));
                }
                if (sf.Script != null && sf.Script.Type != Script.eScriptType.Text)
                {
                    reportValue = null;
                }
                else
                {
                    reportValue = "???";
                }
            }
            return reportValue;
        }

        /// <summary>
        /// Returns the placeholder map from the script, or an empty map after an error, which
        /// leaves the translation text unchanged.
        /// </summary>
        Dictionary<string, object> getTranslationFieldValue(TranslationField tf, object currentItem, List<object> parentItems)
        {
            // Get the variable's value
            Exception exceptionThrown;
            object reportValue = _ceScript.ExecuteFunction(tf.GetParametersFunctionName, new object[] { currentItem }, out exceptionThrown);
            // If script fail we generate an error
            if (exceptionThrown != null || reportValue == null)
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(tf.ID, exceptionThrown.FormatError(
                                                                    _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                                        tf,
                                                                        tf.GetParametersFunctionName)));
                }
                else
                {
                    Errors.AppendError(tf.ID,
                                            _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                tf,
                                                tf.GetParametersFunctionName));
                }

                return new Dictionary<string, object>();
            }

            return (Dictionary<string, object>)reportValue;
        }

        /// <summary>
        /// Reads the parameter's value back from the script member of the same name; null is
        /// accepted only for image parameters.
        /// </summary>
        object getParameterFieldValue(ParameterField pf, object currentItem)
        {
            // Get the variable's value
            Exception exceptionThrown;
            object reportValue = _ceScript.ExecuteMember(pf.Parameter.Name, out exceptionThrown);
            // If script fail we generate an error
            if (exceptionThrown != null || (reportValue == null && pf.Parameter.Type != Parameter.eParameterType.Image))
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(pf.ID, exceptionThrown.FormatError(
                                                                        _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                                            pf,
                                                                            pf.Parameter.Name)));
                }
                else
                {
                    Errors.AppendError(pf.ID,
                                            _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                pf,
                                                pf.Parameter.Name));

                }
                reportValue = pf.Parameter.Type == Parameter.eParameterType.Image ? null : "???";
            }

            return reportValue;
        }

        // Execute script to check if the dynamic column needs to be removed
        List<int> executeHideColumns(TableField tf, object currentItem)
        {
            // Execute function which returns whether the current column needs to be hidden
            if (!tf.CodeHideColumns.HasValue)
            {
                return new List<int>();
            }

            Exception exceptionThrown;
            object scriptResult = _ceScript.ExecuteFunction(tf.FunctionNameHideColumns,
                                                        (currentItem == null) ? null : new object[] { currentItem },
                                                        out exceptionThrown);
            if (exceptionThrown != null || scriptResult == null)
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(tf.ID, exceptionThrown.FormatError(
                                                        _loc.Translate(563, "__Element '{0}' could not execute '{1}', condition result forced to 'true'",
                                                            tf,
                                                            tf.FunctionNameHideColumns)));
                }
                else
                {
                    Errors.AppendError(tf.ID,
                                            _loc.Translate(563, "__Element '{0}' could not execute '{1}', condition result forced to 'true'",
                                                tf,
                                                tf.FunctionNameHideColumns));
                }

                return new List<int>();
            }

            return (List<int>)scriptResult;
        }

        // Execute script to check if the loopableField needs to be hidden
        bool executeIFCodeLoopable(LoopableField loopableField, object currentItem)
        {
            // Is true if there is no specified custom IF function
            if (!loopableField.CodeShowLoopable.HasValue)
            {
                return true;
            }

            // Execute function which returns whether the currentItem needs to show their loopableField
            Exception exceptionThrown;
            object scriptResult = _ceScript.ExecuteFunction(loopableField.FunctionNameShowLoopable,
                                                        (currentItem == null) ? null : new object[] { currentItem },
                                                        out exceptionThrown);
            if (exceptionThrown != null || scriptResult == null)
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(loopableField.ID, exceptionThrown.FormatError(
                                                        _loc.Translate(563, "__Element '{0}' could not execute '{1}', condition result forced to 'true'",
                                                            loopableField,
                                                            loopableField.FunctionNameShowLoopable)));
                }
                else
                {
                    Errors.AppendError(loopableField.ID,
                                            _loc.Translate(563, "__Element '{0}' could not execute '{1}', condition result forced to 'true'",
                                                loopableField,
                                                loopableField.FunctionNameShowLoopable));
                }
                return true;
            }

            return (bool)scriptResult;
        }

        /// <summary>
        /// Row-level condition called with the item and the 1-based row number; as with the
        /// container condition, a missing or failing function keeps the row.
        /// </summary>
        bool executeROWIFCodeLoopable(LoopableField loopableField, object currentItem, int index)
        {
            // Is true if there is no specified custom IF function
            if (!loopableField.CodeShowItem.HasValue)
            {
                return true;
            }

            // Execute function which returns whether the currentItem needs to show their loopableField
            Exception exceptionThrown;
            object scriptResult = _ceScript.ExecuteFunction(loopableField.FunctionNameShowItem,
                                                        new object[] { currentItem, index },
                                                        out exceptionThrown);
            if (exceptionThrown != null || scriptResult == null)
            {
                if (exceptionThrown != null)
                {
                    Errors.AppendError(loopableField.ID, exceptionThrown.FormatError(
                                                    _loc.Translate(563, "__Element '{0}' could not execute '{1}', condition result forced to 'true'",
                                                        loopableField,
                                                        loopableField.FunctionNameShowItem)));
                }
                else
                {
                    Errors.AppendError(loopableField.ID,
                                            _loc.Translate(563, "__Element '{0}' could not execute '{1}', condition result forced to 'true'",
                                                loopableField,
                                                loopableField.FunctionNameShowItem));
                }
                return true;
            }
            return (bool)scriptResult;
        }

        /// <summary>
        /// Calls a format function and returns default_ when it throws. Fields that are not
        /// ContextTextField, or whose ListPosition is at least 1, receive (value, item); a
        /// ContextTextField at position 0 receives only the value.
        /// </summary>
        object executeITextFieldFormat(ITextField tf, string functionName, object default_, object currentItem, object value)
        {
            Exception exceptionThrown;
            object[] parameters = !(tf is ContextTextField) || (tf as ContextTextField).Info.ListPosition >= 1 ? new object[] { value, currentItem } : new object[] { value };
            object result = _ceScript.ExecuteFunction(functionName,
                                                        parameters, out exceptionThrown);
            if (exceptionThrown != null)
            {
                Errors.AppendError(((ReportField)tf).ID, exceptionThrown.FormatError(
                                                                    _loc.Translate(512, "__Element '{0}' has been skipped because the script could not execute '{1}'",
                                                                        tf,
                                                                        functionName)));
                result = default_;
            }

            return result;
        }

        /// <summary>
        /// Builds the display format from the field's optional script functions. Non-text fields
        /// get a default format. A hidden result skips all other formatting.
        /// </summary>
        TextFieldFormat getTextFieldFormat(ReportField rf, object value, object currentItem)
        {
            TextFieldFormat format = new TextFieldFormat();
            if (!(rf is ITextField))
            {
                return format;
            }

            ITextField itf = (rf as ITextField);

            // We need to explicitly call the GetHidden() function
            if (itf.ScriptHide.HasValue)
            {
                if ((bool)executeITextFieldFormat(itf, itf.IsHidenFunctionName, false, currentItem, value))
                {
                    format.Hidden = true;
                    return format;
                }
            }

            // Those 5 functions wiht the TextFieldFormat are implicitly called
            if (itf.ScriptBold.HasValue)
            {
                format.Bold = (bool)executeITextFieldFormat(itf, itf.IsBoldFunctionName, false, currentItem, value);
            }

            if (itf.ScriptItalic.HasValue)
            {
                format.Italic = (bool)executeITextFieldFormat(itf, itf.IsItalicFunctionName, false, currentItem, value);
            }

            if (itf.ScriptUnderline.HasValue)
            {
                format.Underline = (bool)executeITextFieldFormat(itf, itf.GetUnderlineFunctionName, false, currentItem, value);
            }

            if (itf.ScriptColor.HasValue)
            {
                format.Foreground = (Color)executeITextFieldFormat(itf, itf.GetColorFunctionName, Color.Black, currentItem, value);
            }

            if (itf.ScriptSymbol.HasValue)
            {
                format.Symbol = (TextFieldFormat.SymbolFormat)executeITextFieldFormat(itf, itf.GetSymbolFunctionName, null, currentItem, value);
            }

            // Set default if none were provided through script
            if (format.Format == null)
            {
                // The field's own format string is used as the default; script fields use it only
                // when they have no script or a text script.
                if (rf is ContextTextField && !string.IsNullOrEmpty((rf as ContextTextField).Format))
                {
                    format.Format = (rf as ContextTextField).Format;
                }
                else if (rf is ScriptField)
                {
                    ScriptField sf = rf as ScriptField;
                    if (sf.Script == null || (sf.Script != null && sf.Script.Type == Script.eScriptType.Text))
                    {
                        if (!string.IsNullOrEmpty(sf.Format))
                        {
                            format.Format = sf.Format;
                        }
                    }
                }
            }

            // Set the highlight in the background
            try
            {
                // The highlight color is a hex setting that is read again for every field. For
                // example "FFFF00" gives 0x00FFFF00, and FromArgb(255, …) forces it opaque yellow.
                // A value of 0 or an unparsable string means no highlight.
                int color = Convert.ToInt32(HN_ConfigurationFile.GetINIString("REPORT", "HighlightReplacedText", "0"), 16);
                if (color > 0)
                {
                    format.Background = Color.FromArgb(255, Color.FromArgb(color));
                }
            }
            catch (Exception)
            {
            }

            return format;
        }

        /// <summary>
        /// Runs a named event on the main script class. A failure is added as an error, and
        /// ExecuteAll ignores the returned flag.
        /// </summary>
        bool callEvent(string eventName)
        {
            Exception exceptionThrown;
            bool result = _ceScript.ExecuteEvent(eventName, out exceptionThrown);
            if (exceptionThrown != null)
            {
                Errors.AppendError(exceptionThrown.FormatError(_loc.Translate(706, "__Event '{0}' could not be executed", eventName)));
            }
            return result;
        }
    }
}
