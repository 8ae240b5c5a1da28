/*
 * A Windows Forms user control that collects wind-load settings: building width, height and depth,
 * site altitude, country and norm, the Cpe choice and the internal pressure coefficient Cpi, with
 * a live 3D preview of the building. Construction builds the designer controls, a shared
 * translator, two native factories and the preview. ApplyDisplay then chooses a layout for the
 * given DisplayType. For the non-Syrotec displays it also creates a native module provider and
 * view for France and hosts them in the right panel. The Load handler applies translations and
 * settings and then lets TogglePanels switch between the automatic panels and a manual settings
 * dialog, following the radio buttons. Dispose releases the managed views first and the native
 * pointers last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MelneRen;
using TextBoxX = DevComponents.DotNetBar.Controls.TextBoxX;

namespace WindLoad
{
    public partial class DLG_WindModuleConfig : UserControl
    {
        /// <summary>
        /// Holds the string passed to SetSettings.
        /// </summary>
        private string m_pdata;
        /// <summary>
        /// These message texts start as "__" defaults in Initialize. Translate replaces them
        /// through fixed translator keys once translations are loaded, and
        /// ValidateTextBoxForNumeric shows several of them.
        /// </summary>
        private string m_is_not_variable_msg;
        private string m_variable_error_msg;
        private string m_please_enter_value_msg;
        private string m_value_should_be_greather_than_zero_msg;
        private string m_value_should_be_less_than;
        private string m_height_in_simple_method_should_mgs;
        private string m_value_is_to_low;
        private string m_value_is_to_heigh;
        private string m_windload_GermanyEC_is_not_used_msg;
        private string m_value_should_be_greater_than;
        /// <summary>
        /// Starts as Inertie_Syrotec and is replaced by ApplyDisplay. PaintProperties reads it to
        /// decide whether the hosted view is docked to fill.
        /// </summary>
        private DisplayType _displayType;
        /// <summary>
        /// Both icons are read from the error provider resources in Initialize.
        /// </summary>
        private Icon m_IconUp;
        private Icon m_IconDown;
        private bool tmp_show_msg;
        /// <summary>
        /// Opening percentages for the four sides. They start at 0 and are edited only through
        /// DLG_CpiAutomatic, which writes them back when it closes with OK.
        /// </summary>
        private double m_dLSidePercent;
        private double m_dRSidePercent;
        private double m_dFrontPercent;
        private double m_dRearPercent;
        /// <summary>
        /// Passed to DLG_CpiManual as CpiS. Its default of -0.3 is set in Initialize.
        /// </summary>
        private double m_dPositivePresure;
        /// <summary>
        /// Gates Translate and TranslateCountryComboBoxItems, so neither changes any text until the
        /// Load handler sets this flag to true.
        /// </summary>
        private bool _translationsLoaded;
        private Panel panelMain;
        private Panel ccsPanelLeft;
        private GroupBox ccsGroupBoxV2CpeSettings;
        private CcsComboBox ccsComboBoxCPE;
        /// <summary>
        /// The designer puts only comboItemCP1 and comboItemElev into the Cpe list. ApplyDisplay
        /// appends comboItemInFill for the window display.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItemCP1;
        private DevComponents.Editors.ComboItem comboItemElev;
        private DevComponents.Editors.ComboItem comboItemInFill;
        private DevComponents.Editors.ComboItem comboItemProf;
        private GroupBox ccsGroupBoxV2InternalPressureCoef;
        private CcsComboBox ccsComboBoxInternalPressure;
        private DevComponents.Editors.ComboItem comboItemCpi0;
        private DevComponents.Editors.ComboItem comboItemManually;
        private DevComponents.Editors.ComboItem comboItemAutomatically;
        private Button ccsButtonCpi;
        private GroupBox ccsGroupBoxCountry;
        private GroupBox ccsGroupBoxNorm;
        private CcsComboBox ccsComboBoxCountries;
        private CcsComboBox ccsComboBoxNorms;
        /// <summary>
        /// comboItemFrance_FD_DTU_365_P3_2010_10 and comboItemGermanEc are not in the designer's
        /// country list. The window display adds the first of them.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItemFrance;
        private DevComponents.Editors.ComboItem comboItemFrance_FD_DTU_365_P3_2010_10;
        private DevComponents.Editors.ComboItem comboItemGermanDin;
        private DevComponents.Editors.ComboItem comboItemSpain;
        private DevComponents.Editors.ComboItem comboItemPortugal;
        private DevComponents.Editors.ComboItem comboItemUK;
        private DevComponents.Editors.ComboItem comboItemFinland;
        private GroupBox ccsGroupBoxDraw;
        private GroupBox ccsGroupBoxProperties;
        private Label ccsLabelMDepth;
        private CcsNumericTextBox CcsNumericTextBoxAltitude;
        private CcsNumericTextBox CcsNumericTextBoxDepth;
        private CcsNumericTextBox CcsNumericTextBoxHeight;
        private CcsNumericTextBox CcsNumericTextBoxWidth;
        private Label ccsLabelMAltitude;
        private Label ccsLabelMHeight;
        private Label ccsLabelMWidth;
        private Label ccsLabelAltitude;
        private Label ccsLabelDepth;
        private Label ccsLabelHeight;
        private Label ccsLabelWidth;
        private DevComponents.Editors.ComboItem comboItemSwitzerland;
        private ErrorProvider errorProviderW;
        private ErrorProvider errorProviderH;
        private ErrorProvider errorProviderD;
        private Panel ccsPanelRight;
        private DevComponents.Editors.ComboItem comboItemBelgium;
        private DevComponents.Editors.ComboItem comboItemNetherlands;
        private DevComponents.Editors.ComboItem comboItemSweden;
        private DevComponents.Editors.ComboItem comboItemNorway;
        private DevComponents.Editors.ComboItem comboItemGermanEc;
        private DevComponents.Editors.ComboItem comboItemAustria;
        private DevComponents.Editors.ComboItem comboItemDenmark;
        private DevComponents.Editors.ComboItem comboItemCzech;
        private DevComponents.Editors.ComboItem comboItemSlovenia;
        private DevComponents.Editors.ComboItem comboItemHungary;
        private DevComponents.Editors.ComboItem comboItemRomania;
        private DevComponents.Editors.ComboItem comboItemItaly;
        private Panel ccsPanelTop;
        private Label ccsLabelCalculationMethod;
        private RadioButton ccsRadioButtonManual;
        private RadioButton ccsRadioButtonAutomatic;
        private ToolTip toolTip1;
        private Label ccsLabelAltitudeMinMax;
        private Label ccsLabelHighestPoint;
        private CcsNumericTextBox CcsNumericTextBoxHighestPoint;
        private Label ccsLabelMHighestPoint;
        /// <summary>
        /// Created on first need in the Load handler or in TogglePanels, and shares m_pTranslator
        /// with this control.
        /// </summary>
        private DLG_ManualWindAndSnowSettings m_manual_dlg;
        /// <summary>
        /// Passed to DLG_CpiManual as CpiD. Its default of 0.2 is set in Initialize.
        /// </summary>
        private double m_dNegaivePresure;
        /// <summary>
        /// Native provider created in ApplyDisplay. Any earlier provider is deleted before it is
        /// replaced, and ReleaseNativeResources deletes the last one.
        /// </summary>
        private unsafe H_IModuleProvider* m_pModuleProvider;
        /// <summary>
        /// Stays null until ApplyDisplay runs for a non-Syrotec display. The altitude handlers and
        /// the Load handler check it before use.
        /// </summary>
        private HN_IView m_pView;
        private HN_Translator m_pTranslator;
        /// <summary>
        /// Both native factories are allocated in InitWindLoadDialog and freed in
        /// ReleaseNativeResources.
        /// </summary>
        private unsafe H_ModuleProviderFactory* m_pFactory;
        private unsafe HN_ViewProviderFactory* m_viewFactory;
        /// <summary>
        /// The preview is built in code rather than in InitializeComponent, and the dimension text
        /// boxes drive it through SetW, SetH and SetD.
        /// </summary>
        private CTR_View3D pictureBoxDraw;
        /// <summary>
        /// Read by RebuildCpi, SetButtons, the KeyUp validators and GetSnowSafetyFactorBasedOnZone.
        /// ApplyDisplay sets it to France for every display other than Syrotec.
        /// </summary>
        protected WindLoadCountry m_iCountryId;
        private IContainer components;

        public DLG_WindModuleConfig()
        {
            bool initialized = false;
            try
            {
                // The display type is set before Initialize so it already holds Syrotec if
                // anything during setup reads it.
                _displayType = DisplayType.Inertie_Syrotec;
                Initialize();
                initialized = true;
            }
            finally
            {
                // initialized is only true after Initialize returns, so a successful construction is
                // never disposed here.
                if (!initialized)
                    base.Dispose(true);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseNativeResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Each field is copied to a local before its null check. The hosted view, the translator,
        /// the components container (which owns the error providers and the tooltip) and the
        /// preview are disposed in that order, and the native pointers are freed last.
        /// </summary>
        private void DisposeManagedResources()
        {
            HN_IView pView = m_pView;
            if (pView != null)
                ((IDisposable)pView).Dispose();
            HN_Translator pTranslator = m_pTranslator;
            if (pTranslator != null)
                ((IDisposable)pTranslator).Dispose();
            IContainer components = this.components;
            if (components != null)
                components.Dispose();
            CTR_View3D pictureBoxDraw = this.pictureBoxDraw;
            if (pictureBoxDraw != null)
                ((IDisposable)pictureBoxDraw).Dispose();
            ReleaseNativeResources();
        }

        private unsafe void ReleaseNativeResources()
        {
            // Each native object is deleted only when its pointer is non-null, so an object that
            // was never created is skipped.
            if (m_pModuleProvider != null)
                NativeModule.Delete(m_pModuleProvider, 8ul);
            if (m_pFactory != null)
                NativeModule.Delete(m_pFactory, 1ul);
            if (m_viewFactory != null)
                NativeModule.Delete(m_viewFactory, 1ul);
            // Keeps the control reachable until the native deletes above have finished.
            GC.KeepAlive(this);
        }

        public void SetSettings(string adata)
        {
            m_pdata = adata;
        }

        public void SetTranslationForTxt(string code, string translation, int TransID, string TransGroup)
        {
            // The same translator instance is handed to the view, the manual dialog and both Cpi
            // dialogs, so an entry set here is stored in the object they all use.
            m_pTranslator.SetTranslation(code, translation, TransID, TransGroup);
            GC.KeepAlive(this);
        }

        public void TranslateComboBox()
        {
            // Items are translated before they are sorted, so the order follows the translated
            // text. Translate then updates the remaining controls. Both translate steps do nothing
            // before Load has set _translationsLoaded.
            TranslateCountryComboBoxItems();
            SortCountryComboBoxItems();
            Translate();
        }

        public int GetCpeType()
        {
            // The index follows the list order: comboItemCP1 is 0, comboItemElev is 1, and
            // comboItemInFill is 2 once the window display has appended it. The value is -1 when
            // nothing is selected.
            int selectedIndex = ccsComboBoxCPE.SelectedIndex;
            GC.KeepAlive(this);
            return selectedIndex;
        }

        public void RebuildCpi()
        {
            ccsComboBoxInternalPressure.SuspendLayout();
            // For Switzerland the Manually item is left out, so index 1 means Automatically, the
            // Cpi button is disabled and the Cpe group is locked.
            if (m_iCountryId == WindLoadCountry.eStandardSwizzand)
            {
                // Clearing the items resets the selection to -1. The SelectedIndex assignment
                // below therefore always raises SelectedIndexChanged, which runs SetButtons and
                // settles the button state for the new index.
                ccsComboBoxInternalPressure.Items.Clear();
                ccsComboBoxInternalPressure.Items.AddRange(new object[2]
                {
            comboItemCpi0,
            comboItemAutomatically
                });
                ccsButtonCpi.Enabled = false;
                ccsGroupBoxV2CpeSettings.Enabled = false;
                ccsComboBoxInternalPressure.SelectedIndex = 1;
            }
            else
            {
                ccsComboBoxInternalPressure.Items.Clear();
                ccsComboBoxInternalPressure.Items.AddRange(new object[3]
                {
            comboItemCpi0,
            comboItemManually,
            comboItemAutomatically
                });
                ccsButtonCpi.Enabled = true;
                ccsGroupBoxV2CpeSettings.Enabled = true;
                ccsComboBoxInternalPressure.SelectedIndex = 0;
            }
            ccsComboBoxInternalPressure.ResumeLayout();
            GC.KeepAlive(this);
        }

        public double GetSnowSafetyFactorBasedOnZone(double defaultValue)
        {
            // Only the France country id uses the zone table; every other country gets the
            // caller's default.
            if (m_iCountryId != WindLoadCountry.eLoiOperationnelleFrance)
                return defaultValue;
            // The zone number is shifted to start at 0. For example, zone 1 maps to case 0 and
            // returns 1.5, zone 4 maps to case 3 and returns 2.45, and zone 9 or higher, or 0 or
            // lower, returns defaultValue.
            switch (GetSnowZoneName() - 1)
            {
                case 0:
                    return 1.5;
                case 1:
                    return 2.22;
                case 2:
                    return 1.82;
                case 3:
                    return 2.45;
                case 4:
                    return 1.5;
                case 5:
                    return 2.08;
                case 6:
                    return 2.0;
                case 7:
                    return 1.5;
                default:
                    return defaultValue;
            }
        }

        public DisplayType GetDisplayType()
        {
            return _displayType;
        }

        public int GetCountry()
        {
            return (int)m_iCountryId;
        }

        public bool IsLoaded()
        {
            // Becomes true once either the native view or the manual dialog exists. The Load
            // handler always creates the manual dialog, so this is true after Load.
            return m_pView != null || m_manual_dlg != null;
        }

        private unsafe void Initialize()
        {
            _translationsLoaded = false;
            // InitializeComponent must run before InitWindLoadDialog, because the preview is added
            // to ccsGroupBoxDraw, which the designer code creates.
            InitializeComponent();
            DoubleBuffered = true;
            InitWindLoadDialog();
            // Default message texts. Translate swaps them for translator entries once translations
            // are loaded.
            m_is_not_variable_msg = "__is not variable name";
            m_variable_error_msg = "__Variable Error";
            m_value_should_be_greather_than_zero_msg = "__Value should be greather than zero";
            m_value_should_be_less_than = "__Value should be less than ";
            m_height_in_simple_method_should_mgs = "__Height of building for Simple method should be less than 25";
            m_please_enter_value_msg = "__Field should not be empty.";
            m_value_is_to_low = "__Value is too low";
            m_value_is_to_heigh = "__Value is too heigh";
            m_windload_GermanyEC_is_not_used_msg = "__Calculation for Germany EN is outdated and not used anymore Settings are set to Standard Germany values please reconfigure your Statics Settings";
            m_value_should_be_greater_than = "__Value should be greater than ";
            m_dPositivePresure = -0.3;
            m_dNegaivePresure = 0.2;
            m_dLSidePercent = 0.0;
            m_dRSidePercent = 0.0;
            m_dFrontPercent = 0.0;
            m_dRearPercent = 0.0;
            m_pModuleProvider = null;
            tmp_show_msg = false;
            m_pView = null;
            // The icons come from the resources stored with the error providers.
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(DLG_WindModuleConfig));
            m_IconUp = (Icon)resourceManager.GetObject("errorProviderH.Icon");
            m_IconDown = (Icon)resourceManager.GetObject("errorProviderW.Icon");
            GC.KeepAlive(this);
        }

        private unsafe void InitWindLoadDialog()
        {
            // The translator and both native factories are created here and are later used by
            // ApplyDisplay and PaintProperties. The preview size and position are fixed in pixels
            // inside the draw group.
            m_pTranslator = new HN_Translator();
            m_pFactory = (H_ModuleProviderFactory*)NativeModule.New(1ul);
            m_viewFactory = (HN_ViewProviderFactory*)NativeModule.New(1ul);
            pictureBoxDraw = new CTR_View3D();
            ccsGroupBoxDraw.Controls.Add(pictureBoxDraw);
            pictureBoxDraw.Location = new Point(45, 25);
            pictureBoxDraw.Name = "panel1";
            pictureBoxDraw.Size = new Size(132, 155);
            pictureBoxDraw.TabIndex = 0;
            pictureBoxDraw.BackColor = Color.White;
            GC.KeepAlive(this);
        }

        private void Translate()
        {
            // Every lookup uses the control's name through nameof as its key, so renaming a
            // control changes its translation key.
            if (_translationsLoaded)
            {
                this.SuspendLayout();
                ccsGroupBoxDraw.Text = m_pTranslator.GetTranslation(nameof(ccsGroupBoxDraw), ccsGroupBoxDraw.Text);
                ccsGroupBoxProperties.Text = m_pTranslator.GetTranslation(nameof(ccsGroupBoxProperties), ccsGroupBoxProperties.Text);
                ccsLabelMDepth.Text = m_pTranslator.GetTranslation(nameof(ccsLabelMDepth), ccsLabelMDepth.Text);
                ccsLabelMAltitude.Text = m_pTranslator.GetTranslation(nameof(ccsLabelMAltitude), ccsLabelMAltitude.Text);
                ccsLabelMHeight.Text = m_pTranslator.GetTranslation(nameof(ccsLabelMHeight), ccsLabelMHeight.Text);
                ccsLabelMWidth.Text = m_pTranslator.GetTranslation(nameof(ccsLabelMWidth), ccsLabelMWidth.Text);
                ccsLabelAltitude.Text = m_pTranslator.GetTranslation(nameof(ccsLabelAltitude), ccsLabelAltitude.Text);
                ccsLabelDepth.Text = m_pTranslator.GetTranslation(nameof(ccsLabelDepth), ccsLabelDepth.Text);
                ccsLabelHeight.Text = m_pTranslator.GetTranslation(nameof(ccsLabelHeight), ccsLabelHeight.Text);
                ccsLabelWidth.Text = m_pTranslator.GetTranslation(nameof(ccsLabelWidth), ccsLabelWidth.Text);
                ccsGroupBoxCountry.Text = m_pTranslator.GetTranslation(nameof(ccsGroupBoxCountry), ccsGroupBoxCountry.Text);
                ccsLabelMDepth.Text = m_pTranslator.GetTranslation(nameof(ccsLabelMDepth), ccsLabelMDepth.Text);
                ccsLabelCalculationMethod.Text = m_pTranslator.GetTranslation(nameof(ccsLabelCalculationMethod), ccsLabelCalculationMethod.Text);
                ccsRadioButtonManual.Text = m_pTranslator.GetTranslation(nameof(ccsRadioButtonManual), ccsRadioButtonManual.Text);
                ccsRadioButtonAutomatic.Text = m_pTranslator.GetTranslation(nameof(ccsRadioButtonAutomatic), ccsRadioButtonAutomatic.Text);
                comboItemAutomatically.Text = m_pTranslator.GetTranslation(nameof(comboItemAutomatically), comboItemAutomatically.Text);
                comboItemManually.Text = m_pTranslator.GetTranslation(nameof(comboItemManually), comboItemManually.Text);
                comboItemCpi0.Text = m_pTranslator.GetTranslation(nameof(comboItemCpi0), comboItemCpi0.Text);
                ccsGroupBoxV2InternalPressureCoef.Text = m_pTranslator.GetTranslation(nameof(ccsGroupBoxV2InternalPressureCoef), ccsGroupBoxV2InternalPressureCoef.Text);
                m_is_not_variable_msg = m_pTranslator.GetTranslation("IsNotAVariableBNameMsg", m_is_not_variable_msg);
                m_please_enter_value_msg = m_pTranslator.GetTranslation("FieldCanNotBeEmptyMsg", m_please_enter_value_msg);
                m_variable_error_msg = m_pTranslator.GetTranslation("VariableErrorMsg", m_variable_error_msg);
                m_value_should_be_greather_than_zero_msg = m_pTranslator.GetTranslation("ValueShouleBeGreatherThanZeroMsg", m_value_should_be_greather_than_zero_msg);
                m_value_should_be_less_than = m_pTranslator.GetTranslation("ValueShouleBeLessThanMsg", m_value_should_be_less_than);
                m_height_in_simple_method_should_mgs = m_pTranslator.GetTranslation("HeightInSimpleMethodLesstThan25Msg", m_height_in_simple_method_should_mgs);
                m_windload_GermanyEC_is_not_used_msg = m_pTranslator.GetTranslation("GermanyENOutdated", m_windload_GermanyEC_is_not_used_msg);
                comboItemCP1.Text = m_pTranslator.GetTranslation(nameof(comboItemCP1), comboItemCP1.Text);
                comboItemElev.Text = m_pTranslator.GetTranslation(nameof(comboItemElev), comboItemElev.Text);
                comboItemInFill.Text = m_pTranslator.GetTranslation(nameof(comboItemInFill), comboItemInFill.Text);
                comboItemProf.Text = m_pTranslator.GetTranslation(nameof(comboItemProf), comboItemProf.Text);
                ccsGroupBoxV2CpeSettings.Text = m_pTranslator.GetTranslation(nameof(ccsGroupBoxV2CpeSettings), ccsGroupBoxV2CpeSettings.Text);
                m_value_is_to_low = m_pTranslator.GetTranslation("ValueIsToLowMsg", m_value_is_to_low);
                m_value_is_to_heigh = m_pTranslator.GetTranslation("ValueIsToHeighMsg", m_value_is_to_heigh);
                // The Cpi button's tooltip text comes from the translator, with a single space
                // passed as the other argument.
                toolTip1.SetToolTip(ccsButtonCpi, m_pTranslator.GetTranslation(nameof(ccsButtonCpi), " "));
                m_value_should_be_greater_than = m_pTranslator.GetTranslation("ValueShouleBeGreaterThanMsg", m_value_should_be_greater_than);
                // The translated range text carries the placeholders @(1) and @(2), which are
                // filled with 0 and 100000. For example, "from @(1) to @(2) m" becomes "from 0 to
                // 100000 m". An empty result leaves the label unchanged. OnDepartmentChangedEvent
                // later refills the label with the view's own limits.
                string translation = m_pTranslator.GetTranslation(nameof(ccsLabelAltitudeMinMax), "");
                if (!string.IsNullOrEmpty(translation))
                {
                    ccsLabelAltitudeMinMax.Text = translation.Replace("@(1)", "0").Replace("@(2)", "100000");
                }
                ccsLabelHighestPoint.Text = m_pTranslator.GetTranslation(nameof(ccsLabelHighestPoint), ccsLabelHighestPoint.Text);
                ccsLabelMHighestPoint.Text = m_pTranslator.GetTranslation(nameof(ccsLabelMHighestPoint), ccsLabelMHighestPoint.Text);
                ccsGroupBoxNorm.Text = m_pTranslator.GetTranslation(nameof(ccsGroupBoxNorm), ccsGroupBoxNorm.Text);
                this.ResumeLayout();
            }
        }

        public unsafe void ApplyDisplay(DisplayType displayType)
        {
            _displayType = displayType;
            // Row pitch is measured from the designer positions. Labels 49-22, text boxes 46-19
            // and unit labels 48-21 each give 27, so rowSpacing is 27, and the largest of the
            // three wins if they ever differ.
            int labelSpacing = ccsLabelHeight.Location.Y - ccsLabelWidth.Location.Y;
            int textBoxSpacing = CcsNumericTextBoxHeight.Location.Y - CcsNumericTextBoxWidth.Location.Y;
            int unitLabelSpacing = ccsLabelMHeight.Location.Y - ccsLabelMWidth.Location.Y;
            int rowSpacing = Math.Max(Math.Max(labelSpacing, textBoxSpacing), unitLabelSpacing);
            switch (displayType)
            {
                case DisplayType.Inertie_Window:
                    // The guard stops a repeated call from adding comboItemInFill twice.
                    if (!ccsComboBoxCPE.Items.Contains(comboItemInFill))
                        ccsComboBoxCPE.Items.Add(comboItemInFill);
                    ccsComboBoxCPE.SelectedItem = comboItemInFill;
                    ccsGroupBoxV2CpeSettings.Hide();
                    ccsComboBoxInternalPressure.SelectedItem = comboItemCpi0;
                    ccsGroupBoxV2InternalPressureCoef.Hide();
                    ccsComboBoxCountries.Items.Add(comboItemFrance_FD_DTU_365_P3_2010_10);
                    break;
                case DisplayType.Inertie_Fasade:
                    ccsComboBoxCPE.SelectedItem = comboItemElev;
                    ccsGroupBoxV2CpeSettings.Hide();
                    ccsComboBoxInternalPressure.SelectedItem = comboItemCpi0;
                    ccsGroupBoxV2InternalPressureCoef.Hide();
                    ccsGroupBoxDraw.Hide();
                    break;
                case DisplayType.Inertie_Roof:
                    ccsComboBoxCPE.SelectedItem = comboItemElev;
                    ccsGroupBoxV2CpeSettings.Hide();
                    ccsComboBoxInternalPressure.SelectedItem = comboItemCpi0;
                    ccsGroupBoxV2InternalPressureCoef.Hide();
                    // For the roof display the width, height and depth rows are hidden. The depth
                    // row is then moved one pitch above the width row, to text box Y 19-27=-8, so
                    // the rows chained after it below start at the width row's position.
                    CcsNumericTextBoxDepth.Hide();
                    CcsNumericTextBoxHeight.Hide();
                    CcsNumericTextBoxWidth.Hide();
                    ccsLabelMDepth.Hide();
                    ccsLabelMHeight.Hide();
                    ccsLabelMWidth.Hide();
                    ccsLabelDepth.Hide();
                    ccsLabelHeight.Hide();
                    ccsLabelWidth.Hide();
                    CcsNumericTextBoxDepth.Location = new Point(CcsNumericTextBoxWidth.Location.X, CcsNumericTextBoxWidth.Location.Y - textBoxSpacing);
                    ccsLabelDepth.Location = new Point(ccsLabelWidth.Location.X, ccsLabelWidth.Location.Y - labelSpacing);
                    ccsLabelMDepth.Location = new Point(ccsLabelMWidth.Location.X, ccsLabelMWidth.Location.Y - unitLabelSpacing);
                    // Three rows are removed from the group: 132-81 gives 51 pixels before the
                    // two-row growth added further down.
                    ccsGroupBoxProperties.Size = new Size(ccsGroupBoxProperties.Size.Width, ccsGroupBoxProperties.Size.Height - rowSpacing * 3);
                    ccsGroupBoxDraw.Hide();
                    break;
                // The Syrotec displays keep the designer layout and create no native view here.
                case DisplayType.Inertie_Syrotec:
                case DisplayType.Inertie_Syrotec_Wind_Snow:
                    GC.KeepAlive(this);
                    return;
            }
            if (displayType == DisplayType.Inertie_Window)
                ccsComboBoxCountries.SelectedItem = comboItemFrance_FD_DTU_365_P3_2010_10;
            else
                ccsComboBoxCountries.SelectedItem = comboItemFrance;
            // Every display other than Syrotec forces France and locks the country list.
            m_iCountryId = WindLoadCountry.eLoiOperationnelleFrance;
            ccsComboBoxCountries.Enabled = false;
            // The highest-point row is placed one pitch below the depth row, at label Y 76+27=103
            // with the designer layout, and the altitude row and the range label follow one pitch
            // apart. For the roof display the chain starts from the moved depth row, so the
            // highest point lands on the old width row.
            ccsLabelHighestPoint.Location = new Point(ccsLabelDepth.Location.X, ccsLabelDepth.Location.Y + labelSpacing);
            CcsNumericTextBoxHighestPoint.Location = new Point(CcsNumericTextBoxDepth.Location.X, CcsNumericTextBoxDepth.Location.Y + textBoxSpacing);
            ccsLabelMHighestPoint.Location = new Point(ccsLabelMDepth.Location.X, ccsLabelMDepth.Location.Y + unitLabelSpacing);
            ccsLabelHighestPoint.Show();
            CcsNumericTextBoxHighestPoint.Show();
            ccsLabelMHighestPoint.Show();
            ccsLabelAltitude.Location = new Point(ccsLabelHighestPoint.Location.X, ccsLabelHighestPoint.Location.Y + labelSpacing);
            CcsNumericTextBoxAltitude.Location = new Point(CcsNumericTextBoxHighestPoint.Location.X, CcsNumericTextBoxHighestPoint.Location.Y + textBoxSpacing);
            ccsLabelMAltitude.Location = new Point(ccsLabelMHighestPoint.Location.X, ccsLabelMHighestPoint.Location.Y + unitLabelSpacing);
            ccsLabelAltitudeMinMax.Location = new Point(ccsLabelAltitude.Location.X, ccsLabelAltitude.Location.Y + labelSpacing);
            ccsLabelAltitudeMinMax.Show();
            // Two added rows give 54 pixels. The properties group grows from 132 to 186 and the
            // draw group moves down from 200 to 254 so the two do not overlap.
            int extraHeight = rowSpacing * 2;
            ccsGroupBoxProperties.Size = new Size(ccsGroupBoxProperties.Width, ccsGroupBoxProperties.Height + extraHeight);
            ccsGroupBoxDraw.Location = new Point(ccsGroupBoxDraw.Location.X, ccsGroupBoxDraw.Location.Y + extraHeight);
            // Any existing provider is deleted before a new one is created, so repeated calls
            // leave only one native provider.
            H_IModuleProvider* moduleProviderPtr = m_pModuleProvider;
            if (moduleProviderPtr != null)
                NativeModule.Delete(moduleProviderPtr, 8ul);
            H_IModuleProvider* pModuleProvider = NativeModule.CreatePanelSettingsProvider(m_pFactory, WindLoadCountry.eLoiOperationnelleFrance);
            m_pModuleProvider = pModuleProvider;
            HN_IView pView = NativeModule.ProvideView(m_viewFactory, pModuleProvider);
            m_pView = pView;
            // Layout stays suspended while the property and department events are hooked, the norm
            // combo is handed to the view and PaintProperties places the view.
            pView.SuspendLayout();
            m_pView.PropertyChanged += new CountryControlEventHandler(onPropertyChanged);
            m_pView.DepartmentChangedEvent += new HN_IView.DepartmentChanged(OnDepartmentChangedEvent);
            m_pView.SetNormComboBox(ccsComboBoxNorms);
            PaintProperties();
            m_pView.ResumeLayout();
            // Before Load this changes nothing, because _translationsLoaded is still false; the
            // Load handler translates everything afterwards.
            Translate();
        }

        private void onPropertyChanged(object sender, CountryControlEventArgs me)
        {
            // The country ids 1, 6 and 3 are used here as they stand. For id 1 with AdditionalData
            // 1, a height above 25 is capped, so 30 becomes 25.
            int countryId = me.CountryId;
            if (countryId == 1)
            {
                if (me.AdditionalData == 1 && CcsNumericTextBoxHeight.GetNumericValue() > 25.0)
                    CcsNumericTextBoxHeight.SetNumericValue(25);
            }
            else if (countryId == 6)
                ValidateSwizz();
            else if (countryId == 3)
                ValidateSpain();
        }

        /// <summary>
        /// Designer-style setup. Layout is suspended, every control's properties and its parent are
        /// set, and layout is resumed at the end. The radio buttons, the Cpi combo and button, the
        /// country combo, the dimension text boxes' TextChanged and KeyUp, the altitude Validated
        /// event and Load are wired here. The highest-point row and the range label start hidden
        /// with no location, and ApplyDisplay positions and shows them. The three error providers
        /// and the tooltip belong to components, which DisposeManagedResources disposes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DLG_WindModuleConfig));
            this.ccsPanelTop = new Panel();
            this.ccsLabelCalculationMethod = new Label();
            this.ccsRadioButtonManual = new RadioButton();
            this.ccsRadioButtonAutomatic = new RadioButton();
            this.panelMain = new Panel();
            this.ccsPanelRight = new Panel();
            this.ccsPanelLeft = new Panel();
            this.ccsGroupBoxV2CpeSettings = new GroupBox();
            this.ccsComboBoxCPE = new CcsComboBox();
            this.comboItemCP1 = new DevComponents.Editors.ComboItem();
            this.comboItemElev = new DevComponents.Editors.ComboItem();
            this.comboItemInFill = new DevComponents.Editors.ComboItem();
            this.comboItemProf = new DevComponents.Editors.ComboItem();
            this.ccsGroupBoxV2InternalPressureCoef = new GroupBox();
            this.ccsComboBoxInternalPressure = new CcsComboBox();
            this.comboItemCpi0 = new DevComponents.Editors.ComboItem();
            this.comboItemManually = new DevComponents.Editors.ComboItem();
            this.comboItemAutomatically = new DevComponents.Editors.ComboItem();
            this.ccsButtonCpi = new Button();
            this.ccsGroupBoxCountry = new GroupBox();
            this.ccsGroupBoxNorm = new GroupBox();
            this.ccsComboBoxCountries = new CcsComboBox();
            this.ccsComboBoxNorms = new CcsComboBox();
            this.comboItemAustria = new DevComponents.Editors.ComboItem();
            this.comboItemBelgium = new DevComponents.Editors.ComboItem();
            this.comboItemCzech = new DevComponents.Editors.ComboItem();
            this.comboItemDenmark = new DevComponents.Editors.ComboItem();
            this.comboItemFrance = new DevComponents.Editors.ComboItem();
            this.comboItemFrance_FD_DTU_365_P3_2010_10 = new DevComponents.Editors.ComboItem();
            this.comboItemGermanDin = new DevComponents.Editors.ComboItem();
            this.comboItemHungary = new DevComponents.Editors.ComboItem();
            this.comboItemNetherlands = new DevComponents.Editors.ComboItem();
            this.comboItemNorway = new DevComponents.Editors.ComboItem();
            this.comboItemPortugal = new DevComponents.Editors.ComboItem();
            this.comboItemRomania = new DevComponents.Editors.ComboItem();
            this.comboItemItaly = new DevComponents.Editors.ComboItem();
            this.comboItemSlovenia = new DevComponents.Editors.ComboItem();
            this.comboItemSpain = new DevComponents.Editors.ComboItem();
            this.comboItemSweden = new DevComponents.Editors.ComboItem();
            this.comboItemSwitzerland = new DevComponents.Editors.ComboItem();
            this.comboItemUK = new DevComponents.Editors.ComboItem();
            this.comboItemFinland = new DevComponents.Editors.ComboItem();
            this.ccsGroupBoxDraw = new GroupBox();
            this.ccsGroupBoxProperties = new GroupBox();
            this.ccsLabelMDepth = new Label();
            this.CcsNumericTextBoxAltitude = new CcsNumericTextBox();
            this.ccsLabelAltitudeMinMax = new Label();
            this.CcsNumericTextBoxHighestPoint = new CcsNumericTextBox();
            this.CcsNumericTextBoxDepth = new CcsNumericTextBox();
            this.CcsNumericTextBoxHeight = new CcsNumericTextBox();
            this.CcsNumericTextBoxWidth = new CcsNumericTextBox();
            this.ccsLabelMAltitude = new Label();
            this.ccsLabelMHeight = new Label();
            this.ccsLabelMHighestPoint = new Label();
            this.ccsLabelMWidth = new Label();
            this.ccsLabelAltitude = new Label();
            this.ccsLabelDepth = new Label();
            this.ccsLabelHighestPoint = new Label();
            this.ccsLabelHeight = new Label();
            this.ccsLabelWidth = new Label();
            this.comboItemGermanEc = new DevComponents.Editors.ComboItem();
            this.errorProviderW = new ErrorProvider(this.components);
            this.errorProviderH = new ErrorProvider(this.components);
            this.errorProviderD = new ErrorProvider(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.ccsPanelTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.ccsPanelLeft.SuspendLayout();
            this.ccsGroupBoxV2CpeSettings.SuspendLayout();
            this.ccsGroupBoxV2InternalPressureCoef.SuspendLayout();
            this.ccsGroupBoxCountry.SuspendLayout();
            this.ccsGroupBoxNorm.SuspendLayout();
            this.ccsGroupBoxProperties.SuspendLayout();
            ((ISupportInitialize)this.errorProviderW).BeginInit();
            ((ISupportInitialize)this.errorProviderH).BeginInit();
            ((ISupportInitialize)this.errorProviderD).BeginInit();
            this.SuspendLayout();
            this.ccsPanelTop.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.ccsPanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ccsPanelTop.Controls.Add((Control)this.ccsLabelCalculationMethod);
            this.ccsPanelTop.Controls.Add((Control)this.ccsRadioButtonManual);
            this.ccsPanelTop.Controls.Add((Control)this.ccsRadioButtonAutomatic);
            this.ccsPanelTop.Location = new Point(0, 0);
            this.ccsPanelTop.Name = "ccsPanelTop";
            this.ccsPanelTop.Size = new Size(667, 30);
            this.ccsPanelTop.TabIndex = 77;
            this.ccsLabelCalculationMethod.AutoSize = true;
            this.ccsLabelCalculationMethod.BackColor = Color.Transparent;
            this.ccsLabelCalculationMethod.ForeColor = SystemColors.WindowText;
            this.ccsLabelCalculationMethod.Location = new Point(16, 7);
            this.ccsLabelCalculationMethod.MinimumSize = new Size(0, 15);
            this.ccsLabelCalculationMethod.Name = "ccsLabelCalculationMethod";
            this.ccsLabelCalculationMethod.Size = new Size(113, 15);
            this.ccsLabelCalculationMethod.TabIndex = 83;
            this.ccsLabelCalculationMethod.Text = "__Calculation Method:";
            this.ccsRadioButtonManual.AutoSize = true;
            this.ccsRadioButtonManual.BackColor = Color.Transparent;
            this.ccsRadioButtonManual.Location = new Point(446, 5);
            this.ccsRadioButtonManual.MinimumSize = new Size(0, 15);
            this.ccsRadioButtonManual.Name = "ccsRadioButtonManual";
            this.ccsRadioButtonManual.Size = new Size(98, 17);
            this.ccsRadioButtonManual.TabIndex = 82;
            this.ccsRadioButtonManual.Text = "__Manual entry";
            this.ccsRadioButtonManual.UseVisualStyleBackColor = false;
            this.ccsRadioButtonManual.CheckedChanged += new EventHandler(this.ccsRadioButtonManual_CheckedChanged);
            this.ccsRadioButtonAutomatic.AutoSize = true;
            this.ccsRadioButtonAutomatic.BackColor = Color.Transparent;
            this.ccsRadioButtonAutomatic.Checked = true;
            this.ccsRadioButtonAutomatic.Location = new Point(146, 5);
            this.ccsRadioButtonAutomatic.MinimumSize = new Size(0, 15);
            this.ccsRadioButtonAutomatic.Name = "ccsRadioButtonAutomatic";
            this.ccsRadioButtonAutomatic.Size = new Size(289, 17);
            this.ccsRadioButtonAutomatic.TabIndex = 81;
            this.ccsRadioButtonAutomatic.TabStop = true;
            this.ccsRadioButtonAutomatic.Text = "__Automatic calculation according to national standards";
            this.ccsRadioButtonAutomatic.UseVisualStyleBackColor = false;
            this.ccsRadioButtonAutomatic.CheckedChanged += new EventHandler(this.ccsRadioButtonAutomatic_CheckedChanged);
            this.panelMain.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.panelMain.Controls.Add((Control)this.ccsGroupBoxNorm);
            this.panelMain.Controls.Add((Control)this.ccsPanelRight);
            this.panelMain.Controls.Add((Control)this.ccsPanelLeft);
            this.panelMain.AutoSize = true;
            this.panelMain.Location = new Point(0, 28);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(667, 512);
            this.panelMain.TabIndex = 78;
            this.ccsPanelRight.Anchor = (AnchorStyles.Left | AnchorStyles.Top);
            this.ccsPanelRight.AutoSize = true;
            this.ccsPanelRight.Location = new Point(250, 61);
            this.ccsPanelRight.Margin = new Padding(0);
            this.ccsPanelRight.Name = "ccsPanelRight";
            this.ccsPanelRight.Size = new Size(417, 512);
            this.ccsPanelRight.TabIndex = 106;
            this.ccsPanelLeft.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top);
            this.ccsPanelLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ccsPanelLeft.Controls.Add((Control)this.ccsGroupBoxV2CpeSettings);
            this.ccsPanelLeft.Controls.Add((Control)this.ccsGroupBoxV2InternalPressureCoef);
            this.ccsPanelLeft.Controls.Add((Control)this.ccsGroupBoxCountry);
            this.ccsPanelLeft.Controls.Add((Control)this.ccsGroupBoxDraw);
            this.ccsPanelLeft.Controls.Add((Control)this.ccsGroupBoxProperties);
            this.ccsPanelLeft.Location = new Point(0, 0);
            this.ccsPanelLeft.Margin = new Padding(0);
            this.ccsPanelLeft.Name = "ccsPanelLeft";
            this.ccsPanelLeft.Size = new Size(249, 512);
            this.ccsPanelLeft.TabIndex = 80;
            this.ccsGroupBoxV2CpeSettings.Controls.Add((Control)this.ccsComboBoxCPE);
            this.ccsGroupBoxV2CpeSettings.Location = new Point(11, 392);
            this.ccsGroupBoxV2CpeSettings.Margin = new Padding(0);
            this.ccsGroupBoxV2CpeSettings.Name = "ccsGroupBoxV2CpeSettings";
            this.ccsGroupBoxV2CpeSettings.Size = new Size(233, 49);
            this.ccsGroupBoxV2CpeSettings.TabIndex = 104;
            this.ccsGroupBoxV2CpeSettings.TabStop = false;
            this.ccsGroupBoxV2CpeSettings.Text = "__Cpe Settings";
            this.ccsComboBoxCPE.AutoSizeDropDown = true;
            this.ccsComboBoxCPE.DisabledBackColor = SystemColors.Window;
            this.ccsComboBoxCPE.DisabledForeColor = SystemColors.WindowText;
            this.ccsComboBoxCPE.DisplayMember = "Text";
            this.ccsComboBoxCPE.DrawMode = DrawMode.OwnerDrawFixed;
            this.ccsComboBoxCPE.DropDownHeight = 200;
            this.ccsComboBoxCPE.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccsComboBoxCPE.FlatStyle = FlatStyle.Popup;
            this.ccsComboBoxCPE.FocusHighlightColor = Color.FromArgb(163, 176, 190);
            this.ccsComboBoxCPE.FormattingEnabled = true;
            this.ccsComboBoxCPE.IntegralHeight = false;
            this.ccsComboBoxCPE.IsStandalone = false;
            this.ccsComboBoxCPE.ItemHeight = 14;
            this.ccsComboBoxCPE.Items.AddRange(new object[2]
            {
        (object) this.comboItemCP1,
        (object) this.comboItemElev
            });
            this.ccsComboBoxCPE.Location = new Point(7, 20);
            this.ccsComboBoxCPE.MaxDropDownItems = 60;
            this.ccsComboBoxCPE.Name = "ccsComboBoxCPE";
            this.ccsComboBoxCPE.Size = new Size(215, 20);
            this.ccsComboBoxCPE.TabIndex = 0;
            this.comboItemCP1.Text = "__Cpe1.0 (small elements Area <= 1m2)";
            this.comboItemElev.Text = "__CpeElevation (Area elevation zone)";
            this.comboItemInFill.Text = "__CpeInfill (Infill loaded Area applied to Profiles)";
            this.comboItemProf.Text = "__CpeProfiles (Profile loaded Area)";
            this.ccsGroupBoxV2InternalPressureCoef.Controls.Add((Control)this.ccsComboBoxInternalPressure);
            this.ccsGroupBoxV2InternalPressureCoef.Controls.Add((Control)this.ccsButtonCpi);
            this.ccsGroupBoxV2InternalPressureCoef.Location = new Point(11, 447);
            this.ccsGroupBoxV2InternalPressureCoef.Margin = new Padding(0);
            this.ccsGroupBoxV2InternalPressureCoef.Name = "ccsGroupBoxV2InternalPressureCoef";
            this.ccsGroupBoxV2InternalPressureCoef.Size = new Size(233, 48);
            this.ccsGroupBoxV2InternalPressureCoef.TabIndex = 103;
            this.ccsGroupBoxV2InternalPressureCoef.TabStop = false;
            this.ccsGroupBoxV2InternalPressureCoef.Text = "__Internal pressure coefficient Cpi";
            this.ccsComboBoxInternalPressure.AutoSizeDropDown = true;
            this.ccsComboBoxInternalPressure.DisabledBackColor = SystemColors.Window;
            this.ccsComboBoxInternalPressure.DisabledForeColor = SystemColors.WindowText;
            this.ccsComboBoxInternalPressure.DisplayMember = "Text";
            this.ccsComboBoxInternalPressure.DrawMode = DrawMode.OwnerDrawFixed;
            this.ccsComboBoxInternalPressure.DropDownHeight = 200;
            this.ccsComboBoxInternalPressure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccsComboBoxInternalPressure.FlatStyle = FlatStyle.Popup;
            this.ccsComboBoxInternalPressure.FocusHighlightColor = Color.FromArgb(163, 176, 190);
            this.ccsComboBoxInternalPressure.FormattingEnabled = true;
            this.ccsComboBoxInternalPressure.IntegralHeight = false;
            this.ccsComboBoxInternalPressure.IsStandalone = false;
            this.ccsComboBoxInternalPressure.ItemHeight = 14;
            this.ccsComboBoxInternalPressure.Items.AddRange(new object[3]
            {
        (object) this.comboItemCpi0,
        (object) this.comboItemManually,
        (object) this.comboItemAutomatically
            });
            this.ccsComboBoxInternalPressure.Location = new Point(7, 19);
            this.ccsComboBoxInternalPressure.MaxDropDownItems = 60;
            this.ccsComboBoxInternalPressure.Name = "ccsComboBoxInternalPressure";
            this.ccsComboBoxInternalPressure.Size = new Size(190, 20);
            this.ccsComboBoxInternalPressure.TabIndex = 5;
            this.ccsComboBoxInternalPressure.SelectedIndexChanged += new EventHandler(this.ccsComboBoxInternalPressure_SelectedValueChanged);
            this.comboItemCpi0.Text = "__Closed Structure (Cpi=0)";
            this.comboItemManually.Text = "__Manually";
            this.comboItemAutomatically.Text = "__Automatically";
            this.ccsButtonCpi.AccessibleRole = AccessibleRole.PushButton;
            this.ccsButtonCpi.BackColor = Color.Transparent;
            this.ccsButtonCpi.Image = (Image)componentResourceManager.GetObject("ccsButtonCpi.Image");
            this.ccsButtonCpi.Location = new Point(204, 19);
            this.ccsButtonCpi.MinimumSize = new Size(0, 20);
            this.ccsButtonCpi.Name = "ccsButtonCpi";
            this.ccsButtonCpi.Size = new Size(20, 20);
            this.ccsButtonCpi.TabIndex = 4;
            this.ccsButtonCpi.Text = " ";
            this.ccsButtonCpi.UseVisualStyleBackColor = false;
            this.ccsButtonCpi.Click += new EventHandler(this.ccsButtonCpi_Click);
            this.ccsGroupBoxCountry.Controls.Add((Control)this.ccsComboBoxCountries);
            this.ccsGroupBoxCountry.Location = new Point(11, 4);
            this.ccsGroupBoxCountry.Margin = new Padding(0);
            this.ccsGroupBoxCountry.Name = "ccsGroupBoxCountry";
            this.ccsGroupBoxCountry.Size = new Size(233, 54);
            this.ccsGroupBoxCountry.TabIndex = 98;
            this.ccsGroupBoxCountry.TabStop = false;
            this.ccsGroupBoxCountry.Text = "__Country";
            this.ccsGroupBoxNorm.Controls.Add((Control)this.ccsComboBoxNorms);
            this.ccsGroupBoxNorm.Location = new Point(254, 4);
            this.ccsGroupBoxNorm.Margin = new Padding(0);
            this.ccsGroupBoxNorm.Name = "ccsGroupBoxNorm";
            this.ccsGroupBoxNorm.Size = new Size(417, 54);
            this.ccsGroupBoxNorm.TabIndex = 98;
            this.ccsGroupBoxNorm.TabStop = false;
            this.ccsGroupBoxNorm.Text = "__Norm";
            this.ccsComboBoxCountries.AccessibleRole = AccessibleRole.PushButton;
            this.ccsComboBoxCountries.AutoSizeDropDown = true;
            this.ccsComboBoxCountries.DisabledBackColor = SystemColors.Window;
            this.ccsComboBoxCountries.DisabledForeColor = SystemColors.WindowText;
            this.ccsComboBoxCountries.DisplayMember = "Text";
            this.ccsComboBoxCountries.DrawMode = DrawMode.OwnerDrawFixed;
            this.ccsComboBoxCountries.DropDownHeight = 200;
            this.ccsComboBoxCountries.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccsComboBoxCountries.FlatStyle = FlatStyle.Popup;
            this.ccsComboBoxCountries.FocusHighlightColor = SystemColors.Window;
            this.ccsComboBoxCountries.ForeColor = SystemColors.WindowText;
            this.ccsComboBoxCountries.FormattingEnabled = true;
            this.ccsComboBoxCountries.IntegralHeight = false;
            this.ccsComboBoxCountries.IsStandalone = false;
            this.ccsComboBoxCountries.ItemHeight = 14;
            this.ccsComboBoxCountries.Items.AddRange(new object[18]
            {
        (object) this.comboItemAustria,
        (object) this.comboItemBelgium,
        (object) this.comboItemCzech,
        (object) this.comboItemDenmark,
        (object) this.comboItemFrance,
        (object) this.comboItemGermanDin,
        (object) this.comboItemHungary,
        (object) this.comboItemNetherlands,
        (object) this.comboItemNorway,
        (object) this.comboItemPortugal,
        (object) this.comboItemRomania,
        (object) this.comboItemSlovenia,
        (object) this.comboItemSpain,
        (object) this.comboItemSweden,
        (object) this.comboItemSwitzerland,
        (object) this.comboItemUK,
        (object) this.comboItemFinland,
        (object) this.comboItemItaly
            });
            this.ccsComboBoxCountries.Location = new Point(7, 22);
            this.ccsComboBoxCountries.MaxDropDownItems = 60;
            this.ccsComboBoxCountries.Name = "ccsComboBoxCountries";
            this.ccsComboBoxCountries.Size = new Size(215, 20);
            this.ccsComboBoxCountries.TabIndex = 79;
            this.ccsComboBoxCountries.SelectedIndexChanged += new EventHandler(this.ccsComboBoxCountries_SelectedIndexChanged);
            this.ccsComboBoxNorms.AccessibleRole = AccessibleRole.PushButton;
            this.ccsComboBoxNorms.AutoSizeDropDown = true;
            this.ccsComboBoxNorms.DisabledBackColor = SystemColors.Window;
            this.ccsComboBoxNorms.DisabledForeColor = SystemColors.WindowText;
            this.ccsComboBoxNorms.DisplayMember = "Text";
            this.ccsComboBoxNorms.DrawMode = DrawMode.OwnerDrawFixed;
            this.ccsComboBoxNorms.DropDownHeight = 200;
            this.ccsComboBoxNorms.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccsComboBoxNorms.FlatStyle = FlatStyle.Popup;
            this.ccsComboBoxNorms.FocusHighlightColor = SystemColors.Window;
            this.ccsComboBoxNorms.ForeColor = SystemColors.WindowText;
            this.ccsComboBoxNorms.FormattingEnabled = true;
            this.ccsComboBoxNorms.IntegralHeight = false;
            this.ccsComboBoxNorms.IsStandalone = false;
            this.ccsComboBoxNorms.ItemHeight = 14;
            this.ccsComboBoxNorms.Location = new Point(7, 22);
            this.ccsComboBoxNorms.MaxDropDownItems = 60;
            this.ccsComboBoxNorms.Name = "ccsComboBoxNorms";
            this.ccsComboBoxNorms.Size = new Size(400, 20);
            this.ccsComboBoxNorms.TabIndex = 80;
            this.comboItemAustria.Text = "__Austria";
            this.comboItemBelgium.Text = "__Belgium";
            this.comboItemCzech.Text = "__Czech";
            this.comboItemDenmark.Text = "__Denmark";
            this.comboItemFrance.Text = "__France";
            this.comboItemFrance_FD_DTU_365_P3_2010_10.Text = "__France (FD DTU 36.5 P3:2010-10)";
            this.comboItemGermanDin.Text = "__Germany (DIN 1055-4:2005-03)";
            this.comboItemHungary.Text = "__Hungary";
            this.comboItemNetherlands.Text = "__Netherlands";
            this.comboItemNorway.Text = "__Norway";
            this.comboItemPortugal.Text = "__Portugal";
            this.comboItemRomania.Text = "__Romania";
            this.comboItemItaly.Text = "__Italy";
            this.comboItemSlovenia.Text = "__Slovenia";
            this.comboItemSpain.Text = "__Spain [DB SE-AE]";
            this.comboItemSweden.Text = "__Sweden";
            this.comboItemSwitzerland.Text = "__Switzerland";
            this.comboItemUK.Text = "__United Kingdom";
            this.comboItemFinland.Text = "__Finland";
            this.ccsGroupBoxDraw.Location = new Point(11, 200);
            this.ccsGroupBoxDraw.Margin = new Padding(6);
            this.ccsGroupBoxDraw.Name = "ccsGroupBoxDraw";
            this.ccsGroupBoxDraw.Size = new Size(233, 187);
            this.ccsGroupBoxDraw.TabIndex = 100;
            this.ccsGroupBoxDraw.TabStop = false;
            this.ccsGroupBoxDraw.Text = "__Building Draw";
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelMDepth);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.CcsNumericTextBoxAltitude);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelAltitudeMinMax);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.CcsNumericTextBoxHighestPoint);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.CcsNumericTextBoxDepth);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.CcsNumericTextBoxHeight);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.CcsNumericTextBoxWidth);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelMAltitude);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelMHeight);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelMHighestPoint);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelMWidth);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelAltitude);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelDepth);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelHighestPoint);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelHeight);
            this.ccsGroupBoxProperties.Controls.Add((Control)this.ccsLabelWidth);
            this.ccsGroupBoxProperties.Location = new Point(11, 63);
            this.ccsGroupBoxProperties.Name = "ccsGroupBoxProperties";
            this.ccsGroupBoxProperties.Size = new Size(233, 132);
            this.ccsGroupBoxProperties.TabIndex = 99;
            this.ccsGroupBoxProperties.TabStop = false;
            this.ccsGroupBoxProperties.Text = "__Building Properties";
            this.ccsLabelMDepth.AutoSize = true;
            this.ccsLabelMDepth.BackColor = SystemColors.Window;
            this.ccsLabelMDepth.ForeColor = SystemColors.WindowText;
            this.ccsLabelMDepth.Location = new Point(182, 75);
            this.ccsLabelMDepth.MinimumSize = new Size(0, 15);
            this.ccsLabelMDepth.Name = "ccsLabelMDepth";
            this.ccsLabelMDepth.Size = new Size(30, 15);
            this.ccsLabelMDepth.TabIndex = 103;
            this.ccsLabelMDepth.Text = "__m:";
            ((TextBoxBase)this.CcsNumericTextBoxAltitude).BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxAltitude).Border.BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxAltitude).Border.BorderColor = SystemColors.ButtonShadow;
            ((TextBoxX)this.CcsNumericTextBoxAltitude).Border.Class = "TextBoxBorder";
            ((TextBoxBase)this.CcsNumericTextBoxAltitude).ForeColor = SystemColors.WindowText;
            this.CcsNumericTextBoxAltitude.Location = new Point(124, 100);
            this.CcsNumericTextBoxAltitude.Maximum = 0.0;
            this.CcsNumericTextBoxAltitude.Minimum = 0.0;
            this.CcsNumericTextBoxAltitude.MinimumSize = new Size(0, 20);
            this.CcsNumericTextBoxAltitude.Multiple = 0.0;
            this.CcsNumericTextBoxAltitude.Name = "CcsNumericTextBoxAltitude";
            this.CcsNumericTextBoxAltitude.Size = new Size(52, 20);
            this.CcsNumericTextBoxAltitude.TabIndex = 102;
            this.CcsNumericTextBoxAltitude.Text = "0";
            this.CcsNumericTextBoxAltitude.WordWrap = false;
            this.CcsNumericTextBoxAltitude.Validated += new EventHandler(this.CcsNumericTextBoxAltitude_Validated);
            ((TextBoxBase)this.CcsNumericTextBoxHighestPoint).BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxHighestPoint).Border.BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxHighestPoint).Border.BorderColor = SystemColors.ButtonShadow;
            ((TextBoxX)this.CcsNumericTextBoxHighestPoint).Border.Class = "TextBoxBorder";
            ((TextBoxBase)this.CcsNumericTextBoxHighestPoint).ForeColor = SystemColors.WindowText;
            this.CcsNumericTextBoxHighestPoint.Maximum = 0.0;
            this.CcsNumericTextBoxHighestPoint.Minimum = 0.0;
            this.CcsNumericTextBoxHighestPoint.MinimumSize = new Size(0, 20);
            this.CcsNumericTextBoxHighestPoint.Multiple = 0.0;
            this.CcsNumericTextBoxHighestPoint.Name = "CcsNumericTextBoxHighestPoint";
            this.CcsNumericTextBoxHighestPoint.Size = new Size(52, 20);
            this.CcsNumericTextBoxHighestPoint.TabIndex = 102;
            this.CcsNumericTextBoxHighestPoint.Text = "0";
            this.CcsNumericTextBoxHighestPoint.WordWrap = false;
            this.CcsNumericTextBoxHighestPoint.Hide();
            ((TextBoxBase)this.CcsNumericTextBoxDepth).BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxDepth).Border.BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxDepth).Border.BorderColor = SystemColors.ButtonShadow;
            ((TextBoxX)this.CcsNumericTextBoxDepth).Border.Class = "TextBoxBorder";
            ((TextBoxBase)this.CcsNumericTextBoxDepth).ForeColor = SystemColors.WindowText;
            this.CcsNumericTextBoxDepth.Location = new Point(124, 73);
            this.CcsNumericTextBoxDepth.Maximum = 0.0;
            this.CcsNumericTextBoxDepth.Minimum = 0.0;
            this.CcsNumericTextBoxDepth.MinimumSize = new Size(0, 20);
            this.CcsNumericTextBoxDepth.Multiple = 0.0;
            this.CcsNumericTextBoxDepth.Name = "CcsNumericTextBoxDepth";
            this.CcsNumericTextBoxDepth.Size = new Size(52, 20);
            this.CcsNumericTextBoxDepth.TabIndex = 101;
            this.CcsNumericTextBoxDepth.Text = "0";
            this.CcsNumericTextBoxDepth.WordWrap = false;
            this.CcsNumericTextBoxDepth.TextChanged += new EventHandler(this.CcsNumericTextBoxDepth_TextChanged);
            this.CcsNumericTextBoxDepth.KeyUp += new KeyEventHandler(this.CcsNumericTextBoxDepth_KeyUp);
            ((TextBoxBase)this.CcsNumericTextBoxHeight).BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxHeight).Border.BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxHeight).Border.BorderColor = SystemColors.ButtonShadow;
            ((TextBoxX)this.CcsNumericTextBoxHeight).Border.Class = "TextBoxBorder";
            ((TextBoxBase)this.CcsNumericTextBoxHeight).ForeColor = SystemColors.WindowText;
            this.CcsNumericTextBoxHeight.Location = new Point(124, 46);
            this.CcsNumericTextBoxHeight.Maximum = 0.0;
            this.CcsNumericTextBoxHeight.Minimum = 0.0;
            this.CcsNumericTextBoxHeight.MinimumSize = new Size(0, 20);
            this.CcsNumericTextBoxHeight.Multiple = 0.0;
            this.CcsNumericTextBoxHeight.Name = "CcsNumericTextBoxHeight";
            this.CcsNumericTextBoxHeight.Size = new Size(52, 20);
            this.CcsNumericTextBoxHeight.TabIndex = 100;
            this.CcsNumericTextBoxHeight.Text = "0";
            this.CcsNumericTextBoxHeight.WordWrap = false;
            this.CcsNumericTextBoxHeight.TextChanged += new EventHandler(this.CcsNumericTextBoxHeight_TextChanged);
            this.CcsNumericTextBoxHeight.KeyUp += new KeyEventHandler(this.CcsNumericTextBoxHeight_KeyUp);
            ((TextBoxBase)this.CcsNumericTextBoxWidth).BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxWidth).Border.BackColor = SystemColors.Window;
            ((TextBoxX)this.CcsNumericTextBoxWidth).Border.BorderColor = SystemColors.ButtonShadow;
            ((TextBoxX)this.CcsNumericTextBoxWidth).Border.Class = "TextBoxBorder";
            ((TextBoxBase)this.CcsNumericTextBoxWidth).ForeColor = SystemColors.WindowText;
            this.CcsNumericTextBoxWidth.Location = new Point(124, 19);
            this.CcsNumericTextBoxWidth.Maximum = 0.0;
            this.CcsNumericTextBoxWidth.Minimum = 0.0;
            this.CcsNumericTextBoxWidth.MinimumSize = new Size(0, 20);
            this.CcsNumericTextBoxWidth.Multiple = 0.0;
            this.CcsNumericTextBoxWidth.Name = "CcsNumericTextBoxWidth";
            this.CcsNumericTextBoxWidth.Size = new Size(52, 20);
            this.CcsNumericTextBoxWidth.TabIndex = 0;
            this.CcsNumericTextBoxWidth.Text = "0";
            this.CcsNumericTextBoxWidth.WordWrap = false;
            this.CcsNumericTextBoxWidth.TextChanged += new EventHandler(this.CcsNumericTextBoxWidth_TextChanged);
            this.CcsNumericTextBoxWidth.KeyUp += new KeyEventHandler(this.CcsNumericTextBoxWidth_KeyUp);
            this.ccsLabelMAltitude.AutoSize = true;
            this.ccsLabelMAltitude.BackColor = SystemColors.Window;
            this.ccsLabelMAltitude.ForeColor = SystemColors.WindowText;
            this.ccsLabelMAltitude.Location = new Point(182, 102);
            this.ccsLabelMAltitude.MinimumSize = new Size(0, 15);
            this.ccsLabelMAltitude.Name = "ccsLabelMAltitude";
            this.ccsLabelMAltitude.Size = new Size(30, 15);
            this.ccsLabelMAltitude.TabIndex = 98;
            this.ccsLabelMAltitude.Text = "__m:";
            this.ccsLabelMHighestPoint.AutoSize = true;
            this.ccsLabelMHighestPoint.BackColor = SystemColors.Window;
            this.ccsLabelMHighestPoint.ForeColor = SystemColors.WindowText;
            this.ccsLabelMHighestPoint.MinimumSize = new Size(0, 15);
            this.ccsLabelMHighestPoint.Name = "ccsLabelMHighestPoint";
            this.ccsLabelMHighestPoint.Size = new Size(30, 15);
            this.ccsLabelMHighestPoint.TabIndex = 98;
            this.ccsLabelMHighestPoint.Text = "__m:";
            this.ccsLabelMHighestPoint.Hide();
            this.ccsLabelMHeight.AutoSize = true;
            this.ccsLabelMHeight.BackColor = SystemColors.Window;
            this.ccsLabelMHeight.ForeColor = SystemColors.WindowText;
            this.ccsLabelMHeight.Location = new Point(182, 48);
            this.ccsLabelMHeight.MinimumSize = new Size(0, 15);
            this.ccsLabelMHeight.Name = "ccsLabelMHeight";
            this.ccsLabelMHeight.Size = new Size(30, 15);
            this.ccsLabelMHeight.TabIndex = 97;
            this.ccsLabelMHeight.Text = "__m:";
            this.ccsLabelMWidth.AutoSize = true;
            this.ccsLabelMWidth.BackColor = SystemColors.Window;
            this.ccsLabelMWidth.ForeColor = SystemColors.WindowText;
            this.ccsLabelMWidth.Location = new Point(182, 21);
            this.ccsLabelMWidth.MinimumSize = new Size(0, 15);
            this.ccsLabelMWidth.Name = "ccsLabelMWidth";
            this.ccsLabelMWidth.Size = new Size(30, 15);
            this.ccsLabelMWidth.TabIndex = 96;
            this.ccsLabelMWidth.Text = "__m:";
            this.ccsLabelAltitude.AutoSize = true;
            this.ccsLabelAltitude.BackColor = SystemColors.Window;
            this.ccsLabelAltitude.ForeColor = SystemColors.WindowText;
            this.ccsLabelAltitude.Location = new Point(7, 103);
            this.ccsLabelAltitude.MinimumSize = new Size(0, 15);
            this.ccsLabelAltitude.Name = "ccsLabelAltitude";
            this.ccsLabelAltitude.Size = new Size(77, 15);
            this.ccsLabelAltitude.TabIndex = 95;
            this.ccsLabelAltitude.Text = "__Site altitude:";
            this.ccsLabelHighestPoint.AutoSize = true;
            this.ccsLabelHighestPoint.BackColor = SystemColors.Window;
            this.ccsLabelHighestPoint.ForeColor = SystemColors.WindowText;
            this.ccsLabelHighestPoint.MinimumSize = new Size(0, 15);
            this.ccsLabelHighestPoint.Name = "ccsLabelHighestPoint";
            this.ccsLabelHighestPoint.Size = new Size(77, 15);
            this.ccsLabelHighestPoint.TabIndex = 95;
            this.ccsLabelHighestPoint.Text = "__Highest Point:";
            this.ccsLabelHighestPoint.Hide();
            this.ccsLabelAltitudeMinMax.AutoSize = true;
            this.ccsLabelAltitudeMinMax.BackColor = SystemColors.Window;
            this.ccsLabelAltitudeMinMax.ForeColor = SystemColors.WindowText;
            this.ccsLabelAltitudeMinMax.MinimumSize = new Size(0, 15);
            this.ccsLabelAltitudeMinMax.Name = "ccsLabelAltitudeMinMax";
            this.ccsLabelAltitudeMinMax.Size = new Size(77, 15);
            this.ccsLabelAltitudeMinMax.TabIndex = 95;
            this.ccsLabelAltitudeMinMax.Text = "__Altitude from 0 to 100000 m";
            this.ccsLabelAltitudeMinMax.Hide();
            this.ccsLabelDepth.AutoSize = true;
            this.ccsLabelDepth.BackColor = SystemColors.Window;
            this.ccsLabelDepth.ForeColor = SystemColors.WindowText;
            this.ccsLabelDepth.Location = new Point(7, 76);
            this.ccsLabelDepth.MinimumSize = new Size(0, 15);
            this.ccsLabelDepth.Name = "ccsLabelDepth";
            this.ccsLabelDepth.Size = new Size(113, 15);
            this.ccsLabelDepth.TabIndex = 94;
            this.ccsLabelDepth.Text = "__Depth of building D:";
            this.ccsLabelHeight.AutoSize = true;
            this.ccsLabelHeight.BackColor = SystemColors.Window;
            this.ccsLabelHeight.ForeColor = SystemColors.WindowText;
            this.ccsLabelHeight.Location = new Point(7, 49);
            this.ccsLabelHeight.MinimumSize = new Size(0, 15);
            this.ccsLabelHeight.Name = "ccsLabelHeight";
            this.ccsLabelHeight.Size = new Size(115, 15);
            this.ccsLabelHeight.TabIndex = 93;
            this.ccsLabelHeight.Text = "__Height of building H:";
            this.ccsLabelWidth.AutoSize = true;
            this.ccsLabelWidth.BackColor = SystemColors.Window;
            this.ccsLabelWidth.ForeColor = SystemColors.WindowText;
            this.ccsLabelWidth.Location = new Point(7, 22);
            this.ccsLabelWidth.MinimumSize = new Size(0, 15);
            this.ccsLabelWidth.Name = "ccsLabelWidth";
            this.ccsLabelWidth.Size = new Size(115, 15);
            this.ccsLabelWidth.TabIndex = 92;
            this.ccsLabelWidth.Text = "__Width of building W:";
            this.comboItemGermanEc.Text = "comboItem1";
            this.errorProviderW.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProviderW.ContainerControl = (ContainerControl)this;
            this.errorProviderH.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProviderH.ContainerControl = (ContainerControl)this;
            this.errorProviderD.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProviderD.ContainerControl = (ContainerControl)this;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Window;
            this.Controls.Add((Control)this.panelMain);
            this.Controls.Add((Control)this.ccsPanelTop);
            this.ForeColor = SystemColors.WindowText;
            this.Name = nameof(DLG_WindModuleConfig);
            this.Size = new Size(667, 542);
            this.Load += new EventHandler(this.DLG_WindModuleConfig_Load);
            this.ccsPanelTop.ResumeLayout(false);
            this.ccsPanelTop.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ccsPanelLeft.ResumeLayout(false);
            this.ccsGroupBoxV2CpeSettings.ResumeLayout(false);
            this.ccsGroupBoxV2InternalPressureCoef.ResumeLayout(false);
            this.ccsGroupBoxCountry.ResumeLayout(false);
            this.ccsGroupBoxNorm.ResumeLayout(false);
            this.ccsGroupBoxProperties.ResumeLayout(false);
            this.ccsGroupBoxProperties.PerformLayout();
            ((ISupportInitialize)this.errorProviderW).EndInit();
            ((ISupportInitialize)this.errorProviderH).EndInit();
            ((ISupportInitialize)this.errorProviderD).EndInit();
            this.ResumeLayout(false);
        }

        private void InitWithoutProperties()
        {
            // Defaults used when no country is selected: the first country, Cpi index 0, the Cpe
            // item at index 1, and a 10 by 20 by 10 building at altitude 0. The preview is also
            // set directly to the same sizes.
            ccsComboBoxCountries.SelectedIndex = 0;
            ccsComboBoxInternalPressure.SelectedIndex = 0;
            ccsComboBoxCPE.SelectedIndex = 1;
            CcsNumericTextBoxWidth.SetNumericValue(10);
            CcsNumericTextBoxHeight.SetNumericValue(20);
            CcsNumericTextBoxDepth.SetNumericValue(10);
            CcsNumericTextBoxAltitude.SetNumericValue(0);
            pictureBoxDraw.SetW(10.0f);
            pictureBoxDraw.SetH(20.0f);
            pictureBoxDraw.SetD(10.0f);
            GC.KeepAlive(this);
        }

        private void TogglePanels()
        {
            // The automatic branch relies on m_manual_dlg already existing, which the Load handler
            // guarantees before it calls this method. Removing a control that is not in the
            // collection has no effect.
            if (ccsRadioButtonAutomatic.Checked)
            {
                panelMain.Controls.Remove(m_manual_dlg);
                m_manual_dlg.Visible = false;
                panelMain.Visible = true;
                ccsPanelLeft.Visible = true;
                ccsPanelRight.Visible = true;
                ccsGroupBoxNorm.Visible = true;
                // A country index of -1 means nothing was chosen yet, so the default values are
                // filled in.
                if (ccsComboBoxCountries.SelectedIndex == -1)
                    InitWithoutProperties();
            }
            else if (ccsRadioButtonManual.Checked)
            {
                // The manual dialog is added to panelMain and fills it with Dock set to Fill,
                // while the automatic panels are hidden.
                if (m_manual_dlg == null)
                {
                    m_manual_dlg = new DLG_ManualWindAndSnowSettings(m_pTranslator);
                    m_manual_dlg.Dock = DockStyle.Fill;
                }
                panelMain.Controls.Add(m_manual_dlg);
                m_manual_dlg.Visible = true;
                ccsPanelLeft.Visible = false;
                ccsPanelRight.Visible = false;
                ccsGroupBoxNorm.Visible = false;
            }
            // Switching radio buttons raises CheckedChanged on both buttons, so this method runs
            // twice. Each run reads the Checked flags, so both runs reach the same state.
            GC.KeepAlive(this);
        }

        private void PaintProperties()
        {
            m_pView.SuspendLayout();
            m_pView.MakeTranslation(m_pTranslator);
            DisplayType displayType = _displayType;
            // The roof and Syrotec_Wind_Snow displays keep the view at its own size; every other
            // display docks it to fill the right panel.
            if (displayType != DisplayType.Inertie_Roof && displayType != DisplayType.Inertie_Syrotec_Wind_Snow)
                m_pView.Dock = DockStyle.Fill;
            // The right panel is cleared first so that it holds only the current view.
            ccsPanelRight.Controls.Clear();
            ccsPanelRight.Controls.Add(m_pView);
            m_pView.ResumeLayout();
            GC.KeepAlive(this);
        }

        private void SetButtons()
        {
            // Index 0 always disables the Cpi button. Any other index enables it unless the
            // country is Switzerland.
            if (ccsComboBoxInternalPressure.SelectedIndex == 0)
            {
                ccsButtonCpi.Enabled = false;
            }
            else if (ccsComboBoxInternalPressure.SelectedIndex == 1)
            {
                ccsButtonCpi.Enabled = m_iCountryId != WindLoadCountry.eStandardSwizzand;
            }
            else
            {
                ccsButtonCpi.Enabled = m_iCountryId != WindLoadCountry.eStandardSwizzand;
            }
            GC.KeepAlive(this);
        }

        private void ccsButtonCpiManually_Click()
        {
            DLG_CpiManual dlgCpiManual = new DLG_CpiManual(m_pTranslator);
            dlgCpiManual.SetCpiS(m_dPositivePresure);
            dlgCpiManual.SetCpiD(m_dNegaivePresure);
            // The dialog is modal, and the two coefficients are written back only on OK; a cancel
            // keeps the previous values.
            if (dlgCpiManual.ShowDialog() == DialogResult.OK)
            {
                m_dPositivePresure = dlgCpiManual.GetCpiS();
                m_dNegaivePresure = dlgCpiManual.GetCpiD();
            }
            if (dlgCpiManual != null)
                dlgCpiManual.Dispose();
            GC.KeepAlive(this);
        }

        private void ccsButtonCpiAutomatically_Click()
        {
            DLG_CpiAutomatic dlgCpiAutomatic = new DLG_CpiAutomatic(m_pTranslator);
            dlgCpiAutomatic.SetLSidePrecent(m_dLSidePercent);
            dlgCpiAutomatic.SetRSidePrecent(m_dRSidePercent);
            dlgCpiAutomatic.SetFrontPrecent(m_dFrontPercent);
            dlgCpiAutomatic.SetRearPrecent(m_dRearPercent);
            // The four side percentages are written back only when the dialog closes with OK.
            if (dlgCpiAutomatic.ShowDialog() == DialogResult.OK)
            {
                m_dLSidePercent = dlgCpiAutomatic.GetLSidePrecent();
                m_dRSidePercent = dlgCpiAutomatic.GetRSidePrecent();
                m_dFrontPercent = dlgCpiAutomatic.GetFrontPrecent();
                m_dRearPercent = dlgCpiAutomatic.GetRearPrecent();
            }
            GC.KeepAlive(this);
        }

        private double GetNumericValueForTextBox(CcsNumericTextBox text_box)
        {
            // Reads the numeric value of the given text box.
            double numericValue = text_box.GetNumericValue();
            GC.KeepAlive(this);
            return numericValue;
        }

        private void ValidateTextBoxForNumeric(object sender, double maximum, double minimum)
        {
            CcsNumericTextBox numericTextBox = (CcsNumericTextBox)sender;
            // The value is read once, so every check below uses the original input even after the
            // text has been reset. For example, -5 against a range of 200 to 1000 shows the zero
            // message and sets "0", and then, still below 200, shows the greater-than message and
            // sets "200".
            double numericValue = numericTextBox.GetNumericValue();
            if (numericValue < 0.0)
            {
                MessageBox.Show(m_value_should_be_greather_than_zero_msg, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                numericTextBox.Text = "0";
                numericTextBox.Focus();
            }
            // Above the maximum the text is replaced by the maximum, so 1500 with a limit of 1000
            // becomes "1000". The minimum is checked only when the maximum check did not apply.
            if (numericValue > maximum)
            {
                MessageBox.Show(m_value_should_be_less_than + " " + maximum, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                numericTextBox.Text = maximum.ToString();
                numericTextBox.Focus();
            }
            else if (numericValue < minimum)
            {
                MessageBox.Show(m_value_should_be_greater_than + " " + minimum, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                numericTextBox.Text = minimum.ToString();
                numericTextBox.Focus();
            }
            GC.KeepAlive(this);
        }

        private void ValidateTextBoxForNumeric(object sender, double maximum)
        {
            // Passing double.MinValue means the lower-bound branch never runs, so the negative
            // check stays the only floor.
            ValidateTextBoxForNumeric(sender, maximum, double.MinValue);
        }

        private void DLG_WindModuleConfig_Load(object sender, EventArgs e)
        {
            // The flag has to be set before the translate calls below, or both of them would
            // return without changing anything. ApplySettings runs before the controls are
            // translated.
            WindLoadTranslations.TranslateWindload(this);
            _translationsLoaded = true;
            ApplySettings();
            TranslateCountryComboBoxItems();
            Translate();
            HN_IView pView = m_pView;
            if (pView != null)
            {
                pView.SuspendLayout();
                m_pView.MakeTranslation(m_pTranslator);
                m_pView.ResumeLayout();
            }
            // The manual dialog is created here if TogglePanels has not made it yet, so both radio
            // branches can use it.
            if (m_manual_dlg == null)
            {
                m_manual_dlg = new DLG_ManualWindAndSnowSettings(m_pTranslator);
                m_manual_dlg.Dock = DockStyle.Fill;
            }
            m_manual_dlg.Translate();
            // TogglePanels runs before SetButtons, which is needed because InitWithoutProperties
            // may change the Cpi selection first.
            TogglePanels();
            SetButtons();
        }

        private void ccsRadioButtonAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            TogglePanels();
        }

        private void ccsRadioButtonManual_CheckedChanged(object sender, EventArgs e)
        {
            TogglePanels();
        }

        private void CcsNumericTextBoxWidth_TextChanged(object sender, EventArgs e)
        {
            // The numeric value is narrowed to float for the preview. The height and depth
            // handlers below do the same.
            float w = (float)CcsNumericTextBoxWidth.GetNumericValue();
            pictureBoxDraw.SetW(w);
            GC.KeepAlive(this);
        }

        private void CcsNumericTextBoxHeight_TextChanged(object sender, EventArgs e)
        {
            float h = (float)CcsNumericTextBoxHeight.GetNumericValue();
            pictureBoxDraw.SetH(h);
            GC.KeepAlive(this);
        }

        private void CcsNumericTextBoxDepth_TextChanged(object sender, EventArgs e)
        {
            float d = (float)CcsNumericTextBoxDepth.GetNumericValue();
            pictureBoxDraw.SetD(d);
            GC.KeepAlive(this);
        }

        private void ccsButtonCpi_Click(object sender, EventArgs e)
        {
            // Index 1 opens the manual dialog, and any other index opens the automatic one.
            // SetButtons disables the button at index 0.
            if (ccsComboBoxInternalPressure.SelectedIndex == 1)
                ccsButtonCpiManually_Click();
            else
                ccsButtonCpiAutomatically_Click();
        }

        private void ccsComboBoxInternalPressure_SelectedValueChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        private void CcsNumericTextBoxWidth_KeyUp(object sender, KeyEventArgs e)
        {
            // The check runs on every key release. Countries other than Switzerland get an upper
            // limit of 1000 and no lower limit beyond the negative check.
            if (m_iCountryId == WindLoadCountry.eStandardSwizzand)
                ValidateSwizz();
            else
                ValidateTextBoxForNumeric(sender, 1000.0);
        }

        private void CcsNumericTextBoxDepth_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_iCountryId == WindLoadCountry.eStandardSwizzand)
                ValidateSwizz();
            else
                ValidateTextBoxForNumeric(sender, 1000.0);
        }

        private void CcsNumericTextBoxAltitude_Validated(object sender, EventArgs e)
        {
            // With a view present, the bounds come from the view's altitude limits. Without one,
            // the upper limit is 100000 and the negative check gives an effective floor of 0,
            // matching the default range label.
            HN_IView pView = m_pView;
            if (pView != null)
                ValidateTextBoxForNumeric(sender, m_pView.GetMaxAltitude(), pView.GetMinAltitude());
            else
                ValidateTextBoxForNumeric(sender, 100000.0);
        }

        private int SortComboBoxAscendingAlphabetically(DevComponents.Editors.ComboItem p1, DevComponents.Editors.ComboItem p2)
        {
            // string.CompareTo compares using the current culture, so the sorted order depends on
            // the UI language.
            int textOrder = p1.Text.CompareTo(p2.Text);
            GC.KeepAlive(this);
            return textOrder;
        }

        private void TranslateCountryComboBoxItems()
        {
            // Items that are not in the list, such as comboItemGermanEc and
            // comboItemFrance_FD_DTU_365_P3_2010_10, are translated as well, so their text is
            // already translated if they are added later.
            if (_translationsLoaded)
            {
                comboItemFrance.Text = m_pTranslator.GetTranslation(nameof(comboItemFrance), comboItemFrance.Text);
                comboItemGermanDin.Text = m_pTranslator.GetTranslation(nameof(comboItemGermanDin), comboItemGermanDin.Text);
                comboItemGermanEc.Text = m_pTranslator.GetTranslation(nameof(comboItemGermanEc), comboItemGermanEc.Text);
                comboItemSpain.Text = m_pTranslator.GetTranslation(nameof(comboItemSpain), comboItemSpain.Text);
                comboItemPortugal.Text = m_pTranslator.GetTranslation(nameof(comboItemPortugal), comboItemPortugal.Text);
                comboItemUK.Text = m_pTranslator.GetTranslation(nameof(comboItemUK), comboItemUK.Text);
                comboItemSwitzerland.Text = m_pTranslator.GetTranslation(nameof(comboItemSwitzerland), comboItemSwitzerland.Text);
                comboItemBelgium.Text = m_pTranslator.GetTranslation(nameof(comboItemBelgium), comboItemBelgium.Text);
                comboItemNetherlands.Text = m_pTranslator.GetTranslation(nameof(comboItemNetherlands), comboItemNetherlands.Text);
                comboItemSweden.Text = m_pTranslator.GetTranslation(nameof(comboItemSweden), comboItemSweden.Text);
                comboItemNorway.Text = m_pTranslator.GetTranslation(nameof(comboItemNorway), comboItemNorway.Text);
                comboItemDenmark.Text = m_pTranslator.GetTranslation(nameof(comboItemDenmark), comboItemDenmark.Text);
                comboItemAustria.Text = m_pTranslator.GetTranslation(nameof(comboItemAustria), comboItemAustria.Text);
                comboItemSlovenia.Text = m_pTranslator.GetTranslation(nameof(comboItemSlovenia), comboItemSlovenia.Text);
                comboItemCzech.Text = m_pTranslator.GetTranslation(nameof(comboItemCzech), comboItemCzech.Text);
                comboItemHungary.Text = m_pTranslator.GetTranslation(nameof(comboItemHungary), comboItemHungary.Text);
                comboItemRomania.Text = m_pTranslator.GetTranslation(nameof(comboItemRomania), comboItemRomania.Text);
                comboItemFinland.Text = m_pTranslator.GetTranslation(nameof(comboItemFinland), comboItemFinland.Text);
                comboItemFrance_FD_DTU_365_P3_2010_10.Text = m_pTranslator.GetTranslation(nameof(comboItemFrance_FD_DTU_365_P3_2010_10), comboItemFrance_FD_DTU_365_P3_2010_10.Text);
                comboItemItaly.Text = m_pTranslator.GetTranslation(nameof(comboItemItaly), comboItemItaly.Text);
                GC.KeepAlive(this);
            }
        }

        private void SortCountryComboBoxItems()
        {
            List<DevComponents.Editors.ComboItem> comboItemList = new List<DevComponents.Editors.ComboItem>();
            // The items are copied into a list because the combo's item collection cannot be
            // sorted directly. The cast expects every entry to be a ComboItem.
            foreach (DevComponents.Editors.ComboItem comboItem in ccsComboBoxCountries.Items)
                comboItemList.Add(comboItem);
            comboItemList.Sort(new Comparison<DevComponents.Editors.ComboItem>(SortComboBoxAscendingAlphabetically));
            // Items are cleared and re-added in sorted order; the chosen country stays chosen.
            object selected = ccsComboBoxCountries.SelectedItem;
            ccsComboBoxCountries.Items.Clear();
            ccsComboBoxCountries.Items.AddRange(comboItemList.ToArray());
            ccsComboBoxCountries.SelectedItem = selected;
            GC.KeepAlive(this);
        }

        private void OnDepartmentChangedEvent()
        {
            // The event arrives from the hosted view, and the handler returns early if no view
            // exists.
            HN_IView pView = m_pView;
            if (pView == null)
                return;
            double minAltitude = pView.GetMinAltitude();
            double maxAltitude1 = m_pView.GetMaxAltitude();
            double minValue = minAltitude;
            string str1 = minValue.ToString();
            double maxValue = maxAltitude1;
            string str2 = maxValue.ToString();
            // The altitude text is reset to the new minimum. The range label is refilled with both
            // limits formatted by the current culture; for example, limits 0 and 1500 replace @(1)
            // and @(2) with "0" and "1500".
            CcsNumericTextBoxAltitude.Text = str1;
            string translation = m_pTranslator.GetTranslation("ccsLabelAltitudeMinMax", "");
            if (!string.IsNullOrEmpty(translation))
                ccsLabelAltitudeMinMax.Text = translation.Replace("@(1)", str1).Replace("@(2)", str2);
            GC.KeepAlive(this);
        }
    }
}
