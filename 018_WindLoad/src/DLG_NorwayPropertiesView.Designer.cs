namespace WindLoad
{
    partial class DLG_NorwayPropertiesView
    {
        private System.Windows.Forms.Panel ccsPanelV2Background;
        private System.Windows.Forms.GroupBox ccsGroupBoxTerrainCategories;
        private System.Windows.Forms.Label ccsLabelTerraincategoryIV;
        private System.Windows.Forms.Label ccsLabelTerraincategoryII;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIV;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIIIa;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryII;
        private System.Windows.Forms.Label ccsLabelTerraincategory0;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryO;
        private System.Windows.Forms.GroupBox ccsGroupBoxVWindZones;
        private System.Windows.Forms.Label ccsLabelRegion;
        private MelneRen.CcsComboBox ccsComboBoxRegion;
        private DevComponents.Editors.ComboItem comboItemRegion1;
        private DevComponents.Editors.ComboItem comboItemRegion2;
        private DevComponents.Editors.ComboItem comboItemRegion3;
        private DevComponents.Editors.ComboItem comboItemRegion4;
        private System.Windows.Forms.RadioButton ccsRadioButtonFrei;
        private MelneRen.CcsComboBox ccsComboBoxCanton;
        private System.Windows.Forms.Label ccsLabelCanton;
        private System.Windows.Forms.RadioButton ccsRadioButtonNorwayMertop;
        private System.Windows.Forms.PictureBox pictureBoxNorway;
        private MelneRen.CcsComboBox ccsComboBoxDepartments;
        private System.Windows.Forms.Label ccsLabelDepartment;
        private System.Windows.Forms.Label ccsLabel1;
        private System.Windows.Forms.Label ccsLabelTerraincategoryIIIa;
        private DevComponents.Editors.ComboItem comboItemRegion5;
        private DevComponents.Editors.ComboItem comboItemRegion6;
        private DevComponents.Editors.ComboItem comboItemRegion7;
        private DevComponents.Editors.ComboItem comboItemRegion8;
        private System.Windows.Forms.Label ccsLabelTerraincategoryI;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryI;
        private System.Windows.Forms.Button ccsButtonZoom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_NorwayPropertiesView));
            this.ccsPanelV2Background = new System.Windows.Forms.Panel();
            this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
            this.ccsLabelTerraincategoryI = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryI = new System.Windows.Forms.RadioButton();
            this.ccsLabelTerraincategoryIIIa = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryIV = new System.Windows.Forms.Label();
            this.ccsLabelTerraincategoryII = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryIV = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryIIIa = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryII = new System.Windows.Forms.RadioButton();
            this.ccsLabelTerraincategory0 = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryO = new System.Windows.Forms.RadioButton();
            this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.ccsLabel1 = new System.Windows.Forms.Label();
            this.ccsLabelRegion = new System.Windows.Forms.Label();
            this.ccsComboBoxRegion = new MelneRen.CcsComboBox();
            this.comboItemRegion1 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion2 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion3 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion4 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion5 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion6 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion7 = new DevComponents.Editors.ComboItem();
            this.comboItemRegion8 = new DevComponents.Editors.ComboItem();
            this.ccsRadioButtonFrei = new System.Windows.Forms.RadioButton();
            this.ccsComboBoxCanton = new MelneRen.CcsComboBox();
            this.ccsLabelCanton = new System.Windows.Forms.Label();
            this.ccsRadioButtonNorwayMertop = new System.Windows.Forms.RadioButton();
            this.pictureBoxNorway = new System.Windows.Forms.PictureBox();
            this.ccsComboBoxDepartments = new MelneRen.CcsComboBox();
            this.ccsLabelDepartment = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNorway)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsPanelV2Background
            // 
            this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
            this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZones);
            this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
            this.ccsPanelV2Background.Name = "ccsPanelV2Background";
            this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
            this.ccsPanelV2Background.TabIndex = 0;
            // 
            // ccsGroupBoxTerrainCategories
            // 
            this.ccsGroupBoxTerrainCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryI);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryI);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIIIa);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategoryII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIIIa);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelTerraincategory0);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryO);
            this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 231);
            this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 265);
            this.ccsGroupBoxTerrainCategories.TabIndex = 6;
            this.ccsGroupBoxTerrainCategories.TabStop = false;
            this.ccsGroupBoxTerrainCategories.Text = "__Terrengruhetskategori";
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
            this.ccsGroupBoxVWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabel1);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelRegion);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxRegion);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonFrei);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsComboBoxCanton);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelCanton);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonNorwayMertop);
            this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxNorway);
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
            this.ccsButtonZoom.Location = new System.Drawing.Point(361, 183);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 50;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsLabel1
            // 
            this.ccsLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabel1.Enabled = false;
            this.ccsLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabel1.Location = new System.Drawing.Point(226, 145);
            this.ccsLabel1.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabel1.Name = "ccsLabel1";
            this.ccsLabel1.Size = new System.Drawing.Size(25, 15);
            this.ccsLabel1.TabIndex = 49;
            this.ccsLabel1.Text = "__m/s";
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
            this.comboItemRegion7,
            this.comboItemRegion8});
            this.ccsComboBoxRegion.Location = new System.Drawing.Point(105, 143);
            this.ccsComboBoxRegion.MaxDropDownItems = 60;
            this.ccsComboBoxRegion.Name = "ccsComboBoxRegion";
            this.ccsComboBoxRegion.Size = new System.Drawing.Size(106, 20);
            this.ccsComboBoxRegion.TabIndex = 40;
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
            // ccsRadioButtonFrei
            // 
            this.ccsRadioButtonFrei.AutoSize = true;
            this.ccsRadioButtonFrei.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonFrei.Location = new System.Drawing.Point(12, 119);
            this.ccsRadioButtonFrei.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonFrei.Name = "ccsRadioButtonFrei";
            this.ccsRadioButtonFrei.Size = new System.Drawing.Size(240, 20);
            this.ccsRadioButtonFrei.TabIndex = 39;
            this.ccsRadioButtonFrei.Text = "__Fundamental basic wind velocity -  vb,map:";
            this.ccsRadioButtonFrei.UseVisualStyleBackColor = false;
            this.ccsRadioButtonFrei.CheckedChanged += new System.EventHandler(this.ccsRadioButtonFrei_CheckedChanged);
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
            // ccsRadioButtonNorwayMertop
            // 
            this.ccsRadioButtonNorwayMertop.AutoSize = true;
            this.ccsRadioButtonNorwayMertop.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonNorwayMertop.Checked = true;
            this.ccsRadioButtonNorwayMertop.Location = new System.Drawing.Point(12, 19);
            this.ccsRadioButtonNorwayMertop.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonNorwayMertop.Name = "ccsRadioButtonNorwayMertop";
            this.ccsRadioButtonNorwayMertop.Size = new System.Drawing.Size(116, 20);
            this.ccsRadioButtonNorwayMertop.TabIndex = 36;
            this.ccsRadioButtonNorwayMertop.TabStop = true;
            this.ccsRadioButtonNorwayMertop.Text = "__Norway kommun";
            this.ccsRadioButtonNorwayMertop.UseVisualStyleBackColor = false;
            this.ccsRadioButtonNorwayMertop.CheckedChanged += new System.EventHandler(this.ccsRadioButtonNorwayMertop_CheckedChanged);
            // 
            // pictureBoxNorway
            // 
            this.pictureBoxNorway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxNorway.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxNorway.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNorway.Image")));
            this.pictureBoxNorway.Location = new System.Drawing.Point(291, 11);
            this.pictureBoxNorway.Name = "pictureBoxNorway";
            this.pictureBoxNorway.Size = new System.Drawing.Size(94, 166);
            this.pictureBoxNorway.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNorway.TabIndex = 35;
            this.pictureBoxNorway.TabStop = false;
            this.pictureBoxNorway.Click += new System.EventHandler(this.ccsButtonZoom_Click);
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
            this.ccsLabelDepartment.Text = "__Fylke:";
            // 
            // DLG_NorwayPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "DLG_NorwayPropertiesView";
            this.Size = new System.Drawing.Size(427, 500);
            this.Load += new System.EventHandler(this.DLG_NorwayPropertiesView_Load);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNorway)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
