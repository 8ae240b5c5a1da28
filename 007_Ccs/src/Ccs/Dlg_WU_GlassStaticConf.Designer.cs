using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MelneRen;
using Presentation.Winforms.Translation;

namespace Ccs
{
	public partial class Dlg_WU_GlassStaticConf : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{

		#region Member variables

		private bool m_bIsWarningShown;


		private string m_sWarningCaption;


		private string m_sWarningInfo;


		private HN_Manager m_pManager;


		private Panel m_psplitContainer;


		private bool m_bEvent;


		private bool m_bNoOverrideSplitContainerSize;


		private System.ComponentModel.Container components;


		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel ccsPanelMain;
		private System.Windows.Forms.GroupBox groupPanelGlassCalcMethod;
		private System.Windows.Forms.Label ccsLabelGlassCalcMethod;
		private MelneRen.CcsComboBox ccsComboBoxCalculationGlassMethod;
		private DevComponents.Editors.ComboItem comboItemLin;
		private DevComponents.Editors.ComboItem comboItemNonLin;
		private DevComponents.Editors.ComboItem comboItemLinS;
		private DevComponents.Editors.ComboItem comboItemNonlS;
		private System.Windows.Forms.GroupBox groupPanelLimitDisplacement;
		private System.Windows.Forms.CheckBox checkBoxXPerformDisplVerif;
		private MelneRen.CcsNumericTextBox ccsNumericTextBoxFreeEdgeDisp;
		private System.Windows.Forms.Label ccsLabelFreeDisp;
		private System.Windows.Forms.TextBox ccsTextBoxFreeEdgeL;
		private System.Windows.Forms.Label labelXFreeEdge;
		private System.Windows.Forms.Label ccsLabelOveralmm;
		private MelneRen.CcsNumericTextBox ccsNumericTextBoxOverallDisp;
		private System.Windows.Forms.Label labelXOverallDisplacement;
		private System.Windows.Forms.GroupBox groupPanelPBVFoil;
		private System.Windows.Forms.RadioButton ccsRadioButtonNonShear;
		private System.Windows.Forms.RadioButton ccsRadioButtonShear;
		private System.Windows.Forms.GroupBox groupPanelCloimaticLoad;
		private System.Windows.Forms.Panel ccsPanelTop;
		private System.Windows.Forms.RadioButton ccsRadioButtonNotConsidered;
		private System.Windows.Forms.RadioButton ccsRadioButtonConsidered;
		private System.Windows.Forms.RadioButton ccsRadioButtonDefined;
		private System.Windows.Forms.RadioButton ccsRadioButtonStandard;
		private System.Windows.Forms.CheckBox checkBoxXUnheatBuilding;
		private System.Windows.Forms.CheckBox checkBoxXInteriorSolarNotVentilated;
		private System.Windows.Forms.CheckBox checkBoxXThermailInsulation;
		private System.Windows.Forms.CheckBox checkBoxXAbsorbtionAbove50;
		private System.Windows.Forms.CheckBox checkBoxXInteriorSolarVentilated;
		private System.Windows.Forms.CheckBox checkBoxXAbsorbtion3050;
		private System.Windows.Forms.Label ccsLabelExternalPressure;
		private MelneRen.CcsNumericTextBox CcsDeltaTSummer;
		private System.Windows.Forms.Label ccsLabelK;
		private MelneRen.CcsNumericTextBox CcsDeltaTWinter;
		private System.Windows.Forms.Label ccsLabelDeltaT;
		private MelneRen.CcsNumericTextBox CcsHeightDiffSummer;
		private System.Windows.Forms.Label ccsLabelMDepth;
		private MelneRen.CcsNumericTextBox CcsHeightDiffWinter;
		private System.Windows.Forms.Label ccsLabelWinter;
		private System.Windows.Forms.Label ccsLabelSummer;
		private System.Windows.Forms.Label ccsLabelHeighDifference;
		private MelneRen.CcsNumericTextBox ccsNumericTextBoxInternalPressSummer;
		private System.Windows.Forms.Label ccsLabelIntPressHPA;
		private MelneRen.CcsNumericTextBox ccsNumericTextBoxInternalPressWinter;
		private System.Windows.Forms.Label ccsLabelExtPressHPA;
		private MelneRen.CcsNumericTextBox ccsNumericTextBoxExternalPressSummer;
		private MelneRen.CcsNumericTextBox ccsNumericTextBoxExternalPressWinter;
		private System.Windows.Forms.Label ccsLabelInternalPressure;

		#endregion Member variables

		#region Constructors
		public Dlg_WU_GlassStaticConf(HN_Manager aManager)
		{   
			bool bConstructed = false;
			try
			{
			HN_Translation aTranslation = new HN_Translation("WU_ST_GLAS");

			// Hold data manager pointer
			m_pManager = aManager;

			// Set split container
			if (aManager != null)  SpliterContainer = aManager.PanelEditListContainer;

			// Create event
			Event = true;

			// Set overriding container flag
			NoOverrideSplitContainerSize = false;

				AutoScaleMode = AutoScaleMode.Dpi;

				// Dialog window is not shown
				m_bIsWarningShown = true;

				// Build dialog
				InitializeComponent();

				//Perform translation
				Translate();

				TranslationControlEvents.AddMouseTranslationEvent(this);

				ccsComboBoxCalculationGlassMethod.SelectedIndex = 2;

				// Dialog window is shown
				m_bIsWarningShown = false;

				if (aTranslation is IDisposable) ((IDisposable)aTranslation).Dispose();
				GC.KeepAlive(this);
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed) base.Dispose(true);
			}
		}
		#endregion Constructors

		#region Interface methods
		/// <summary>
		/// Save window's data to object members
		/// </summary>
		public virtual void SaveControlsToObjects()
		{
		}


		/// <summary>
		/// Initialize controls (textboxes, comboboxes, checkoboxes etc.) from object members
		/// </summary>
		public virtual void InitControlsFromObject()
		{
			Invalidate();
		}


