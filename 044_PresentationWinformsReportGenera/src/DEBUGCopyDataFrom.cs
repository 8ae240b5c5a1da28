/*
 * Copies parts of another stored WYSIWYG report into the report being edited: its script
 * definitions, its parameter definitions and the header or footer of one of its sections. On load
 * it lists the stored report codes and the target's sections. Picking a report builds a
 * TextStructure for it in _selectedStructure and fills the header, footer, script and parameter
 * lists, marking names that clash with the target Structure. Copy adds the checked scripts and
 * parameters, then pastes header or footer content into each chosen target section, while
 * creation-event handlers renumber the pasted fields, tables and images and move their attached
 * data. The caller must set Structure before the form loads and TextControl before a header or
 * footer is copied, and all errors from one copy are collected in _errors and shown together.
 */
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.ReportGenerator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Modal-style form that reads from a source report and writes only into Structure; the source
    /// is rebuilt each time a report is picked.
    /// </summary>
    public class DEBUGCopyDataFrom : Form
    {
        /// <summary>
        /// Set by the caller; used here only to switch DisableEvents on while pasted header or
        /// footer content loads.
        /// </summary>
        public MyTextControl TextControl = null;
        /// <summary>
        /// Target report: read at load for its sections and for name-clash checks, and written by
        /// every copy step.
        /// </summary>
        public TextStructure Structure = null;

        /// <summary>
        /// Source report built from the picked list entry; clearContent and FormClosing dispose its
        /// TextControl, so at most one source is held at a time.
        /// </summary>
        private TextStructure _selectedStructure = null;
        /// <summary>
        /// Collects messages for one Copy click, including those raised from the creation handlers;
        /// cleared at the start of btnCopy_Click and released on closing.
        /// </summary>
        private M_Error _errors = new M_Error();

        private IContainer components = null;
        private System.Windows.Forms.ListBox lbReports;
        private System.Windows.Forms.Label lReports;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbFooter;
        private System.Windows.Forms.GroupBox gbHeader;
        private System.Windows.Forms.GroupBox gbScripts;
        private System.Windows.Forms.CheckedListBox clbScripts;
        private System.Windows.Forms.GroupBox gpParameters;
        private System.Windows.Forms.CheckedListBox clbParameters;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ListBox lbFooterFrom;
        private System.Windows.Forms.ListBox lbHeaderFrom;
        private System.Windows.Forms.TableLayoutPanel tlpFooter;
        private System.Windows.Forms.ListBox lbFooterTo;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.ListBox lbHeaderTo;
        private System.Windows.Forms.CheckBox cbParameterIncludeGroups;
        private System.Windows.Forms.CheckBox cbScriptsIncludeGroups;

        public DEBUGCopyDataFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the codes of stored objects of the WYSIWYGData type, sorted by the first tuple
        /// item, keeping only those whose IsWYSIWYG is true; each pointer from Get is released
        /// after use.
        /// </summary>
        private void DEBUGCopyDataFrom_Load(object sender, EventArgs e)
        {
            List<Tuple<string, string>> objectList = HN_PermanentDataId.GetAllObjectsByType(ePermanentData.WYSIWYGData);
            // Runs before any report is picked so the header and footer source lists already hold
            // their placeholder entry at index 0.
            clearContent();
            foreach (Tuple<string, string> id in objectList.OrderBy(id => id.Item1))
            {
                HP_FormLanguageTextPtr currentWYSIWYG = HP_FormLanguageTextPtr.Get(id.Item1);
                if (currentWYSIWYG != null)
                {
                    HM_LanguageTextPtr currentLanguageSource = currentWYSIWYG.GetLanguageText();
                    if (currentWYSIWYG.IsWYSIWYG())
                    {
                        lbReports.Items.Add(currentWYSIWYG.GetCode());
                    }
                    currentWYSIWYG.Release();
                }
            }

            // The target lists are filled once here and are not touched by clearContent, so the
            // sections picked as targets stay listed while the user switches source reports.
            TXTextControl.TextControl tc = Structure.TextControl.Get<TXTextControl.TextControl>();
            foreach (Section section in tc.Sections)
            {
                lbHeaderTo.Items.Add(new ListBoxItemSection(section.Number) { IsTo = true });
                lbFooterTo.Items.Add(new ListBoxItemSection(section.Number) { IsTo = true });
            }
        }

        /// <summary>
        /// Rebuilds everything for the newly picked report: clearContent disposes the previous
        /// source first, then a TextStructure is built from the report text, global data and report
        /// data.
        /// </summary>
        private void lbReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            string reportName = lbReports.SelectedItem as string;
            clearContent();
            // With no selection the form stays in the disabled state that clearContent left.
            if (!string.IsNullOrEmpty(reportName))
            {
                HP_FormLanguageTextPtr currentWYSIWYG = HP_FormLanguageTextPtr.Get(reportName);
                if (currentWYSIWYG != null)
                {
                    HM_LanguageTextPtr currentLanguageSource = currentWYSIWYG.GetLanguageText();
                    M_Error currentErrors = new M_Error();
                    WYSIWYGDataPtr wData = currentLanguageSource.GetWYSIWYGData();
                    _selectedStructure = new TextStructure(wData.GetReportText(), wData.GetGlobalData(), wData.GetReportData(), currentErrors);
                    loadContent();
                    currentWYSIWYG.Release();
                }
            }
        }

        /// <summary>
        /// Resets the form to its no-source state; the source header and footer lists always start
        /// again with the "do not copy" entry, and index 0 meaning "skip" is what btnCopy_Click and
        /// the From-list handlers test for.
        /// </summary>
        private void clearContent()
        {
            if (_selectedStructure != null)
            {
                _selectedStructure.TextControl.Dispose();
            }
            _selectedStructure = null;
            tlpMain.Enabled = false;
            gbHeader.Enabled = false;
            gbFooter.Enabled = false;
            lbHeaderFrom.Items.Clear();
            lbHeaderFrom.Items.Add(HN_Localization.Translate("REPORT_GEN", 893, "__Do not copy"));
            lbFooterFrom.Items.Clear();
            lbFooterFrom.Items.Add(HN_Localization.Translate("REPORT_GEN", 893, "__Do not copy"));
            clbScripts.Items.Clear();
            clbParameters.Items.Clear();
        }

        /// <summary>
        /// Adds one source entry per header and per footer found in each source section; for
        /// example, sections 1 and 2 where only section 2 has a header give the header list the
        /// placeholder plus "From Section n°2".
        /// </summary>
        private void loadContent()
        {
            ServerTextControl tc = _selectedStructure.TextControl.Get<ServerTextControl>();
            foreach (Section section in tc.Sections)
            {
                foreach (HeaderFooter headerfooter in section.HeadersAndFooters)
                {
                    if (headerfooter.Type == HeaderFooterType.Header)
                    {
                        lbHeaderFrom.Items.Add(new ListBoxItemSection(section.Number));
                    }
                    else if (headerfooter.Type == HeaderFooterType.Footer)
                    {
                        lbFooterFrom.Items.Add(new ListBoxItemSection(section.Number));
                    }
                }
            }
            // The source lists always hold at least the placeholder, so in practice these groups
            // are enabled exactly when the target has sections.
            gbHeader.Enabled = lbHeaderFrom.Items.Count > 0 && lbHeaderTo.Items.Count > 0;
            gbFooter.Enabled = lbFooterFrom.Items.Count > 0 && lbFooterTo.Items.Count > 0;
            // Moving from -1 to 0 raises the From-list change handlers, which clear the target
            // selection and disable the target lists, so a freshly picked report starts with no
            // header or footer to copy.
            lbHeaderFrom.SelectedIndex = 0;
            lbFooterFrom.SelectedIndex = 0;
            
            refreshScripts();
            refreshParameters();
            tlpMain.Enabled = true;
        }

        /// <summary>
        /// Builds one checked-list item per source script; an item is a conflict when its key is
        /// already a target script or parameter. Rebuilding creates new items, so earlier check
        /// marks and renames are lost.
        /// </summary>
        private void refreshScripts()
        {
            clbScripts.Items.Clear();
            foreach (KeyValuePair<string, Script> pair in _selectedStructure.ScriptsDefinitions)
            {
                CheckedListBoxItemScript item = new CheckedListBoxItemScript(pair.Value);
                item.IsConflict = Structure.ScriptsDefinitions.ContainsKey(pair.Key)
                    || Structure.ParametersDefinitions.ContainsKey(pair.Key);
                if (cbScriptsIncludeGroups.Checked && pair.Value.Path != pair.Key) {
                    // Group prefix is the Path with the trailing key cut off; for example, Path
                    // "Totals/Sum" with key "Sum" gives GroupPath "Totals/". This relies on Path
                    // ending with the key.
                    item.GroupPath = pair.Value.Path.Substring(0, pair.Value.Path.Length - pair.Key.Length);
                }
                clbScripts.Items.Add(item);
            }
        }

        /// <summary>
        /// Starts a depth-first walk at each top-level parameter (empty ParentName), taken in
        /// ParentIndex order, with an empty ancestor list.
        /// </summary>
        private void refreshParameters() {
            clbParameters.Items.Clear();
            foreach (KeyValuePair<string, Parameter> pair in _selectedStructure.ParametersDefinitions
                .Where(p => string.IsNullOrEmpty(p.Value.ParentName))
                .OrderBy(p => p.Value.ParentIndex)) {
                refreshParameter(pair.Value, new List<Parameter>());
            }
        }

        /// <summary>
        /// Lists one parameter and then its children. A group is listed only when groups are
        /// included, but its children are still visited, so without groups the tree flattens to its
        /// non-group members in depth-first order.
        /// </summary>
        private void refreshParameter(Parameter param, List<Parameter> parents) {
            if (cbParameterIncludeGroups.Checked || param.Type != Parameter.eParameterType.Group) {
                CheckedListBoxItemParameter item = new CheckedListBoxItemParameter(param);
                // A target script of the same name is always a conflict; otherwise a same-named
                // target parameter is a conflict only when its Type differs, and when types match
                // IsOverride takes the result of IsValueEqual.
                item.IsConflict = Structure.ScriptsDefinitions.ContainsKey(param.Name);
                if (!item.IsConflict && Structure.ParametersDefinitions.ContainsKey(param.Name)) {
                    Parameter orgParam = Structure.ParametersDefinitions[param.Name];
                    item.IsConflict = !(orgParam.Type == param.Type);
                    if (!item.IsConflict) {
                        item.IsOverride = orgParam.IsValueEqual(param);
                    }
                }
                if (cbParameterIncludeGroups.Checked && !string.IsNullOrEmpty(param.ParentName)) {
                    // Ancestor names joined with "/" plus a trailing slash; ancestors [A, B] give
                    // "A/B/".
                    item.GroupPath = string.Join("/", parents.Select(p => p.Name));
                    item.GroupPath += "/";
                }
                clbParameters.Items.Add(item);
            }
            if (param.Type == Parameter.eParameterType.Group
                || param.Type == Parameter.eParameterType.Group) {
                foreach (KeyValuePair<string, Parameter> pair in _selectedStructure.ParametersDefinitions
                    .Where(p => p.Value.ParentName == param.Name)
                    .OrderBy(p => p.Value.ParentIndex)) {
                    // Each child gets its own copy of the ancestor list with this parameter
                    // appended, so sibling branches never share or alter one list.
                    refreshParameter(pair.Value, new List<Parameter>(parents) { param });
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, which runs the
            // FormClosing cleanup.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Adds one source script to the target under toName, returning false with a localized
        /// message when that name is already a target script or parameter. The target receives a
        /// new Script built from the source's Write output, not the source instance.
        /// </summary>
        private bool addScript(string fromName, string toName, M_Error errors) {
            if (Structure.ScriptsDefinitions.ContainsKey(toName)
                || Structure.ParametersDefinitions.ContainsKey(toName)) {
                errors.AppendError(HN_Localization.Translate("REPORT_GEN", 671, "__'{0}' is already used by another script or parameter", toName));
                return false;
            }
            Script script = new Script(_selectedStructure.ScriptsDefinitions[fromName].Write());
            // With groups, the trailing Name is replaced by toName and the prefix kept: Path
            // "Totals/Sum", Name "Sum", toName "Sum2" gives "Totals/Sum2". Without groups, Path
            // becomes just toName.
            if (cbScriptsIncludeGroups.Checked && script.Path != script.Name) {
                script.Path = script.Path.Substring(0, script.Path.Length - script.Name.Length);
                script.Path += toName;
            } else {
                script.Path = toName;
            }
            script.Name = toName;
            Structure.ScriptsDefinitions.Add(toName, script);
            return true;
        }

        /// <summary>
        /// Adds or replaces one target parameter: a target script with the name blocks it, a target
        /// parameter of another type blocks it, and one of the same type is overwritten. Returns
        /// false with a message on any block.
        /// </summary>
        private bool addParameter(string fromName, string toName, M_Error errors) {
            if (Structure.ScriptsDefinitions.ContainsKey(toName)) {
                errors.AppendError(HN_Localization.Translate("REPORT_GEN", 895, "__'{0}' is already used by another script", toName));
                return false;
            }
            Parameter parameter = _selectedStructure.ParametersDefinitions[fromName];
            Parameter orgParameter = null;
            if (Structure.ParametersDefinitions.TryGetValue(toName, out orgParameter)) {
                if (orgParameter.Type != parameter.Type) {
                    errors.AppendError(HN_Localization.Translate("REPORT_GEN", 671, "__'{0}' is already used by another script or parameter", toName));
                    return false;
                }
            }
            Parameter param = new Parameter(parameter.Write());
            param.Name = toName;
            // Without groups the copy becomes top-level. With groups its parent must already exist
            // in the target as a group; btnCopy_Click walks checked items in depth-first list
            // order, so a checked group is added before its checked children.
            if (!cbParameterIncludeGroups.Checked) {
                param.ParentName = string.Empty;
            } else if (!string.IsNullOrEmpty(param.ParentName)) {
                Parameter group;
                if (!Structure.ParametersDefinitions.TryGetValue(param.ParentName, out group)) {
                    errors.AppendError(HN_Localization.Translate("REPORT_GEN", 897, "__'{0}' parent does not exist", toName));
                    return false;
                }
                if (group.Type != Parameter.eParameterType.Group
                    && group.Type != Parameter.eParameterType.Group) {
                    errors.AppendError(HN_Localization.Translate("REPORT_GEN", 898, "__'{0}' is not a 'group' type", toName));
                    return false;
                }
                group.ChildrenParametersNames.Add(param.Name);
            }
            // Appends after the last sibling: siblings with ParentIndex 0, 1 and 4 give 5, and no
            // siblings give 0 + 1 = 1. When replacing, the old entry is still in the dictionary
            // and counted.
            param.ParentIndex = getLastParameterId(param.ParentName) + 1;
            // Children are not carried over; each copied child adds its own name to its group
            // above.
            param.ChildrenParametersNames.Clear();
            if (orgParameter == null) {
                Structure.ParametersDefinitions.Add(toName, param);
            } else {
                Structure.ParametersDefinitions[toName] = param;
            }
            return true;
        }

        /// <summary>
        /// Highest ParentIndex among target parameters whose ParentName equals parentName, or 0
        /// when there are none.
        /// </summary>
        private int getLastParameterId(string parentName) {
            var values = Structure.ParametersDefinitions.Where(pd => pd.Value.ParentName == parentName);
            if (values.Count() <= 0) {
                return 0;
            }
            return values.Max(pd => pd.Value.ParentIndex);
        }

        /// <summary>
        /// Copies in a fixed order: scripts, parameters, header, footer. A failure only adds to
        /// _errors and never stops later steps, and the result is OK even when errors are shown.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            _errors.Clear();
            foreach (CheckedListBoxItemScript item in clbScripts.CheckedItems) {
                addScript(item.Script.Name, item.GetFinalName(), _errors);
            }
            foreach (CheckedListBoxItemParameter item in clbParameters.CheckedItems) {
                addParameter(item.Parameter.Name, item.GetFinalName(), _errors);
            }
            // Index 0 is the "do not copy" placeholder; at least one target section must also be
            // selected.
            if (lbHeaderFrom.SelectedIndex != 0 && lbHeaderTo.SelectedIndex >= 0) {
                addHeaderFooter(lbHeaderFrom.SelectedItem as ListBoxItemSection, HeaderFooterType.Header);
            }
            if (lbFooterFrom.SelectedIndex != 0 && lbFooterTo.SelectedIndex >= 0) {
                addHeaderFooter(lbFooterFrom.SelectedItem as ListBoxItemSection, HeaderFooterType.Footer);
            }
            if (_errors.Count > 0) {
                MessageBox.Show(string.Join(Environment.NewLine, _errors.GetErrors().Select(err => err.MessageWithoutId)));
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Pastes the chosen source section's header or footer into every target section selected
        /// in the matching To list, replacing what was there.
        /// </summary>
        private void addHeaderFooter(ListBoxItemSection lbis, HeaderFooterType type) {
            ServerTextControl from = _selectedStructure.TextControl.Get<ServerTextControl>();
            TXTextControl.TextControl to = Structure.TextControl.Get<TXTextControl.TextControl>();
            Section fromSection = null;
            // Finds the source section by the number stored in the list item.
            foreach (Section section in from.Sections) {
                if (section.Number == lbis.SectionNumber) {
                    fromSection = section;
                    break;
                }
            }
            System.Windows.Forms.ListBox toList = type == HeaderFooterType.Header ? lbHeaderTo : lbFooterTo;
            foreach (Section toSection in to.Sections) {
                if (!toList.SelectedItems.Cast<ListBoxItemSection>().Any(s => s.SectionNumber == toSection.Number)) {
                    continue;
                }
                // Removing and re-adding gives the target an empty header or footer of this type
                // before the paste.
                toSection.HeadersAndFooters.Remove(type);
                toSection.HeadersAndFooters.Add(type);
                var fromHead = fromSection.HeadersAndFooters.GetItem(type);
                var toHead = toSection.HeadersAndFooters.GetItem(type);
                toHead.Activate();
                byte[] data;
                // Source content is saved in the internal Unicode binary format and loaded into
                // the target selection in the same format.
                fromHead.Selection.Save(out data, BinaryStreamType.InternalUnicodeFormat);
                // Handlers are attached only around Load, so only objects created by this paste
                // are renumbered and have their data moved.
                to.TextFieldCreated += Tc_TextFieldCreated;
                to.TableCreated += Tc_TableCreated;
                to.ImageCreated += Tc_ImageCreated;
                TextControl.DisableEvents = true;
                toHead.Selection.Load(data, BinaryStreamType.InternalUnicodeFormat);
                TextControl.DisableEvents = false;
                to.TextFieldCreated -= Tc_TextFieldCreated;
                to.TableCreated -= Tc_TableCreated;
                to.ImageCreated -= Tc_ImageCreated;
            }
        }

        /// <summary>
        /// Gives a pasted image a new target ID and, by the kind its name marks, moves the data
        /// stored under the old ID in the source to the new ID in the target and regenerates the
        /// name to embed that ID.
        /// </summary>
        private void Tc_ImageCreated(object sender, ImageEventArgs e) {
            // The old ID must be read before it is overwritten, since the source data is looked up
            // by it.
            int oldid = e.Image.ID;
            e.Image.ID = Structure.GetNextUniqueID();
            if (ContextField.IsContext(e.Image.Name)) {
                byte[] orgData = _selectedStructure.GetContextData(oldid);

                e.Image.Name = ContextField.GenerateName(e.Image.ID);
                Structure.AddContextData(e.Image.ID, orgData);
            }
            else if (!string.IsNullOrEmpty(ScriptField.IsScript(e.Image.Name))) {
                string multiScriptName = ScriptField.IsScript(e.Image.Name);
                // A script referenced by the pasted image but missing in the target is copied
                // under the same name; a failure goes to _errors.
                if (!Structure.ScriptsDefinitions.ContainsKey(multiScriptName)) {
                    addScript(multiScriptName, multiScriptName, _errors);
                }
                byte[] orgData = _selectedStructure.GetScriptData(oldid);

                e.Image.Name = ScriptField.GenerateName(e.Image.ID, multiScriptName);
                Structure.AddScriptData(e.Image.ID, orgData);
            }
            else if (!string.IsNullOrEmpty(ParameterField.IsParameter(e.Image.Name))) {
                string multiParameterName = ParameterField.IsParameter(e.Image.Name);
                if (!Structure.ParametersDefinitions.ContainsKey(multiParameterName)) {
                    addParameter(multiParameterName, multiParameterName, _errors);
                }
                byte[] orgData = _selectedStructure.GetParameterData(oldid);

                e.Image.Name = ParameterField.GenerateName(e.Image.ID, multiParameterName);
                Structure.AddParameterData(e.Image.ID, orgData);
            }
        }

        /// <summary>
        /// Tables use their own ID sequence; the source table data is re-stored under the new table
        /// ID.
        /// </summary>
        private void Tc_TableCreated(object sender, TableEventArgs e) {
            int oldid = e.Table.ID;
            byte[] orgTableData = _selectedStructure.GetTableData(oldid);
            e.Table.ID = Structure.GetNextTableUniqueID();
            Structure.AddTableData(e.Table.ID, orgTableData);
        }

        /// <summary>
        /// Same remapping as for images, plus translation fields; for a script field whose text
        /// starts with "##" no script definition is copied, only its data.
        /// </summary>
        private void Tc_TextFieldCreated(object sender, TextFieldEventArgs e) {
            int oldid = e.TextField.ID;
            e.TextField.ID = Structure.GetNextUniqueID();
            if (ContextField.IsContext(e.TextField.Name)) {
                byte[] orgData = _selectedStructure.GetContextData(oldid);

                e.TextField.Name = ContextField.GenerateName(e.TextField.ID);
                Structure.AddContextData(e.TextField.ID, orgData);
            }
            else if (!string.IsNullOrEmpty(ScriptField.IsScript(e.TextField.Name))) {
                string multiScriptName = ScriptField.IsScript(e.TextField.Name);
                if (!e.TextField.Text.StartsWith("##")
                    && !Structure.ScriptsDefinitions.ContainsKey(multiScriptName)) {
                    addScript(multiScriptName, multiScriptName, _errors);
                }
                byte[] orgData = _selectedStructure.GetScriptData(oldid);

                e.TextField.Name = ScriptField.GenerateName(e.TextField.ID, multiScriptName);
                Structure.AddScriptData(e.TextField.ID, orgData);
            }
            else if (!string.IsNullOrEmpty(ParameterField.IsParameter(e.TextField.Name))) {
                string multiParameterName = ParameterField.IsParameter(e.TextField.Name);
                if (!Structure.ParametersDefinitions.ContainsKey(multiParameterName)) {
                    addParameter(multiParameterName, multiParameterName, _errors);
                }
                byte[] orgData = _selectedStructure.GetParameterData(oldid);

                e.TextField.Name = ParameterField.GenerateName(e.TextField.ID, multiParameterName);
                Structure.AddParameterData(e.TextField.ID, orgData);
            }
            else if(TranslationField.IsTranslation(e.TextField.Name)) {
                byte[] orgData = _selectedStructure.GetTranslationData(oldid);
                e.TextField.Name = TranslationField.GenerateName(e.TextField.ID);
                Structure.AddTranslationData(e.TextField.ID, orgData);
            }
        }

        /// <summary>
        /// Disposes the source report's TextControl and releases the error list when the form
        /// closes.
        /// </summary>
        private void DEBUGCopyDataFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_selectedStructure != null)
            {
                _selectedStructure.TextControl.Dispose();
            }
            _errors.Release();
        }
        
        /// <summary>
        /// Disposes designer-owned components when disposing is true, then lets the base form
        /// release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form; both To lists start disabled with MultiSimple selection, so each
        /// click toggles one target section, and the main panel starts disabled until a report is
        /// loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbReports = new System.Windows.Forms.ListBox();
            this.lReports = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lbHeaderTo = new System.Windows.Forms.ListBox();
            this.lbHeaderFrom = new System.Windows.Forms.ListBox();
            this.gbFooter = new System.Windows.Forms.GroupBox();
            this.tlpFooter = new System.Windows.Forms.TableLayoutPanel();
            this.lbFooterTo = new System.Windows.Forms.ListBox();
            this.lbFooterFrom = new System.Windows.Forms.ListBox();
            this.gbScripts = new System.Windows.Forms.GroupBox();
            this.clbScripts = new System.Windows.Forms.CheckedListBox();
            this.cbScriptsIncludeGroups = new System.Windows.Forms.CheckBox();
            this.gpParameters = new System.Windows.Forms.GroupBox();
            this.clbParameters = new System.Windows.Forms.CheckedListBox();
            this.cbParameterIncludeGroups = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.gbHeader.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.gbFooter.SuspendLayout();
            this.tlpFooter.SuspendLayout();
            this.gbScripts.SuspendLayout();
            this.gpParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbReports
            // 
            this.lbReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbReports.FormattingEnabled = true;
            this.lbReports.Location = new System.Drawing.Point(12, 42);
            this.lbReports.Name = "lbReports";
            this.lbReports.Size = new System.Drawing.Size(250, 550);
            this.lbReports.TabIndex = 0;
            this.lbReports.SelectedIndexChanged += new System.EventHandler(this.lbReports_SelectedIndexChanged);
            // 
            // lReports
            // 
            this.lReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lReports.Location = new System.Drawing.Point(12, 9);
            this.lReports.Name = "lReports";
            this.lReports.Size = new System.Drawing.Size(250, 23);
            this.lReports.TabIndex = 1;
            this.lReports.Text = "__Reports";
            this.lReports.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.AutoScroll = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gbHeader, 0, 1);
            this.tlpMain.Controls.Add(this.gbFooter, 0, 2);
            this.tlpMain.Controls.Add(this.gbScripts, 0, 3);
            this.tlpMain.Controls.Add(this.gpParameters, 0, 4);
            this.tlpMain.Enabled = false;
            this.tlpMain.Location = new System.Drawing.Point(268, 12);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(554, 587);
            this.tlpMain.TabIndex = 2;
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.tlpHeader);
            this.gbHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHeader.Location = new System.Drawing.Point(3, 3);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(548, 80);
            this.gbHeader.TabIndex = 0;
            this.gbHeader.TabStop = false;
            this.gbHeader.Text = "__Header";
            // 
            // tlpHeader
            // 
            this.tlpHeader.ColumnCount = 2;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.Controls.Add(this.lbHeaderTo, 1, 0);
            this.tlpHeader.Controls.Add(this.lbHeaderFrom, 0, 0);
            this.tlpHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeader.Location = new System.Drawing.Point(3, 16);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 1;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.Size = new System.Drawing.Size(542, 61);
            this.tlpHeader.TabIndex = 5;
            // 
            // lbHeaderTo
            // 
            this.lbHeaderTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHeaderTo.Enabled = false;
            this.lbHeaderTo.FormattingEnabled = true;
            this.lbHeaderTo.Location = new System.Drawing.Point(274, 3);
            this.lbHeaderTo.Name = "lbHeaderTo";
            this.lbHeaderTo.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbHeaderTo.Size = new System.Drawing.Size(265, 55);
            this.lbHeaderTo.TabIndex = 5;
            // 
            // lbHeaderFrom
            // 
            this.lbHeaderFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHeaderFrom.FormattingEnabled = true;
            this.lbHeaderFrom.Location = new System.Drawing.Point(3, 3);
            this.lbHeaderFrom.Name = "lbHeaderFrom";
            this.lbHeaderFrom.Size = new System.Drawing.Size(265, 55);
            this.lbHeaderFrom.TabIndex = 4;
            this.lbHeaderFrom.SelectedIndexChanged += new System.EventHandler(this.lbHeaderFrom_SelectedIndexChanged);
            // 
            // gbFooter
            // 
            this.gbFooter.Controls.Add(this.tlpFooter);
            this.gbFooter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFooter.Location = new System.Drawing.Point(3, 89);
            this.gbFooter.Name = "gbFooter";
            this.gbFooter.Size = new System.Drawing.Size(548, 80);
            this.gbFooter.TabIndex = 1;
            this.gbFooter.TabStop = false;
            this.gbFooter.Text = "__Footer";
            // 
            // tlpFooter
            // 
            this.tlpFooter.ColumnCount = 2;
            this.tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFooter.Controls.Add(this.lbFooterTo, 1, 0);
            this.tlpFooter.Controls.Add(this.lbFooterFrom, 0, 0);
            this.tlpFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFooter.Location = new System.Drawing.Point(3, 16);
            this.tlpFooter.Name = "tlpFooter";
            this.tlpFooter.RowCount = 1;
            this.tlpFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFooter.Size = new System.Drawing.Size(542, 61);
            this.tlpFooter.TabIndex = 6;
            // 
            // lbFooterTo
            // 
            this.lbFooterTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFooterTo.Enabled = false;
            this.lbFooterTo.FormattingEnabled = true;
            this.lbFooterTo.Location = new System.Drawing.Point(274, 3);
            this.lbFooterTo.Name = "lbFooterTo";
            this.lbFooterTo.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbFooterTo.Size = new System.Drawing.Size(265, 55);
            this.lbFooterTo.TabIndex = 6;
            // 
            // lbFooterFrom
            // 
            this.lbFooterFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFooterFrom.FormattingEnabled = true;
            this.lbFooterFrom.Location = new System.Drawing.Point(3, 3);
            this.lbFooterFrom.Name = "lbFooterFrom";
            this.lbFooterFrom.Size = new System.Drawing.Size(265, 55);
            this.lbFooterFrom.TabIndex = 5;
            this.lbFooterFrom.SelectedIndexChanged += new System.EventHandler(this.lbFooterFrom_SelectedIndexChanged);
            // 
            // gbScripts
            // 
            this.gbScripts.Controls.Add(this.clbScripts);
            this.gbScripts.Controls.Add(this.cbScriptsIncludeGroups);
            this.gbScripts.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbScripts.Location = new System.Drawing.Point(3, 175);
            this.gbScripts.Name = "gbScripts";
            this.gbScripts.Size = new System.Drawing.Size(548, 196);
            this.gbScripts.TabIndex = 2;
            this.gbScripts.TabStop = false;
            this.gbScripts.Text = "__Scripts";
            // 
            // clbScripts
            // 
            this.clbScripts.Dock = System.Windows.Forms.DockStyle.Top;
            this.clbScripts.FormattingEnabled = true;
            this.clbScripts.Location = new System.Drawing.Point(3, 36);
            this.clbScripts.Name = "clbScripts";
            this.clbScripts.Size = new System.Drawing.Size(542, 154);
            this.clbScripts.TabIndex = 0;
            this.clbScripts.DoubleClick += new System.EventHandler(this.clbScripts_DoubleClick);
            // 
            // cbScriptsIncludeGroups
            // 
            this.cbScriptsIncludeGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbScriptsIncludeGroups.Location = new System.Drawing.Point(3, 16);
            this.cbScriptsIncludeGroups.Name = "cbScriptsIncludeGroups";
            this.cbScriptsIncludeGroups.Size = new System.Drawing.Size(542, 20);
            this.cbScriptsIncludeGroups.TabIndex = 2;
            this.cbScriptsIncludeGroups.Text = "Include Groups";
            this.cbScriptsIncludeGroups.CheckedChanged += new System.EventHandler(this.cbScriptsIncludeGroups_CheckedChanged);
            // 
            // gpParameters
            // 
            this.gpParameters.Controls.Add(this.clbParameters);
            this.gpParameters.Controls.Add(this.cbParameterIncludeGroups);
            this.gpParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpParameters.Location = new System.Drawing.Point(3, 377);
            this.gpParameters.Name = "gpParameters";
            this.gpParameters.Size = new System.Drawing.Size(548, 203);
            this.gpParameters.TabIndex = 3;
            this.gpParameters.TabStop = false;
            this.gpParameters.Text = "__Parameters";
            // 
            // clbParameters
            // 
            this.clbParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.clbParameters.FormattingEnabled = true;
            this.clbParameters.Location = new System.Drawing.Point(3, 36);
            this.clbParameters.Name = "clbParameters";
            this.clbParameters.Size = new System.Drawing.Size(542, 154);
            this.clbParameters.TabIndex = 0;
            this.clbParameters.DoubleClick += new System.EventHandler(this.clbParameters_DoubleClick);
            // 
            // cbParameterIncludeGroups
            // 
            this.cbParameterIncludeGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbParameterIncludeGroups.Location = new System.Drawing.Point(3, 16);
            this.cbParameterIncludeGroups.Name = "cbParameterIncludeGroups";
            this.cbParameterIncludeGroups.Size = new System.Drawing.Size(542, 20);
            this.cbParameterIncludeGroups.TabIndex = 1;
            this.cbParameterIncludeGroups.Text = "Include Groups";
            this.cbParameterIncludeGroups.CheckedChanged += new System.EventHandler(this.cbParameterIncludeGroups_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(747, 605);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "__Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Location = new System.Drawing.Point(666, 605);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "__Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // DEBUGCopyDataFrom
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 641);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.lReports);
            this.Controls.Add(this.lbReports);
            this.MinimumSize = new System.Drawing.Size(850, 680);
            this.Name = "DEBUGCopyDataFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DEBUGCopyDataFrom";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DEBUGCopyDataFrom_FormClosing);
            this.Load += new System.EventHandler(this.DEBUGCopyDataFrom_Load);
            this.tlpMain.ResumeLayout(false);
            this.gbHeader.ResumeLayout(false);
            this.tlpHeader.ResumeLayout(false);
            this.gbFooter.ResumeLayout(false);
            this.tlpFooter.ResumeLayout(false);
            this.gbScripts.ResumeLayout(false);
            this.gpParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region CheckedListBoxItem

        /// <summary>
        /// List entry holding a section number; IsTo picks the "To" or "From" label.
        /// </summary>
        public class ListBoxItemSection
        {
            public int SectionNumber;
            public bool IsTo;

            public ListBoxItemSection(int section)
            {
                SectionNumber = section;
            }

            public override string ToString()
            {
                if (IsTo)
                {
                    return HN_Localization.Translate("REPORT_GEN", 894, "__To Section n°{0}", SectionNumber);
                }
                return HN_Localization.Translate("REPORT_GEN", 892, "__From Section n°{0}", SectionNumber);
            }
        }

        /// <summary>
        /// Checked-list entry for a source script; NewName is set by double-click and, when set,
        /// replaces Script.Name as the copy target.
        /// </summary>
        public class CheckedListBoxItemScript
        {
            public Script Script;
            public bool IsConflict;
            public string NewName = string.Empty;
            public string GroupPath = string.Empty;

            public CheckedListBoxItemScript(Script script)
            {
                Script = script;
            }

            public string GetFinalName() {
                if (!string.IsNullOrEmpty(NewName)) {
                    return NewName;
                }
                return Script.Name;
            }

            /// <summary>
            /// Shows "(Type) GroupPath Name -&gt; NewName"; the conflict marker shows only while no
            /// new name is set, so a conflicting "Sum" in "Totals/" renamed "Sum2" reads "(Type)
            /// Totals/Sum -&gt; Sum2".
            /// </summary>
            public override string ToString()
            {
                string ret = string.Empty;
                if (IsConflict && string.IsNullOrEmpty(NewName))
                {
                    ret += HN_Localization.Translate("REPORT_GEN", 891, "__[CONFLICT]");
                    ret += " ";
                }
                ret += string.Format("({0}) ", Script.Type);
                if (!string.IsNullOrEmpty(GroupPath))
                {
                    ret += GroupPath;
                }
                ret += Script.Name;
                if (!string.IsNullOrEmpty(NewName))
                {
                    ret += " -> ";
                    ret += NewName;
                }
                return ret;
            }
        }

        /// <summary>
        /// Checked-list entry for a source parameter; like the script entry but with IsOverride for
        /// a same-typed target parameter of that name.
        /// </summary>
        public class CheckedListBoxItemParameter {
            public Parameter Parameter;
            public bool IsConflict;
            public bool IsOverride;
            public string NewName = string.Empty;
            public string GroupPath = string.Empty;

            public CheckedListBoxItemParameter(Parameter param) {
                Parameter = param;
            }

            public string GetFinalName() {
                if (!string.IsNullOrEmpty(NewName)) {
                    return NewName;
                }
                return Parameter.Name;
            }

            public override string ToString()
            {
                string ret = string.Empty;
                // The conflict marker wins; the override marker shows only for non-conflicting
                // items or once a conflict has a new name.
                if (IsConflict && string.IsNullOrEmpty(NewName))
                {
                    ret += HN_Localization.Translate("REPORT_GEN", 902, "__[CONFLICT]");
                    ret += " ";
                }
                else if (IsOverride)
                {
                    ret += HN_Localization.Translate("REPORT_GEN", 903, "__[OVERRIDE]");
                    ret += " ";
                }
                ret += string.Format("({0}) ", Parameter.Type);
                if (!string.IsNullOrEmpty(GroupPath))
                {
                    ret += GroupPath;
                }
                ret += Parameter.Name;
                if (!string.IsNullOrEmpty(NewName))
                {
                    ret += " -> ";
                    ret += NewName;
                }
                return ret;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Lets a conflicting script be renamed; an empty InputBox result, as on cancel, leaves it
        /// unchanged.
        /// </summary>
        private void clbScripts_DoubleClick(object sender, EventArgs e)
        {
            CheckedListBoxItemScript item = (clbScripts.SelectedItem as CheckedListBoxItemScript);
            if (item != null && item.IsConflict)
            {
                HN_Localization loc = new HN_Localization("REPORT_GEN");
                string text = Microsoft.VisualBasic.Interaction.InputBox(loc.Translate(158, "__Edit field name"), loc.Translate(179, "__Object Name"), item.NewName);
                if (!string.IsNullOrEmpty(text))
                {
                    // A name accepted by IsValidScriptName is stored with no clash check here;
                    // addScript checks clashes at copy time. When rejected, the message shown
                    // depends on whether the name is taken in the target.
                    if (Script.IsValidScriptName(text))
                    {
                        item.NewName = text;
                        clbScripts.Refresh();
                    }
                    else
                    {
                        if (Structure.ScriptsDefinitions.ContainsKey(text)
                            || Structure.ParametersDefinitions.ContainsKey(text))
                        {
                            MessageBox.Show(loc.Translate(671, "__'{0}' is already used by another script or parameter", text), loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(loc.Translate(532, "__'{0}' is not valid: name must be A-Z, 0-9 and at least 3 characters and start with a letter", text), loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets a conflicting parameter be renamed; the name must be valid, unused by a target
        /// script and, if it is a target parameter, of the same type, in which case copying will
        /// override it.
        /// </summary>
        private void clbParameters_DoubleClick(object sender, EventArgs e) {
            CheckedListBoxItemParameter item = (clbParameters.SelectedItem as CheckedListBoxItemParameter);
            if (item != null && item.IsConflict) {
                HN_Localization loc = new HN_Localization("REPORT_GEN");
                string text = Microsoft.VisualBasic.Interaction.InputBox(loc.Translate(158, "__Edit field name"), loc.Translate(179, "__Object Name"), item.NewName);
                if (!string.IsNullOrEmpty(text)) {
                    if (!Parameter.IsParameterNameValid(text)) {
                        MessageBox.Show(loc.Translate(532, "__'{0}' is not valid: name must be A-Z, 0-9 or underscore, at least 3 characters and start with a letter or underscore", text), loc.Translate(669, "__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (Structure.ScriptsDefinitions.ContainsKey(text)) {
                        MessageBox.Show(loc.Translate(895, "__'{0}' is already used by another script", text), loc.Translate(669, "__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    Parameter param = null;
                    if(Structure.ParametersDefinitions.TryGetValue(text, out param) && param.Type != item.Parameter.Type) {
                        MessageBox.Show(loc.Translate(896, "__'{0}' is already used parameter with a different type", text), loc.Translate(669, "__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    item.NewName = text;
                    clbParameters.Refresh();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list so group prefixes appear or vanish.
        /// </summary>
        private void cbScriptsIncludeGroups_CheckedChanged(object sender, EventArgs e) {
            refreshScripts();
        }

        /// <summary>
        /// Rebuilds the tree so group entries and prefixes appear or vanish.
        /// </summary>
        private void cbParameterIncludeGroups_CheckedChanged(object sender, EventArgs e) {
            refreshParameters();
        }

        /// <summary>
        /// The placeholder clears and disables the target list; picking a real source with no
        /// target selected preselects the first target section.
        /// </summary>
        private void lbHeaderFrom_SelectedIndexChanged(object sender, EventArgs e) {
            if(lbHeaderFrom.SelectedIndex == 0) {
                lbHeaderTo.SelectedIndex = -1;
            } else if(lbHeaderFrom.SelectedIndex > 0 && lbHeaderTo.SelectedIndex == -1 && lbHeaderTo.Items.Count > 0) {
                lbHeaderTo.SelectedIndex = 0;
            }
            lbHeaderTo.Enabled = lbHeaderFrom.SelectedIndex > 0;
        }

        /// <summary>
        /// Same rules as the header handler, applied to the footer lists.
        /// </summary>
        private void lbFooterFrom_SelectedIndexChanged(object sender, EventArgs e) {
            if (lbFooterFrom.SelectedIndex == 0) {
                lbFooterTo.SelectedIndex = -1;
            } else if (lbFooterFrom.SelectedIndex > 0 && lbFooterTo.SelectedIndex == -1 && lbFooterTo.Items.Count > 0) {
                lbFooterTo.SelectedIndex = 0;
            }
            lbFooterTo.Enabled = lbFooterFrom.SelectedIndex > 0;
        }

        #endregion
    }
}
