using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelneRen;
using HColorSetting;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using DevComponents.DotNetBar.Controls;

namespace WindLoad
{
	/// <summary>
	/// Description of Dlg_WU_SpainPropertiesView.
	/// </summary>
	internal class Dlg_WU_SpainPropertiesView : HN_IView
	{
		/// <summary>
		/// These message texts start as the constructor defaults and are overwritten by
		/// MakeTranslation. ValidateTextBoxForNumeric uses them as the message box text and
		/// caption.
		/// </summary>
		protected string m_variable_error_msg;
		protected string m_is_not_variable_msg;
		protected string m_value_should_be_greather_than_zero_msg;
		private Button ccsButtonZoom;
		private ToolTip toolTip1;
		/// <summary>
		/// The limit is appended at display time, so the text should end with a space, as in
		/// "__Value should be less than " + "10000".
		/// </summary>
		private string m_value_should_be_less_than;
		private Panel ccsPanelV2Background;
		private GroupBox ccsGroupBoxTerrainCategories;
		private Label ccsLabelTerraincategorySpV;
		private Label ccsLabelTerraincategorySpIV;
		private Label ccsLabelTerraincategorySpIII;
		private Label ccsLabelTerraincategorySpII;
		private RadioButton ccsRadioButtonTerrainCategorySpV;
		private RadioButton ccsRadioButtonTerrainCategorySpIV;
		private RadioButton ccsRadioButtonTerrainCategorySpIII;
		private RadioButton ccsRadioButtonTerrainCategorySpII;
		private Label ccsLabelTerraincategorySpI;
		private RadioButton ccsRadioButtonTerrainCategorySpI;
		private GroupBox ccsGroupBoxVWindZones;
		private PictureBox pictureBoxFrance;
		private RadioButton ccsRadioButtonWindZoneC;
		private RadioButton ccsRadioButtonWindZoneB;
		private RadioButton ccsRadioButtonWindZoneA;
		private GroupBox ccsGroupBoxV2Additional;
		private CcsNumericTextBox CcsNumericTextBoxHeigthRef;
		private Label ccsLabelHightAbove;
		private Label ccsLabel1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// If InitializeComponent throws, base.Dispose(true) runs before the exception is rethrown,
        /// so a half-built view does not stay undisposed.
        /// </summary>
        public Dlg_WU_SpainPropertiesView()
		{
			try
			{
				// The InitializeComponent() call is required for Windows Forms designer support.
				InitializeComponent();
				
				m_is_not_variable_msg = "__is not variable name";
				m_variable_error_msg = "__Variable Error";
				m_value_should_be_greather_than_zero_msg = "__Value should be greather than zero";
				m_value_should_be_less_than = "__Value should be less than ";
			}
			catch
			{
				base.Dispose(true);
				
				throw;
			}
		}
		
