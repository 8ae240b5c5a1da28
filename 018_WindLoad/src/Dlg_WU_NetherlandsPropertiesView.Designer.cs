using System;
using System.Drawing;
using System.Windows.Forms;


namespace WindLoad
{
    internal class Dlg_WU_NetherlandsPropertiesView : HN_IView
    {
        public Dlg_WU_NetherlandsPropertiesView()
        {
            bool disposeSuppress = false;
            try
            {
                InitializeComponent();

                disposeSuppress = true;
            }
            finally
            {
                if (disposeSuppress == false)
                {
                    base.Dispose(true);
                }
            }
        }

        public override void MakeTranslation(HN_Translator translator)
        {
            this.m_translator = translator;

            this.ccsRadioButtonWindZoneNed1.Text = translator.GetTranslation("ccsRadioButtonWindZoneNed1", ccsRadioButtonWindZoneNed1.Text);
            this.ccsRadioButtonWindZoneNed2.Text = translator.GetTranslation("ccsRadioButtonWindZoneNed2", ccsRadioButtonWindZoneNed2.Text);
            this.ccsRadioButtonWindZoneNed3.Text = translator.GetTranslation("ccsRadioButtonWindZoneNed3", ccsRadioButtonWindZoneNed3.Text);
            this.ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", ccsGroupBoxVWindZones.Text);

            this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));

            this.ccsLabelGebied1.Text = translator.GetTranslation("ccsLabelGebied1", ccsLabelGebied1.Text);
            this.ccsLabelGebied2.Text = translator.GetTranslation("ccsLabelGebied2", ccsLabelGebied2.Text);
            this.ccsLabelGebied3.Text = translator.GetTranslation("ccsLabelGebied3", ccsLabelGebied3.Text);

            this.ccsBeLabelTerraincategory0.Text = translator.GetTranslation("ccsBeLabelTerraincategory0", ccsBeLabelTerraincategory0.Text);
            this.ccsBeLabelTerraincategory1.Text = translator.GetTranslation("ccsBeLabelTerraincategory1", ccsBeLabelTerraincategory1.Text);
            this.ccsBeLabelTerraincategory2.Text = translator.GetTranslation("ccsBeLabelTerraincategory2", ccsBeLabelTerraincategory2.Text);
            this.ccsBeLabelTerraincategory3.Text = translator.GetTranslation("ccsBeLabelTerraincategory3", ccsBeLabelTerraincategory3.Text);
            this.ccsBeLabelTerraincategory4.Text = translator.GetTranslation("ccsBeLabelTerraincategory4", ccsBeLabelTerraincategory4.Text);

            this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", ccsGroupBoxTerrainCategories.Text);

