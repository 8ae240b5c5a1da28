/*
 * Edits the thermal values of a glass or panel record in a WinForms user control: a Ug/Up value
 * picked from a choice list or typed in, Psi values tied to a spacer choice, and the light and
 * solar factors. BindData attaches a thermal model and the table's initial data and data-binds the
 * numeric boxes. Rebind then fills the Ug and spacer combos, and ManageVisibilityAndAccessibility
 * shows or hides rows by glass versus panel, layer count and computing method. Leave and
 * CheckedChanged handlers write edits back to the model, while the EventBlocker flag stops
 * handlers from reacting while the code itself repopulates combos or check boxes. Before saving, a
 * caller runs UpdateModelOnLeave, or ToNative, which calls it and then writes the model into a
 * native record.
 */
using HDialogsDataModels;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using HCadModulePlugins.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using HDialogs.Utils;
using System.Globalization;

namespace HDialogs.CommonControls
{
    /// <summary>
    /// Most members dereference _model and _initialData without a null check, so BindData has to
    /// run before the user can interact with the control; SetGlazingLayersAmount checks for a null
    /// model first.
    /// </summary>
    public class Dlg_WU_ThermalData : UserControl
    {
        private HN_ThermalDataModel _model;
        private HN_GlassTableInitialData _initialData;
        /// <summary>
        /// Fixed number format used to show and parse Ug text, so typed values read the same on any
        /// OS locale; see the constructor for its settings.
        /// </summary>
        private CultureInfo _cultureInfo;
        private H_Translate _translation;
        private bool _isGlass;
        public event Action ButtonUgHelpWasClicked;
        /// <summary>
        /// Spacer choices keyed by an int index; the combo shows the entry's Value and stores its
        /// Key, and negative keys mark user-defined entries (see UpdateModelOnLeave).
        /// </summary>
        private PsiChoicesContainer PsiChoices;
        public event Action PsiChoicesDoesNotContainThisGlazingLayersAmount;
        /// <summary>
        /// Last accepted value of each light or solar box; the Leave handlers put it back when an
        /// entry is out of range. BindData overwrites these starting values of 1 with the model's
        /// values.
        /// </summary>
        private double _validTlg = 1;
        private double _validG = 1;
        private double _validSg1 = 1;
        private double _validSg2C = 1;
        private double _validSg2E = 1;
        /// <summary>
        /// True while code itself changes the spacer combo or the check boxes, so
        /// SelectedIndexChanged, KeyUp and CheckedChanged handlers ignore those programmatic
        /// changes; each section that sets it resets it to false at its end.
        /// </summary>
        private bool EventBlocker;
        /// <summary>
        /// Set by the detailed solar factor handler so the following refresh skips copying the
        /// model flag back into the check box once, then cleared there.
        /// </summary>
        private bool CheckBoxClicked;
        public event EventHandler SolarFactorGroupSizeChanged;
        /// <summary>
        /// Size captured right after InitializeComponent, before any row is hidden;
        /// ManageDialogSize derives the desired group size from it.
        /// </summary>
        private int OriginalWidth;
        private int OriginalHeight;
        /// <summary>
        /// Translated "(User)" text; given to PsiChoicesContainer, and its length is stripped from
        /// the spacer name of user-defined entries in UpdateModelOnLeave.
        /// </summary>
        private string TranslationTextUser;
        private Size glassTableDesiredGroupSize;
        public Dlg_WU_ThermalData()
        {
            this.InitializeComponent();
            
            this._cultureInfo = new CultureInfo("en-US");
            // With no group separator and '.' as decimal point, 1234.5 formatted "N2" gives
            // "1234.50", not "1,234.50", and "1.25" parses as 1.25.
            this._cultureInfo.NumberFormat.NumberGroupSeparator = "";
            this._cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            
            // The translation service is only created at run time; in the designer _translation
            // stays null and the designer texts remain.
            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Translate();
            }
            
            EventBlocker = false;
            CheckBoxClicked = false;
            OriginalWidth = this.Width;
            OriginalHeight = this.Height;

            // Created after Translate because it needs TranslationTextUser, which Translate sets;
            // at design time it receives null.
            PsiChoices = new PsiChoicesContainer(_cultureInfo, TranslationTextUser);
        }

        private string SpacerMissingMessage;
        private string SpacerMissingTitle;
        /// <summary>
        /// Loads the "SOLARFACT" translation set and fills tooltips, labels and the spacer-missing
        /// texts; each Get takes an id and a fallback text.
        /// </summary>
        private void Translate()
        {
            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
            {
                this._translation = new H_Translate("SOLARFACT");
                this.TranslateToolTip(_translation);
                TranslationTextUser = _translation.Get(24, "__(User)");
                
                this.LabelGlazing.Text = _translation.Get(25, "__Glazing Layers Amount:");
                this.checkBox_DetailedSolarFactor.Text = _translation.Get(26, "__Detailed Solar Factor");
                this.CheckBoxCustomPsi.Text = _translation.Get(27, "__Use Custom Psi");
                this.LabelCustomPsi.Text = _translation.Get(28, "__Custom Psi");
                this.LabelFassadePsi.Text = _translation.Get(29, "__Fassade Psi");
                // Only stored here; the host reads it through GetSpacerMissingMessage and
                // GetSpacerMissingTitle to show its own warning.
                this.SpacerMissingMessage = _translation.Get(30, "__No Psi spacer registered for this number of layers, please create and select one before attempting a thermal computing.");
                this.SpacerMissingTitle = _translation.Get(31, "__Warning");
                this.CheckBox_PanelHasFrame.Text = _translation.Get(32, "__Panel has frame");
                this.LabelSpacer.Text = _translation.Get(33, "__Spacer:");
            }
        }

