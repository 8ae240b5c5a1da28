/*
 * Declares the fields of a Windows Forms dialog and a few small members. The fields hold a tab
 * control with five pages, a material grid, four sets of numeric material inputs, load and
 * deflection text boxes, radio-button choices, colour buttons paired with transparent picture
 * boxes, and an in-memory DataSet with two tables. Two state flags, a protected configuration
 * object and an unsafe pointer to a native configuration struct sit alongside the controls. Two
 * virtual queries report a fixed dialog name and that the dialog has no variables. A disposal
 * helper releases the component container, and an icon hook has an empty body.
 */
using MelneRen;
using TelnetixControlsResources;
using HED;
using HKMTextBoxCells;
using HNC;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TXTextControl;
using TXTextControl.DocumentServer;
using TXTextControl.DocumentServer.PDF;
using TXTextControl.Resources.Server.MailMerge;
using TelneTixVersionPagePlugin;
using HEDLib.BaseData.R3D;
namespace Ccs
{
    public partial class Dlg_WF_StaticsGlobalConfig : Form
    {
        /// <summary>
        /// Protected, so a form deriving from this one can read or replace it. With no initializer
        /// it stays null until something assigns it, so code that uses it must run after that
        /// assignment.
        /// </summary>
        protected HN_StaticsGlobalConfig m_GlobalConfig;
        /// <summary>
        /// Holds the tab pages declared next; each page is kept in its own field so it can be
        /// reached directly rather than by index.
        /// </summary>
        private TabControl tabContConfig;
        private TabPage tbLoadCaseConfig;
        private Panel panel_btn;
        private TabPage tbCountrySettings;
        private TabPage tbColorSettings;
        private TabPage tbMaterial;
        private TabPage tabItemGlassStaticConf;
        private ToolTip toolTip1;
        /// <summary>
        /// A raw pointer to an H_StaticConfig, so the class needs unsafe code enabled. The garbage
        /// collector neither tracks nor moves what it points at, so the memory must stay valid for
        /// every dereference. It starts out null.
        /// </summary>
        private unsafe H_StaticConfig* m_pCurrentConfig;
        /// <summary>
        /// Like every bool field it starts as false.
        /// </summary>
        private bool m_bInitState;
        /// <summary>
        /// A separate field from the inherited Form.Visible property, so writing it does not show
        /// or hide the window.
        /// </summary>
        private bool m_Visible;
        private Button buttonLoadDefaults;
        private Label ccsRowLabelDead;
        private Label ccsRowLabelWind;
        private Label ccsRowLabelSnow;
        private Label ccsRowLabelClimatic;
        private Label ccsRowLabelSelfWeight1;
        private Label ccsRowLabelWindLoadDefault;
        private Label ccsRowLabelClimaticLoad;
        private Label ccsLabelUltimateLimitState;
        private Label ccsLabel2;
        private Label ccsLabel1;
        /// <summary>
        /// The first column is a combo column, so a cell in it can only hold one of that column's
        /// items. The other columns are free-text cells.
        /// </summary>
        private DataGridView DataGridStaticMaterial;
        private DataGridViewComboBoxColumn lCTYPEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lCNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uLSPERMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uLSVARDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLSPERMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLSVARDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn uLSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sLSDataGridViewTextBoxColumn;
        private GroupBox gpMaterial4;
        private Label cssLabelMpa4_1;
        private Label cssLabelMPs4_2;
        private Label cssLabelTemperature5;
        private Label cssLabelLoad5;
        /// <summary>
        /// Each material set pairs CcsNumericTextBox inputs with descriptive labels. The label
        /// suffixes do not follow the text box suffixes (for example cssLabelPoisson3 sits next to
        /// textBoxXPoisson4), so pair controls by the text box numbers, not the label names.
        /// </summary>
        private CcsNumericTextBox textBoxXPoisson4;
        private Label cssLabelPoisson3;
        private Label cssLabelName4;
        private TextBox cssLabelArgon;
        private Label cssLabelEModule3;
        private Label cssLabelThermExpansion3;
        private Label cssLabelResistance3;
        private Label cssLabelDensity3;
        private CcsNumericTextBox txtEModule4;
        private CcsNumericTextBox txtThermalExpansion4;
        private CcsNumericTextBox txtResistance4;
        private CcsNumericTextBox txtDensity4;
        private GroupBox gpMaterial3;
        private Label cssLabelMPa3_1;
        private Label cssLabelTemperature3;
        private Label cssLabelMPa3_2;
        private Label cssLabelLoad1;
        private Label cssLabelMPa3;
        private Label cssLabelLoad2;
        private CcsNumericTextBox textBoxXPoisson3;
        private Label cssLabelPoisson;
        private Label cssLabelName;
        private TextBox ccsLabelTemperedGlass;
        private Label cssLabelEModule;
        private Label cssLabelThermExpansion;
        private Label cssLabelResistance;
        private Label cssLabelDensity;
        private CcsNumericTextBox txtEModule3;
        private CcsNumericTextBox txtThermalExpansion3;
        private CcsNumericTextBox txtResistance3;
        private CcsNumericTextBox txtDensity3;
        private GroupBox cssGroupPanelMaterial2;
        private Label cssLabelMPs2_1;
        private Label cssLabelTemperature2;
        private Label cssLabelMPs2_2;
        private Label cssLabelLoad3;
        private CcsNumericTextBox textBoxXPoisson2;
        private Label cssLabelPoisson2;
        private Label cssLabelName2;
        private TextBox ccsLabelFloatGlass;
        private Label cssLabelEModule5;
        private Label cssLabelThermExpansion5;
        private Label cssLabelResistance5;
        private Label cssLabelDensity5;
        private CcsNumericTextBox txtEModule2;
        private CcsNumericTextBox txtThermalExpansion2;
        private CcsNumericTextBox txtResistance2;
        private CcsNumericTextBox txtDensity2;
        private GroupBox gpMaterial1;
        private Label cssLabelMPs1_1;
        private Label cssLabelTemperature4;
        private Label cssLabelMPs1_2;
        private Label cssLabelLoad4;
        private CcsNumericTextBox textBoxXPoisson1;
        private Label cssLabelPoisson4;
        private Label cssLabelName3;
        private TextBox ccsLabelAluT6;
        private Label cssLabelEModule4;
        private Label cssLabelThermExpansion4;
        private Label cssLabelResistance4;
        private Label cssLabelDensity4;
        private CcsNumericTextBox txtEmodule1;
        private CcsNumericTextBox txtThermalExpansion1;
        private CcsNumericTextBox txtResistance1;
        private CcsNumericTextBox txtDensity1;
        /// <summary>
        /// These load inputs are plain TextBox controls, not CcsNumericTextBox, so the control type
        /// alone does not limit what can be typed into them.
        /// </summary>
        private GroupBox gbStaticConfLoad;
        private TextBox txtStaticConfWindLoad;
        private TextBox txtStaticConfSnowLoad;
        private TextBox txtStaticConfBarrierLoad;
        private Label lblStaticConfWindLoad;
        private Label lblStaticConfSnowLoad;
        private GroupBox gbStaticConfCalculation;
        /// <summary>
        /// Radio buttons clear each other only when they share a parent container. This pair, and
        /// each pair below, must stay in one container for a choice to deselect the other.
        /// </summary>
        private RadioButton rbStaticConfigNonVertical;
        private RadioButton rbStaticConfigVertical;
        private GroupBox gbStaticConfLimitDeflect;
        private GroupBox gbStaticConfMullion;
        private Label lblStaticUnit1;
        private Label ccsLabel6;
        private TextBox txtStaticLength1;
        private Label lblMullionAbsolute;
        private Label lblMullionRelative;
        private TextBox txtStaticConfLimitDeflectMullionAbsolute;
        private TextBox txtStaticConfLimitDeflectMullionRelative;
        private GroupBox gbStaticConfTransom;
        private Label lblStaticUnit2;
        private Label ccsLabel5;
        private TextBox txtStaticLength2;
        private Label lblTransomRelative;
        private Label lblTransomAbsolute;
        private TextBox txtStaticConfLimitDeflectTransomAbsolute;
        private TextBox txtStaticConfLimitDeflectTransomRelative;
        private GroupBox gbStaticConfGlass;
        private Label lblStaticGlassAbsoluteUnit;
        private Label lblStaticGlassAbsolute;
        private TextBox txtStaticsGlassAbsolute;
        private Label ccsLabel4;
        private TextBox txtStaticLength3;
        private Label lblGlassRelative;
        private TextBox txtStaticConfLimitDeflectGlassRelative;
        /// <summary>
        /// Two radio buttons, each beside its own text box, give an absolute or relative entry for
        /// the same setting.
        /// </summary>
        private GroupBox gbStaticConfGlazing;
        private Label lblStaticUnit3;
        private TextBox txtStaticConfGlazingPosAbsolute;
        private TextBox txtStaticConfGlazingPosRelative;
        private RadioButton rbStaticConfGlazingPosAbsolute;
        private RadioButton rbStaticConfGlazingPosRelative;
        private GroupBox gpResetVal;
        private GroupBox gpCountry;
        private Button btnStaticConfReset;
        private Label lblDefaultValues;
        private Label ccsLabel7;
        private CcsComboBox cbCurrentCountry;
        /// <summary>
        /// A second exclusive pair. It must have a different parent from the calculation pair, or
        /// choosing here would clear a choice there.
        /// </summary>
        private GroupBox gbMullionJoint;
        private RadioButton rbisPin;
        private RadioButton rbisRigid;
        private GroupBox groupPanelGlassConfig;
        private CcsNumericTextBox ccsNumericTextBoxLoadIncrementNumber;
        private Label labelXLoadIncrementNumber;
        private Label labelXToleranceDisplacements;
        private Label labelXToleranceResidual;
        private CcsNumericTextBox ccsNumericTextBoxToleranceDisp;
        private CcsNumericTextBox ccsNumericTextBoxTotalResidualForces;
        private CcsNumericTextBox ccsNumericTextBoxMeshSize;
        private CcsNumericTextBox ccsNumericTextBoxPressure;
        private Label cssLabelPressure1;
        private Panel panel1;
        /// <summary>
        /// Transparent picture boxes, one per previewed element: panels, beams, load arrows,
        /// joints, nodes and supports. Their names match the colour buttons declared further down.
        /// </summary>
        private CcsTransPictureBox pbPanel6;
        private CcsTransPictureBox pbPanel5;
        private CcsTransPictureBox pbPanel4;
        private CcsTransPictureBox pbPanel3;
        private CcsTransPictureBox pbPanel2;
        private CcsTransPictureBox pbPanel1;
        private CcsTransPictureBox pbBeam1;
        private CcsTransPictureBox pbBeam2;

