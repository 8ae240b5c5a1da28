/*
 * Lays out a settings panel with two radio groups: wind zones 1 to 4 beside a map picture, and
 * terrain categories 0 to IV. MakeTranslation relabels the controls and keeps the translator. The
 * zoom button and the picture both open a modal DLG_BelgiumMap dialog. Region clicks in that
 * dialog check the matching wind-zone radio button. MakeTranslation must run before any zoom
 * click, because the click handler reads m_translator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindLoad {
    class Dlg_WU_BelgiumPropertiesView : HN_IView {
        private Panel ccsPanelV2Background;
        private GroupBox ccsGroupBoxTerrainCategories;
        private Label ccsBeLabelTerraincategory4;
        private Label ccsBeLabelTerraincategory3;
        private Label ccsBeLabelTerraincategory2;
        private Label ccsBeLabelTerraincategory1;
        private RadioButton ccsRadioButtonTerrainCategoryIV;
        private RadioButton ccsRadioButtonTerrainCategoryIII;
        private RadioButton ccsRadioButtonTerrainCategoryII;
        private RadioButton ccsRadioButtonTerrainCategoryI;
        private Label ccsBeLabelTerraincategory0;
        private RadioButton ccsRadioButtonTerrainCategoryO;
        private GroupBox ccsGroupBoxVWindZones;
        /// <summary>
        /// Shows the map image; clicking it opens the same dialog as the zoom button.
        /// </summary>
        private PictureBox pictureBoxFrance;
        private RadioButton ccsRadioButtonWindZone4;
        private RadioButton ccsRadioButtonWindZone3;
        private RadioButton ccsRadioButtonWindZone2;
        private RadioButton ccsRadioButtonWindZone1;
        private Button ccsButtonZoom;
        /// <summary>
        /// Created with the components container, so Dispose(bool) disposes it along with the
        /// container.
        /// </summary>
        private ToolTip toolTip1;
        private IContainer components;

        /// <summary>
        /// If InitializeComponent throws partway, the partly built controls are disposed and the
        /// original exception is rethrown with its stack trace intact.
        /// </summary>
        public Dlg_WU_BelgiumPropertiesView() {
            try {
                InitializeComponent();
            }
            catch {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Each GetTranslation call passes the control's current text as the fallback, so an
        /// untranslated key keeps the designer text. The translator is stored for
        /// ccsButtonZoom_Click.
        /// </summary>
        public override void MakeTranslation(HN_Translator translator) {
            m_translator = translator;
            ccsRadioButtonWindZone1.Text = translator.GetTranslation("ccsRadioButtonWindZone1", ccsRadioButtonWindZone1.Text);
                        ccsRadioButtonWindZone2.Text = translator.GetTranslation("ccsRadioButtonWindZone2", ccsRadioButtonWindZone2.Text);
                        ccsRadioButtonWindZone3.Text = translator.GetTranslation("ccsRadioButtonWindZone3", ccsRadioButtonWindZone3.Text);
                        ccsRadioButtonWindZone4.Text = translator.GetTranslation("ccsRadioButtonWindZone4", ccsRadioButtonWindZone4.Text);
                        ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", ccsGroupBoxVWindZones.Text);
                        // The zoom button's visible text is a single space, so the tooltip carries
                        // its label. " " is also the fallback here.
                        toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));

                        ccsBeLabelTerraincategory0.Text = translator.GetTranslation("ccsBeLabelTerraincategory0", ccsBeLabelTerraincategory0.Text);
                        ccsBeLabelTerraincategory1.Text = translator.GetTranslation("ccsBeLabelTerraincategory1", ccsBeLabelTerraincategory1.Text);
                        ccsBeLabelTerraincategory2.Text = translator.GetTranslation("ccsBeLabelTerraincategory2", ccsBeLabelTerraincategory2.Text);
                        ccsBeLabelTerraincategory3.Text = translator.GetTranslation("ccsBeLabelTerraincategory3", ccsBeLabelTerraincategory3.Text);
                        ccsBeLabelTerraincategory4.Text = translator.GetTranslation("ccsBeLabelTerraincategory4", ccsBeLabelTerraincategory4.Text);
                        ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", ccsGroupBoxTerrainCategories.Text);

                    }

        /// <summary>
        /// Attached to Load in InitializeComponent but does nothing yet.
        /// </summary>
        private void Dlg_WU_BelgiumPropertiesView_Load(object sender, EventArgs e) {

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed resources are released only on an explicit Dispose, not from a finalizer.
            // The container also owns toolTip1.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_BelgiumPropertiesView));
            ccsPanelV2Background = new Panel();
            ccsGroupBoxTerrainCategories = new GroupBox();
            ccsBeLabelTerraincategory4 = new Label();
            ccsBeLabelTerraincategory3 = new Label();
            ccsBeLabelTerraincategory2 = new Label();
            ccsBeLabelTerraincategory1 = new Label();
            ccsRadioButtonTerrainCategoryIV = new RadioButton();
            ccsRadioButtonTerrainCategoryIII = new RadioButton();
            ccsRadioButtonTerrainCategoryII = new RadioButton();
            ccsRadioButtonTerrainCategoryI = new RadioButton();
            ccsBeLabelTerraincategory0 = new Label();
            ccsRadioButtonTerrainCategoryO = new RadioButton();
            ccsGroupBoxVWindZones = new GroupBox();
            ccsButtonZoom = new Button();
            ccsRadioButtonWindZone4 = new RadioButton();
            ccsRadioButtonWindZone3 = new RadioButton();
            ccsRadioButtonWindZone2 = new RadioButton();
            ccsRadioButtonWindZone1 = new RadioButton();
            pictureBoxFrance = new PictureBox();
            toolTip1 = new ToolTip(components);
            ccsPanelV2Background.SuspendLayout();
            ccsGroupBoxTerrainCategories.SuspendLayout();
            ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFrance)).BeginInit();
            SuspendLayout();
            // 
            // ccsPanelV2Background
            // 
            ccsPanelV2Background.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            ccsPanelV2Background.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ccsPanelV2Background.Controls.Add(ccsGroupBoxTerrainCategories);
            ccsPanelV2Background.Controls.Add(ccsGroupBoxVWindZones);
            ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
            ccsPanelV2Background.Name = "ccsPanelV2Background";
            ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
            ccsPanelV2Background.TabIndex = 0;
            // 
            // ccsGroupBoxTerrainCategories
            // 
            ccsGroupBoxTerrainCategories.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            ccsGroupBoxTerrainCategories.Controls.Add(ccsBeLabelTerraincategory4);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsBeLabelTerraincategory3);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsBeLabelTerraincategory2);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsBeLabelTerraincategory1);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsRadioButtonTerrainCategoryIV);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsRadioButtonTerrainCategoryIII);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsRadioButtonTerrainCategoryII);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsRadioButtonTerrainCategoryI);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsBeLabelTerraincategory0);
            ccsGroupBoxTerrainCategories.Controls.Add(ccsRadioButtonTerrainCategoryO);
            ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 312);
            ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
            ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 184);
            ccsGroupBoxTerrainCategories.TabIndex = 6;
            ccsGroupBoxTerrainCategories.TabStop = false;
            ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
            // 
            // ccsBeLabelTerraincategory4
            // 
            ccsBeLabelTerraincategory4.BackColor = Color.Transparent;
            ccsBeLabelTerraincategory4.ForeColor = SystemColors.WindowText;
            ccsBeLabelTerraincategory4.Location = new System.Drawing.Point(46, 145);
            ccsBeLabelTerraincategory4.MinimumSize = new System.Drawing.Size(0, 15);
            ccsBeLabelTerraincategory4.Name = "ccsBeLabelTerraincategory4";
            ccsBeLabelTerraincategory4.Size = new System.Drawing.Size(350, 20);
            ccsBeLabelTerraincategory4.TabIndex = 44;
            ccsBeLabelTerraincategory4.Text = "__Steden";
            // 
            // ccsBeLabelTerraincategory3
            // 
            ccsBeLabelTerraincategory3.BackColor = Color.Transparent;
            ccsBeLabelTerraincategory3.ForeColor = SystemColors.WindowText;
            ccsBeLabelTerraincategory3.Location = new System.Drawing.Point(46, 114);
            ccsBeLabelTerraincategory3.MinimumSize = new System.Drawing.Size(0, 15);
            ccsBeLabelTerraincategory3.Name = "ccsBeLabelTerraincategory3";
            ccsBeLabelTerraincategory3.Size = new System.Drawing.Size(350, 20);
            ccsBeLabelTerraincategory3.TabIndex = 43;
            ccsBeLabelTerraincategory3.Text = "__Dorpen, voorsteden, industrie, wouden";
            // 
            // ccsBeLabelTerraincategory2
            // 
            ccsBeLabelTerraincategory2.BackColor = Color.Transparent;
            ccsBeLabelTerraincategory2.ForeColor = SystemColors.WindowText;
            ccsBeLabelTerraincategory2.Location = new System.Drawing.Point(46, 83);
            ccsBeLabelTerraincategory2.MinimumSize = new System.Drawing.Size(0, 15);
            ccsBeLabelTerraincategory2.Name = "ccsBeLabelTerraincategory2";
            ccsBeLabelTerraincategory2.Size = new System.Drawing.Size(350, 20);
            ccsBeLabelTerraincategory2.TabIndex = 42;
            ccsBeLabelTerraincategory2.Text = "__Landelijke gebieden met geisoleerde obstakles";
            // 
            // ccsBeLabelTerraincategory1
            // 
            ccsBeLabelTerraincategory1.BackColor = Color.Transparent;
            ccsBeLabelTerraincategory1.ForeColor = SystemColors.WindowText;
            ccsBeLabelTerraincategory1.Location = new System.Drawing.Point(46, 52);
            ccsBeLabelTerraincategory1.MinimumSize = new System.Drawing.Size(0, 15);
            ccsBeLabelTerraincategory1.Name = "ccsBeLabelTerraincategory1";
            ccsBeLabelTerraincategory1.Size = new System.Drawing.Size(350, 20);
            ccsBeLabelTerraincategory1.TabIndex = 41;
            ccsBeLabelTerraincategory1.Text = "__Vlakke horizontale gebieden zonter obstakles";
            // 
            // ccsRadioButtonTerrainCategoryIV
            // 
            ccsRadioButtonTerrainCategoryIV.AutoSize = true;
            ccsRadioButtonTerrainCategoryIV.BackColor = Color.Transparent;
            ccsRadioButtonTerrainCategoryIV.ForeColor = SystemColors.WindowText;
            ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 141);
            ccsRadioButtonTerrainCategoryIV.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
            ccsRadioButtonTerrainCategoryIV.Size = new System.Drawing.Size(35, 20);
            ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
            ccsRadioButtonTerrainCategoryIV.Text = "IV";
            ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategoryIII
            // 
            ccsRadioButtonTerrainCategoryIII.AutoSize = true;
            ccsRadioButtonTerrainCategoryIII.BackColor = Color.Transparent;
            ccsRadioButtonTerrainCategoryIII.ForeColor = SystemColors.WindowText;
            ccsRadioButtonTerrainCategoryIII.Location = new System.Drawing.Point(12, 110);
            ccsRadioButtonTerrainCategoryIII.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonTerrainCategoryIII.Name = "ccsRadioButtonTerrainCategoryIII";
            ccsRadioButtonTerrainCategoryIII.Size = new System.Drawing.Size(34, 20);
            ccsRadioButtonTerrainCategoryIII.TabIndex = 39;
            ccsRadioButtonTerrainCategoryIII.Text = "III";
            ccsRadioButtonTerrainCategoryIII.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategoryII
            // 
            ccsRadioButtonTerrainCategoryII.AutoSize = true;
            ccsRadioButtonTerrainCategoryII.BackColor = Color.Transparent;
            ccsRadioButtonTerrainCategoryII.ForeColor = SystemColors.WindowText;
            ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 79);
            ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
            ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
            ccsRadioButtonTerrainCategoryII.TabIndex = 38;
            ccsRadioButtonTerrainCategoryII.Text = "II";
            ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonTerrainCategoryI
            // 
            ccsRadioButtonTerrainCategoryI.AutoSize = true;
            ccsRadioButtonTerrainCategoryI.BackColor = Color.Transparent;
            ccsRadioButtonTerrainCategoryI.ForeColor = SystemColors.WindowText;
            ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(12, 48);
            ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
            ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
            ccsRadioButtonTerrainCategoryI.TabIndex = 37;
            ccsRadioButtonTerrainCategoryI.Text = "I";
            ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
            // 
            // ccsBeLabelTerraincategory0
            // 
            ccsBeLabelTerraincategory0.BackColor = Color.Transparent;
            ccsBeLabelTerraincategory0.ForeColor = SystemColors.WindowText;
            ccsBeLabelTerraincategory0.Location = new System.Drawing.Point(46, 21);
            ccsBeLabelTerraincategory0.MinimumSize = new System.Drawing.Size(0, 15);
            ccsBeLabelTerraincategory0.Name = "ccsBeLabelTerraincategory0";
            ccsBeLabelTerraincategory0.Size = new System.Drawing.Size(350, 20);
            ccsBeLabelTerraincategory0.TabIndex = 36;
            ccsBeLabelTerraincategory0.Text = "__Zee, directle blootstelling aan zeewinden";
            // 
            // ccsRadioButtonTerrainCategoryO
            // 
            ccsRadioButtonTerrainCategoryO.AutoSize = true;
            ccsRadioButtonTerrainCategoryO.BackColor = Color.Transparent;
            ccsRadioButtonTerrainCategoryO.Checked = true;
            ccsRadioButtonTerrainCategoryO.ForeColor = SystemColors.WindowText;
            ccsRadioButtonTerrainCategoryO.Location = new System.Drawing.Point(12, 17);
            ccsRadioButtonTerrainCategoryO.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonTerrainCategoryO.Name = "ccsRadioButtonTerrainCategoryO";
            ccsRadioButtonTerrainCategoryO.Size = new System.Drawing.Size(31, 20);
            ccsRadioButtonTerrainCategoryO.TabIndex = 35;
            ccsRadioButtonTerrainCategoryO.TabStop = true;
            ccsRadioButtonTerrainCategoryO.Text = "0";
            ccsRadioButtonTerrainCategoryO.UseVisualStyleBackColor = false;
            // 
            // ccsGroupBoxVWindZones
            // 
            ccsGroupBoxVWindZones.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            ccsGroupBoxVWindZones.Controls.Add(ccsButtonZoom);
            ccsGroupBoxVWindZones.Controls.Add(ccsRadioButtonWindZone4);
            ccsGroupBoxVWindZones.Controls.Add(ccsRadioButtonWindZone3);
            ccsGroupBoxVWindZones.Controls.Add(ccsRadioButtonWindZone2);
            ccsGroupBoxVWindZones.Controls.Add(ccsRadioButtonWindZone1);
            ccsGroupBoxVWindZones.Controls.Add(pictureBoxFrance);
            ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
            ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 301);
            ccsGroupBoxVWindZones.TabIndex = 5;
            ccsGroupBoxVWindZones.TabStop = false;
            ccsGroupBoxVWindZones.Text = "__Wind zones";
            // 
            // ccsButtonZoom
            // 
            ccsButtonZoom.AccessibleRole = AccessibleRole.PushButton;
            ccsButtonZoom.BackColor = Color.Transparent;
            ccsButtonZoom.Image = (Image)(resources.GetObject("ccsButtonZoom.Image"));
            ccsButtonZoom.Location = new System.Drawing.Point(389, 218);
            ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            ccsButtonZoom.Name = "ccsButtonZoom";
            ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            ccsButtonZoom.TabIndex = 54;
            ccsButtonZoom.Text = " ";
            ccsButtonZoom.UseVisualStyleBackColor = false;
            ccsButtonZoom.Click += new EventHandler(ccsButtonZoom_Click);
            // 
            // ccsRadioButtonWindZone4
            // 
            ccsRadioButtonWindZone4.AutoSize = true;
            ccsRadioButtonWindZone4.BackColor = Color.Transparent;
            ccsRadioButtonWindZone4.Location = new System.Drawing.Point(12, 108);
            ccsRadioButtonWindZone4.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonWindZone4.Name = "ccsRadioButtonWindZone4";
            ccsRadioButtonWindZone4.Size = new System.Drawing.Size(99, 20);
            ccsRadioButtonWindZone4.TabIndex = 53;
            ccsRadioButtonWindZone4.Text = "__Wind Zone 4";
            ccsRadioButtonWindZone4.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone3
            // 
            ccsRadioButtonWindZone3.AutoSize = true;
            ccsRadioButtonWindZone3.BackColor = Color.Transparent;
            ccsRadioButtonWindZone3.Location = new System.Drawing.Point(12, 79);
            ccsRadioButtonWindZone3.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonWindZone3.Name = "ccsRadioButtonWindZone3";
            ccsRadioButtonWindZone3.Size = new System.Drawing.Size(99, 20);
            ccsRadioButtonWindZone3.TabIndex = 52;
            ccsRadioButtonWindZone3.Text = "__Wind Zone 3";
            ccsRadioButtonWindZone3.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone2
            // 
            ccsRadioButtonWindZone2.AutoSize = true;
            ccsRadioButtonWindZone2.BackColor = Color.Transparent;
            ccsRadioButtonWindZone2.Location = new System.Drawing.Point(12, 50);
            ccsRadioButtonWindZone2.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonWindZone2.Name = "ccsRadioButtonWindZone2";
            ccsRadioButtonWindZone2.Size = new System.Drawing.Size(99, 20);
            ccsRadioButtonWindZone2.TabIndex = 51;
            ccsRadioButtonWindZone2.Text = "__Wind Zone 2";
            ccsRadioButtonWindZone2.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone1
            // 
            ccsRadioButtonWindZone1.AutoSize = true;
            ccsRadioButtonWindZone1.BackColor = Color.Transparent;
            ccsRadioButtonWindZone1.Checked = true;
            ccsRadioButtonWindZone1.Location = new System.Drawing.Point(12, 21);
            ccsRadioButtonWindZone1.MinimumSize = new System.Drawing.Size(0, 20);
            ccsRadioButtonWindZone1.Name = "ccsRadioButtonWindZone1";
            ccsRadioButtonWindZone1.Size = new System.Drawing.Size(99, 20);
            ccsRadioButtonWindZone1.TabIndex = 50;
            ccsRadioButtonWindZone1.TabStop = true;
            ccsRadioButtonWindZone1.Text = "__Wind Zone 1";
            ccsRadioButtonWindZone1.UseVisualStyleBackColor = false;
            // 
            // pictureBoxFrance
            // 
            pictureBoxFrance.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxFrance.Cursor = Cursors.Hand;
            pictureBoxFrance.Image = (Image)(resources.GetObject("pictureBoxFrance.Image"));
            pictureBoxFrance.Location = new System.Drawing.Point(191, 11);
            pictureBoxFrance.Name = "pictureBoxFrance";
            pictureBoxFrance.Size = new System.Drawing.Size(218, 203);
            pictureBoxFrance.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxFrance.TabIndex = 35;
            pictureBoxFrance.TabStop = false;
            pictureBoxFrance.Click += new EventHandler(ccsButtonZoom_Click);
            // 
            // Dlg_WU_BelgiumPropertiesView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(ccsPanelV2Background);
            ForeColor = SystemColors.WindowText;
            Name = "Dlg_WU_BelgiumPropertiesView";
            Size = new System.Drawing.Size(427, 500);
            Load += new EventHandler(Dlg_WU_BelgiumPropertiesView_Load);
            ccsPanelV2Background.ResumeLayout(false);
            ccsGroupBoxTerrainCategories.ResumeLayout(false);
            ccsGroupBoxTerrainCategories.PerformLayout();
            ccsGroupBoxVWindZones.ResumeLayout(false);
            ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFrance)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Maps a region id from the map dialog to a wind-zone radio button. Ids outside 1 to 4
        /// leave the selection unchanged. The buttons share a group box, so checking one unchecks
        /// the others: id 3 checks zone 3 and clears zone 1.
        /// </summary>
        private void onRegionClick(object sender, MapControlEventArgs me) {
            System.Diagnostics.Debug.WriteLine("Region: " + me.id);
            switch (me.id) {
                case 1:
                    ccsRadioButtonWindZone1.Checked = true;
                    break;
                case 2:
                    ccsRadioButtonWindZone2.Checked = true;
                    break;
                case 3:
                    ccsRadioButtonWindZone3.Checked = true;
                    break;
                case 4:
                    ccsRadioButtonWindZone4.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Translates the dialog title and close caption, falling back to "_Map" and "_Close".
        /// </summary>
        private void ccsButtonZoom_Click(object sender, EventArgs e) {
            String sOpenMap = "_Map";
            String sClose = "_Close";

            sClose = m_translator.GetTranslation("ccsButtonClose", sClose);
            sOpenMap = m_translator.GetTranslation("comboItemBelgium", sOpenMap);

            // A new dialog is built on each click, so onRegionClick is subscribed exactly once per
            // dialog.
            DLG_BelgiumMap blg = new DLG_BelgiumMap(sOpenMap, sClose);

            blg.RegionClick += new MapControlEventHandler(onRegionClick);
            // Blocks until the map dialog closes. Region clicks made while it is open update the
            // radio buttons immediately.
            blg.ShowDialog();
        }
        #endregion
    }
}
