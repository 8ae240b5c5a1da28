using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace WindLoad
{
	internal class DLG_HungaryPropertiesView : HN_IView
	{
		public DLG_HungaryPropertiesView()
		{
			// If InitializeComponent throws, the flag stays false and the base class is disposed,
			// so partly built controls are released before the exception propagates.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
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
			// Each lookup passes the current text as the fallback, so a key with no translation
			// keeps the designer text.
			this.ccsBeLabelTerraincategory1.Text = translator.GetTranslation("ccsHunLabelTerraincategory1", this.ccsBeLabelTerraincategory1.Text);
			this.ccsBeLabelTerraincategory2.Text = translator.GetTranslation("ccsHunLabelTerraincategory2", this.ccsBeLabelTerraincategory2.Text);
			this.ccsBeLabelTerraincategory3.Text = translator.GetTranslation("ccsHunLabelTerraincategory3", this.ccsBeLabelTerraincategory3.Text);
			this.ccsBeLabelTerraincategory4.Text = translator.GetTranslation("ccsHunLabelTerraincategory4", this.ccsBeLabelTerraincategory4.Text);
			this.ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", this.ccsGroupBoxTerrainCategories.Text);
			GC.KeepAlive(this);
		}

		private void DLG_HungaryPropertiesView_Load(object sender, EventArgs e)
		{
		}

		private void ccsButtonZoom_Click(object sender, EventArgs e)
		{
			string strTitel = "_Map";
			string strButton = "_Close";
			strButton = this.m_translator.GetTranslation("ccsButtonClose", strButton);
			strTitel = this.m_translator.GetTranslation("comboItemHungary", strTitel);
			new DLG_HungaryMap(strTitel, strButton).ShowDialog();
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal; the finally makes the base
			// dispose run even if that throws.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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

		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DLG_HungaryPropertiesView));
			this.ccsPanelV2Background = new Panel();
			this.ccsGroupBoxTerrainCategories = new GroupBox();
			this.ccsBeLabelTerraincategory4 = new Label();
			this.ccsBeLabelTerraincategory3 = new Label();
			this.ccsBeLabelTerraincategory2 = new Label();
			this.ccsBeLabelTerraincategory1 = new Label();
			this.ccsRadioButtonTerrainCategoryIV = new RadioButton();
			this.ccsRadioButtonTerrainCategoryIII = new RadioButton();
			this.ccsRadioButtonTerrainCategoryII = new RadioButton();
			this.ccsRadioButtonTerrainCategoryI = new RadioButton();
			this.ccsPanelV2Background.SuspendLayout();
			this.ccsGroupBoxTerrainCategories.SuspendLayout();
			base.SuspendLayout();
			this.ccsPanelV2Background.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.ccsPanelV2Background.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
			this.ccsPanelV2Background.Location = new Point(0, 0);
			this.ccsPanelV2Background.Name = "ccsPanelV2Background";
			this.ccsPanelV2Background.Size = new Size(427, 500);
			this.ccsPanelV2Background.TabIndex = 0;
			this.ccsGroupBoxTerrainCategories.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory4);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory3);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory2);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsBeLabelTerraincategory1);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIV);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryIII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryII);
			this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTerrainCategoryI);
			this.ccsGroupBoxTerrainCategories.Location = new Point(5, 3);
			this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
			this.ccsGroupBoxTerrainCategories.Size = new Size(419, 493);
			this.ccsGroupBoxTerrainCategories.TabIndex = 6;
			this.ccsGroupBoxTerrainCategories.TabStop = false;
			this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
			this.ccsBeLabelTerraincategory4.BackColor = Color.Transparent;
			this.ccsBeLabelTerraincategory4.ForeColor = SystemColors.WindowText;
			this.ccsBeLabelTerraincategory4.Location = new Point(46, 245);
			this.ccsBeLabelTerraincategory4.MinimumSize = new Size(0, 40);
			this.ccsBeLabelTerraincategory4.Name = "ccsBeLabelTerraincategory4";
			this.ccsBeLabelTerraincategory4.Size = new Size(350, 62);
			this.ccsBeLabelTerraincategory4.TabIndex = 44;
			this.ccsBeLabelTerraincategory4.Text = "__Olyan terulet, melynek lagalabb 15%-an epullettek allnak es azok atlagos magassaga meghaladaja a 15 m-t.";
			this.ccsBeLabelTerraincategory3.BackColor = Color.Transparent;
			this.ccsBeLabelTerraincategory3.ForeColor = SystemColors.WindowText;
			this.ccsBeLabelTerraincategory3.Location = new Point(46, 173);
			this.ccsBeLabelTerraincategory3.MinimumSize = new Size(0, 40);
			this.ccsBeLabelTerraincategory3.Name = "ccsBeLabelTerraincategory3";
			this.ccsBeLabelTerraincategory3.Size = new Size(350, 66);
			this.ccsBeLabelTerraincategory3.TabIndex = 43;
			this.ccsBeLabelTerraincategory3.Text = componentResourceManager.GetString("ccsBeLabelTerraincategory3.Text");
			this.ccsBeLabelTerraincategory2.BackColor = Color.Transparent;
			this.ccsBeLabelTerraincategory2.ForeColor = SystemColors.WindowText;
			this.ccsBeLabelTerraincategory2.Location = new Point(46, 100);
			this.ccsBeLabelTerraincategory2.MinimumSize = new Size(0, 40);
			this.ccsBeLabelTerraincategory2.Name = "ccsBeLabelTerraincategory2";
			this.ccsBeLabelTerraincategory2.Size = new Size(350, 66);
			this.ccsBeLabelTerraincategory2.TabIndex = 42;
			this.ccsBeLabelTerraincategory2.Text = "__Keves novenyzettel, pl. fuvel boritott, egymastol legalabb az akadalyok magassaganak 20-szerosat kitevo tavolsagban egyedul allo, elkulonitett akadalyokat (fak, epuletek) tartalmazo terulet";
			this.ccsBeLabelTerraincategory1.BackColor = Color.Transparent;
			this.ccsBeLabelTerraincategory1.ForeColor = SystemColors.WindowText;
			this.ccsBeLabelTerraincategory1.Location = new Point(46, 35);
			this.ccsBeLabelTerraincategory1.MinimumSize = new Size(0, 40);
			this.ccsBeLabelTerraincategory1.Name = "ccsBeLabelTerraincategory1";
			this.ccsBeLabelTerraincategory1.Size = new Size(350, 61);
			this.ccsBeLabelTerraincategory1.TabIndex = 41;
			this.ccsBeLabelTerraincategory1.Text = "__Tavak vagy sik, vizszintes terulet elhanyagolhato novenezytel es akadalyok nelkul";
			this.ccsRadioButtonTerrainCategoryIV.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryIV.BackColor = Color.Transparent;
			this.ccsRadioButtonTerrainCategoryIV.Location = new Point(12, 243);
			this.ccsRadioButtonTerrainCategoryIV.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonTerrainCategoryIV.Name = "ccsRadioButtonTerrainCategoryIV";
			this.ccsRadioButtonTerrainCategoryIV.Size = new Size(35, 20);
			this.ccsRadioButtonTerrainCategoryIV.TabIndex = 40;
			this.ccsRadioButtonTerrainCategoryIV.Text = "IV";
			this.ccsRadioButtonTerrainCategoryIV.UseVisualStyleBackColor = false;
			this.ccsRadioButtonTerrainCategoryIII.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryIII.BackColor = Color.Transparent;
			this.ccsRadioButtonTerrainCategoryIII.Location = new Point(12, 171);
			this.ccsRadioButtonTerrainCategoryIII.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonTerrainCategoryIII.Name = "ccsRadioButtonTerrainCategoryIII";
			this.ccsRadioButtonTerrainCategoryIII.Size = new Size(34, 20);
			this.ccsRadioButtonTerrainCategoryIII.TabIndex = 39;
			this.ccsRadioButtonTerrainCategoryIII.Text = "III";
			this.ccsRadioButtonTerrainCategoryIII.UseVisualStyleBackColor = false;
			this.ccsRadioButtonTerrainCategoryII.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryII.BackColor = Color.Transparent;
			this.ccsRadioButtonTerrainCategoryII.Location = new Point(12, 99);
			this.ccsRadioButtonTerrainCategoryII.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonTerrainCategoryII.Name = "ccsRadioButtonTerrainCategoryII";
			this.ccsRadioButtonTerrainCategoryII.Size = new Size(31, 20);
			this.ccsRadioButtonTerrainCategoryII.TabIndex = 38;
			this.ccsRadioButtonTerrainCategoryII.Text = "II";
			this.ccsRadioButtonTerrainCategoryII.UseVisualStyleBackColor = false;
			this.ccsRadioButtonTerrainCategoryI.AutoSize = true;
			this.ccsRadioButtonTerrainCategoryI.BackColor = Color.Transparent;
			this.ccsRadioButtonTerrainCategoryI.Checked = true;
			this.ccsRadioButtonTerrainCategoryI.Location = new Point(15, 32);
			this.ccsRadioButtonTerrainCategoryI.MinimumSize = new Size(0, 20);
			this.ccsRadioButtonTerrainCategoryI.Name = "ccsRadioButtonTerrainCategoryI";
			this.ccsRadioButtonTerrainCategoryI.Size = new Size(28, 20);
			this.ccsRadioButtonTerrainCategoryI.TabIndex = 37;
			this.ccsRadioButtonTerrainCategoryI.TabStop = true;
			this.ccsRadioButtonTerrainCategoryI.Text = "I";
			this.ccsRadioButtonTerrainCategoryI.UseVisualStyleBackColor = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.Controls.Add(this.ccsPanelV2Background);
			this.ForeColor = SystemColors.WindowText;
			base.Name = "DLG_HungaryPropertiesView";
			base.Size = new Size(427, 500);
			base.Load += new EventHandler(this.DLG_HungaryPropertiesView_Load);
			this.ccsPanelV2Background.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
			this.ccsGroupBoxTerrainCategories.PerformLayout();
			base.ResumeLayout(false);
		}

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

		/// <summary>
		/// DisposeComponents skips disposal while this is null.
		/// </summary>
		private Container components = null;
	}
}