        private CcsTransPictureBox pbBeam4;
        private CcsTransPictureBox pbBeam5;
        private CcsTransPictureBox pbBeam6;
        private CcsTransPictureBox pbBeam7;
        private CcsTransPictureBox pbBeam9;
        private CcsTransPictureBox pbBeam8;

        private CcsTransPictureBox pbBeam11;
        private CcsTransPictureBox pbBeam12;


        /// <summary>
        /// Each arrow comes as a "Back" and "Peak" pair, so one arrow's two parts can be shown
        /// separately.
        /// </summary>
        private CcsTransPictureBox pbLineLoadArrowBack4;
        private CcsTransPictureBox pbLineLoadArrowPeak4;
        private CcsTransPictureBox pbLineLoadArrowBack3;
        private CcsTransPictureBox pbLineLoadArrowPeak;
        private CcsTransPictureBox pbLineLoadArrowBack2;
        private CcsTransPictureBox pbLineLoadArrowPeak2;
        private CcsTransPictureBox pbLineLoadArrowBack1;
        private CcsTransPictureBox pbLineLoadArrowPeak1;
        private CcsTransPictureBox pbPointLoadArrowBack;
        private CcsTransPictureBox pbPointLoadPeak;
        private CcsTransPictureBox pbMovableJointInner;
        private CcsTransPictureBox pbFixedJointInner;
        private CcsTransPictureBox pbJointMovableRight;
        private CcsTransPictureBox pbJointMovableLeft;
        private CcsTransPictureBox pbJointFixedRight;
        private CcsTransPictureBox pbJointFixedLeft;