		/// <summary>
		/// Stores the translator for later use by ccsButtonZoom_Click, so this must run before the
		/// zoom button or map is clicked. Each GetTranslation call passes the control's current
		/// text together with its key.
		/// </summary>
		public override void MakeTranslation(HN_Translator translator) 
		{
			m_translator = translator;
			
			toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
			ccsRadioButtonWindZoneA.Text = translator.GetTranslation("ccsRadioButtonWindZoneA", ccsRadioButtonWindZoneA.Text);
			ccsRadioButtonWindZoneB.Text = translator.GetTranslation("ccsRadioButtonWindZoneB", ccsRadioButtonWindZoneB.Text);
			ccsRadioButtonWindZoneC.Text = translator.GetTranslation("ccsRadioButtonWindZoneC", ccsRadioButtonWindZoneC.Text);
			ccsLabelTerraincategorySpI.Text = translator.GetTranslation("ccsLabelTerraincategorySpI", ccsLabelTerraincategorySpI.Text);
			ccsLabelTerraincategorySpII.Text = translator.GetTranslation("ccsLabelTerraincategorySpII", ccsLabelTerraincategorySpII.Text);
			ccsLabelTerraincategorySpIII.Text = translator.GetTranslation("ccsLabelTerraincategorySpIII", ccsLabelTerraincategorySpIII.Text);
			ccsLabelTerraincategorySpIV.Text = translator.GetTranslation("ccsLabelTerraincategorySpIV", ccsLabelTerraincategorySpIV.Text);
			ccsLabelTerraincategorySpV.Text = translator.GetTranslation("ccsLabelTerraincategorySpV", ccsLabelTerraincategorySpV.Text);
			ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", ccsGroupBoxTerrainCategories.Text);
			ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", ccsGroupBoxVWindZones.Text);		
			ccsLabelHightAbove.Text = translator.GetTranslation("ccsLabelHightAbove", ccsLabelHightAbove.Text);
			ccsGroupBoxV2Additional.Text = translator.GetTranslation("ccsGroupBoxV2Additional", ccsGroupBoxV2Additional.Text);
			m_is_not_variable_msg = translator.GetTranslation("IsNotAVariableBNameMsg", m_is_not_variable_msg);
			m_variable_error_msg = translator.GetTranslation("VariableErrorMsg", m_variable_error_msg);
			m_value_should_be_greather_than_zero_msg = translator.GetTranslation("ValueShouleBeGreatherThanZeroMsg", m_value_should_be_greather_than_zero_msg);
			m_value_should_be_less_than = translator.GetTranslation("ValueShouleBeLessThanMsg", m_value_should_be_less_than);
		}
		
		/// <summary>
		/// Maps the region id reported by the map dialog to a zone: 1 selects A, 2 selects B and 3
		/// selects C. Any other id leaves the current selection as it is. Checking one radio button
		/// unchecks the others in the same group box.
		/// </summary>
		private void onRegionClick(Object sender, MapControlEventArgs me) 
		{
			switch ((int)me.id) {
				case 1:
					ccsRadioButtonWindZoneA.Checked = true;
					break;
				case 2:
					ccsRadioButtonWindZoneB.Checked = true;
					break;
				case 3:
					ccsRadioButtonWindZoneC.Checked = true;
					break;
			}
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            // The container owns toolTip1, which InitializeComponent created with it, so disposing
            // the container also disposes the tooltip.
            if (components != null)
            {
                components.Dispose();
            }
        }
		
