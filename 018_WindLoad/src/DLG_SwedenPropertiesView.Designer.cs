using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    internal class DLG_SwedenPropertiesView : HN_IView
    {
        private System.Windows.Forms.Panel ccsPanelV2Background;
        private System.Windows.Forms.GroupBox ccsGroupBoxTerrainCategories;
        private System.Windows.Forms.Label ccsLabelTerraincategoryIVSweden;
        private System.Windows.Forms.Label ccsLabelTerraincategoryIISweden;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIV;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIIIa;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryII;
        private System.Windows.Forms.Label ccsLabelTerraincategory0Sweden;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryO;
        private System.Windows.Forms.GroupBox ccsGroupBoxVWindZones;
        private System.Windows.Forms.Label ccsLabelRegion;
        private MelneRen.CcsComboBox ccsComboBoxRegion;
        private DevComponents.Editors.ComboItem comboItemRegion1;
        private DevComponents.Editors.ComboItem comboItemRegion2;
        private DevComponents.Editors.ComboItem comboItemRegion3;
        private DevComponents.Editors.ComboItem comboItemRegion4;
        private System.Windows.Forms.RadioButton ccsRadioButtonFreiSweden;
        private MelneRen.CcsComboBox ccsComboBoxCanton;
        private System.Windows.Forms.Label ccsLabelCanton;
        private System.Windows.Forms.RadioButton ccsRadioButtonSwedenMertopSweden;
        private System.Windows.Forms.PictureBox pictureBoxSweden;
        private MelneRen.CcsComboBox ccsComboBoxDepartments;
        private System.Windows.Forms.Label ccsLabelDepartment;
        private System.Windows.Forms.Label ccsLabelMs;
        private System.Windows.Forms.Button ccsButtonZoom2;
        private System.Windows.Forms.Label ccsLabelTerraincategoryIIIaSweden;
        private DevComponents.Editors.ComboItem comboItemRegion5;
        private DevComponents.Editors.ComboItem comboItemRegion6;
        private System.Windows.Forms.Button ccsButtonZoom;
        private DevComponents.Editors.ComboItem comboItemRegion7;
        private System.Windows.Forms.Button ccsButton1;
        private System.Windows.Forms.Label ccsLabelTerraincategoryISweden;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryI;
        private System.Windows.Forms.ToolTip toolTip1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public DLG_SwedenPropertiesView()
        {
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
		m_translator = translator;
      	 
		ccsRadioButtonSwedenMertopSweden.Text = translator.GetTranslation("ccsRadioButtonSwedenMertopSweden",ccsRadioButtonSwedenMertopSweden.Text);
		ccsLabelDepartment.Text = translator.GetTranslation("ccsLabelDepartmentSweden",ccsLabelDepartment.Text);
		ccsLabelCanton.Text = translator.GetTranslation("ccsLabelCantonSweden",ccsLabelCanton.Text);
		ccsRadioButtonFreiSweden.Text = translator.GetTranslation("ccsRadioButtonFreiSweden",ccsRadioButtonFreiSweden.Text);
		ccsLabelRegion.Text = translator.GetTranslation("ccsLabelRegionSweden",ccsLabelRegion.Text);
		ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZonesSweden",ccsGroupBoxVWindZones.Text);
		ccsLabelTerraincategory0Sweden.Text = translator.GetTranslation("ccsLabelTerraincategory0Sweden",ccsLabelTerraincategory0Sweden.Text);
		ccsLabelTerraincategoryISweden.Text = translator.GetTranslation("ccsLabelTerraincategoryISweden",ccsLabelTerraincategoryISweden.Text);
		ccsLabelTerraincategoryIISweden.Text = translator.GetTranslation("ccsLabelTerraincategoryIISweden",ccsLabelTerraincategoryIISweden.Text);
		ccsLabelTerraincategoryIIIaSweden.Text = translator.GetTranslation("ccsLabelTerraincategoryIIIaSweden",ccsLabelTerraincategoryIIIaSweden.Text);
		ccsLabelTerraincategoryIVSweden.Text = translator.GetTranslation("ccsLabelTerraincategoryIVSweden",ccsLabelTerraincategoryIVSweden.Text);
		ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategoriesSweden",ccsGroupBoxTerrainCategories.Text);
		ccsLabelMs.Text = translator.GetTranslation("ccsLabelMsSweden",ccsLabelMs.Text);
		comboItemRegion1.Text = translator.GetTranslation("SwedencomboItemRegion1",comboItemRegion1.Text);
		comboItemRegion2.Text = translator.GetTranslation("SwedencomboItemRegion2",comboItemRegion2.Text);
		comboItemRegion3.Text = translator.GetTranslation("SwedencomboItemRegion3",comboItemRegion3.Text);
		comboItemRegion4.Text = translator.GetTranslation("SwedencomboItemRegion4",comboItemRegion4.Text);
		comboItemRegion5.Text = translator.GetTranslation("SwedencomboItemRegion5",comboItemRegion5.Text);
		comboItemRegion6.Text = translator.GetTranslation("SwedencomboItemRegion6",comboItemRegion6.Text);
		comboItemRegion7.Text = translator.GetTranslation("SwedencomboItemRegion7",comboItemRegion7.Text);

		toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge"," "));
		FillComboboxes();
      }

        protected override void GetNormHandle(ref Object[] items, ref System.EventHandler handle)
        {
            DevComponents.Editors.ComboItem normItem = new DevComponents.Editors.ComboItem();
            normItem.Text = "SS-EN 1991-1";
            Object[] itemsResult = new object[] { normItem };
            items = itemsResult;
            handle = new System.EventHandler(this.NormChanged);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    System.ComponentModel.IContainer container = components;
                    if (container != null)
                    {
                        container.Dispose();
                    }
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

        
        
        #region Windows Form Designer generated code

        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindLoad.DLG_SwedenPropertiesView));
            this.ccsPanelV2Background = new System.Windows.Forms.Panel();
            this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
            this.ccsLabelTerraincategoryISweden = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryI = new System.Windows.Forms.RadioButton();
            this.ccsLabelTerraincategoryIIIaSweden = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryIVSweden = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryIISweden = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryIV = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryIIIa = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryII = new System.Windows.Forms.RadioButton();
            this.ccsLabelTerraincategory0Sweden = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryO = new System.Windows.Forms.RadioButton();
            this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.ccsLabelMs = new System.Windows.Forms.Label();
            this.ccsLabelRegion = new System.Windows.Forms.Label();
            this.ccsComboBoxRegion = new MelneRen.CcsComboBox();
            this.comboItemRegion1 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion2 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion3 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion4 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion5 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion6 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion7 = new DevComponents.Editors.ComboItem();
            this.ccsRadioButtonFreiSweden = new System.Windows.Forms.RadioButton();
            this.ccsComboBoxCanton = new MelneRen.CcsComboBox();
            this.ccsLabelCanton = new System.Windows.Forms.Label();
            this.ccsRadioButtonSwedenMertopSweden = new System.Windows.Forms.RadioButton();
            this.pictureBoxSweden = new System.Windows.Forms.PictureBox();
            this.ccsComboBoxDepartments = new MelneRen.CcsComboBox();
            this.ccsLabelDepartment = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSweden)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsPanelV2Background
            // 
            this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV2Background.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ccsGroupBoxTerrainCategories,
            this.ccsGroupBoxVWindZones});
            this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelV2Background.Name = "ccsPanelV2Background";
            this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
            this.ccsPanelV2Background.TabIndex = 0;
            // 
            // ccsGroupBoxTerrainCategories
            // 
            this.ccsGroupBoxTerrainCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryISweden);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryI);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIIIaSweden);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIVSweden);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIISweden);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIIIa);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategory0Sweden);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryO);
            this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 231);
            this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 265);
            this.ccsGroupBoxTerrainCategories.TabIndex = 6;
            this.ccsGroupBoxTerrainCategories.TabStop = false;
            this.ccsGroupBoxTerrainCategories.Text = "__Kategori terräng";
            // 
            // ccsLabelTerraincategoryISweden
            // 
            this.ccsLabelTerraincategoryISweden.AutoSize = true;
            this.ccsLabelTerraincategoryISweden.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryISweden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryISweden.Location = new System.Drawing.Point(56, 69);
            this.ccsLabelTerraincategoryISweden.MaximumSize = new System.Drawing.Size(350, 100);
            this.ccsLabelTerraincategoryISweden.MinimumSize = new System.Drawing.Size(0, 30);
            this.ccsLabelTerraincategoryISweden.Name = "ccsLabelTerraincategoryISweden";
            this.ccsLabelTerraincategoryISweden.Size = new System.Drawing.Size(347, 30);
            this.ccsLabelTerraincategoryISweden.TabIndex = 47;
            this.ccsLabelTerraincategoryISweden.Text = "__Sjo eller plant och horisontelt  omrade med forsumbar  vegetation och utan  hind" +
    "er";
            // 
            // ccsRadioButtonTerrainCategoryI
            // 
            this.ccsRadioButtonTerrainCategoryI.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryI.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryI.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(11, 69);
            this.ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
            this.ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
            this.ccsRadioButtonTerrainCategoryI.TabIndex = 46;
            this.ccsRadioButtonTerrainCategoryI.Text = "I";
            this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
            // 
            // ccsLabelTerraincategoryIIIaSweden
            // 
            this.ccsLabelTerraincategoryIIIaSweden.AutoSize = true;
            this.ccsLabelTerraincategoryIIIaSweden.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryIIIaSweden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryIIIaSweden.Location = new System.Drawing.Point(56, 161);
            this.ccsLabelTerraincategoryIIIaSweden.MaximumSize = new System.Drawing.Size(350, 100);
            this.ccsLabelTerraincategoryIIIaSweden.MinimumSize = new System.Drawing.Size(0, 30);
            this.ccsLabelTerraincategoryIIIaSweden.Name = "ccsLabelTerraincategoryIIIaSweden";
            this.ccsLabelTerraincategoryIIIaSweden.Size = new System.Drawing.Size(347, 39);
            this.ccsLabelTerraincategoryIIIaSweden.TabIndex = 45;
            this.ccsLabelTerraincategoryIIIaSweden.Text = "__Omraden som omfattas regelbundet med vegetation eller byggnader eller med ensta" +
    "ka hinder langt fran varandra pa ett avstand av högst 20 av deras höjd (sasom by" +
    "ar,förortsomraden, permanent skogar)";
            // 
            // ccsLabelTerraincategoryIVSweden
            // 
            this.ccsLabelTerraincategoryIVSweden.AutoSize = true;
            this.ccsLabelTerraincategoryIVSweden.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryIVSweden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryIVSweden.Location = new System.Drawing.Point(56, 207);
            this.ccsLabelTerraincategoryIVSweden.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategoryIVSweden.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategoryIVSweden.Name = "ccsLabelTerraincategoryIVSweden";
            this.ccsLabelTerraincategoryIVSweden.Size = new System.Drawing.Size(349, 26);
            this.ccsLabelTerraincategoryIVSweden.TabIndex = 44;
            this.ccsLabelTerraincategoryIVSweden.Text = "__Omraden där minst 15% av arealen omfattar byggnader av medellängd än 15 m";
            // 
            // ccsLabelTerraincategoryIISweden
            // 
            this.ccsLabelTerraincategoryIISweden.AutoSize = true;
            this.ccsLabelTerraincategoryIISweden.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategoryIISweden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategoryIISweden.Location = new System.Drawing.Point(56, 115);
            this.ccsLabelTerraincategoryIISweden.MaximumSize = new System.Drawing.Size(350, 100);
            this.ccsLabelTerraincategoryIISweden.MinimumSize = new System.Drawing.Size(0, 30);
            this.ccsLabelTerraincategoryIISweden.Name = "ccsLabelTerraincategoryIISweden";
            this.ccsLabelTerraincategoryIISweden.Size = new System.Drawing.Size(350, 39);
            this.ccsLabelTerraincategoryIISweden.TabIndex = 41;
            this.ccsLabelTerraincategoryIISweden.Text = "__Omraden med lag vegetation sasom gräs, och enda hinder (träd, byggnader), avläg" +
    "sna fran varandra pa ett avstand av minst 20 av deras höjd";
            // 
            // ccsRadioButtonTerrainCategoryIV
            // 
            this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIV.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 207);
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
            this.ccsRadioButtonTerrainCategoryIIIa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonTerrainCategoryIIIa.Location = new System.Drawing.Point(12, 161);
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
            this.ccsRadioButtonTerrainCategoryII.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 115);
            this.ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
            this.ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategoryII.TabIndex = 37;
            this.ccsRadioButtonTerrainCategoryII.Text = "II";
            this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
            // 
            // ccsLabelTerraincategory0Sweden
            // 
            this.ccsLabelTerraincategory0Sweden.AutoSize = true;
            this.ccsLabelTerraincategory0Sweden.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelTerraincategory0Sweden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelTerraincategory0Sweden.Location = new System.Drawing.Point(56, 28);
            this.ccsLabelTerraincategory0Sweden.MaximumSize = new System.Drawing.Size(350, 0);
            this.ccsLabelTerraincategory0Sweden.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelTerraincategory0Sweden.Name = "ccsLabelTerraincategory0Sweden";
            this.ccsLabelTerraincategory0Sweden.Size = new System.Drawing.Size(350, 26);
            this.ccsLabelTerraincategory0Sweden.TabIndex = 36;
            this.ccsLabelTerraincategory0Sweden.Text = "__Havet, ett omrade med öppet hav gränsen Kategori av mark och Sjöar omraden med f" +
    "örsumbar eller lag vegetation och utan hinder";
            // 
            // ccsRadioButtonTerrainCategoryO
            // 
            this.ccsRadioButtonTerrainCategoryO.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryO.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryO.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsRadioButtonTerrainCategoryO.Location = new System.Drawing.Point(12, 28);
            this.ccsRadioButtonTerrainCategoryO.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryO.Name = "ccsRadioButtonTerrainCategoryO";
            this.ccsRadioButtonTerrainCategoryO.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategoryO.TabIndex = 35;
            this.ccsRadioButtonTerrainCategoryO.Text = "0";
            this.ccsRadioButtonTerrainCategoryO.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryO.Checked = true;
            // 
            // ccsGroupBoxVWindZones
            // 
            this.ccsGroupBoxVWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelMs);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelRegion);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxRegion);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonFreiSweden);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxCanton);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelCanton);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonSwedenMertopSweden);
            this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxSweden);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxDepartments);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelDepartment);
            this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
            this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 218);
            this.ccsGroupBoxVWindZones.TabIndex = 5;
            this.ccsGroupBoxVWindZones.TabStop = false;
            this.ccsGroupBoxVWindZones.Text = "__Wind zones";
            // 
            // ccsButtonZoom
            // 
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
            this.ccsButtonZoom.Location = new System.Drawing.Point(363, 183);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 50;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsLabelMs
            // 
            this.ccsLabelMs.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelMs.Enabled = false;
            this.ccsLabelMs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelMs.Location = new System.Drawing.Point(226, 145);
            this.ccsLabelMs.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelMs.Name = "ccsLabelMs";
            this.ccsLabelMs.Size = new System.Drawing.Size(25, 15);
            this.ccsLabelMs.TabIndex = 49;
            this.ccsLabelMs.Text = "__m/s";
            // 
            // ccsLabelRegion
            // 
            this.ccsLabelRegion.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelRegion.Enabled = false;
            this.ccsLabelRegion.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelRegion.Location = new System.Drawing.Point(30, 145);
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
            this.ccsComboBoxRegion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxRegion.DropDownHeight = 200;
            this.ccsComboBoxRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxRegion.Enabled = false;
            this.ccsComboBoxRegion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxRegion.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.ccsComboBoxRegion.FormattingEnabled = true;
            this.ccsComboBoxRegion.IntegralHeight = false;
            this.ccsComboBoxRegion.IsStandalone = false;
            this.ccsComboBoxRegion.ItemHeight = 14;
            this.ccsComboBoxRegion.Items.AddRange(new object[] {
            this.comboItemRegion1,
            this.comboItemRegion2,
            this.comboItemRegion3,
            this.comboItemRegion4,
            this.comboItemRegion5,
            this.comboItemRegion6,
            this.comboItemRegion7});
            this.ccsComboBoxRegion.Location = new System.Drawing.Point(105, 143);
            this.ccsComboBoxRegion.MaxDropDownItems = 60;
            this.ccsComboBoxRegion.Name = "ccsComboBoxRegion";
            this.ccsComboBoxRegion.Size = new System.Drawing.Size(106, 20);
            this.ccsComboBoxRegion.TabIndex = 40;
            // 
            // comboItemRegion1
            // 
            this.comboItemRegion1.Text = "21";
            // 
            // comboItemRegion2
            // 
            this.comboItemRegion2.Text = "22";
            // 
            // comboItemRegion3
            // 
            this.comboItemRegion3.Text = "23";
            // 
            // comboItemRegion4
            // 
            this.comboItemRegion4.Text = "24";
            // 
            // comboItemRegion5
            // 
            this.comboItemRegion5.Text = "25";
            // 
            // comboItemRegion6
            // 
            this.comboItemRegion6.Text = "26";
            // 
            // comboItemRegion7
            // 
            this.comboItemRegion7.Text = "27";
            // 
            // ccsRadioButtonFreiSweden
            // 
            this.ccsRadioButtonFreiSweden.AutoSize = true;
            this.ccsRadioButtonFreiSweden.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonFreiSweden.Location = new System.Drawing.Point(11, 119);
            this.ccsRadioButtonFreiSweden.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonFreiSweden.Name = "ccsRadioButtonFreiSweden";
            this.ccsRadioButtonFreiSweden.Size = new System.Drawing.Size(240, 20);
            this.ccsRadioButtonFreiSweden.TabIndex = 39;
            this.ccsRadioButtonFreiSweden.Text = "__Fundamental basic wind velocity -  vb,map:";
            this.ccsRadioButtonFreiSweden.UseVisualStyleBackColor = false;
            this.ccsRadioButtonFreiSweden.CheckedChanged += new System.EventHandler(this.ccsRadioButtonFreiSweden_CheckedChanged);
            // 
            // ccsComboBoxCanton
            // 
            this.ccsComboBoxCanton.AutoSizeDropDown = true;
            this.ccsComboBoxCanton.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxCanton.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxCanton.DisplayMember = "Text";
            this.ccsComboBoxCanton.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxCanton.DropDownHeight = 200;
            this.ccsComboBoxCanton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxCanton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxCanton.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.ccsComboBoxCanton.FormattingEnabled = true;
            this.ccsComboBoxCanton.IntegralHeight = false;
            this.ccsComboBoxCanton.IsStandalone = false;
            this.ccsComboBoxCanton.ItemHeight = 14;
            this.ccsComboBoxCanton.Location = new System.Drawing.Point(105, 67);
            this.ccsComboBoxCanton.MaxDropDownItems = 60;
            this.ccsComboBoxCanton.Name = "ccsComboBoxCanton";
            this.ccsComboBoxCanton.Size = new System.Drawing.Size(137, 20);
            this.ccsComboBoxCanton.Sorted = true;
            this.ccsComboBoxCanton.TabIndex = 38;
            // 
            // ccsLabelCanton
            // 
            this.ccsLabelCanton.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelCanton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelCanton.Location = new System.Drawing.Point(30, 69);
            this.ccsLabelCanton.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelCanton.Name = "ccsLabelCanton";
            this.ccsLabelCanton.Size = new System.Drawing.Size(91, 15);
            this.ccsLabelCanton.TabIndex = 37;
            this.ccsLabelCanton.Text = "__Kommun";
            // 
            // ccsRadioButtonSwedenMertopSweden
            // 
            this.ccsRadioButtonSwedenMertopSweden.AutoSize = true;
            this.ccsRadioButtonSwedenMertopSweden.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonSwedenMertopSweden.Checked = true;
            this.ccsRadioButtonSwedenMertopSweden.Location = new System.Drawing.Point(12, 19);
            this.ccsRadioButtonSwedenMertopSweden.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonSwedenMertopSweden.Name = "ccsRadioButtonSwedenMertopSweden";
            this.ccsRadioButtonSwedenMertopSweden.Size = new System.Drawing.Size(119, 20);
            this.ccsRadioButtonSwedenMertopSweden.TabIndex = 36;
            this.ccsRadioButtonSwedenMertopSweden.TabStop = true;
            this.ccsRadioButtonSwedenMertopSweden.Text = "__Sweden kommun";
            this.ccsRadioButtonSwedenMertopSweden.UseVisualStyleBackColor = false;
            this.ccsRadioButtonSwedenMertopSweden.CheckedChanged += new System.EventHandler(this.ccsRadioButtonSwedenMertopSweden_CheckedChanged);
            // 
            // pictureBoxSweden
            // 
            this.pictureBoxSweden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSweden.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSweden.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSweden.Image")));
            this.pictureBoxSweden.Location = new System.Drawing.Point(291, 11);
            this.pictureBoxSweden.Name = "pictureBoxSweden";
            this.pictureBoxSweden.Size = new System.Drawing.Size(94, 166);
            this.pictureBoxSweden.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSweden.TabIndex = 35;
            this.pictureBoxSweden.TabStop = false;
            this.pictureBoxSweden.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsComboBoxDepartments
            // 
            this.ccsComboBoxDepartments.AutoSizeDropDown = true;
            this.ccsComboBoxDepartments.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.ccsComboBoxDepartments.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsComboBoxDepartments.DisplayMember = "Text";
            this.ccsComboBoxDepartments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccsComboBoxDepartments.DropDownHeight = 200;
            this.ccsComboBoxDepartments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccsComboBoxDepartments.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ccsComboBoxDepartments.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.ccsComboBoxDepartments.FormattingEnabled = true;
            this.ccsComboBoxDepartments.IntegralHeight = false;
            this.ccsComboBoxDepartments.IsStandalone = false;
            this.ccsComboBoxDepartments.ItemHeight = 14;
            this.ccsComboBoxDepartments.Location = new System.Drawing.Point(105, 43);
            this.ccsComboBoxDepartments.MaxDropDownItems = 60;
            this.ccsComboBoxDepartments.Name = "ccsComboBoxDepartments";
            this.ccsComboBoxDepartments.Size = new System.Drawing.Size(137, 20);
            this.ccsComboBoxDepartments.TabIndex = 34;
            this.ccsComboBoxDepartments.SelectedIndexChanged += new System.EventHandler(this.ccsComboBoxDepartments_SelectedIndexChanged);
            // 
            // ccsLabelDepartment
            // 
            this.ccsLabelDepartment.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelDepartment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelDepartment.Location = new System.Drawing.Point(30, 45);
            this.ccsLabelDepartment.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelDepartment.Name = "ccsLabelDepartment";
            this.ccsLabelDepartment.Size = new System.Drawing.Size(91, 15);
            this.ccsLabelDepartment.TabIndex = 33;
            this.ccsLabelDepartment.Text = "__Län:";
            // 
            // DLG_SwedenPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "DLG_SwedenPropertiesView";
            this.Size = new System.Drawing.Size(427, 500);
            this.Load += new System.EventHandler(this.DLG_SwedenPropertiesView_Load);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSweden)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
            
    private void TogleCombosBoxes()
          {
                if(ccsRadioButtonSwedenMertopSweden.Checked)
                  {
                     ccsComboBoxRegion.Enabled = false;
                     ccsComboBoxCanton.Enabled = true;
                     ccsComboBoxDepartments.Enabled = true;
                     ccsLabelRegion.Enabled = false;
                     ccsLabelMs.Enabled = false;
                     ccsLabelDepartment.Enabled = true;
                     ccsLabelCanton.Enabled = true;
                     if (ccsComboBoxDepartments.SelectedIndex < 0)
                                ccsComboBoxDepartments.SelectedIndex = 0;                       		 
		  }
        else
              if(ccsRadioButtonFreiSweden.Checked)
                       { 
                     ccsComboBoxRegion.Enabled = true;
                     ccsComboBoxCanton.Enabled = false;
                     ccsComboBoxDepartments.Enabled = false;
                     ccsLabelMs.Enabled = true;
                     ccsLabelRegion.Enabled = true;
                     ccsLabelDepartment.Enabled = false;
                     ccsLabelCanton.Enabled = false;
          
          if (ccsComboBoxRegion.SelectedIndex < 0)
                        ccsComboBoxRegion.SelectedIndex = 0;
      }
                 }

        private void FillComboboxes()
        {
            if (ccsComboBoxDepartments.Items.Count == 0)
            {
                HN_SwedenDepartments SwedenDepartments = new HN_SwedenDepartments();
                ccsComboBoxDepartments.BeginUpdate();

                foreach (HN_Department item in SwedenDepartments.GetDepartmentsList())
                {
                    DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem();
                    if (m_translator != null)
                        comboItem.Text = m_translator.GetTranslation(item.getCode(), item.getName());
                    else comboItem.Text = item.getName();
                    comboItem.Tag = item.GetId();

                    ccsComboBoxDepartments.Items.Add(comboItem);

                }
                ccsComboBoxDepartments.SelectedItem = ccsComboBoxDepartments.Items[0];
                ccsComboBoxCanton.SelectedItem = ccsComboBoxCanton.Items[0];


                ccsComboBoxDepartments.EndUpdate();

                ((IDisposable)SwedenDepartments).Dispose();
            }
        }

        private void DLG_SwedenPropertiesView_Load(object sender, EventArgs e)
        {
            TogleCombosBoxes();

        }

        private void ccsComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            HN_SwedenDepartments SwedenDepartments = new HN_SwedenDepartments();
            int tag = (int)((DevComponents.Editors.ComboItem)(((MelneRen.CcsComboBox)(sender)).SelectedItem)).Tag;


            ccsComboBoxCanton.BeginUpdate();

            ccsComboBoxCanton.Items.Clear();

            foreach (HN_Department item in SwedenDepartments.GetCantonsList(tag))
            {
                DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem();
                if (m_translator != null)
                    comboItem.Text = m_translator.GetTranslation(item.getCode(), item.getName());
                else comboItem.Text = item.getName();
                comboItem.Tag = item.GetId();

                ccsComboBoxCanton.Items.Add(comboItem);
            }

            ((IDisposable)SwedenDepartments).Dispose();

            ccsComboBoxCanton.SelectedItem = ccsComboBoxCanton.Items[0];

            ccsComboBoxCanton.EndUpdate();
        }


        private void ccsRadioButtonSwedenMertopSweden_CheckedChanged(object sender, EventArgs e)
        {
            TogleCombosBoxes();
        }

        private void ccsRadioButtonFreiSweden_CheckedChanged(object sender, EventArgs e)
        {
            TogleCombosBoxes();
        }

        private void ccsRadioButtonDepartments_CheckedChanged(object sender, EventArgs e)
        {
            TogleCombosBoxes();
        }

        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            ccsRadioButtonFreiSweden.Checked = true;
            double id = me.id;

            if (id > 0 && id <= 7)
                ccsComboBoxRegion.SelectedIndex = (int)(id) - 1;
        }

        private void ccsButtonZoom_Click(object sender, EventArgs e)
        {
            string close = "_Close";
            string name = "_Map";

            close  = m_translator.GetTranslation("ccsButtonClose",close);
            name = m_translator.GetTranslation("comboItemSweden",name);

            DLG_SwedenMap map = new DLG_SwedenMap(name,close);
            map.RegionClick += new MapControlEventHandler(this.onRegionClick);
            map.ShowDialog();
        }
        
        private void NormChanged(object sender, System.EventArgs e)
        {
        }
}
}
