using COMP_WindLoad;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad
{
    internal class DLG_SloveniaPropertiesView : HN_IView
    {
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
        private System.Windows.Forms.PictureBox pictureBoxSlovenia;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone3;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone2;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone1;
        private System.Windows.Forms.Button ccsButtonZoom;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Container that owns toolTip1; Dispose releases it through this field.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DLG_SloveniaPropertiesView()
        {
            // Tracks whether InitializeComponent finished, so that a throw partway through
            // disposes the controls already created before the exception propagates.
            Boolean l_boolInitialized = false;
            try
            {
                InitializeComponent();
                l_boolInitialized = true;
            }
            finally
            {
                if (l_boolInitialized == false)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Each lookup passes the control's current designer text as the second argument, next to
        /// its key, and assigns the result back to the control.
        /// </summary>
        public override void MakeTranslation(HN_Translator translator)
        {
            m_translator = translator;
            ccsRadioButtonWindZone1.Text = translator.GetTranslation("ccsSlRadioButtonWindZone1", ccsRadioButtonWindZone1.Text);
            ccsRadioButtonWindZone2.Text = translator.GetTranslation("ccsSlRadioButtonWindZone2", ccsRadioButtonWindZone2.Text);
            ccsRadioButtonWindZone3.Text = translator.GetTranslation("ccsSlRadioButtonWindZone3", ccsRadioButtonWindZone3.Text);
            ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", ccsGroupBoxVWindZones.Text);
            // The zoom button shows only an image and a single-space text, so this tooltip is its
            // only readable label.
            toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
            ccsBeLabelTerraincategory0.Text = translator.GetTranslation("ccsSlLabelTerraincategory0", ccsBeLabelTerraincategory0.Text);
            ccsBeLabelTerraincategory1.Text = translator.GetTranslation("ccsSlLabelTerraincategory1", ccsBeLabelTerraincategory1.Text);
            ccsBeLabelTerraincategory2.Text = translator.GetTranslation("ccsSlLabelTerraincategory2", ccsBeLabelTerraincategory2.Text);
            ccsBeLabelTerraincategory3.Text = translator.GetTranslation("ccsSlLabelTerraincategory3", ccsBeLabelTerraincategory3.Text);
            ccsBeLabelTerraincategory4.Text = translator.GetTranslation("ccsSlLabelTerraincategory4", ccsBeLabelTerraincategory4.Text);
            ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", ccsGroupBoxTerrainCategories.Text);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// On the disposing path the finally block runs base.Dispose(true) even if disposing the
        /// components container throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class is called; the components container is
                // not touched.
                base.Dispose(false);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_SloveniaPropertiesView));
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
            this.ccsRadioButtonWindZone3 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone2 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone1 = new System.Windows.Forms.RadioButton();
            this.pictureBoxSlovenia = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlovenia)).BeginInit();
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
            this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 237);
            this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 259);
            this.ccsGroupBoxTerrainCategories.TabIndex = 6;
            this.ccsGroupBoxTerrainCategories.TabStop = false;
            this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
            // 
            // ccsBeLabelTerraincategory4
            // 
            this.ccsBeLabelTerraincategory4.BackColor = System.Drawing.Color.Transparent;
            this.ccsBeLabelTerraincategory4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory4.Location = new System.Drawing.Point(46, 204);
            this.ccsBeLabelTerraincategory4.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory4.Name = "ccsBeLabelTerraincategory4";
            this.ccsBeLabelTerraincategory4.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory4.TabIndex = 44;
            this.ccsBeLabelTerraincategory4.Text = "__Oblasti, ve ktorych je najmene 15% pvrchu pokryto pozemniami stavbami, jejchiz p" +
    "rumerna vyska je vetsi nez 15m";
            // 
            // ccsBeLabelTerraincategory3
            // 
            this.ccsBeLabelTerraincategory3.BackColor = System.Drawing.Color.Transparent;
            this.ccsBeLabelTerraincategory3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory3.Location = new System.Drawing.Point(46, 160);
            this.ccsBeLabelTerraincategory3.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory3.Name = "ccsBeLabelTerraincategory3";
            this.ccsBeLabelTerraincategory3.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory3.TabIndex = 43;
            this.ccsBeLabelTerraincategory3.Text = "__Oblasti rovnomerne pokryte vegetaci nebo budovanymi nebo s izolovanymi prekazkam" +
    "i, jejichz vzdalenost je maximalne 20 nasobek vusky prekazek (jako jsou vesnice, " +
    "predemmetsky teren, souvisly les)";
            // 
            // ccsBeLabelTerraincategory2
            // 
            this.ccsBeLabelTerraincategory2.BackColor = System.Drawing.Color.Transparent;
            this.ccsBeLabelTerraincategory2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory2.Location = new System.Drawing.Point(46, 116);
            this.ccsBeLabelTerraincategory2.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory2.Name = "ccsBeLabelTerraincategory2";
            this.ccsBeLabelTerraincategory2.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory2.TabIndex = 42;
            this.ccsBeLabelTerraincategory2.Text = "__ Oblasti s nizkou vegetaci jako je trava a s izolovanymi prekazkami (strormy budowy" +
    "), jejichz vzdalenost je vetsi nez 20 nasobek vysky prekazek";
            // 
            // ccsBeLabelTerraincategory1
            // 
            this.ccsBeLabelTerraincategory1.BackColor = System.Drawing.Color.Transparent;
            this.ccsBeLabelTerraincategory1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory1.Location = new System.Drawing.Point(46, 72);
            this.ccsBeLabelTerraincategory1.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory1.Name = "ccsBeLabelTerraincategory1";
            this.ccsBeLabelTerraincategory1.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory1.TabIndex = 41;
            this.ccsBeLabelTerraincategory1.Text = "__Jezera nebo vodorovne oblasti se zanedbatelnou vegetaci a bez prekazek";
            // 
            // ccsRadioButtonTerrainCategoryIV
            // 
            this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 198);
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
            this.ccsRadioButtonTerrainCategoryIII.Location = new System.Drawing.Point(12, 154);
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
            this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 110);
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
            this.ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(12, 66);
            this.ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
            this.ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
            this.ccsRadioButtonTerrainCategoryI.TabIndex = 37;
            this.ccsRadioButtonTerrainCategoryI.Text = "I";
            this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
            // 
            // ccsBeLabelTerraincategory0
            // 
            this.ccsBeLabelTerraincategory0.BackColor = System.Drawing.Color.Transparent;
            this.ccsBeLabelTerraincategory0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory0.Location = new System.Drawing.Point(44, 29);
            this.ccsBeLabelTerraincategory0.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory0.Name = "ccsBeLabelTerraincategory0";
            this.ccsBeLabelTerraincategory0.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory0.TabIndex = 36;
            this.ccsBeLabelTerraincategory0.Text = "__More nebo pobrezeni oblasti vystavene otverenemu mori";
            // 
            // ccsRadioButtonTerrainCategoryO
            // 
            this.ccsRadioButtonTerrainCategoryO.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryO.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryO.Checked = true;
            this.ccsRadioButtonTerrainCategoryO.Location = new System.Drawing.Point(10, 22);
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
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone3);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone2);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone1);
            this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxSlovenia);
            this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
            this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 226);
            this.ccsGroupBoxVWindZones.TabIndex = 5;
            this.ccsGroupBoxVWindZones.TabStop = false;
            this.ccsGroupBoxVWindZones.Text = "__Wind zones";
            // 
            // ccsButtonZoom
            // 
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
            this.ccsButtonZoom.Location = new System.Drawing.Point(389, 169);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 54;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsRadioButtonWindZone3
            // 
            this.ccsRadioButtonWindZone3.AutoSize = true;
            this.ccsRadioButtonWindZone3.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone3.Location = new System.Drawing.Point(12, 79);
            this.ccsRadioButtonWindZone3.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone3.Name = "ccsRadioButtonWindZone3";
            this.ccsRadioButtonWindZone3.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone3.TabIndex = 52;
            this.ccsRadioButtonWindZone3.Text = "__Wind Zone 3";
            this.ccsRadioButtonWindZone3.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone2
            // 
            this.ccsRadioButtonWindZone2.AutoSize = true;
            this.ccsRadioButtonWindZone2.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone2.Location = new System.Drawing.Point(12, 50);
            this.ccsRadioButtonWindZone2.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone2.Name = "ccsRadioButtonWindZone2";
            this.ccsRadioButtonWindZone2.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone2.TabIndex = 51;
            this.ccsRadioButtonWindZone2.Text = "__Wind Zone 2";
            this.ccsRadioButtonWindZone2.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone1
            // 
            this.ccsRadioButtonWindZone1.AutoSize = true;
            this.ccsRadioButtonWindZone1.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone1.Checked = true;
            this.ccsRadioButtonWindZone1.Location = new System.Drawing.Point(12, 21);
            this.ccsRadioButtonWindZone1.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone1.Name = "ccsRadioButtonWindZone1";
            this.ccsRadioButtonWindZone1.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone1.TabIndex = 50;
            this.ccsRadioButtonWindZone1.TabStop = true;
            this.ccsRadioButtonWindZone1.Text = "__Wind Zone 1";
            this.ccsRadioButtonWindZone1.UseVisualStyleBackColor = false;
            // 
            // pictureBoxSlovenia
            // 
            this.pictureBoxSlovenia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSlovenia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSlovenia.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSlovenia.Image")));
            this.pictureBoxSlovenia.Location = new System.Drawing.Point(191, 11);
            this.pictureBoxSlovenia.Name = "pictureBoxSlovenia";
            this.pictureBoxSlovenia.Size = new System.Drawing.Size(218, 152);
            this.pictureBoxSlovenia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSlovenia.TabIndex = 35;
            this.pictureBoxSlovenia.TabStop = false;
            this.pictureBoxSlovenia.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // DLG_SloveniaPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "DLG_SloveniaPropertiesView";
            this.Size = new System.Drawing.Size(427, 500);
            this.Load += new System.EventHandler(this.DLG_SloveniaPropertiesView_Load);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlovenia)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Empty, but subscribed in InitializeComponent, so removing it means removing that
        /// subscription too.
        /// </summary>
        private void DLG_SloveniaPropertiesView_Load(object sender, EventArgs e)
        {

        }

        private void onRegionClick(Object sender, MapControlEventArgs me)
        {
            // The map's region id is cast to WindZone; an id outside Zone1 to Zone3 matches no
            // case and leaves the current selection unchanged.
            WindZone l_wndzZone = (WindZone)(me.id);
            switch (l_wndzZone)
            {
                case WindZone.Zone1:
                    // The wind-zone radio buttons share one group box, so checking one unchecks
                    // the others; for example, a Zone2 click moves the check from button 1 to
                    // button 2.
                    ccsRadioButtonWindZone1.Checked = true;
                    break;
                case WindZone.Zone2:
                    ccsRadioButtonWindZone2.Checked = true;
                    break;
                case WindZone.Zone3:
                    ccsRadioButtonWindZone3.Checked = true;
                    break;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both the zoom button and the map picture box are wired to this handler.
        /// </summary>
        private void ccsButtonZoom_Click(object sender, System.EventArgs e)
        {
            const String l_strTitleDefault = "_Map";
            const String l_strCloseTextDefault = "_Close";
            String l_strCloseText = l_strCloseTextDefault;
            // The close-button text and the window title come from the translator, falling back to
            // "_Close" and "_Map".
            l_strCloseText = m_translator.GetTranslation("ccsButtonClose", l_strCloseText);
            String l_strTitle = l_strTitleDefault;
            l_strTitle = m_translator.GetTranslation("comboItemSlovenia", l_strTitle);
            DLG_SloveniaMap l_dlgSlovenia = new DLG_SloveniaMap(l_strTitle, l_strCloseText);
            // Subscribed before ShowDialog, so region clicks made while the modal map is open
            // update this view right away.
            l_dlgSlovenia.RegionClick += new MapControlEventHandler(this.onRegionClick);
            l_dlgSlovenia.ShowDialog();
            GC.KeepAlive(this);
        }
    }
}
