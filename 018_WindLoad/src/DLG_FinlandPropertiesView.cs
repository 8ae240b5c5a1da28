/*
 * A WinForms view with a wind zone drop-down (values 21 to 29) and a group of terrain category
 * radio buttons, where category 0 starts checked. The constructor builds and lays out the
 * controls. MakeTranslation replaces the designer captions with translated ones. The Load handler
 * makes sure a wind zone is selected. GetNormHandle hands the base view a single norm entry and a
 * change handler. Dispose releases the component container before the base control.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MelneRen;
using WizardTools;
using WizardTools.Comp;

namespace WindLoad
{

	internal class DLG_FinlandPropertiesView : HN_IView
	{
		private Panel ccsPanelV2Background;
		private GroupBox ccsGroupBoxTerrainCategories;
		private Label ccsLabelTerraincategoryIV;
		private Label ccsLabelTerraincategoryII;
		private RadioButton ccsRadioButtonTerrainCategoryIV;
		private RadioButton ccsRadioButtonTerrainCategoryIIIa;
		private RadioButton ccsRadioButtonTerrainCategoryII;
		private Label ccsLabelTerraincategory0;
		private RadioButton ccsRadioButtonTerrainCategoryO;
		private GroupBox ccsGroupBoxVWindZones;
		private Label ccsLabelRegion;
		private CcsComboBox ccsComboBoxRegion;
		private DevComponents.Editors.ComboItem comboItemRegion0;
		private DevComponents.Editors.ComboItem comboItemRegion1;
		private DevComponents.Editors.ComboItem comboItemRegion2;
		private DevComponents.Editors.ComboItem comboItemRegion3;
		private DevComponents.Editors.ComboItem comboItemRegion4;
		private Label ccsLabel1;
		private Label ccsLabelTerraincategoryIIIa;
		private DevComponents.Editors.ComboItem comboItemRegion5;
		private DevComponents.Editors.ComboItem comboItemRegion6;
		private DevComponents.Editors.ComboItem comboItemRegion7;
		private DevComponents.Editors.ComboItem comboItemRegion8;
		private Label ccsLabelTerraincategoryI;
		private RadioButton ccsRadioButtonTerrainCategoryI;
		private ToolTip toolTip1;
		private Label lVbBasicVelocity;
		private IContainer components;

		public DLG_FinlandPropertiesView()
		{
			// If InitializeComponent throws part way, base.Dispose(true) releases the half-built
			// control before the exception is rethrown.
			try
			{
				InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public override void MakeTranslation(HN_Translator translator)
		{
			// The translator is kept in the inherited m_translator field. Each lookup passes the
			// control's current designer text as the second argument.
			m_translator = translator;
			this.lVbBasicVelocity.Text = translator.GetTranslation("lVbBasicVelocity", this.lVbBasicVelocity.Text);
			this.ccsLabelRegion.Text = translator.GetTranslation("ccsLabelRegionFinland", this.ccsLabelRegion.Text);
			this.ccsLabel1.Text = translator.GetTranslation("ccsLabelMsFinland", this.ccsLabel1.Text);
			this.ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZonesFinland", this.ccsGroupBoxVWindZones.Text);
			this.ccsLabelTerraincategory0.Text = translator.GetTranslation("ccsLabelTerraincategory0Finland", this.ccsLabelTerraincategory0.Text);
			this.ccsLabelTerraincategoryI.Text = translator.GetTranslation("ccsLabelTerraincategoryIFinland", this.ccsLabelTerraincategoryI.Text);
			this.ccsLabelTerraincategoryII.Text = translator.GetTranslation("ccsLabelTerraincategoryIIFinland", this.ccsLabelTerraincategoryII.Text);
			this.ccsLabelTerraincategoryIIIa.Text = translator.GetTranslation("ccsLabelTerraincategoryIIIaFinland", this.ccsLabelTerraincategoryIIIa.Text);
			this.ccsLabelTerraincategoryIV.Text = translator.GetTranslation("ccsLabelTerraincategoryIVFinland", this.ccsLabelTerraincategoryIV.Text);
			this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategoriesFinland", this.ccsGroupBoxTerrainCategories.Text);

			// KeepAlive keeps this instance reachable until the method ends; the other methods
			// here end the same way.
			GC.KeepAlive(this);
		}
        protected override void GetNormHandle(ref object[] items, ref EventHandler handle)
        {
            // Both results are returned through the ref parameters: a one-entry item array and
            // NormChanged as the handler.
            items = new object[] {
                                     new DevComponents.Editors.ComboItem { Text = "SFS-EN 1991-1" },
                                 };
            handle = this.NormChanged;
        }

        private void DisposeComponents()
		{
			// Copying the field to a local means the null check and the Dispose call act on the
			// same reference.
			var components = this.components;
			if (components != null)
			{
				components.Dispose();
			}

			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			components = new Container();
			toolTip1 = new ToolTip(components);
			ccsPanelV2Background = new Panel();
			ccsGroupBoxTerrainCategories = new GroupBox();
			ccsLabelTerraincategoryI = new Label();
			ccsRadioButtonTerrainCategoryI = new RadioButton();
			ccsLabelTerraincategoryIIIa = new Label();
			ccsLabelTerraincategoryIV = new Label();
			ccsLabelTerraincategoryII = new Label();
			ccsRadioButtonTerrainCategoryIV = new RadioButton();
			ccsRadioButtonTerrainCategoryIIIa = new RadioButton();
			ccsRadioButtonTerrainCategoryII = new RadioButton();
			ccsLabelTerraincategory0 = new Label();
			ccsRadioButtonTerrainCategoryO = new RadioButton();
			ccsGroupBoxVWindZones = new GroupBox();
			ccsLabel1 = new Label();
			ccsLabelRegion = new Label();
			ccsComboBoxRegion = new CcsComboBox();
			comboItemRegion0 = new DevComponents.Editors.ComboItem();
			comboItemRegion1 = new DevComponents.Editors.ComboItem();
			comboItemRegion2 = new DevComponents.Editors.ComboItem();
			comboItemRegion3 = new DevComponents.Editors.ComboItem();
			comboItemRegion4 = new DevComponents.Editors.ComboItem();
			comboItemRegion5 = new DevComponents.Editors.ComboItem();
			comboItemRegion6 = new DevComponents.Editors.ComboItem();
			comboItemRegion7 = new DevComponents.Editors.ComboItem();
			comboItemRegion8 = new DevComponents.Editors.ComboItem();
			lVbBasicVelocity = new Label();
			ccsPanelV2Background.SuspendLayout();
			ccsGroupBoxTerrainCategories.SuspendLayout();
			ccsGroupBoxVWindZones.SuspendLayout();
			SuspendLayout();
			// 
			// ccsPanelV2Background
			// 
			ccsPanelV2Background.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			ccsPanelV2Background.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
			ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZones);
			ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
			ccsPanelV2Background.Name = "ccsPanelV2Background";
			ccsPanelV2Background.Size = new System.Drawing.Size(427, 352);
			ccsPanelV2Background.TabIndex = 0;

			// 
			// ccsGroupBoxTerrainCategories
			// 
			ccsGroupBoxTerrainCategories.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
						| System.Windows.Forms.AnchorStyles.Right)));
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryI);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryI);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIIIa);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIV);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryII);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIIIa);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategory0);
			ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryO);
			ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 81);
			ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
			ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 265);
			ccsGroupBoxTerrainCategories.TabIndex = 6;
			ccsGroupBoxTerrainCategories.TabStop = false;
			ccsGroupBoxTerrainCategories.Text = "__Terrengruhetskategori";
			// 
			// ccsLabelTerraincategoryI
			// 
			this.ccsLabelTerraincategoryI.AutoSize = true;
			this.ccsLabelTerraincategoryI.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryI.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryI.Location = new System.Drawing.Point(54, 71);
			this.ccsLabelTerraincategoryI.MaximumSize = new System.Drawing.Size(350, 100);
			this.ccsLabelTerraincategoryI.MinimumSize = new System.Drawing.Size(0, 30);
			this.ccsLabelTerraincategoryI.Name = "ccsLabelTerraincategoryI";
			this.ccsLabelTerraincategoryI.Size = new System.Drawing.Size(325, 30);
			this.ccsLabelTerraincategoryI.TabIndex = 47;
			this.ccsLabelTerraincategoryI.Text = "__Kystnær, opprørt sjø. Åpne vidder og stransdsoner uten trær eller busker";
			// 
			// ccsRadioButtonTerrainCategoryI
			// 
			this.ccsRadioButtonTerrainCategoryI.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryI.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(15, 65);
			this.ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
			this.ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
			this.ccsRadioButtonTerrainCategoryI.TabIndex = 46;
			this.ccsRadioButtonTerrainCategoryI.Text = "I";
			this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
			// 
			// ccsLabelTerraincategoryIIIa
			// 
			this.ccsLabelTerraincategoryIIIa.AutoSize = true;
			this.ccsLabelTerraincategoryIIIa.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryIIIa.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryIIIa.Location = new System.Drawing.Point(54, 165);
			this.ccsLabelTerraincategoryIIIa.MaximumSize = new System.Drawing.Size(350, 100);
			this.ccsLabelTerraincategoryIIIa.MinimumSize = new System.Drawing.Size(0, 30);
			this.ccsLabelTerraincategoryIIIa.Name = "ccsLabelTerraincategoryIIIa";
			this.ccsLabelTerraincategoryIIIa.Size = new System.Drawing.Size(300, 30);
			this.ccsLabelTerraincategoryIIIa.TabIndex = 45;
			this.ccsLabelTerraincategoryIIIa.Text = "__Sammenhegende smahusbebyggeise, industriomdader eller skogsomrader";
			// 
			// ccsLabelTerraincategoryIV
			// 
			this.ccsLabelTerraincategoryIV.AutoSize = true;
			this.ccsLabelTerraincategoryIV.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryIV.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryIV.Location = new System.Drawing.Point(54, 212);
			this.ccsLabelTerraincategoryIV.MaximumSize = new System.Drawing.Size(350, 0);
			this.ccsLabelTerraincategoryIV.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelTerraincategoryIV.Name = "ccsLabelTerraincategoryIV";
			this.ccsLabelTerraincategoryIV.Size = new System.Drawing.Size(308, 39);
			this.ccsLabelTerraincategoryIV.TabIndex = 44;
			this.ccsLabelTerraincategoryIV.Text = "__Byområde der minst 15% av arealet av arealet er dekket med bygninger og deres g" +
    "jennomsnittige hoyde overskrider 10m. Barskogområder";
			// 
			// ccsLabelTerraincategoryII
			// 
			this.ccsLabelTerraincategoryII.AutoSize = true;
			this.ccsLabelTerraincategoryII.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategoryII.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategoryII.Location = new System.Drawing.Point(54, 118);
			this.ccsLabelTerraincategoryII.MaximumSize = new System.Drawing.Size(350, 100);
			this.ccsLabelTerraincategoryII.MinimumSize = new System.Drawing.Size(0, 30);
			this.ccsLabelTerraincategoryII.Name = "ccsLabelTerraincategoryII";
			this.ccsLabelTerraincategoryII.Size = new System.Drawing.Size(321, 30);
			this.ccsLabelTerraincategoryII.TabIndex = 41;
			this.ccsLabelTerraincategoryII.Text = "__Landbruksområde, område med spredte små bygninger eller trær";
			// 
			// ccsRadioButtonTerrainCategoryIV
			// 
			this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(15, 206);
			this.ccsRadioButtonTerrainCategoryIV.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
			this.ccsRadioButtonTerrainCategoryIV.Size = new System.Drawing.Size(35, 20);
			this.ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
			this.ccsRadioButtonTerrainCategoryIV.Text = "IV";
			this.ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrainCategoryIIIa
			// 
			this.ccsRadioButtonTerrainCategoryIIIa.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryIIIa.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryIIIa.Location = new System.Drawing.Point(15, 159);
			this.ccsRadioButtonTerrainCategoryIIIa.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryIIIa.Name = "ccsRadioButtonTerrainCategoryIIIa";
			this.ccsRadioButtonTerrainCategoryIIIa.Size = new System.Drawing.Size(34, 20);
			this.ccsRadioButtonTerrainCategoryIIIa.TabIndex = 38;
			this.ccsRadioButtonTerrainCategoryIIIa.Text = "III";
			this.ccsRadioButtonTerrainCategoryIIIa.UseVisualStyleBackColor = false;
			// 
			// ccsRadioButtonTerrainCategoryII
			// 
			this.ccsRadioButtonTerrainCategoryII.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryII.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(15, 112);
			this.ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
			this.ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
			this.ccsRadioButtonTerrainCategoryII.TabIndex = 37;
			this.ccsRadioButtonTerrainCategoryII.Text = "II";
			this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
			// 
			// ccsLabelTerraincategory0
			// 
			this.ccsLabelTerraincategory0.AutoSize = true;
			this.ccsLabelTerraincategory0.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelTerraincategory0.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelTerraincategory0.Location = new System.Drawing.Point(54, 29);
			this.ccsLabelTerraincategory0.MaximumSize = new System.Drawing.Size(350, 0);
			this.ccsLabelTerraincategory0.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelTerraincategory0.Name = "ccsLabelTerraincategory0";
			this.ccsLabelTerraincategory0.Size = new System.Drawing.Size(104, 15);
			this.ccsLabelTerraincategory0.TabIndex = 36;
			this.ccsLabelTerraincategory0.Text = "__Apent opprørt hav";
			// 
			// ccsRadioButtonTerrainCategoryO
			// 
			this.ccsRadioButtonTerrainCategoryO.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryO.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryO.Checked = true;
			this.ccsRadioButtonTerrainCategoryO.Location = new System.Drawing.Point(15, 23);
			this.ccsRadioButtonTerrainCategoryO.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryO.Name = "ccsRadioButtonTerrainCategoryO";
			this.ccsRadioButtonTerrainCategoryO.Size = new System.Drawing.Size(31, 20);
			this.ccsRadioButtonTerrainCategoryO.TabIndex = 35;
			this.ccsRadioButtonTerrainCategoryO.TabStop = true;
			this.ccsRadioButtonTerrainCategoryO.Text = "0";
			this.ccsRadioButtonTerrainCategoryO.UseVisualStyleBackColor = false;
			// 
			// ccsGroupBoxVWindZones
			// 
			ccsGroupBoxVWindZones.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
						| System.Windows.Forms.AnchorStyles.Right)));
			ccsGroupBoxVWindZones.Controls.Add(this.lVbBasicVelocity);
			ccsGroupBoxVWindZones.Controls.Add(this.ccsLabel1);
			ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelRegion);
			ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxRegion);
			ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
			ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
			ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 70);
			ccsGroupBoxVWindZones.TabIndex = 5;
			ccsGroupBoxVWindZones.TabStop = false;
			ccsGroupBoxVWindZones.Text = "__Wind zones";
			// 
			// ccsLabel1
			// 
			this.ccsLabel1.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabel1.Location = new System.Drawing.Point(208, 41);
			this.ccsLabel1.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabel1.Name = "ccsLabel1";
			this.ccsLabel1.Size = new System.Drawing.Size(25, 15);
			this.ccsLabel1.TabIndex = 49;
			this.ccsLabel1.Text = "__m/s";
			// 
			// ccsLabelRegion
			// 
			this.ccsLabelRegion.BackColor = System.Drawing.SystemColors.Window;
			this.ccsLabelRegion.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsLabelRegion.Location = new System.Drawing.Point(12, 41);
			this.ccsLabelRegion.MinimumSize = new System.Drawing.Size(0, 15);
			this.ccsLabelRegion.Name = "ccsLabelRegion";
			this.ccsLabelRegion.Size = new System.Drawing.Size(69, 15);
			this.ccsLabelRegion.TabIndex = 41;
			this.ccsLabelRegion.Text = "__Value:";
			// 
			// ccsComboBoxRegion
			// 
			this.ccsComboBoxRegion.AutoSizeDropDown = true;
			this.ccsComboBoxRegion.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.ccsComboBoxRegion.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsComboBoxRegion.DisplayMember = "Text";
			this.ccsComboBoxRegion.DrawMode = DrawMode.OwnerDrawFixed;
			this.ccsComboBoxRegion.DropDownHeight = 200;
			this.ccsComboBoxRegion.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ccsComboBoxRegion.FlatStyle = FlatStyle.Popup;
			this.ccsComboBoxRegion.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
			this.ccsComboBoxRegion.FormattingEnabled = true;
			this.ccsComboBoxRegion.IntegralHeight = false;
			this.ccsComboBoxRegion.IsStandalone = false;
			this.ccsComboBoxRegion.ItemHeight = 15;
			this.ccsComboBoxRegion.Items.AddRange(new object[] {
            comboItemRegion0,
            comboItemRegion1,
            comboItemRegion2,
            comboItemRegion3,
            comboItemRegion4,
            comboItemRegion5,
            comboItemRegion6,
            comboItemRegion7,
            comboItemRegion8});
			this.ccsComboBoxRegion.Location = new System.Drawing.Point(87, 39);
			this.ccsComboBoxRegion.MaxDropDownItems = 60;
			this.ccsComboBoxRegion.Name = "ccsComboBoxRegion";
			this.ccsComboBoxRegion.Size = new System.Drawing.Size(106, 21);
			this.ccsComboBoxRegion.TabIndex = 40;
			// 
			// comboItemRegion0
			// 
			this.comboItemRegion0.Text = "21";
			// 
			// comboItemRegion1
			// 
			this.comboItemRegion1.Text = "22";
			// 
			// comboItemRegion2
			// 
			this.comboItemRegion2.Text = "23";
			// 
			// comboItemRegion3
			// 
			this.comboItemRegion3.Text = "24";
			// 
			// comboItemRegion4
			// 
			this.comboItemRegion4.Text = "25";
			// 
			// comboItemRegion5
			// 
			this.comboItemRegion5.Text = "26";
			// 
			// comboItemRegion6
			// 
			this.comboItemRegion6.Text = "27";
			// 
			// comboItemRegion7
			// 
			this.comboItemRegion7.Text = "28";
			// 
			// comboItemRegion8
			// 
			this.comboItemRegion8.Text = "29";
			// 
			// lVbBasicVelocity
			// 
			this.lVbBasicVelocity.AutoSize = true;
			this.lVbBasicVelocity.BackColor = System.Drawing.SystemColors.Window;
			this.lVbBasicVelocity.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lVbBasicVelocity.Location = new System.Drawing.Point(12, 21);
			this.lVbBasicVelocity.MinimumSize = new System.Drawing.Size(0, 15);
			this.lVbBasicVelocity.Name = "lVbBasicVelocity";
			this.lVbBasicVelocity.Size = new System.Drawing.Size(196, 15);
			this.lVbBasicVelocity.TabIndex = 50;
			this.lVbBasicVelocity.Text = "__Fundamental basic wind velocity -  vb";
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Window;
			Controls.Add(ccsPanelV2Background);
			ForeColor = System.Drawing.SystemColors.WindowText;
			Name = "DLG_FinlandPropertiesView";
			Size = new System.Drawing.Size(427, 352);
			Load += new System.EventHandler(DLG_FinlandPropertiesView_Load);
			ccsPanelV2Background.ResumeLayout(false);
			ccsGroupBoxTerrainCategories.ResumeLayout(false);
			ccsGroupBoxTerrainCategories.PerformLayout();
			ccsGroupBoxVWindZones.ResumeLayout(false);
			ccsGroupBoxVWindZones.PerformLayout();
			ResumeLayout(false);
		}

		private void DLG_FinlandPropertiesView_Load(object sender, System.EventArgs e)
		{
			// A selection the control already has is kept. Otherwise index 0, the item "21", is
			// picked so the drop-down does not open empty.
			if (this.ccsComboBoxRegion.SelectedIndex == -1)
			{
				this.ccsComboBoxRegion.SelectedIndex = 0;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Nothing is done here when the norm changes.
		/// </summary>
		private void NormChanged(object sender,EventArgs e)
        {

        }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// On the disposing path, the finally block runs base.Dispose(true) even if
			// DisposeComponents throws. The finalizer path leaves the managed components alone.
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
