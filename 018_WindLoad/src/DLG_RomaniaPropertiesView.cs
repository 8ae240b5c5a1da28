/*
 * Shows a settings panel where the user picks one of three wind zones and one of four terrain
 * categories for Romania. MakeTranslation replaces the captions and keeps the translator. The zoom
 * button and the map picture both open a modal DLG_RomaniaMap. A region clicked on that map checks
 * the matching wind-zone radio button. MakeTranslation must run before any zoom click, because the
 * click handler reads m_translator.
 */
#region Using directives

using GALVATEC.VE;
using GALVATEC.UIClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.DotNetBar;

#endregion

namespace WindLoad
{
	internal class DLG_RomaniaPropertiesView: HN_IView
	{
		#region Controls
		/// <summary>
		/// If InitializeComponent throws, the partly built control is disposed before the exception
		/// is rethrown.
		/// </summary>
		public DLG_RomaniaPropertiesView() : base()
		{
			//This call is required by the Windows Form Designer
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

		
		/// <summary>
		/// Each caption is looked up by key, with its current text as the fallback. The terrain
		/// radio buttons keep their fixed numerals; only their description labels are translated.
		/// </summary>
		public override void MakeTranslation(HN_Translator translator)
		{
			m_translator=translator;
			ccsRadioButtonWindZone1.Text=translator.GetTranslation("ccsRomaniaRadioButtonWindZone1", ccsRadioButtonWindZone1.Text);
			ccsRadioButtonWindZone2.Text=translator.GetTranslation("ccsRomaniaRadioButtonWindZone2", ccsRadioButtonWindZone2.Text);
			ccsRadioButtonWindZone3.Text=translator.GetTranslation("ccsRomaniaRadioButtonWindZone3", ccsRadioButtonWindZone3.Text);
			ccsGroupBoxVWindZones.Text=translator.GetTranslation("ccsGroupBoxVWindZones",ccsGroupBoxVWindZones.Text);
			// The zoom button's tooltip falls back to a single space when the key has no
			// translation.
			toolTip1.SetToolTip(ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge"," "));
			
			ccsBeLabelTerraincategory1.Text=translator.GetTranslation("ccsRomaniaLabelTerraincategory1", ccsBeLabelTerraincategory1.Text);
			ccsBeLabelTerraincategory2.Text=translator.GetTranslation("ccsRomaniaLabelTerraincategory2", ccsBeLabelTerraincategory2.Text);
			ccsBeLabelTerraincategory3.Text=translator.GetTranslation("ccsRomaniaLabelTerraincategory3", ccsBeLabelTerraincategory3.Text);
			ccsBeLabelTerraincategory4.Text=translator.GetTranslation("ccsRomaniaLabelTerraincategory4", ccsBeLabelTerraincategory4.Text);
			ccsGroupBoxTerrainCategories.Text=translator.GetTranslation("ccsGroupBoxTerrainCategories",ccsGroupBoxTerrainCategories.Text);
			GC.KeepAlive(this);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_RomaniaPropertiesView));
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
			this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
			this.ccsButtonZoom = new System.Windows.Forms.Button();
			this.ccsRadioButtonWindZone3 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZone2 = new System.Windows.Forms.RadioButton();
			this.ccsRadioButtonWindZone1 = new System.Windows.Forms.RadioButton();
			this.pictureBoxRomania = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ccsPanelV2Background.SuspendLayout();
			this.ccsGroupBoxTerrainCategories.SuspendLayout();
			this.ccsGroupBoxVWindZones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRomania)).BeginInit();
			this.SuspendLayout();
			// 
			// ccsPanelV2Background
			// 
			this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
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
			this.ccsGroupBoxTerrainCategories.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory4);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory3);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory2);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory1);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryI);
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
			this.ccsBeLabelTerraincategory4.Location = new System.Drawing.Point(47, 171);
			this.ccsBeLabelTerraincategory4.MinimumSize = new System.Drawing.Size(0, 40);
			this.ccsBeLabelTerraincategory4.Name = "ccsBeLabelTerraincategory4";
			this.ccsBeLabelTerraincategory4.Size = new System.Drawing.Size(350, 40);
			this.ccsBeLabelTerraincategory4.TabIndex = 44;
			this.ccsBeLabelTerraincategory4.Text = "__Zone urbane dens construite";
			// 
			// ccsBeLabelTerraincategory3
			// 
			this.ccsBeLabelTerraincategory3.BackColor = System.Drawing.Color.Transparent;
			this.ccsBeLabelTerraincategory3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsBeLabelTerraincategory3.Location = new System.Drawing.Point(47, 127);
			this.ccsBeLabelTerraincategory3.MinimumSize = new System.Drawing.Size(0, 40);
			this.ccsBeLabelTerraincategory3.Name = "ccsBeLabelTerraincategory3";
			this.ccsBeLabelTerraincategory3.Size = new System.Drawing.Size(350, 40);
			this.ccsBeLabelTerraincategory3.TabIndex = 43;
			this.ccsBeLabelTerraincategory3.Text = "__Zone urbane cu densitate redusa de constructii";
			// 
			// ccsBeLabelTerraincategory2
			// 
			this.ccsBeLabelTerraincategory2.BackColor = System.Drawing.Color.Transparent;
			this.ccsBeLabelTerraincategory2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsBeLabelTerraincategory2.Location = new System.Drawing.Point(47, 83);
			this.ccsBeLabelTerraincategory2.MinimumSize = new System.Drawing.Size(0, 40);
			this.ccsBeLabelTerraincategory2.Name = "ccsBeLabelTerraincategory2";
			this.ccsBeLabelTerraincategory2.Size = new System.Drawing.Size(350, 40);
			this.ccsBeLabelTerraincategory2.TabIndex = 42;
			this.ccsBeLabelTerraincategory2.Text = "__Camp deschis";
			// 
			// ccsBeLabelTerraincategory1
			// 
			this.ccsBeLabelTerraincategory1.BackColor = System.Drawing.Color.Transparent;
			this.ccsBeLabelTerraincategory1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ccsBeLabelTerraincategory1.Location = new System.Drawing.Point(47, 40);
			this.ccsBeLabelTerraincategory1.MinimumSize = new System.Drawing.Size(0, 40);
			this.ccsBeLabelTerraincategory1.Name = "ccsBeLabelTerraincategory1";
			this.ccsBeLabelTerraincategory1.Size = new System.Drawing.Size(350, 40);
			this.ccsBeLabelTerraincategory1.TabIndex = 41;
			this.ccsBeLabelTerraincategory1.Text = "__Mare";
			// 
			// ccsRadioButtonTerrainCategoryIV
			// 
			this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryIV.BackColor = System.Drawing.Color.Transparent;
			this.ccsRadioButtonTerrainCategoryIV.Location = new System.Drawing.Point(13, 164);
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
			this.ccsRadioButtonTerrainCategoryIII.Location = new System.Drawing.Point(13, 120);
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
			this.ccsRadioButtonTerrainCategoryII.Location = new System.Drawing.Point(13, 76);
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
			this.ccsRadioButtonTerrainCategoryI.Location = new System.Drawing.Point(13, 32);
			this.ccsRadioButtonTerrainCategoryI.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
			this.ccsRadioButtonTerrainCategoryI.Size = new System.Drawing.Size(28, 20);
			this.ccsRadioButtonTerrainCategoryI.TabIndex = 37;
			this.ccsRadioButtonTerrainCategoryI.Text = "I";
			this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
			// 
			// ccsGroupBoxVWindZones
			// 
			this.ccsGroupBoxVWindZones.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsButtonZoom);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone3);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone2);
			this.ccsGroupBoxVWindZones.Controls.Add(this.ccsRadioButtonWindZone1);
			this.ccsGroupBoxVWindZones.Controls.Add(this.pictureBoxRomania);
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
			// pictureBoxRomania
			// 
			this.pictureBoxRomania.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxRomania.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxRomania.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRomania.Image")));
			this.pictureBoxRomania.Location = new System.Drawing.Point(191, 11);
			this.pictureBoxRomania.Name = "pictureBoxRomania";
			this.pictureBoxRomania.Size = new System.Drawing.Size(218, 152);
			this.pictureBoxRomania.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxRomania.TabIndex = 35;
			this.pictureBoxRomania.TabStop = false;
			this.pictureBoxRomania.Click += new System.EventHandler(this.ccsButtonZoom_Click);
			// 
			// DLG_RomaniaPropertiesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.ccsPanelV2Background);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "DLG_RomaniaPropertiesView";
			this.Size = new System.Drawing.Size(427, 500);
			this.Load += new System.EventHandler(this.DLG_RomaniaPropertiesView_Load);
			this.ccsPanelV2Background.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.PerformLayout();
			this.ccsGroupBoxVWindZones.ResumeLayout(false);
			this.ccsGroupBoxVWindZones.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRomania)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Radio buttons only exclude one another inside the same container, so the wind-zone and
		/// terrain choices stay independent through their two group boxes.
		/// </summary>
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
		private GroupBox ccsGroupBoxVWindZones;
		private PictureBox pictureBoxRomania;
		private RadioButton ccsRadioButtonWindZone3;
		private RadioButton ccsRadioButtonWindZone2;
		private RadioButton ccsRadioButtonWindZone1;
		private Button ccsButtonZoom;
		private ToolTip toolTip1;
		private IContainer components;

		private void DLG_RomaniaPropertiesView_Load(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Region ids 1 to 3 map to the three wind-zone buttons, and any other id leaves the
		/// selection unchanged. For example, id 2 checks zone 2, which unchecks zone 1 because they
		/// share a group box.
		/// </summary>
		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			switch((int)me.id)
			{
				case 1: ccsRadioButtonWindZone1.Checked=true; break;
				case 2: ccsRadioButtonWindZone2.Checked=true; break;
				case 3: ccsRadioButtonWindZone3.Checked=true; break;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both the zoom button and the map picture route here. Each click builds a new map dialog,
		/// subscribes to its region clicks and blocks until that dialog closes.
		/// </summary>
		private void ccsButtonZoom_Click(object sender, System.EventArgs e)
		{
			string sTitle="_Map";
			string sClose="_Close";
			sClose=m_translator.GetTranslation("ccsButtonClose", sClose);
			sTitle=m_translator.GetTranslation("comboItemRomania",sTitle);
			DLG_RomaniaMap dlg = new DLG_RomaniaMap(sTitle, sClose);
			dlg.RegionClick+=new MapControlEventHandler(this.onRegionClick);
			dlg.ShowDialog();
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The finally block makes the base disposal run even if releasing the components throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseComponents();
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
		/// <summary>
		/// components owns the tooltip.
		/// </summary>
		private void ReleaseComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
}
