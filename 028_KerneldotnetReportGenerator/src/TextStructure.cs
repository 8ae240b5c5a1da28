using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TXTextControl;
using Kernel.dotnet.ReportGenerator.RTFParser;
using HLoggerManager;

/* TextControl and TextStructure are related, either you are creating it from a base text or not.
 * Some of the "elements" of the TextControl (fields, tables, text frames, images) are associated with a reportfield object.
 * Containers (tables and text frames) are also (optionally) associated with a separate loopable data chunk, kept by the TextStructure only.
 * Therefore on any changes on the tables or text frames, it is important to notify the TextStructure to update its structure.
 * On the contrary, any changes inside the report structure (StartingLocation, parameters, macros, moves, etc) tend to automatically update their corresponding TextControl elements.
 * Returning a list of errors during code querying and changes, the TextStructure continues its parsing and try to update anyway what it can update.
 */
namespace Kernel.dotnet.ReportGenerator
{
    public class TextStructure
    {
        #region Variables

        /// <summary>
        /// Next ID handed out to text fields, images, barcodes, parameters, scripts and
        /// translations. It starts at 1 and each attach of a loaded element raises it to one past
        /// that element's ID, so IDs created afterwards do not collide with IDs already in the
        /// document.
        /// </summary>
        private int _nextUniqueID = 1;
        /// <summary>
        /// Separate counter for tables and text frames, so their IDs sit in a range from
        /// TableStartID upward, away from the ordinary field IDs that start at 1.
        /// </summary>
        private int _nextTableUniqueID = TableStartID;
        /// <summary>
        /// resetUniqueIDs writes the literal 10000 rather than reading this field, so the two
        /// values have to stay equal if either is changed.
        /// </summary>
        public static readonly int TableStartID = 10000;
        /// <summary>
        /// Languages known to the document, in the order they were added; WriteGlobal stores them
        /// as integers in this order and ReadGlobal restores them.
        /// </summary>
        private List<eLanguageCode> _availableTranslations = new List<eLanguageCode>();
        private List<LoopableField> _loopableFields = new List<LoopableField>();
        private List<ContextField> _contextFields = new List<ContextField>();
        private List<TranslationField> _translationField = new List<TranslationField>();
        private List<ScriptField> _scriptFields = new List<ScriptField>();
        private List<ParameterField> _parameterFields = new List<ParameterField>();
        /// <summary>
        /// Holds every field that was attached successfully, of any kind; the typed lists below are
        /// subsets of it. Elements that could not be bound are placed only in _errorFields and are
        /// not part of this list.
        /// </summary>
        private List<ReportField> _allFields = new List<ReportField>();
        /// <summary>
        /// Placeholder fields for elements whose name or data could not be resolved.
        /// RemoveTextField, RemoveImageField and RemoveBarcodeField drop entries here together with
        /// their error through removeFromErrorField.
        /// </summary>
        private List<ReportField> _errorFields = new List<ReportField>();
        private List<StartingLocation> _startingLocations = new List<StartingLocation>();
        /// <summary>
        /// Serialized table data keyed by table ID. ReadReport fills it, attachTableSimple reads
        /// from it or stores a fresh default block, and loopsToData rebuilds it from the live
        /// loopable fields.
        /// </summary>
        private Dictionary<int, byte[]> _tablesData = new Dictionary<int, byte[]>();
        /// <summary>
        /// Serialized text frame data keyed by frame ID, handled in the same way as _tablesData but
        /// filled for TextFrameField instances.
        /// </summary>
        private Dictionary<int, byte[]> _textFramesData = new Dictionary<int, byte[]>();
        /// <summary>
        /// Serialized context data keyed by element ID, shared by context text fields, context
        /// images and context barcodes.
        /// </summary>
        private Dictionary<int, byte[]> _contextsData = new Dictionary<int, byte[]>();
        private Dictionary<int, byte[]> _translationsData = new Dictionary<int, byte[]>();
        /// <summary>
        /// Set by ParseAll. When true, assignTranslationField leaves each translation field on the
        /// language stored in its data instead of switching it to CurrentLanguage.
        /// </summary>
        private bool _fromExecute;
        private TextStructure _copy;

        /// <summary>
        /// Error collector handed in by the constructor and shared with the caller; ParseAll clears
        /// it at the start of every run, and IsDocumentValid is based on its Count.
        /// </summary>
        public M_Error Errors
        {
            get;
            private set;
        }
        /// <summary>
        /// Script definitions keyed by script name; fields refer to them through the name that
        /// ScriptField.IsScript extracts from the element name.
        /// </summary>
        public Dictionary<string, Script> ScriptsDefinitions
        {
            get;
            private set;
        } = new Dictionary<string, Script>();

        /// <summary>
        /// Parameter definitions keyed by name, kept sorted so WriteGlobal stores them in key
        /// order. UpdateDefinitions replaces the whole dictionary with a copy of the caller's one.
        /// </summary>
        public SortedDictionary<string, Parameter> ParametersDefinitions
        {
            get;
            private set;
        } = new SortedDictionary<string, Parameter>();

        /// <summary>
        /// Starts empty; InitializeOnNewText and ReadGlobal replace an empty header with
        /// ReportCodeGenerator.GenerateDefaultHeader.
        /// </summary>
        public string ScriptHeader
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Wrapper around the document control. In the byte-array constructor it is assigned last
        /// and stays null if loading the text threw.
        /// </summary>
        public ReportControl TextControl
        {
            get;
            private set;
        }

        /// <summary>
        /// Duration of the last ParseAll run in milliseconds, taken from a Stopwatch.
        /// </summary>
        public double LastParseAllTime
        {
            get;
            private set;
        }

        /// <summary>
        /// These properties return the backing lists themselves, not copies, so a caller
        /// enumerating one while an Add or Remove method of this class runs gets the List
        /// enumerator's InvalidOperationException.
        /// </summary>
        public IEnumerable<eLanguageCode> AvailableTranslations { get { return _availableTranslations; } }

        public IEnumerable<LoopableField> LoopableFields { get { return _loopableFields; } }

        public IEnumerable<ContextField> ContextFields { get { return _contextFields; } }

        public IEnumerable<TranslationField> TranslationFields { get { return _translationField; } }

        public IEnumerable<ScriptField> ScriptFields { get { return _scriptFields; } }

        public IEnumerable<ParameterField> ParameterFields { get { return _parameterFields; } }

        public IEnumerable<ReportField> AllFields { get { return _allFields; } }

        public IEnumerable<ReportField> ErrorFields { get { return _errorFields; } }

        public HN_Localization ReportLoc { get; private set; }
        // the current entry point of the report
        public string CurrentEntryPoint { get; set; }
        // the starting location of the document, jobitem / job / offer / order...
        public StartingLocation CurrentStartingLocation { get; private set; }
        // the current language of the document, if the document is translated
        public eLanguageCode CurrentLanguage { get; private set; }
        // when we want to display the names of the variables inside the contexts instead of the translation in plain text
        public bool ShowVariableNames { get; private set; }
        // when we are currently parsing all the textcontrol and RTF data to build the dictionary of reportFields
        public bool IsParsingAll { get; private set; }
        // when the translation fields are highlighted
        public bool IsTranslationFieldsHighlighted { get; private set; }
        // when the report mode is for labels creation (moves robot)
        public bool IsLabelsReport { get; private set; }
        // the ID of the textframe used to as a container for the whole labels of the document
        public int MainLabelID { get; private set; }
        /// <summary>
        /// Set by ParseAll when a parsed text frame carries MainLabelID, and by SetLabelsReport;
        /// cleared by RemoveTextFrame when that frame is removed.
        /// </summary>
        public TextFrameField MainLabel { get; private set; }
        public LabelProperties MainLabelProperties { get; private set; }

        /// <summary>
        /// Returns the current value and then advances it: with the counter at 1 the call returns 1
        /// and the next call returns 2.
        /// </summary>
        public int GetNextUniqueID()
        {
            return _nextUniqueID++;
        }

        /// <summary>
        /// Same post-increment as GetNextUniqueID, but on the table and frame range; a fresh
        /// counter returns 10000, then 10001.
        /// </summary>
        public int GetNextTableUniqueID()
        {
            return _nextTableUniqueID++;
        }

        /// <summary>
        /// Script data keyed by element ID; unlike the other data dictionaries these two are public
        /// fields and can be replaced or edited directly by callers.
        /// </summary>
        public Dictionary<int, byte[]> _scriptsPropertiesData = new Dictionary<int, byte[]>();
        public Dictionary<int, byte[]> _parametersPropertiesData = new Dictionary<int, byte[]>();
        /// <summary>
        /// Exposes the translation dictionary itself through IDictionary, so callers can add or
        /// remove entries without going through AddTranslationData.
        /// </summary>
        public IDictionary<int, byte[]> TranslationsData
        {
            get
            {
                return _translationsData;
            }
        }
        /// <summary>
        /// Null means no culture was chosen; WriteGlobal then stores only a false flag, and
        /// ReadGlobal sets it back to null when it reads that flag.
        /// </summary>
        public CultureInfo SelectedCulture
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to true and is persisted by WriteGlobal; ReadGlobal only reads it from global
        /// data of version 2 or later and otherwise leaves the current value.
        /// </summary>
        public bool ApplyNumberOfDigitsByDefault
        {
            get;
            set;
        } = true;
        /// <summary>
        /// Selects which element collections the lookup and removal helpers search. Any searches
        /// all of them in the order text fields, images, barcodes, tables, text frames and returns
        /// the first match.
        /// </summary>
        public enum eTextControlElementType
        {
            Any,
            TextField,
            Image,
            BarcodeField,
            Table,
            TextFrame
        }
        public enum eCopyMode
        {
            None,
            Data,
            Image,
            TextFrame
        }
        #endregion Variables

        #region Methods

        public void SetCulture(CultureInfo ci)
        {
            SelectedCulture = ci;
        }

        /// <summary>
        /// Makes the language current, registers it if the document did not know it yet, and then
        /// switches every translation field so the displayed text follows the new language.
        /// </summary>
        public void SetCurrentLanguage(eLanguageCode language)
        {
            CurrentLanguage = language;
            // We need to be able to accept new languages from one document
            // to another, so there is no reason to not handle it at this moment
            if (!_availableTranslations.Contains(language))
                _availableTranslations.Add(language);
            foreach (TranslationField tf in _translationField)
                tf.SwitchLanguage(language);
        }
        /// <summary>
        /// Adds a language without changing the current one. The list ignores a duplicate, but
        /// every translation field is still passed the language even when it was already present.
        /// </summary>
        public void AddLanguage(eLanguageCode language)
        {
            if (!_availableTranslations.Contains(language))
                _availableTranslations.Add(language);
            foreach (TranslationField tf in _translationField)
                tf.AddLanguage(language);
        }
        /// <summary>
        /// List.Remove does nothing when the language is absent, yet each translation field is
        /// still asked to drop it. CurrentLanguage is left as it is even when it is the language
        /// removed here.
        /// </summary>
        public void RemoveLanguage(eLanguageCode language)
        {
            _availableTranslations.Remove(language);
            foreach (TranslationField tf in _translationField)
                tf.RemoveLanguage(language);
        }

        /// <summary>
        /// The flag is kept so that CreateTranslationField gives later translation fields the same
        /// ShowAlways highlight; turning it off returns fields to highlight on mouse over.
        /// </summary>
        public void HighlightTranslationFields(bool enable)
        {
            IsTranslationFieldsHighlighted = enable;
            foreach (var tf in _translationField)
                tf.Field.HighlightMode = enable ? TXTextControl.HighlightMode.ShowAlways : TXTextControl.HighlightMode.ShowOnMouseOver;
        }
        #endregion Methods

        #region Constructor