        private void TranslateToolTip(H_Translate translate)
        {
            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
            {
                toolTip1.SetToolTip(this.ccsButton_UgHelp, translate.Get(15, "Ug Help"));
                toolTip1.SetToolTip(this.label_Ug, translate.Get(10, "W/m²K"));
                toolTip1.SetToolTip(this.label_Ugh, translate.Get(18, "Horizontal Ug, W/m²K"));
                toolTip1.SetToolTip(this.label_Tlg, translate.Get(19, "Light Transmission, between 0 and 1"));
                toolTip1.SetToolTip(this.label_Sg1, translate.Get(20, "Solar Factor, in W/m²K"));
                toolTip1.SetToolTip(this.label_Sg2C, translate.Get(21, "Winter Solar Factor, in W/m²K"));
                toolTip1.SetToolTip(this.label_Sg2E, translate.Get(22, "Summer Solar Factor, in W/m²K"));
                toolTip1.SetToolTip(this.label_G, translate.Get(23, "General Solar Factor, in W/m²K"));
            }
        }
        /*
         * Starting point. ThermalDataModel contains the data regarding certain
         * glass or frame and is bound to the data. InitialData contains data about
         * enabling some components under certain conditions
         */
        public void BindData(HN_ThermalDataModel ThermalDataModel, HN_GlassTableInitialData initialData, bool isGlass)
        {
            // The PropertyChanged handler only mirrors Alpha, which has no data binding. Handlers
            // and bindings are added, not replaced, so a second call on the same instance would
            // bind each Value property again.
            _model = ThermalDataModel;
            _initialData = initialData;
            _isGlass = isGlass;

            _model.PropertyChanged += new PropertyChangedEventHandler(this.ThermalData_PropertyChanged);
            
            // Formatting enabled and OnPropertyChanged push each box's value into the model as it
            // changes. Ug, Alpha and the General/Fassade Psi boxes are not bound and are moved by
            // code.
            this.ccsDecimalTextBox_Ugh.DataBindings.Add("Value", _model, "Ugh", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ccsDecimalTextBox_Tlg.DataBindings.Add("Value", _model, "TL", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ccsDecimalTextBox_Sg1.DataBindings.Add("Value", _model, "Sg1", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ccsDecimalTextBox_Sg2C.DataBindings.Add("Value", _model, "Sg2C", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ccsDecimalTextBox_Sg2E.DataBindings.Add("Value", _model, "Sg2E", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ccsDecimalTextBox_G.DataBindings.Add("Value", _model, "G", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ccsDecimalTextBoxCustomPsi.DataBindings.Add("Value", _model, "CustomPsi", true, DataSourceUpdateMode.OnPropertyChanged);
            // Seeds the last-valid values from the model, so an out-of-range entry reverts to the
            // loaded value rather than to 1.
            this._validTlg = _model.TL;
            this._validG = _model.G;
            this._validSg1 = _model.Sg1;
            this._validSg2C = _model.Sg2C;
            this._validSg2E = _model.Sg2E;
            // PsiChoices must be bound to the initial data before Rebind, which fills the spacer
            // list from it.
            this.PsiChoices.Bind(initialData);
            Rebind();
        }

        private void Rebind()
        {
            // rebind Ug combobox
            {
                var table = _initialData.GetChoiceListByCode(_model.UgTableChoiceCode, true);
                this.comboBox_Ug.DataSource = table.Choices;
                this.comboBox_Ug.DisplayMember = "Description";
                this.comboBox_Ug.ValueMember = "Value";
                // Matches the model's Ug by exact numeric equality with each item's value. If
                // nothing matches, e.g. a typed 1.234 saved earlier, the value is appended as an
                // extra item shown as "1.23" and selected.
                BRANEREN_ChoiceItem selItem = table.Choices.Find(x => Convert.ToDouble(x.Value.ToString()) == _model.Ug);
                if (selItem != null)
                    this.comboBox_Ug.SelectedItem = selItem;
                else
                    this.AddValueToDataSource(_model.Ug, _model.UgTableChoiceCode, this.comboBox_Ug, "N2");
            }
            ccsDecimalTextBox_Alpha.Value = _model.Alpha;
            // Framed panels show their stored Psi values directly; glass with two or more layers
            // resolves them through the spacer choices; single-layer glass and frameless panels
            // leave the Psi boxes as they are.
            if (!_isGlass && _model.PanelHasFrame)
            {
                this.ccsDecimalTextBoxFassadePsi.Value = _model.FassadePsi;
                this.ccsDecimalTextBoxGeneralPsi.Value = _model.GeneralPsi;
            }
            else
            {
                if (_isGlass && this.GlazingLayersAmountAllowsSpacer())
                {
                    PsiChoices.ExtractRelevantChoicesListsNamesFromGlazingLayersAmount(_model.GlazingLayersAmount);
                    // When Fill reports failure, the spacer data is zeroed and
                    // PsiChoicesDoesNotContainThisGlazingLayersAmount is raised so the host can
                    // warn, for example with GetSpacerMissingMessage.
                    if (!PsiChoices.Fill())
                    {
                        this.ResetPsiChoicesData();
                        if (this.PsiChoicesDoesNotContainThisGlazingLayersAmount != null)
                        {
                            this.PsiChoicesDoesNotContainThisGlazingLayersAmount.Invoke();
                        }
                    }
                    else
                    {
                        // False keeps the model's saved spacer index instead of choosing a default
                        // entry.
                        LinkPsiDataToInterface(false);
                    }
                }
            }
            // Runs last because it reads the spacer combo text and the model flags set above.
            ManageVisibilityAndAccessibility();
        }

        private void ThermalData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Alpha is not data-bound, so its box is refreshed by hand when the model reports a
            // change.
            if (e.PropertyName == "Alpha")
            {
                ccsDecimalTextBox_Alpha.Value = _model.Alpha;
            }
        }

        /// <summary>
        /// Binds the spacer combo to the PsiChoices entries. With GlazingAmountChanged true it
        /// picks a default, key 0 if present, else key -1, and copies its Psi values to the model;
        /// if neither key exists the model keeps its values. With false it reconciles the model's
        /// saved index.
        /// </summary>
        private void LinkPsiDataToInterface(bool GlazingAmountChanged)
        {
            // Setting DataSource and SelectedValue raises SelectedIndexChanged, which must not
            // copy values into the model while the list is being rebuilt.
            this.EventBlocker = true;
            
            this.ComboBoxSpacer.DataSource = this.PsiChoices.ToList();
            this.ComboBoxSpacer.ValueMember = "Key";
            this.ComboBoxSpacer.DisplayMember = "Value";

            if (GlazingAmountChanged)
            {
                if (this.PsiChoices.Count > 0)
                {
                    if (this.PsiChoices.ContainsKey(0))
                    {
                        this.ComboBoxSpacer.SelectedValue = 0;
                        this._model.PsiChoiceIndex = 0;
                        this._model.GeneralPsi = this.PsiChoices[0].GeneralPsi;
                        this._model.FassadePsi = this.PsiChoices[0].FassadePsi;
                    }
                    else if (this.PsiChoices.ContainsKey(-1) ){
                        this.ComboBoxSpacer.SelectedValue = -1;
                        this._model.PsiChoiceIndex = -1;
                        this._model.GeneralPsi = this.PsiChoices[-1].GeneralPsi;
                        this._model.FassadePsi = this.PsiChoices[-1].FassadePsi;
                    }
                }
            }
            else
            {
                bool AnyFind = false;
                bool AnyCreated = false;
                foreach (KeyValuePair<int, PsiDataItem> iChoice in this.PsiChoices)
                {
                    if(iChoice.Key == _model.PsiChoiceIndex)
                    {
                        // If the saved Psi values differ from the entry's and the model has a
                        // spacer name, a new choice is created with the saved values instead of
                        // overwriting them. Example: entry 3 holds General 0.05, the model 0.06
                        // with name "X", so a new "X" entry with 0.06 is added and its returned
                        // index replaces 3.
                        if (( this._model.FassadePsi != iChoice.Value.FassadePsi || this._model.GeneralPsi != iChoice.Value.GeneralPsi) && _model.PsiSpacerName.Trim().Length > 0)
                        {
                            _model.PsiChoiceIndex = this.PsiChoices.CreateNewSpacerChoice(_model.PsiSpacerName, _model.GlazingLayersAmount);
                            this.PsiChoices[_model.PsiChoiceIndex].FassadePsi = _model.FassadePsi;
                            this.PsiChoices[_model.PsiChoiceIndex].GeneralPsi = _model.GeneralPsi;
                            AnyCreated = true;
                        }
                        else
                        {
                            this.ComboBoxSpacer.SelectedValue = _model.PsiChoiceIndex;
                        }

                        AnyFind = true;
                        break;
                    }
                }
                
                // The saved index is not in the list, so the first item is selected and its key
                // and display text become the model's index and spacer name.
                if (!AnyFind)
                {
                    this.ComboBoxSpacer.SelectedIndex = 0;
                    this._model.PsiChoiceIndex = (int) this.ComboBoxSpacer.SelectedValue;
                    _model.PsiSpacerName = this.ComboBoxSpacer.Text;
                }

                // A created entry needs a rebind to appear in the combo; otherwise the model takes
                // the matched or fallback entry's Psi values.
                if (AnyCreated)
                {
                    this.ComboBoxSpacer.DataSource = this.PsiChoices.ToList();
                    this.ComboBoxSpacer.ValueMember = "Key";
                    this.ComboBoxSpacer.DisplayMember = "Value";
                    this.ComboBoxSpacer.SelectedValue = _model.PsiChoiceIndex;
                }
                else
                {
                    this._model.GeneralPsi = this.PsiChoices[_model.PsiChoiceIndex].GeneralPsi;
                    this._model.FassadePsi = this.PsiChoices[_model.PsiChoiceIndex].FassadePsi;
                }

            }
            
            // The General and Fassade boxes are not data-bound, so the model values are pushed
            // into them after every path above.
            this.ccsDecimalTextBoxGeneralPsi.Value = this._model.GeneralPsi;
            this.ccsDecimalTextBoxFassadePsi.Value = this._model.FassadePsi;
            this.ccsDecimalTextBoxCustomPsi.Value = this._model.CustomPsi;
            
            this.EventBlocker = false;
        }

        private bool AddSpacer()
        {
            // Runs on Enter in the spacer combo. Typed text that names no existing spacer becomes
            // a new choice with zero Psi values, selected, with the General Psi box focused for
            // entry. Returns false for panels or existing names, so the caller restores the
            // previous selection.
            bool ret = false;
            // 1) If the info is glass, this is allowed only if the glass selected has
            // spacers enabled
            // 2) If the current ChoicesList container instance does not contains the
            // spacer
            if (_isGlass && !this.PsiChoices.ContainsSpacer(this.ComboBoxSpacer.Text))
            {
                // get the new spacer index to be created
                int SelIndex = this.PsiChoices.CreateNewSpacerChoice(this.ComboBoxSpacer.Text, _model.GlazingLayersAmount);
                // ensure boxes are enabled
                this.ccsDecimalTextBoxFassadePsi.Value = 0.0;
                this.ccsDecimalTextBoxGeneralPsi.Value = 0.0;
                this.ccsDecimalTextBoxFassadePsi.Enabled = true;
                this.ccsDecimalTextBoxGeneralPsi.Enabled = true;
                
                // update the datasource
                this.ComboBoxSpacer.DataSource = this.PsiChoices.ToList();
                this.ComboBoxSpacer.ValueMember = "Key";
                this.ComboBoxSpacer.DisplayMember = "Value";
                this.ComboBoxSpacer.SelectedValue = SelIndex;
                // The caller sets EventBlocker, so SelectedIndexChanged does not fire and the
                // model index has to be set here.
                _model.PsiChoiceIndex = SelIndex;
                this.ccsDecimalTextBoxGeneralPsi.Focus();
                this.ccsDecimalTextBoxGeneralPsi.SelectAll();
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Clears the spacer combo and zeroes the Psi values in boxes and model, with index 0, used
        /// when no spacer list exists for the layer count.
        /// </summary>
        private void ResetPsiChoicesData()
        {
            this.EventBlocker = true;

            this.ComboBoxSpacer.DataSource = null;
            this.ccsDecimalTextBoxGeneralPsi.Value = 0.0;
            this.ccsDecimalTextBoxFassadePsi.Value = 0.0;
            // Re-synced under EventBlocker so the custom Psi handler does not write back into the
            // model.
            this.CheckBoxCustomPsi.Checked = _model.UseCustomPsi;
            this._model.GeneralPsi = 0;
            this._model.FassadePsi = 0;
            this._model.PsiChoiceIndex = 0;

            this.EventBlocker = false;
        }

        private void ManageVisibilityAndAccessibility()
        {
            // The whole control is disabled unless user U-values are allowed in the configuration
            // or the user has special rights.
            Enabled = _initialData.UValueConfig_UserUValueEnabled || _initialData.HasSpecialRights;

            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
            {
                if (_isGlass)
                {
                    this.label_Ug.Text = _translation.Get(2, "Ug:");
                }
                else
                {
                    this.label_Ug.Text = _translation.Get(12, "Up:");
                }
            }
            
            // The light row is shown only for glass, the Alpha row only for panels.
            Panel_LightRow.Visible = _isGlass;
            Panel_AlphaRow.Visible = !_isGlass;
            this.ManagePsiVisibilityAndAccessibility();
            this.ManageSolarFactorVisibilityAndAccessibility();
            // Sizing runs last, after the solar rows have been shown or hidden.
            this.ManageDialogSize();
        }
        
        private void ManagePsiVisibilityAndAccessibility()
        {
            // Spacers apply only to glass with two or more layers; see
            // GlazingLayersAmountAllowsSpacer.
            bool glazedPsiEnabling = _isGlass && GlazingLayersAmountAllowsSpacer();

            this.Panel_SpacerRow.Visible = glazedPsiEnabling;
            this.Panel_PsiRow.Visible = glazedPsiEnabling || !_isGlass && _model.PanelHasFrame;
            // when the user changes the spacer to none, the Use Custom Psi must remain true
            if(!glazedPsiEnabling)
            {
                this._model.UseCustomPsi = true;
            }


            this.CheckBox_PanelHasFrame.Visible = !_isGlass;
            // EventBlocker is not set here, so if this changes the check state the frame handler
            // runs, writes the same value back and calls this method once more; that second pass
            // finds the state already equal and raises no further event. The custom Psi check box
            // below behaves the same way.
            this.CheckBox_PanelHasFrame.Checked = _model.PanelHasFrame;

            this.LabelGlazing.Visible = _isGlass;
            this.TextBoxGlazing.Visible = _isGlass;
            TextBoxGlazing.Text = _model.GlazingLayersAmount.ToString();

            this.CheckBoxCustomPsi.Visible = glazedPsiEnabling || !_isGlass;
            this.CheckBoxCustomPsi.Checked = _model.UseCustomPsi;
            
            this.LabelPsi.Visible = glazedPsiEnabling;
            this.LabelFassadePsi.Visible = glazedPsiEnabling;
            this.ccsDecimalTextBoxGeneralPsi.Visible = glazedPsiEnabling;
            this.ccsDecimalTextBoxFassadePsi.Visible = glazedPsiEnabling;
            // A spacer can be chosen only while custom Psi is off.
            this.ComboBoxSpacer.Enabled = glazedPsiEnabling && !_model.UseCustomPsi;
            
            if (_isGlass)
            {
                // activate/deactivate boxes if needed
                this.ccsDecimalTextBoxCustomPsi.Enabled = _model.UseCustomPsi;
                // The General and Fassade boxes are editable only with custom Psi off, some spacer
                // text present, and a user-defined entry or special rights. Example: index 2
                // without rights gives disabled boxes, index -1 gives enabled ones.
                this.ccsDecimalTextBoxGeneralPsi.Enabled = !CheckBoxCustomPsi.Checked && 
                                                           (_initialData.HasSpecialRights || _model.PsiChoiceIndex < 0) &&
                                                           this.ComboBoxSpacer.Text != "";
                this.ccsDecimalTextBoxFassadePsi.Enabled = !CheckBoxCustomPsi.Checked &&
                                                           (_initialData.HasSpecialRights || _model.PsiChoiceIndex < 0) &&
                                                           this.ComboBoxSpacer.Text != "";
            }
            else
            {
                // For panels the custom Psi box follows the frame flag.
                this.ccsDecimalTextBoxCustomPsi.Enabled = _model.PanelHasFrame;
            }
        }

        private void ManageSolarFactorVisibilityAndAccessibility()
        {
            this.EventBlocker = true;
            this.Panel_SolarRow.Visible = _isGlass;
            // Under the DIN computing method the detailed toggle is hidden and only the general
            // factor is offered.
            this.checkBox_DetailedSolarFactor.Visible = _isGlass && !_initialData.ComputingMethod_Is_DIN;
            
            if (_isGlass)
            {
                if(!CheckBoxClicked)
                {
                    this.checkBox_DetailedSolarFactor.Checked = !_model.SimpleSolarFactor;
                }
                else
                {
                    CheckBoxClicked = false;
                }
                
                // Detailed mode shows Sg1, Sg2C and Sg2E and hides G; simple mode or DIN shows
                // only G. Example: non-DIN with SimpleSolarFactor false gives the three Sg boxes;
                // under DIN the model flag is ignored and G is shown.
                bool visibleAndEnable = _isGlass && !_initialData.ComputingMethod_Is_DIN && !_model.SimpleSolarFactor;

                this.label_G.Visible = !visibleAndEnable;
                this.label_G.Enabled = !visibleAndEnable;
                this.ccsDecimalTextBox_G.Visible = !visibleAndEnable;
                this.ccsDecimalTextBox_G.Enabled = !visibleAndEnable;

                this.label_Sg1.Visible = visibleAndEnable;
                this.label_Sg1.Enabled = visibleAndEnable;
                this.ccsDecimalTextBox_Sg1.Visible = visibleAndEnable;
                this.ccsDecimalTextBox_Sg1.Enabled = visibleAndEnable;

                this.label_Sg2C.Visible = visibleAndEnable;
                this.label_Sg2C.Enabled = visibleAndEnable;
                this.ccsDecimalTextBox_Sg2C.Visible = visibleAndEnable;
                this.ccsDecimalTextBox_Sg2C.Enabled = visibleAndEnable;

                this.label_Sg2E.Visible = visibleAndEnable;
                this.label_Sg2E.Enabled = visibleAndEnable;
                this.ccsDecimalTextBox_Sg2E.Visible = visibleAndEnable;
                this.ccsDecimalTextBox_Sg2E.Enabled = visibleAndEnable;
            }
            else
            {
                // Panels carry no light or solar factors, so they are zeroed in the model on every
                // refresh.
                _model.TL = 0;
                _model.G = 0;
                _model.Sg1 = 0;
                _model.Sg2C = 0;
                _model.Sg2E = 0;
            }
            this.EventBlocker = false;
        }

        /// <summary>
        /// Desired size is the original size minus 25 pixels of height under DIN, where the
        /// detailed check box is hidden; with an original 420×270 that gives 420×245.
        /// </summary>
        private void ManageDialogSize()
        {
            int size = 0;
            if (_initialData.ComputingMethod_Is_DIN)
                size = 25;
            glassTableDesiredGroupSize = new Size(OriginalWidth, OriginalHeight - size);
            // Raises SolarFactorGroupSizeChanged with null arguments; the host reads the size
            // through GetGroupDesiredSize.
            SolarFactorGroupSizeChanged(this, null);
        }

        private void comboBox_Ug_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed comma becomes '.', matching the decimal separator used when the Ug text is
            // parsed.
            char input = e.KeyChar;
            if (input == ',')
            {
                e.KeyChar = '.';
                e.Handled = false;
            }
        }

        private void comboBox_Ug_Leave(object sender, EventArgs e)
        {
            double maxValue;
            if(!_isGlass)
                maxValue = _initialData.UValueConfig_MaxUPanel;
            else
                maxValue = _initialData.UValueConfig_MaxUGlass;
            // The allowed maximum depends on the record: the glass limit for glass, the panel
            // limit otherwise.
            if (!this.Validate(this.comboBox_Ug, maxValue))
            {
                // On invalid input the previous list item is restored by the model's UgSelIndex,
                // or, for a typed value with no matching item, the model's Ug as "N2" text.
                HN_ChoiceItem prevItem = comboBox_Ug.Items.Cast<HN_ChoiceItem>().FirstOrDefault(x => x.ChoiceIndex == _model.UgSelIndex);
                if (prevItem != null)
                    this.comboBox_Ug.SelectedItem = prevItem;
                else
                    this.comboBox_Ug.Text = _model.Ug.ToString("N2", _cultureInfo);
            }
            else
            {
                bool manualAdded = false;
                // verifica se ja existe na lista
                foreach (HN_ChoiceItem item in this.comboBox_Ug.Items.Cast<HN_ChoiceItem>())
                {
                    int index = 0;
                    double manualValue = 0;
                    double value = (double)item.Value;

                    // Typed text equal to an existing item's value selects that item, so typing
                    // "1.10" picks the 1.1 list entry.
                    if (double.TryParse(this.comboBox_Ug.Text, NumberStyles.Float, _cultureInfo.NumberFormat, out manualValue))
                    {
                        if (value == manualValue)
                        {
                            this.comboBox_Ug.SelectedItem = item;
                        }
                    }
                    // cria o ultimo valor default se o usuario digitar manualmente
                    if (index == this.comboBox_Ug.Items.Count && item.Description.Trim() == "" && (double)item.Value > 0.0)
                    {
                        manualAdded = true;
                    }
                }
                // verifica se o usuario digitou um novo valor
                if (this.comboBox_Ug.SelectedIndex < 0)
                {
                    // Nothing matched, so the typed text is parsed; if parsing fails the model's
                    // Ug is kept. Example: "1.234" stores 1.234 in the model and shows "1.23".
                    string ugString = this.comboBox_Ug.Text;
                    double ug = 0;

                    // parsa o valor digitado
                    if (double.TryParse(ugString, NumberStyles.Float, _cultureInfo.NumberFormat, out ug))
                    {
                        _model.Ug = ug;
                    }
                    else
                        ug = _model.Ug;
                    this.comboBox_Ug.Text = ug.ToString("N2", _cultureInfo);
                    if (manualAdded)
                    {
                        ((HN_ChoiceItem)this.comboBox_Ug.Items[comboBox_Ug.Items.Count]).Value = ug;
                        ((HN_ChoiceItem)this.comboBox_Ug.Items[comboBox_Ug.Items.Count]).Description = this.comboBox_Ug.Text;
                    }
                    else
                    {
                        AddValueToDataSource(ug, _model.UgTableChoiceCode, this.comboBox_Ug, "N2");
                    }
                    // UgSelIndex -1 marks a typed value that does not come from the table.
                    _model.UgSelIndex = -1;
                    _model.Ug = ug;
                }
                else // selecionado da lista
                {
                    // A list item was chosen: the model takes its value and its table index.
                    _model.Ug = (double)((HN_ChoiceItem)this.comboBox_Ug.SelectedItem).Value;
                    _model.UgSelIndex = ((HN_ChoiceItem)this.comboBox_Ug.SelectedItem).ChoiceIndex;
                }
            }
        }

        /// <summary>
        /// A user pick copies the chosen entry's Psi values into the boxes and the model; they stay
        /// editable only for user-defined entries or with special rights.
        /// </summary>
        private void ComboBoxSpacer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!EventBlocker)
            {
                PsiDataItem n;
                // SelectedValue is null while the combo has no data source or its text matches no
                // entry.
                if (this.ComboBoxSpacer.SelectedValue != null && this.PsiChoices.TryGetValue((int)this.ComboBoxSpacer.SelectedValue, out n))
                {
                    ccsDecimalTextBoxGeneralPsi.Value = n.GeneralPsi;
                    ccsDecimalTextBoxFassadePsi.Value = n.FassadePsi;
                    _model.PsiChoiceIndex = (int)ComboBoxSpacer.SelectedValue;
                    _model.GeneralPsi = n.GeneralPsi;
                    _model.FassadePsi = n.FassadePsi;
                    this.ccsDecimalTextBoxFassadePsi.Enabled = (_model.PsiChoiceIndex < 0) || this._initialData.HasSpecialRights;
                    this.ccsDecimalTextBoxGeneralPsi.Enabled = (_model.PsiChoiceIndex < 0) || this._initialData.HasSpecialRights;
                }
            }
        }

        private void ComboBoxSpacer_KeyUp(object sender, KeyEventArgs e)
        {
            if (EventBlocker) return;

            // Enter with empty text, or text AddSpacer rejects, restores the model's selection.
            // EventBlocker keeps these selection changes from re-running SelectedIndexChanged.
            if (e.KeyData == Keys.Return)
            {
                EventBlocker = true;

                if(ComboBoxSpacer.Text.Trim().Length <= 0 || !this.AddSpacer())
                {
                    ComboBoxSpacer.SelectedValue = this._model.PsiChoiceIndex;
                }

                EventBlocker = false;
            }
        }

        private void ComboBoxSpacer_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed here so no KeyPress is raised for it; the spacer creation happens
            // in KeyUp.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Widens the drop-down to fit the widest item description. If the summed item heights
        /// exceed DropDownHeight, a scroll bar width is added; e.g. a widest text of 350 px with
        /// overflowing items gives 350 plus the scroll bar width, and never less than the combo's
        /// own width. Only HN_ChoiceItem entries are measured.
        /// </summary>
        private void Cb_DropDown(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox == null) return;
            System.Drawing.Graphics graphics = comboBox.CreateGraphics();
            int maxSize = 0;
            int size2 = 0;
            foreach (object listEntry in comboBox.Items)
            {
                HN_ChoiceItem item = listEntry as HN_ChoiceItem;
                if (item != null)
                {
                    SizeF sizeF = graphics.MeasureString(item.Description, comboBox.Font);
                    maxSize = Math.Max(maxSize, Convert.ToInt32(sizeF.Width));
                    size2 += Convert.ToInt32(Math.Max(sizeF.Height, comboBox.ItemHeight));
                }
            }

            if (size2 > comboBox.DropDownHeight)
                maxSize += SystemInformation.VerticalScrollBarWidth;

            comboBox.DropDownWidth = Math.Max(comboBox.Width, maxSize);
        }

        private void ccsButton_UgHelp_Click(object sender, EventArgs e)
        {
            if (ButtonUgHelpWasClicked != null)
                this.ButtonUgHelpWasClicked();
        }

        private void checkBox_DetailedSolarFactor_CheckedChanged(object sender, EventArgs e)
        {
            if (!EventBlocker)
            {
                // Tells the refresh below not to copy the model flag back into the check box the
                // user just changed.
                CheckBoxClicked = true;
                this._model.SimpleSolarFactor = !checkBox_DetailedSolarFactor.Checked;
                this.ManageSolarFactorVisibilityAndAccessibility();
            }
        }

        private void CheckBoxCustomPsi_CheckedChanged(object sender, EventArgs e)
        {
            if (!EventBlocker)
            {
                this._model.UseCustomPsi = this.CheckBoxCustomPsi.Checked;
                this.ManagePsiVisibilityAndAccessibility();
            }
        }

        private void CheckBox_PanelHasFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (!EventBlocker)
            {
                this._model.PanelHasFrame = this.CheckBox_PanelHasFrame.Checked;
                // An unframed panel shows zero Psi in the boxes but keeps its model values, so
                // they reappear when the frame is checked again.
                if (_model.PanelHasFrame)
                {
                    this.ccsDecimalTextBoxGeneralPsi.Value = _model.GeneralPsi;
                    this.ccsDecimalTextBoxFassadePsi.Value = _model.FassadePsi;
                }
                else
                {
                    this.ccsDecimalTextBoxGeneralPsi.Value = 0.0;
                    this.ccsDecimalTextBoxFassadePsi.Value = 0.0;
                }
                this.ManagePsiVisibilityAndAccessibility();
            }
        }

        private void ccsDecimalTextBox_Tlg_Leave(object sender, EventArgs e)
        {
            if (_isGlass)
            {
                // Accepts 0.1 to 1.0 inclusive and reverts anything else to the last accepted
                // value; e.g. 1.2 reverts, 0.75 is kept. Only glass is checked.
                if (ccsDecimalTextBox_Tlg.Value < 0.1 || ccsDecimalTextBox_Tlg.Value > 1.0)
                {
                    ccsDecimalTextBox_Tlg.Value = _validTlg;
                }
                else
                {
                    _validTlg = ccsDecimalTextBox_Tlg.Value;
                }
            }
        }

        private void ccsDecimalTextBox_Sg1_Leave(object sender, EventArgs e)
        {
            if (_isGlass)
            {
                // Same 0.1 to 1.0 rule as the light transmission box.
                if (ccsDecimalTextBox_Sg1.Value < 0.1 || ccsDecimalTextBox_Sg1.Value > 1.0)
                {
                    ccsDecimalTextBox_Sg1.Value = _validSg1;
                }
                else
                {
                    _validSg1 = ccsDecimalTextBox_Sg1.Value;
                }
            }
        }

        private void ccsDecimalTextBox_Sg2C_Leave(object sender, EventArgs e)
        {
            if (_isGlass)
            {
                // Unlike Sg1 and G, zero is accepted here: the range is 0.0 to 1.0.
                if (ccsDecimalTextBox_Sg2C.Value < 0.0 || ccsDecimalTextBox_Sg2C.Value > 1.0)
                {
                    ccsDecimalTextBox_Sg2C.Value = _validSg2C;
                }
                else
                {
                    _validSg2C = ccsDecimalTextBox_Sg2C.Value;
                }
            }
        }

        private void ccsDecimalTextBox_Sg2E_Leave(object sender, EventArgs e)
        {
            if (_isGlass)
            {
                // Range 0.0 to 1.0, as for Sg2C.
                if (ccsDecimalTextBox_Sg2E.Value < 0.0 || ccsDecimalTextBox_Sg2E.Value > 1.0)
                {
                    ccsDecimalTextBox_Sg2E.Value = _validSg2E;
                }
                else
                {
                    _validSg2E = ccsDecimalTextBox_Sg2E.Value;
                }
            }
        }

        private void ccsDecimalTextBox_G_Leave(object sender, EventArgs e)
        {
            if (_isGlass)
            {
                // Range 0.1 to 1.0, as for light transmission.
                if (ccsDecimalTextBox_G.Value < 0.1 || ccsDecimalTextBox_G.Value > 1.0)
                {
                    ccsDecimalTextBox_G.Value = _validG;
                }
                else
                {
                    _validG = ccsDecimalTextBox_G.Value;
                }
            }
        }

        private void ccsDecimalTextBoxGeneralPsi_Leave(object sender, EventArgs e)
        {
            // Zero or negative entries are ignored and the model keeps its value.
            if (ccsDecimalTextBoxGeneralPsi.Value > 0)
            {
                if (_isGlass)
                {
                    string choiceListCode = this.PsiChoices[_model.PsiChoiceIndex].ChoiceListCode;
                    // Replaces "Fassade" with "General" in the current entry's list code before
                    // that code is recorded.
                    if (choiceListCode.Contains("Fassade"))
                    {
                        choiceListCode = choiceListCode.Replace("Fassade", "General");
                        this.PsiChoices[_model.PsiChoiceIndex].ChoiceListCode = choiceListCode;
                    }
                    if (ccsDecimalTextBoxGeneralPsi.Value != _model.GeneralPsi)
                    {
                        // A changed value records the entry's list code as modified unless it is
                        // already an extended list, then updates both the entry and the model.
                        if (!this.PsiChoices.ExtendedChoicesListsCodes.Contains(choiceListCode))
                        {
                            this.PsiChoices.ModifiedChoicesListsCodes.Add(choiceListCode);
                        }
                        this.PsiChoices[_model.PsiChoiceIndex].GeneralPsi = this.ccsDecimalTextBoxGeneralPsi.Value;
                        _model.GeneralPsi = this.ccsDecimalTextBoxGeneralPsi.Value;
                    }
                }
                else
                {
                    _model.GeneralPsi = this.ccsDecimalTextBoxGeneralPsi.Value;
                }
            }
        }

        private void ccsDecimalTextBoxFassadePsi_Leave(object sender, EventArgs e)
        {
            if (ccsDecimalTextBoxFassadePsi.Value > 0)
            {
                if (_isGlass)
                {
                    string choiceListCode = this.PsiChoices[_model.PsiChoiceIndex].ChoiceListCode;
                    // Mirror of the General Psi handler: "General" is replaced with "Fassade" in
                    // the entry's list code.
                    if (choiceListCode.Contains("General"))
                    {
                        choiceListCode = choiceListCode.Replace("General", "Fassade");
                        this.PsiChoices[_model.PsiChoiceIndex].ChoiceListCode = choiceListCode;
                    }
                    if (ccsDecimalTextBoxFassadePsi.Value != _model.FassadePsi)
                    {
                        if (!this.PsiChoices.ExtendedChoicesListsCodes.Contains(choiceListCode))
                        {
                            this.PsiChoices.ModifiedChoicesListsCodes.Add(choiceListCode);
                        }
                        this.PsiChoices[_model.PsiChoiceIndex].FassadePsi = this.ccsDecimalTextBoxFassadePsi.Value;
                        _model.FassadePsi = this.ccsDecimalTextBoxFassadePsi.Value;
                    }
                }
                else
                {
                    _model.FassadePsi = this.ccsDecimalTextBoxFassadePsi.Value;
                }
            }
        }

        private void ccsDecimalTextBoxCustomPsi_Leave(object sender, EventArgs e)
        {
            // Only positive entries are written to the model.
            if (ccsDecimalTextBoxCustomPsi.Value > 0)
            {
                _model.CustomPsi = this.ccsDecimalTextBoxCustomPsi.Value;
            }
        }

        public bool IsGlass()
        {
            return _isGlass;
        }
        #region Public methods
        
        public void UpdateModelOnLeave()
        {
            // Pushes pending spacer changes, then copies the combo selection into the model; a
            // negative index marks the Psi as user-defined.
            this.PsiChoices.Update();
            if (this.ComboBoxSpacer.SelectedValue != null)
            {
                int 
                    SelectedIndex = (int)this.ComboBoxSpacer.SelectedValue;
                if (SelectedIndex < 0)
                {
                    this._model.UserDefinedPsi = true;
                }
                else
                {
                    this._model.UserDefinedPsi = false;
                }

                this._model.PsiChoiceIndex = SelectedIndex;
                if (this._model.PsiChoiceIndex >= 0)
                {
                    this._model.PsiSpacerName = this.ComboBoxSpacer.Text;
                }
                else
                {
                    // User-defined entries show TranslationTextUser before the name, so that many
                    // characters are removed; with a six-character prefix, "(User)Alu" becomes
                    // "Alu".
                    this._model.PsiSpacerName = ComboBoxSpacer.Text.Remove(0, TranslationTextUser.Length);
                }
            }
            else
            {
                // With no spacer selected the model falls back to index 0, not user-defined.
                this._model.PsiChoiceIndex = 0;
                this._model.UserDefinedPsi = false;
            }
        }

        /// <summary>
        /// Leaves the panel (UpdateModelOnLeave) and writes the model into a thermal record, the glass
        /// table's when it is saved.
        /// </summary>
        public unsafe void ToNative(H_ThermalData* thermalData)
        {
            // Must run first so the native record gets the current spacer selection.
            UpdateModelOnLeave();
            _model.ToNative(thermalData);
        }

        public void SetGlazingLayersAmount(int value)
        {
            if (this._model != null)
            {
                if (this._model.GlazingLayersAmount != value)
                {
                    // Values below 1 are clamped to 1; e.g. 0 becomes 1. Passing the current
                    // amount does nothing.
                    this._model.GlazingLayersAmount = value > 0 ? value : 1;
                    this.TextBoxGlazing.Text = this._model.GlazingLayersAmount.ToString();

                    // Before BindData _initialData is null, so only the amount and its text box
                    // are updated.
                    if (this._initialData != null)
                    {
                        if (GlazingLayersAmountAllowsSpacer())
                        {
                            this.PsiChoices.ExtractRelevantChoicesListsNamesFromGlazingLayersAmount(this._model.GlazingLayersAmount);
                            if (!PsiChoices.Fill())
                            {
                                this.ResetPsiChoicesData();
                                if (this.PsiChoicesDoesNotContainThisGlazingLayersAmount != null)
                                {
                                    this.PsiChoicesDoesNotContainThisGlazingLayersAmount.Invoke();
                                }
                            }
                            else
                            {
                                // A new layer count picks a default spacer: key 0, else key -1.
                                LinkPsiDataToInterface(true);
                            }
                        }
                        this.ManagePsiVisibilityAndAccessibility();
                    }
                }
            }
        }

        public string GetSpacerMissingMessage()
        {
            return this.SpacerMissingMessage;
        }

        public string GetSpacerMissingTitle()
        {
            return this.SpacerMissingTitle;
        }

        public Size GetGroupDesiredSize()
        {
            // Set by ManageDialogSize; an empty size before BindData.
            return this.glassTableDesiredGroupSize;
        }


        public bool UseCustomPsi()
        {
            return this._model.UseCustomPsi;
        }

        #endregion
        #region Private methods

        // adds new Ug to list 
        private void AddValueToDataSource(double output, string listCode, ComboBox selectedCombobox, string DecimalFormat)
        {
            var item = new HN_ChoiceItem();
            item.Description = output.ToString(DecimalFormat, _cultureInfo);
            item.Value = output;
            // Appended to the list GetChoiceListByCode returns, then the combo is rebound to it
            // and the new item selected.
            item.ChoiceIndex = -1; // this should be a value that is different of all tables codes
            // add item and rebind combobox if the Ug value is not in Ug list
            var table = _initialData.GetChoiceListByCode(listCode, true); // listCode = _model.UgTableChoiceCode
            table.Choices.Add(item);
            selectedCombobox.DataSource = table.Choices;
            selectedCombobox.DisplayMember = "Description";
            selectedCombobox.ValueMember = "Value";
            selectedCombobox.SelectedItem = item;
            // Text is set after selection so it shows the value in the given format, e.g. 2.5 as
            // "2.50" with "N2".
            selectedCombobox.Text = ((double)item.Value).ToString(DecimalFormat, _cultureInfo);
        }

        private bool Validate(ComboBox cb, double max)
        {
            // Not found on DataSource
            if (cb.SelectedIndex == -1)
            {
                // Allows user to enter another value not in the DataSource
                // If Value is out of range, message is prompted.
                if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
                {
                    double value;
                    // Parsed with the invariant culture and any number style; accepted range is 0
                    // to max inclusive. Example with max 5: "6" shows the range message, "abc" the
                    // not-a-number message, and both return false.
                    if (!Double.TryParse(cb.Text, NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value))
                    {
                        string message = this._translation.Get(13, "__Value is not a number");
                        MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    else if (value < 0 || value > max)
                    {
                        string message = this._translation.Get(14, "__Value has to be between @(1) and @(2)", new string[] { "0", max.ToString() });
                        MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recursively collects all descendant controls and keeps those whose exact runtime type
        /// equals type, so subclasses are excluded; the query is evaluated lazily when enumerated.
        /// </summary>
        private IEnumerable<Control> GetChildrenOfType(Control control, Type type)
        {
            // Find all child controls:
            IEnumerable<Control> allControls = control.Controls.Cast<Control>();

            // For each child they contain, recursively find that child's children:
            // ...then put those children in the same container with their parent:
            allControls = allControls.SelectMany(ctrl => GetChildrenOfType(ctrl, type)).Concat(allControls);

            // Return all controls, where the type is correct:    
            return allControls.Where(c => c.GetType() == type);
        }

        private string DoubleToString(double input)
        {
            // Two decimals in the fixed culture, e.g. 2.5 gives "2.50".
            return input.ToString("N2", this._cultureInfo);
        }

        private bool GlazingLayersAmountAllowsSpacer()
        {
            // One layer gives false; two or more give true.
            bool result = false;
            // spacers are available only on glazing sheets who have two or more glass
            result = this._model.GlazingLayersAmount > 1;

            return result;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are Top-docked panels added to Controls in reverse order, so Panel_UgRow, added
        /// last, docks topmost. Hiding a row lets the rows below move up within the 420×270 maximum
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_ThermalData));
            this.label_Ugh = new System.Windows.Forms.Label();
            this.label_Tlg = new System.Windows.Forms.Label();
            this.label_G = new System.Windows.Forms.Label();
            this.label_Sg1 = new System.Windows.Forms.Label();
            this.label_Sg2C = new System.Windows.Forms.Label();
            this.label_Sg2E = new System.Windows.Forms.Label();
            this.label_Ug = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_Alpha = new System.Windows.Forms.Label();
            this.comboBox_Ug = new System.Windows.Forms.ComboBox();
            this.checkBox_DetailedSolarFactor = new System.Windows.Forms.CheckBox();
            this.TextBoxGlazing = new System.Windows.Forms.TextBox();
            this.ComboBoxSpacer = new System.Windows.Forms.ComboBox();
            this.LabelPsi = new System.Windows.Forms.Label();
            this.LabelSpacer = new System.Windows.Forms.Label();
            this.LabelGlazing = new System.Windows.Forms.Label();
            this.CheckBoxCustomPsi = new System.Windows.Forms.CheckBox();
            this.LabelFassadePsi = new System.Windows.Forms.Label();
            this.LabelCustomPsi = new System.Windows.Forms.Label();
            this.CheckBox_PanelHasFrame = new System.Windows.Forms.CheckBox();
            this.ccsDecimalTextBoxFassadePsi = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBoxCustomPsi = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBoxGeneralPsi = new MelneRen.CcsDecimalTextBox();
            this.ccsButton_UgHelp = new MelneRen.VelranexButton();
            this.ccsDecimalTextBox_Sg2E = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBox_Sg1 = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBox_G = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBox_Tlg = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBox_Sg2C = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBox_Ugh = new MelneRen.CcsDecimalTextBox();
            this.ccsDecimalTextBox_Alpha = new MelneRen.CcsDecimalTextBox();
            this.Panel_AlphaRow = new System.Windows.Forms.Panel();
            this.Panel_UgRow = new System.Windows.Forms.Panel();
            this.Panel_SpacerRow = new System.Windows.Forms.Panel();
            this.Panel_PsiRow = new System.Windows.Forms.Panel();
            this.Panel_SolarRow = new System.Windows.Forms.Panel();
            this.Panel_LightRow = new System.Windows.Forms.Panel();
            this.Panel_LayerAmount = new System.Windows.Forms.Panel();
            this.Panel_AlphaRow.SuspendLayout();
            this.Panel_UgRow.SuspendLayout();
            this.Panel_SpacerRow.SuspendLayout();
            this.Panel_PsiRow.SuspendLayout();
            this.Panel_SolarRow.SuspendLayout();
            this.Panel_LightRow.SuspendLayout();
            this.Panel_LayerAmount.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Ugh
            // 
            this.label_Ugh.Location = new System.Drawing.Point(160, 5);
            this.label_Ugh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Ugh.Name = "label_Ugh";
            this.label_Ugh.Size = new System.Drawing.Size(30, 13);
            this.label_Ugh.TabIndex = 27;
            this.label_Ugh.Text = "Ugh:";
            this.label_Ugh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Ugh.Visible = false;
            // 
            // label_Tlg
            // 
            this.label_Tlg.Location = new System.Drawing.Point(3, 5);
            this.label_Tlg.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.label_Tlg.Name = "label_Tlg";
            this.label_Tlg.Size = new System.Drawing.Size(44, 13);
            this.label_Tlg.TabIndex = 26;
            this.label_Tlg.Text = "TL:";
            this.label_Tlg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_G
            // 
            this.label_G.AutoSize = true;
            this.label_G.Location = new System.Drawing.Point(3, 7);
            this.label_G.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(16, 13);
            this.label_G.TabIndex = 27;
            this.label_G.Text = "g:";
            this.label_G.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Sg1
            // 
            this.label_Sg1.Location = new System.Drawing.Point(4, 8);
            this.label_Sg1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Sg1.Name = "label_Sg1";
            this.label_Sg1.Size = new System.Drawing.Size(44, 13);
            this.label_Sg1.TabIndex = 29;
            this.label_Sg1.Text = "Sg1:";
            this.label_Sg1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Sg2C
            // 
            this.label_Sg2C.Location = new System.Drawing.Point(160, 8);
            this.label_Sg2C.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Sg2C.Name = "label_Sg2C";
            this.label_Sg2C.Size = new System.Drawing.Size(41, 13);
            this.label_Sg2C.TabIndex = 2;
            this.label_Sg2C.Text = "Sg2C:";
            this.label_Sg2C.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Sg2E
            // 
            this.label_Sg2E.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Sg2E.Location = new System.Drawing.Point(344, 8);
            this.label_Sg2E.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Sg2E.Name = "label_Sg2E";
            this.label_Sg2E.Size = new System.Drawing.Size(36, 13);
            this.label_Sg2E.TabIndex = 31;
            this.label_Sg2E.Text = "Sg2E:";
            this.label_Sg2E.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Ug
            // 
            this.label_Ug.Location = new System.Drawing.Point(4, 13);
            this.label_Ug.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.label_Ug.Name = "label_Ug";
            this.label_Ug.Size = new System.Drawing.Size(68, 13);
            this.label_Ug.TabIndex = 19;
            this.label_Ug.Text = "Ug:";
            this.label_Ug.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Alpha
            // 
            this.label_Alpha.Location = new System.Drawing.Point(4, 5);
            this.label_Alpha.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.label_Alpha.Name = "label_Alpha";
            this.label_Alpha.Size = new System.Drawing.Size(43, 13);
            this.label_Alpha.TabIndex = 32;
            this.label_Alpha.Text = "Alpha:";
            this.label_Alpha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Ug
            // 
            this.comboBox_Ug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Ug.FormattingEnabled = true;
            this.comboBox_Ug.Location = new System.Drawing.Point(73, 10);
            this.comboBox_Ug.Margin = new System.Windows.Forms.Padding(2, 2, 10, 2);
            this.comboBox_Ug.Name = "comboBox_Ug";
            this.comboBox_Ug.Size = new System.Drawing.Size(308, 21);
            this.comboBox_Ug.TabIndex = 0;
            this.comboBox_Ug.DropDown += new System.EventHandler(this.Cb_DropDown);
            this.comboBox_Ug.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Ug_KeyPress);
            this.comboBox_Ug.Leave += new System.EventHandler(this.comboBox_Ug_Leave);
            // 
            // checkBox_DetailedSolarFactor
            // 
            this.checkBox_DetailedSolarFactor.AutoSize = true;
            this.checkBox_DetailedSolarFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_DetailedSolarFactor.Location = new System.Drawing.Point(0, 168);
            this.checkBox_DetailedSolarFactor.Name = "checkBox_DetailedSolarFactor";
            this.checkBox_DetailedSolarFactor.Padding = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.checkBox_DetailedSolarFactor.Size = new System.Drawing.Size(420, 21);
            this.checkBox_DetailedSolarFactor.TabIndex = 4;
            this.checkBox_DetailedSolarFactor.Text = "Detailed Solar Factor";
            this.checkBox_DetailedSolarFactor.UseVisualStyleBackColor = true;
            this.checkBox_DetailedSolarFactor.CheckedChanged += new System.EventHandler(this.checkBox_DetailedSolarFactor_CheckedChanged);
            // 
            // TextBoxGlazing
            // 
            this.TextBoxGlazing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxGlazing.Enabled = false;
            this.TextBoxGlazing.Location = new System.Drawing.Point(384, 3);
            this.TextBoxGlazing.Name = "TextBoxGlazing";
            this.TextBoxGlazing.Size = new System.Drawing.Size(33, 20);
            this.TextBoxGlazing.TabIndex = 22;
            this.TextBoxGlazing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ComboBoxSpacer
            // 
            this.ComboBoxSpacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxSpacer.Location = new System.Drawing.Point(73, 5);
            this.ComboBoxSpacer.Margin = new System.Windows.Forms.Padding(2, 2, 10, 2);
            this.ComboBoxSpacer.Name = "ComboBoxSpacer";
            this.ComboBoxSpacer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ComboBoxSpacer.Size = new System.Drawing.Size(308, 21);
            this.ComboBoxSpacer.TabIndex = 0;
            this.ComboBoxSpacer.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSpacer_SelectedIndexChanged);
            this.ComboBoxSpacer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxSpacer_KeyDown);
            this.ComboBoxSpacer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ComboBoxSpacer_KeyUp);
            // 
            // LabelPsi
            // 
            this.LabelPsi.Location = new System.Drawing.Point(160, 15);
            this.LabelPsi.Name = "LabelPsi";
            this.LabelPsi.Size = new System.Drawing.Size(29, 13);
            this.LabelPsi.TabIndex = 23;
            this.LabelPsi.Text = "Psi:";
            this.LabelPsi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSpacer
            // 
            this.LabelSpacer.Location = new System.Drawing.Point(1, 8);
            this.LabelSpacer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.LabelSpacer.Name = "LabelSpacer";
            this.LabelSpacer.Size = new System.Drawing.Size(67, 13);
            this.LabelSpacer.TabIndex = 20;
            this.LabelSpacer.Text = "Spacer:";
            this.LabelSpacer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelGlazing
            // 
            this.LabelGlazing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelGlazing.AutoSize = true;
            this.LabelGlazing.Location = new System.Drawing.Point(260, 6);
            this.LabelGlazing.Margin = new System.Windows.Forms.Padding(3);
            this.LabelGlazing.Name = "LabelGlazing";
            this.LabelGlazing.Size = new System.Drawing.Size(118, 13);
            this.LabelGlazing.TabIndex = 21;
            this.LabelGlazing.Text = "Glazing Layers Amount:";
            this.LabelGlazing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckBoxCustomPsi
            // 
            this.CheckBoxCustomPsi.AutoSize = true;
            this.CheckBoxCustomPsi.Location = new System.Drawing.Point(4, 5);
            this.CheckBoxCustomPsi.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.CheckBoxCustomPsi.MinimumSize = new System.Drawing.Size(112, 0);
            this.CheckBoxCustomPsi.Name = "CheckBoxCustomPsi";
            this.CheckBoxCustomPsi.Size = new System.Drawing.Size(112, 17);
            this.CheckBoxCustomPsi.TabIndex = 1;
            this.CheckBoxCustomPsi.Text = "Use Custom Psi";
            this.CheckBoxCustomPsi.UseVisualStyleBackColor = true;
            this.CheckBoxCustomPsi.CheckedChanged += new System.EventHandler(this.CheckBoxCustomPsi_CheckedChanged);
            // 
            // LabelFassadePsi
            // 
            this.LabelFassadePsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelFassadePsi.AutoEllipsis = true;
            this.LabelFassadePsi.Location = new System.Drawing.Point(311, 15);
            this.LabelFassadePsi.MinimumSize = new System.Drawing.Size(60, 0);
            this.LabelFassadePsi.Name = "LabelFassadePsi";
            this.LabelFassadePsi.Size = new System.Drawing.Size(67, 13);
            this.LabelFassadePsi.TabIndex = 24;
            this.LabelFassadePsi.Text = "Fassade Psi:";
            this.LabelFassadePsi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelCustomPsi
            // 
            this.LabelCustomPsi.Location = new System.Drawing.Point(3, 0);
            this.LabelCustomPsi.MinimumSize = new System.Drawing.Size(60, 0);
            this.LabelCustomPsi.Name = "LabelCustomPsi";
            this.LabelCustomPsi.Size = new System.Drawing.Size(68, 40);
            this.LabelCustomPsi.TabIndex = 25;
            this.LabelCustomPsi.Text = "Custom Psi:";
            this.LabelCustomPsi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckBox_PanelHasFrame
            // 
            this.CheckBox_PanelHasFrame.AutoSize = true;
            this.CheckBox_PanelHasFrame.Location = new System.Drawing.Point(4, 5);
            this.CheckBox_PanelHasFrame.Margin = new System.Windows.Forms.Padding(2);
            this.CheckBox_PanelHasFrame.Name = "CheckBox_PanelHasFrame";
            this.CheckBox_PanelHasFrame.Size = new System.Drawing.Size(102, 17);
            this.CheckBox_PanelHasFrame.TabIndex = 0;
            this.CheckBox_PanelHasFrame.Text = "Panel has frame";
            this.CheckBox_PanelHasFrame.UseVisualStyleBackColor = true;
            this.CheckBox_PanelHasFrame.Visible = false;
            this.CheckBox_PanelHasFrame.CheckedChanged += new System.EventHandler(this.CheckBox_PanelHasFrame_CheckedChanged);
            // 
            // ccsDecimalTextBoxFassadePsi
            // 
            this.ccsDecimalTextBoxFassadePsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsDecimalTextBoxFassadePsi.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxFassadePsi.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBoxFassadePsi.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBoxFassadePsi.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBoxFassadePsi.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBoxFassadePsi.DecimalFormat = "N3";
            this.ccsDecimalTextBoxFassadePsi.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBoxFassadePsi.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxFassadePsi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBoxFassadePsi.Location = new System.Drawing.Point(384, 13);
            this.ccsDecimalTextBoxFassadePsi.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ccsDecimalTextBoxFassadePsi.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBoxFassadePsi.Name = "ccsDecimalTextBoxFassadePsi";
            this.ccsDecimalTextBoxFassadePsi.PreventEnterBeep = true;
            this.ccsDecimalTextBoxFassadePsi.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBoxFassadePsi.TabIndex = 4;
            this.ccsDecimalTextBoxFassadePsi.Text = "0.000";
            this.ccsDecimalTextBoxFassadePsi.Value = 0D;
            this.ccsDecimalTextBoxFassadePsi.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxFassadePsi.WordWrap = false;
            this.ccsDecimalTextBoxFassadePsi.Leave += new System.EventHandler(this.ccsDecimalTextBoxFassadePsi_Leave);
            // 
            // ccsDecimalTextBoxCustomPsi
            // 
            this.ccsDecimalTextBoxCustomPsi.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxCustomPsi.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxCustomPsi.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBoxCustomPsi.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBoxCustomPsi.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBoxCustomPsi.DecimalFormat = "N3";
            this.ccsDecimalTextBoxCustomPsi.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBoxCustomPsi.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxCustomPsi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBoxCustomPsi.Location = new System.Drawing.Point(74, 13);
            this.ccsDecimalTextBoxCustomPsi.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBoxCustomPsi.Name = "ccsDecimalTextBoxCustomPsi";
            this.ccsDecimalTextBoxCustomPsi.PreventEnterBeep = true;
            this.ccsDecimalTextBoxCustomPsi.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBoxCustomPsi.TabIndex = 2;
            this.ccsDecimalTextBoxCustomPsi.Text = "0.000";
            this.ccsDecimalTextBoxCustomPsi.Value = 0D;
            this.ccsDecimalTextBoxCustomPsi.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxCustomPsi.WordWrap = false;
            this.ccsDecimalTextBoxCustomPsi.Leave += new System.EventHandler(this.ccsDecimalTextBoxCustomPsi_Leave);
            // 
            // ccsDecimalTextBoxGeneralPsi
            // 
            this.ccsDecimalTextBoxGeneralPsi.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxGeneralPsi.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxGeneralPsi.Border.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.ccsDecimalTextBoxGeneralPsi.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBoxGeneralPsi.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBoxGeneralPsi.DecimalFormat = "N3";
            this.ccsDecimalTextBoxGeneralPsi.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBoxGeneralPsi.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxGeneralPsi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBoxGeneralPsi.Location = new System.Drawing.Point(205, 13);
            this.ccsDecimalTextBoxGeneralPsi.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBoxGeneralPsi.Name = "ccsDecimalTextBoxGeneralPsi";
            this.ccsDecimalTextBoxGeneralPsi.PreventEnterBeep = true;
            this.ccsDecimalTextBoxGeneralPsi.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBoxGeneralPsi.TabIndex = 3;
            this.ccsDecimalTextBoxGeneralPsi.Text = "0.000";
            this.ccsDecimalTextBoxGeneralPsi.Value = 0D;
            this.ccsDecimalTextBoxGeneralPsi.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBoxGeneralPsi.WordWrap = false;
            this.ccsDecimalTextBoxGeneralPsi.Leave += new System.EventHandler(this.ccsDecimalTextBoxGeneralPsi_Leave);
            // 
            // ccsButton_UgHelp
            // 
            this.ccsButton_UgHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButton_UgHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsButton_UgHelp.BackColor = System.Drawing.Color.Transparent;
            this.ccsButton_UgHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ccsButton_UgHelp.BackgroundImage")));
            this.ccsButton_UgHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ccsButton_UgHelp.Location = new System.Drawing.Point(394, 5);
            this.ccsButton_UgHelp.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ccsButton_UgHelp.MinimumSize = new System.Drawing.Size(23, 28);
            this.ccsButton_UgHelp.Name = "ccsButton_UgHelp";
            this.ccsButton_UgHelp.Size = new System.Drawing.Size(23, 28);
            this.ccsButton_UgHelp.TabIndex = 16;
            this.ccsButton_UgHelp.UseVisualStyleBackColor = false;
            this.ccsButton_UgHelp.Click += new System.EventHandler(this.ccsButton_UgHelp_Click);
            // 
            // ccsDecimalTextBox_Sg2E
            // 
            this.ccsDecimalTextBox_Sg2E.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsDecimalTextBox_Sg2E.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg2E.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBox_Sg2E.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_Sg2E.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_Sg2E.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_Sg2E.DecimalFormat = "N3";
            this.ccsDecimalTextBox_Sg2E.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_Sg2E.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg2E.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_Sg2E.Location = new System.Drawing.Point(384, 5);
            this.ccsDecimalTextBox_Sg2E.Margin = new System.Windows.Forms.Padding(2, 5, 8, 2);
            this.ccsDecimalTextBox_Sg2E.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_Sg2E.Name = "ccsDecimalTextBox_Sg2E";
            this.ccsDecimalTextBox_Sg2E.PreventEnterBeep = true;
            this.ccsDecimalTextBox_Sg2E.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_Sg2E.TabIndex = 4;
            this.ccsDecimalTextBox_Sg2E.Text = "0.000";
            this.ccsDecimalTextBox_Sg2E.Value = 0D;
            this.ccsDecimalTextBox_Sg2E.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg2E.WordWrap = false;
            this.ccsDecimalTextBox_Sg2E.Leave += new System.EventHandler(this.ccsDecimalTextBox_Sg2E_Leave);
            // 
            // ccsDecimalTextBox_Sg1
            // 
            this.ccsDecimalTextBox_Sg1.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg1.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBox_Sg1.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_Sg1.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_Sg1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_Sg1.DecimalFormat = "N3";
            this.ccsDecimalTextBox_Sg1.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_Sg1.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_Sg1.Location = new System.Drawing.Point(74, 5);
            this.ccsDecimalTextBox_Sg1.Margin = new System.Windows.Forms.Padding(2);
            this.ccsDecimalTextBox_Sg1.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_Sg1.Name = "ccsDecimalTextBox_Sg1";
            this.ccsDecimalTextBox_Sg1.PreventEnterBeep = true;
            this.ccsDecimalTextBox_Sg1.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_Sg1.TabIndex = 1;
            this.ccsDecimalTextBox_Sg1.Text = "0.000";
            this.ccsDecimalTextBox_Sg1.Value = 0D;
            this.ccsDecimalTextBox_Sg1.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg1.WordWrap = false;
            this.ccsDecimalTextBox_Sg1.Leave += new System.EventHandler(this.ccsDecimalTextBox_Sg1_Leave);
            // 
            // ccsDecimalTextBox_G
            // 
            this.ccsDecimalTextBox_G.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_G.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBox_G.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_G.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_G.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_G.DecimalFormat = "N3";
            this.ccsDecimalTextBox_G.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_G.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_G.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_G.Location = new System.Drawing.Point(74, 5);
            this.ccsDecimalTextBox_G.Margin = new System.Windows.Forms.Padding(2);
            this.ccsDecimalTextBox_G.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_G.Name = "ccsDecimalTextBox_G";
            this.ccsDecimalTextBox_G.PreventEnterBeep = true;
            this.ccsDecimalTextBox_G.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_G.TabIndex = 0;
            this.ccsDecimalTextBox_G.Text = "0.000";
            this.ccsDecimalTextBox_G.Value = 0D;
            this.ccsDecimalTextBox_G.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_G.WordWrap = false;
            this.ccsDecimalTextBox_G.Leave += new System.EventHandler(this.ccsDecimalTextBox_G_Leave);
            // 
            // ccsDecimalTextBox_Tlg
            // 
            this.ccsDecimalTextBox_Tlg.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Tlg.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBox_Tlg.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_Tlg.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_Tlg.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_Tlg.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_Tlg.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Tlg.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_Tlg.Location = new System.Drawing.Point(74, 3);
            this.ccsDecimalTextBox_Tlg.Margin = new System.Windows.Forms.Padding(2);
            this.ccsDecimalTextBox_Tlg.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_Tlg.Name = "ccsDecimalTextBox_Tlg";
            this.ccsDecimalTextBox_Tlg.PreventEnterBeep = true;
            this.ccsDecimalTextBox_Tlg.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_Tlg.TabIndex = 0;
            this.ccsDecimalTextBox_Tlg.Text = "0.00";
            this.ccsDecimalTextBox_Tlg.Value = 0D;
            this.ccsDecimalTextBox_Tlg.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Tlg.WordWrap = false;
            this.ccsDecimalTextBox_Tlg.Leave += new System.EventHandler(this.ccsDecimalTextBox_Tlg_Leave);
            // 
            // ccsDecimalTextBox_Sg2C
            // 
            this.ccsDecimalTextBox_Sg2C.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg2C.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBox_Sg2C.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_Sg2C.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_Sg2C.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_Sg2C.DecimalFormat = "N3";
            this.ccsDecimalTextBox_Sg2C.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_Sg2C.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg2C.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_Sg2C.Location = new System.Drawing.Point(205, 5);
            this.ccsDecimalTextBox_Sg2C.Margin = new System.Windows.Forms.Padding(2);
            this.ccsDecimalTextBox_Sg2C.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_Sg2C.Name = "ccsDecimalTextBox_Sg2C";
            this.ccsDecimalTextBox_Sg2C.PreventEnterBeep = true;
            this.ccsDecimalTextBox_Sg2C.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_Sg2C.TabIndex = 3;
            this.ccsDecimalTextBox_Sg2C.Text = "0.000";
            this.ccsDecimalTextBox_Sg2C.Value = 0D;
            this.ccsDecimalTextBox_Sg2C.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Sg2C.WordWrap = false;
            this.ccsDecimalTextBox_Sg2C.Leave += new System.EventHandler(this.ccsDecimalTextBox_Sg2C_Leave);
            // 
            // ccsDecimalTextBox_Ugh
            // 
            this.ccsDecimalTextBox_Ugh.BackColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Ugh.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ccsDecimalTextBox_Ugh.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_Ugh.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_Ugh.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_Ugh.DecimalFormat = "N3";
            this.ccsDecimalTextBox_Ugh.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_Ugh.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Ugh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_Ugh.Location = new System.Drawing.Point(205, 3);
            this.ccsDecimalTextBox_Ugh.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ccsDecimalTextBox_Ugh.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_Ugh.Name = "ccsDecimalTextBox_Ugh";
            this.ccsDecimalTextBox_Ugh.PreventEnterBeep = true;
            this.ccsDecimalTextBox_Ugh.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_Ugh.TabIndex = 1;
            this.ccsDecimalTextBox_Ugh.Text = "0.000";
            this.ccsDecimalTextBox_Ugh.Value = 0D;
            this.ccsDecimalTextBox_Ugh.Visible = false;
            this.ccsDecimalTextBox_Ugh.WordWrap = false;
            // 
            // ccsDecimalTextBox_Alpha
            // 
            this.ccsDecimalTextBox_Alpha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ccsDecimalTextBox_Alpha.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ccsDecimalTextBox_Alpha.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsDecimalTextBox_Alpha.Border.Class = "TextBoxBorder";
            this.ccsDecimalTextBox_Alpha.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ccsDecimalTextBox_Alpha.DisabledBackColor = System.Drawing.Color.Silver;
            this.ccsDecimalTextBox_Alpha.Enabled = false;
            this.ccsDecimalTextBox_Alpha.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Alpha.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsDecimalTextBox_Alpha.Location = new System.Drawing.Point(74, 3);
            this.ccsDecimalTextBox_Alpha.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ccsDecimalTextBox_Alpha.MinimumSize = new System.Drawing.Size(0, 16);
            this.ccsDecimalTextBox_Alpha.Name = "ccsDecimalTextBox_Alpha";
            this.ccsDecimalTextBox_Alpha.PreventEnterBeep = true;
            this.ccsDecimalTextBox_Alpha.Size = new System.Drawing.Size(33, 20);
            this.ccsDecimalTextBox_Alpha.TabIndex = 0;
            this.ccsDecimalTextBox_Alpha.Text = "0.00";
            this.ccsDecimalTextBox_Alpha.Value = 0D;
            this.ccsDecimalTextBox_Alpha.WatermarkColor = System.Drawing.SystemColors.Window;
            this.ccsDecimalTextBox_Alpha.WordWrap = false;
            // 
            // Panel_AlphaRow
            // 
            this.Panel_AlphaRow.Controls.Add(this.ccsDecimalTextBox_Alpha);
            this.Panel_AlphaRow.Controls.Add(this.label_Alpha);
            this.Panel_AlphaRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_AlphaRow.Location = new System.Drawing.Point(0, 220);
            this.Panel_AlphaRow.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_AlphaRow.Name = "Panel_AlphaRow";
            this.Panel_AlphaRow.Size = new System.Drawing.Size(420, 29);
            this.Panel_AlphaRow.TabIndex = 6;
            // 
            // Panel_UgRow
            // 
            this.Panel_UgRow.Controls.Add(this.label_Ug);
            this.Panel_UgRow.Controls.Add(this.comboBox_Ug);
            this.Panel_UgRow.Controls.Add(this.ccsButton_UgHelp);
            this.Panel_UgRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_UgRow.Location = new System.Drawing.Point(0, 0);
            this.Panel_UgRow.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_UgRow.Name = "Panel_UgRow";
            this.Panel_UgRow.Size = new System.Drawing.Size(420, 36);
            this.Panel_UgRow.TabIndex = 0;
            // 
            // Panel_SpacerRow
            // 
            this.Panel_SpacerRow.Controls.Add(this.LabelSpacer);
            this.Panel_SpacerRow.Controls.Add(this.ComboBoxSpacer);
            this.Panel_SpacerRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_SpacerRow.Location = new System.Drawing.Point(0, 36);
            this.Panel_SpacerRow.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_SpacerRow.Name = "Panel_SpacerRow";
            this.Panel_SpacerRow.Size = new System.Drawing.Size(420, 33);
            this.Panel_SpacerRow.TabIndex = 1;
            // 
            // Panel_PsiRow
            // 
            this.Panel_PsiRow.Controls.Add(this.LabelPsi);
            this.Panel_PsiRow.Controls.Add(this.ccsDecimalTextBoxGeneralPsi);
            this.Panel_PsiRow.Controls.Add(this.LabelCustomPsi);
            this.Panel_PsiRow.Controls.Add(this.ccsDecimalTextBoxFassadePsi);
            this.Panel_PsiRow.Controls.Add(this.ccsDecimalTextBoxCustomPsi);
            this.Panel_PsiRow.Controls.Add(this.LabelFassadePsi);
            this.Panel_PsiRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_PsiRow.Location = new System.Drawing.Point(0, 98);
            this.Panel_PsiRow.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_PsiRow.Name = "Panel_PsiRow";
            this.Panel_PsiRow.Size = new System.Drawing.Size(420, 43);
            this.Panel_PsiRow.TabIndex = 2;
            // 
            // Panel_SolarRow
            // 
            this.Panel_SolarRow.Controls.Add(this.ccsDecimalTextBox_Sg2C);
            this.Panel_SolarRow.Controls.Add(this.ccsDecimalTextBox_G);
            this.Panel_SolarRow.Controls.Add(this.ccsDecimalTextBox_Sg1);
            this.Panel_SolarRow.Controls.Add(this.label_Sg2E);
            this.Panel_SolarRow.Controls.Add(this.ccsDecimalTextBox_Sg2E);
            this.Panel_SolarRow.Controls.Add(this.label_Sg2C);
            this.Panel_SolarRow.Controls.Add(this.label_Sg1);
            this.Panel_SolarRow.Controls.Add(this.label_G);
            this.Panel_SolarRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_SolarRow.Location = new System.Drawing.Point(0, 189);
            this.Panel_SolarRow.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_SolarRow.Name = "Panel_SolarRow";
            this.Panel_SolarRow.Size = new System.Drawing.Size(420, 31);
            this.Panel_SolarRow.TabIndex = 5;
            // 
            // Panel_LightRow
            // 
            this.Panel_LightRow.Controls.Add(this.label_Tlg);
            this.Panel_LightRow.Controls.Add(this.ccsDecimalTextBox_Ugh);
            this.Panel_LightRow.Controls.Add(this.label_Ugh);
            this.Panel_LightRow.Controls.Add(this.ccsDecimalTextBox_Tlg);
            this.Panel_LightRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_LightRow.Location = new System.Drawing.Point(0, 141);
            this.Panel_LightRow.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_LightRow.Name = "Panel_LightRow";
            this.Panel_LightRow.Size = new System.Drawing.Size(420, 27);
            this.Panel_LightRow.TabIndex = 3;
            // 
            // Panel_LayerAmount
            // 
            this.Panel_LayerAmount.Controls.Add(this.LabelGlazing);
            this.Panel_LayerAmount.Controls.Add(this.TextBoxGlazing);
            this.Panel_LayerAmount.Controls.Add(this.CheckBox_PanelHasFrame);
            this.Panel_LayerAmount.Controls.Add(this.CheckBoxCustomPsi);
            this.Panel_LayerAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_LayerAmount.Location = new System.Drawing.Point(0, 69);
            this.Panel_LayerAmount.Name = "Panel_LayerAmount";
            this.Panel_LayerAmount.Size = new System.Drawing.Size(420, 29);
            this.Panel_LayerAmount.TabIndex = 7;
            // 
            // Dlg_WU_ThermalData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.Panel_AlphaRow);
            this.Controls.Add(this.Panel_SolarRow);
            this.Controls.Add(this.checkBox_DetailedSolarFactor);
            this.Controls.Add(this.Panel_LightRow);
            this.Controls.Add(this.Panel_PsiRow);
            this.Controls.Add(this.Panel_LayerAmount);
            this.Controls.Add(this.Panel_SpacerRow);
            this.Controls.Add(this.Panel_UgRow);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(420, 270);
            this.MinimumSize = new System.Drawing.Size(150, 150);
            this.Name = "Dlg_WU_ThermalData";
            this.Size = new System.Drawing.Size(420, 270);
            this.Panel_AlphaRow.ResumeLayout(false);
            this.Panel_UgRow.ResumeLayout(false);
            this.Panel_SpacerRow.ResumeLayout(false);
            this.Panel_PsiRow.ResumeLayout(false);
            this.Panel_SolarRow.ResumeLayout(false);
            this.Panel_SolarRow.PerformLayout();
            this.Panel_LightRow.ResumeLayout(false);
            this.Panel_LayerAmount.ResumeLayout(false);
            this.Panel_LayerAmount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Child controls created in InitializeComponent; the Ugh box and label start hidden and no
        /// code here makes them visible.
        /// </summary>
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_Ugh;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_Sg2C;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_Tlg;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_G;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_Sg1;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_Sg2E;
        private System.Windows.Forms.Label label_Ugh;
        private System.Windows.Forms.Label label_Tlg;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.Label label_Sg1;
        private System.Windows.Forms.Label label_Sg2C;
        private System.Windows.Forms.Label label_Sg2E;
        private System.Windows.Forms.Label label_Ug;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_Alpha;
        private System.Windows.Forms.ComboBox comboBox_Ug;
        private MelneRen.VelranexButton ccsButton_UgHelp;
        private System.Windows.Forms.CheckBox checkBox_DetailedSolarFactor;
        private System.Windows.Forms.Label LabelPsi;
        private System.Windows.Forms.Label LabelSpacer;
        private System.Windows.Forms.Label LabelGlazing;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBoxGeneralPsi;
        private System.Windows.Forms.ComboBox ComboBoxSpacer;
        private System.Windows.Forms.TextBox TextBoxGlazing;
        private System.Windows.Forms.CheckBox CheckBoxCustomPsi;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBoxCustomPsi;
        private System.Windows.Forms.Label LabelFassadePsi;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBoxFassadePsi;
        private System.Windows.Forms.Label LabelCustomPsi;
        private System.Windows.Forms.CheckBox CheckBox_PanelHasFrame;
        private MelneRen.CcsDecimalTextBox ccsDecimalTextBox_Alpha;
        private System.Windows.Forms.Panel Panel_AlphaRow;
        private System.Windows.Forms.Panel Panel_UgRow;
        private System.Windows.Forms.Panel Panel_SpacerRow;
        private System.Windows.Forms.Panel Panel_PsiRow;
        private System.Windows.Forms.Panel Panel_SolarRow;
        private System.Windows.Forms.Panel Panel_LightRow;
        private System.Windows.Forms.Panel Panel_LayerAmount;
    }
}
