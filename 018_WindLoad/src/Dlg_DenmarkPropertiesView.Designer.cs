using System;
using System.Windows.Forms;
using MelneRen;

namespace WindLoad
{
	internal class Dlg_DenmarkPropertiesView : HN_IView
	{
		protected string m_variable_error_msg;

		protected string m_is_not_variable_msg;

		public Dlg_DenmarkPropertiesView()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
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
			this.m_translator = translator;
			this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
			this.ccsRadioButtonWindZoneDenA.Text = translator.GetTranslation("ccsRadioButtonWindZoneDenA", this.ccsRadioButtonWindZoneDenA.Text);
			this.ccsRadioButtonWindZoneDenB.Text = translator.GetTranslation("ccsRadioButtonWindZoneDenB", this.ccsRadioButtonWindZoneDenB.Text);
			this.ccsRadioButtonWindZoneDenC.Text = translator.GetTranslation("ccsRadioButtonWindZoneDenC", this.ccsRadioButtonWindZoneDenC.Text);
			this.ccsRadioButtonWindZoneDenD.Text = translator.GetTranslation("ccsRadioButtonWindZoneDenD", this.ccsRadioButtonWindZoneDenD.Text);
			this.ccsLabelTerraincategoryDenI.Text = translator.GetTranslation("ccsLabelTerraincategoryDenI", this.ccsLabelTerraincategoryDenI.Text);
			this.ccsLabelTerraincategoryDenII.Text = translator.GetTranslation("ccsLabelTerraincategoryDenII", this.ccsLabelTerraincategoryDenII.Text);
			this.ccsLabelTerraincategoryDenIII.Text = translator.GetTranslation("ccsLabelTerraincategoryDenIII", this.ccsLabelTerraincategoryDenIII.Text);
			this.ccsLabelTerraincategoryDenIV.Text = translator.GetTranslation("ccsLabelTerraincategoryDenIV", this.ccsLabelTerraincategoryDenIV.Text);
			this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", this.ccsGroupBoxTerrainCategories.Text);
			this.ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", this.ccsGroupBoxVWindZones.Text);
			this.m_is_not_variable_msg = translator.GetTranslation("IsNotAVariableBNameMsg", this.m_is_not_variable_msg);
			this.m_variable_error_msg = translator.GetTranslation("VariableErrorMsg", this.m_variable_error_msg);
			this.m_value_should_be_greather_than_zero_msg = translator.GetTranslation("ValueShouleBeGreatherThanZeroMsg", this.m_value_should_be_greather_than_zero_msg);
			this.m_value_should_be_less_than = translator.GetTranslation("ValueShouleBeLessThanMsg", this.m_value_should_be_less_than);
		}

