/*
 * A WinForms view, derived from HN_IView, where the user picks one of five wind zones and one of
 * five terrain categories with radio buttons. It starts with wind zone 1 and terrain category 0
 * selected. MakeTranslation replaces the captions with translated text and stores the translator,
 * which the zoom handler reads later. Clicking the zoom button or the map picture opens a modal
 * DLG_CzechMap, whose region clicks select the matching wind zone here. Disposal releases the
 * component container, which owns the tooltip, before the base class is disposed.
 */
using System;
using System.Windows.Forms;

namespace WindLoad
{
    internal class DLG_CzechPropertiesView : HN_IView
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
        private System.Windows.Forms.PictureBox pictureBoxCzech;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone3;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone2;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone1;
        private System.Windows.Forms.Button ccsButtonZoom;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone5;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone4;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Owns the tooltip, which is created with this container; DisposeComponents disposes the
        /// container and so the tooltip too.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DLG_CzechPropertiesView()
        {
            bool initialized = false;
            // The finally block catches nothing. If InitializeComponent throws, the partly built
            // control is disposed and the exception still reaches the caller.
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (false == initialized)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Each caption is looked up by its key, with the current text passed as the second
        /// argument. The zoom tooltip passes a single space instead. The stored translator is what
        /// ccsButtonZoom_Click uses, so this method has to run before the user can zoom.
        /// </summary>
        public override void MakeTranslation(HN_Translator translator)
        {
            m_translator = translator;
            this.ccsRadioButtonWindZone1.Text = translator.GetTranslation("ccsCzRadioButtonWindZone1", this.ccsRadioButtonWindZone1.Text);
            this.ccsRadioButtonWindZone2.Text = translator.GetTranslation("ccsCzRadioButtonWindZone2", this.ccsRadioButtonWindZone2.Text);
            this.ccsRadioButtonWindZone3.Text = translator.GetTranslation("ccsCzRadioButtonWindZone3", this.ccsRadioButtonWindZone3.Text);
            this.ccsRadioButtonWindZone4.Text = translator.GetTranslation("ccsCzRadioButtonWindZone4", this.ccsRadioButtonWindZone4.Text);
            this.ccsRadioButtonWindZone5.Text = translator.GetTranslation("ccsCzRadioButtonWindZone5", this.ccsRadioButtonWindZone5.Text);
            this.ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", this.ccsGroupBoxVWindZones.Text);
            this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
            this.ccsBeLabelTerraincategory0.Text = translator.GetTranslation("ccsCzLabelTerraincategory0", this.ccsBeLabelTerraincategory0.Text);
            this.ccsBeLabelTerraincategory1.Text = translator.GetTranslation("ccsCzLabelTerraincategory1", this.ccsBeLabelTerraincategory1.Text);
            this.ccsBeLabelTerraincategory2.Text = translator.GetTranslation("ccsCzLabelTerraincategory2", this.ccsBeLabelTerraincategory2.Text);
            this.ccsBeLabelTerraincategory3.Text = translator.GetTranslation("ccsCzLabelTerraincategory3", this.ccsBeLabelTerraincategory3.Text);
            this.ccsBeLabelTerraincategory4.Text = translator.GetTranslation("ccsCzLabelTerraincategory4", this.ccsBeLabelTerraincategory4.Text);
            this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", this.ccsGroupBoxTerrainCategories.Text);
            GC.KeepAlive(this);
        }
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
          bool disposing)
        {
            // When disposing explicitly, base.Dispose(true) sits in a finally block so it runs
            // even if disposing the container throws. The return skips the base.Dispose(false)
            // call, which is only reached on the finalizer path.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        private void DisposeComponents()
        {
            global::System.ComponentModel.IContainer iContainer = this.components;
            if (iContainer != null)
                iContainer.Dispose();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Builds the control tree: a background panel holds the two group boxes. The wind-zone box
        /// holds five radio buttons, the zoom button and the map picture, and both the button and
        /// the picture are wired to the zoom handler. The terrain box holds five radio buttons,
        /// each paired with a description label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WindLoad.DLG_CzechPropertiesView));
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
            this.ccsRadioButtonWindZone5 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone4 = new System.Windows.Forms.RadioButton();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.ccsRadioButtonWindZone3 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone2 = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone1 = new System.Windows.Forms.RadioButton();
            this.pictureBoxCzech = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxTerrainCategories.SuspendLayout();
            this.ccsGroupBoxVWindZones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCzech)).BeginInit();
            this.SuspendLayout();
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
            this.ccsBeLabelTerraincategory4.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory4.Location = new System.Drawing.Point(46, 200);
            this.ccsBeLabelTerraincategory4.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory4.Name = "ccsBeLabelTerraincategory4";
            this.ccsBeLabelTerraincategory4.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory4.TabIndex = 44;
            this.ccsBeLabelTerraincategory4.Text = "__Oblasti, ve ktorych je najmene 15% pvrchu pokryto pozemniami stavbami, jejchiz " +
    "prumerna vyska je vetsi nez 15m";
            this.ccsBeLabelTerraincategory3.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory3.Location = new System.Drawing.Point(46, 155);
            this.ccsBeLabelTerraincategory3.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory3.Name = "ccsBeLabelTerraincategory3";
            this.ccsBeLabelTerraincategory3.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory3.TabIndex = 43;
            this.ccsBeLabelTerraincategory3.Text = "__Oblasti rovnomerne pokryte vegetaci nebo budovanymi nebo s izolovanymi prekazky" +
    "mi, jejichz vzdalenost je maximalne 20 nasobek vusky prekazek (jako jsou vesnice" +
    ", predemmetsky teren, souvisly les)";
            this.ccsBeLabelTerraincategory2.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory2.Location = new System.Drawing.Point(46, 111);
            this.ccsBeLabelTerraincategory2.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory2.Name = "ccsBeLabelTerraincategory2";
            this.ccsBeLabelTerraincategory2.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory2.TabIndex = 42;
            this.ccsBeLabelTerraincategory2.Text = "__ Oblasti s nizkou vegetaci jako je trava a s izolovanymi prekazkami (strormy bu" +
    "dowy), jejichz vzdalenost je vetsi nez 20 nasobek vysky prekazek";
            this.ccsBeLabelTerraincategory1.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory1.Location = new System.Drawing.Point(46, 67);
            this.ccsBeLabelTerraincategory1.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory1.Name = "ccsBeLabelTerraincategory1";
            this.ccsBeLabelTerraincategory1.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory1.TabIndex = 41;
            this.ccsBeLabelTerraincategory1.Text = "__Jezera nebo vodorovne oblasti se zanedbatelnou vegetaci a bez prekazek";
            this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(12, 198);
            this.ccsRadioButtonTerrainCategoryIV.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
            this.ccsRadioButtonTerrainCategoryIV.Size = new System.Drawing.Size(35, 20);
            this.ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
            this.ccsRadioButtonTerrainCategoryIV.Text = "IV";
            this.ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryIII.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryIII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryIII.Location = new System.Drawing.Point(12, 154);
            this.ccsRadioButtonTerrainCategoryIII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryIII.Name = "ccsRadioButtonTerrainCategoryIII";
            this.ccsRadioButtonTerrainCategoryIII.Size = new System.Drawing.Size(34, 20);
            this.ccsRadioButtonTerrainCategoryIII.TabIndex = 39;
            this.ccsRadioButtonTerrainCategoryIII.Text = "III";
            this.ccsRadioButtonTerrainCategoryIII.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryII.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryII.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(12, 110);
            this.ccsRadioButtonTerrainCategoryII.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
            this.ccsRadioButtonTerrainCategoryII.Size = new System.Drawing.Size(31, 20);
            this.ccsRadioButtonTerrainCategoryII.TabIndex = 38;
            this.ccsRadioButtonTerrainCategoryII.Text = "II";
            this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
            this.ccsRadioButtonTerrainCategoryI.AutoSize = true;
            this.ccsRadioButtonTerrainCategoryI.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(12, 66);
            this.ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
            this.ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
            this.ccsRadioButtonTerrainCategoryI.TabIndex = 37;
            this.ccsRadioButtonTerrainCategoryI.Text = "I";
            this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
            this.ccsBeLabelTerraincategory0.BackColor = System.Drawing.SystemColors.Window;
            this.ccsBeLabelTerraincategory0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsBeLabelTerraincategory0.Location = new System.Drawing.Point(44, 24);
            this.ccsBeLabelTerraincategory0.MinimumSize = new System.Drawing.Size(0, 40);
            this.ccsBeLabelTerraincategory0.Name = "ccsBeLabelTerraincategory0";
            this.ccsBeLabelTerraincategory0.Size = new System.Drawing.Size(350, 40);
            this.ccsBeLabelTerraincategory0.TabIndex = 36;
            this.ccsBeLabelTerraincategory0.Text = "__More nebo pobrezeni oblasti vystavene otverenemu mori";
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
            this.ccsGroupBoxVWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone5);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone4);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone3);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone2);
            this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone1);
            this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxCzech);
            this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
            this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
            this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 226);
            this.ccsGroupBoxVWindZones.TabIndex = 5;
            this.ccsGroupBoxVWindZones.TabStop = false;
            this.ccsGroupBoxVWindZones.Text = "__Wind zones";
            this.ccsRadioButtonWindZone5.AutoSize = true;
            this.ccsRadioButtonWindZone5.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone5.Location = new System.Drawing.Point(12, 147);
            this.ccsRadioButtonWindZone5.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone5.Name = "ccsRadioButtonWindZone5";
            this.ccsRadioButtonWindZone5.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone5.TabIndex = 56;
            this.ccsRadioButtonWindZone5.Text = "__Wind Zone 5";
            this.ccsRadioButtonWindZone5.UseVisualStyleBackColor = false;
            this.ccsRadioButtonWindZone4.AutoSize = true;
            this.ccsRadioButtonWindZone4.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone4.Location = new System.Drawing.Point(12, 115);
            this.ccsRadioButtonWindZone4.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone4.Name = "ccsRadioButtonWindZone4";
            this.ccsRadioButtonWindZone4.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone4.TabIndex = 55;
            this.ccsRadioButtonWindZone4.Text = "__Wind Zone 4";
            this.ccsRadioButtonWindZone4.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("ccsButtonZoom.Image")));
            this.ccsButtonZoom.Location = new System.Drawing.Point(389, 169);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonZoom.TabIndex = 54;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.ccsRadioButtonWindZone3.AutoSize = true;
            this.ccsRadioButtonWindZone3.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone3.Location = new System.Drawing.Point(12, 83);
            this.ccsRadioButtonWindZone3.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone3.Name = "ccsRadioButtonWindZone3";
            this.ccsRadioButtonWindZone3.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone3.TabIndex = 52;
            this.ccsRadioButtonWindZone3.Text = "__Wind Zone 3";
            this.ccsRadioButtonWindZone3.UseVisualStyleBackColor = false;
            this.ccsRadioButtonWindZone2.AutoSize = true;
            this.ccsRadioButtonWindZone2.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone2.Location = new System.Drawing.Point(12, 53);
            this.ccsRadioButtonWindZone2.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone2.Name = "ccsRadioButtonWindZone2";
            this.ccsRadioButtonWindZone2.Size = new System.Drawing.Size(99, 20);
            this.ccsRadioButtonWindZone2.TabIndex = 51;
            this.ccsRadioButtonWindZone2.Text = "__Wind Zone 2";
            this.ccsRadioButtonWindZone2.UseVisualStyleBackColor = false;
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
            this.pictureBoxCzech.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxCzech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCzech.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("pictureBoxCzech.Image")));
            this.pictureBoxCzech.Location = new System.Drawing.Point(191, 11);
            this.pictureBoxCzech.Name = "pictureBoxCzech";
            this.pictureBoxCzech.Size = new System.Drawing.Size(218, 152);
            this.pictureBoxCzech.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCzech.TabIndex = 35;
            this.pictureBoxCzech.TabStop = false;
            this.pictureBoxCzech.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "DLG_CzechPropertiesView";
            this.Size = new System.Drawing.Size(427, 500);
            this.Load += new System.EventHandler(this.DLG_CzechPropertiesView_Load);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
            this.ccsGroupBoxTerrainCategories.PerformLayout();
            this.ccsGroupBoxVWindZones.ResumeLayout(false);
            this.ccsGroupBoxVWindZones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCzech)).EndInit();
            this.ResumeLayout(false);
        }
        private void DLG_CzechPropertiesView_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Radio buttons in one container are exclusive, so checking one clears the rest. For
        /// example, id 4 checks zone 4 and unchecks zone 1. Ids outside 1 to 5 leave the selection
        /// as it is.
        /// </summary>
        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            int id = (int)me.id;
            switch (id)
            {
                case 1:
                    this.ccsRadioButtonWindZone1.Checked = true;
                    break;
                case 2:
                    this.ccsRadioButtonWindZone2.Checked = true;
                    break;
                case 3:
                    this.ccsRadioButtonWindZone3.Checked = true;
                    break;
                case 4:
                    this.ccsRadioButtonWindZone4.Checked = true;
                    break;
                case 5:
                    this.ccsRadioButtonWindZone5.Checked = true;
                    break;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The close caption and the map legend come from the translator stored by MakeTranslation.
        /// Because ShowDialog blocks until the map closes, each region click made in the map
        /// reaches onRegionClick while the dialog is open.
        /// </summary>
        private void ccsButtonZoom_Click(object sender, EventArgs e)
        {
            string title;
            string legend_text;
            legend_text = "_Map";
            title = "_Close";
            title = m_translator.GetTranslation("ccsButtonClose", title);
            legend_text = m_translator.GetTranslation("comboItemCzech", legend_text);

            DLG_CzechMap dlg = new DLG_CzechMap(legend_text, title);
            dlg.RegionClick += onRegionClick;
            dlg.ShowDialog();

            GC.KeepAlive(this);
        }
    }
}