		#region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_SpainPropertiesView));
            this.ccsPanelV2Background = new System.Windows.Forms.Panel();
            this.ccsGroupBoxV2Additional = new System.Windows.Forms.GroupBox();
            this.ccsLabel1 = new System.Windows.Forms.Label();
            this.CcsNumericTextBoxHeigthRef = new MelneRen.CcsNumericTextBox();
            this.ccsLabelHightAbove = new System.Windows.Forms.Label();
            this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
            this.ccsLabelTerraincategorySpV = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategorySpIV = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategorySpIII = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategorySpII = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategorySpV = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategorySpIV = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategorySpIII = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategorySpII = new System.Windows.Forms.RadioButton();
            this.ccsLabelTerraincategorySpI = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategorySpI = new System.Windows.Forms.RadioButton();
            this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.ccsRadioButtonWindZoneC = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZoneB = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZoneA = new System.Windows.Forms.RadioButton();
            this.pictureBoxFrance = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxV2Additional.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrance)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsPanelV2Background
            // 
            this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxV2Additional);
            this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
            this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZones);
            this.ccsPanelV2Background.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelV2Background.Name = "ccsPanelV2Background";
            this.ccsPanelV2Background.Size = new System.Drawing.Size(410, 500);
            this.ccsPanelV2Background.TabIndex = 0;
            // 
            // ccsGroupBoxV2Additional
            // 
            this.ccsGroupBoxV2Additional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxV2Additional.Controls.Add(this.ccsLabel1);
            this.ccsGroupBoxV2Additional.Controls.Add(this.CcsNumericTextBoxHeigthRef);
            this.ccsGroupBoxV2Additional.Controls.Add(this.ccsLabelHightAbove);
            this.ccsGroupBoxV2Additional.Location = new System.Drawing.Point(5, 443);
            this.ccsGroupBoxV2Additional.Name = "ccsGroupBoxV2Additional";
            this.ccsGroupBoxV2Additional.Size = new System.Drawing.Size(402, 51);
            this.ccsGroupBoxV2Additional.TabIndex = 5;
            this.ccsGroupBoxV2Additional.TabStop = false;
            this.ccsGroupBoxV2Additional.Text = "__Additional";
            // 
            // ccsLabel1
            // 
            this.ccsLabel1.AutoSize = true;
            this.ccsLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabel1.Location = new System.Drawing.Point(370, 18);
            this.ccsLabel1.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabel1.Name = "ccsLabel1";
            this.ccsLabel1.Size = new System.Drawing.Size(15, 15);
            this.ccsLabel1.TabIndex = 2;
            this.ccsLabel1.Text = "m";
            // 
            // CcsNumericTextBoxHeigthRef
            // 
            this.CcsNumericTextBoxHeigthRef.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.CcsNumericTextBoxHeigthRef.Border.BackColor = System.Drawing.SystemColors.Window;
            this.CcsNumericTextBoxHeigthRef.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.CcsNumericTextBoxHeigthRef.Border.Class = "TextBoxBorder";
            this.CcsNumericTextBoxHeigthRef.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CcsNumericTextBoxHeigthRef.Location = new System.Drawing.Point(320, 16);
            this.CcsNumericTextBoxHeigthRef.Maximum = 0D;
            this.CcsNumericTextBoxHeigthRef.Minimum = 0D;
            this.CcsNumericTextBoxHeigthRef.MinimumSize = new System.Drawing.Size(0, 20);
            this.CcsNumericTextBoxHeigthRef.Multiple = 0D;
            this.CcsNumericTextBoxHeigthRef.Name = "CcsNumericTextBoxHeigthRef";
            this.CcsNumericTextBoxHeigthRef.Size = new System.Drawing.Size(44, 20);
            this.CcsNumericTextBoxHeigthRef.TabIndex = 1;
            this.CcsNumericTextBoxHeigthRef.Text = "50";
            this.CcsNumericTextBoxHeigthRef.WordWrap = false;
            this.CcsNumericTextBoxHeigthRef.Leave += new System.EventHandler(this.CcsNumericTextBoxHeigthRef_Leave);
            // 
            // ccsLabelHightAbove
            // 
            this.ccsLabelHightAbove.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelHightAbove.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelHightAbove.Location = new System.Drawing.Point(12, 18);
            this.ccsLabelHightAbove.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelHightAbove.Name = "ccsLabelHightAbove";
            this.ccsLabelHightAbove.Size = new System.Drawing.Size(302, 15);
            this.ccsLabelHightAbove.TabIndex = 0;
            this.ccsLabelHightAbove.Text = "__Height above the ground of the analysed element";
            // 
            // ccsGroupBoxTerrainCategories
            // 
            this.ccsGroupBoxTerrainCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategorySpV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategorySpIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategorySpIII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategorySpII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategorySpV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategorySpIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategorySpIII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategorySpII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategorySpI);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategorySpI);
            this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(7, 219);
            this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(400, 219);
            this.ccsGroupBoxTerrainCategories.TabIndex = 4;
            this.ccsGroupBoxTerrainCategories.TabStop = false;
            this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
            // 
            // ccsLabelTerraincategorySpV
            // 
            this.ccsLabelTerraincategorySpV.AutoSize = true;
            this.ccsLabelTerraincategorySpV.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategorySpV.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategorySpV.Location = new System.Drawing.Point(44, 162);
            this.ccsLabelTerraincategorySpV.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategorySpV.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategorySpV.Name = "ccsLabelTerraincategorySpV";
            this.ccsLabelTerraincategorySpV.Size = new System.Drawing.Size(310, 15);
            this.ccsLabelTerraincategorySpV.TabIndex = 44;
            this.ccsLabelTerraincategorySpV.Text = "__Centro de negocios de grandes ciudades, con profusión de ...";
            // 
            // ccsLabelTerraincategorySpIV
            // 
            this.ccsLabelTerraincategorySpIV.AutoSize = true;
            this.ccsLabelTerraincategorySpIV.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategorySpIV.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategorySpIV.Location = new System.Drawing.Point(44, 126);
            this.ccsLabelTerraincategorySpIV.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategorySpIV.Name = "ccsLabelTerraincategorySpIV";
            this.ccsLabelTerraincategorySpIV.Size = new System.Drawing.Size(226, 15);
            this.ccsLabelTerraincategorySpIV.TabIndex = 43;
            this.ccsLabelTerraincategorySpIV.Text = "__Zona urbana en general, industrial o forestal";
            // 
            // ccsLabelTerraincategorySpIII
            // 
            this.ccsLabelTerraincategorySpIII.AutoSize = true;
            this.ccsLabelTerraincategorySpIII.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategorySpIII.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategorySpIII.Location = new System.Drawing.Point(44, 89);
            this.ccsLabelTerraincategorySpIII.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategorySpIII.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategorySpIII.Name = "ccsLabelTerraincategorySpIII";
            this.ccsLabelTerraincategorySpIII.Size = new System.Drawing.Size(325, 26);
            this.ccsLabelTerraincategorySpIII.TabIndex = 42;
            this.ccsLabelTerraincategorySpIII.Text = "__Zona rural accidentada o llana con algunos obstáculos aislados, como";
            // 
            // ccsLabelTerraincategorySpII
            // 
            this.ccsLabelTerraincategorySpII.AutoSize = true;
            this.ccsLabelTerraincategorySpII.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategorySpII.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategorySpII.Location = new System.Drawing.Point(44, 54);
            this.ccsLabelTerraincategorySpII.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategorySpII.Name = "ccsLabelTerraincategorySpII";
            this.ccsLabelTerraincategorySpII.Size = new System.Drawing.Size(301, 15);
            this.ccsLabelTerraincategorySpII.TabIndex = 41;
            this.ccsLabelTerraincategorySpII.Text = "__Terreno rural llano sin obstáculos ni arbolado de importancia";
            // 
            // ccsRadioButtonTerrainCategorySpV
            // 
            this.ccsRadioButtonTerrainCategorySpV.AutoSize = true;
            this.ccsRadioButtonTerrainCategorySpV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategorySpV.Location = new System.Drawing.Point(12, 161);
            this.ccsRadioButtonTerrainCategorySpV.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategorySpV.Name = "ccsRadioButtonTerrainCategorySpV";
            this.ccsRadioButtonTerrainCategorySpV.Size = new System.Drawing.Size(32, 20);
            this.ccsRadioButtonTerrainCategorySpV.TabIndex = 40;
            this.ccsRadioButtonTerrainCategorySpV.Text = "V";
            this.ccsRadioButtonTerrainCategorySpV.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategorySpIV
            // 
            this.ccsRadioButtonTerrainCategorySpIV.AutoSize = true;
            this.ccsRadioButtonTerrainCategorySpIV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategorySpIV.Location = new System.Drawing.Point(12, 125);
            this.ccsRadioButtonTerrainCategorySpIV.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategorySpIV.Name = "ccsRadioButtonTerrainCategorySpIV";
            this.ccsRadioButtonTerrainCategorySpIV.Size = new System.Drawing.Size(35, 20);
            this.ccsRadioButtonTerrainCategorySpIV.TabIndex = 39;
            this.ccsRadioButtonTerrainCategorySpIV.Text = "IV";
            this.ccsRadioButtonTerrainCategorySpIV.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategorySpIII
            // 
            this.ccsRadioButtonTerrainCategorySpIII.AutoSize = true;
            this.ccsRadioButtonTerrainCategorySpIII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategorySpIII.Location = new System.Drawing.Point(12, 89);
            this.ccsRadioButtonTerrainCategorySpIII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategorySpIII.Name = "ccsRadioButtonTerrainCategorySpIII";
            this.ccsRadioButtonTerrainCategorySpIII.Size = new System.Drawing.Size(34, 20);
            this.ccsRadioButtonTerrainCategorySpIII.TabIndex = 38;
            this.ccsRadioButtonTerrainCategorySpIII.Text = "III";
            this.ccsRadioButtonTerrainCategorySpIII.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategorySpII
            // 
            this.ccsRadioButtonTerrainCategorySpII.AutoSize = true;
            this.ccsRadioButtonTerrainCategorySpII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategorySpII.Location = new System.Drawing.Point(12, 53);
            this.ccsRadioButtonTerrainCategorySpII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategorySpII.Name = "ccsRadioButtonTerrainCategorySpII";
            this.ccsRadioButtonTerrainCategorySpII.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategorySpII.TabIndex = 37;
            this.ccsRadioButtonTerrainCategorySpII.Text = "II";
            this.ccsRadioButtonTerrainCategorySpII.UseVisualStyleBackColor = false;
            // 
            // ccsLabelTerraincategorySpI
            // 
            this.ccsLabelTerraincategorySpI.AutoSize = true;
            this.ccsLabelTerraincategorySpI.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategorySpI.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategorySpI.Location = new System.Drawing.Point(44, 17);
            this.ccsLabelTerraincategorySpI.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategorySpI.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategorySpI.Name = "ccsLabelTerraincategorySpI";
            this.ccsLabelTerraincategorySpI.Size = new System.Drawing.Size(310, 26);
            this.ccsLabelTerraincategorySpI.TabIndex = 36;
            this.ccsLabelTerraincategorySpI.Text = "__Borde del mar o de un lago, con una superficie de agua en la dirección";
            // 
            // ccsRadioButtonTerrainCategorySpI
            // 
            this.ccsRadioButtonTerrainCategorySpI.AutoSize = true;
            this.ccsRadioButtonTerrainCategorySpI.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategorySpI.Checked = true;
            this.ccsRadioButtonTerrainCategorySpI.Location = new System.Drawing.Point(12, 17);
            this.ccsRadioButtonTerrainCategorySpI.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategorySpI.Name = "ccsRadioButtonTerrainCategorySpI";
            this.ccsRadioButtonTerrainCategorySpI.Size = new System.Drawing.Size(28, 20);
            this.ccsRadioButtonTerrainCategorySpI.TabIndex = 35;
            this.ccsRadioButtonTerrainCategorySpI.TabStop = true;
            this.ccsRadioButtonTerrainCategorySpI.Text = "I";
            this.ccsRadioButtonTerrainCategorySpI.UseVisualStyleBackColor = false;
            // 
            // ccsGroupBoxVWindZones
            // 
            this.ccsGroupBoxVWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneC);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneB);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneA);
            this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxFrance);
            this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(7, 3);
            this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(400, 210);
            this.ccsGroupBoxVWindZones.TabIndex = 3;
            this.ccsGroupBoxVWindZones.TabStop = false;
            this.ccsGroupBoxVWindZones.Text = "__Wind zones";
            // 
            // ccsButtonZoom
            // 
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
            this.ccsButtonZoom.Location = new System.Drawing.Point(377, 168);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 55;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsRadioButtonWindZoneC
            // 
            this.ccsRadioButtonWindZoneC.AutoSize = true;
            this.ccsRadioButtonWindZoneC.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZoneC.Location = new System.Drawing.Point(12, 66);
            this.ccsRadioButtonWindZoneC.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZoneC.Name = "ccsRadioButtonWindZoneC";
            this.ccsRadioButtonWindZoneC.Size = new System.Drawing.Size(100, 20);
            this.ccsRadioButtonWindZoneC.TabIndex = 52;
            this.ccsRadioButtonWindZoneC.Text = "__Wind Zone C";
            this.ccsRadioButtonWindZoneC.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZoneB
            // 
            this.ccsRadioButtonWindZoneB.AutoSize = true;
            this.ccsRadioButtonWindZoneB.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZoneB.Location = new System.Drawing.Point(12, 42);
            this.ccsRadioButtonWindZoneB.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZoneB.Name = "ccsRadioButtonWindZoneB";
            this.ccsRadioButtonWindZoneB.Size = new System.Drawing.Size(100, 20);
            this.ccsRadioButtonWindZoneB.TabIndex = 51;
            this.ccsRadioButtonWindZoneB.Text = "__Wind Zone B";
            this.ccsRadioButtonWindZoneB.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZoneA
            // 
            this.ccsRadioButtonWindZoneA.AutoSize = true;
            this.ccsRadioButtonWindZoneA.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZoneA.Checked = true;
            this.ccsRadioButtonWindZoneA.Location = new System.Drawing.Point(12, 18);
            this.ccsRadioButtonWindZoneA.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZoneA.Name = "ccsRadioButtonWindZoneA";
            this.ccsRadioButtonWindZoneA.Size = new System.Drawing.Size(100, 20);
            this.ccsRadioButtonWindZoneA.TabIndex = 50;
            this.ccsRadioButtonWindZoneA.TabStop = true;
            this.ccsRadioButtonWindZoneA.Text = "__Wind Zone A";
            this.ccsRadioButtonWindZoneA.UseVisualStyleBackColor = false;
            // 
            // pictureBoxFrance
            // 
            this.pictureBoxFrance.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxFrance.BackgroundImage")));
            this.pictureBoxFrance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxFrance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFrance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxFrance.Location = new System.Drawing.Point(210, 11);
            this.pictureBoxFrance.Name = "pictureBoxFrance";
            this.pictureBoxFrance.Size = new System.Drawing.Size(187, 152);
            this.pictureBoxFrance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFrance.TabIndex = 35;
            this.pictureBoxFrance.TabStop = false;
            this.pictureBoxFrance.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // Dlg_WU_SpainPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WU_SpainPropertiesView";
            this.Size = new System.Drawing.Size(410, 500);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxV2Additional.ResumeLayout(false);
            this.ccsGroupBoxV2Additional.PerformLayout();
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrance)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		
		/// <summary>
		/// Both the zoom button and the map picture use this handler. Because the dialog is modal,
		/// onRegionClick runs while it is open, and each click creates a new map form and
		/// subscribes to it.
		/// </summary>
		private void ccsButtonZoom_Click(object sender, EventArgs e)
		{
			String s1 = "_Map";
			String s2 = "_Close";
			
			s2 = m_translator.GetTranslation("ccsButtonClose", s2);
			s1 = m_translator.GetTranslation("comboItemSpain", s1);
			
			Dlg_WF_SpainMap form = new Dlg_WF_SpainMap(s1, s2);
			form.RegionClick +=   new MapControlEventHandler(onRegionClick);
			form.ShowDialog();
		}

        /// <summary>
        /// Validation runs first, and the height notification is raised even when an error message
        /// was shown.
        /// </summary>
        private void CcsNumericTextBoxHeigthRef_Leave(object sender, EventArgs e)
        {
            ValidateTextBoxForNumeric(sender);
            raise_PropertyChanged(this, new CountryControlEventArgs(CountryControlEventArgs.EnumIdAction.E_HEIGHT, 1));
        }

        /// <summary>
        /// The two checks are independent, and neither changes the value; on failure, focus simply
        /// goes back to the box. For example, -5 shows only the greater-than-zero message, 12000
        /// shows "...less than 10000", and 0 and 10000 pass both checks.
        /// </summary>
        private void ValidateTextBoxForNumeric(object sender)
        {
            CcsNumericTextBox sender_cast = (CcsNumericTextBox)sender;
            if (sender_cast.GetNumericValue() < 0)
            {
                MessageBox.Show(m_value_should_be_greather_than_zero_msg, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                sender_cast.Focus();
            }
            if (sender_cast.GetNumericValue() > 10000)
            {
                MessageBox.Show(m_value_should_be_less_than + "10000", m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                sender_cast.Focus();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes the base disposal run even if disposing the components
            // throws.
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
                base.Dispose(false);
        }
	}
}
