/*
 * A Windows Forms view collects Swiss wind-load inputs: a reference dynamic pressure picked from
 * seven radio buttons, a terrain category, and a pressure-coefficient table chosen in a combo box.
 * The radio-button handlers call Toogletextboxes, so each of the two numeric boxes is enabled only
 * while its own transition-zone button is checked, and they clear or seed the boxes' text.
 * Clicking the map thumbnail or the zoom button opens a modal map dialog, and its region clicks
 * are routed to onRegionClick, which checks the matching button. MakeTranslation stores the
 * translator and then fills the table list, so the items exist only after that call. Changing the
 * table raises a property-change notification and swaps the preview image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using MelneRen;


namespace WindLoad
{
	/// <summary>
	/// Summary description for Dlg_WU_SwitzerlandPropertiesView.
	/// </summary>
	internal class Dlg_WU_SwitzerlandPropertiesView: HN_IView

	{
		/// <summary>
		/// These message texts get defaults in the constructor. MakeTranslation replaces the "not
		/// variable" and "variable error" texts with translations, and Dispose empties the four
		/// assigned ones.
		/// </summary>
		private string m_variable_error_msg;
		private string m_is_not_variable_msg;
		private string m_factors_for_msg;
		private string m_factors_for_multi_storey_msg;
		private string m_to_msg;
		private string m_flat_roof_msg;
		private string m_duo_pitch_roof_slope_10_msg;
		private string m_duo_pitch_roof_slope_30_msg;
		private string m_duo_pitch_roof_slope_50_msg;
        /// <summary>
        /// Shows the image of the currently selected coefficient table and is replaced by
        /// SwapTableImages.
        /// </summary>
        private PictureBox pictureBox8;
		private Button ccsButtonZoom;
		private System.Windows.Forms.ToolTip toolTip1;
		private string m_duo_pitch_roof_slope_60_30_msg;
		private GroupBox ccsGroupBoxVPressureCoef;
		private Label ccsLabelPressureCoefficients;
		/// <summary>
		/// Each item is a ComboItem whose Tag holds the table number as a string. The item order
		/// must match the index switch in SwapTableImages.
		/// </summary>
		private CcsComboBox ccsComboBoxTableNo;
		private string m_value_should_be_greather_than_msg;
		private Panel ccsPanelV2Background;
		private GroupBox ccsGroupBoxTerrainCategories;
		private RadioButton ccsRadioButtonTerrain1;
		private RadioButton ccsRadioButtonTerrain3;
		private RadioButton ccsRadioButtonTerrain2;
		private GroupBox ccsGroupBoxSwWindZones;
		private RadioButton ccsRadioButtonGeneral2;
		private RadioButton ccsRadioButtonTerrain4;
		private string m_value_should_be_less_than;
		private RadioButton ccsRadioButtonAlps1;
		private RadioButton ccsRadioButtonAlps2;
		private RadioButton ccsRadioButtonGeneral1;
		private PictureBox pictureBoxSwiss;
		private RadioButton ccsRadioButtonGeneral3;
		private Label ccsLabelGeneral;
		private RadioButton ccsRadioButtonJura;
		private Label ccsLabelJura;
		private Label ccsLabelAlps;
        /// <summary>
        /// Accepts 1.4 to 3.3 with two decimals and is enabled only while ccsRadioButtonAlps2 is
        /// checked.
        /// </summary>
        private CcsNumericTextBox CcsNumericTextBoxAlp2;
        private Label ccsLabelAlps1;
        /// <summary>
        /// Accepts 1.1 to 3.3 with two decimals and is enabled only while ccsRadioButtonAlps1 is
        /// checked.
        /// </summary>
        private CcsNumericTextBox CcsNumericTextBoxAlp1;
		private Label ccsLabelAlps2;
		private PictureBox pictureBox6;
		private PictureBox pictureBox5;
		private PictureBox pictureBox4;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private RadioButton ccsRadioButtonAlps3;
		private PictureBox pictureBox7;
        private System.ComponentModel.IContainer components;

		public Dlg_WU_SwitzerlandPropertiesView()
		{
			this.InitializeComponent();

			// InitializeComponent already checks this button before its handler is attached, so
			// setting the same value again raises no CheckedChanged. That is why Toogletextboxes
			// is called explicitly below.
			this.ccsRadioButtonGeneral1.Checked = true;

			m_is_not_variable_msg			= "__is not variable name";
			m_variable_error_msg			= "__Variable Error";
			m_value_should_be_greather_than_msg = "__Value should be greather than ";
			m_value_should_be_less_than = "__Value should be less than ";

			Toogletextboxes();
            // Clears the designer defaults "1.10" and "1.40". The Alps handlers treat empty text
            // as "no value yet" and seed 3.3 in that case.
            CcsNumericTextBoxAlp1.Text = "";
            CcsNumericTextBoxAlp2.Text = "";
            this.CcsNumericTextBoxAlp1.Enabled = false;
            this.CcsNumericTextBoxAlp2.Enabled = false;
            this.CcsNumericTextBoxAlp1.ReadOnly = false;
            this.CcsNumericTextBoxAlp2.ReadOnly = false;
		}



		/// <summary>
		/// Each GetTranslation call passes the key and the control's current text. The translator
		/// is kept in m_translator for the table items and the map dialog.
		/// </summary>
		public override void MakeTranslation (HN_Translator translator)
		{
			m_translator = translator;

			this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge"," "));
			this.ccsGroupBoxTerrainCategories.Text			= translator.GetTranslation("ccsGroupBoxTerrainCategories", this.ccsGroupBoxTerrainCategories.Text);
			this.ccsGroupBoxSwWindZones.Text				= translator.GetTranslation("ccsGroupBoxSwWindZones", this.ccsGroupBoxSwWindZones.Text);
			this.ccsLabelGeneral.Text				= translator.GetTranslation("ccsLabelGeneral", this.ccsLabelGeneral.Text);
			this.ccsRadioButtonGeneral1.Text				= translator.GetTranslation("ccsRadioButtonGeneral1", this.ccsRadioButtonGeneral1.Text);
			this.ccsRadioButtonGeneral2.Text				= translator.GetTranslation("ccsRadioButtonGeneral2", this.ccsRadioButtonGeneral2.Text);
			this.ccsRadioButtonGeneral3.Text				= translator.GetTranslation("ccsRadioButtonGeneral3", this.ccsRadioButtonGeneral3.Text);
			this.ccsLabelAlps.Text			= translator.GetTranslation("ccsLabelAlps", this.ccsLabelAlps.Text);
			this.ccsRadioButtonAlps1.Text				= translator.GetTranslation("ccsRadioButtonAlps1", this.ccsRadioButtonAlps1.Text);
			this.ccsRadioButtonAlps2.Text				= translator.GetTranslation("ccsRadioButtonAlps2", this.ccsRadioButtonAlps2.Text);
			this.ccsRadioButtonAlps3.Text				= translator.GetTranslation("ccsRadioButtonAlps3", this.ccsRadioButtonAlps3.Text);
			this.ccsLabelJura.Text				= translator.GetTranslation("ccsLabelJura", this.ccsLabelJura.Text);
			this.ccsRadioButtonJura.Text				= translator.GetTranslation("ccsRadioButtonJura", this.ccsRadioButtonJura.Text);
			this.ccsLabelAlps1.Text			= translator.GetTranslation("ccsLabelAlps1", this.ccsLabelAlps1.Text);
			this.ccsLabelAlps2.Text			= translator.GetTranslation("ccsLabelAlps2", this.ccsLabelAlps2.Text);
			this.ccsRadioButtonTerrain1.Text				= translator.GetTranslation("ccsRadioButtonTerrain1", this.ccsRadioButtonTerrain1.Text);
			this.ccsRadioButtonTerrain2.Text				= translator.GetTranslation("ccsRadioButtonTerrain2", this.ccsRadioButtonTerrain2.Text);
			this.ccsRadioButtonTerrain3.Text				= translator.GetTranslation("ccsRadioButtonTerrain3", this.ccsRadioButtonTerrain3.Text);
			this.ccsRadioButtonTerrain4.Text				= translator.GetTranslation("ccsRadioButtonTerrain4", this.ccsRadioButtonTerrain4.Text);
			m_is_not_variable_msg			= translator.GetTranslation("IsNotAVariableBNameMsg",		this.m_is_not_variable_msg);
			m_variable_error_msg			= translator.GetTranslation("VariableErrorMsg",				this.m_variable_error_msg);
			this.ccsGroupBoxVPressureCoef.Text				= translator.GetTranslation("ccsGroupBoxVPressureCoef", this.ccsGroupBoxVPressureCoef.Text);
			this.ccsLabelPressureCoefficients.Text				= translator.GetTranslation("ccsLabelPressureCoefficients", this.ccsLabelPressureCoefficients.Text);

			// Must run after m_translator is set, because every item text comes from the
			// translator. Its guard means a second MakeTranslation call does not rebuild or
			// re-translate the items.
			this.FillTableCombobox();
		}

		/// <summary>
		/// Heights strictly above 30 disable the fourth terrain category. For example, 30 leaves it
		/// enabled and 30.5 disables it. Only Enabled changes here, not Checked.
		/// </summary>
		public void SetCurrentTerraintCategories(double height)
		{
			if(height > 30)
				this.ccsRadioButtonTerrain4.Enabled = false;
			else
				this.ccsRadioButtonTerrain4.Enabled = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();


				m_is_not_variable_msg			= "";
				m_variable_error_msg			= "";
				m_value_should_be_greather_than_msg = "";
				m_value_should_be_less_than = "";
			}
			base.Dispose( disposing );
		}

		private void FillTableCombobox()
		{
			// Returns early once any item exists, so the list is built at most once per view.
			if (this.ccsComboBoxTableNo.Items.Count > 0)
				return;

			DevComponents.Editors.ComboItem ccsComboboxItem33;
			DevComponents.Editors.ComboItem ccsComboboxItem34;
			DevComponents.Editors.ComboItem ccsComboboxItem35;
			DevComponents.Editors.ComboItem ccsComboboxItem36;
			DevComponents.Editors.ComboItem ccsComboboxItem37;
			DevComponents.Editors.ComboItem ccsComboboxItem38;
			DevComponents.Editors.ComboItem ccsComboboxItem39;
			DevComponents.Editors.ComboItem ccsComboboxItem40;
			DevComponents.Editors.ComboItem ccsComboboxItem41;
			DevComponents.Editors.ComboItem ccsComboboxItem42;
			DevComponents.Editors.ComboItem ccsComboboxItem43;
			DevComponents.Editors.ComboItem ccsComboboxItem62a;
			DevComponents.Editors.ComboItem ccsComboboxItem62b;

			ccsComboboxItem33 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem34 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem35 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem36 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem37 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem38 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem39 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem40 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem41 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem42 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem43 = new DevComponents.Editors.ComboItem();
			ccsComboboxItem62a = new DevComponents.Editors.ComboItem();
			ccsComboboxItem62b = new DevComponents.Editors.ComboItem();			

			ccsComboboxItem33.Text = m_translator.GetTranslation("SwissPresCoff1", "__33 (Faktoren für H:W:D = 0.3:1:1 Flachdach)");
			// SetValueToCombo matches on this Tag string, not on the translated display text.
			ccsComboboxItem33.Tag = "33";

			ccsComboboxItem34.Text = m_translator.GetTranslation("SwissPresCoff2", "__34 (Faktoren für H:W:D = 1:1:1 Flachdach)");
			ccsComboboxItem34.Tag = "34";

			ccsComboboxItem35.Text = m_translator.GetTranslation("SwissPresCoff3", "__35 (Faktoren für H:W:D = 1:1:1 Satteldach (Neigung 10°))");
			ccsComboboxItem35.Tag = "35";

			ccsComboboxItem36.Text = m_translator.GetTranslation("SwissPresCoff4", "__36 (Faktoren für H:W:D = 2.5:1:1 Satteldach (Neigung 10°))");
			ccsComboboxItem36.Tag = "36";

			ccsComboboxItem37.Text = m_translator.GetTranslation("SwissPresCoff5", "__37 (Faktoren für H:W:D = 1.5:2:1 Satteldach (Neigung 10°))");
			ccsComboboxItem37.Tag = "37";

			ccsComboboxItem38.Text = m_translator.GetTranslation("SwissPresCoff6", "__38 (Faktoren für H:W:D = 0.5:2:1 Satteldach (Neigung 30°))");
			ccsComboboxItem38.Tag = "38";

			ccsComboboxItem39.Text = m_translator.GetTranslation("SwissPresCoff7", "__39 (Faktoren für H:W:D = 2.5:2:1 Satteldach (Neigung 30°))");
			ccsComboboxItem39.Tag = "39";

			ccsComboboxItem40.Text = m_translator.GetTranslation("SwissPresCoff8", "__40 (Faktoren für H:W:D = 2:2.5:1 Satteldach (Neigung 30°))");
			ccsComboboxItem40.Tag = "40";

			ccsComboboxItem41.Text = m_translator.GetTranslation("SwissPresCoff9", "__41 (Faktoren für H:W:D = 2:2:1 Satteldach (Neigung 50°))");
			ccsComboboxItem41.Tag = "41";

			ccsComboboxItem42.Text = m_translator.GetTranslation("SwissPresCoff10", "__42 (Faktoren für H:W:D = 1:4:1 Satteldach (Neigung 30°))");
			ccsComboboxItem42.Tag = "42";

			ccsComboboxItem43.Text = m_translator.GetTranslation("SwissPresCoff11", "43 (Faktoren für H:W:D = 1.5:4:1 Satteldach (Neigung 60°/30°))");
			ccsComboboxItem43.Tag = "43";

			ccsComboboxItem62a.Text = m_translator.GetTranslation("SwissPresCoff12", "62a (Faktoren (mehrstöckig) H:W:D = 5:5:1 zu 5:10:1 Flachdach)");
			ccsComboboxItem62a.Tag = "62a";

			ccsComboboxItem62b.Text = m_translator.GetTranslation("SwissPresCoff13", "62b (Faktoren (mehrstöckig) H:W:D = 5:1:1 Flachdach)");
			ccsComboboxItem62b.Tag = "62b";
			
			this.ccsComboBoxTableNo.SuspendLayout();
			this.ccsComboBoxTableNo.Items.Clear();
			// Positions 0 to 12 in this array correspond to the cases in SwapTableImages. For
			// example, position 11 is "62a".
			this.ccsComboBoxTableNo.Items.AddRange(new object[]{ccsComboboxItem33,
																	ccsComboboxItem34,
																	ccsComboboxItem35,
																	ccsComboboxItem36,
																	ccsComboboxItem37,
																	ccsComboboxItem38,
																	ccsComboboxItem39,
																	ccsComboboxItem40,
																	ccsComboboxItem41,
																	ccsComboboxItem42,
																	ccsComboboxItem43,
																	ccsComboboxItem62a,
																	ccsComboboxItem62b});

			// Moving from no selection (-1) to 0 raises SelectedIndexChanged. That raises the
			// property notification and loads the "table_33" image.
			this.ccsComboBoxTableNo.SelectedIndex = 0;
			this.ccsComboBoxTableNo.ResumeLayout();
		}

		private void SwapTableImages()
		{
			string tableName;
			// Loads images from this type's embedded resources by name, creating a new resource
			// manager on each call.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dlg_WU_SwitzerlandPropertiesView));

            // Maps the combo position to a resource name, so index 7 gives "table_40". The default
            // branch, which also covers -1 when nothing is selected, falls back to "table_33".
            switch (this.ccsComboBoxTableNo.SelectedIndex)
            {
                case 0:
                    tableName = "table_33";
                    break;

                case 1:
                    tableName = "table_34";
                    break;

                case 2:
                    tableName = "table_35";
                    break;

                case 3:
                    tableName = "table_36";
                    break;

                case 4:
                    tableName = "table_37";
                    break;

                case 5:
                    tableName = "table_38";
                    break;

                case 6:
                    tableName = "table_39";
                    break;

                case 7:
                    tableName = "table_40";
                    break;

                case 8:
                    tableName = "table_41";
                    break;

                case 9:
                    tableName = "table_42";
                    break;

                case 10:
                    tableName = "table_43";
                    break;

                case 11:
                    tableName = "table_62a";
                    break;

                case 12:
                    tableName = "table_62b";
                    break;

                default:
                    tableName = "table_33";
                    break;
            }
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject(tableName)));
			this.pictureBox8.Refresh();
		}

		/// <summary>
		/// The map's region id is one-based, so id 4 becomes case 3 and checks Alps1. Ids outside 1
		/// to 7 match no case and change nothing.
		/// </summary>
		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			switch (me.id-1)
			{				
				case 0:  ccsRadioButtonGeneral1.Checked = true; break;		
				case 1:  ccsRadioButtonGeneral2.Checked = true; break;		
				case 2:  ccsRadioButtonGeneral3.Checked = true; break;		
				case 3:  ccsRadioButtonAlps1.Checked = true; 
						 // The Alps1 CheckedChanged handler seeds 3.3 only when the box is empty.
						 // This line sets 3.3 regardless, replacing any earlier value after a map
						 // click.
						 CcsNumericTextBoxAlp1.SetNumericValue(3.3);
                         CcsNumericTextBoxAlp2.Text = "";
                         break;
				case 4:  ccsRadioButtonAlps2.Checked = true; 
						 CcsNumericTextBoxAlp1.Text = "";
                         CcsNumericTextBoxAlp2.SetNumericValue(3.3);
                         break;
				case 5:  ccsRadioButtonAlps3.Checked = true; 
						break;
				case 6:  ccsRadioButtonJura.Checked = true; break;		
			}
		}


        /// <summary>
        /// Scans every item and sets the index wherever the Tag equals value. Among the shown
        /// unique tags at most one matches, and with no match the selection stays as it was. A
        /// changed index raises the same notification and image swap as a user pick.
        /// </summary>
        private void SetValueToCombo(string value)
        {
            int index = 0;
            foreach (ComboItem item in this.ccsComboBoxTableNo.Items)
            {
                if ((string)item.Tag == value)
                {
                    // Set Combobox to the selected index
                    this.ccsComboBoxTableNo.SelectedIndex = index;
                }
                index++;
            }      
        }

        #region VIEW CODE
		/// <summary>
		/// Builds and lays out the controls and wires the event handlers. Alps3 and the four
		/// terrain buttons get no CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dlg_WU_SwitzerlandPropertiesView));
			this.ccsPanelV2Background = new System.Windows.Forms.Panel();
			this.ccsGroupBoxVPressureCoef = new System.Windows.Forms.GroupBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.ccsComboBoxTableNo = new MelneRen.CcsComboBox();
			this.ccsLabelPressureCoefficients = new System.Windows.Forms.Label();
			this.ccsGroupBoxSwWindZones = new System.Windows.Forms.GroupBox();
			this.ccsButtonZoom = new System.Windows.Forms.Button();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.ccsRadioButtonAlps3 = new System.Windows.Forms.RadioButton();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ccsLabelAlps2 = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxAlp2 = new MelneRen.CcsNumericTextBox();
			this.ccsLabelAlps1 = new System.Windows.Forms.Label();
			this.CcsNumericTextBoxAlp1 = new MelneRen.CcsNumericTextBox();
			this.ccsRadioButtonJura = new System.Windows.Forms.RadioButton();
			this.ccsLabelJura = new System.Windows.Forms.Label();
			this.ccsLabelAlps = new System.Windows.Forms.Label();
			this.ccsRadioButtonGeneral3 = new System.Windows.Forms.RadioButton();
			this.ccsLabelGeneral = new System.Windows.Forms.Label();
			this.ccsRadioButtonGeneral1 = new System.Windows.Forms.RadioButton();
			this.pictureBoxSwiss = new System.Windows.Forms.PictureBox();
			this.ccsRadioButtonAlps1 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonAlps2 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonGeneral2 = new System.Windows.Forms.RadioButton();
			this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
			this.ccsRadioButtonTerrain4 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrain1 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrain3 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrain2 = new System.Windows.Forms.RadioButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ccsPanelV2Background.SuspendLayout();
			this.ccsGroupBoxVPressureCoef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			this.ccsGroupBoxSwWindZones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSwiss)).BeginInit();
			this.ccsGroupBoxTerrainCategories.SuspendLayout();
			this.SuspendLayout();
			// 
			// ccsPanelV2Background
			// 
			this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVPressureCoef);
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxSwWindZones);
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
			this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV2Background.Name = "ccsPanelV2Background";
			this.ccsPanelV2Background.Size = new System.Drawing.Size(410, 500);
			this.ccsPanelV2Background.TabIndex = 0;
			// 
			// ccsGroupBoxVPressureCoef
			// 
			this.ccsGroupBoxVPressureCoef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ccsGroupBoxVPressureCoef.Controls.Add(this.pictureBox8);
			this.ccsGroupBoxVPressureCoef.Controls.Add(this.ccsComboBoxTableNo);
			this.ccsGroupBoxVPressureCoef.Controls.Add(this.ccsLabelPressureCoefficients);
			this.ccsGroupBoxVPressureCoef.Location = new System.Drawing.Point(3, 294);
			this.ccsGroupBoxVPressureCoef.Name = "ccsGroupBoxVPressureCoef";
			this.ccsGroupBoxVPressureCoef.Size = new System.Drawing.Size(402, 203);
			this.ccsGroupBoxVPressureCoef.TabIndex = 10;
			this.ccsGroupBoxVPressureCoef.TabStop = false;
			this.ccsGroupBoxVPressureCoef.Text = "__Pressure coefficients:";
			// 
			// pictureBox8
			// 
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(273, 14);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(126, 178);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox8.TabIndex = 100;
			this.pictureBox8.TabStop = false;
			// 
			// ccsComboBoxTableNo
			// 
			this.ccsComboBoxTableNo.AutoSizeDropDown = true;
			this.ccsComboBoxTableNo.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.ccsComboBoxTableNo.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsComboBoxTableNo.DisplayMember = "Text";
			this.ccsComboBoxTableNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ccsComboBoxTableNo.DropDownHeight = 200;
			this.ccsComboBoxTableNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ccsComboBoxTableNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ccsComboBoxTableNo.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.ccsComboBoxTableNo.FormattingEnabled = true;
			this.ccsComboBoxTableNo.IntegralHeight = false;
			this.ccsComboBoxTableNo.IsStandalone = false;
			this.ccsComboBoxTableNo.ItemHeight = 14;
			this.ccsComboBoxTableNo.Location = new System.Drawing.Point(14, 41);
			this.ccsComboBoxTableNo.MaxDropDownItems = 60;
			this.ccsComboBoxTableNo.Name = "ccsComboBoxTableNo";
			this.ccsComboBoxTableNo.Size = new System.Drawing.Size(252, 20);
			this.ccsComboBoxTableNo.TabIndex = 99;
			this.ccsComboBoxTableNo.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxTableNo_SelectedIndexChanged);
			// 
			// ccsLabelPressureCoefficients
			// 
			this.ccsLabelPressureCoefficients.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelPressureCoefficients.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelPressureCoefficients.Location = new System.Drawing.Point(14, 21);
			this.ccsLabelPressureCoefficients.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelPressureCoefficients.Name = "ccsLabelPressureCoefficients";
			this.ccsLabelPressureCoefficients.Size = new System.Drawing.Size(255, 15);
			this.ccsLabelPressureCoefficients.TabIndex = 98;
			this.ccsLabelPressureCoefficients.Text = "__Pressure coeff.  acc. to the Annex C - Table no:";
			// 
			// ccsGroupBoxSwWindZones
			// 
			this.ccsGroupBoxSwWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsButtonZoom);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox7);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonAlps3);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox6);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox5);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox4);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox3);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox2);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBox1);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsLabelAlps2);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.CcsNumericTextBoxAlp2);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsLabelAlps1);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.CcsNumericTextBoxAlp1);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonJura);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsLabelJura);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsLabelAlps);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonGeneral3);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsLabelGeneral);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonGeneral1);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.pictureBoxSwiss);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonAlps1);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonAlps2);
			this.ccsGroupBoxSwWindZones.Controls.Add(this.ccsRadioButtonGeneral2);
			this.ccsGroupBoxSwWindZones.Location = new System.Drawing.Point(5, 5);
			this.ccsGroupBoxSwWindZones.Name = "ccsGroupBoxSwWindZones";
			this.ccsGroupBoxSwWindZones.Size = new System.Drawing.Size(402, 223);
			this.ccsGroupBoxSwWindZones.TabIndex = 7;
			this.ccsGroupBoxSwWindZones.TabStop = false;
			this.ccsGroupBoxSwWindZones.Text = "__Reference value of the dynamic pressure";
			// 
			// ccsButtonZoom
			// 
			this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
			this.ccsButtonZoom.Location = new System.Drawing.Point(378, 97);
			this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonZoom.Name = "ccsButtonZoom";
			this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
			this.ccsButtonZoom.TabIndex = 113;
			this.ccsButtonZoom.Text = " ";
			this.ccsButtonZoom.UseVisualStyleBackColor = false;
			this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
			// 
			// pictureBox7
			// 
			this.pictureBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.BackgroundImage")));
			this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox7.Location = new System.Drawing.Point(11, 156);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(38, 18);
			this.pictureBox7.TabIndex = 112;
			this.pictureBox7.TabStop = false;
			// 
			// ccsRadioButtonAlps3
			// 
			this.ccsRadioButtonAlps3.AutoSize = true;
			this.ccsRadioButtonAlps3.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonAlps3.Location = new System.Drawing.Point(55, 155);
			this.ccsRadioButtonAlps3.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonAlps3.Name = "ccsRadioButtonAlps3";
			this.ccsRadioButtonAlps3.Size = new System.Drawing.Size(183, 20);
			this.ccsRadioButtonAlps3.TabIndex = 111;
			this.ccsRadioButtonAlps3.Text = "__Ridges and peaks - 3.3 kN/m2";
			this.ccsRadioButtonAlps3.UseVisualStyleBackColor = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
			this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox6.Location = new System.Drawing.Point(11, 134);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(38, 18);
			this.pictureBox6.TabIndex = 109;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
			this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox5.Location = new System.Drawing.Point(11, 112);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(38, 18);
			this.pictureBox5.TabIndex = 108;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
			this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox4.Location = new System.Drawing.Point(11, 194);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(38, 18);
			this.pictureBox4.TabIndex = 107;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
			this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox3.Location = new System.Drawing.Point(11, 74);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(38, 18);
			this.pictureBox3.TabIndex = 106;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Location = new System.Drawing.Point(11, 52);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(38, 18);
			this.pictureBox2.TabIndex = 105;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(11, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(38, 18);
			this.pictureBox1.TabIndex = 104;
			this.pictureBox1.TabStop = false;
			// 
			// ccsLabelAlps2
			// 
			this.ccsLabelAlps2.AutoSize = true;
			this.ccsLabelAlps2.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelAlps2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelAlps2.Location = new System.Drawing.Point(304, 136);
			this.ccsLabelAlps2.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelAlps2.Name = "ccsLabelAlps2";
			this.ccsLabelAlps2.Size = new System.Drawing.Size(52, 15);
			this.ccsLabelAlps2.TabIndex = 102;
			this.ccsLabelAlps2.Text = "__kN/m2";
			// 
			// CcsNumericTextBoxAlp2
			// 
            this.CcsNumericTextBoxAlp2.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxAlp2.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxAlp2.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxAlp2.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxAlp2.Enabled = false;
			this.CcsNumericTextBoxAlp2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CcsNumericTextBoxAlp2.Location = new System.Drawing.Point(254, 134);
			this.CcsNumericTextBoxAlp2.Maximum = 3.3;
			this.CcsNumericTextBoxAlp2.Minimum = 1.4;
			this.CcsNumericTextBoxAlp2.MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxAlp2.Multiple = 0;
			this.CcsNumericTextBoxAlp2.Name = "CcsNumericTextBoxAlp2";
			this.CcsNumericTextBoxAlp2.NumberDigit = 2;
			this.CcsNumericTextBoxAlp2.Size = new System.Drawing.Size(44, 20);
			this.CcsNumericTextBoxAlp2.TabIndex = 98;
			this.CcsNumericTextBoxAlp2.Text = "1.40";
			this.CcsNumericTextBoxAlp2.WordWrap = false;
			// 
			// ccsLabelAlps1
			// 
			this.ccsLabelAlps1.AutoSize = true;
			this.ccsLabelAlps1.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelAlps1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelAlps1.Location = new System.Drawing.Point(304, 114);
			this.ccsLabelAlps1.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelAlps1.Name = "ccsLabelAlps1";
			this.ccsLabelAlps1.Size = new System.Drawing.Size(52, 15);
			this.ccsLabelAlps1.TabIndex = 97;
			this.ccsLabelAlps1.Text = "__kN/m2";
			// 
			// CcsNumericTextBoxAlp1
			// 
            this.CcsNumericTextBoxAlp1.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxAlp1.Border.BackColor = System.Drawing.SystemColors.Window;
			this.CcsNumericTextBoxAlp1.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
			this.CcsNumericTextBoxAlp1.Border.Class = "TextBoxBorder";
			this.CcsNumericTextBoxAlp1.Enabled = false;
			this.CcsNumericTextBoxAlp1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.CcsNumericTextBoxAlp1.Location = new System.Drawing.Point(254, 112);
			this.CcsNumericTextBoxAlp1.Maximum = 3.3;
			this.CcsNumericTextBoxAlp1.Minimum = 1.1;
			this.CcsNumericTextBoxAlp1.MinimumSize = new System.Drawing.Size(0, 20);
			this.CcsNumericTextBoxAlp1.Multiple = 0;
			this.CcsNumericTextBoxAlp1.Name = "CcsNumericTextBoxAlp1";
			this.CcsNumericTextBoxAlp1.NumberDigit = 2;
			this.CcsNumericTextBoxAlp1.Size = new System.Drawing.Size(44, 20);
			this.CcsNumericTextBoxAlp1.TabIndex = 96;
			this.CcsNumericTextBoxAlp1.Text = "1.10";
			this.CcsNumericTextBoxAlp1.WordWrap = false;
			// 
			// ccsRadioButtonJura
			// 
			this.ccsRadioButtonJura.AutoSize = true;
			this.ccsRadioButtonJura.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonJura.Location = new System.Drawing.Point(55, 193);
			this.ccsRadioButtonJura.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonJura.Name = "ccsRadioButtonJura";
			this.ccsRadioButtonJura.Size = new System.Drawing.Size(183, 20);
			this.ccsRadioButtonJura.TabIndex = 94;
			this.ccsRadioButtonJura.Text = "__Ridges and peaks - 2.4 kN/m2";
			this.ccsRadioButtonJura.UseVisualStyleBackColor = false;
			this.ccsRadioButtonJura.CheckedChanged += new System.EventHandler(this.ccsRadioButtonJura_CheckedChanged);
			// 
			// ccsLabelJura
			// 
			this.ccsLabelJura.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelJura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelJura.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelJura.Location = new System.Drawing.Point(11, 176);
			this.ccsLabelJura.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelJura.Name = "ccsLabelJura";
			this.ccsLabelJura.Size = new System.Drawing.Size(129, 15);
			this.ccsLabelJura.TabIndex = 93;
			this.ccsLabelJura.Text = "__Jura";
			// 
			// ccsLabelAlps
			// 
			this.ccsLabelAlps.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelAlps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelAlps.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelAlps.Location = new System.Drawing.Point(11, 94);
			this.ccsLabelAlps.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelAlps.Name = "ccsLabelAlps";
			this.ccsLabelAlps.Size = new System.Drawing.Size(117, 15);
			this.ccsLabelAlps.TabIndex = 92;
			this.ccsLabelAlps.Text = "__Alps";
			// 
			// ccsRadioButtonGeneral3
			// 
			this.ccsRadioButtonGeneral3.AutoSize = true;
			this.ccsRadioButtonGeneral3.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonGeneral3.Location = new System.Drawing.Point(55, 73);
			this.ccsRadioButtonGeneral3.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonGeneral3.Name = "ccsRadioButtonGeneral3";
			this.ccsRadioButtonGeneral3.Size = new System.Drawing.Size(88, 20);
			this.ccsRadioButtonGeneral3.TabIndex = 91;
			this.ccsRadioButtonGeneral3.Text = "__1,3 kN/m2";
			this.ccsRadioButtonGeneral3.UseVisualStyleBackColor = false;
			this.ccsRadioButtonGeneral3.CheckedChanged += new System.EventHandler(this.ccsRadioButtonGeneral3_CheckedChanged);
			// 
			// ccsLabelGeneral
			// 
			this.ccsLabelGeneral.BackColor = System.Drawing.Color.Transparent;
			this.ccsLabelGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelGeneral.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelGeneral.Location = new System.Drawing.Point(11, 12);
			this.ccsLabelGeneral.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelGeneral.Name = "ccsLabelGeneral";
			this.ccsLabelGeneral.Size = new System.Drawing.Size(117, 15);
			this.ccsLabelGeneral.TabIndex = 90;
			this.ccsLabelGeneral.Text = "__General";
			// 
			// ccsRadioButtonGeneral1
			// 
			this.ccsRadioButtonGeneral1.AutoSize = true;
			this.ccsRadioButtonGeneral1.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonGeneral1.Checked = true;
			this.ccsRadioButtonGeneral1.Location = new System.Drawing.Point(55, 29);
			this.ccsRadioButtonGeneral1.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonGeneral1.Name = "ccsRadioButtonGeneral1";
			this.ccsRadioButtonGeneral1.Size = new System.Drawing.Size(88, 20);
			this.ccsRadioButtonGeneral1.TabIndex = 89;
			this.ccsRadioButtonGeneral1.TabStop = true;
			this.ccsRadioButtonGeneral1.Text = "__0,9 kN/m2";
			this.ccsRadioButtonGeneral1.UseVisualStyleBackColor = false;
			this.ccsRadioButtonGeneral1.CheckedChanged += new System.EventHandler(this.ccsRadioButtonGeneral1_CheckedChanged);
			// 
			// pictureBoxSwiss
			// 
			this.pictureBoxSwiss.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxSwiss.BackgroundImage")));
			this.pictureBoxSwiss.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxSwiss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxSwiss.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxSwiss.Location = new System.Drawing.Point(260, 12);
			this.pictureBoxSwiss.Name = "pictureBoxSwiss";
			this.pictureBoxSwiss.Size = new System.Drawing.Size(138, 81);
			this.pictureBoxSwiss.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxSwiss.TabIndex = 87;
			this.pictureBoxSwiss.TabStop = false;
			this.pictureBoxSwiss.Click += new System.EventHandler(this.pictureBoxSwiss_Click);
			// 
			// ccsRadioButtonAlps1
			// 
			this.ccsRadioButtonAlps1.AutoSize = true;
			this.ccsRadioButtonAlps1.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonAlps1.Location = new System.Drawing.Point(55, 111);
			this.ccsRadioButtonAlps1.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonAlps1.Name = "ccsRadioButtonAlps1";
			this.ccsRadioButtonAlps1.Size = new System.Drawing.Size(197, 20);
			this.ccsRadioButtonAlps1.TabIndex = 86;
			this.ccsRadioButtonAlps1.Text = "__Transition zones 1.1 – 3.3 kN/m2 ";
			this.ccsRadioButtonAlps1.UseVisualStyleBackColor = false;
			this.ccsRadioButtonAlps1.CheckedChanged += new System.EventHandler(this.ccsRadioButtonAlps1_CheckedChanged);
			// 
			// ccsRadioButtonAlps2
			// 
			this.ccsRadioButtonAlps2.AutoSize = true;
			this.ccsRadioButtonAlps2.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonAlps2.Location = new System.Drawing.Point(55, 133);
			this.ccsRadioButtonAlps2.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonAlps2.Name = "ccsRadioButtonAlps2";
			this.ccsRadioButtonAlps2.Size = new System.Drawing.Size(197, 20);
			this.ccsRadioButtonAlps2.TabIndex = 85;
			this.ccsRadioButtonAlps2.Text = "__Transition zones 1.4 – 3.3 kN/m2 ";
			this.ccsRadioButtonAlps2.UseVisualStyleBackColor = false;
			this.ccsRadioButtonAlps2.CheckedChanged += new System.EventHandler(this.ccsRadioButtonAlps2_CheckedChanged);
			// 
			// ccsRadioButtonGeneral2
			// 
			this.ccsRadioButtonGeneral2.AutoSize = true;
			this.ccsRadioButtonGeneral2.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonGeneral2.Location = new System.Drawing.Point(55, 51);
			this.ccsRadioButtonGeneral2.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonGeneral2.Name = "ccsRadioButtonGeneral2";
			this.ccsRadioButtonGeneral2.Size = new System.Drawing.Size(88, 20);
			this.ccsRadioButtonGeneral2.TabIndex = 84;
			this.ccsRadioButtonGeneral2.Text = "__1.1 kN/m2";
			this.ccsRadioButtonGeneral2.UseVisualStyleBackColor = false;
			this.ccsRadioButtonGeneral2.CheckedChanged += new System.EventHandler(this.ccsRadioButtonGeneral2_CheckedChanged);
			// 
			// ccsGroupBoxTerrainCategories
			// 
			this.ccsGroupBoxTerrainCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrain4);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrain1);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrain3);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrain2);
			this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(3, 230);
			this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
			this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(402, 63);
			this.ccsGroupBoxTerrainCategories.TabIndex = 9;
			this.ccsGroupBoxTerrainCategories.TabStop = false;
			this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
			// 
			// ccsRadioButtonTerrain4
			// 
			this.ccsRadioButtonTerrain4.AutoSize = true;
			this.ccsRadioButtonTerrain4.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrain4.Location = new System.Drawing.Point(206, 34);
			this.ccsRadioButtonTerrain4.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrain4.Name = "ccsRadioButtonTerrain4";
			this.ccsRadioButtonTerrain4.Size = new System.Drawing.Size(175, 20);
			this.ccsRadioButtonTerrain4.TabIndex = 84;
			this.ccsRadioButtonTerrain4.Text = "__IV grossflachige Stadtgebiete";
			this.ccsRadioButtonTerrain4.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrain1
			// 
			this.ccsRadioButtonTerrain1.AutoSize = true;
			this.ccsRadioButtonTerrain1.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrain1.Checked = true;
			this.ccsRadioButtonTerrain1.Location = new System.Drawing.Point(14, 13);
			this.ccsRadioButtonTerrain1.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrain1.Name = "ccsRadioButtonTerrain1";
			this.ccsRadioButtonTerrain1.Size = new System.Drawing.Size(77, 20);
			this.ccsRadioButtonTerrain1.TabIndex = 83;
			this.ccsRadioButtonTerrain1.TabStop = true;
			this.ccsRadioButtonTerrain1.Text = "__II Suefer";
			this.ccsRadioButtonTerrain1.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrain3
			// 
			this.ccsRadioButtonTerrain3.AutoSize = true;
			this.ccsRadioButtonTerrain3.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrain3.Location = new System.Drawing.Point(206, 13);
			this.ccsRadioButtonTerrain3.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrain3.Name = "ccsRadioButtonTerrain3";
			this.ccsRadioButtonTerrain3.Size = new System.Drawing.Size(152, 20);
			this.ccsRadioButtonTerrain3.TabIndex = 78;
			this.ccsRadioButtonTerrain3.Text = "__III Ortschaften, freis Feld";
			this.ccsRadioButtonTerrain3.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrain2
			// 
			this.ccsRadioButtonTerrain2.AutoSize = true;
			this.ccsRadioButtonTerrain2.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrain2.Location = new System.Drawing.Point(14, 34);
			this.ccsRadioButtonTerrain2.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrain2.Name = "ccsRadioButtonTerrain2";
			this.ccsRadioButtonTerrain2.Size = new System.Drawing.Size(116, 20);
			this.ccsRadioButtonTerrain2.TabIndex = 77;
			this.ccsRadioButtonTerrain2.Text = "__IIa grosse ebene";
			this.ccsRadioButtonTerrain2.UseVisualStyleBackColor = false;
			// 
			// Dlg_WU_SwitzerlandPropertiesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.ccsPanelV2Background);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "Dlg_WU_SwitzerlandPropertiesView";
			this.Size = new System.Drawing.Size(410, 500);
			this.ccsPanelV2Background.ResumeLayout(false);
			this.ccsGroupBoxVPressureCoef.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			this.ccsGroupBoxSwWindZones.ResumeLayout(false);
			this.ccsGroupBoxSwWindZones.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSwiss)).EndInit();
			this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.PerformLayout();
			this.ResumeLayout(false);

		}

		#region EVENTS
		/// <summary>
		/// Builds the map dialog with a translated title and close caption, then shows it modally.
		/// While it is open, each region click runs onRegionClick and updates this view's radio
		/// buttons.
		/// </summary>
		private void pictureBoxSwiss_Click(object sender, System.EventArgs e)
		{
			string close_str = "_Close";
			string window_str = "_Map";
			close_str = m_translator.GetTranslation("ccsButtonClose",	close_str);
			window_str = m_translator.GetTranslation("comboItemSwitzerland",	window_str);

			Dlg_WF_SwitzerlandMap map_form = new Dlg_WF_SwitzerlandMap(window_str, close_str, m_translator);
			map_form.RegionClick += new MapControlEventHandler(this.onRegionClick);
			map_form.ShowDialog();
		}

		/// <summary>
		/// Derives both boxes' Enabled state only from the radio buttons, so calling it repeatedly
		/// is harmless. Alps3 has no handler of its own, so when it is checked the previously
		/// checked button's handler, running on uncheck, keeps the boxes in step.
		/// </summary>
		private void Toogletextboxes()
		{
            if (this.ccsRadioButtonAlps1.Checked)
            {
                this.CcsNumericTextBoxAlp1.Enabled = true;
            }
            else
            {
                this.CcsNumericTextBoxAlp1.Enabled = false;
            }
            
			if (this.ccsRadioButtonAlps2.Checked)
			{
                this.CcsNumericTextBoxAlp2.Enabled = true;
			}
			else
			{
                this.CcsNumericTextBoxAlp2.Enabled = false;
			}
		}
		
		/// <summary>
		/// Runs both when Alps1 becomes checked and when it becomes unchecked. On check it enables
		/// Alp1 and fills it with 3.3 if it is empty. In both cases Alp2 is cleared, and on uncheck
		/// Alp1 keeps its text unless the newly checked button's handler clears it.
		/// </summary>
		private void ccsRadioButtonAlps1_CheckedChanged(object sender, System.EventArgs e)
		{
			Toogletextboxes();
			if (this.CcsNumericTextBoxAlp1.Text == "")
			{
                this.CcsNumericTextBoxAlp1.SetNumericValue(3.3);
			}
            CcsNumericTextBoxAlp2.Text = "";
		}
		
		/// <summary>
		/// This mirrors the Alps1 handler: on check it enables Alp2 and seeds 3.3 when empty, and
		/// it always clears Alp1.
		/// </summary>
		private void ccsRadioButtonAlps2_CheckedChanged(object sender, System.EventArgs e)
		{
			Toogletextboxes();
			if (this.CcsNumericTextBoxAlp2.Text == "")
			{
                this.CcsNumericTextBoxAlp2.SetNumericValue(3.3);
			}
            CcsNumericTextBoxAlp1.Text = "";
		}

		/// <summary>
		/// Because these handlers also fire on uncheck, moving away from Jura clears both boxes
		/// too. A value typed into an Alps box therefore survives only while that Alps button stays
		/// checked.
		/// </summary>
		private void ccsRadioButtonJura_CheckedChanged(object sender, System.EventArgs e)
		{
			Toogletextboxes();
            CcsNumericTextBoxAlp1.Text = "";
            CcsNumericTextBoxAlp2.Text = "";
		}

		/// <summary>
		/// Selecting a fixed general pressure leaves no transition-zone value, so both boxes are
		/// disabled and emptied.
		/// </summary>
		private void ccsRadioButtonGeneral3_CheckedChanged(object sender, System.EventArgs e)
		{
			Toogletextboxes();
            CcsNumericTextBoxAlp1.Text = "";
            CcsNumericTextBoxAlp2.Text = "";
		}

		private void ccsRadioButtonGeneral2_CheckedChanged(object sender, System.EventArgs e)
		{
			Toogletextboxes();
            CcsNumericTextBoxAlp1.Text = "";
            CcsNumericTextBoxAlp2.Text = "";
		}

		private void ccsRadioButtonGeneral1_CheckedChanged(object sender, System.EventArgs e)
		{
			Toogletextboxes();
            CcsNumericTextBoxAlp1.Text = "";
            CcsNumericTextBoxAlp2.Text = "";
		}
		#endregion

        /// <summary>
        /// The notification goes out through the inherited raise_PropertyChanged before the preview
        /// image is replaced.
        /// </summary>
        private void ccsComboBoxTableNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.raise_PropertyChanged(this, new CountryControlEventArgs(6, 1));
            SwapTableImages();
        }
        #endregion

		/// <summary>
		/// Reuses the thumbnail click handler, so the zoom button and the map thumbnail open the
		/// same dialog.
		/// </summary>
		private void ccsButtonZoom_Click(object sender, EventArgs e)
		{
			this.pictureBoxSwiss_Click(sender, e);
		}
		
	}

	

}