		/// <summary>
		/// Enable/disable user interface controls on the panel
		/// </summary>
		public virtual void EnabledDisabledControls(bool aEnabled)
		{
			Module1.EnabledDisabledControlsForm(Controls, aEnabled);
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Insert the form in wrapping panel
		/// </summary>
		public virtual void InsertFormInPanel()
		{
			// Set parent
			Panel aContainer = SpliterContainer;
			if (aContainer != null)
			{
				if (aContainer != null) aContainer.Controls.Clear();
				if (aContainer != null) aContainer.Controls.Add(this);
				if (!NoOverrideSplitContainerSize)
				{
					SizeF tmpValue_13479816 = aContainer.Size;
					Size = Size.Round(tmpValue_13479816);
				}
				Dock = DockStyle.Fill;
			}
		}


		/// <summary>
		/// Check validity of input data
		/// </summary>
		public virtual bool CheckValidityOfDialogInputData()
		{
			return true;
		}


		/// <summary>
		/// Save dialog data
		/// </summary>
		public virtual void SaveBackupState(PermanentDataTabControl.BackupState state)
		{
		}

		#endregion Interface methods

		#region Private methods
		private void DisposeComponents()
		{
			if (components != null) components.Dispose();
			GC.KeepAlive(this);
		}
		private bool Event
		{
			get
			{
				return m_bEvent;
			}
			set
			{
				m_bEvent = value;
			}
		}

		private bool NoOverrideSplitContainerSize
		{
			get
			{
				return m_bNoOverrideSplitContainerSize;
			}
			set
			{
				m_bNoOverrideSplitContainerSize = value;
			}
		}

		private Panel SpliterContainer
		{   
			get
			{
				return m_psplitContainer;
			}
			set
			{
				m_psplitContainer = value;
			}
		}

		private HN_Manager Manager
		{
			get
			{
				return m_pManager;
			}
			set
			{
				m_pManager = value;
			}
		}

		void ToogleCalculationEnabled()
		{
			Int32 tmpValue_1953434 = ccsRadioButtonConsidered.Checked?1:0;
			foreach (Control aControl in groupPanelCloimaticLoad.Controls)
			{
				if (aControl.Name != "ccsPanelTop")
					aControl.Visible = Convert.ToBoolean(tmpValue_1953434);
			}
			GC.KeepAlive(this);
		}

		void ToogleDataType()
		{
			SuspendLayout();
			if (ccsRadioButtonStandard.Checked)
			{
				checkBoxXAbsorbtion3050.Enabled = true;
				checkBoxXAbsorbtionAbove50.Enabled = true;
				checkBoxXInteriorSolarVentilated.Enabled = true;
				checkBoxXInteriorSolarNotVentilated.Enabled = true;
				checkBoxXUnheatBuilding.Enabled = true;
				checkBoxXThermailInsulation.Enabled = true;

				CcsHeightDiffSummer.Enabled = false;
				CcsHeightDiffWinter.Enabled = false;
				CcsDeltaTWinter.Enabled = false;
				CcsDeltaTSummer.Enabled = false;
				ccsNumericTextBoxExternalPressSummer.Enabled = false;
				ccsNumericTextBoxExternalPressWinter.Enabled = false;
				ccsNumericTextBoxInternalPressSummer.Enabled = false;
				ccsNumericTextBoxInternalPressWinter.Enabled = false;


				ccsLabelHeighDifference.Enabled = false;
				ccsLabelDeltaT.Enabled = false;
				ccsLabelExternalPressure.Enabled = false;
				ccsLabelInternalPressure.Enabled = false;
				ccsLabelMDepth.Enabled = false;
				ccsLabelK.Enabled = false;
				ccsLabelExtPressHPA.Enabled = false;
				ccsLabelIntPressHPA.Enabled = false;
				ccsLabelSummer.Enabled = false;
				ccsLabelWinter.Enabled = false;

				InitDefaultData();
			}
			else
			{
				checkBoxXAbsorbtion3050.Enabled = false;
				checkBoxXAbsorbtionAbove50.Enabled = false;
				checkBoxXInteriorSolarVentilated.Enabled = false;
				checkBoxXInteriorSolarNotVentilated.Enabled = false;
				checkBoxXUnheatBuilding.Enabled = false;
				checkBoxXThermailInsulation.Enabled = false;

				checkBoxXAbsorbtion3050.Checked = false;
				checkBoxXAbsorbtionAbove50.Checked = false;
				checkBoxXInteriorSolarVentilated.Checked = false;
				checkBoxXInteriorSolarNotVentilated.Checked = false;
				checkBoxXUnheatBuilding.Checked = false;
				checkBoxXThermailInsulation.Checked = false;
				
				CcsHeightDiffSummer.Enabled = true;
				CcsHeightDiffWinter.Enabled = true;
				CcsDeltaTWinter.Enabled = true;
				CcsDeltaTSummer.Enabled = true;
				ccsNumericTextBoxExternalPressSummer.Enabled = true;
				ccsNumericTextBoxExternalPressWinter.Enabled = true;
				ccsNumericTextBoxInternalPressSummer.Enabled = true;
				ccsNumericTextBoxInternalPressWinter.Enabled = true;


				ccsLabelHeighDifference.Enabled = true;
				ccsLabelDeltaT.Enabled = true;
				ccsLabelExternalPressure.Enabled = true;
				ccsLabelInternalPressure.Enabled = true;
				ccsLabelMDepth.Enabled = true;
				ccsLabelK.Enabled = true;
				ccsLabelExtPressHPA.Enabled = true;
				ccsLabelIntPressHPA.Enabled = true;
				ccsLabelSummer.Enabled = true;
				ccsLabelWinter.Enabled = true;
			}
			ResumeLayout();
		}

		void InitDefaultData()
		{
			CcsHeightDiffSummer.SetNumericValue(600);
			CcsHeightDiffWinter.SetNumericValue(-300);
			CcsDeltaTWinter.SetNumericValue(-25);
			CcsDeltaTSummer.SetNumericValue(20);
			ccsNumericTextBoxExternalPressSummer.SetNumericValue(1010);
			ccsNumericTextBoxExternalPressWinter.SetNumericValue(1030);
			ccsNumericTextBoxExternalPressSummer.SetNumericValue(1010);
			ccsNumericTextBoxExternalPressWinter.SetNumericValue(1030);
			ccsNumericTextBoxInternalPressSummer.SetNumericValue(1030);
			ccsNumericTextBoxInternalPressWinter.SetNumericValue(990);
			GC.KeepAlive(this);
		}

		void CalculateStandardValues()
		{
			InitDefaultData();

			checkBoxXAbsorbtion3050.Enabled = true;
			checkBoxXAbsorbtionAbove50.Enabled = true;
			checkBoxXInteriorSolarVentilated.Enabled = true;
			checkBoxXInteriorSolarNotVentilated.Enabled = true;
			if (checkBoxXAbsorbtion3050.Checked)
			{
				checkBoxXAbsorbtionAbove50.Enabled = false;
				IncreaseTextVal(9, CcsDeltaTSummer);
			}
			if (checkBoxXAbsorbtionAbove50.Checked)
			{
				IncreaseTextVal(18, CcsDeltaTSummer);
				checkBoxXAbsorbtion3050.Enabled = false;
			}
			if (checkBoxXInteriorSolarVentilated.Checked)
			{
				IncreaseTextVal(9, CcsDeltaTSummer);
				checkBoxXInteriorSolarNotVentilated.Enabled = false;
			}
			if (checkBoxXInteriorSolarNotVentilated.Checked)
			{
				IncreaseTextVal(18, CcsDeltaTSummer);
				checkBoxXInteriorSolarVentilated.Enabled = false;
			}
			if (checkBoxXUnheatBuilding.Checked)
				IncreaseTextVal(-12, CcsDeltaTWinter);
			if (checkBoxXThermailInsulation.Checked)
				IncreaseTextVal(35, CcsDeltaTSummer);
		}

		void ToogleDisplacementControls()
		{
			if (checkBoxXPerformDisplVerif.Checked)
			{
				ccsNumericTextBoxOverallDisp.Enabled = true;
				ccsTextBoxFreeEdgeL.Enabled = false;
				ccsNumericTextBoxFreeEdgeDisp.Enabled = true;
				labelXFreeEdge.Enabled = true;
				labelXOverallDisplacement.Enabled = true;
				ccsLabelOveralmm.Enabled = true;
				ccsLabelFreeDisp.Enabled = true;
			}
			else
			{
				ccsNumericTextBoxOverallDisp.Enabled = false;
				ccsTextBoxFreeEdgeL.Enabled = false;
				ccsNumericTextBoxFreeEdgeDisp.Enabled = false;
				labelXFreeEdge.Enabled = false;
				labelXOverallDisplacement.Enabled = false;
				ccsLabelOveralmm.Enabled = false;
				ccsLabelFreeDisp.Enabled = false;
			}
			GC.KeepAlive(this);
		}

		#endregion Private methods

		public bool GetConsiderationOfClimaticLoad()
		{
			if (ccsRadioButtonConsidered.Checked)
			{
				GC.KeepAlive(this);
				return true;
			}
			else
				return false;
		}


		public void SetConsiderationOfClimaticLoad(bool consider)
		{
			if (consider)
			{
				ccsRadioButtonConsidered.Checked = true;
				ccsRadioButtonNotConsidered.Checked = false;
			}
			else
			{
				ccsRadioButtonNotConsidered.Checked = true;
				ccsRadioButtonConsidered.Checked = false;
			}
			ToogleCalculationEnabled();
		}

		public bool GetIsUserDataType()
		{
			return (Convert.ToBoolean((!ccsRadioButtonStandard.Checked?1:0)));
		}

		public void SetIsUserDataType(bool user)
		{
			ccsRadioButtonDefined.Checked = user;
			ccsRadioButtonStandard.Checked = Convert.ToBoolean((!user ?1:0));
			ToogleDataType();
		}

		public bool GetAbsorbtion30_50()
		{
			return checkBoxXAbsorbtion3050.Checked;
		}

		public void SetAbsorbtion40_50(bool value)
		{
			checkBoxXAbsorbtion3050.Checked = value;
			GC.KeepAlive(this);
		}

		public bool GetInteriorSolarVentilated()
		{
			return checkBoxXInteriorSolarVentilated.Checked;
		}

		public void SetInteriorSolarVentilated(bool value)
		{
			checkBoxXInteriorSolarVentilated.Checked = value;
			GC.KeepAlive(this);
		}

		public bool GetInteriorSolarNotVentilated()
		{
			return checkBoxXInteriorSolarNotVentilated.Checked;
		}

		public void SetInteriorSolarNotVentilated(bool value)
		{
			checkBoxXInteriorSolarNotVentilated.Checked = value;
			GC.KeepAlive(this);
		}

		public bool GetAbsorbtionAbove50()
		{
			return checkBoxXAbsorbtionAbove50.Checked;
		}

		public void SetAbsorbtionAbove50(bool value)
		{
			checkBoxXAbsorbtionAbove50.Checked = value;
			GC.KeepAlive(this);
		}

		public bool GetThermalInsulation()
		{
			return checkBoxXThermailInsulation.Checked;
		}

		public void SetThermalInsulation(bool value)
		{
			checkBoxXThermailInsulation.Checked = value;
			GC.KeepAlive(this);
		}

		public bool GetUnheatBuilding()
		{
			return checkBoxXUnheatBuilding.Checked;
		}

		public void SetUnheatBuilding(bool value)
		{
			checkBoxXUnheatBuilding.Checked = value;
			GC.KeepAlive(this);
		}


		public double GetHeightDifferenceSummer()
		{
			return CcsHeightDiffSummer.GetNumericValue();
		}

		public void SetHeightDifferenceSummer(double val)
		{
			CcsHeightDiffSummer.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetHeightDifferenceWinter()
		{
			return CcsHeightDiffWinter.GetNumericValue();
		}
		public void SetHeightDifferenceWinter(double val)
		{
			CcsHeightDiffWinter.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetDeltaTSummer()
		{
			return CcsDeltaTSummer.GetNumericValue();
		}
		public void SetDeltaTSummer(double val)
		{
			CcsDeltaTSummer.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetDeltaTWinter()
		{
			return CcsDeltaTWinter.GetNumericValue();
		}
		public void SetDeltaTWinter(double val)
		{
			CcsDeltaTWinter.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetInternalPressureSummer()
		{
			return ccsNumericTextBoxInternalPressSummer.GetNumericValue();
		}
		public void SetInternalPressureSummer(double val)
		{
			ccsNumericTextBoxInternalPressSummer.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetInternalPressureWinter()
		{
			return ccsNumericTextBoxInternalPressWinter.GetNumericValue();
		}
		public void SetInternalPressureWinter(double val)
		{
			ccsNumericTextBoxInternalPressWinter.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetExternalPressureSummer()
		{
			return ccsNumericTextBoxExternalPressSummer.GetNumericValue();
		}
		public void SetExternalPressureSummer(double val)
		{
			ccsNumericTextBoxExternalPressSummer.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public double GetExternalPressureWinter()
		{
			return ccsNumericTextBoxExternalPressWinter.GetNumericValue();
		}
		public void SetExternalPressureWinter(double val)
		{
			ccsNumericTextBoxExternalPressWinter.SetNumericValue(val);
			GC.KeepAlive(this);
		}

		public void IncreaseTextVal(double val, CcsNumericTextBox box)
		{
			box.SetNumericValue(box.GetNumericValue() + val);
			GC.KeepAlive(this);
		}


		public void DecreaseTextVal(double val, CcsNumericTextBox box)
		{
			box.SetNumericValue(box.GetNumericValue() - val);
			GC.KeepAlive(this);
		}

		public double GetFreeEdgeDisplacement()
		{
			return ccsNumericTextBoxFreeEdgeDisp.GetNumericValue();
		}

		public void SetFreeEdgeDisplacement(double value)
		{
			ccsNumericTextBoxFreeEdgeDisp.SetNumericValue(value);
			GC.KeepAlive(this);
		}

		public double GetOverAllDisplacement()
		{
			return ccsNumericTextBoxOverallDisp.GetNumericValue();
		}

		public void SetOverAllDisplacement(double value)
		{
			ccsNumericTextBoxOverallDisp.SetNumericValue(value);
			GC.KeepAlive(this);
		}    


		public bool GetPVBFoilShear()
		{
			return ccsRadioButtonShear.Checked;
		}

		public void SetPVBFoilShear(bool value)
		{
			if (value)
			{   
				ccsRadioButtonShear.Checked = true;
			}
			else
			{
				ccsRadioButtonNonShear.Checked = true;
				ccsRadioButtonShear.Checked = false;
			}
			GC.KeepAlive(this);
		}

		public Int32 GetGlassCalculationMethod()
		{
			return ccsComboBoxCalculationGlassMethod.SelectedIndex;
		}

		public void SetGlassCalculationMethod(Int32 method)
		{
			if (method >= 0 && method <= 3)
				ccsComboBoxCalculationGlassMethod.SelectedIndex = method;
			else
				ccsComboBoxCalculationGlassMethod.SelectedIndex = 2;
			GC.KeepAlive(this);
		}

		public bool GetPerformDisplVerif()
		{
			return checkBoxXPerformDisplVerif.Checked;
		}

		public void SetPerformDisplVerif(bool value)
		{         
			checkBoxXPerformDisplVerif.Checked = value;
			ToogleDisplacementControls();
		}    

		public void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.ccsPanelMain = new System.Windows.Forms.Panel();
			this.groupPanelCloimaticLoad = new System.Windows.Forms.GroupBox();
			this.ccsNumericTextBoxInternalPressSummer = new MelneRen.CcsNumericTextBox();
			this.ccsLabelIntPressHPA = new System.Windows.Forms.Label();
			this.ccsNumericTextBoxInternalPressWinter = new MelneRen.CcsNumericTextBox();
			this.ccsNumericTextBoxExternalPressSummer = new MelneRen.CcsNumericTextBox();
			this.ccsLabelExtPressHPA = new System.Windows.Forms.Label();
			this.ccsNumericTextBoxExternalPressWinter = new MelneRen.CcsNumericTextBox();
			this.ccsLabelInternalPressure = new System.Windows.Forms.Label();
			this.ccsLabelExternalPressure = new System.Windows.Forms.Label();
			this.CcsDeltaTSummer = new MelneRen.CcsNumericTextBox();
			this.ccsLabelK = new System.Windows.Forms.Label();
			this.CcsDeltaTWinter = new MelneRen.CcsNumericTextBox();
			this.ccsLabelDeltaT = new System.Windows.Forms.Label();
			this.CcsHeightDiffSummer = new MelneRen.CcsNumericTextBox();
			this.ccsLabelMDepth = new System.Windows.Forms.Label();
			this.CcsHeightDiffWinter = new MelneRen.CcsNumericTextBox();
			this.ccsLabelWinter = new System.Windows.Forms.Label();
			this.ccsLabelSummer = new System.Windows.Forms.Label();
			this.ccsLabelHeighDifference = new System.Windows.Forms.Label();
			this.checkBoxXUnheatBuilding = new System.Windows.Forms.CheckBox();
			this.checkBoxXInteriorSolarNotVentilated = new System.Windows.Forms.CheckBox();
			this.checkBoxXThermailInsulation = new System.Windows.Forms.CheckBox();
			this.checkBoxXAbsorbtionAbove50 = new System.Windows.Forms.CheckBox();
			this.checkBoxXInteriorSolarVentilated = new System.Windows.Forms.CheckBox();
			this.checkBoxXAbsorbtion3050 = new System.Windows.Forms.CheckBox();
			this.ccsRadioButtonDefined = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonStandard = new System.Windows.Forms.RadioButton();
			this.ccsPanelTop = new System.Windows.Forms.Panel();
			this.ccsRadioButtonNotConsidered = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonConsidered = new System.Windows.Forms.RadioButton();
			this.groupPanelPBVFoil = new System.Windows.Forms.GroupBox();
			this.ccsRadioButtonNonShear = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonShear = new System.Windows.Forms.RadioButton();
			this.groupPanelLimitDisplacement = new System.Windows.Forms.GroupBox();
			this.checkBoxXPerformDisplVerif = new System.Windows.Forms.CheckBox();
			this.ccsNumericTextBoxFreeEdgeDisp = new MelneRen.CcsNumericTextBox();
			this.ccsLabelFreeDisp = new System.Windows.Forms.Label();
			this.ccsTextBoxFreeEdgeL = new System.Windows.Forms.TextBox();
			this.labelXFreeEdge = new System.Windows.Forms.Label();
			this.ccsLabelOveralmm = new System.Windows.Forms.Label();
			this.ccsNumericTextBoxOverallDisp = new MelneRen.CcsNumericTextBox();
			this.labelXOverallDisplacement = new System.Windows.Forms.Label();
			this.groupPanelGlassCalcMethod = new System.Windows.Forms.GroupBox();
			this.ccsLabelGlassCalcMethod = new System.Windows.Forms.Label();
			this.ccsComboBoxCalculationGlassMethod = new MelneRen.CcsComboBox();
			this.comboItemLin = new DevComponents.Editors.ComboItem();
			this.comboItemNonLin = new DevComponents.Editors.ComboItem();
			this.comboItemLinS = new DevComponents.Editors.ComboItem();
			this.comboItemNonlS = new DevComponents.Editors.ComboItem();
			this.ccsPanelMain.SuspendLayout();
			this.groupPanelCloimaticLoad.SuspendLayout();
			this.ccsPanelTop.SuspendLayout();
			this.groupPanelPBVFoil.SuspendLayout();
			this.groupPanelLimitDisplacement.SuspendLayout();
			this.groupPanelGlassCalcMethod.SuspendLayout();
			this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            // 
            // ccsPanelMain
            // 
            this.ccsPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelMain.Controls.Add(this.groupPanelCloimaticLoad);
            this.ccsPanelMain.Controls.Add(this.groupPanelPBVFoil);
            this.ccsPanelMain.Controls.Add(this.groupPanelLimitDisplacement);
            this.ccsPanelMain.Controls.Add(this.groupPanelGlassCalcMethod);
            this.ccsPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsPanelMain.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelMain.Name = "ccsPanelMain";
            this.ccsPanelMain.Size = new System.Drawing.Size(685, 504);
            this.ccsPanelMain.TabIndex = 0;
            // 
            // groupPanelCloimaticLoad
            // 
            this.groupPanelCloimaticLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelCloimaticLoad.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsNumericTextBoxInternalPressSummer);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelIntPressHPA);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsNumericTextBoxInternalPressWinter);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsNumericTextBoxExternalPressSummer);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelExtPressHPA);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsNumericTextBoxExternalPressWinter);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelInternalPressure);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelExternalPressure);
            this.groupPanelCloimaticLoad.Controls.Add(this.CcsDeltaTSummer);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelK);
            this.groupPanelCloimaticLoad.Controls.Add(this.CcsDeltaTWinter);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelDeltaT);
            this.groupPanelCloimaticLoad.Controls.Add(this.CcsHeightDiffSummer);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelMDepth);
            this.groupPanelCloimaticLoad.Controls.Add(this.CcsHeightDiffWinter);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelWinter);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelSummer);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsLabelHeighDifference);
            this.groupPanelCloimaticLoad.Controls.Add(this.checkBoxXUnheatBuilding);
            this.groupPanelCloimaticLoad.Controls.Add(this.checkBoxXInteriorSolarNotVentilated);
            this.groupPanelCloimaticLoad.Controls.Add(this.checkBoxXThermailInsulation);
            this.groupPanelCloimaticLoad.Controls.Add(this.checkBoxXAbsorbtionAbove50);
            this.groupPanelCloimaticLoad.Controls.Add(this.checkBoxXInteriorSolarVentilated);
            this.groupPanelCloimaticLoad.Controls.Add(this.checkBoxXAbsorbtion3050);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsRadioButtonDefined);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsRadioButtonStandard);
            this.groupPanelCloimaticLoad.Controls.Add(this.ccsPanelTop);
            this.groupPanelCloimaticLoad.Location = new System.Drawing.Point(11, 173);
            this.groupPanelCloimaticLoad.Name = "groupPanelCloimaticLoad";
            this.groupPanelCloimaticLoad.Size = new System.Drawing.Size(663, 328);
            this.groupPanelCloimaticLoad.TabIndex = 48;
            this.groupPanelCloimaticLoad.TabStop = false;
            this.groupPanelCloimaticLoad.Text = "_Climatic Load";
            // 
            // ccsNumericTextBoxInternalPressSummer
            // 
            this.ccsNumericTextBoxInternalPressSummer.AlwaysPositive = false;
            this.ccsNumericTextBoxInternalPressSummer.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.ccsNumericTextBoxInternalPressSummer.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsNumericTextBoxInternalPressSummer.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsNumericTextBoxInternalPressSummer.Border.Class = "TextBoxBorder";
            this.ccsNumericTextBoxInternalPressSummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsNumericTextBoxInternalPressSummer.Location = new System.Drawing.Point(469, 179);
            this.ccsNumericTextBoxInternalPressSummer.Maximum = 0D;
            this.ccsNumericTextBoxInternalPressSummer.Minimum = 0D;
            this.ccsNumericTextBoxInternalPressSummer.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsNumericTextBoxInternalPressSummer.Multiple = 0D;
            this.ccsNumericTextBoxInternalPressSummer.Name = "ccsNumericTextBoxInternalPressSummer";
            this.ccsNumericTextBoxInternalPressSummer.Size = new System.Drawing.Size(67, 20);
            this.ccsNumericTextBoxInternalPressSummer.TabIndex = 139;
            this.ccsNumericTextBoxInternalPressSummer.Text = "0";
            this.ccsNumericTextBoxInternalPressSummer.WordWrap = false;
            this.ccsNumericTextBoxInternalPressSummer.TextChanged += new System.EventHandler(this.ccsNumericTextBoxInternalPressSummer_TextChanged);
            // 
            // ccsLabelIntPressHPA
            // 
            this.ccsLabelIntPressHPA.AutoSize = true;
            this.ccsLabelIntPressHPA.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelIntPressHPA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelIntPressHPA.Location = new System.Drawing.Point(615, 181);
            this.ccsLabelIntPressHPA.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelIntPressHPA.Name = "ccsLabelIntPressHPA";
            this.ccsLabelIntPressHPA.Size = new System.Drawing.Size(38, 15);
            this.ccsLabelIntPressHPA.TabIndex = 141;
            this.ccsLabelIntPressHPA.Text = "__hPa";
            // 
            // ccsNumericTextBoxInternalPressWinter
            // 
            this.ccsNumericTextBoxInternalPressWinter.AlwaysPositive = false;
            this.ccsNumericTextBoxInternalPressWinter.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.ccsNumericTextBoxInternalPressWinter.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsNumericTextBoxInternalPressWinter.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsNumericTextBoxInternalPressWinter.Border.Class = "TextBoxBorder";
            this.ccsNumericTextBoxInternalPressWinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsNumericTextBoxInternalPressWinter.Location = new System.Drawing.Point(544, 179);
            this.ccsNumericTextBoxInternalPressWinter.Maximum = 0D;
            this.ccsNumericTextBoxInternalPressWinter.Minimum = 0D;
            this.ccsNumericTextBoxInternalPressWinter.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsNumericTextBoxInternalPressWinter.Multiple = 0D;
            this.ccsNumericTextBoxInternalPressWinter.Name = "ccsNumericTextBoxInternalPressWinter";
            this.ccsNumericTextBoxInternalPressWinter.Size = new System.Drawing.Size(67, 20);
            this.ccsNumericTextBoxInternalPressWinter.TabIndex = 140;
            this.ccsNumericTextBoxInternalPressWinter.Text = "0";
            this.ccsNumericTextBoxInternalPressWinter.WordWrap = false;
            this.ccsNumericTextBoxInternalPressWinter.TextChanged += new System.EventHandler(this.ccsNumericTextBoxInternalPressWinter_TextChanged);
            // 
            // ccsNumericTextBoxExternalPressSummer
            // 
            this.ccsNumericTextBoxExternalPressSummer.AlwaysPositive = false;
            this.ccsNumericTextBoxExternalPressSummer.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.ccsNumericTextBoxExternalPressSummer.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsNumericTextBoxExternalPressSummer.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsNumericTextBoxExternalPressSummer.Border.Class = "TextBoxBorder";
            this.ccsNumericTextBoxExternalPressSummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsNumericTextBoxExternalPressSummer.Location = new System.Drawing.Point(469, 156);
            this.ccsNumericTextBoxExternalPressSummer.Maximum = 0D;
            this.ccsNumericTextBoxExternalPressSummer.Minimum = 0D;
            this.ccsNumericTextBoxExternalPressSummer.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsNumericTextBoxExternalPressSummer.Multiple = 0D;
            this.ccsNumericTextBoxExternalPressSummer.Name = "ccsNumericTextBoxExternalPressSummer";
            this.ccsNumericTextBoxExternalPressSummer.Size = new System.Drawing.Size(67, 20);
            this.ccsNumericTextBoxExternalPressSummer.TabIndex = 136;
            this.ccsNumericTextBoxExternalPressSummer.Text = "0";
            this.ccsNumericTextBoxExternalPressSummer.WordWrap = false;
            this.ccsNumericTextBoxExternalPressSummer.TextChanged += new System.EventHandler(this.ccsNumericTextBoxExternalPressSummer_TextChanged);
            // 
            // ccsLabelExtPressHPA
            // 
            this.ccsLabelExtPressHPA.AutoSize = true;
            this.ccsLabelExtPressHPA.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelExtPressHPA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelExtPressHPA.Location = new System.Drawing.Point(615, 158);
            this.ccsLabelExtPressHPA.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelExtPressHPA.Name = "ccsLabelExtPressHPA";
            this.ccsLabelExtPressHPA.Size = new System.Drawing.Size(38, 15);
            this.ccsLabelExtPressHPA.TabIndex = 138;
            this.ccsLabelExtPressHPA.Text = "__hPa";
            // 
            // ccsNumericTextBoxExternalPressWinter
            // 
            this.ccsNumericTextBoxExternalPressWinter.AlwaysPositive = false;
            this.ccsNumericTextBoxExternalPressWinter.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.ccsNumericTextBoxExternalPressWinter.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsNumericTextBoxExternalPressWinter.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsNumericTextBoxExternalPressWinter.Border.Class = "TextBoxBorder";
            this.ccsNumericTextBoxExternalPressWinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsNumericTextBoxExternalPressWinter.Location = new System.Drawing.Point(544, 156);
            this.ccsNumericTextBoxExternalPressWinter.Maximum = 0D;
            this.ccsNumericTextBoxExternalPressWinter.Minimum = 0D;
            this.ccsNumericTextBoxExternalPressWinter.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsNumericTextBoxExternalPressWinter.Multiple = 0D;
            this.ccsNumericTextBoxExternalPressWinter.Name = "ccsNumericTextBoxExternalPressWinter";
            this.ccsNumericTextBoxExternalPressWinter.Size = new System.Drawing.Size(67, 20);
            this.ccsNumericTextBoxExternalPressWinter.TabIndex = 137;
            this.ccsNumericTextBoxExternalPressWinter.Text = "0";
            this.ccsNumericTextBoxExternalPressWinter.WordWrap = false;
            this.ccsNumericTextBoxExternalPressWinter.TextChanged += new System.EventHandler(this.ccsNumericTextBoxExternalPressWinter_TextChanged);
            // 
            // ccsLabelInternalPressure
            // 
            this.ccsLabelInternalPressure.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelInternalPressure.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelInternalPressure.Location = new System.Drawing.Point(305, 181);
            this.ccsLabelInternalPressure.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelInternalPressure.Name = "ccsLabelInternalPressure";
            this.ccsLabelInternalPressure.Size = new System.Drawing.Size(161, 15);
            this.ccsLabelInternalPressure.TabIndex = 135;
            this.ccsLabelInternalPressure.Text = "__Internal pressure:";
            // 
            // ccsLabelExternalPressure
            // 
            this.ccsLabelExternalPressure.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelExternalPressure.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelExternalPressure.Location = new System.Drawing.Point(305, 158);
            this.ccsLabelExternalPressure.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelExternalPressure.Name = "ccsLabelExternalPressure";
            this.ccsLabelExternalPressure.Size = new System.Drawing.Size(161, 15);
            this.ccsLabelExternalPressure.TabIndex = 133;
            this.ccsLabelExternalPressure.Text = "__External pressure:";
            // 
            // CcsDeltaTSummer
            // 
            this.CcsDeltaTSummer.AlwaysPositive = false;
            this.CcsDeltaTSummer.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.CcsDeltaTSummer.Border.BackColor = System.Drawing.SystemColors.Window;
            this.CcsDeltaTSummer.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.CcsDeltaTSummer.Border.Class = "TextBoxBorder";
            this.CcsDeltaTSummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CcsDeltaTSummer.Location = new System.Drawing.Point(469, 133);
            this.CcsDeltaTSummer.Maximum = 0D;
            this.CcsDeltaTSummer.Minimum = 0D;
            this.CcsDeltaTSummer.MinimumSize = new System.Drawing.Size(0, 20);
            this.CcsDeltaTSummer.Multiple = 0D;
            this.CcsDeltaTSummer.Name = "CcsDeltaTSummer";
            this.CcsDeltaTSummer.Size = new System.Drawing.Size(67, 20);
            this.CcsDeltaTSummer.TabIndex = 122;
            this.CcsDeltaTSummer.Text = "0";
            this.CcsDeltaTSummer.WordWrap = false;
            this.CcsDeltaTSummer.TextChanged += new System.EventHandler(this.CcsDeltaTSummer_TextChanged);
            // 
            // ccsLabelK
            // 
            this.ccsLabelK.AutoSize = true;
            this.ccsLabelK.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelK.Location = new System.Drawing.Point(615, 135);
            this.ccsLabelK.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelK.Name = "ccsLabelK";
            this.ccsLabelK.Size = new System.Drawing.Size(26, 15);
            this.ccsLabelK.TabIndex = 130;
            this.ccsLabelK.Text = "__K";
            // 
            // CcsDeltaTWinter
            // 
            this.CcsDeltaTWinter.AlwaysPositive = false;
            this.CcsDeltaTWinter.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.CcsDeltaTWinter.Border.BackColor = System.Drawing.SystemColors.Window;
            this.CcsDeltaTWinter.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.CcsDeltaTWinter.Border.Class = "TextBoxBorder";
            this.CcsDeltaTWinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CcsDeltaTWinter.Location = new System.Drawing.Point(544, 133);
            this.CcsDeltaTWinter.Maximum = 0D;
            this.CcsDeltaTWinter.Minimum = 0D;
            this.CcsDeltaTWinter.MinimumSize = new System.Drawing.Size(0, 20);
            this.CcsDeltaTWinter.Multiple = 0D;
            this.CcsDeltaTWinter.Name = "CcsDeltaTWinter";
            this.CcsDeltaTWinter.Size = new System.Drawing.Size(67, 20);
            this.CcsDeltaTWinter.TabIndex = 123;
            this.CcsDeltaTWinter.Text = "0";
            this.CcsDeltaTWinter.WordWrap = false;
            this.CcsDeltaTWinter.TextChanged += new System.EventHandler(this.CcsDeltaTWinter_TextChanged);
            // 
            // ccsLabelDeltaT
            // 
            this.ccsLabelDeltaT.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelDeltaT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelDeltaT.Location = new System.Drawing.Point(305, 135);
            this.ccsLabelDeltaT.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelDeltaT.Name = "ccsLabelDeltaT";
            this.ccsLabelDeltaT.Size = new System.Drawing.Size(161, 15);
            this.ccsLabelDeltaT.TabIndex = 129;
            this.ccsLabelDeltaT.Text = "__Delta T:";
            // 
            // CcsHeightDiffSummer
            // 
            this.CcsHeightDiffSummer.AlwaysPositive = false;
            this.CcsHeightDiffSummer.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.CcsHeightDiffSummer.Border.BackColor = System.Drawing.SystemColors.Window;
            this.CcsHeightDiffSummer.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.CcsHeightDiffSummer.Border.Class = "TextBoxBorder";
            this.CcsHeightDiffSummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CcsHeightDiffSummer.Location = new System.Drawing.Point(469, 110);
            this.CcsHeightDiffSummer.Maximum = 0D;
            this.CcsHeightDiffSummer.Minimum = 0D;
            this.CcsHeightDiffSummer.MinimumSize = new System.Drawing.Size(0, 20);
            this.CcsHeightDiffSummer.Multiple = 0D;
            this.CcsHeightDiffSummer.Name = "CcsHeightDiffSummer";
            this.CcsHeightDiffSummer.Size = new System.Drawing.Size(67, 20);
            this.CcsHeightDiffSummer.TabIndex = 120;
            this.CcsHeightDiffSummer.Text = "0";
            this.CcsHeightDiffSummer.WordWrap = false;
            this.CcsHeightDiffSummer.TextChanged += new System.EventHandler(this.CcsHeightDiffSummer_TextChanged);
            // 
            // ccsLabelMDepth
            // 
            this.ccsLabelMDepth.AutoSize = true;
            this.ccsLabelMDepth.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelMDepth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelMDepth.Location = new System.Drawing.Point(615, 112);
            this.ccsLabelMDepth.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelMDepth.Name = "ccsLabelMDepth";
            this.ccsLabelMDepth.Size = new System.Drawing.Size(27, 15);
            this.ccsLabelMDepth.TabIndex = 128;
            this.ccsLabelMDepth.Text = "__m";
            // 
            // CcsHeightDiffWinter
            // 
            this.CcsHeightDiffWinter.AlwaysPositive = false;
            this.CcsHeightDiffWinter.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.CcsHeightDiffWinter.Border.BackColor = System.Drawing.SystemColors.Window;
            this.CcsHeightDiffWinter.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.CcsHeightDiffWinter.Border.Class = "TextBoxBorder";
            this.CcsHeightDiffWinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CcsHeightDiffWinter.Location = new System.Drawing.Point(544, 110);
            this.CcsHeightDiffWinter.Maximum = 0D;
            this.CcsHeightDiffWinter.Minimum = 0D;
            this.CcsHeightDiffWinter.MinimumSize = new System.Drawing.Size(0, 20);
            this.CcsHeightDiffWinter.Multiple = 0D;
            this.CcsHeightDiffWinter.Name = "CcsHeightDiffWinter";
            this.CcsHeightDiffWinter.Size = new System.Drawing.Size(67, 20);
            this.CcsHeightDiffWinter.TabIndex = 121;
            this.CcsHeightDiffWinter.Text = "0";
            this.CcsHeightDiffWinter.WordWrap = false;
            this.CcsHeightDiffWinter.TextChanged += new System.EventHandler(this.CcsHeightDiffWinter_TextChanged);
            // 
            // ccsLabelWinter
            // 
            this.ccsLabelWinter.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelWinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelWinter.Location = new System.Drawing.Point(544, 89);
            this.ccsLabelWinter.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelWinter.Name = "ccsLabelWinter";
            this.ccsLabelWinter.Size = new System.Drawing.Size(93, 15);
            this.ccsLabelWinter.TabIndex = 119;
            this.ccsLabelWinter.Text = "__Winter";
            // 
            // ccsLabelSummer
            // 
            this.ccsLabelSummer.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelSummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelSummer.Location = new System.Drawing.Point(469, 89);
            this.ccsLabelSummer.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelSummer.Name = "ccsLabelSummer";
            this.ccsLabelSummer.Size = new System.Drawing.Size(68, 15);
            this.ccsLabelSummer.TabIndex = 118;
            this.ccsLabelSummer.Text = "__Summer";
            // 
            // ccsLabelHeighDifference
            // 
            this.ccsLabelHeighDifference.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelHeighDifference.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelHeighDifference.Location = new System.Drawing.Point(305, 112);
            this.ccsLabelHeighDifference.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelHeighDifference.Name = "ccsLabelHeighDifference";
            this.ccsLabelHeighDifference.Size = new System.Drawing.Size(161, 15);
            this.ccsLabelHeighDifference.TabIndex = 127;
            this.ccsLabelHeighDifference.Text = "__Height difference";
            // 
            // checkBoxXUnheatBuilding
            // 
            this.checkBoxXUnheatBuilding.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXUnheatBuilding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXUnheatBuilding.Location = new System.Drawing.Point(12, 209);
            this.checkBoxXUnheatBuilding.Name = "checkBoxXUnheatBuilding";
            this.checkBoxXUnheatBuilding.Size = new System.Drawing.Size(278, 23);
            this.checkBoxXUnheatBuilding.TabIndex = 113;
            this.checkBoxXUnheatBuilding.Text = "__Unheating building";
            this.checkBoxXUnheatBuilding.UseVisualStyleBackColor = false;
            this.checkBoxXUnheatBuilding.CheckedChanged += new System.EventHandler(this.checkBoxXUnheatBuilding_CheckedChanged);
            // 
            // checkBoxXInteriorSolarNotVentilated
            // 
            this.checkBoxXInteriorSolarNotVentilated.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXInteriorSolarNotVentilated.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXInteriorSolarNotVentilated.Location = new System.Drawing.Point(12, 161);
            this.checkBoxXInteriorSolarNotVentilated.Name = "checkBoxXInteriorSolarNotVentilated";
            this.checkBoxXInteriorSolarNotVentilated.Size = new System.Drawing.Size(278, 23);
            this.checkBoxXInteriorSolarNotVentilated.TabIndex = 111;
            this.checkBoxXInteriorSolarNotVentilated.Text = "__Interior solar control  device (not ventilated)";
            this.checkBoxXInteriorSolarNotVentilated.UseVisualStyleBackColor = false;
            this.checkBoxXInteriorSolarNotVentilated.CheckedChanged += new System.EventHandler(this.checkBoxXInteriorSolarNotVentilated_CheckedChanged);
            // 
            // checkBoxXThermailInsulation
            // 
            this.checkBoxXThermailInsulation.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXThermailInsulation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXThermailInsulation.Location = new System.Drawing.Point(12, 185);
            this.checkBoxXThermailInsulation.Name = "checkBoxXThermailInsulation";
            this.checkBoxXThermailInsulation.Size = new System.Drawing.Size(278, 23);
            this.checkBoxXThermailInsulation.TabIndex = 112;
            this.checkBoxXThermailInsulation.Text = "__Thermal insulation behind (panel)";
            this.checkBoxXThermailInsulation.UseVisualStyleBackColor = false;
            this.checkBoxXThermailInsulation.CheckedChanged += new System.EventHandler(this.checkBoxXThermailInsulation_CheckedChanged);
            // 
            // checkBoxXAbsorbtionAbove50
            // 
            this.checkBoxXAbsorbtionAbove50.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXAbsorbtionAbove50.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXAbsorbtionAbove50.Location = new System.Drawing.Point(12, 137);
            this.checkBoxXAbsorbtionAbove50.Name = "checkBoxXAbsorbtionAbove50";
            this.checkBoxXAbsorbtionAbove50.Size = new System.Drawing.Size(278, 23);
            this.checkBoxXAbsorbtionAbove50.TabIndex = 110;
            this.checkBoxXAbsorbtionAbove50.Text = "__Absorbtion > 50%";
            this.checkBoxXAbsorbtionAbove50.UseVisualStyleBackColor = false;
            this.checkBoxXAbsorbtionAbove50.CheckedChanged += new System.EventHandler(this.checkBoxXAbsorbtionAbove50_CheckedChanged);
            // 
            // checkBoxXInteriorSolarVentilated
            // 
            this.checkBoxXInteriorSolarVentilated.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXInteriorSolarVentilated.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXInteriorSolarVentilated.Location = new System.Drawing.Point(12, 113);
            this.checkBoxXInteriorSolarVentilated.Name = "checkBoxXInteriorSolarVentilated";
            this.checkBoxXInteriorSolarVentilated.Size = new System.Drawing.Size(278, 23);
            this.checkBoxXInteriorSolarVentilated.TabIndex = 109;
            this.checkBoxXInteriorSolarVentilated.Text = "__Interior solar control  device (ventilated)";
            this.checkBoxXInteriorSolarVentilated.UseVisualStyleBackColor = false;
            this.checkBoxXInteriorSolarVentilated.CheckedChanged += new System.EventHandler(this.checkBoxXInteriorSolarVentilated_CheckedChanged);
            // 
            // checkBoxXAbsorbtion3050
            // 
            this.checkBoxXAbsorbtion3050.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXAbsorbtion3050.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXAbsorbtion3050.Location = new System.Drawing.Point(12, 89);
            this.checkBoxXAbsorbtion3050.Name = "checkBoxXAbsorbtion3050";
            this.checkBoxXAbsorbtion3050.Size = new System.Drawing.Size(278, 23);
            this.checkBoxXAbsorbtion3050.TabIndex = 108;
            this.checkBoxXAbsorbtion3050.Text = "__Absorbtion between  30% and 50%";
            this.checkBoxXAbsorbtion3050.UseVisualStyleBackColor = false;
            this.checkBoxXAbsorbtion3050.CheckedChanged += new System.EventHandler(this.checkBoxXAbsorbtion3050_CheckedChanged);
            // 
            // ccsRadioButtonDefined
            // 
            this.ccsRadioButtonDefined.AutoSize = true;
            this.ccsRadioButtonDefined.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonDefined.Location = new System.Drawing.Point(302, 63);
            this.ccsRadioButtonDefined.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsRadioButtonDefined.Name = "ccsRadioButtonDefined";
            this.ccsRadioButtonDefined.Size = new System.Drawing.Size(172, 17);
            this.ccsRadioButtonDefined.TabIndex = 107;
            this.ccsRadioButtonDefined.Text = "__Calculate with known values";
            this.ccsRadioButtonDefined.UseVisualStyleBackColor = false;
            this.ccsRadioButtonDefined.CheckedChanged += new System.EventHandler(this.ccsRadioButtonDefined_CheckedChanged);
            // 
            // ccsRadioButtonStandard
            // 
            this.ccsRadioButtonStandard.AutoSize = true;
            this.ccsRadioButtonStandard.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonStandard.Checked = true;
            this.ccsRadioButtonStandard.Location = new System.Drawing.Point(12, 63);
            this.ccsRadioButtonStandard.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsRadioButtonStandard.Name = "ccsRadioButtonStandard";
            this.ccsRadioButtonStandard.Size = new System.Drawing.Size(171, 17);
            this.ccsRadioButtonStandard.TabIndex = 106;
            this.ccsRadioButtonStandard.TabStop = true;
            this.ccsRadioButtonStandard.Text = "__Calculate with standard data";
            this.ccsRadioButtonStandard.UseVisualStyleBackColor = false;
            this.ccsRadioButtonStandard.CheckedChanged += new System.EventHandler(this.ccsRadioButtonStandard_CheckedChanged);
            // 
            // ccsPanelTop
            // 
            this.ccsPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelTop.Controls.Add(this.ccsRadioButtonNotConsidered);
            this.ccsPanelTop.Controls.Add(this.ccsRadioButtonConsidered);
            this.ccsPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.ccsPanelTop.Location = new System.Drawing.Point(3, 16);
            this.ccsPanelTop.Name = "ccsPanelTop";
            this.ccsPanelTop.Size = new System.Drawing.Size(657, 37);
            this.ccsPanelTop.TabIndex = 105;
            // 
            // ccsRadioButtonNotConsidered
            // 
            this.ccsRadioButtonNotConsidered.AutoSize = true;
            this.ccsRadioButtonNotConsidered.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonNotConsidered.Location = new System.Drawing.Point(302, 8);
            this.ccsRadioButtonNotConsidered.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsRadioButtonNotConsidered.Name = "ccsRadioButtonNotConsidered";
            this.ccsRadioButtonNotConsidered.Size = new System.Drawing.Size(177, 17);
            this.ccsRadioButtonNotConsidered.TabIndex = 1;
            this.ccsRadioButtonNotConsidered.Text = "__Climatic load NOT considered";
            this.ccsRadioButtonNotConsidered.UseVisualStyleBackColor = false;
            this.ccsRadioButtonNotConsidered.CheckedChanged += new System.EventHandler(this.ccsRadioButtonNotConsidered_CheckedChanged);
            // 
            // ccsRadioButtonConsidered
            // 
            this.ccsRadioButtonConsidered.AutoSize = true;
            this.ccsRadioButtonConsidered.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonConsidered.Checked = true;
            this.ccsRadioButtonConsidered.Location = new System.Drawing.Point(12, 8);
            this.ccsRadioButtonConsidered.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsRadioButtonConsidered.Name = "ccsRadioButtonConsidered";
            this.ccsRadioButtonConsidered.Size = new System.Drawing.Size(151, 17);
            this.ccsRadioButtonConsidered.TabIndex = 0;
            this.ccsRadioButtonConsidered.TabStop = true;
            this.ccsRadioButtonConsidered.Text = "__Climatic load considered";
            this.ccsRadioButtonConsidered.UseVisualStyleBackColor = false;
            this.ccsRadioButtonConsidered.CheckedChanged += new System.EventHandler(this.ccsRadioButtonConsidered_CheckedChanged);
            // 
            // groupPanelPBVFoil
            // 
            this.groupPanelPBVFoil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelPBVFoil.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelPBVFoil.Controls.Add(this.ccsRadioButtonNonShear);
            this.groupPanelPBVFoil.Controls.Add(this.ccsRadioButtonShear);
            this.groupPanelPBVFoil.Location = new System.Drawing.Point(349, 63);
            this.groupPanelPBVFoil.Name = "groupPanelPBVFoil";
            this.groupPanelPBVFoil.Size = new System.Drawing.Size(324, 105);
            this.groupPanelPBVFoil.TabIndex = 47;
            this.groupPanelPBVFoil.TabStop = false;
            this.groupPanelPBVFoil.Text = "__Laminated glass – Interlayer consideration";
            // 
            // ccsRadioButtonNonShear
            // 
            this.ccsRadioButtonNonShear.AutoSize = true;
            this.ccsRadioButtonNonShear.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonNonShear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonNonShear.Location = new System.Drawing.Point(16, 50);
            this.ccsRadioButtonNonShear.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonNonShear.Name = "ccsRadioButtonNonShear";
            this.ccsRadioButtonNonShear.Size = new System.Drawing.Size(230, 20);
            this.ccsRadioButtonNonShear.TabIndex = 6;
            this.ccsRadioButtonNonShear.Text = "__No collaboration between laminated plies";
            this.ccsRadioButtonNonShear.UseVisualStyleBackColor = false;
            this.ccsRadioButtonNonShear.CheckedChanged += new System.EventHandler(this.ccsRadioButtonNonShear_CheckedChanged);
            // 
            // ccsRadioButtonShear
            // 
            this.ccsRadioButtonShear.AutoSize = true;
            this.ccsRadioButtonShear.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonShear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonShear.Location = new System.Drawing.Point(16, 23);
            this.ccsRadioButtonShear.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonShear.Name = "ccsRadioButtonShear";
            this.ccsRadioButtonShear.Size = new System.Drawing.Size(232, 20);
            this.ccsRadioButtonShear.TabIndex = 6;
            this.ccsRadioButtonShear.Text = "__Full collaboration between laminated plies";
            this.ccsRadioButtonShear.UseVisualStyleBackColor = false;
            this.ccsRadioButtonShear.CheckedChanged += new System.EventHandler(this.ccsRadioButtonShear_CheckedChanged);
            // 
            // groupPanelLimitDisplacement
            // 
            this.groupPanelLimitDisplacement.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelLimitDisplacement.Controls.Add(this.checkBoxXPerformDisplVerif);
            this.groupPanelLimitDisplacement.Controls.Add(this.ccsNumericTextBoxFreeEdgeDisp);
            this.groupPanelLimitDisplacement.Controls.Add(this.ccsLabelFreeDisp);
            this.groupPanelLimitDisplacement.Controls.Add(this.ccsTextBoxFreeEdgeL);
            this.groupPanelLimitDisplacement.Controls.Add(this.labelXFreeEdge);
            this.groupPanelLimitDisplacement.Controls.Add(this.ccsLabelOveralmm);
            this.groupPanelLimitDisplacement.Controls.Add(this.ccsNumericTextBoxOverallDisp);
            this.groupPanelLimitDisplacement.Controls.Add(this.labelXOverallDisplacement);
            this.groupPanelLimitDisplacement.Location = new System.Drawing.Point(10, 63);
            this.groupPanelLimitDisplacement.Name = "groupPanelLimitDisplacement";
            this.groupPanelLimitDisplacement.Size = new System.Drawing.Size(326, 105);
            this.groupPanelLimitDisplacement.TabIndex = 46;
            this.groupPanelLimitDisplacement.TabStop = false;
            this.groupPanelLimitDisplacement.Text = "__Limit displacement verification:";
            // 
            // checkBoxXPerformDisplVerif
            // 
            this.checkBoxXPerformDisplVerif.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXPerformDisplVerif.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxXPerformDisplVerif.Location = new System.Drawing.Point(12, 20);
            this.checkBoxXPerformDisplVerif.Name = "checkBoxXPerformDisplVerif";
            this.checkBoxXPerformDisplVerif.Size = new System.Drawing.Size(291, 20);
            this.checkBoxXPerformDisplVerif.TabIndex = 93;
            this.checkBoxXPerformDisplVerif.Text = "__Perform displacement verification";
            this.checkBoxXPerformDisplVerif.UseVisualStyleBackColor = false;
            this.checkBoxXPerformDisplVerif.CheckedChanged += new System.EventHandler(this.checkBoxXPerformDisplVerif_CheckedChanged);
            // 
            // ccsNumericTextBoxFreeEdgeDisp
            // 
            this.ccsNumericTextBoxFreeEdgeDisp.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.ccsNumericTextBoxFreeEdgeDisp.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsNumericTextBoxFreeEdgeDisp.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsNumericTextBoxFreeEdgeDisp.Border.Class = "TextBoxBorder";
            this.ccsNumericTextBoxFreeEdgeDisp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsNumericTextBoxFreeEdgeDisp.Location = new System.Drawing.Point(241, 73);
            this.ccsNumericTextBoxFreeEdgeDisp.Maximum = 99999999D;
            this.ccsNumericTextBoxFreeEdgeDisp.Minimum = 1D;
            this.ccsNumericTextBoxFreeEdgeDisp.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsNumericTextBoxFreeEdgeDisp.Multiple = 0D;
            this.ccsNumericTextBoxFreeEdgeDisp.Name = "ccsNumericTextBoxFreeEdgeDisp";
            this.ccsNumericTextBoxFreeEdgeDisp.Size = new System.Drawing.Size(45, 20);
            this.ccsNumericTextBoxFreeEdgeDisp.TabIndex = 50;
            this.ccsNumericTextBoxFreeEdgeDisp.Text = "100";
            this.ccsNumericTextBoxFreeEdgeDisp.WordWrap = false;
            this.ccsNumericTextBoxFreeEdgeDisp.TextChanged += new System.EventHandler(this.ccsNumericTextBoxFreeEdgeDisp_TextChanged);
            // 
            // ccsLabelFreeDisp
            // 
            this.ccsLabelFreeDisp.AutoSize = true;
            this.ccsLabelFreeDisp.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelFreeDisp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelFreeDisp.Location = new System.Drawing.Point(228, 76);
            this.ccsLabelFreeDisp.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelFreeDisp.Name = "ccsLabelFreeDisp";
            this.ccsLabelFreeDisp.Size = new System.Drawing.Size(12, 15);
            this.ccsLabelFreeDisp.TabIndex = 49;
            this.ccsLabelFreeDisp.Text = "/";
            // 
            // ccsTextBoxFreeEdgeL
            // 
            this.ccsTextBoxFreeEdgeL.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxFreeEdgeL.Enabled = false;
            this.ccsTextBoxFreeEdgeL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxFreeEdgeL.Location = new System.Drawing.Point(208, 73);
            this.ccsTextBoxFreeEdgeL.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxFreeEdgeL.Name = "ccsTextBoxFreeEdgeL";
            this.ccsTextBoxFreeEdgeL.Size = new System.Drawing.Size(19, 20);
            this.ccsTextBoxFreeEdgeL.TabIndex = 48;
            this.ccsTextBoxFreeEdgeL.Text = "L";
            this.ccsTextBoxFreeEdgeL.WordWrap = false;
            // 
            // labelXFreeEdge
            // 
            this.labelXFreeEdge.BackColor = System.Drawing.Color.Transparent;
            this.labelXFreeEdge.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelXFreeEdge.Location = new System.Drawing.Point(17, 75);
            this.labelXFreeEdge.Name = "labelXFreeEdge";
            this.labelXFreeEdge.Size = new System.Drawing.Size(185, 15);
            this.labelXFreeEdge.TabIndex = 46;
            this.labelXFreeEdge.Text = "__Free edge displacement:";
            // 
            // ccsLabelOveralmm
            // 
            this.ccsLabelOveralmm.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelOveralmm.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelOveralmm.Location = new System.Drawing.Point(294, 50);
            this.ccsLabelOveralmm.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelOveralmm.Name = "ccsLabelOveralmm";
            this.ccsLabelOveralmm.Size = new System.Drawing.Size(26, 15);
            this.ccsLabelOveralmm.TabIndex = 45;
            this.ccsLabelOveralmm.Text = "mm";
            // 
            // ccsNumericTextBoxOverallDisp
            // 
            this.ccsNumericTextBoxOverallDisp.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.ccsNumericTextBoxOverallDisp.Border.BackColor = System.Drawing.SystemColors.Window;
            this.ccsNumericTextBoxOverallDisp.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ccsNumericTextBoxOverallDisp.Border.Class = "TextBoxBorder";
            this.ccsNumericTextBoxOverallDisp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsNumericTextBoxOverallDisp.Location = new System.Drawing.Point(208, 48);
            this.ccsNumericTextBoxOverallDisp.Maximum = 0D;
            this.ccsNumericTextBoxOverallDisp.Minimum = 0D;
            this.ccsNumericTextBoxOverallDisp.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsNumericTextBoxOverallDisp.Multiple = 0D;
            this.ccsNumericTextBoxOverallDisp.Name = "ccsNumericTextBoxOverallDisp";
            this.ccsNumericTextBoxOverallDisp.Size = new System.Drawing.Size(78, 20);
            this.ccsNumericTextBoxOverallDisp.TabIndex = 44;
            this.ccsNumericTextBoxOverallDisp.Text = "0";
            this.ccsNumericTextBoxOverallDisp.WordWrap = false;
            this.ccsNumericTextBoxOverallDisp.TextChanged += new System.EventHandler(this.ccsNumericTextBoxOverallDisp_TextChanged);
            this.ccsNumericTextBoxOverallDisp.Leave += new System.EventHandler(this.ccsNumericTextBoxOverallDisp_Leave);
            // 
            // labelXOverallDisplacement
            // 
            this.labelXOverallDisplacement.BackColor = System.Drawing.Color.Transparent;
            this.labelXOverallDisplacement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelXOverallDisplacement.Location = new System.Drawing.Point(17, 50);
            this.labelXOverallDisplacement.Name = "labelXOverallDisplacement";
            this.labelXOverallDisplacement.Size = new System.Drawing.Size(186, 15);
            this.labelXOverallDisplacement.TabIndex = 43;
            this.labelXOverallDisplacement.Text = "__Overall displacement:";
            // 
            // groupPanelGlassCalcMethod
            // 
            this.groupPanelGlassCalcMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelGlassCalcMethod.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelGlassCalcMethod.Controls.Add(this.ccsLabelGlassCalcMethod);
            this.groupPanelGlassCalcMethod.Controls.Add(this.ccsComboBoxCalculationGlassMethod);
            this.groupPanelGlassCalcMethod.Location = new System.Drawing.Point(10, 3);
            this.groupPanelGlassCalcMethod.Name = "groupPanelGlassCalcMethod";
            this.groupPanelGlassCalcMethod.Size = new System.Drawing.Size(663, 56);
            this.groupPanelGlassCalcMethod.TabIndex = 45;
            this.groupPanelGlassCalcMethod.TabStop = false;
            this.groupPanelGlassCalcMethod.Text = "_Glass calculation method";
            // 
            // ccsLabelGlassCalcMethod
            // 
            this.ccsLabelGlassCalcMethod.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelGlassCalcMethod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelGlassCalcMethod.Location = new System.Drawing.Point(12, 18);
            this.ccsLabelGlassCalcMethod.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelGlassCalcMethod.Name = "ccsLabelGlassCalcMethod";
            this.ccsLabelGlassCalcMethod.Size = new System.Drawing.Size(165, 15);
            this.ccsLabelGlassCalcMethod.TabIndex = 10;
            this.ccsLabelGlassCalcMethod.Text = "__Current calculation method:";
            // 
            // ccsComboBoxCalculationGlassMethod
            // 
            this.ccsComboBoxCalculationGlassMethod.AutoCompleteCustomSource.AddRange(new string[] {
            "W",
            "T",
            "D",
            "K",
            "WB",
            "P1",
            "P2",
            "P3",
            "P4",
            "P5",
            "P6",
            "P7",
            "P8",
            "P9",
            "P10",
            "P11",
            "P12",
            "P13",
            "P14",
            "TUK",
            "P16"});
            this.ccsComboBoxCalculationGlassMethod.AutoSizeDropDown = true;
            // 
            // 
            // 
            this.ccsComboBoxCalculationGlassMethod.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxCalculationGlassMethod.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxCalculationGlassMethod.DisplayMember = "Text";
            this.ccsComboBoxCalculationGlassMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxCalculationGlassMethod.DropDownHeight = 200;
            this.ccsComboBoxCalculationGlassMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxCalculationGlassMethod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxCalculationGlassMethod.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxCalculationGlassMethod.FormattingEnabled = true;
            this.ccsComboBoxCalculationGlassMethod.IntegralHeight = false;
            this.ccsComboBoxCalculationGlassMethod.IsStandalone = false;
            this.ccsComboBoxCalculationGlassMethod.Items.AddRange(new object[] {
            this.comboItemLin,
            this.comboItemNonLin,
            this.comboItemLinS,
            this.comboItemNonlS});
            this.ccsComboBoxCalculationGlassMethod.ItemHeight = 14;
            this.ccsComboBoxCalculationGlassMethod.Location = new System.Drawing.Point(183, 16);
            this.ccsComboBoxCalculationGlassMethod.MaxDropDownItems = 60;
            this.ccsComboBoxCalculationGlassMethod.Name = "ccsComboBoxCalculationGlassMethod";
            this.ccsComboBoxCalculationGlassMethod.Size = new System.Drawing.Size(464, 20);
            this.ccsComboBoxCalculationGlassMethod.TabIndex = 5;
            this.ccsComboBoxCalculationGlassMethod.Tag = "";
            this.ccsComboBoxCalculationGlassMethod.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxCalculationSelectedIndexChanged);
            // 
            // comboItemLin
            // 
            this.comboItemLin.Text = "__Linear - Finite Element Method Analysys";
            // 
            // comboItemNonLin
            // 
            this.comboItemNonLin.Text = "__Non Linear -  Finite Element Analysys";
            // 
            // comboItemLinS
            // 
            this.comboItemLinS.Text = "__Linear - Simplified Method Analysys";
            // 
            // comboItemNonlS
            // 
            this.comboItemNonlS.Text = "__Non Linear - Simplified Method Analysys";
            // 
            // Dlg_WU_GlassStaticConf
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelMain);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WU_GlassStaticConf";
            this.Size = new System.Drawing.Size(685, 504);
            this.VisibleChanged += new System.EventHandler(this.Dlg_WU_GlassStaticConf_VisibleChanged);
            this.ccsPanelMain.ResumeLayout(false);
            this.groupPanelCloimaticLoad.ResumeLayout(false);
            this.groupPanelCloimaticLoad.PerformLayout();
            this.ccsPanelTop.ResumeLayout(false);
            this.ccsPanelTop.PerformLayout();
            this.groupPanelPBVFoil.ResumeLayout(false);
            this.groupPanelPBVFoil.PerformLayout();
            this.groupPanelLimitDisplacement.ResumeLayout(false);
            this.groupPanelLimitDisplacement.PerformLayout();
            this.groupPanelGlassCalcMethod.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		private void checkBoxXAbsorbtion3050_CheckedChanged(object sender, EventArgs e)
						{
							CalculateStandardValues();

							RaisePropertyChanged(this, new EventArgs());
						}

						private void checkBoxXInteriorSolarVentilated_CheckedChanged(object sender, EventArgs e)
						{
							CalculateStandardValues();

							RaisePropertyChanged(this, new EventArgs());    
						}

						private void checkBoxXAbsorbtionAbove50_CheckedChanged(object sender, EventArgs e)
						{
							CalculateStandardValues();

							RaisePropertyChanged(this, new EventArgs());   
						}

						private void checkBoxXInteriorSolarNotVentilated_CheckedChanged(object sender, EventArgs e)
						{
							CalculateStandardValues();

							RaisePropertyChanged(this, new EventArgs());   
						}

						private void checkBoxXThermailInsulation_CheckedChanged(object sender, EventArgs e)
						{
							CalculateStandardValues();

							RaisePropertyChanged(this, new EventArgs());   
						}

						private void checkBoxXUnheatBuilding_CheckedChanged(object sender, EventArgs e)
						{
							CalculateStandardValues();

							RaisePropertyChanged(this, new EventArgs());
						}

						private void ccsRadioButtonConsidered_CheckedChanged(object sender, EventArgs e)
						{
							ToogleCalculationEnabled();

							RaisePropertyChanged(this, new EventArgs());   
						}

						private void ccsRadioButtonNotConsidered_CheckedChanged(object sender, EventArgs e)
						{
							ToogleCalculationEnabled();

							RaisePropertyChanged(this, new EventArgs());
						}

						private void ccsRadioButtonStandard_CheckedChanged(object sender, EventArgs e)
						{
							ToogleDataType();

							RaisePropertyChanged(this, new EventArgs());   
						}

						private void ccsRadioButtonDefined_CheckedChanged(object sender, EventArgs e)
						{
							ToogleDataType();

							RaisePropertyChanged(this, new EventArgs());   
						}

						private void checkBoxX_CheckedChanged(object sender, EventArgs e)
						{
							if (ccsRadioButtonDefined.Checked)
							{
								CalculateStandardValues();
							}
						}

						private void checkBoxXPerformDisplVerif_CheckedChanged(object sender, EventArgs e)
						{
							ToogleDisplacementControls();
							RaisePropertyChanged(this, new EventArgs());
						}

						private void Dlg_WU_GlassStaticConf_VisibleChanged(object sender, EventArgs e)
						{
							m_bIsWarningShown = false;

							RaisePropertyChanged(this, new EventArgs());
						}

						private void ccsComboBoxCalculationSelectedIndexChanged(object sender, EventArgs e)
						{
							if (!m_bIsWarningShown)
							{
								if (!Visible)
									return;
								m_bIsWarningShown = true;
								MessageBox.Show(m_sWarningInfo, m_sWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							RaisePropertyChanged(this, new EventArgs());
						}
						public event ChangeSettingsEventHandler PropertyChanged;

		protected void RaisePropertyChanged(object sender, EventArgs e)
		{
			ChangeSettingsEventHandler aHandler = PropertyChanged;
			if (aHandler != null)
				aHandler(sender, e);
		}

		private void ccsRadioButtonShear_CheckedChanged(object sender, EventArgs e)
		{   
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsRadioButtonNonShear_CheckedChanged(object sender, EventArgs e)
		{   
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxOverallDisp_Leave(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxFreeEdgeDisp_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxOverallDisp_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void CcsHeightDiffSummer_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void CcsDeltaTSummer_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxExternalPressSummer_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxInternalPressSummer_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void CcsHeightDiffWinter_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void CcsDeltaTWinter_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxExternalPressWinter_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		private void ccsNumericTextBoxInternalPressWinter_TextChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(this, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