		protected override void GetNormHandle(ref object[] items, ref EventHandler handle)
		{
			items = new object[]
			{
				new DevComponents.Editors.ComboItem
				{
					Text = "DS/EN 1991-1"
				}
			};
			handle = NormChanged;
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			switch (me.id)
			{
			case 1:
				this.ccsRadioButtonWindZoneDenA.Checked = true;
				break;
			case 2:
				this.ccsRadioButtonWindZoneDenB.Checked = true;
				break;
			case 3:
				this.ccsRadioButtonWindZoneDenC.Checked = true;
				break;
			case 4:
				this.ccsRadioButtonWindZoneDenD.Checked = true;
				break;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_DenmarkPropertiesView));
			this.ccsPanelV2Background = new System.Windows.Forms.Panel();
			this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
			this.ccsLabelTerraincategoryDenIV = new System.Windows.Forms.Label();
			this.ccsLabelTerraincategoryDenIII = new System.Windows.Forms.Label();
			this.ccsLabelTerraincategoryDenII = new System.Windows.Forms.Label();
			this.ccsRadioButtonTerrainCategoryDenIV = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrainCategoryDenIII = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonTerrainCategoryDenII = new System.Windows.Forms.RadioButton();
			this.ccsLabelTerraincategoryDenI = new System.Windows.Forms.Label();
			this.ccsRadioButtonTerrainCategoryDenI = new System.Windows.Forms.RadioButton();
			this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
			this.ccsButtonZoom = new System.Windows.Forms.Button();
			this.ccsRadioButtonWindZoneDenD = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZoneDenC = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZoneDenB = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZoneDenA = new System.Windows.Forms.RadioButton();
			this.pictureBoxDenmark = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ccsPanelV2Background.SuspendLayout();
			this.ccsGroupBoxTerrainCategories.SuspendLayout();
			this.ccsGroupBoxVWindZones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxDenmark).BeginInit();
			base.SuspendLayout();
			this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZones);
			this.ccsPanelV2Background.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelV2Background.Name = "ccsPanelV2Background";
			this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 520);
			this.ccsPanelV2Background.TabIndex = 0;
			this.ccsGroupBoxTerrainCategories.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryDenIV);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryDenIII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryDenII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryDenIV);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryDenIII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryDenII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryDenI);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryDenI);
			this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(7, 219);
			this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
			this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(417, 279);
			this.ccsGroupBoxTerrainCategories.TabIndex = 4;
			this.ccsGroupBoxTerrainCategories.TabStop = false;
			this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
			this.ccsLabelTerraincategoryDenIV.AutoSize = true;
			this.ccsLabelTerraincategoryDenIV.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryDenIV.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryDenIV.Location = new System.Drawing.Point(42, 137);
			this.ccsLabelTerraincategoryDenIV.MaximumSize = new System.Drawing.Size(350, 0);
			this.ccsLabelTerraincategoryDenIV.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelTerraincategoryDenIV.Name = "ccsLabelTerraincategoryDenIV";
			this.ccsLabelTerraincategoryDenIV.Size = new System.Drawing.Size(314, 15);
			this.ccsLabelTerraincategoryDenIV.TabIndex = 43;
			this.ccsLabelTerraincategoryDenIV.Text = "__City's and buildings nearby and buildings bigger than 15. meter ";
			this.ccsLabelTerraincategoryDenIII.AutoSize = true;
			this.ccsLabelTerraincategoryDenIII.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryDenIII.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryDenIII.Location = new System.Drawing.Point(42, 101);
			this.ccsLabelTerraincategoryDenIII.MaximumSize = new System.Drawing.Size(350, 0);
			this.ccsLabelTerraincategoryDenIII.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelTerraincategoryDenIII.Name = "ccsLabelTerraincategoryDenIII";
			this.ccsLabelTerraincategoryDenIII.Size = new System.Drawing.Size(179, 15);
			this.ccsLabelTerraincategoryDenIII.TabIndex = 42;
			this.ccsLabelTerraincategoryDenIII.Text = "__Industry areas and small buildings ";
			this.ccsLabelTerraincategoryDenII.AutoSize = true;
			this.ccsLabelTerraincategoryDenII.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryDenII.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryDenII.Location = new System.Drawing.Point(42, 65);
			this.ccsLabelTerraincategoryDenII.MaximumSize = new System.Drawing.Size(350, 0);
			this.ccsLabelTerraincategoryDenII.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelTerraincategoryDenII.Name = "ccsLabelTerraincategoryDenII";
			this.ccsLabelTerraincategoryDenII.Size = new System.Drawing.Size(333, 26);
			this.ccsLabelTerraincategoryDenII.TabIndex = 41;
			this.ccsLabelTerraincategoryDenII.Text = "__Ackerland mit Hecken, verstreuten kleinen Bauernhöfen, Häusern und Bäumen";
			this.ccsRadioButtonTerrainCategoryDenIV.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryDenIV.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryDenIV.Location = new System.Drawing.Point(10, 131);
			this.ccsRadioButtonTerrainCategoryDenIV.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryDenIV.Name = "ccsRadioButtonTerrainCategoryDenIV";
			this.ccsRadioButtonTerrainCategoryDenIV.Size = new System.Drawing.Size(35, 20);
			this.ccsRadioButtonTerrainCategoryDenIV.TabIndex = 39;
			this.ccsRadioButtonTerrainCategoryDenIV.Text = "IV";
			this.ccsRadioButtonTerrainCategoryDenIV.UseVisualStyleBackColor = false;
			this.ccsRadioButtonTerrainCategoryDenIII.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryDenIII.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryDenIII.Location = new System.Drawing.Point(10, 95);
			this.ccsRadioButtonTerrainCategoryDenIII.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryDenIII.Name = "ccsRadioButtonTerrainCategoryDenIII";
			this.ccsRadioButtonTerrainCategoryDenIII.Size = new System.Drawing.Size(34, 20);
			this.ccsRadioButtonTerrainCategoryDenIII.TabIndex = 38;
			this.ccsRadioButtonTerrainCategoryDenIII.Text = "III";
			this.ccsRadioButtonTerrainCategoryDenIII.UseVisualStyleBackColor = false;
			this.ccsRadioButtonTerrainCategoryDenII.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryDenII.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryDenII.Location = new System.Drawing.Point(10, 59);
			this.ccsRadioButtonTerrainCategoryDenII.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryDenII.Name = "ccsRadioButtonTerrainCategoryDenII";
			this.ccsRadioButtonTerrainCategoryDenII.Size = new System.Drawing.Size(31, 20);
			this.ccsRadioButtonTerrainCategoryDenII.TabIndex = 37;
			this.ccsRadioButtonTerrainCategoryDenII.Text = "II";
			this.ccsRadioButtonTerrainCategoryDenII.UseVisualStyleBackColor = false;
			this.ccsLabelTerraincategoryDenI.AutoSize = true;
			this.ccsLabelTerraincategoryDenI.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryDenI.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryDenI.Location = new System.Drawing.Point(42, 28);
			this.ccsLabelTerraincategoryDenI.MaximumSize = new System.Drawing.Size(350, 0);
			this.ccsLabelTerraincategoryDenI.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelTerraincategoryDenI.Name = "ccsLabelTerraincategoryDenI";
			this.ccsLabelTerraincategoryDenI.Size = new System.Drawing.Size(292, 15);
			this.ccsLabelTerraincategoryDenI.TabIndex = 36;
			this.ccsLabelTerraincategoryDenI.Text = "__Land near by sea, lakes and fjords and min 5 km from this ";
			this.ccsRadioButtonTerrainCategoryDenI.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryDenI.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryDenI.Checked = true;
			this.ccsRadioButtonTerrainCategoryDenI.Location = new System.Drawing.Point(10, 23);
			this.ccsRadioButtonTerrainCategoryDenI.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryDenI.Name = "ccsRadioButtonTerrainCategoryDenI";
			this.ccsRadioButtonTerrainCategoryDenI.Size = new System.Drawing.Size(28, 20);
			this.ccsRadioButtonTerrainCategoryDenI.TabIndex = 35;
			this.ccsRadioButtonTerrainCategoryDenI.TabStop = true;
			this.ccsRadioButtonTerrainCategoryDenI.Text = "I";
			this.ccsRadioButtonTerrainCategoryDenI.UseVisualStyleBackColor = false;
			this.ccsGroupBoxVWindZones.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneDenD);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneDenC);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneDenB);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneDenA);
			this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxDenmark);
			this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(7, 3);
			this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
			this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(417, 210);
			this.ccsGroupBoxVWindZones.TabIndex = 3;
			this.ccsGroupBoxVWindZones.TabStop = false;
			this.ccsGroupBoxVWindZones.Text = "__Wind zones";
			this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonZoom.Image = (System.Drawing.Image)componentResourceManager.GetObject("ccsButtonZoom.Image");
			this.ccsButtonZoom.Location = new System.Drawing.Point(374, 167);
			this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonZoom.Name = "ccsButtonZoom";
			this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
			this.ccsButtonZoom.TabIndex = 57;
			this.ccsButtonZoom.Text = " ";
			this.ccsButtonZoom.UseVisualStyleBackColor = false;
			this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
			this.ccsRadioButtonWindZoneDenD.AutoSize = true;
			this.ccsRadioButtonWindZoneDenD.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZoneDenD.Location = new System.Drawing.Point(11, 119);
			this.ccsRadioButtonWindZoneDenD.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZoneDenD.Name = "ccsRadioButtonWindZoneDenD";
			this.ccsRadioButtonWindZoneDenD.Size = new System.Drawing.Size(103, 20);
			this.ccsRadioButtonWindZoneDenD.TabIndex = 56;
			this.ccsRadioButtonWindZoneDenD.Text = "__Wind Zone IV";
			this.ccsRadioButtonWindZoneDenD.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZoneDenC.AutoSize = true;
			this.ccsRadioButtonWindZoneDenC.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZoneDenC.Location = new System.Drawing.Point(11, 87);
			this.ccsRadioButtonWindZoneDenC.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZoneDenC.Name = "ccsRadioButtonWindZoneDenC";
			this.ccsRadioButtonWindZoneDenC.Size = new System.Drawing.Size(102, 20);
			this.ccsRadioButtonWindZoneDenC.TabIndex = 52;
			this.ccsRadioButtonWindZoneDenC.Text = "__Wind Zone III";
			this.ccsRadioButtonWindZoneDenC.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZoneDenB.AutoSize = true;
			this.ccsRadioButtonWindZoneDenB.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZoneDenB.Location = new System.Drawing.Point(11, 55);
			this.ccsRadioButtonWindZoneDenB.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZoneDenB.Name = "ccsRadioButtonWindZoneDenB";
			this.ccsRadioButtonWindZoneDenB.Size = new System.Drawing.Size(99, 20);
			this.ccsRadioButtonWindZoneDenB.TabIndex = 51;
			this.ccsRadioButtonWindZoneDenB.Text = "__Wind Zone II";
			this.ccsRadioButtonWindZoneDenB.UseVisualStyleBackColor = false;
			this.ccsRadioButtonWindZoneDenA.AutoSize = true;
			this.ccsRadioButtonWindZoneDenA.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonWindZoneDenA.Checked = true;
			this.ccsRadioButtonWindZoneDenA.Location = new System.Drawing.Point(11, 23);
			this.ccsRadioButtonWindZoneDenA.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonWindZoneDenA.Name = "ccsRadioButtonWindZoneDenA";
			this.ccsRadioButtonWindZoneDenA.Size = new System.Drawing.Size(96, 20);
			this.ccsRadioButtonWindZoneDenA.TabIndex = 50;
			this.ccsRadioButtonWindZoneDenA.TabStop = true;
			this.ccsRadioButtonWindZoneDenA.Text = "__Wind Zone I";
			this.ccsRadioButtonWindZoneDenA.UseVisualStyleBackColor = false;
			this.pictureBoxDenmark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxDenmark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxDenmark.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxDenmark.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBoxDenmark.Image");
			this.pictureBoxDenmark.Location = new System.Drawing.Point(259, 23);
			this.pictureBoxDenmark.Name = "pictureBoxDenmark";
			this.pictureBoxDenmark.Size = new System.Drawing.Size(135, 138);
			this.pictureBoxDenmark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxDenmark.TabIndex = 35;
			this.pictureBoxDenmark.TabStop = false;
			this.pictureBoxDenmark.Click += new System.EventHandler(this.ccsButtonZoom_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.Controls.Add(this.ccsPanelV2Background);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			base.Name = "Dlg_DenmarkPropertiesView";
			base.Size = new System.Drawing.Size(427, 520);
			this.ccsPanelV2Background.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.PerformLayout();
			this.ccsGroupBoxVWindZones.ResumeLayout(false);
			this.ccsGroupBoxVWindZones.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxDenmark).EndInit();
			base.ResumeLayout(false);
		}

		private void ccsButtonZoom_Click(object sender, EventArgs e)
		{
			string titleText = "_Map";
			string buttonText = "_Close";
			buttonText = this.m_translator.GetTranslation("ccsButtonClose", buttonText);
			titleText = this.m_translator.GetTranslation("comboItemDenmark", titleText);
			Dlg_WF_DenmarkMap dlg_WF_DenmarkMap = new Dlg_WF_DenmarkMap(titleText, buttonText);
			dlg_WF_DenmarkMap.RegionClick += this.onRegionClick;
			dlg_WF_DenmarkMap.ShowDialog();
		}

		private void CcsNumericTextBoxHeigthRef_Leave(object sender, EventArgs e)
		{
			this.ValidateTextBoxForNumeric(sender);
		}

		private void NormChanged(object sender, EventArgs e)
		{
		}

		private void ValidateTextBoxForNumeric(object sender)
		{
			CcsNumericTextBox ccsNumericTextBox = (CcsNumericTextBox)sender;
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
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		protected string m_value_should_be_greather_than_zero_msg;

		private RadioButton ccsRadioButtonWindZoneDenD;

		private Button ccsButtonZoom;

		private ToolTip toolTip1;

		private Panel ccsPanelV2Background;

		private GroupBox ccsGroupBoxTerrainCategories;

		private Label ccsLabelTerraincategoryDenIV;

		private Label ccsLabelTerraincategoryDenIII;

		private Label ccsLabelTerraincategoryDenII;

		private RadioButton ccsRadioButtonTerrainCategoryDenIV;

		private RadioButton ccsRadioButtonTerrainCategoryDenIII;

		private RadioButton ccsRadioButtonTerrainCategoryDenII;

		private Label ccsLabelTerraincategoryDenI;

		private RadioButton ccsRadioButtonTerrainCategoryDenI;

		private GroupBox ccsGroupBoxVWindZones;

		private PictureBox pictureBoxDenmark;

		private RadioButton ccsRadioButtonWindZoneDenC;

		private RadioButton ccsRadioButtonWindZoneDenB;

		private RadioButton ccsRadioButtonWindZoneDenA;

		private string m_value_should_be_less_than;

		private System.ComponentModel.IContainer components;
	}
}