            GC.KeepAlive(this);
        }
        private void Dlg_WU_NetherlandsPropertiesView_Load(object sender, EventArgs e)
        {

        }

        private void DisposeComponents()
        {
            System.ComponentModel.IContainer container = components;
            if (container != null)
            {
                container.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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

        #region Component Designer generated code

        #region Windows Form Designer generated code
        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            uint id = (uint )me.id;
            switch ((int)id)
            {
                case 2:
                    ccsRadioButtonWindZoneNed2.Checked = true;
                    break;
                case 3:
                    ccsRadioButtonWindZoneNed3.Checked = true;
                    break;

                case 1:
                {
                    ccsRadioButtonWindZoneNed1.Checked = true;
                    break;
                }
            }
            GC.KeepAlive(this);
        }

        private void ccsButtonZoom_Click(object sender, EventArgs e)
        {
            string title = "_Map";
            string close = "_Close";

            close = this.m_translator.GetTranslation("ccsButtonClose", close);
            title = this.m_translator.GetTranslation("comboItemNetherlands", title);

            DLG_NetherlandsMap netherlandsMapZoom = new DLG_NetherlandsMap(title, close);


            netherlandsMapZoom.RegionClick += onRegionClick;
            netherlandsMapZoom.ShowDialog();


            GC.KeepAlive(this);
        }



        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_NetherlandsPropertiesView));
            this.ccsPanelV2Background = new System.Windows.Forms.Panel();
            this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
            this.ccsBeLabelTerraincategory4 = new System.Windows.Forms.Label();
            this.ccsBeLabelTerraincategory3 = new System.Windows.Forms.Label();
            this.ccsBeLabelTerraincategory2 = new System.Windows.Forms.Label();
            this.ccsBeLabelTerraincategory1 = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryIV = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryIII = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryII = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonTerrainCategoryI = new System.Windows.Forms.RadioButton();
            this.ccsBeLabelTerraincategory0 = new System.Windows.Forms.Label();
            this.ccsRadioButtonTerrainCategoryO = new System.Windows.Forms.RadioButton();
            this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.ccsLabelGebied3 = new System.Windows.Forms.Label();
            this.ccsLabelGebied2 = new System.Windows.Forms.Label();
            this.ccsLabelGebied1 = new System.Windows.Forms.Label();
            this.ccsRadioButtonWindZoneNed3 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZoneNed2 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZoneNed1 = new System.Windows.Forms.RadioButton();
            this.pictureBoxFrance = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrance)).BeginInit();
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
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory4);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory3);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory2);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory1);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryI);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory0);
            this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryO);
            this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 312);
            this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 184);
            this.ccsGroupBoxTerrainCategories.TabIndex = 6;
            this.ccsGroupBoxTerrainCategories.TabStop = false;
            this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
            // 
            // ccsBeLabelTerraincategory4
            // 
            this.ccsBeLabelTerraincategory4.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory4.Location = new System.Drawing.Point(46, 144);
            this.ccsBeLabelTerraincategory4.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsBeLabelTerraincategory4.Name = "ccsBeLabelTerraincategory4";
            this.ccsBeLabelTerraincategory4.Size = new System.Drawing.Size(350, 20);
            this.ccsBeLabelTerraincategory4.TabIndex = 44;
            this.ccsBeLabelTerraincategory4.Text = "__Steden";
            // 
            // ccsBeLabelTerraincategory3
            // 
            this.ccsBeLabelTerraincategory3.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory3.Location = new System.Drawing.Point(46, 113);
            this.ccsBeLabelTerraincategory3.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsBeLabelTerraincategory3.Name = "ccsBeLabelTerraincategory3";
            this.ccsBeLabelTerraincategory3.Size = new System.Drawing.Size(350, 20);
            this.ccsBeLabelTerraincategory3.TabIndex = 43;
            this.ccsBeLabelTerraincategory3.Text = "__Dorpen, voorsteden, industrie, wouden";
            // 
            // ccsBeLabelTerraincategory2
            // 
            this.ccsBeLabelTerraincategory2.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory2.Location = new System.Drawing.Point(46, 82);
            this.ccsBeLabelTerraincategory2.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsBeLabelTerraincategory2.Name = "ccsBeLabelTerraincategory2";
            this.ccsBeLabelTerraincategory2.Size = new System.Drawing.Size(350, 20);
            this.ccsBeLabelTerraincategory2.TabIndex = 42;
            this.ccsBeLabelTerraincategory2.Text = "__Landelijke gebieden met geisoleerde obstakles";
            // 
            // ccsBeLabelTerraincategory1
            // 
            this.ccsBeLabelTerraincategory1.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory1.Location = new System.Drawing.Point(46, 51);
            this.ccsBeLabelTerraincategory1.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsBeLabelTerraincategory1.Name = "ccsBeLabelTerraincategory1";
            this.ccsBeLabelTerraincategory1.Size = new System.Drawing.Size(350, 20);
            this.ccsBeLabelTerraincategory1.TabIndex = 41;
            this.ccsBeLabelTerraincategory1.Text = "__Vlakke horizontale gebieden zonter obstakles";
            // 
            // ccsRadioButtonTerrainCategoryIV
            // 
            this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 141);
            this.ccsRadioButtonTerrainCategoryIV.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
            this.ccsRadioButtonTerrainCategoryIV.Size = new System.Drawing.Size(35, 20);
            this.ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
            this.ccsRadioButtonTerrainCategoryIV.Text = "IV";
            this.ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategoryIII
            // 
            this.ccsRadioButtonTerrainCategoryIII.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIII.Location = new System.Drawing.Point(12, 110);
            this.ccsRadioButtonTerrainCategoryIII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIII.Name = "ccsRadioButtonTerrainCategoryIII";
            this.ccsRadioButtonTerrainCategoryIII.Size = new System.Drawing.Size(34, 20);
            this.ccsRadioButtonTerrainCategoryIII.TabIndex = 39;
            this.ccsRadioButtonTerrainCategoryIII.Text = "III";
            this.ccsRadioButtonTerrainCategoryIII.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategoryII
            // 
            this.ccsRadioButtonTerrainCategoryII.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 79);
            this.ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
            this.ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategoryII.TabIndex = 38;
            this.ccsRadioButtonTerrainCategoryII.Text = "II";
            this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategoryI
            // 
            this.ccsRadioButtonTerrainCategoryI.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryI.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(12, 48);
            this.ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
            this.ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
            this.ccsRadioButtonTerrainCategoryI.TabIndex = 37;
            this.ccsRadioButtonTerrainCategoryI.Text = "I";
            this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
            // 
            // ccsBeLabelTerraincategory0
            // 
            this.ccsBeLabelTerraincategory0.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory0.Location = new System.Drawing.Point(46, 20);
            this.ccsBeLabelTerraincategory0.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsBeLabelTerraincategory0.Name = "ccsBeLabelTerraincategory0";
            this.ccsBeLabelTerraincategory0.Size = new System.Drawing.Size(350, 20);
            this.ccsBeLabelTerraincategory0.TabIndex = 36;
            this.ccsBeLabelTerraincategory0.Text = "__Zee, directle blootstelling aan zeewinden";
            // 
            // ccsRadioButtonTerrainCategoryO
            // 
            this.ccsRadioButtonTerrainCategoryO.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryO.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryO.Checked = true;
            this.ccsRadioButtonTerrainCategoryO.Location = new System.Drawing.Point(12, 17);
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
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelGebied3);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelGebied2);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelGebied1);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneNed3);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneNed2);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZoneNed1);
            this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxFrance);
            this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
            this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 301);
            this.ccsGroupBoxVWindZones.TabIndex = 5;
            this.ccsGroupBoxVWindZones.TabStop = false;
            this.ccsGroupBoxVWindZones.Text = "__Wind zones";
            // 
            // ccsButtonZoom
            // 
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
            this.ccsButtonZoom.Location = new System.Drawing.Point(389, 153);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 58;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsLabelGebied3
            // 
            this.ccsLabelGebied3.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelGebied3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelGebied3.Location = new System.Drawing.Point(31, 217);
            this.ccsLabelGebied3.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelGebied3.Name = "ccsLabelGebied3";
            this.ccsLabelGebied3.Size = new System.Drawing.Size(243, 57);
            this.ccsLabelGebied3.TabIndex = 57;
            this.ccsLabelGebied3.Text = "__Het resterende deel van nedeland";
            // 
            // ccsLabelGebied2
            // 
            this.ccsLabelGebied2.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelGebied2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelGebied2.Location = new System.Drawing.Point(31, 131);
            this.ccsLabelGebied2.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelGebied2.Name = "ccsLabelGebied2";
            this.ccsLabelGebied2.Size = new System.Drawing.Size(258, 57);
            this.ccsLabelGebied2.TabIndex = 56;
            this.ccsLabelGebied2.Text = "__Het resterende deel van de provincie Noord-Holland, de provincies Groningen, Fri" +
    "esland, Flevoland, Zuid-Holland en Zeeland";
            // 
            // ccsLabelGebied1
            // 
            this.ccsLabelGebied1.BackColor = System.Drawing.SystemColors.Window;
            this.ccsLabelGebied1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelGebied1.Location = new System.Drawing.Point(31, 46);
            this.ccsLabelGebied1.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelGebied1.Name = "ccsLabelGebied1";
            this.ccsLabelGebied1.Size = new System.Drawing.Size(258, 57);
            this.ccsLabelGebied1.TabIndex = 55;
            this.ccsLabelGebied1.Text = "__Markermeer, Waddeneilanden ed de provincie Noord-Holland ten noorden van de gem" +
    "eenten Meemskerk, Uirgeest, Wormerland, Purmerend en Edam-Volendam";
            // 
            // ccsRadioButtonWindZoneNed3
            // 
            this.ccsRadioButtonWindZoneNed3.AutoSize = true;
            this.ccsRadioButtonWindZoneNed3.BackColor = System.Drawing.SystemColors.Window;
            this.ccsRadioButtonWindZoneNed3.Location = new System.Drawing.Point(15, 191);
            this.ccsRadioButtonWindZoneNed3.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZoneNed3.Name = "ccsRadioButtonWindZoneNed3";
            this.ccsRadioButtonWindZoneNed3.Size = new System.Drawing.Size(83, 20);
            this.ccsRadioButtonWindZoneNed3.TabIndex = 52;
            this.ccsRadioButtonWindZoneNed3.Text = "__Gebied III";
            this.ccsRadioButtonWindZoneNed3.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZoneNed2
            // 
            this.ccsRadioButtonWindZoneNed2.AutoSize = true;
            this.ccsRadioButtonWindZoneNed2.BackColor = System.Drawing.SystemColors.Window;
            this.ccsRadioButtonWindZoneNed2.Location = new System.Drawing.Point(15, 107);
            this.ccsRadioButtonWindZoneNed2.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZoneNed2.Name = "ccsRadioButtonWindZoneNed2";
            this.ccsRadioButtonWindZoneNed2.Size = new System.Drawing.Size(80, 20);
            this.ccsRadioButtonWindZoneNed2.TabIndex = 51;
            this.ccsRadioButtonWindZoneNed2.Text = "__Gebied II";
            this.ccsRadioButtonWindZoneNed2.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZoneNed1
            // 
            this.ccsRadioButtonWindZoneNed1.AutoSize = true;
            this.ccsRadioButtonWindZoneNed1.BackColor = System.Drawing.SystemColors.Window;
            this.ccsRadioButtonWindZoneNed1.Checked = true;
            this.ccsRadioButtonWindZoneNed1.Location = new System.Drawing.Point(15, 23);
            this.ccsRadioButtonWindZoneNed1.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZoneNed1.Name = "ccsRadioButtonWindZoneNed1";
            this.ccsRadioButtonWindZoneNed1.Size = new System.Drawing.Size(77, 20);
            this.ccsRadioButtonWindZoneNed1.TabIndex = 50;
            this.ccsRadioButtonWindZoneNed1.TabStop = true;
            this.ccsRadioButtonWindZoneNed1.Text = "__Gebied I";
            this.ccsRadioButtonWindZoneNed1.UseVisualStyleBackColor = false;
            // 
            // pictureBoxFrance
            // 
            this.pictureBoxFrance.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxFrance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFrance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxFrance.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFrance.Image")));
            this.pictureBoxFrance.Location = new System.Drawing.Point(295, 12);
            this.pictureBoxFrance.Name = "pictureBoxFrance";
            this.pictureBoxFrance.Size = new System.Drawing.Size(114, 136);
            this.pictureBoxFrance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFrance.TabIndex = 35;
            this.pictureBoxFrance.TabStop = false;
            this.pictureBoxFrance.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // Dlg_WU_NetherlandsPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WU_NetherlandsPropertiesView";
            this.Size = new System.Drawing.Size(427, 500);
            this.Load += new System.EventHandler(this.Dlg_WU_NetherlandsPropertiesView_Load);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrance)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        #region ccs

        private System.Windows.Forms.Panel ccsPanelV2Background;
        private System.Windows.Forms.GroupBox ccsGroupBoxTerrainCategories;
        private System.Windows.Forms.Label ccsBeLabelTerraincategory4;
        private System.Windows.Forms.Label ccsBeLabelTerraincategory3;
        private System.Windows.Forms.Label ccsBeLabelTerraincategory2;
        private System.Windows.Forms.Label ccsBeLabelTerraincategory1;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIV;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryIII;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryII;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryI;
        private System.Windows.Forms.Label ccsBeLabelTerraincategory0;
        private System.Windows.Forms.RadioButton ccsRadioButtonTerrainCategoryO;
        private System.Windows.Forms.GroupBox ccsGroupBoxVWindZones;
        private System.Windows.Forms.PictureBox pictureBoxFrance;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZoneNed3;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZoneNed2;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZoneNed1;
        private System.Windows.Forms.Label ccsLabelGebied1;
        private System.Windows.Forms.Label ccsLabelGebied2;
        private System.Windows.Forms.Label ccsLabelGebied3;


        private System.Windows.Forms.Button ccsButtonZoom;
        
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