        private CcsTransPictureBox pbNode10;
        private CcsTransPictureBox pbNode9;
        private CcsTransPictureBox pbNode8;
        private CcsTransPictureBox pbNode7;
        private CcsTransPictureBox pbNode6;
        private CcsTransPictureBox pbNode4;
        private CcsTransPictureBox pbNode3;
        private CcsTransPictureBox pbNode2;
        private CcsTransPictureBox pbNode1;
        private CcsTransPictureBox pbNode5;
        private CcsTransPictureBox pbMovableSupportBottom;
        private CcsTransPictureBox pbMovableSupportCircle2;
        private CcsTransPictureBox pbMovableSupportCircle1;
        private CcsTransPictureBox pbFixedSupportBottom;
        private CcsTransPictureBox pbMovableSupportPeak;
        private CcsTransPictureBox pbMovableSupportTriangle;
        private CcsTransPictureBox pbFixedSupportTriangle;
        private CcsTransPictureBox pbFixedSupportPeak;
        private CcsTransPictureBox pbLineLoadBottom;
        /// <summary>
        /// Splits the colour tab into two panes; the group boxes below each hold one element type's
        /// colour controls.
        /// </summary>
        private SplitContainer splitContainer1;
        private Panel panelEx2;
        private GroupBox gpNodes;
        private GroupBox gpBeams;
        private GroupBox gpLineLoad;
        private GroupBox gpPanels;
        /// <summary>
        /// Despite the "lbl" prefix these are Button controls, so they take focus and raise Click
        /// like any button. Don't treat them as labels when wiring events or walking the controls.
        /// </summary>
        private System.Windows.Forms.Button lblBeamColorValid;
        private Label lblNode;
        private System.Windows.Forms.Button lblLineLoadColorBottom;
        private System.Windows.Forms.Button lblLineLoadColorArrowBack;
        private System.Windows.Forms.Button lblLineLoadColorPeak;
        private System.Windows.Forms.Button lblPanelColorUnSelected;
        private System.Windows.Forms.Button lblPanelColorSelected;
        private System.Windows.Forms.Button lblBeamColorNeutral;
        private System.Windows.Forms.Button lblBeamColorInvalid;
        private System.Windows.Forms.Button lblBeamColorNearlyValid;
        private System.Windows.Forms.Button lblNodeColor;
        private Label lblLineLoadBack;
        private Label lblLineLoadArrowBack;
        private Label lblLineLoadPeak;
        private Label lblPanelUnselected;
        private GroupBox gpPointLoad;
        private Label lblPanelSelected;
        private Label lblBeamNeutral;
        private Label lblBeamNearlyValid;
        private Label lblBeamValid;
        private Label lblBeamInvalid;
        private GroupBox gpMovableJoint;
        private Label lblPointLoadBack;
        private Label lblPointLoadPeak;
        private System.Windows.Forms.Button lblPointLoadColorBack;
        private System.Windows.Forms.Button lblPointLoadColorPeak;
        private GroupBox gpFixedJoint;
        private GroupBox gpSupportFixed;
        /// <summary>
        /// Written with its full namespace but the same Label type as the others; the qualified
        /// form changes nothing.
        /// </summary>
        private System.Windows.Forms.Label lblStaticConfBarrierLoad;
        private Label lblMovJointIn;
        private Label lblMovJointOut;
        private System.Windows.Forms.Button lblMovJointColorIn;
        private System.Windows.Forms.Button lblMovJointColorOut;
        private GroupBox gpSupportMovable;
        private Label lblFixedJointIn;
        private Label lblFixedJointOut;
        private System.Windows.Forms.Button lblFixedJointColorIn;
        private System.Windows.Forms.Button lblFixedJoinOutColor;
        private Label lblSupportFixedTop;
        private Label lblSupportFixedMiddle;
        private Label lblFixedSupportBottom;
        private System.Windows.Forms.Button lblSupportFixedColorTop;
        private System.Windows.Forms.Button lblSupportFixedColorMiddle;
        private System.Windows.Forms.Button lblFixedSupportColorBottom;
        private Label lblSupportMovableTop;
        private Label lblSupportMovableMiddle;
        private Label lblSupportMovableCircles;
        private Label lblSupportMovableBottom;
        private System.Windows.Forms.Button lblSupportMovableColorTop;
        private System.Windows.Forms.Button lblSupportMovableColorMiddle;
        private System.Windows.Forms.Button lblSupportMovableColorCircles;
        private System.Windows.Forms.Button lblSupportMovableColorBottom;
        private GroupBox groupPanel1;
        private Button btbResetColor;
        private Label lblResetColor;
        private CcsNumericTextBox ccsNumericTextBoxMesNoElements;
        /// <summary>
        /// Element count versus element size: exclusive only if both share a parent with no other
        /// radio buttons.
        /// </summary>
        private RadioButton ccsRadioButtonMeshElementsNo;
        private RadioButton ccsRadioButtonMeshElementSize;
        private Label labelXMeshDefinition;
        private Label labelXmm;
        private Label ccsLabel3;
        /// <summary>
        /// pbBeam10 is declared away from the other beam pictures, so look beam fields up by name
        /// rather than by where they appear.
        /// </summary>
        private CcsTransPictureBox pbBeam10;
        private Label ccsLabel8;
        private TextBox txtStaticLength4;
        private TextBox txtMinRatio;
        private Label lblMinMaxRatio;
        private TextBox txtMaxRatio;
        private CheckBox cbStaticsUseThermalVerification;
        /// <summary>
        /// Protected, so a derived dialog can reach the OK and Cancel buttons to change their text,
        /// state or handlers.
        /// </summary>
        protected Button BT_Cancel;
        protected Button BT_Ok;
        private GroupBox gpGeneral;
        private CheckBox cbStaticsEnabled;
        private Panel panelEx1;
        /// <summary>
        /// DotNetBar TextBoxItem objects are toolbar items, not Control instances, so they are not
        /// found by walking the form's Controls collection.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem textBoxItem1;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem2;
        /// <summary>
        /// In-memory data with two tables, fed by the numbered DataColumn fields. Field order does
        /// not show column order (dataColumn9 is declared after cbStaticsUseLength), so check each
        /// column's table and ordinal before relying on an index.
        /// </summary>
        private DataSet dataSetLC;
        private DataTable dataTableLcConf;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private CheckBox cbStaticsUseLength;
        private DataColumn dataColumn9;
        private DataTable dataTableLoadCaseTypes;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        /// <summary>
        /// Holds components registered with it so they can be disposed together. It can be null,
        /// which DisposeComponents checks for.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Virtual, so a derived dialog can report its own name. Here it returns the same fixed
        /// text on every call.
        /// </summary>
        public virtual string GetDialogName()
        {
            return "Static Global Config";
        }
        /// <summary>
        /// Always false here; an override is the only way this dialog reports that it has
        /// variables.
        /// </summary>
        public virtual bool HasVariables()
        {
            return false;
        }

        /// <summary>
        /// Releases the component container. It is safe to call when no container was ever created,
        /// because the null check skips disposal.
        /// </summary>
        private void DisposeComponents()
        {
            // Reading the field into a local once means the null check and the Dispose call work
            // on the same reference, even if the field is changed meanwhile.
            System.ComponentModel.IContainer iContainer = this.components;
            if (iContainer != null)
            {
                iContainer.Dispose();
            }
            // Keeps this form reachable until this point, so a finalizer cannot run on it while
            // the container is still being disposed.
            System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Empty, so calling it has no effect. It is not virtual, so a derived class can only hide
        /// it with "new", and calls made through this type still run this empty body.
        /// </summary>
        protected void SetIcons()
        {
        }
    }
}
