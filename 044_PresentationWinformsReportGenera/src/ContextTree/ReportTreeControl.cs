/*
 * Hosts the report generator's side panel: a tab control holding context-help, scripts, parameters
 * and navigation trees on top, and below it a properties panel that shows one editor for the
 * selected report field. Init must run before the other members. It stores the main form and the
 * TextStructure that every tree shares, translates captions, initialises each tree and subscribes
 * to their events, most of which are re-raised unchanged through this control's own events.
 * SetDisplayMode picks the tabs and parameter buttons for Editor or Viewer mode. The
 * Show...PropertiesPanel methods swap the lower editor through updateCurrentControl. The button
 * handlers read, merge, store or delete parameter sets that user configurations keep per starting
 * location.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet;
using System.Collections.Generic;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public class ReportTreeControl : UserControl
    {
        public delegate bool NameAvailabilityEvent(string name);
        public delegate IEnumerable<ReportField> ReportFieldsEvent();
        public delegate TranslationList TranslationListEvent();

        /// <summary>
        /// Set by Init and read by SetDisplayMode, so SetDisplayMode dereferences null if Init has
        /// not run first.
        /// </summary>
        private MainForm _mainForm = null;
        /// <summary>
        /// The properties editor now docked in the split container's lower panel, or null while
        /// that panel is collapsed; updateCurrentControl replaces it and
        /// ClearReportingItemPropertiesPanel clears it.
        /// </summary>
        private IPropertiesUserControl CurrentControl;
        private TextStructure _explorer;
        /// <summary>
        /// Written only by SetDisplayMode; evViewDatabaseParameters reads it to choose between the
        /// dialog merge and a direct overwrite.
        /// </summary>
        private eDisplayMode _displayMode;

        private IContainer components;
        private SplitContainer _splitContainer;
        private TabControl _tabControl;
        private ToolTip _toolTip;
        private ContextHelpTreeUserControl tvContextHelp;
        private TabPage tpContextHelp;
        private TabPage tpNavigation;
        private TabPage tpScripts;
        private TabPage tpParameters;
        private ScriptsTreeUserControl tvScripts;
        private ElementHost tvParametersHost;
        private ParametersTreeWPFUserControl tvParameters;
        private NavigationTreeUserControl tvNavigationTree;
        private Panel pApply;
        private Button btnApply;
        private Button btnSave;
        private Button btnSaveDelete;
        private Button btnDefault;
        private Button btnDefaultDelete;
        private ToolTip toolTip1;

        public event EventHandler OnParseReport;
        public event EventHandler OnCompileReport;
        public event EventHandler OnInsertContextText;
        public event EventHandler OnInsertContextImage;
        public event EventHandler OnInsertContextBarcode;
        public event EventDelegates.ObjectEventHandler OnInsertScript;
        public event EventDelegates.ObjectEventHandler OnInsertParameter;
        public event EventHandler OnRefreshParameters;
        public event TranslationListEvent OnTranslationList;
        Kernel.dotnet.HN_Localization _loc = null;

        public ReportTreeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The localization object must exist before Translate runs, because Translate reads it for
        /// every caption. The parameters tree is generated from the explorer's definitions and laid
        /// out before the event wiring at the end. That wiring adds handlers, so each call
        /// subscribes them again.
        /// </summary>
        public void Init(MainForm owner, TextStructure explorer, eDisplayMode displayMode)
        {
            _loc = new Kernel.dotnet.HN_Localization("REPORT_GEN");
            _mainForm = owner;
            _explorer = explorer;
            
            Translate();

            tvContextHelp.Init(explorer, displayMode);
            tvScripts.Init(explorer, explorer.ScriptsDefinitions);
            tvParameters.Init(explorer, explorer.CurrentLanguage, displayMode);
            tvParameters.Generate(explorer.ParametersDefinitions);            
            tvParameters.UpdateLayout();
            tvNavigationTree.Init(explorer);

            RegisterContextTreeViewControlEvents();
        }

        /// <summary>
        /// wasViewMode is true only for a Viewer-to-Editor switch; in that case the parameters tree
        /// is reset to the report's own definitions with protection applied. Tabs are removed and
        /// re-added so that Editor shows all four and Viewer shows only Parameters; any other mode
        /// shows none.
        /// </summary>
        public void SetDisplayMode(eDisplayMode displayMode)
        {
            bool wasViewMode = _displayMode == eDisplayMode.Viewer && displayMode == eDisplayMode.Editor;
            _displayMode = displayMode;

            _tabControl.TabPages.Clear();
            if (displayMode == eDisplayMode.Editor)
            {
                _tabControl.TabPages.Add(tpContextHelp);
                _tabControl.TabPages.Add(tpScripts);
                _tabControl.TabPages.Add(tpParameters);
                _tabControl.TabPages.Add(tpNavigation);
            }
            else if (displayMode == eDisplayMode.Viewer)
            {
                _tabControl.TabPages.Add(tpParameters);
            }

            tvContextHelp.SetModes(displayMode);
            tvParameters.SetViewerModeAndLanguage(displayMode);
            if (wasViewMode)
            {
                tvParameters.SubstituteParameters(_explorer.ParametersDefinitions, true, true);
            }

            // Default (database) parameters are offered only for a report loaded by permanent data
            // ID whose source is not a client entry, and only to a user with special rights. For
            // example, a client-sourced report hides the Default button even for a privileged
            // user.
            bool reportSavedInDatabase = _mainForm.SourceMode == MainForm.eSource.PermanentDataID &&
                                         !_mainForm.SourceID.IsClient() &&
                                         HN_UserConfiguration.GetInstance().HasSpecialRights();

            // Personal Save appears only in Viewer mode and only for client users. Despite its
            // name, editable is simply "in Viewer mode" and controls only the Apply button.
            bool userSaveAllowed = displayMode == eDisplayMode.Viewer && HN_UserConfiguration.GetInstance().IsClient();
            bool editable = displayMode == eDisplayMode.Viewer;
            btnDefault.Visible = reportSavedInDatabase;
            btnDefaultDelete.Visible = false;
            // The delete button beside Default is shown only when the default user already holds a
            // parameter set for the current starting location. The fetched default configuration
            // is released after the check.
            if (reportSavedInDatabase)
            {
                HN_UserConfiguration defaultUser = HN_UserConfiguration.GetDefaultUser();
                if (defaultUser != null)
                {
                    if (defaultUser.HasLocationParameter(_explorer.CurrentStartingLocation.Name))
                    {
                        btnDefaultDelete.Visible = true;
                    }
                    defaultUser.Release();
                }
            }

            btnSave.Visible = userSaveAllowed;
            btnSaveDelete.Visible = false;
            if (userSaveAllowed)
            {
                btnSaveDelete.Visible = HN_UserConfiguration.GetInstance().HasLocationParameter(_explorer.CurrentStartingLocation.Name);
            }

            btnApply.Visible = editable;
            // The button strip is hidden when none of its buttons can be visible.
            pApply.Visible = (userSaveAllowed || reportSavedInDatabase || editable);
        }


        public enum ePage
        {
            ContextHelp,
            Scripts,
            Parameters,
            Navigation
        }

        /// <summary>
        /// Each caption passes its designer text as the fallback, so the designer strings in
        /// InitializeComponent are what appears when no translation is found. Both delete buttons
        /// share one tooltip string.
        /// </summary>
        private void Translate()
        {
            tpContextHelp.Text = _loc.Translate(333, /*__Context Help*/tpContextHelp.Text);
            tpNavigation.Text = _loc.Translate(452, /*__Navigation*/tpNavigation.Text);
            tpScripts.Text = _loc.Translate(453, /*__Scripts*/tpScripts.Text);
            tpParameters.Text = _loc.Translate(454, /*__Parameters*/tpParameters.Text);
            btnApply.Text = _loc.Translate(552, /*__Apply*/btnApply.Text);
            btnSave.Text = _loc.Translate(90, /*__Save*/btnSave.Text);
            btnDefault.Text = _loc.Translate(822, /*__Default*/btnDefault.Text);
            toolTip1.SetToolTip(btnDefaultDelete, _loc.Translate(35, "__Delete"));
            toolTip1.SetToolTip(btnSaveDelete, _loc.Translate(35, "__Delete"));
        }

        /// <summary>
        /// Child tree events reach the host only through the handlers hooked up here.
        /// evGenerateScript rebuilds the scripts tree when context help generates a script. The
        /// scripts and parameters trees share one name check.
        /// </summary>
        internal void RegisterContextTreeViewControlEvents()
        {
            tvContextHelp.OnInsertContextText += evInsertContextText;
            tvContextHelp.OnInsertContextImage += evInsertContextImage;
            tvContextHelp.OnInsertContextBarcode += evInsertContextBarcode;
            tvContextHelp.OnGenerateScript += evGenerateScript;

            tvScripts.OnInsertScript += evInsertScript;
            tvScripts.OnOpenCustomScript += evOpenCustomScript;

            tvNavigationTree.OnNavigateTo += evNavigateTo;
            tvNavigationTree.OnParseReport += evParseReport;
            tvNavigationTree.OnCompileReport += evCompileReport;

            tvParameters.OnInsertParameter += evInsertParameter;

            tvScripts.IsNameAvailable += evIsNameAvailable;
            tvParameters.IsNameAvailable += evIsNameAvailable;

            tvParameters.GetTranslationList += evGetTranslationList;
        }

        private void evRefreshParameters(object sender, EventArgs e)
        {
            if (OnRefreshParameters != null)
            {
                OnRefreshParameters(sender, e);
            }
        }

        /// <summary>
        /// Returns null when no host has subscribed to OnTranslationList.
        /// </summary>
        private TranslationList evGetTranslationList()
        {
            return OnTranslationList?.Invoke();
        }

        private void evGenerateScript(object sender)
        {
            tvScripts.BuildTree();
        }

        /// <summary>
        /// This and the other ev... forwarders re-raise a child's event with the child's own
        /// sender, so the host needs to subscribe only to this control.
        /// </summary>
        private void evParseReport(object sender, EventArgs e)
        {
            if (OnParseReport != null)
            {
                OnParseReport(sender, e);
            }
        }

        private void evCompileReport(object sender, EventArgs e)
        {
            if (OnCompileReport != null)
            {
                OnCompileReport(sender, e);
            }
        }

        private void evNavigateTo(object sender, object tag)
        {
            if (OnNavigateTo != null)
            {
                OnNavigateTo(sender, tag);
            }
        }

        private void evInsertParameter(object sender, object tag)
        {
            if (OnInsertParameter != null)
            {
                OnInsertParameter(sender, tag);
            }
        }

        /// <summary>
        /// Does nothing while no properties editor is shown.
        /// </summary>
        internal void RefreshTableUserControl()
        {
            CurrentControl?.Refresh();
        }

        private void evInsertContextText(object sender, EventArgs e)
        {
            if (OnInsertContextText != null)
            {
                OnInsertContextText(sender, e);
            }
        }

        private void evInsertContextImage(object sender, EventArgs e)
        {
            if (OnInsertContextImage != null)
            {
                OnInsertContextImage(sender, e);
            }
        }

        private void evInsertContextBarcode(object sender, EventArgs e)
        {
            if (OnInsertContextBarcode != null)
                OnInsertContextBarcode(sender, e);
        }

        public event EventDelegates.ObjectEventHandler OnNavigateTo;
        private void evInsertScript(object treeView, object scriptName)
        {
            if (OnInsertScript != null)
            {
                OnInsertScript(treeView, scriptName);
            }
        }

        private bool evIsNameAvailable(string name)
        {
            return !_explorer.ScriptsDefinitions.ContainsKey(name) && 
                    tvParameters.IsParameterNameUsed(name);
        }

        private void onGoToType(object sender, Object tag)
        {
            ContextTreeGoTo(tag as string, true);
        }

        public void BuildNavigation()
        {
            tvNavigationTree.BuildTree();
        }

        /// <summary>
        /// Saves the open editor's pending edits without replacing it; it does nothing when no
        /// editor is shown.
        /// </summary>
        public void SaveData()
        {
            if (CurrentControl != null)
            {
                CurrentControl.SaveData();
            }
        }

        /// <summary>
        /// Returns the parameters tree's current values; the save handlers, and every editor set up
        /// by updateCurrentControl, read parameters through this.
        /// </summary>
        public SortedDictionary<string, Parameter> GetCurrentParameters()
        {
            return tvParameters.GetData();
        }

        public void SubstituteParameters(SortedDictionary<string, Parameter> parameters, bool applyProtection)
        {
            tvParameters.SubstituteParameters(parameters, applyProtection, true);
        }

        /// <summary>
        /// Showing the field that is already open returns early, so its editor is not rebuilt and
        /// its unsaved state is not disturbed. The other single-field Show methods follow the same
        /// pattern.
        /// </summary>
        public void ShowParameterPropertiesPanel(ParameterField pf)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, pf))
            {
                return;
            }

            updateCurrentControl(new ParameterFieldReportUserControl(pf, _explorer));
        }

        public void ShowScriptPropertiesPanel(ScriptField sf)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, sf))
            {
                return;
            }

            updateCurrentControl(new ScriptFieldUserControl(sf, _explorer));
        }

        /// <summary>
        /// force rebuilds the editor even for the same field instance, which picks up changes the
        /// existing editor would not show; the table variant below takes the same flag.
        /// </summary>
        public void ShowTextFramePropertiesPanel(TextFrameField tlf, bool force)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, tlf) && !force)
            {
                return;
            }

            updateCurrentControl(new TextFrameFieldUserControl(tlf, _explorer));
        }

        public void ShowTablePropertiesPanel(TableField tf, bool force)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, tf) && !force)
            {
                return;
            }

            updateCurrentControl(new TableFieldUserControl(tf, _explorer));
        }

        public void ShowImagePropertiesPanel(ContextImageField cif)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, cif))
            {
                return;
            }

            updateCurrentControl(new ImageFieldUserControl(cif, _explorer));
        }

        public void ShowTextFieldPropertiesPanel(ContextTextField ctf)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, ctf))
            {
                return;
            }

            updateCurrentControl(new TextFieldUserControl(ctf, _explorer));
        }

        public void ShowTranslationFieldPropertiesPanel(TranslationField tf)
        {
            if (CurrentControl != null && ReferenceEquals(CurrentControl.Field, tf))
            {
                return;
            }

            updateCurrentControl(new TranslationFieldUserControl(tf, _explorer));
        }


        /// <summary>
        /// The old editor is unhooked before its data is saved, so it stops forwarding events to
        /// this control once it is gone. The split is then sized so the new editor gets at least
        /// its minimum height plus a 30-pixel margin. For example, a 573-pixel container and an
        /// editor with minimum height 200 put the splitter at 573 - 200 - 30 = 343.
        /// </summary>
        private void updateCurrentControl(IPropertiesUserControl propertyControl)
        {
            if (CurrentControl != null)
            {
                CurrentControl.OnOpenCustomScript -= evOpenCustomScript;
                CurrentControl.GetCurrentParameters -= GetCurrentParameters;
                CurrentControl.SaveData();
            }

            _splitContainer.Panel2.Controls.Clear();
            var ctr = propertyControl as UserControl;
            ctr.Dock = DockStyle.Fill;
            _splitContainer.Panel2.Controls.Add(ctr);
            _splitContainer.Panel2Collapsed = false;
            _splitContainer.Panel2MinSize = ctr.MinimumSize.Height;
            _splitContainer.SplitterDistance = _splitContainer.Size.Height - ctr.MinimumSize.Height - 30;

            CurrentControl = propertyControl;
            CurrentControl.OnOpenCustomScript += evOpenCustomScript;
            CurrentControl.GetCurrentParameters += GetCurrentParameters;
        }

        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;
        private void evOpenCustomScript(TabPageReportGenerator.ePageType type, string name, int id)
        {
            if (OnOpenCustomScript != null)
            {
                OnOpenCustomScript(type, name, id);
            }
        }

        /// <summary>
        /// The lower panel is emptied and collapsed first. The editor's data is saved before the
        /// reference is dropped, so its edits survive the panel closing.
        /// </summary>
        public void ClearReportingItemPropertiesPanel()
        {
            _splitContainer.Panel2.Controls.Clear();
            _splitContainer.Panel2Collapsed = true;

            if (CurrentControl != null)
            {
                CurrentControl.SaveData();
            }

            CurrentControl = null;
        }

        internal void ContextTreeResetEntryPoint()
        {
            tvContextHelp.ResetEntryPoint();
        }

        public void ContextTreeGoTo(string nodeFullPath, bool autoSwitch = true)
        {
            tvContextHelp.GoTo(nodeFullPath, autoSwitch);
        }

        public void ContextSetLanguage(eLanguageCode language)
        {
            tvContextHelp.SetContextLanguage(language);
        }

        /// <summary>
        /// The enum order matches the order SetDisplayMode adds tabs in Editor mode: ContextHelp 0,
        /// Scripts 1, Parameters 2, Navigation 3.
        /// </summary>
        public void SelectTabPage(ePage page)
        {
            _tabControl.SelectedIndex = (int)page;
        }

        /// <summary>
        /// Apply only asks the host to refresh parameters, passing the button as sender and null
        /// event arguments.
        /// </summary>
        private void evApply(object sender, EventArgs e)
        {
            if (OnRefreshParameters != null)
            {
                OnRefreshParameters(sender, null);
            }
        }

        /// <summary>
        /// The current user's stored set for the starting location is deserialized, or an empty set
        /// is used when nothing is stored. The tree's values are then merged in, and the merged
        /// userParameters, not the tree's own dictionary, is serialized back. The personal delete
        /// button appears only when CompressAndStore reports success.
        /// </summary>
        private void evSaveUserParameters(object sender, EventArgs e)
        {
            byte[] locationParametersByte = HN_UserConfiguration.GetInstance().GetLocationParameter(_explorer.CurrentStartingLocation.Name);
            SortedDictionary<string, Parameter> userParameters = new SortedDictionary<string, Parameter>();
            if (locationParametersByte != null)
            {
                userParameters = Parameter.ReadUserParameters(locationParametersByte);
            }

            SortedDictionary<string, Parameter> dlgParameters = tvParameters.GetData();
            Parameter.MergeUserParameters(dlgParameters, userParameters);
            HN_UserConfiguration.GetInstance().SetLocationParameter(_explorer.CurrentStartingLocation.Name, Parameter.WriteUserParameters(userParameters));
            if (HN_UserConfiguration.GetInstance().CompressAndStore())
            {
                string translatedLocation = _loc.Translate(_explorer.CurrentStartingLocation.TranslationID,
                                                                        $"__{_explorer.CurrentStartingLocation.Name}");
                MessageBox.Show(_loc.Translate(633, "__'{0}' parameters saved for user '{1}'", translatedLocation, HN_UserConfiguration.GetInstance().GetUsername()), _loc.Translate(669, /*__Parameter*/"__Parameter"));
                btnSaveDelete.Visible = true;
            }
            else
            {
                MessageBox.Show(_loc.Translate(634, "__User '{0}' cannot be saved in database", HN_UserConfiguration.GetInstance().GetUsername()), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// After confirmation, the tree is rebuilt from the report's definitions. The default
        /// user's stored set is then substituted, followed by the supervisor's set when the current
        /// user is a client other than the supervisor. The tree therefore shows the layers that
        /// remain once the user's own set is removed. Each fetched configuration and the supervisor
        /// ID pointer are released after use.
        /// </summary>
        private void evDeleteUserParameters(object sender, EventArgs e)
        {
            if (MessageBox.Show(_loc.Translate(823, "__Are you sure you want to delete saved parameters?"), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            tvParameters.SubstituteParameters(_explorer.ParametersDefinitions, true, true);
            HN_UserConfiguration defaultUser = HN_UserConfiguration.GetDefaultUser();
            if (defaultUser != null)
            {
                byte[] locationParametersByte = defaultUser.GetLocationParameter(_explorer.CurrentStartingLocation.Name);
                if (locationParametersByte != null)
                {
                    tvParameters.SubstituteParameters(Parameter.ReadUserParameters(locationParametersByte), true, true);
                }
                defaultUser.Release();
            }
            if (HN_UserConfiguration.GetInstance().IsClient() &&
                    HN_UserConfiguration.GetInstance().GetCode() != HN_UserConfiguration.GetSupervisorCode())
            {
                H_DbIdPtr supId = H_DbIdPtr.Create(HN_UserConfiguration.GetSupervisorCode());
                HN_UserConfiguration supConfig = HN_UserConfiguration.GetUserByID(supId);
                if (supConfig != null)
                {
                    byte[] locationParametersByte = supConfig.GetLocationParameter(_explorer.CurrentStartingLocation.Name);
                    if (locationParametersByte != null)
                    {
                        tvParameters.SubstituteParameters(Parameter.ReadUserParameters(locationParametersByte), true, true);
                    }
                    supConfig.Release();
                }
                supId.Release();
            }

            // The user's entry is removed only after the tree has been refilled. The delete button
            // is hidden even when storing fails.
            HN_UserConfiguration.GetInstance().RemoveLocationParameter(_explorer.CurrentStartingLocation.Name);

            if (!HN_UserConfiguration.GetInstance().CompressAndStore())
            {
                MessageBox.Show(_loc.Translate(634, "__User cannot be saved in database"), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            btnSaveDelete.Visible = false;
        }

        public void translateParameters(eLanguageCode language)
        {
            tvParameters.SetViewerModeAndLanguage(language);
        }

        /// <summary>
        /// Removes the default user's set for this starting location after confirmation, then
        /// resets the tree to the report's definitions. If the default user cannot be retrieved,
        /// the handler reports it and changes nothing.
        /// </summary>
        private void evDeleteDatabaseParameters(object sender, EventArgs e)
        {
            if (MessageBox.Show(_loc.Translate(823, "__Are you sure you want to delete saved parameters?"), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            HN_UserConfiguration defaultUser = HN_UserConfiguration.GetDefaultUser();
            if (defaultUser == null)
            {
                MessageBox.Show(_loc.Translate(824, "Default user could not be retrieved"), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            defaultUser.RemoveLocationParameter(_explorer.CurrentStartingLocation.Name);
            if (!defaultUser.CompressAndStore())
            {
                MessageBox.Show(_loc.Translate(634, "__User '{0}' cannot be saved in database", defaultUser.GetCode()), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            btnDefaultDelete.Visible = false;
            defaultUser.Release();
            tvParameters.SubstituteParameters(_explorer.ParametersDefinitions, true, true);
        }

        /// <summary>
        /// Stores the Default parameter set for this location on the default user. In Editor mode,
        /// a dialog opens on the tree's values with the stored defaults overlaid and protection
        /// editable. Cancelling releases the user and stores nothing; OK merges the dialog's values
        /// into the stored set. In Viewer mode, the tree's values replace the stored set outright.
        /// </summary>
        private void evViewDatabaseParameters(object sender, EventArgs e)
        {
            HN_UserConfiguration defaultUser = HN_UserConfiguration.GetDefaultUser();
            if (defaultUser == null)
            {
                MessageBox.Show(_loc.Translate(824, "Default user could not be retrieved"), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            byte[] locationParametersByte = defaultUser.GetLocationParameter(_explorer.CurrentStartingLocation.Name);
            SortedDictionary<string, Parameter> userParameters = new SortedDictionary<string, Parameter>();
            if (locationParametersByte != null)
            {
                userParameters = Parameter.ReadUserParameters(locationParametersByte);
            }

            SortedDictionary<string, Parameter> dlgParameters = tvParameters.GetData();
            if (_displayMode == eDisplayMode.Editor)
            {
                ParametersViewer parmView = new ParametersViewer(dlgParameters);
                parmView.EnableProtectionSet();
                parmView.SubstituteParameters(userParameters, true);
                if (parmView.ShowDialog() != DialogResult.OK)
                {
                    defaultUser.Release();
                    return;
                }
                Parameter.MergeUserParameters(parmView.GetData(), userParameters);
                defaultUser.SetLocationParameter(_explorer.CurrentStartingLocation.Name, Parameter.WriteUserParameters(userParameters));
            }
            else
            {
                defaultUser.SetLocationParameter(_explorer.CurrentStartingLocation.Name, Parameter.WriteUserParameters(dlgParameters));
            }

            // The delete button for the default set appears only after a successful store. The
            // default user is released on both outcomes.
            if (defaultUser.CompressAndStore())
            {
                string translatedLocation = _loc.Translate(_explorer.CurrentStartingLocation.TranslationID,
                                                                        $"__{_explorer.CurrentStartingLocation.Name}");
                MessageBox.Show(_loc.Translate(633, "__'{0}' parameters saved for user '{1}'", 
                    translatedLocation, defaultUser.GetCode()), 
                    _loc.Translate(669, /*__Parameter*/"__Parameter"));
                btnDefaultDelete.Visible = true;
            }
            else
            {
                MessageBox.Show(_loc.Translate(634, "__User '{0}' cannot be saved in database", defaultUser.GetCode()), _loc.Translate(669, /*__Parameter*/"__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            defaultUser.Release();
        }

        /// <summary>
        /// Rebuilds the parameters tree from the explorer's current definitions, as Init does.
        /// </summary>
        public void RefreshParameters()
        {
            tvParameters.Generate(_explorer.ParametersDefinitions);
            tvParameters.UpdateLayout();
        }

        public void RefreshScripts()
        {
            tvScripts.BuildTree();
        }

        /// <summary>
        /// Disposing components also disposes the two tooltips, which were created with it as their
        /// container.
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
        /// Lays out the split container: the tab control is in the top panel, and the lower panel
        /// hosts the properties editor. The WPF parameters tree sits in an ElementHost above the
        /// bottom-docked button strip. The button clicks are wired here: Apply to evApply, Save and
        /// its X to the personal save and delete handlers, and Default and its X to the database
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this._splitContainer = new SplitContainer();
            this._tabControl = new TabControl();
            this.tpContextHelp = new TabPage();
            this.tvContextHelp = new ContextHelpTreeUserControl();
            this.tpScripts = new TabPage();
            this.tvScripts = new ScriptsTreeUserControl();
            this.tpParameters = new TabPage();
            this.tvParametersHost = new ElementHost();
            this.tvParameters = new ParametersTreeWPFUserControl();
            this.pApply = new Panel();
            this.btnApply = new Button();
            this.tpNavigation = new TabPage();
            this.tvNavigationTree = new NavigationTreeUserControl();
            this._toolTip = new ToolTip(this.components);
            this.btnSave = new Button();
            this.btnSaveDelete = new Button();
            this.btnDefault = new Button();
            this.btnDefaultDelete = new Button();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._tabControl.SuspendLayout();
            this.tpContextHelp.SuspendLayout();
            this.tpScripts.SuspendLayout();
            this.tpParameters.SuspendLayout();
            this.pApply.SuspendLayout();
            this.tpNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            this._splitContainer.BackColor = SystemColors.Control;
            this._splitContainer.Dock = DockStyle.Fill;
            this._splitContainer.Location = new Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Orientation = Orientation.Horizontal;
            this._splitContainer.Panel1.BackColor = SystemColors.Window;
            this._splitContainer.Panel1.Controls.Add(this._tabControl);
            this._splitContainer.Panel1.Padding = new Padding(10);
            this._splitContainer.Panel1MinSize = 300;
            this._splitContainer.Panel2.BackColor = SystemColors.Window;
            this._splitContainer.Panel2MinSize = 50;
            this._splitContainer.Size = new Size(422, 573);
            this._splitContainer.SplitterDistance = 432;
            this._splitContainer.TabIndex = 16;
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this.tpContextHelp);
            this._tabControl.Controls.Add(this.tpScripts);
            this._tabControl.Controls.Add(this.tpParameters);
            this._tabControl.Controls.Add(this.tpNavigation);
            this._tabControl.Dock = DockStyle.Fill;
            this._tabControl.Location = new Point(10, 10);
            this._tabControl.Margin = new Padding(0);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new Size(402, 412);
            this._tabControl.TabIndex = 5;
            this._tabControl.Tag = "333";
            // 
            // tpContextHelp
            // 
            this.tpContextHelp.Controls.Add(this.tvContextHelp);
            this.tpContextHelp.Location = new Point(4, 22);
            this.tpContextHelp.Name = "tpContextHelp";
            this.tpContextHelp.Padding = new Padding(3);
            this.tpContextHelp.Size = new Size(394, 386);
            this.tpContextHelp.TabIndex = 0;
            this.tpContextHelp.Text = "__Context Help";
            this.tpContextHelp.UseVisualStyleBackColor = true;
            // 
            // tvContextHelp
            // 
            this.tvContextHelp.BackColor = SystemColors.Window;
            this.tvContextHelp.Dock = DockStyle.Fill;
            this.tvContextHelp.Location = new Point(3, 3);
            this.tvContextHelp.Name = "tvContextHelp";
            this.tvContextHelp.Size = new Size(388, 381);
            this.tvContextHelp.TabIndex = 5;
            // 
            // tpScripts
            // 
            this.tpScripts.BackColor = Color.Transparent;
            this.tpScripts.Controls.Add(this.tvScripts);
            this.tpScripts.Location = new Point(4, 22);
            this.tpScripts.Name = "tpScripts";
            this.tpScripts.Size = new Size(394, 387);
            this.tpScripts.TabIndex = 2;
            this.tpScripts.Text = "__Scripts";
            // 
            // tvScripts
            // 
            this.tvScripts.BackColor = SystemColors.Window;
            this.tvScripts.Dock = DockStyle.Fill;
            this.tvScripts.Location = new Point(0, 0);
            this.tvScripts.Name = "tvScripts";
            this.tvScripts.Size = new Size(394, 387);
            this.tvScripts.TabIndex = 0;
            // 
            // tpParameters
            // 
            this.tpParameters.Controls.Add(this.tvParametersHost);
            this.tpParameters.Controls.Add(this.pApply);
            this.tpParameters.Location = new Point(4, 22);
            this.tpParameters.Name = "tpParameters";
            this.tpParameters.Size = new Size(394, 386);
            this.tpParameters.TabIndex = 3;
            this.tpParameters.Text = "__Parameters";
            this.tpParameters.UseVisualStyleBackColor = true;
            // 
            // tvParametersHost
            // 
            this.tvParametersHost.Dock = DockStyle.Fill;
            this.tvParametersHost.Location = new Point(0, 0);
            this.tvParametersHost.Name = "tvParametersHost";
            this.tvParametersHost.Size = new Size(394, 355);
            this.tvParametersHost.TabIndex = 0;
            this.tvParametersHost.Text = "elementHost1";
            this.tvParametersHost.Child = this.tvParameters;
            // 
            // pApply
            // 
            this.pApply.Controls.Add(this.btnDefaultDelete);
            this.pApply.Controls.Add(this.btnDefault);
            this.pApply.Controls.Add(this.btnSaveDelete);
            this.pApply.Controls.Add(this.btnSave);
            this.pApply.Controls.Add(this.btnApply);
            this.pApply.Dock = DockStyle.Bottom;
            this.pApply.Location = new Point(0, 355);
            this.pApply.Name = "pApply";
            this.pApply.Size = new Size(394, 31);
            this.pApply.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnApply.Location = new Point(316, 5);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "__Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.evApply);
            // 
            // tpNavigation
            // 
            this.tpNavigation.Controls.Add(this.tvNavigationTree);
            this.tpNavigation.Location = new Point(4, 22);
            this.tpNavigation.Name = "tpNavigation";
            this.tpNavigation.Size = new Size(394, 387);
            this.tpNavigation.TabIndex = 1;
            this.tpNavigation.Text = "__Navigation";
            this.tpNavigation.UseVisualStyleBackColor = true;
            // 
            // tvNavigationTree
            // 
            this.tvNavigationTree.BackColor = SystemColors.Window;
            this.tvNavigationTree.Dock = DockStyle.Fill;
            this.tvNavigationTree.Location = new Point(0, 0);
            this.tvNavigationTree.Name = "tvNavigationTree";
            this.tvNavigationTree.Size = new Size(394, 387);
            this.tvNavigationTree.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(235, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "__Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.evSaveUserParameters);
            // 
            // btnSaveDelete
            // 
            this.btnSaveDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveDelete.Location = new Point(213, 5);
            this.btnSaveDelete.Name = "btnSaveDelete";
            this.btnSaveDelete.Size = new Size(23, 23);
            this.btnSaveDelete.TabIndex = 1;
            this.btnSaveDelete.Text = "X";
            this.btnSaveDelete.UseVisualStyleBackColor = true;
            this.btnSaveDelete.Click += new EventHandler(this.evDeleteUserParameters);
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDefault.Location = new Point(132, 5);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(75, 23);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "__Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new EventHandler(this.evViewDatabaseParameters);
            // 
            // btnDefaultDelete
            // 
            this.btnDefaultDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDefaultDelete.Location = new Point(110, 5);
            this.btnDefaultDelete.Name = "btnDefaultDelete";
            this.btnDefaultDelete.Size = new Size(23, 23);
            this.btnDefaultDelete.TabIndex = 2;
            this.btnDefaultDelete.Text = "X";
            this.btnDefaultDelete.UseVisualStyleBackColor = true;
            this.btnDefaultDelete.Click += new EventHandler(this.evDeleteDatabaseParameters);
            // 
            // ReportTreeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this._splitContainer);
            this.Name = "ReportTreeControl";
            this.Size = new Size(422, 573);
            this._splitContainer.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this.tpContextHelp.ResumeLayout(false);
            this.tpScripts.ResumeLayout(false);
            this.tpParameters.ResumeLayout(false);
            this.tpParameters.PerformLayout();
            this.pApply.ResumeLayout(false);
            this.tpNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