        /// <summary>
        /// Builds a structure around a new server-side control. text must be in the
        /// InternalUnicodeFormat binary stream; null creates an empty document. If Create or Load
        /// throws, the messages are logged and the constructor returns before Errors, ReportLoc or
        /// TextControl are assigned.
        /// </summary>
        public TextStructure(byte[] text, byte[] global, byte[] report, M_Error error)
        {
            TXTextControl.ServerTextControl tc = new TXTextControl.ServerTextControl();
            try
            {
                tc.Create();
                if (text != null)
                    tc.Load(text, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            }
            catch (Exception ex)
            {
                LogCLR.GetInstance().Write(eCategory.Debug, eSeverity.Error, ex.Message);
                if (ex.InnerException != null)
                    LogCLR.GetInstance().Write(eCategory.Debug, eSeverity.Error, ex.InnerException.Message);
                return;
            }
            // Definitions and field data are read before the control is wrapped; ReadGlobal and
            // ReadReport only fill dictionaries and properties and do not touch TextControl, so
            // this order works.
            Errors = error;
            init();
            if (global != null)
                ReadGlobal(global);
            if (report != null)
                ReadReport(report);
            TextControl = new ReportControl(tc);
        }

        /// <summary>
        /// Wraps an existing interactive control without loading anything into it; global and
        /// report buffers are read exactly as in the other constructor.
        /// </summary>
        public TextStructure(TXTextControl.TextControl textControl, byte[] global, byte[] report, M_Error error)
        {
            TextControl = new ReportControl(textControl);
            Errors = error;
            init();
            if (global != null)
                ReadGlobal(global);
            if (report != null)
                ReadReport(report);
        }

        /// <summary>
        /// Called once from each constructor: creates the localisation used for error messages and
        /// copies the fixed starting locations into _startingLocations.
        /// </summary>
        private void init()
        {
            ReportLoc = new HN_Localization("REPORT_GEN");
            _startingLocations.AddRange(GetAllStartingLocations());
        }

        /// <summary>
        /// Builds a new list on each call. Each entry gives a location name, a number and its
        /// allowed entry point names; InitializeEntryPoint takes the first name as the default
        /// entry point, and Cooperation has none, so it sets no entry point.
        /// </summary>
        public static List<StartingLocation> GetAllStartingLocations()
        {
            return new List<StartingLocation>()
            {
                new StartingLocation("Job", 506, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("Offer", 638, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("PartList", 639, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("PartListJobItem", 772, new List<string>() {
                    "JobItem",
                    "Job"
                }),
                new StartingLocation("PartListPW", 586, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("SumList", 507, new List<string>() {
                    "SumList",
                    "Job"
                }),
                new StartingLocation("Order", 508, new List<string>() {
                    "Order"
                }),
                new StartingLocation("EPD", 509, new List<string>() {
                    "JobItem",
                    "Job"
                }),
                new StartingLocation("CuttingList", 607, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CalculationTable", 608, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CalculationTableJobItem", 773, new List<string>() {
                    "JobItem",
                    "Job",
                    "SumList"
                }),
                new StartingLocation("GlassPerItem", 716, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("Statics", 609, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("UValue", 707, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CEMarking", 708, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CELabels", 775, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("Inertia", 605, new List<string> () {
                    "StaticConstruction"
                }),
                new StartingLocation("Cooperation", 606, new List<string>()),
                new StartingLocation("CostBySupplier", 767, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CostBySupplierJobItem", 774, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("DrawingSelection", 769, new List<string> () {
                    "DrawingInformation"
                }),
                new StartingLocation("MachineLabels", 777, new List<string>() {
                    "Machine",
                    "Job",
                    "SumList"
                }),
                new StartingLocation("MachineLabelsPerItem", 849, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CarbonFootprint", 848, new List<string>() {
                    "Job",
                    "SumList"
                }),
                new StartingLocation("Stock", 857, new List<string> () {
                    "Stock"
                }),
                new StartingLocation("Conception", 865, new List<string>() {
                    "JobItem",
                    "Construction",
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CrossSection", 866, new List<string>() {
                    "ImageDrawing",
                    "JobItem",
                    "Construction",
                    "Job",
                    "SumList"
                }),
                new StartingLocation("CADModule", 882, new List<string>() {
                    "DrawingInformation",
                    "JobItem",
                    "Job",
                    "SumList"
                }),
                new StartingLocation("Framework3D", 883, new List<string>() {
                    "Job",
                    "Framework3DStatic3D"
                }),
                new StartingLocation("PriceGrid", 889, new List<string>() {
                    "Job",
                    "SumList",
                    "PriceGridData"
                }),
                new StartingLocation("MetalSheet", 899, new List<string>()
                {
                    "Job",
                    "SumList"
                })
            };
        }

        /// <summary>
        /// Only fills an empty header, so a header loaded by ReadGlobal or set by a caller is kept.
        /// </summary>
        public void InitializeOnNewText()
        {
            if (String.IsNullOrEmpty(ScriptHeader))
                ScriptHeader = ReportCodeGenerator.GenerateDefaultHeader();
        }

        /// <summary>
        /// null clears the document through ResetText instead of loading; the field lists are not
        /// touched, so ParseAll must run afterwards to bring them back in step.
        /// </summary>
        public void SetText(byte[] text)
        {
            if (text != null)
                TextControl.Load(text);
            else
                TextControl.ResetText();
        }

        /// <summary>
        /// Returns the document bytes exactly as ReportControl.Save produces them; DataToBuffer and
        /// WriteReport must be called separately to capture the field data.
        /// </summary>
        public byte[] ExtractBinary()
        {
            byte[] ret = null;
            TextControl.Save(out ret);
            return ret;
        }
        #endregion Constructor

        #region Getters / Setters

        /// <summary>
        /// True only when the shared Errors collector holds no entry.
        /// </summary>
        public bool IsDocumentValid()
        {
            return Errors.Count == 0;
        }

        /// <summary>
        /// Rebuilds the whole field model from the document. Field lists, errors and ID counters
        /// are reset, but the data dictionaries are kept, because each element found is re-bound to
        /// the block stored under its ID. An RTF parse then links fields to their containers and
        /// validates them. Returns IsDocumentValid. fromExecute only changes how translation fields
        /// pick their language.
        /// </summary>
        public bool ParseAll(bool fromExecute = false)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            _fromExecute = fromExecute;
            // Clearing the lists and resetting the counters here means the counters end up one
            // past the highest ID met during the walk below.
            Errors.Clear();
            resetAllTXFields();
            resetUniqueIDs();
            sw.Start();
            IsParsingAll = true;
            MainLabel = null;
            // Each text part is visited in turn; within a part tables are attached first, then
            // text fields, text frames, images and barcodes.
            foreach (TXTextControl.IFormattedText p in TextControl.TextParts)
            {
                foreach (TXTextControl.Table t in p.Tables)
                    AddTable(t, p);

                foreach (TXTextControl.TextField tf in p.TextFields)
                {
                    // Default field properties are forced on every text field before
                    // classification, including fields that turn out to be unknown.
                    setTextFieldDefaultProperties(tf);
                    AddTextField(tf, p);
                }

                foreach (TXTextControl.FrameBase frameBase in p.Frames)
                    if (frameBase is TXTextControl.TextFrame)
                    {
                        ReportField rf = AddTextFrame(frameBase as TXTextControl.TextFrame, p);
                        // MainLabelID comes from the report data read earlier, so the main label
                        // is found again by ID on every parse.
                        if (rf != null && rf.ID == MainLabelID)
                            MainLabel = rf as TextFrameField;
                    }

                // The loop walks a copied array of the images rather than the live collection;
                // AddImageField can change each image's Name while it is being visited.
                TXTextControl.Image[] im = new TXTextControl.Image[p.Images.Count];
                p.Images.CopyTo(im, 0);
                foreach (TXTextControl.Image img in im)
                    AddImageField(img, p);

                foreach (TXTextControl.DataVisualization.BarcodeFrame b in p.Barcodes)
                    AddBarcodeField(b, p);
            }

            // We need an RTF manager before enumerating variables, paragraphs, and loops
            // But also, the localisation of the strings is performed inside
            RTFManager rtfManager = new RTFManager();
            // RTFManager.Load reads from this structure; only when it succeeds are the container
            // parents synchronised from the root (null) and the elements validated. A failed load
            // adds one error and skips validation.
            if (rtfManager.Load(this))
            {
                rtfManager.SynchronizeParentOnContext(null);
                validateElements(rtfManager);
            }
            else
                Errors.AppendError(ReportLoc.Translate(837, "Failed to load RTF data"));
            IsParsingAll = false;
            sw.Stop();

            // ElapsedMilliseconds is a long and is stored as a double in milliseconds.
            LastParseAllTime = sw.ElapsedMilliseconds;
            return IsDocumentValid();
        }

        /// <summary>
        /// Runs after the RTF parse has linked variables to containers. It checks the main label
        /// frame's binding, and for each context variable its entry point, that list data sits
        /// inside a table or frame, and that the parent container accepts it. Problems are appended
        /// to Errors and the checks go on.
        /// </summary>
        private void validateElements(RTFManager rtfManager)
        {
            // For the main label container, the error is skipped only when CodeListLoop has a
            // value and CodeShowLoopable has none; any other combination reports the main label
            // error.
            foreach (Container c in rtfManager.AllContainers)
                if (c is RTFParser.TextFrame && c.Field.ID == MainLabelID)
                {
                    if (c.Field.CodeListLoop.HasValue && !c.Field.CodeShowLoopable.HasValue)
                        continue;
                    Errors.AppendError(c.Field.ID, ReportLoc.Translate(757, "__Main Label must be bound to a list and shown"));
                }

            // CurrentStartingLocation is dereferenced here, so InitializeEntryPoint must have been
            // called with a known location before ParseAll reaches validation; ParseAll itself
            // never sets it.
            foreach (Variable v in rtfManager.AllVariables)
                if (v.Field is ContextField)
                {
                    ContextField ctf = v.Field as ContextField;
                    if (!CurrentStartingLocation.GetEntryPoints().Contains(ctf.Info.EntryPoint))
                        Errors.AppendError(ctf.ID, ReportLoc.Translate(510, "__Entry point '{0}' is not handled from starting location '{1}'", ctf.Info.EntryPoint, CurrentStartingLocation.Name));
                    else
                    {
                        if (ctf.Info.HasList)
                        {
                            // A text frame parent whose field ID is 0 counts as no container at
                            // all, so such a context is reported as placed outside a table or
                            // frame and its container check is skipped.
                            if (v.Parent == null || ((v.Parent is RTFParser.TextFrame) && v.Parent.Field.ID == 0))
                            {
                                Errors.AppendError(ctf.ID, ReportLoc.Translate(517, "__Element '{0}' is inserted outside a table or a text frame", ctf));
                                continue;
                            }
                        }
                        // The parent is asked about the row as RowIndex + 1, so a context at
                        // RowIndex 0 is checked against row 1 of the parent's loop; CanAddContext
                        // writes any problem into Errors.
                        if (v.Parent != null)
                            v.Parent.Field.CanAddContext(ctf, ctf.RowIndex + 1, v.Parent.Field.CodeListLoop, v.Parent.Field.RowsToLoop, Errors);
                    }
                }
        }

        /// <summary>
        /// Re-renders the shown text of context text fields in CurrentLanguage, or as variable
        /// paths when showVariableName is set. Only the TextFields collection of each part is
        /// walked, and a field whose ID is not in the context list is passed over.
        /// </summary>
        public void TranslateTextImageFields(bool showVariableName)
        {
            HN_Localization locContext = new HN_Localization("CONTEXT_RG", CurrentLanguage);
            ShowVariableNames = showVariableName;
            foreach (TXTextControl.IFormattedText part in TextControl.TextParts)
                foreach (TXTextControl.TextField field in part.TextFields)
                    if (ContextField.IsContext(field.Name))
                    {
                        ContextField ctf = GetFieldByID(field.ID, ReportField.eFieldType.Context) as ContextField;
                        if (ctf != null)
                            ctf.ReTranslate(getTranslationForContextField(ctf, locContext));
                    }
        }

        /// <summary>
        /// Builds the displayed text of a context element, always prefixed with "$". For a text
        /// context with ShowVariableNames set it is the variable path, e.g. "$" + VariablePath.
        /// Otherwise the translation ID is looked up in the given localisation, or in the static
        /// CONTEXT_RG lookup when locContext is null, passing "__" + Variable as the second
        /// argument, e.g. Variable "Width" gives "__Width".
        /// </summary>
        private string getTranslationForContextField(ContextField.eContextType type, int translateID, ContextInfo info, HN_Localization locContext)
        {
            if (ShowVariableNames && type == ContextField.eContextType.Text)
                return "$" + info.VariablePath;
            if (locContext == null)
                return "$" + HN_Localization.Translate("CONTEXT_RG", translateID, string.Format("__{0}", info.Variable));
            return "$" + locContext.Translate(translateID, string.Format("__{0}", info.Variable));
        }
        private string getTranslationForContextField(ContextField cf, HN_Localization locContext)
        {
            return getTranslationForContextField(cf.ContextType, cf.TranslateID, cf.Info, locContext);
        }

        /// <summary>
        /// Serializes every live field back into the data dictionaries, which are cleared and
        /// rebuilt from the lists, then clears the control's undo history. It has to run before
        /// WriteReport so the saved data matches current edits; Merge also calls it before pasting.
        /// </summary>
        public void DataToBuffer()
        {
            contextsToData();
            translationsToData();
            loopsToData();
            parametersToData();
            scriptsToData();
            TextControl.ClearUndo();
        }

        /// <summary>
        /// With mergingID set, the source table's block is copied under the new table ID before
        /// attaching, so the pasted table starts with the source's settings. Dictionary.Add throws
        /// if the new ID already has a block, and the lookup throws if mergingID has none.
        /// </summary>
        public ReportField AddTable(TXTextControl.Table table, TXTextControl.IFormattedText textPart, int mergingID = -1)
        {
            if (mergingID != -1)
                _tablesData.Add(table.ID, _tablesData[mergingID]);
            return attachTableSimple(table, textPart);
        }

        /// <summary>
        /// Registers the table as a loopable field and binds its data: a stored block under its ID
        /// is read into the field, otherwise the field's default Write output is stored so the
        /// dictionary always has an entry for an attached table.
        /// </summary>
        private TableField attachTableSimple(TXTextControl.Table table, TXTextControl.IFormattedText textPart)
        {
            TableField tf = createTableSimpleField(table, textPart);
            if (tf == null)
                return null;
            _allFields.Add(tf);
            _loopableFields.Add(tf);
            if (_tablesData.ContainsKey(tf.ID))
                tf.ReadFrom(_tablesData[tf.ID]);
            else
                _tablesData.Add(tf.ID, tf.Write());
            return tf;
        }

        /// <summary>
        /// A table with ID 0 gets a number from the table counter for the field. A non-zero ID
        /// raises the counter past it: with the counter at 10000, a table with ID 10005 moves it to
        /// 10006. ID 0 never passes the comparison.
        /// </summary>
        private TableField createTableSimpleField(TXTextControl.Table table, TXTextControl.IFormattedText textPart)
        {
            // internal ID for later data association
            int id = table.ID;
            if (id == 0)
                id = GetNextTableUniqueID();
            TableField tf = new TableField(TextControl, textPart, table, id);
            if (table.ID >= _nextTableUniqueID)
                _nextTableUniqueID = table.ID + 1;
            return tf;
        }

        /// <summary>
        /// Unhooks the table field from both lists, from its parent's children and from the error
        /// list. Its block stays in _tablesData until loopsToData rebuilds the dictionary from the
        /// remaining loopable fields.
        /// </summary>
        public void RemoveTableSimple(TXTextControl.Table table)
        {
            TableField tf = GetFieldByID(table.ID, ReportField.eFieldType.Loopable) as TableField;
            if (tf != null)
            {
                _loopableFields.Remove(tf);
                _allFields.Remove(tf);
                removeFromErrorField(tf.ID);
                if (tf.ParentField != null)
                    tf.ParentField.ChildrenLoopables.Remove(tf);
            }
        }

        /// <summary>
        /// Same binding as tables, except that the source block for a merge is copied after the
        /// field has been created and listed. Returns the new field so ParseAll can recognise the
        /// main label.
        /// </summary>
        public TextFrameField AddTextFrame(TXTextControl.TextFrame textFrame, TXTextControl.IFormattedText textPart, int mergingID = -1)
        {
            TextFrameField tff = createTextFrameField(textFrame, textPart);
            if (tff == null)
                return null;
            _allFields.Add(tff);
            _loopableFields.Add(tff);
            if (mergingID != -1)
                _textFramesData.Add(textFrame.ID, _textFramesData[mergingID]);
            if (_textFramesData.ContainsKey(tff.ID))
                tff.ReadFrom(_textFramesData[tff.ID]);
            else
                _textFramesData.Add(tff.ID, tff.Write());
            return tff;
        }

        private TextFrameField createTextFrameField(TXTextControl.TextFrame textFrame, TXTextControl.IFormattedText textPart)
        {
            // internal ID for later data association
            int id = textFrame.ID;
            if (id == 0)
                id = GetNextTableUniqueID();
            TextFrameField tff = new TextFrameField(TextControl, textPart, textFrame, id);
            // workaround: reserve the textframe ID so that no textfield with the same id can be added
            if (textFrame.ID >= _nextTableUniqueID)
                _nextTableUniqueID = tff.ID + 1;
            return tff;
        }

        /// <summary>
        /// Besides unhooking the frame field, removing the main label frame switches the structure
        /// out of labels mode and forgets the label ID, field and properties.
        /// </summary>
        public void RemoveTextFrame(TXTextControl.TextFrame textFrame)
        {
            TextFrameField tff = GetFieldByID(textFrame.ID, ReportField.eFieldType.Loopable) as TextFrameField;
            if (tff != null)
            {
                _loopableFields.Remove(tff);
                _allFields.Remove(tff);
                removeFromErrorField(tff.ID);
                if (tff.ParentField != null)
                    tff.ParentField.ChildrenLoopables.Remove(tff);
                if (tff.ID == MainLabelID)
                {
                    IsLabelsReport = false;
                    MainLabelID = -1;
                    MainLabel = null;
                    MainLabelProperties = null;
                }
            }
        }

        /// <summary>
        /// New parameter fields take the next ordinary ID. Default text field properties are
        /// applied only when the created element is a text field, since a parameter can also be
        /// bound to an image.
        /// </summary>
        public ParameterField CreateParameterField(TXTextControl.IFormattedText textPart, Parameter parameter)
        {
            ParameterField pf = ParameterField.Create(TextControl, textPart, GetNextUniqueID(), parameter);
            if (pf != null)
            {
                if (pf.Field is TXTextControl.TextField)
                    setTextFieldDefaultProperties(pf.Field as TXTextControl.TextField);
                addFieldToLists(pf);
            }
            return pf;
        }

        /// <summary>
        /// Binds an existing element to a parameter from its stored data and raises the ID counter
        /// past the element's ID.
        /// </summary>
        private ParameterField assignParameterField(TXTextControl.IFormattedText textPart, object txField, byte[] data, Parameter parameter)
        {
            ParameterField pf = ParameterField.Assign(TextControl, textPart, txField, data, parameter);
            if (pf != null)
            {
                if (pf.ID >= _nextUniqueID)
                    _nextUniqueID = pf.ID + 1;
                addFieldToLists(pf);
            }
            return pf;
        }

        /// <summary>
        /// Removes the field from the lists and from its parent container; the stored block stays
        /// in _translationsData until translationsToData rebuilds it.
        /// </summary>
        public void RemoveTranslationField(TranslationField tf)
        {
            _translationField.Remove(tf);
            _allFields.Remove(tf);
            if (tf.ParentField != null)
                tf.ParentField.RemoveTranslation(tf);
        }

        /// <summary>
        /// Creates the field in the current language and then copies the same label into each other
        /// available language, so every known language has a text. The highlight state set by
        /// HighlightTranslationFields is applied to the new field.
        /// </summary>
        public TranslationField CreateTranslationField(TXTextControl.IFormattedText textPart, string label)
        {
            TranslationField rf = TranslationField.CreateTranslationField(TextControl, textPart, GetNextUniqueID(), label, CurrentLanguage);
            if (rf != null)
            {
                // we currently do not propose translating labels in many languages on Kernel
                foreach (eLanguageCode language in AvailableTranslations)
                    if (language != CurrentLanguage)
                        rf.SetLanguage(language, label);
                if (IsTranslationFieldsHighlighted)
                    rf.Field.HighlightMode = TXTextControl.HighlightMode.ShowAlways;
                addFieldToLists(rf);
            }
            return rf;
        }

        /// <summary>
        /// Reads the stored translations into the field; outside execution the field is switched to
        /// CurrentLanguage, while under execution it keeps the language held in its data.
        /// </summary>
        private TranslationField assignTranslationField(TXTextControl.IFormattedText textPart, TXTextControl.TextField txField, byte[] data)
        {
            TranslationField tf = new TranslationField(TextControl, textPart, txField);
            if (tf != null)
            {
                if (tf.ID >= _nextUniqueID)
                    _nextUniqueID = tf.ID + 1;
                tf.ReadFrom(data);
                if (!_fromExecute)
                    tf.SwitchLanguage(CurrentLanguage);
                addFieldToLists(tf);
            }
            return tf;
        }

        /// <summary>
        /// Inline scripts all start with the fixed name "ScriptName"; string.Format without
        /// arguments returns the string unchanged.
        /// </summary>
        public ScriptField CreateInlineScriptField(TXTextControl.IFormattedText textPart)
        {
            string scriptName = string.Format("ScriptName");
            ScriptField sf = ScriptField.CreateInlineScript(TextControl, textPart, GetNextUniqueID(), scriptName);
            if (sf != null)
            {
                setTextFieldDefaultProperties(sf.Field as TXTextControl.TextField);
                addFieldToLists(sf);
            }
            return sf;
        }

        /// <summary>
        /// Linked scripts take the next ordinary ID and the given definition; default text
        /// properties are applied only when the element is a text field.
        /// </summary>
        public ScriptField CreateScriptField(TXTextControl.IFormattedText textPart, string name, Script script)
        {
            ScriptField sf = ScriptField.Create(TextControl, textPart, GetNextUniqueID(), name, script);
            if (sf != null)
            {
                if (sf.Field is TXTextControl.TextField)
                    setTextFieldDefaultProperties(sf.Field as TXTextControl.TextField);
                addFieldToLists(sf);
            }
            return sf;
        }

        /// <summary>
        /// Binds an existing element to stored script data and an optional definition, raising the
        /// ID counter past the element's ID.
        /// </summary>
        private ScriptField assignScriptField(TXTextControl.IFormattedText textPart, object txField, byte[] data, Script script)
        {
            ScriptField sf = ScriptField.Assign(TextControl, textPart, txField, data, script);
            if (sf != null)
            {
                if (sf.ID >= _nextUniqueID)
                    _nextUniqueID = sf.ID + 1;
                addFieldToLists(sf);
            }
            return sf;
        }

        /// <summary>
        /// The ID and generated context name are set before the frame is inserted at position -1.
        /// If insertion fails, null is returned and the ID just taken is not given back.
        /// </summary>
        public ContextBarcodeField CreateBarcodeField(TXTextControl.IFormattedText textPart, TXTextControl.DataVisualization.BarcodeFrame barcodeFrame, ContextInfo contextInfo, int translateID)
        {
            barcodeFrame.ID = GetNextUniqueID();
            barcodeFrame.Name = ContextField.GenerateName(barcodeFrame.ID);
            if (!textPart.Barcodes.Add(barcodeFrame, -1))
                return null;
            ContextBarcodeField cbf = new ContextBarcodeField(TextControl, textPart, barcodeFrame);
            cbf.SetTranslateID(translateID);
            cbf.SetInfo(contextInfo);
            addFieldToLists(cbf);
            return cbf;
        }
        /// <summary>
        /// Classifies a barcode by its name: a non-empty script name wins, then a context name,
        /// otherwise the barcode is unknown. Resolved elements are returned as fields; unresolved
        /// ones become error fields, an error is appended and null is returned. mergingID, when
        /// set, copies the source block under the new ID first.
        /// </summary>
        public ReportField AddBarcodeField(TXTextControl.DataVisualization.BarcodeFrame barcodeFrame, TXTextControl.IFormattedText textPart, int mergingID = -1)
        {
            string scriptName = ScriptField.IsScript(barcodeFrame.Name);
            bool isContext = ContextField.IsContext(barcodeFrame.Name);
            if (!String.IsNullOrEmpty(scriptName))
            {
                if (mergingID != -1)
                    _scriptsPropertiesData.Add(barcodeFrame.ID, _scriptsPropertiesData[mergingID]);
                if (_scriptsPropertiesData.TryGetValue(barcodeFrame.ID, out byte[] buffer))
                {
                    ScriptsDefinitions.TryGetValue(scriptName, out Script script);
                    ScriptField sf = assignScriptField(textPart, barcodeFrame, buffer, script);
                    // A script field marked linked whose definition is missing is turned inline.
                    // It stays in the script lists and is also placed in _errorFields, with a
                    // warning rather than an error, and is still returned.
                    if (sf.IsLinked && script == null)
                    {   // there was a linked script, but it got lost in the copy process
                        sf.SetIsLinked(false);
                        _errorFields.Add(sf);
                        Errors.AppendExtraWarning(barcodeFrame.ID, ReportLoc.Translate(721, "Script '{0}' associated with ScriptField '{1}' could not be found, changed Scriptfield to inline.", scriptName, sf.Name));
                    }
                    return sf;
                }
                else
                {
                    // Without stored data the element is wrapped only so it can appear in the
                    // error list; it is not added to the script or all-field lists.
                    ScriptField sf = ScriptField.Assign(TextControl, textPart, barcodeFrame, null, null);
                    _errorFields.Add(sf);
                    Errors.AppendError(barcodeFrame.ID, ReportLoc.Translate(575, "Script '{0}' is unknown", sf));
                }
            }
            else if (isContext)
            {
                ContextBarcodeField cbf = new ContextBarcodeField(TextControl, textPart, barcodeFrame);
                if (mergingID != -1)
                    _contextsData.Add(barcodeFrame.ID, _contextsData[mergingID]);
                if (_contextsData.TryGetValue(barcodeFrame.ID, out byte[] buffer))
                {
                    cbf.ReadFrom(buffer);
                    addFieldToLists(cbf);
                    if (barcodeFrame.ID >= _nextUniqueID)
                        _nextUniqueID = barcodeFrame.ID + 1;
                    return cbf;
                }
                else
                {
                    _errorFields.Add(cbf);
                    Errors.AppendError(cbf.ID, ReportLoc.Translate(630, "Context Field '{0}' is unknown", cbf));
                }
            }
            else
            {
                ContextBarcodeField tf = new ContextBarcodeField(TextControl, textPart, barcodeFrame);
                _errorFields.Add(tf);
                Errors.AppendError(barcodeFrame.ID, ReportLoc.Translate(515, "Element '{0}' ({1}) is unknown by the Report Generator", "Barcode", tf));
            }
            // The counter is raised even for unresolved barcodes, so later new IDs never reuse an
            // ID already present in the document.
            if (barcodeFrame.ID >= _nextUniqueID)
                _nextUniqueID = barcodeFrame.ID + 1;
            return null;
        }

        /// <summary>
        /// The field's initial text comes from getTranslationForContextField with no localisation,
        /// so it uses the static CONTEXT_RG lookup, or the variable path when ShowVariableNames is
        /// set. A null text part or a failed Add returns null after an ID has been taken.
        /// </summary>
        public ContextTextField CreateContextTextField(TXTextControl.IFormattedText textPart, ContextInfo contextInfo, int translateID)
        {
            TXTextControl.TextField tf = new TXTextControl.TextField();
            tf.ID = GetNextUniqueID();
            tf.Name = ContextField.GenerateName(tf.ID);
            tf.Text = getTranslationForContextField(ContextField.eContextType.Text, translateID, contextInfo, null);
            setTextFieldDefaultProperties(tf);
            if (textPart == null || !textPart.TextFields.Add(tf))
                return null;
            ContextTextField ctf = new ContextTextField(TextControl, textPart, tf);
            ctf.SetTranslateID(translateID);
            ctf.SetInfo(contextInfo);
            addFieldToLists(ctf);
            return ctf;
        }

        /// <summary>
        /// Classifies a text field by name in this order: script, parameter, context, translation;
        /// a name matching several kinds takes the first. A match with stored data returns the
        /// bound field; otherwise the element goes to the error list. Page number fields are
        /// ignored without an error. mergingID copies the source block under the new ID first.
        /// </summary>
        public ReportField AddTextField(TXTextControl.TextField textField, TXTextControl.IFormattedText textPart, int mergingID = -1)
        {
            string scriptName = ScriptField.IsScript(textField.Name);
            string parameterName = ParameterField.IsParameter(textField.Name);
            bool isContext = ContextField.IsContext(textField.Name);
            bool isTranslation = TranslationField.IsTranslation(textField.Name);
            if (scriptName != null)
            {
                if (mergingID != -1)
                    _scriptsPropertiesData.Add(textField.ID, _scriptsPropertiesData[mergingID]);
                if (_scriptsPropertiesData.TryGetValue(textField.ID, out byte[] buffer))
                {
                    ScriptsDefinitions.TryGetValue(scriptName, out Script script);
                    ScriptField sf = assignScriptField(textPart, textField, buffer, script);
                    if (sf.IsLinked && script == null)
                    {   // there was a linked script, but it got lost in the copy process
                        sf.SetIsLinked(false);
                        _errorFields.Add(sf);
                        Errors.AppendExtraWarning(textField.ID, ReportLoc.Translate(721, "Script '{0}' associated with ScriptField '{1}' could not be found, changed Scriptfield to inline.", scriptName, sf.Name));
                    }
                    return sf;
                }
                else
                {
                    ScriptField sf = ScriptField.Assign(TextControl, textPart, textField, null, null);
                    _errorFields.Add(sf);
                    Errors.AppendError(textField.ID, ReportLoc.Translate(575, "Script '{0}' is unknown", sf));
                }
            }
            else if (parameterName != null)
            {
                if (mergingID != -1)
                    _parametersPropertiesData.Add(textField.ID, _parametersPropertiesData[mergingID]);
                Parameter typeParameter;
                // Both a stored block and a definition under the parameter name are needed.
                // Otherwise a placeholder Integer parameter with that name is created only to
                // build the error entry.
                if (_parametersPropertiesData.TryGetValue(textField.ID, out byte[] buffer) && ParametersDefinitions.TryGetValue(parameterName, out typeParameter))
                    return assignParameterField(textPart, textField, buffer, typeParameter);
                else
                {
                    ParameterField pf = ParameterField.Assign(TextControl, textPart, textField, null, new Parameter(parameterName, Parameter.eParameterType.Integer));
                    _errorFields.Add(pf);
                    Errors.AppendError(textField.ID, ReportLoc.Translate(576, "Parameter '{0}' is unknown", pf));
                }
            }
            else if (isContext)
            {
                if (mergingID != -1)
                    _contextsData.Add(textField.ID, _contextsData[mergingID]);
                if (_contextsData.TryGetValue(textField.ID, out byte[] buffer))
                    return assignContextTextField(textPart, textField, buffer);
                else
                {
                    ContextTextField cf = new ContextTextField(TextControl, textPart, textField);
                    _errorFields.Add(cf);
                    Errors.AppendError(textField.ID, ReportLoc.Translate(630, "Context Field '{0}' is unknown", cf));
                }
            }
            else if (isTranslation)
            {
                if (mergingID != -1)
                    _translationsData.Add(textField.ID, _translationsData[mergingID]);
                if (_translationsData.TryGetValue(textField.ID, out byte[] buffer))
                    return assignTranslationField(textPart, textField, buffer);
                else
                {
                    TranslationField tf = new TranslationField(TextControl, textPart, textField);
                    _errorFields.Add(tf);
                    Errors.AppendError(textField.ID, ReportLoc.Translate(630, "Context Field '{0}' is unknown", tf));
                }
            }
            else if (!(textField is TXTextControl.PageNumberField))
            {
                ContextTextField tf = new ContextTextField(TextControl, textPart, textField);
                _errorFields.Add(tf);
                Errors.AppendError(textField.ID, ReportLoc.Translate(515, "Element '{0}' ({1}) is unknown by the Report Generator", "TextField", tf));
            }
            // ID 0 is excluded explicitly, and the counter is raised for unresolved fields too.
            if (textField.ID != 0 && textField.ID >= _nextUniqueID)
                _nextUniqueID = textField.ID + 1;
            return null;
        }

        /// <summary>
        /// Binds a context text field to its stored block, raising the ID counter past the
        /// element's ID before reading the data.
        /// </summary>
        private ContextTextField assignContextTextField(TXTextControl.IFormattedText textPart, TXTextControl.TextField txField, byte[] data)
        {
            ContextTextField ctf = new ContextTextField(TextControl, textPart, txField);
            if (ctf != null)
            {
                if (ctf.ID >= _nextUniqueID)
                    _nextUniqueID = ctf.ID + 1;
                ctf.ReadFrom(data);
                addFieldToLists(ctf);
            }
            return ctf;
        }

        /// <summary>
        /// The image is a square placeholder of size by size carrying the translated context text,
        /// and it gets a new ID and generated context name before being inserted at position -1. A
        /// failed insertion returns null.
        /// </summary>
        public ContextImageField CreateContextImageField(TXTextControl.IFormattedText textPart, int size, ContextInfo contextInfo, int translateID)
        {
            TXTextControl.Image img = ContextImageField.GetPlaceholderImage(getTranslationForContextField(ContextField.eContextType.Image, translateID, contextInfo, null), size, size);
            img.ID = GetNextUniqueID();
            img.Name = ContextField.GenerateName(img.ID);
            if (!textPart.Images.Add(img, -1))
                return null;
            ContextImageField cif = new ContextImageField(TextControl, textPart, img);
            cif.SetTranslateID(translateID);
            cif.SetInfo(contextInfo);
            addFieldToLists(cif);
            return cif;
        }

        /// <summary>
        /// Classifies an image by name in this order: parameter, script, context. Unlike text
        /// fields, a script image needs both stored data and a definition, with no inline fallback.
        /// Images with ID 0 and no recognised name are passed over silently.
        /// </summary>
        public ReportField AddImageField(TXTextControl.Image image, TXTextControl.IFormattedText textPart, int mergingID = -1)
        {
            string parameterName = ParameterField.IsParameter(image.Name);
            string scriptName = ScriptField.IsScript(image.Name);
            bool isContext = ContextField.IsContext(image.Name);

            // if a field attached to an image is copied, its name gets incremented linearly (just as it does for images), which is undetectable at the textcontrol level.
            // one way out is to synchronize the shown value of the field like the image does, to keep both in sync, but the value can be non-unique in the report nonetheless.
            // another way is to have a custom parsing from the textstructure by an additional symbol in the name of the field ('~' for instance) and storing its ID gotten by its linear value.
            // this allows us to keep track of attached fields to images and their unicity (ensured by images), andallows us to strip the process of synchronizing names.
            if ((parameterName != null || scriptName != null || isContext) && !int.TryParse(image.Name.Split('%').Last(), out _))
                image.Name += string.Format("{0}{1}", '%', image.ID);
            if (parameterName != null)
            {
                if (mergingID != -1)
                    _parametersPropertiesData.Add(image.ID, _parametersPropertiesData[mergingID]);
                Parameter typeParameter;
                if (_parametersPropertiesData.TryGetValue(image.ID, out byte[] buffer) && ParametersDefinitions.TryGetValue(parameterName, out typeParameter))
                    return assignParameterField(textPart, image, buffer, typeParameter);
                else
                {
                    ParameterField pf = ParameterField.Assign(TextControl, textPart, image, null, new Parameter(parameterName, Parameter.eParameterType.Integer));
                    _errorFields.Add(pf);
                    Errors.AppendError(ReportLoc.Translate(576, "Parameter '{0}' is unknown", pf));
                }
            }
            else if (scriptName != null)
            {
                if (mergingID != -1)
                    _scriptsPropertiesData.Add(image.ID, _scriptsPropertiesData[mergingID]);
                if (_scriptsPropertiesData.TryGetValue(image.ID, out byte[] buffer) && ScriptsDefinitions.TryGetValue(scriptName, out Script script))
                    return assignScriptField(textPart, image, buffer, script);
                else
                {
                    ScriptField sf = ScriptField.Assign(TextControl, textPart, image, null, null);
                    _errorFields.Add(sf);
                    Errors.AppendError(image.ID, ReportLoc.Translate(630, "Script '{0}' is unknown", sf));
                }
            }
            else if (isContext)
            {
                if (mergingID != -1)
                    _contextsData.Add(image.ID, _contextsData[mergingID]);
                if (_contextsData.TryGetValue(image.ID, out byte[] buffer))
                    return assignContextImageField(textPart, image, buffer);
                else
                {
                    ContextImageField cif = new ContextImageField(TextControl, textPart, image);
                    _errorFields.Add(cif);
                    Errors.AppendError(image.ID, ReportLoc.Translate(630, "Context Field '{0}' is unknown", cif));
                }
            }
            else if (image.ID != 0)
            {
                ContextImageField cif = new ContextImageField(TextControl, textPart, image);
                _errorFields.Add(cif);
                Errors.AppendError(ReportLoc.Translate(515, "Element '{0}' ({1}) is unknown by the Report Generator", "ImageField", cif));
            }
            // As for text fields, ID 0 does not move the counter, and unresolved images still
            // raise it.
            if (image.ID != 0 && image.ID >= _nextUniqueID)
                _nextUniqueID = image.ID + 1;
            return null;
        }

        /// <summary>
        /// Binds a context image to its stored block after raising the ID counter past the image's
        /// ID.
        /// </summary>
        private ContextImageField assignContextImageField(TXTextControl.IFormattedText textPart, TXTextControl.Image image, byte[] data)
        {
            ContextImageField cif = new ContextImageField(TextControl, textPart, image);
            if (cif != null)
            {
                if (cif.ID >= _nextUniqueID)
                    _nextUniqueID = cif.ID + 1;
                cif.ReadFrom(data);
                addFieldToLists(cif);
            }
            return cif;
        }

        /// <summary>
        /// Finds the field through the kind given by the element name, in the same order
        /// AddTextField uses. When a field of that kind is found it is removed and the method
        /// returns; otherwise only a matching error entry and its error are dropped.
        /// </summary>
        public void RemoveTextField(TXTextControl.TextField txField)
        {
            if (ScriptField.IsScript(txField.Name) != null)
            {
                ScriptField sf = GetFieldByID(txField.ID, ReportField.eFieldType.Script) as ScriptField;
                if (sf != null)
                {
                    RemoveScriptField(sf);
                    return;
                }
            }
            else if (ParameterField.IsParameter(txField.Name) != null)
            {
                ParameterField pf = GetFieldByID(txField.ID, ReportField.eFieldType.Parameter) as ParameterField;
                if (pf != null)
                {
                    RemoveParameterField(pf);
                    return;
                }
            }
            else if (TranslationField.IsTranslation(txField.Name))
            {
                TranslationField tf = GetFieldByID(txField.ID, ReportField.eFieldType.Translation) as TranslationField;
                if (tf != null)
                {
                    RemoveTranslationField(tf);
                    return;
                }
            }
            else
            {
                ContextField cf = GetFieldByID(txField.ID, ReportField.eFieldType.Context) as ContextField;
                if (cf != null)
                {
                    RemoveContextField(cf);
                    return;
                }
            }
            removeFromErrorField(txField.ID);
        }

        /// <summary>
        /// Removes the typed field for the image's kind, then always removes any error entry with
        /// the same ID as well.
        /// </summary>
        public void RemoveImageField(TXTextControl.Image imgField)
        {
            if (ParameterField.IsParameter(imgField.Name) != null)
            {
                ParameterField pf = GetFieldByID(imgField.ID, ReportField.eFieldType.Parameter) as ParameterField;
                if (pf != null)
                    RemoveParameterField(pf);
            }
            else if (ScriptField.IsScript(imgField.Name) != null)
            {
                ScriptField sf = GetFieldByID(imgField.ID, ReportField.eFieldType.Script) as ScriptField;
                if (sf != null)
                    RemoveScriptField(sf);
            }
            else if (ContextField.IsContext(imgField.Name))
            {
                ContextField cf = GetFieldByID(imgField.ID, ReportField.eFieldType.Context) as ContextField;
                if (cf != null)
                    RemoveContextField(cf);
            }
            removeFromErrorField(imgField.ID);
        }

        /// <summary>
        /// Only context barcodes are looked up in the typed lists; for any other barcode only the
        /// error entry with its ID is dropped.
        /// </summary>
        public void RemoveBarcodeField(TXTextControl.DataVisualization.BarcodeFrame frame)
        {
            if (ContextField.IsContext(frame.Name))
            {
                ContextBarcodeField cig = GetFieldByID(frame.ID, ReportField.eFieldType.Context) as ContextBarcodeField;
                if (cig != null)
                    RemoveContextField(cig);
            }
            removeFromErrorField(frame.ID);
        }

        /// <summary>
        /// Removes the field from the lists and from its parent container; its block stays in
        /// _contextsData until contextsToData rebuilds the dictionary.
        /// </summary>
        public void RemoveContextField(ContextField ctf)
        {
            _contextFields.Remove(ctf);
            _allFields.Remove(ctf);
            if (ctf.ParentField != null)
                ctf.ParentField.RemoveContext(ctf);
        }

        public void RemoveParameterField(ParameterField pf)
        {
            _parameterFields.Remove(pf);
            _allFields.Remove(pf);
            if (pf.ParentField != null)
                pf.ParentField.RemoveParameter(pf);
        }

        public void RemoveScriptField(ScriptField sf)
        {
            _scriptFields.Remove(sf);
            _allFields.Remove(sf);
            if (sf.ParentField != null)
                sf.ParentField.RemoveScript(sf);
        }

        /// <summary>
        /// Full reset used when SetLabelsReport clears the document: errors, all field lists and
        /// both counters, plus the table, frame, context, parameter and script data blocks.
        /// </summary>
        private void resetAll()
        {
            Errors.Clear();
            resetAllTXFields();
            resetUniqueIDs();
            _tablesData.Clear();
            _textFramesData.Clear();
            _contextsData.Clear();
            _translationField.Clear();
            _parametersPropertiesData.Clear();
            _scriptsPropertiesData.Clear();
        }

        /// <summary>
        /// Empties every field list including the error list; the data dictionaries are left intact
        /// so ParseAll can re-bind elements.
        /// </summary>
        private void resetAllTXFields()
        {
            _loopableFields.Clear();
            _contextFields.Clear();
            _translationField.Clear();
            _scriptFields.Clear();
            _parameterFields.Clear();
            _errorFields.Clear();
            _allFields.Clear();
        }

        private void resetUniqueIDs()
        {
            _nextUniqueID = 1;
            _nextTableUniqueID = 10000;
        }

        /// <summary>
        /// Yields lazily from the list filled by init, so the sequence reflects the list at the
        /// time it is enumerated.
        /// </summary>
        public IEnumerable<StartingLocation> GetStartingLocations()
        {
            foreach (StartingLocation location in _startingLocations)
                yield return location;
        }

        /// <summary>
        /// Looks up the location by exact name. A known location becomes current and, if it lists
        /// entry points, the first becomes CurrentEntryPoint; a location with none leaves
        /// CurrentEntryPoint as it was. An unknown name changes nothing and returns false.
        /// </summary>
        public bool InitializeEntryPoint(string locationName)
        {
            StartingLocation location = _startingLocations.FirstOrDefault(l => l.Name == locationName);
            if (location != null)
            {
                if (location.GetEntryPoints().Count() != 0)
                    CurrentEntryPoint = location.GetEntryPoints().First();
                CurrentStartingLocation = location;
            }
            return location != null;
        }

        /// <summary>
        /// Linear search that returns the first error field with the ID, or null.
        /// </summary>
        public ReportField GetErrorFieldByID(int id)
        {
            foreach (ReportField rf in _errorFields)
                if (rf.ID == id)
                    return rf;
            return null;
        }

        /// <summary>
        /// The type picks which list is scanned; None, and any type not listed below, scans every
        /// attached field. The first field with the ID wins, so with duplicated IDs later fields
        /// are never returned.
        /// </summary>
        public ReportField GetFieldByID(int id, ReportField.eFieldType type = ReportField.eFieldType.None)
        {
            IEnumerable<ReportField> fields = AllFields;
            if (type == ReportField.eFieldType.Loopable)
                fields = LoopableFields;
            else if (type == ReportField.eFieldType.Context)
                fields = ContextFields;
            else if (type == ReportField.eFieldType.Script)
                fields = ScriptFields;
            else if (type == ReportField.eFieldType.Parameter)
                fields = ParameterFields;
            else if (type == ReportField.eFieldType.Translation)
                fields = TranslationFields;
            foreach (ReportField rf in fields)
                if (rf.ID == id)
                    return rf;
            return null;
        }

        /// <summary>
        /// Image settings come from the REPORT section of the configuration file, defaulting to
        /// quality 100 and filter index 4, and images are saved as JPEG. Any exception from Save is
        /// swallowed and reported as false.
        /// </summary>
        public bool ExportAs(string filePath, StreamType type)
        {
            SaveSettings s = new SaveSettings();
            s.ImageCompressionQuality = HN_ConfigurationFile.GetINIInt("REPORT", "ImageCompressionQuality", 100);//this scale goes from 1 to 100
            s.ImageExportFilterIndex = HN_ConfigurationFile.GetINIInt("REPORT", "ImageExportFilterIndex", 4);
            s.ImageSaveMode = ImageSaveMode.Jpeg;

            try
            {
                TextControl.Save(filePath, type, s);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the parameter blocks in ID order. Dictionary.Add throws on a duplicate ID; the
        /// catch keeps the first field's block and records an error for the other, so the saved
        /// data stays consistent.
        /// </summary>
        private void parametersToData()
        {
            IOrderedEnumerable<ParameterField> pfs = _parameterFields.OrderBy(pf => pf.ID);
            _parametersPropertiesData.Clear();
            foreach (ParameterField pf in pfs)
                try
                {
                    _parametersPropertiesData.Add(pf.ID, pf.Write());
                }
                catch (Exception) // encounters when two fields are wrongly created with the same ID
                {
                    Errors.AppendError(pf.ID, string.Format("__Element '{0}' could not be saved because it appeared twice in the data", pf));
                }
        }

        /// <summary>
        /// Same rebuild as parametersToData for script fields: ID order, first block kept on a
        /// duplicate ID, an error for the rest.
        /// </summary>
        private void scriptsToData()
        {
            IOrderedEnumerable<ScriptField> sfs = _scriptFields.OrderBy(sf => sf.ID);
            _scriptsPropertiesData.Clear();
            foreach (ScriptField sf in sfs)
                try
                {
                    _scriptsPropertiesData.Add(sf.ID, sf.Write());
                }
                catch (Exception) // encounters when two fields are wrongly created with the same ID
                {
                    Errors.AppendError(sf.ID, string.Format("__Element '{0}' could not be saved because it appeared twice in the data", sf));
                }
        }

        /// <summary>
        /// Same rebuild for all context fields, including context images and barcodes, which share
        /// this dictionary.
        /// </summary>
        private void contextsToData()
        {
            IOrderedEnumerable<ContextField> ctfs = _contextFields.OrderBy(ctf => ctf.ID);
            _contextsData.Clear();
            foreach (ContextField ctf in ctfs)
                try
                {
                    _contextsData.Add(ctf.ID, ctf.Write());
                }
                catch (Exception) // encounters when two fields are wrongly created with the same ID
                {
                    Errors.AppendError(ctf.ID, string.Format("__Element '{0}' could not be saved because it appeared twice in the data", ctf));
                }
        }

        /// <summary>
        /// UpdateCurrent is called before Write so that edits made to the text of the current
        /// language are part of the saved block.
        /// </summary>
        private void translationsToData()
        {
            IOrderedEnumerable<TranslationField> tfs = _translationField.OrderBy(tf => tf.ID);
            _translationsData.Clear();
            foreach (TranslationField tf in tfs)
                try
                {
                    tf.UpdateCurrent();
                    _translationsData.Add(tf.ID, tf.Write());
                }
                catch (Exception) // encounters when two fields are wrongly created with the same ID
                {
                    Errors.AppendError(tf.ID, string.Format("__Element '{0}' could not be saved because it appeared twice in the data", tf));
                }
        }

        /// <summary>
        /// Tables and text frames are split into their two dictionaries by type. A field whose
        /// Write returns null is left out, so it loses its data in the next WriteReport.
        /// </summary>
        private void loopsToData()
        {
            IOrderedEnumerable<LoopableField> lfs = _loopableFields.OrderBy(lf => lf.ID);
            _tablesData.Clear();
            _textFramesData.Clear();
            foreach (LoopableField lf in lfs)
            {
                byte[] buffer = lf.Write();
                if (buffer != null)
                    try
                    {
                        if (lf is TableField)
                            _tablesData.Add(lf.ID, buffer);
                        else if (lf is TextFrameField)
                            _textFramesData.Add(lf.ID, buffer);
                    }
                    catch (Exception) // encounters when two fields are wrongly created with the same ID
                    {
                        Errors.AppendError(lf.ID, string.Format("__Element '{0}' could not be saved because it appeared twice in the data", lf));
                    }
            }
        }

        /// <summary>
        /// The loop is checked against the binding code inherited from the parent before anything
        /// changes; on refusal the field is left untouched and the reasons go into the given error
        /// object. On success SetLoop may change binding through ref.
        /// </summary>
        public bool SetLoopOnField(LoopableField field, ref BindingCode? binding, string rowsToLoop, M_Error error)
        {
            if (!field.CanLoop(binding, rowsToLoop, field.GetBindingCodeFromParent(), error))
                return false;

            field.SetLoop(ref binding, rowsToLoop);
            return true;
        }

        /// <summary>
        /// The Update methods only replace an existing block and never insert; the Add methods only
        /// insert when the ID has none and never overwrite; the Get methods return null for an
        /// unknown ID. The same three rules hold for every data kind below.
        /// </summary>
        public void UpdateTableData(int id, byte[] data)
        {
            if (_tablesData.ContainsKey(id))
                _tablesData[id] = data;
        }

        public void AddTableData(int id, byte[] data)
        {
            if (!_tablesData.ContainsKey(id))
                _tablesData[id] = data;
        }

        public byte[] GetTableData(int id)
        {
            if (_tablesData.ContainsKey(id))
                return _tablesData[id];
            return null;
        }

        public void UpdateTextFrameData(int id, byte[] data)
        {
            if (_textFramesData.ContainsKey(id))
                _textFramesData[id] = data;
        }

        public void AddTextFrameData(int id, byte[] data)
        {
            if (!_textFramesData.ContainsKey(id))
                _textFramesData[id] = data;
        }

        public byte[] GetTextFrameData(int id)
        {
            if (_textFramesData.ContainsKey(id))
                return _textFramesData[id];
            return null;
        }

        public void UpdateContextData(int id, byte[] data)
        {
            if (_contextsData.ContainsKey(id))
                _contextsData[id] = data;
        }

        public void AddContextData(int id, byte[] data)
        {
            if (!_contextsData.ContainsKey(id))
                _contextsData[id] = data;
        }

        public byte[] GetContextData(int id)
        {
            if (_contextsData.ContainsKey(id))
                return _contextsData[id];
            return null;
        }

        public void UpdateTranslationData(int id, byte[] data)
        {
            if (_translationsData.ContainsKey(id))
                _translationsData[id] = data;
        }

        public void AddTranslationData(int id, byte[] data)
        {
            if (!_translationsData.ContainsKey(id))
                _translationsData[id] = data;
        }

        public byte[] GetTranslationData(int id)
        {
            if (_translationsData.ContainsKey(id))
                return _translationsData[id];
            return null;
        }

        public void UpdateParameterData(int id, byte[] data)
        {
            if (_parametersPropertiesData.ContainsKey(id))
                _parametersPropertiesData[id] = data;
        }

        public void AddParameterData(int id, byte[] data)
        {
            if (!_parametersPropertiesData.ContainsKey(id))
                _parametersPropertiesData[id] = data;
        }

        public byte[] GetParameterData(int id)
        {
            if (_parametersPropertiesData.ContainsKey(id))
                return _parametersPropertiesData[id];
            return null;
        }

        public void UpdateScriptData(int id, byte[] data)
        {
            if (_scriptsPropertiesData.ContainsKey(id))
                _scriptsPropertiesData[id] = data;
        }

        public void AddScriptData(int id, byte[] data)
        {
            if (!_scriptsPropertiesData.ContainsKey(id))
                _scriptsPropertiesData[id] = data;
        }

        public byte[] GetScriptData(int id)
        {
            if (_scriptsPropertiesData.ContainsKey(id))
                return _scriptsPropertiesData[id];
            return null;
        }

        /// <summary>
        /// Copies the given definitions, so later changes to the caller's dictionary do not affect
        /// this structure.
        /// </summary>
        public void UpdateDefinitions(SortedDictionary<string, Parameter> parameters)
        {
            ParametersDefinitions = new SortedDictionary<string, Parameter>(parameters);
        }

        /// <summary>
        /// Writes report data in format version 3: the version, then tables, contexts, text frames,
        /// parameters and scripts, each as a count followed by ID, length and bytes per entry; then
        /// the labels flag, the label ID and properties when the flag is set, and finally
        /// translations. ReadReport reads the same order. One table of 5 bytes takes 4 + 4 + 5 = 13
        /// bytes after its count.
        /// </summary>
        public byte[] WriteReport()
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(memStream))
                {
                    writer.Write(3); // version
                    writer.Write(_tablesData.Count);
                    foreach (KeyValuePair<int, byte[]> kvp in _tablesData)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(kvp.Value.Length);
                        writer.Write(kvp.Value);
                    }
                    writer.Write(_contextsData.Count);
                    foreach (KeyValuePair<int, byte[]> kvp in _contextsData)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(kvp.Value.Length);
                        writer.Write(kvp.Value);
                    }
                    writer.Write(_textFramesData.Count);
                    foreach (KeyValuePair<int, byte[]> kvp in _textFramesData)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(kvp.Value.Length);
                        writer.Write(kvp.Value);
                    }
                    writer.Write(_parametersPropertiesData.Count);
                    foreach (KeyValuePair<int, byte[]> kvp in _parametersPropertiesData)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(kvp.Value.Length);
                        writer.Write(kvp.Value);
                    }
                    writer.Write(_scriptsPropertiesData.Count);
                    foreach (KeyValuePair<int, byte[]> kvp in _scriptsPropertiesData)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(kvp.Value.Length);
                        writer.Write(kvp.Value);
                    }
                    writer.Write(IsLabelsReport);
                    // MainLabelProperties is written whenever IsLabelsReport is true, so labels
                    // mode needs properties set, which SetLabelsReport and ReadReport both do.
                    if (IsLabelsReport)
                    {
                        writer.Write(MainLabelID);
                        MainLabelProperties.Write(writer);
                    }
                    writer.Write(_translationsData.Count);
                    foreach (KeyValuePair<int, byte[]> kvp in _translationsData)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(kvp.Value.Length);
                        writer.Write(kvp.Value);
                    }
                    return memStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes global data in format version 2: scripts and parameters as name plus their own
        /// serialized form, the script header, languages as integers, a culture flag with its name,
        /// and ApplyNumberOfDigitsByDefault. BinaryWriter prefixes each string with its length.
        /// </summary>
        public byte[] WriteGlobal()
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(memStream))
                {
                    writer.Write(2); // version
                    writer.Write(ScriptsDefinitions.Count);
                    foreach (KeyValuePair<string, Script> s in ScriptsDefinitions)
                    {
                        writer.Write(s.Key);
                        s.Value.Write(writer);
                    }
                    writer.Write(ParametersDefinitions.Count);
                    foreach (KeyValuePair<string, Parameter> p in ParametersDefinitions)
                    {
                        writer.Write(p.Key);
                        p.Value.Write(writer);
                    }
                    writer.Write(ScriptHeader);
                    writer.Write(_availableTranslations.Count);
                    foreach (eLanguageCode code in _availableTranslations)
                        writer.Write((int)code);
                    if (SelectedCulture == null)
                        writer.Write(false);
                    else
                    {
                        writer.Write(true);
                        writer.Write(SelectedCulture.Name);
                        // Only a culture with the invariant culture's name stores its digit count
                        // and its decimal and group separators, because ReadGlobal rebuilds that
                        // culture from these values; any other culture is restored by name alone.
                        if (SelectedCulture.Name == CultureInfo.InvariantCulture.Name)
                        {
                            writer.Write(SelectedCulture.NumberFormat.NumberDecimalDigits);
                            writer.Write(SelectedCulture.NumberFormat.NumberDecimalSeparator);
                            writer.Write(SelectedCulture.NumberFormat.NumberGroupSeparator);
                        }
                    }
                    writer.Write(ApplyNumberOfDigitsByDefault);
                    return memStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Clears all six data dictionaries first, so null or empty input leaves the structure with
        /// no field data. The version read decides which blocks follow: versions 0 and 1 carry an
        /// extra block after tables, versions from 1 carry the labels block, and only version 3
        /// carries translations. A duplicate ID in any block makes Dictionary.Add throw.
        /// </summary>
        public void ReadReport(byte[] buffer)
        {
            _tablesData.Clear();
            _textFramesData.Clear();
            _contextsData.Clear();
            _translationsData.Clear();
            _parametersPropertiesData.Clear();
            _scriptsPropertiesData.Clear();
            if (buffer == null || buffer.Length == 0)
                return;
            using (MemoryStream memStream = new MemoryStream(buffer))
            {
                using (BinaryReader reader = new BinaryReader(memStream))
                {
                    int version = reader.ReadInt32();
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        int id = reader.ReadInt32();
                        int length = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(length);
                        _tablesData.Add(id, data);
                    }
                    // The extra block of versions 0 and 1 is read only to move past it; its IDs
                    // and bytes are discarded.
                    if (version <= 1)
                    {
                        count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            reader.ReadInt32();
                            int length = reader.ReadInt32();
                            reader.ReadBytes(length);
                        }
                    }
                    count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        int id = reader.ReadInt32();
                        int length = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(length);
                        _contextsData.Add(id, data);
                    }
                    count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        int id = reader.ReadInt32();
                        int length = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(length);
                        _textFramesData.Add(id, data);
                    }
                    count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        int id = reader.ReadInt32();
                        int length = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(length);
                        _parametersPropertiesData.Add(id, data);
                    }
                    count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        int id = reader.ReadInt32();
                        int length = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(length);
                        _scriptsPropertiesData.Add(id, data);
                    }
                    // Version 0 data has no labels block, so IsLabelsReport, MainLabelID and
                    // MainLabelProperties keep whatever values they had before the read.
                    if (version >= 1)
                    {
                        IsLabelsReport = reader.ReadBoolean();
                        if (IsLabelsReport)
                        {
                            MainLabelProperties = new LabelProperties();
                            MainLabelID = reader.ReadInt32();
                            MainLabelProperties.ReadFrom(reader);
                        }
                    }
                    if (version >= 3)
                    {
                        count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            int id = reader.ReadInt32();
                            int length = reader.ReadInt32();
                            byte[] data = reader.ReadBytes(length);
                            _translationsData.Add(id, data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears scripts, parameters and languages; an empty buffer stops there, leaving the
        /// header, culture and ApplyNumberOfDigitsByDefault unchanged. Version 0 carries no
        /// languages and versions below 2 carry no culture or digits setting.
        /// </summary>
        public void ReadGlobal(byte[] buffer)
        {
            ScriptsDefinitions.Clear();
            ParametersDefinitions.Clear();
            _availableTranslations.Clear();
            if (buffer == null || buffer.Length == 0)
                return;
            using (MemoryStream memStream = new MemoryStream(buffer))
            {
                using (BinaryReader reader = new BinaryReader(memStream))
                {
                    int version = reader.ReadInt32();
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string scriptName = reader.ReadString();
                        Script value = new Script();
                        value.ReadFrom(reader);
                        ScriptsDefinitions.Add(scriptName, value);
                    }
                    count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string paramName = reader.ReadString();
                        Parameter value = new Parameter();
                        value.ReadFrom(reader);
                        ParametersDefinitions.Add(paramName, value);
                    }
                    ScriptHeader = reader.ReadString();
                    // An empty stored header is replaced by the generated default, in the same way
                    // as InitializeOnNewText.
                    if (ScriptHeader == string.Empty)
                        ScriptHeader = ReportCodeGenerator.GenerateDefaultHeader();
                    if (version >= 1)
                    {
                        count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                            _availableTranslations.Add((eLanguageCode)reader.ReadInt32());
                    }
                    if (version >= 2)
                    {
                        if (!reader.ReadBoolean()) // writing culture = invariant by default
                            SelectedCulture = null;
                        else
                        {
                            string cultureName = reader.ReadString();
                            if (cultureName == CultureInfo.InvariantCulture.Name)
                            {
                                // A culture with the invariant name is built with
                                // CreateSpecificCulture, which returns a writable instance, so the
                                // stored digit count and separators can be applied; other names
                                // use GetCultureInfo, which returns a shared read-only culture.
                                CultureInfo ci = CultureInfo.CreateSpecificCulture(CultureInfo.InvariantCulture.Name);
                                ci.NumberFormat.NumberDecimalDigits = reader.ReadInt32();
                                ci.NumberFormat.NumberDecimalSeparator = reader.ReadString();
                                ci.NumberFormat.NumberGroupSeparator = reader.ReadString();
                                SelectedCulture = ci;
                            }
                            else
                                SelectedCulture = CultureInfo.GetCultureInfo(cultureName);
                        }
                        ApplyNumberOfDigitsByDefault = reader.ReadBoolean();
                    }
                }
            }
        }
        #endregion Getters / Setters

        #region FieldUtils

        /// <summary>
        /// Applied to every text field ParseAll sees and to newly created fields: deletable but not
        /// editable by typing, highlighted on mouse over, and left out of spell checking.
        /// </summary>
        private void setTextFieldDefaultProperties(TXTextControl.TextField field)
        {
            field.Deleteable = true;
            field.Editable = false;
            field.DoubledInputPosition = true;
            field.HighlightMode = TXTextControl.HighlightMode.ShowOnMouseOver;
            field.IsSpellCheckingEnabled = false;
        }

        public void ReIndexAll()
        {
            // Resets both ID counters to their start values.
            resetUniqueIDs();
            foreach (TXTextControl.IFormattedText p in TextControl.TextParts)
            {
                foreach (TXTextControl.Table t in p.Tables)
                {
                }

                foreach (TXTextControl.TextField tf in p.TextFields)
                {
                }
                foreach (TXTextControl.FrameBase frameBase in p.Frames)
                    if (frameBase is TXTextControl.TextFrame)
                    {
                    }

                foreach (TXTextControl.Image img in p.Images)
                {
                }
            }
        }

        /// <summary>
        /// Only works on an interactive control; on a server control nothing happens. The target
        /// takes over both ID counters, and when text is selected the selection is saved in the
        /// internal binary format and loaded into the target's server control; with nothing
        /// selected the target's text is left as it was.
        /// </summary>
        public void BeginCopy(TextStructure copy)
        {
            if (TextControl.IsServer)
                return;

            TXTextControl.TextControl tc = TextControl.Get<TXTextControl.TextControl>();
            TXTextControl.ServerTextControl sc = copy.TextControl.Get<TXTextControl.ServerTextControl>();
            _copy = copy;
            _copy._nextTableUniqueID = _nextTableUniqueID;
            _copy._nextUniqueID = _nextUniqueID;
            if (TextControl.Selection.Length != 0)
            {
                byte[] buffer = null;
                tc.Selection.Save(out buffer, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                sc.Load(buffer, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            }
        }

        /// <summary>
        /// Pastes the copy's text into the current selection while creation handlers renumber each
        /// pasted element and bind it to the data block stored under its former ID. DataToBuffer
        /// runs first so this structure's dictionaries hold the latest blocks for those lookups.
        /// Handlers are removed after the load. Returns false on a server control.
        /// </summary>
        public bool Merge(TextStructure copy)
        {
            if (TextControl.IsServer)
                return false;
            TXTextControl.TextControl tc = TextControl.Get<TXTextControl.TextControl>();
            TXTextControl.ServerTextControl sc = copy.TextControl.Get<TXTextControl.ServerTextControl>();
            byte[] buffer = null;

            tc.TextFieldCreated += mergeTextField;
            tc.ImageCreated += mergeImage;
            tc.TableCreated += mergeTable;
            tc.TextFrameCreated += mergeTextFrame;
            tc.BarcodeCreated += mergeBarcode;

            DataToBuffer();
            sc.Save(out buffer, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            tc.Selection.Load(buffer, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

            tc.TextFieldCreated -= mergeTextField;
            tc.ImageCreated -= mergeImage;
            tc.TableCreated -= mergeTable;
            tc.TextFrameCreated -= mergeTextFrame;
            tc.BarcodeCreated -= mergeBarcode;

            return true;
        }

        /// <summary>
        /// Gives the image a new ordinary ID and replaces the last "%" segment of its name with it:
        /// "logo%12" with new ID 30 becomes "logo%30", and a name with no "%" becomes just "30".
        /// The field is then attached in the current text part using the old ID as merge source.
        /// </summary>
        private void mergeImage(object sender, TXTextControl.ImageEventArgs e)
        {
            string[] array = e.Image.Name.Split('%');
            int id = GetNextUniqueID();
            int fromID = e.Image.ID;
            array[array.Length - 1] = id.ToString();
            e.Image.ID = id;
            e.Image.Name = String.Join("%", array);
            AddImageField(e.Image, TextControl.TextParts.GetItem(), fromID);
        }

        /// <summary>
        /// Text frames are renumbered from the table and frame range, then attached with the old ID
        /// as merge source so the frame's block is copied.
        /// </summary>
        private void mergeTextFrame(object sender, TXTextControl.TextFrameEventArgs e)
        {
            int id = GetNextTableUniqueID();
            int fromID = e.TextFrame.ID;
            e.TextFrame.ID = id;
            AddTextFrame(e.TextFrame, TextControl.TextParts.GetItem(), fromID);
        }

        /// <summary>
        /// Tables are renumbered from the table and frame range, and the old ID is passed so
        /// AddTable copies the source table's block.
        /// </summary>
        private void mergeTable(object sender, TXTextControl.TableEventArgs e)
        {
            int id = GetNextTableUniqueID();
            int fromID = e.Table.ID;
            e.Table.ID = id;
            AddTable(e.Table, TextControl.TextParts.GetItem(), fromID);
        }

        /// <summary>
        /// The text field keeps its name and only its ID changes; AddTextField then copies the
        /// block stored under the old ID for whichever kind the name denotes.
        /// </summary>
        private void mergeTextField(object sender, TXTextControl.TextFieldEventArgs e)
        {
            int id = GetNextUniqueID();
            int fromID = e.TextField.ID;
            e.TextField.ID = id;
            AddTextField(e.TextField, TextControl.TextParts.GetItem(), fromID);
        }

        /// <summary>
        /// Barcodes take a new ordinary ID and are attached with the old ID so script or context
        /// data is copied.
        /// </summary>
        private void mergeBarcode(object sender, TXTextControl.DataVisualization.BarcodeEventArgs e)
        {
            int id = GetNextUniqueID();
            int fromID = e.BarcodeFrame.ID;
            e.BarcodeFrame.ID = id;
            AddBarcodeField(e.BarcodeFrame, TextControl.TextParts.GetItem(), fromID);
        }

        /// <summary>
        /// Adds the field to the full list and to the one typed list its runtime type matches,
        /// checked in the order shown; loopable fields are not handled here and are listed by
        /// attachTableSimple and AddTextFrame.
        /// </summary>
        private void addFieldToLists(ReportField rf)
        {
            _allFields.Add(rf);
            if (rf is ParameterField)
                _parameterFields.Add(rf as ParameterField);
            else if (rf is ScriptField)
                _scriptFields.Add(rf as ScriptField);
            else if (rf is ContextField)
                _contextFields.Add(rf as ContextField);
            else if (rf is TranslationField)
                _translationField.Add(rf as TranslationField);
        }

        /// <summary>
        /// Removes the error field with the ID and its error from Errors; with no such error field
        /// nothing is changed.
        /// </summary>
        private void removeFromErrorField(int id)
        {
            ReportField rf = GetErrorFieldByID(id);
            if (rf != null)
            {
                _errorFields.Remove(rf);
                Errors.RemoveError(id);
            }
        }

        /// <summary>
        /// Returns the text part holding the element with the field's ID when that part is a text
        /// frame, otherwise null.
        /// </summary>
        private TXTextControl.TextFrame getParentTextFrame(ReportField rf)
        {
            TXTextControl.IFormattedText textPart;
            GetTextControlElementAndTextPartByID(rf.ID, eTextControlElementType.Any, out textPart);
            if (textPart is TXTextControl.TextFrame)
                return textPart as TXTextControl.TextFrame;
            return null;
        }

        private TXTextControl.Table getParentTable(ReportField rf)
        {
            int indexRow, indexColumn;
            return getParentTable(rf, out indexRow, out indexColumn);
        }

        /// <summary>
        /// For a table field, finds the enclosing outer table and the cell holding it by comparing
        /// start positions. With outer cells starting at 1, 10 and 20 and the inner table's first
        /// cell at 12, the cell starting at 10 gives the row and column. If no outer cell precedes
        /// the inner table the result is row 1, column 1; if none matched it falls back to the last
        /// row and column. For other fields the table under the input position after scrolling is
        /// used.
        /// </summary>
        private TXTextControl.Table getParentTable(ReportField rf, out int indexRow, out int indexColumn)
        {
            indexRow = 0; indexColumn = 0;
            if (rf is TableField)
            {
                TXTextControl.IFormattedText textPart;
                TXTextControl.Table tableF = GetTextControlElementAndTextPartByID(rf.ID, eTextControlElementType.Table, out textPart) as TXTextControl.Table;
                if (tableF != null)
                {
                    scrollTo(tableF, textPart);
                    TXTextControl.Table table = tableF.OuterTable;
                    if (table != null)
                    {
                        TXTextControl.TableCell previousCell = null;
                        int start = tableF.Cells.GetItem(1, 1).Start;
                        foreach (TXTextControl.TableCell cell in table.Cells)
                        {
                            //      |     prevCell    |     |       cell       |
                            //      start         tableF.cells[1][1]           end
                            if (previousCell != null && start >= previousCell.Start && start < cell.Start)
                            {
                                indexRow = previousCell.Row;
                                indexColumn = previousCell.Column;
                                break;
                            }
                            previousCell = cell;
                        }
                        if (previousCell == null) // is consistent with 'TableF.Cells.GetItem(1, 1).Start = TableF.Start + 1'
                        {
                            indexRow = 1;
                            indexColumn = 1;
                        }
                        else if ((indexRow == 0 || indexColumn == 0)) // ultimate fallback on last row and last column
                        {
                            indexRow = table.Rows.Count;
                            indexColumn = table.Columns.Count;
                        }
                    }
                    return table;
                }
            }
            else
            {
                scrollTo(rf.ID, eTextControlElementType.Any);
                TXTextControl.Table table = TextControl.Tables.GetItem();
                TXTextControl.TableRow row = table.Rows.GetItem();
                TXTextControl.TableColumn column = table.Columns.GetItem();
                if (row != null && column != null)
                {
                    indexRow = row.Row;
                    indexColumn = column.Column;
                }
                return table;
            }
            return null;
        }

        /// <summary>
        /// Places a zero-length selection one position before the first cell of the table; a table
        /// without cells only has its selection length set to 0.
        /// </summary>
        private void scrollTo(TXTextControl.Table table, TXTextControl.IFormattedText textPart)
        {
            if (table.Cells.Count > 0)
                textPart.Selection.Start = table.Cells.GetItem(1, 1).Start - 1;
            textPart.Selection.Length = 0;
        }
        /// <summary>
        /// Makes the given part the active one for editing: a header or footer is activated, an
        /// active header or footer is deactivated when moving elsewhere, and a text frame is
        /// activated. Parts already current are left alone.
        /// </summary>
        private void scrollTo(TXTextControl.IFormattedText textPart)
        {
            TXTextControl.IFormattedText currentPart = TextControl.TextParts.GetItem();
            if (textPart is TXTextControl.HeaderFooter)
            {
                if (currentPart != textPart)
                    (textPart as TXTextControl.HeaderFooter).Activate();
            }
            else if (currentPart is TXTextControl.HeaderFooter)
            {
                if (currentPart != textPart)
                    (currentPart as TXTextControl.HeaderFooter).Deactivate();
            }
            if (textPart is TXTextControl.TextFrame)
            {
                if (currentPart != textPart)
                    (textPart as TXTextControl.TextFrame).Activate();
            }
        }
        private void scrollTo(int ID, eTextControlElementType type)
        {
            TXTextControl.IFormattedText textPart;
            GetTextControlElementAndTextPartByID(ID, type, out textPart);
            scrollTo(textPart);
        }

        /// <summary>
        /// Only linked script fields follow a rename of the definition; inline fields with the same
        /// script name keep their name.
        /// </summary>
        public void UpdateTextControlScriptsName(string oldName, string newName)
        {
            foreach (ScriptField sf in ScriptFields.Where(sf => sf.ScriptName == oldName && sf.IsLinked))
                sf.SetName(newName);
        }

        /// <summary>
        /// Renames every parameter field bound to the old parameter name.
        /// </summary>
        public void UpdateTextControlParametersName(string oldName, string newName)
        {
            foreach (ParameterField pf in ParameterFields.Where(pf => pf.ParameterName == oldName))
                pf.SetName(newName);
        }

        public void DeleteTextControlParametersByName(string name)
        {
        }

        /// <summary>
        /// Searches text parts in order and, within each part, the kinds allowed by type in the
        /// order text fields, images, barcodes, tables, frames. When nothing matches, currentPart
        /// is left on the last part visited, and is null only if there were no parts.
        /// </summary>
        public object GetTextControlElementAndTextPartByID(int ID, eTextControlElementType type, out TXTextControl.IFormattedText currentPart)
        {
            currentPart = null;
            foreach (TXTextControl.IFormattedText p in TextControl.TextParts)
            {
                currentPart = p;
                if (type == eTextControlElementType.TextField || type == eTextControlElementType.Any)
                    foreach (TXTextControl.TextField tf in p.TextFields)
                        if (tf.ID == ID)
                            return tf;
                if (type == eTextControlElementType.Image || type == eTextControlElementType.Any)
                    foreach (TXTextControl.Image img in p.Images)
                        if (img.ID == ID)
                            return img;
                if (type == eTextControlElementType.BarcodeField || type == eTextControlElementType.Any)
                    foreach (TXTextControl.DataVisualization.BarcodeFrame b in p.Barcodes)
                        if (b.ID == ID)
                            return b;
                if (type == eTextControlElementType.Table || type == eTextControlElementType.Any)
                    foreach (TXTextControl.Table t in p.Tables)
                        if (t.ID == ID)
                            return t;
                if (type == eTextControlElementType.TextFrame || type == eTextControlElementType.Any)
                    foreach (TXTextControl.FrameBase frameBase in p.Frames)
                        if (frameBase is TXTextControl.TextFrame)
                            if ((frameBase as TXTextControl.TextFrame).ID == ID)
                                return frameBase;
            }
            return null;
        }

        /// <summary>
        /// Looks the element up through the control-wide collections, without reporting which text
        /// part holds it; kinds are tried in the same order as the part-by-part search.
        /// </summary>
        public object GetTextControlElementByID(int ID, eTextControlElementType type)
        {
            if (type == eTextControlElementType.TextField || type == eTextControlElementType.Any)
            {
                TXTextControl.TextField tf = TextControl.TextFields.GetItem(ID);
                if (tf != null)
                    return tf;
            }
            if (type == eTextControlElementType.Image || type == eTextControlElementType.Any)
            {
                TXTextControl.Image img = TextControl.Images.GetItem(ID);
                if (img != null)
                    return img;
            }
            if (type == eTextControlElementType.BarcodeField || type == eTextControlElementType.Any)
            {
                TXTextControl.DataVisualization.BarcodeFrame b = TextControl.Barcodes.GetItem(ID);
                if (b != null)
                    return b;
            }
            if (type == eTextControlElementType.Table || type == eTextControlElementType.Any)
            {
                TXTextControl.Table t = TextControl.Tables.GetItem(ID);
                if (t != null)
                    return t;
            }
            if (type == eTextControlElementType.TextFrame || type == eTextControlElementType.Any)
            {
                TXTextControl.TextFrame frame = TextControl.TextFrames.GetItem(ID);
                if (frame != null)
                    return frame;
            }
            return null;
        }

        /// <summary>
        /// Removes the first element found for the allowed kinds and returns the collection's
        /// result; tables are removed by ID directly. Returns false when nothing matches.
        /// </summary>
        public bool RemoveTextControlElementByID(int ID, eTextControlElementType type)
        {
            if (type == eTextControlElementType.TextField || type == eTextControlElementType.Any)
            {
                TXTextControl.TextField tf = TextControl.TextFields.GetItem(ID);
                if (tf != null)
                    return TextControl.TextFields.Remove(tf);
            }
            if (type == eTextControlElementType.Image || type == eTextControlElementType.Any)
            {
                TXTextControl.Image img = TextControl.Images.GetItem(ID);
                if (img != null)
                    return TextControl.Images.Remove(img);
            }
            if (type == eTextControlElementType.BarcodeField || type == eTextControlElementType.Any)
            {
                TXTextControl.DataVisualization.BarcodeFrame b = TextControl.Barcodes.GetItem(ID);
                if (b != null)
                    return TextControl.Barcodes.Remove(b);
            }
            if (type == eTextControlElementType.Table || type == eTextControlElementType.Any)
            {
                if (TextControl.Tables.Remove(ID))
                    return true;
            }
            if (type == eTextControlElementType.TextFrame || type == eTextControlElementType.Any)
            {
                TXTextControl.TextFrame frame = TextControl.TextFrames.GetItem(ID);
                if (frame != null)
                    return TextControl.TextFrames.Remove(frame);
            }
            return false;
        }

        /// <summary>
        /// Switches labels mode. A server control, or disabling when already off, returns at once.
        /// Enabling from off and disabling both clear the text and reset all data; enabling while
        /// already on keeps the text and only resizes the existing main label frame.
        /// </summary>
        public void SetLabelsReport(bool enable, LabelProperties properties)
        {
            if (TextControl.IsServer || (IsLabelsReport == enable && !enable))
                return;
            if (!enable || !IsLabelsReport)
            {
                SetText(null);
                resetAll();
            }
            if (enable)
            {// for some reason, measuring unit are in some sort inch, and OK cannot scale beyond some minimal values...
                // PageUnit is switched to millimetres for the page settings and then restored.
                // Values are multiplied by 10, so a MarginLeft of 1.5 becomes 15 mm. Right and
                // bottom margins are set to 0.
                var unit = TextControl.Get<TextControl>().PageUnit;
                TextControl.Get<TextControl>().PageUnit = TXTextControl.MeasuringUnit.mm;
                TextControl.Get<TextControl>().PageMargins.Left = properties.MarginLeft * 10;
                TextControl.Get<TextControl>().PageMargins.Top = properties.MarginTop * 10;
                TextControl.Get<TextControl>().PageMargins.Right = 0;
                TextControl.Get<TextControl>().PageMargins.Bottom = 0;
                TextControl.Get<TextControl>().PageSize.Width = properties.PageWidth * 10;
                TextControl.Get<TextControl>().PageSize.Height = properties.PageHeight * 10;
                TextControl.Get<TextControl>().PageUnit = unit;

                const double cmToPoints = 566.9291338582677; // 1/0.01763888888 (approximated...)
                // Example: a LabelWidth of 5 gives 5 × 566.929 = 2834.6, which the int cast
                // truncates to 2834.
                double w = properties.LabelWidth * cmToPoints;
                double h = properties.LabelHeight * cmToPoints;
                System.Drawing.Size textControlLabelSize = new System.Drawing.Size((int)w, (int)h);
                TXTextControl.TextFrame frame = null;
                if (!IsLabelsReport)
                {
                    frame = new TXTextControl.TextFrame(textControlLabelSize);
                    // If the new frame cannot be added the method returns after the text has
                    // already been cleared, and IsLabelsReport keeps its old value.
                    if (!TextControl.TextFrames.Add(frame, -1))
                        return;
                }
                else
                {
                    frame = MainLabel.Field;
                    frame.Size = textControlLabelSize;
                }
                frame.Moveable = false;
                frame.Sizeable = false;
                frame.BorderWidth = 0;
                frame.InternalMargins = new int[1] { 0 };

                // MainLabel is whatever loopable field has been attached for the frame's ID; it
                // stays null until one exists, for example until ParseAll runs.
                MainLabel = GetFieldByID(frame.ID, ReportField.eFieldType.Loopable) as TextFrameField;
                MainLabelID = frame.ID;
                MainLabelProperties = properties;
            }
            else
            {
                // Leaving labels mode restores an A4 page of 210 by 297 mm with 25.4 mm margins on
                // every side.
                var unit = TextControl.Get<TextControl>().PageUnit;
                TextControl.Get<TextControl>().PageUnit = TXTextControl.MeasuringUnit.mm;
                TextControl.Get<TextControl>().PageMargins.Left = 25.4;
                TextControl.Get<TextControl>().PageMargins.Top = 25.4;
                TextControl.Get<TextControl>().PageMargins.Right = 25.4;
                TextControl.Get<TextControl>().PageMargins.Bottom = 25.4;
                TextControl.Get<TextControl>().PageSize.Width = 210;
                TextControl.Get<TextControl>().PageSize.Height = 297;
                TextControl.Get<TextControl>().PageUnit = unit;

                MainLabel = null;
                MainLabelProperties = null;
                MainLabelID = -1;
            }
            IsLabelsReport = enable;
        }

        #endregion FieldUtils
    }
}
