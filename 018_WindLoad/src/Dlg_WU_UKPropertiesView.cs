/*
 * Builds a WinForms properties panel for UK wind-load input: a basic wind speed chosen from a
 * combo or by clicking a region on a map dialog, a terrain category with its distance boxes, and a
 * building exposition with a gap distance. The constructor builds the controls, fills the speed
 * combo and sets default messages, which MakeTranslation later replaces. Radio-button handlers and
 * the Load handler enable or disable the dependent distance inputs. Leave handlers range-check the
 * numeric boxes. The zoom button and the picture both open the map dialog, whose region clicks
 * select a speed in the combo.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
	internal class Dlg_WU_UKPropertiesView : HN_IView
	{
		private Button ccsButtonZoom;

		private ToolTip toolTip1;

		/// <summary>
		/// Caption for the validation message boxes; the other message fields supply their text.
		/// </summary>
		protected string m_variable_error_msg;

		protected string m_is_not_variable_msg;

		protected string m_value_should_be_greather_than_zero_msg;
		/// <summary>
		/// Prefix only: ValidateTextBoxForNumeric appends the limit "10000" to it.
		/// </summary>
		private string m_value_should_be_less_than;

		private GroupBox ccsGroupBoxVWindZones;
		private PictureBox pictureBoxUK;
		private Panel ccsPanelV2Background;
		private GroupBox ccsGroupBoxV2Additional;
		/// <summary>
		/// The three numeric boxes are the ones whose Leave events run ValidateTextBoxForNumeric.
		/// </summary>
		private MelneRen.CcsNumericTextBox CcsNumericTextBoxGapToTheNextBuilding;
		private MelneRen.CcsComboBox ccsComboBoxWindSpeed;
		private Label ccsLabelGap;
		private Label ccsLabelm1;
		private Label ccsLabelms;
		private Label ccsLabelBasicWindSpeed;
		private GroupBox ccsGroupBoxTerrainCategories;
		private MelneRen.CcsNumericTextBox CcsNumericTextBoxInSideDistance;
		private Label ccsLabelm3;
		private Label ccsLabelm2;
		private RadioButton ccsRadioButtonTown;
		private RadioButton ccsRadioButtonCountry;
		private MelneRen.CcsNumericTextBox CcsNumericTextBoxUpWindDistance;
		private Label ccsLabelDistanceTown;
		private Label ccsLabelUpwindShoreline;
		private RadioButton ccsRadioButtonFunneling;
		private RadioButton ccsRadioButtonIsolated;
		private RadioButton ccsRadioButtonSideInSea;

		private IContainer components;

		public Dlg_WU_UKPropertiesView()
		{

			// The flag is set only after every step succeeds. If InitializeComponent or FillCombo
			// throws, the finally block disposes the half-built control before the exception
			// propagates.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				// Must follow InitializeComponent, because the combo it fills is created there.
				this.FillCombo();
				this.m_is_not_variable_msg = "__is not variable name";
				this.m_variable_error_msg = "__Variable Error";
				this.m_value_should_be_greather_than_zero_msg = "__Value should be greather than zero";
				this.m_value_should_be_less_than = "__Value should be less than ";
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		public override void MakeTranslation(HN_Translator translator)
		{
			// Kept so ccsButtonZoom_Click can translate the map dialog's texts. MakeTranslation
			// must therefore run before the map is opened.
			this.m_translator = translator;
			this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));

			// Each lookup passes a key and the current text, so the defaults set in the
			// constructor or designer are what the translator receives.
			this.ccsRadioButtonTown.Text = translator.GetTranslation("ccsRadioButtonTown", this.ccsRadioButtonTown.Text);
			this.ccsRadioButtonCountry.Text = translator.GetTranslation("ccsRadioButtonCountry", this.ccsRadioButtonCountry.Text);
			this.ccsLabelDistanceTown.Text = translator.GetTranslation("ccsLabelDistanceTown", this.ccsLabelDistanceTown.Text);

			this.ccsGroupBoxV2Additional.Text = translator.GetTranslation("ccsGroupBoxV2Additional", this.ccsGroupBoxV2Additional.Text);
			this.ccsLabelGap.Text = translator.GetTranslation("ccsLabelGap", this.ccsLabelGap.Text);

			this.ccsLabelBasicWindSpeed.Text = translator.GetTranslation("ccsLabelBasicWindSpeed", this.ccsLabelBasicWindSpeed.Text);

			this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", this.ccsGroupBoxTerrainCategories.Text);

			this.ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", this.ccsGroupBoxVWindZones.Text);

			this.ccsLabelUpwindShoreline.Text = translator.GetTranslation("ccsLabelUpwindShoreline", this.ccsLabelUpwindShoreline.Text);
			this.ccsRadioButtonFunneling.Text = translator.GetTranslation("ccsRadioButtonFunneling", this.ccsRadioButtonFunneling.Text);
			this.ccsRadioButtonIsolated.Text = translator.GetTranslation("ccsRadioButtonIsolated", this.ccsRadioButtonIsolated.Text);
			this.ccsRadioButtonSideInSea.Text = translator.GetTranslation("ccsRadioButtonSideInSea", this.ccsRadioButtonSideInSea.Text);

			this.m_is_not_variable_msg = translator.GetTranslation("IsNotAVariableBNameMsg", this.m_is_not_variable_msg);
			this.m_variable_error_msg = translator.GetTranslation("VariableErrorMsg", this.m_variable_error_msg);
			this.m_value_should_be_greather_than_zero_msg = translator.GetTranslation("ValueShouleBeGreatherThanZeroMsg", this.m_value_should_be_greather_than_zero_msg);
			this.m_value_should_be_less_than = translator.GetTranslation("ValueShouleBeLessThanMsg", this.m_value_should_be_less_than);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Called from the numeric boxes' Leave events. The two range checks are independent, and
		/// each shows an error box and puts focus back on the offending box. For example, -5
		/// triggers only the first check and 12000 only the second.
		/// </summary>
		public void ValidateTextBoxForNumeric(object sender)
		{
			// The cast assumes the sender is one of the CcsNumericTextBox controls wired in
			// InitializeComponent.
			MelneRen.CcsNumericTextBox ccsNumericTextBox = (MelneRen.CcsNumericTextBox)sender;
			double numericValue = ccsNumericTextBox.GetNumericValue();
			if (numericValue < 0.0)
			{
				MessageBox.Show(this.m_value_should_be_greather_than_zero_msg, this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ccsNumericTextBox.Focus();
			}
			if (numericValue > 10000.0)
			{
				MessageBox.Show(this.m_value_should_be_less_than + "10000", this.m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ccsNumericTextBox.Focus();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Disposes the designer container, which owns toolTip1. Called from Dispose(true).
		/// </summary>
		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The map reports a region id ten times the speed. For example, id 255 gives 25.5, which
		/// selects the "25.5" item. An id with no matching item leaves the selection unchanged.
		/// </summary>
		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			this.SetValueToCombo(me.id / 10.0);
		}

		/// <summary>
		/// Adds speeds from 21.5 up to 30.5 in steps of 0.5, which is 19 items, and preselects
		/// 21.5. Halves are exact in binary, so the repeated additions do not drift and the loop
		/// stops cleanly before 31.0.
		/// </summary>
		private void FillCombo()
		{
			this.ccsComboBoxWindSpeed.SuspendLayout();
			double windSpeed = 21.5;
			do
			{
				DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem();
				double itemSpeed = windSpeed;
				// Formatted with the current culture, which is the same culture the TryParse calls
				// use to read the items back.
				comboItem.Text = itemSpeed.ToString();
				this.ccsComboBoxWindSpeed.Items.Add(comboItem);
				windSpeed += 0.5;
			}
			while (windSpeed < 31.0);
			this.ccsComboBoxWindSpeed.SelectedIndex = 0;
			this.ccsComboBoxWindSpeed.ResumeLayout();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns 0.0 when the combo text does not parse.
		/// </summary>
		private double GetValueFromCombo()
		{
			double result = 0.0;
			double.TryParse(this.ccsComboBoxWindSpeed.Text, out result);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Compares each item's parsed text with the value using exact equality. This works for
		/// values on the half-step grid that FillCombo produces. When no item matches, the
		/// selection is left as it was.
		/// </summary>
		private void SetValueToCombo(double value)
		{
			int itemIndex = 0;
			IEnumerator enumerator = this.ccsComboBoxWindSpeed.Items.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DevComponents.Editors.ComboItem comboItem = (DevComponents.Editors.ComboItem)enumerator.Current;
					double itemSpeed = 0.0;
					double.TryParse(comboItem.Text, out itemSpeed);
					if (itemSpeed == value)
					{
						this.ccsComboBoxWindSpeed.SelectedIndex = itemIndex;
					}
					itemIndex++;
				}
			}
			finally
			{
				IDisposable disposable;
				if ((disposable = (enumerator as IDisposable)) != null)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Maps the terrain choice to the distance inputs. Country enables only the upwind
		/// shoreline distance, Town enables both distances, and the remaining choice, Side in Sea,
		/// disables both.
		/// </summary>
		private void ToogleTextBoxes()
		{
			if (this.ccsRadioButtonCountry.Checked)
			{
				this.CcsNumericTextBoxInSideDistance.Enabled = false;
				this.ccsLabelDistanceTown.Enabled = false;
				this.ccsLabelm3.Enabled = false;

				this.ccsLabelUpwindShoreline.Enabled = true;
				this.CcsNumericTextBoxUpWindDistance.Enabled = true;
				this.ccsLabelm2.Enabled = true;
			}
			else if (this.ccsRadioButtonTown.Checked)
			{
				this.CcsNumericTextBoxInSideDistance.Enabled = true;
				this.ccsLabelDistanceTown.Enabled = true;
				this.ccsLabelm3.Enabled = true;

				this.ccsLabelUpwindShoreline.Enabled = true;
				this.CcsNumericTextBoxUpWindDistance.Enabled = true;
				this.ccsLabelm2.Enabled = true;
			}
			else
			{
				this.CcsNumericTextBoxInSideDistance.Enabled = false;
				this.ccsLabelDistanceTown.Enabled = false;
				this.ccsLabelm3.Enabled = false;

				this.ccsLabelUpwindShoreline.Enabled = false;
				this.CcsNumericTextBoxUpWindDistance.Enabled = false;
				this.ccsLabelm2.Enabled = false;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Stacks three group boxes in one panel: wind zones at the top, terrain categories in the
		/// middle and building exposition at the bottom. It also wires the event handlers. Side in
		/// Sea and Isolated are checked before their handlers are attached, so their initial state
		/// is applied in the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WU_UKPropertiesView));
			this.ccsPanelV2Background = new Panel();
			this.ccsGroupBoxTerrainCategories = new GroupBox();
			this.ccsRadioButtonSideInSea = new RadioButton();
			this.CcsNumericTextBoxInSideDistance = new MelneRen.CcsNumericTextBox();
			this.ccsLabelm3 = new Label();
			this.ccsLabelm2 = new Label();
			this.ccsRadioButtonTown = new RadioButton();
			this.ccsRadioButtonCountry = new RadioButton();
			this.CcsNumericTextBoxUpWindDistance = new MelneRen.CcsNumericTextBox();
			this.ccsLabelDistanceTown = new Label();
			this.ccsLabelUpwindShoreline = new Label();
			this.ccsGroupBoxV2Additional = new GroupBox();
			this.ccsRadioButtonFunneling = new RadioButton();
			this.ccsRadioButtonIsolated = new RadioButton();
			this.ccsLabelm1 = new Label();
			this.ccsLabelGap = new Label();
			this.CcsNumericTextBoxGapToTheNextBuilding = new MelneRen.CcsNumericTextBox();
			this.ccsGroupBoxVWindZones = new GroupBox();
			this.ccsButtonZoom = new Button();
			this.ccsLabelBasicWindSpeed = new Label();
			this.ccsLabelms = new Label();
			this.ccsComboBoxWindSpeed = new MelneRen.CcsComboBox();
			this.pictureBoxUK = new PictureBox();
			this.toolTip1 = new ToolTip(this.components);
			this.ccsPanelV2Background.SuspendLayout();
			this.ccsGroupBoxTerrainCategories.SuspendLayout();
			this.ccsGroupBoxV2Additional.SuspendLayout();
			this.ccsGroupBoxVWindZones.SuspendLayout();
			((ISupportInitialize)this.pictureBoxUK).BeginInit();
			base.SuspendLayout();
			this.ccsPanelV2Background.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.ccsPanelV2Background.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxV2Additional);
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZones);
			this.ccsPanelV2Background.Location = new Point(0, 0);
			this.ccsPanelV2Background.Name = "ccsPanelV2Background";
			this.ccsPanelV2Background.Size = new Size(410, 500);
			this.ccsPanelV2Background.TabIndex = 0;
			this.ccsGroupBoxTerrainCategories.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonSideInSea);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.CcsNumericTextBoxInSideDistance);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelm3);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelm2);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTown);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonCountry);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.CcsNumericTextBoxUpWindDistance);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelDistanceTown);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelUpwindShoreline);
			this.ccsGroupBoxTerrainCategories.Location = new Point(7, 245);
			this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
			this.ccsGroupBoxTerrainCategories.Size = new Size(403, 147);
			this.ccsGroupBoxTerrainCategories.TabIndex = 6;
			this.ccsGroupBoxTerrainCategories.TabStop = false;
			this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
			this.ccsRadioButtonSideInSea.AutoSize = true;
			this.ccsRadioButtonSideInSea.BackColor = SystemColors.Window;
			this.ccsRadioButtonSideInSea.Checked = true;
			this.ccsRadioButtonSideInSea.Location = new Point(12, 17);
			this.ccsRadioButtonSideInSea.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonSideInSea.Name = "ccsRadioButtonSideInSea";
			this.ccsRadioButtonSideInSea.Size = new Size(91, 20);
			this.ccsRadioButtonSideInSea.TabIndex = 83;
			this.ccsRadioButtonSideInSea.TabStop = true;
			this.ccsRadioButtonSideInSea.Text = "__Side in Sea";
			this.ccsRadioButtonSideInSea.UseVisualStyleBackColor = false;
			this.ccsRadioButtonSideInSea.CheckedChanged += new EventHandler(this.ccsRadioButtonSideInSea_CheckedChanged);
			this.CcsNumericTextBoxInSideDistance.BackColor = SystemColors.Window;
			this.CcsNumericTextBoxInSideDistance.Border.BackColor = SystemColors.Window;
			this.CcsNumericTextBoxInSideDistance.Border.BorderColor = SystemColors.ButtonShadow;
			this.CcsNumericTextBoxInSideDistance.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxInSideDistance.ForeColor = SystemColors.WindowText;
			this.CcsNumericTextBoxInSideDistance.Location = new Point(288, 112);
			this.CcsNumericTextBoxInSideDistance.Maximum = 1000.0;
			this.CcsNumericTextBoxInSideDistance.Minimum = 0.0;
			this.CcsNumericTextBoxInSideDistance.MinimumSize = new Size(0, 20);
			this.CcsNumericTextBoxInSideDistance.Multiple = 0.0;
			this.CcsNumericTextBoxInSideDistance.Name = "CcsNumericTextBoxInSideDistance";
			this.CcsNumericTextBoxInSideDistance.Size = new Size(80, 20);
			this.CcsNumericTextBoxInSideDistance.TabIndex = 82;
			this.CcsNumericTextBoxInSideDistance.Text = "0";
			this.CcsNumericTextBoxInSideDistance.WordWrap = false;
			this.CcsNumericTextBoxInSideDistance.Leave += new EventHandler(this.CcsNumericTextBoxInSideDistance_Leave);
			this.ccsLabelm3.AutoSize = true;
			this.ccsLabelm3.BackColor = SystemColors.Window;
			this.ccsLabelm3.ForeColor = SystemColors.WindowText;
			this.ccsLabelm3.Location = new Point(374, 114);
			this.ccsLabelm3.MinimumSize = new Size(0, 15);
			this.ccsLabelm3.Name = "ccsLabelm3";
			this.ccsLabelm3.Size = new Size(21, 15);
			this.ccsLabelm3.TabIndex = 80;
			this.ccsLabelm3.Text = "km";
			this.ccsLabelm2.AutoSize = true;
			this.ccsLabelm2.BackColor = SystemColors.Window;
			this.ccsLabelm2.ForeColor = SystemColors.WindowText;
			this.ccsLabelm2.Location = new Point(374, 91);
			this.ccsLabelm2.MinimumSize = new Size(0, 15);
			this.ccsLabelm2.Name = "ccsLabelm2";
			this.ccsLabelm2.Size = new Size(21, 15);
			this.ccsLabelm2.TabIndex = 79;
			this.ccsLabelm2.Text = "km";
			this.ccsRadioButtonTown.AutoSize = true;
			this.ccsRadioButtonTown.BackColor = SystemColors.Window;
			this.ccsRadioButtonTown.Location = new Point(12, 63);
			this.ccsRadioButtonTown.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonTown.Name = "ccsRadioButtonTown";
			this.ccsRadioButtonTown.Size = new Size(133, 20);
			this.ccsRadioButtonTown.TabIndex = 78;
			this.ccsRadioButtonTown.Text = "__Sites in Town terrain";
			this.ccsRadioButtonTown.UseVisualStyleBackColor = false;
			this.ccsRadioButtonTown.CheckedChanged += new EventHandler(this.ccsRadioButtonTown_CheckedChanged);
			this.ccsRadioButtonCountry.AutoSize = true;
			this.ccsRadioButtonCountry.BackColor = SystemColors.Window;
			this.ccsRadioButtonCountry.Location = new Point(12, 40);
			this.ccsRadioButtonCountry.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonCountry.Name = "ccsRadioButtonCountry";
			this.ccsRadioButtonCountry.Size = new Size(142, 20);
			this.ccsRadioButtonCountry.TabIndex = 77;
			this.ccsRadioButtonCountry.Text = "__Sites in Country terrain";
			this.ccsRadioButtonCountry.UseVisualStyleBackColor = false;
			this.ccsRadioButtonCountry.CheckedChanged += new EventHandler(this.ccsRadioButtonCountry_CheckedChanged);
			this.CcsNumericTextBoxUpWindDistance.BackColor = SystemColors.Window;
			this.CcsNumericTextBoxUpWindDistance.Border.BackColor = SystemColors.Window;
			this.CcsNumericTextBoxUpWindDistance.Border.BorderColor = SystemColors.ButtonShadow;
			this.CcsNumericTextBoxUpWindDistance.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxUpWindDistance.ForeColor = SystemColors.WindowText;
			this.CcsNumericTextBoxUpWindDistance.Location = new Point(288, 89);
			this.CcsNumericTextBoxUpWindDistance.Maximum = 1000.0;
			this.CcsNumericTextBoxUpWindDistance.Minimum = 0.0;
			this.CcsNumericTextBoxUpWindDistance.MinimumSize = new Size(0, 20);
			this.CcsNumericTextBoxUpWindDistance.Multiple = 0.0;
			this.CcsNumericTextBoxUpWindDistance.Name = "CcsNumericTextBoxUpWindDistance";
			this.CcsNumericTextBoxUpWindDistance.Size = new Size(80, 20);
			this.CcsNumericTextBoxUpWindDistance.TabIndex = 81;
			this.CcsNumericTextBoxUpWindDistance.Text = "0";
			this.CcsNumericTextBoxUpWindDistance.WordWrap = false;
			this.CcsNumericTextBoxUpWindDistance.Leave += new EventHandler(this.CcsNumericTextBoxInSideDistance_Leave);
			this.ccsLabelDistanceTown.BackColor = SystemColors.Window;
			this.ccsLabelDistanceTown.ForeColor = SystemColors.WindowText;
			this.ccsLabelDistanceTown.Location = new Point(12, 114);
			this.ccsLabelDistanceTown.MinimumSize = new Size(0, 15);
			this.ccsLabelDistanceTown.Name = "ccsLabelDistanceTown";
			this.ccsLabelDistanceTown.Size = new Size(271, 15);
			this.ccsLabelDistanceTown.TabIndex = 76;
			this.ccsLabelDistanceTown.Text = "__Distance inside Town terrain:";
			this.ccsLabelUpwindShoreline.BackColor = SystemColors.Window;
			this.ccsLabelUpwindShoreline.ForeColor = SystemColors.WindowText;
			this.ccsLabelUpwindShoreline.Location = new Point(12, 91);
			this.ccsLabelUpwindShoreline.MinimumSize = new Size(0, 15);
			this.ccsLabelUpwindShoreline.Name = "ccsLabelUpwindShoreline";
			this.ccsLabelUpwindShoreline.Size = new Size(272, 15);
			this.ccsLabelUpwindShoreline.TabIndex = 75;
			this.ccsLabelUpwindShoreline.Text = "__Distance upwind to shoreline:";
			this.ccsGroupBoxV2Additional.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.ccsGroupBoxV2Additional.Controls.Add(this.ccsRadioButtonFunneling);
			this.ccsGroupBoxV2Additional.Controls.Add(this.ccsRadioButtonIsolated);
			this.ccsGroupBoxV2Additional.Controls.Add(this.ccsLabelm1);
			this.ccsGroupBoxV2Additional.Controls.Add(this.ccsLabelGap);
			this.ccsGroupBoxV2Additional.Controls.Add(this.CcsNumericTextBoxGapToTheNextBuilding);
			this.ccsGroupBoxV2Additional.Location = new Point(7, 397);
			this.ccsGroupBoxV2Additional.Name = "ccsGroupBoxV2Additional";
			this.ccsGroupBoxV2Additional.Size = new Size(400, 98);
			this.ccsGroupBoxV2Additional.TabIndex = 5;
			this.ccsGroupBoxV2Additional.TabStop = false;
			this.ccsGroupBoxV2Additional.Text = "__Building Exposition";
			this.ccsRadioButtonFunneling.AutoSize = true;
			this.ccsRadioButtonFunneling.BackColor = SystemColors.Window;
			this.ccsRadioButtonFunneling.ForeColor = SystemColors.WindowText;
			this.ccsRadioButtonFunneling.Location = new Point(12, 40);
			this.ccsRadioButtonFunneling.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonFunneling.Name = "ccsRadioButtonFunneling";
			this.ccsRadioButtonFunneling.Size = new Size(85, 20);
			this.ccsRadioButtonFunneling.TabIndex = 80;
			this.ccsRadioButtonFunneling.Text = "__Funnelling";
			this.ccsRadioButtonFunneling.UseVisualStyleBackColor = false;
			this.ccsRadioButtonFunneling.CheckedChanged += new EventHandler(this.ccsRadioButtonFunneling_CheckedChanged);
			this.ccsRadioButtonIsolated.AutoSize = true;
			this.ccsRadioButtonIsolated.BackColor = SystemColors.Window;
			this.ccsRadioButtonIsolated.Checked = true;
			this.ccsRadioButtonIsolated.ForeColor = SystemColors.WindowText;
			this.ccsRadioButtonIsolated.Location = new Point(12, 16);
			this.ccsRadioButtonIsolated.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonIsolated.Name = "ccsRadioButtonIsolated";
			this.ccsRadioButtonIsolated.Size = new Size(74, 20);
			this.ccsRadioButtonIsolated.TabIndex = 79;
			this.ccsRadioButtonIsolated.TabStop = true;
			this.ccsRadioButtonIsolated.Text = "__Isolated";
			this.ccsRadioButtonIsolated.UseVisualStyleBackColor = false;
			this.ccsRadioButtonIsolated.CheckedChanged += new EventHandler(this.ccsRadioButtonIsolated_CheckedChanged);
			this.ccsLabelm1.AutoSize = true;
			this.ccsLabelm1.BackColor = SystemColors.Window;
			this.ccsLabelm1.ForeColor = SystemColors.WindowText;
			this.ccsLabelm1.Location = new Point(374, 64);
			this.ccsLabelm1.MinimumSize = new Size(0, 15);
			this.ccsLabelm1.Name = "ccsLabelm1";
			this.ccsLabelm1.Size = new Size(15, 15);
			this.ccsLabelm1.TabIndex = 62;
			this.ccsLabelm1.Text = "m";
			this.ccsLabelGap.BackColor = SystemColors.Window;
			this.ccsLabelGap.ForeColor = SystemColors.WindowText;
			this.ccsLabelGap.Location = new Point(41, 64);
			this.ccsLabelGap.MinimumSize = new Size(0, 15);
			this.ccsLabelGap.Name = "ccsLabelGap";
			this.ccsLabelGap.Size = new Size(241, 15);
			this.ccsLabelGap.TabIndex = 61;
			this.ccsLabelGap.Text = "__Gap to the next building:";
			this.CcsNumericTextBoxGapToTheNextBuilding.BackColor = SystemColors.Window;
			this.CcsNumericTextBoxGapToTheNextBuilding.Border.BackColor = SystemColors.Window;
			this.CcsNumericTextBoxGapToTheNextBuilding.Border.BorderColor = SystemColors.ButtonShadow;
			this.CcsNumericTextBoxGapToTheNextBuilding.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxGapToTheNextBuilding.ForeColor = SystemColors.WindowText;
			this.CcsNumericTextBoxGapToTheNextBuilding.Location = new Point(288, 62);
			this.CcsNumericTextBoxGapToTheNextBuilding.Maximum = 1000.0;
			this.CcsNumericTextBoxGapToTheNextBuilding.Minimum = 0.0;
			this.CcsNumericTextBoxGapToTheNextBuilding.MinimumSize = new Size(0, 20);
			this.CcsNumericTextBoxGapToTheNextBuilding.Multiple = 0.0;
			this.CcsNumericTextBoxGapToTheNextBuilding.Name = "CcsNumericTextBoxGapToTheNextBuilding";
			this.CcsNumericTextBoxGapToTheNextBuilding.Size = new Size(80, 20);
			this.CcsNumericTextBoxGapToTheNextBuilding.TabIndex = 59;
			this.CcsNumericTextBoxGapToTheNextBuilding.Text = "0";
			this.CcsNumericTextBoxGapToTheNextBuilding.WordWrap = false;
			this.CcsNumericTextBoxGapToTheNextBuilding.Leave += new EventHandler(this.CcsNumericTextBoxGapToTheNextBuilding_Leave);
			this.ccsGroupBoxVWindZones.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelBasicWindSpeed);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelms);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxWindSpeed);
			this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxUK);
			this.ccsGroupBoxVWindZones.Location = new Point(7, 3);
			this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
			this.ccsGroupBoxVWindZones.Size = new Size(403, 237);
			this.ccsGroupBoxVWindZones.TabIndex = 3;
			this.ccsGroupBoxVWindZones.TabStop = false;
			this.ccsGroupBoxVWindZones.Text = "__Wind zones";
			this.ccsButtonZoom.AccessibleRole = AccessibleRole.PushButton;
			this.ccsButtonZoom.BackColor = Color.Transparent;
			this.ccsButtonZoom.Image = (Image)componentResourceManager.GetObject("ccsButtonZoom.Image");
			this.ccsButtonZoom.Location = new Point(376, 205);
			this.ccsButtonZoom.MinimumSize = new Size(0, 20);
			this.ccsButtonZoom.Name = "ccsButtonZoom";
			this.ccsButtonZoom.Size = new Size(20, 20);
			this.ccsButtonZoom.TabIndex = 56;
			this.ccsButtonZoom.Text = " ";
			this.ccsButtonZoom.UseVisualStyleBackColor = false;
			this.ccsButtonZoom.Click += new EventHandler(this.ccsButtonZoom_Click);
			this.ccsLabelBasicWindSpeed.BackColor = Color.Transparent;
			this.ccsLabelBasicWindSpeed.ForeColor = SystemColors.WindowText;
			this.ccsLabelBasicWindSpeed.Location = new Point(14, 19);
			this.ccsLabelBasicWindSpeed.MinimumSize = new Size(0, 15);
			this.ccsLabelBasicWindSpeed.Name = "ccsLabelBasicWindSpeed";
			this.ccsLabelBasicWindSpeed.Size = new Size(203, 15);
			this.ccsLabelBasicWindSpeed.TabIndex = 55;
			this.ccsLabelBasicWindSpeed.Text = "__Fundamental basic wind velocity -  vb,map:";
			this.ccsLabelms.AutoSize = true;
			this.ccsLabelms.BackColor = Color.Transparent;
			this.ccsLabelms.ForeColor = SystemColors.WindowText;
			this.ccsLabelms.Location = new Point(67, 42);
			this.ccsLabelms.MinimumSize = new Size(0, 15);
			this.ccsLabelms.Name = "ccsLabelms";
			this.ccsLabelms.Size = new Size(25, 15);
			this.ccsLabelms.TabIndex = 54;
			this.ccsLabelms.Text = "m/s";
			this.ccsComboBoxWindSpeed.AutoSizeDropDown = true;
			this.ccsComboBoxWindSpeed.DisabledBackColor = SystemColors.Window;
			this.ccsComboBoxWindSpeed.DisabledForeColor = SystemColors.WindowText;
			this.ccsComboBoxWindSpeed.DisplayMember = "Text";
			this.ccsComboBoxWindSpeed.DrawMode = DrawMode.OwnerDrawFixed;
			this.ccsComboBoxWindSpeed.DropDownHeight = 200;
			this.ccsComboBoxWindSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ccsComboBoxWindSpeed.FlatStyle = FlatStyle.Popup;
			this.ccsComboBoxWindSpeed.FocusHighlightColor = Color.FromArgb(163, 176, 190);
			this.ccsComboBoxWindSpeed.ForeColor = SystemColors.WindowText;
			this.ccsComboBoxWindSpeed.FormattingEnabled = true;
			this.ccsComboBoxWindSpeed.IntegralHeight = false;
			this.ccsComboBoxWindSpeed.IsStandalone = false;
			this.ccsComboBoxWindSpeed.ItemHeight = 14;
			this.ccsComboBoxWindSpeed.Location = new Point(14, 40);
			this.ccsComboBoxWindSpeed.MaxDropDownItems = 60;
			this.ccsComboBoxWindSpeed.Name = "ccsComboBoxWindSpeed";
			this.ccsComboBoxWindSpeed.Size = new Size(47, 20);
			this.ccsComboBoxWindSpeed.TabIndex = 53;
			this.pictureBoxUK.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBoxUK.BackgroundImage");
			this.pictureBoxUK.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxUK.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxUK.Cursor = Cursors.Hand;
			this.pictureBoxUK.Location = new Point(223, 10);
			this.pictureBoxUK.Name = "pictureBoxUK";
			this.pictureBoxUK.Size = new Size(173, 193);
			this.pictureBoxUK.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBoxUK.TabIndex = 35;
			this.pictureBoxUK.TabStop = false;
			this.pictureBoxUK.Click += new EventHandler(this.ccsButtonZoom_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.Controls.Add(this.ccsPanelV2Background);
			this.ForeColor = SystemColors.WindowText;
			base.Name = "Dlg_WU_UKPropertiesView";
			base.Size = new Size(410, 500);
			base.Load += new EventHandler(this.Dlg_WU_UKPropertiesView_Load);
			this.ccsPanelV2Background.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.PerformLayout();
			this.ccsGroupBoxV2Additional.ResumeLayout(false);
			this.ccsGroupBoxV2Additional.PerformLayout();
			this.ccsGroupBoxVWindZones.ResumeLayout(false);
			this.ccsGroupBoxVWindZones.PerformLayout();
			((ISupportInitialize)this.pictureBoxUK).EndInit();
			base.ResumeLayout(false);
		}

		private void ccsRadioButtonTown_CheckedChanged(object sender, EventArgs e)
		{
			this.ToogleTextBoxes();
		}

		private void ccsRadioButtonCountry_CheckedChanged(object sender, EventArgs e)
		{
			this.ToogleTextBoxes();
		}

		private void CcsNumericTextBoxUpWindDistance_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void CcsNumericTextBoxInSideDistance_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void CcsNumericTextBoxGapToTheNextBuilding_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void ccsRadioButtonSideInSea_CheckedChanged(object sender, EventArgs e)
		{
			this.ToogleTextBoxes();
		}

		/// <summary>
		/// Isolated and Funnelling share a group box, so a change to either one runs this logic.
		/// The gap input is enabled only when Isolated is not checked.
		/// </summary>
		private void ccsRadioButtonIsolated_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ccsRadioButtonIsolated.Checked)
			{
				this.ccsLabelGap.Enabled = false;
				this.CcsNumericTextBoxGapToTheNextBuilding.Enabled = false;
				this.ccsLabelm1.Enabled = false;
			}
			else
			{
				this.ccsLabelGap.Enabled = true;
				this.CcsNumericTextBoxGapToTheNextBuilding.Enabled = true;
				this.ccsLabelm1.Enabled = true;
			}
			GC.KeepAlive(this);
		}

		private void ccsRadioButtonFunneling_CheckedChanged(object sender, EventArgs e)
		{
			this.ccsRadioButtonIsolated_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Applies the enabled state that matches the designer defaults. No CheckedChanged fired
		/// for those defaults, because the handlers were attached after the Checked values were
		/// set.
		/// </summary>
		private void Dlg_WU_UKPropertiesView_Load(object sender, EventArgs e)
		{
			this.ccsRadioButtonIsolated_CheckedChanged(sender, e);
			this.ToogleTextBoxes();
		}

		/// <summary>
		/// Opens the UK map modally. Region clicks made while the map is open flow through
		/// onRegionClick into the speed combo.
		/// </summary>
		private void ccsButtonZoom_Click(object sender, EventArgs e)
		{
			string closeText = "_Close";
			string mapTitle = "_Map";
			closeText = this.m_translator.GetTranslation("ccsButtonClose", closeText);
			mapTitle = this.m_translator.GetTranslation("comboItemUK", mapTitle);
			Dlg_WF_UkMap dlg_WF_UkMap = new Dlg_WF_UkMap(mapTitle, closeText);
			dlg_WF_UkMap.RegionClick += new MapControlEventHandler(this.onRegionClick);
			dlg_WF_UkMap.ShowDialog();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// On an explicit dispose, the owned components are released first, and the finally block
		/// still lets the base control dispose if that step throws. A finalizer-path call skips the
		/// managed components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
