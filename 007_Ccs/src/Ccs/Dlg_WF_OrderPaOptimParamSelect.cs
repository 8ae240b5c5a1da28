/*
 * Lets the user choose, separately for fittings and for piece accessories, whether the
 * optimization uses the price criterion or the packing-unit criterion, and hands the choices back
 * through the getter methods. Load fills in translated captions and sets the radio buttons from
 * the two criterion fields. The CheckedChanged handlers write any later clicks back into those
 * fields. On closing, any result other than Yes (set by the OK button) resets both fields to the
 * price criterion.
 */
using System;
using Presentation.Winforms.Translation;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Ccs
{
	public partial class Dlg_WF_OrderPaOptimParamSelect : Form
	{
		/// <summary>
		/// Set to 1 while Load sets the radio buttons from the fields, so the CheckedChanged
		/// handlers do not write those changes back into the fields.
		/// </summary>
		private int m_bNotEventOnChk;
		/// <summary>
		/// Criterion for fittings, read by the caller through GetPackUnitFittings after the dialog
		/// closes.
		/// </summary>
		private opti_krit_stueck m_PackUnitFittings;
		private opti_krit_stueck m_PackUnitPieceAccessories;
		private GroupBox GRP_FittingsPU;
		private GroupBox GRP_PieceAccessoriesPU;
		private Panel PNL_General;
		private RadioButton RB_FittingsPrice;
		private RadioButton RB_FittingsPU;
		private RadioButton RB_PieceAccessoriesPrice;
		private RadioButton RB_PieceAccessoriesPU;
		private Button BT_Cancel;
		private Button BT_Ok;
		private Panel panel1;
		private System.ComponentModel.Container components;
	
		private void DisposeComponents()
		{
			
			if (components != null)
			{
				components.Dispose();
			}
			
			GC.KeepAlive(this);
		}
	
		public opti_krit_stueck GetPackUnitFittings()
		{
			return m_PackUnitFittings;
		}
	
		public opti_krit_stueck GetPackUnitAccessories()
		{
			return m_PackUnitPieceAccessories;
		}
	
		public opti_krit_stueck GetPackUnitAddPieceArticles()
		{
			return m_PackUnitPieceAccessories;
		}
	
		private void Init()
		{
			m_PackUnitFittings = opti_krit_stueck.krit_stueck_preis;
			m_PackUnitPieceAccessories = opti_krit_stueck.krit_stueck_preis;
		}
	
		private void Dlg_WF_OrderPaOptimParamSelect_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel or the window close box gives a result other than Yes, so the caller then
			// reads the price criterion for both groups whatever was clicked.
			if (DialogResult != DialogResult.Yes)
			{
				Init();
			}
		}
	
		private void Dlg_WF_OrderPaOptimParamSelect_Load(object sender, EventArgs e)
		{
			HN_Translation oTrans = new HN_Translation("WF_ORDOPTI");
			HN_Translation oBtnTrans = new HN_Translation("BUTT_TXT");
			BT_Ok.Text = oBtnTrans.Get(1, BT_Ok.Text);
			BT_Cancel.Text = oBtnTrans.Get(2, BT_Cancel.Text);
			// Replaces the Font scaling mode set in InitializeComponent.
			AutoScaleMode = AutoScaleMode.Dpi;
			IDisposable oBtnTransDisposable = oBtnTrans;
			if (oBtnTransDisposable != null)
			{
				oBtnTransDisposable.Dispose();
			}
			AcceptButton = null;
			Text = oTrans.Get(0, "__Order Piece Article Optimization");
			oTrans.Translate(GRP_FittingsPU, 1, "__PU fittings");
			oTrans.Translate(RB_FittingsPrice, 3, "__Price minimized");
			oTrans.Translate(RB_FittingsPU, 4, "__Optimized PU");
			oTrans.Translate(GRP_PieceAccessoriesPU, 2, "__PU piece accessories");
			oTrans.Translate(RB_PieceAccessoriesPrice, 3, "__Price minimized");
			oTrans.Translate(RB_PieceAccessoriesPU, 4, "__Optimized PU");
			TranslationControlEvents.AddMouseTranslationEvent(this);
			m_bNotEventOnChk = 1;
			// If m_PackUnitFittings is krit_stueck_ve, Price is unchecked and the next line checks
			// the PU button.
			RB_FittingsPrice.Checked = m_PackUnitFittings == opti_krit_stueck.krit_stueck_preis;
			RB_FittingsPU.Checked = !RB_FittingsPrice.Checked;
			RB_PieceAccessoriesPrice.Checked = m_PackUnitPieceAccessories == opti_krit_stueck.krit_stueck_preis;
			RB_PieceAccessoriesPU.Checked = !RB_PieceAccessoriesPrice.Checked;
			m_bNotEventOnChk = 0;
			IDisposable oTransDisposable = oTrans;
			if (oTransDisposable != null)
			{
				oTransDisposable.Dispose();
			}
			GC.KeepAlive(this);
		}
	
		private void RB_FittingsPrice_CheckedChanged(object sender, EventArgs e)
		{
			// Only the Price buttons are wired to handlers. Checking the PU button unchecks Price
			// in the same group, so this handler also fires for that choice, and Checked tells the
			// two choices apart.
			if (m_bNotEventOnChk == 0)
			{
				opti_krit_stueck selectedCriterion = RB_FittingsPrice.Checked ? opti_krit_stueck.krit_stueck_preis : opti_krit_stueck.krit_stueck_ve;
				m_PackUnitFittings = selectedCriterion;
			}
			GC.KeepAlive(this);
		}
	
		private void RB_PieceAccessoriesPrice_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bNotEventOnChk == 0)
			{
				opti_krit_stueck selectedCriterion = RB_PieceAccessoriesPrice.Checked ? opti_krit_stueck.krit_stueck_preis : opti_krit_stueck.krit_stueck_ve;
				m_PackUnitPieceAccessories = selectedCriterion;
			}
			GC.KeepAlive(this);
		}
	
		private void InitializeComponent()
		{
			PNL_General = new System.Windows.Forms.Panel();
			panel1 = new System.Windows.Forms.Panel();
			BT_Ok = new System.Windows.Forms.Button();
			BT_Cancel = new System.Windows.Forms.Button();
			GRP_PieceAccessoriesPU = new System.Windows.Forms.GroupBox();
			RB_PieceAccessoriesPU = new System.Windows.Forms.RadioButton();
			RB_PieceAccessoriesPrice = new System.Windows.Forms.RadioButton();
			GRP_FittingsPU = new System.Windows.Forms.GroupBox();
			RB_FittingsPU = new System.Windows.Forms.RadioButton();
			RB_FittingsPrice = new System.Windows.Forms.RadioButton();
			PNL_General.SuspendLayout();
			panel1.SuspendLayout();
			GRP_PieceAccessoriesPU.SuspendLayout();
			GRP_FittingsPU.SuspendLayout();
			SuspendLayout();
			PNL_General.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			PNL_General.BackColor = System.Drawing.SystemColors.Window;
			PNL_General.Controls.Add(panel1);
			PNL_General.Controls.Add(GRP_PieceAccessoriesPU);
			PNL_General.Controls.Add(GRP_FittingsPU);
			PNL_General.Dock = System.Windows.Forms.DockStyle.Fill;
			PNL_General.Location = new System.Drawing.Point(0, 0);
			PNL_General.Name = "PNL_General";
			PNL_General.Size = new System.Drawing.Size(272, 167);
			PNL_General.TabIndex = 0;
			panel1.BackColor = System.Drawing.SystemColors.Control;
			panel1.Controls.Add(BT_Ok);
			panel1.Controls.Add(BT_Cancel);
			panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel1.Location = new System.Drawing.Point(0, 132);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(272, 35);
			panel1.TabIndex = 2;
			BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			BT_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			BT_Ok.BackColor = System.Drawing.Color.Transparent;
			BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
			BT_Ok.Location = new System.Drawing.Point(113, 6);
			BT_Ok.Name = "BT_Ok";
			BT_Ok.Size = new System.Drawing.Size(75, 23);
			BT_Ok.TabIndex = 0;
			BT_Ok.Text = "Ok";
			BT_Ok.UseVisualStyleBackColor = false;
			BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			BT_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			BT_Cancel.Location = new System.Drawing.Point(194, 6);
			BT_Cancel.Name = "BT_Cancel";
			BT_Cancel.Size = new System.Drawing.Size(75, 23);
			BT_Cancel.TabIndex = 1;
			BT_Cancel.Text = "Cancel";
			BT_Cancel.UseVisualStyleBackColor = false;
			GRP_PieceAccessoriesPU.BackColor = System.Drawing.Color.Transparent;
			GRP_PieceAccessoriesPU.Controls.Add(RB_PieceAccessoriesPU);
			GRP_PieceAccessoriesPU.Controls.Add(RB_PieceAccessoriesPrice);
			GRP_PieceAccessoriesPU.Location = new System.Drawing.Point(14, 69);
			GRP_PieceAccessoriesPU.Name = "GRP_PieceAccessoriesPU";
			GRP_PieceAccessoriesPU.Size = new System.Drawing.Size(246, 51);
			GRP_PieceAccessoriesPU.TabIndex = 1;
			GRP_PieceAccessoriesPU.TabStop = false;
			GRP_PieceAccessoriesPU.Text = "__PU piece accessories";
			RB_PieceAccessoriesPU.AutoSize = true;
			RB_PieceAccessoriesPU.BackColor = System.Drawing.Color.Transparent;
			RB_PieceAccessoriesPU.ForeColor = System.Drawing.SystemColors.WindowText;
			RB_PieceAccessoriesPU.Location = new System.Drawing.Point(139, 19);
			RB_PieceAccessoriesPU.MinimumSize = new System.Drawing.Size(0, 20);
			RB_PieceAccessoriesPU.Name = "RB_PieceAccessoriesPU";
			RB_PieceAccessoriesPU.Size = new System.Drawing.Size(101, 20);
			RB_PieceAccessoriesPU.TabIndex = 1;
			RB_PieceAccessoriesPU.Text = "__Optimized PU";
			RB_PieceAccessoriesPU.UseVisualStyleBackColor = false;
			RB_PieceAccessoriesPrice.AutoSize = true;
			RB_PieceAccessoriesPrice.BackColor = System.Drawing.Color.Transparent;
			RB_PieceAccessoriesPrice.ForeColor = System.Drawing.SystemColors.WindowText;
			RB_PieceAccessoriesPrice.Location = new System.Drawing.Point(4, 19);
			RB_PieceAccessoriesPrice.MinimumSize = new System.Drawing.Size(0, 20);
			RB_PieceAccessoriesPrice.Name = "RB_PieceAccessoriesPrice";
			RB_PieceAccessoriesPrice.Size = new System.Drawing.Size(109, 20);
			RB_PieceAccessoriesPrice.TabIndex = 0;
			RB_PieceAccessoriesPrice.Text = "__Price minimized";
			RB_PieceAccessoriesPrice.UseVisualStyleBackColor = false;
			RB_PieceAccessoriesPrice.CheckedChanged += new System.EventHandler(RB_PieceAccessoriesPrice_CheckedChanged);
			GRP_FittingsPU.BackColor = System.Drawing.Color.Transparent;
			GRP_FittingsPU.Controls.Add(RB_FittingsPU);
			GRP_FittingsPU.Controls.Add(RB_FittingsPrice);
			GRP_FittingsPU.Location = new System.Drawing.Point(12, 12);
			GRP_FittingsPU.Name = "GRP_FittingsPU";
			GRP_FittingsPU.Size = new System.Drawing.Size(248, 51);
			GRP_FittingsPU.TabIndex = 0;
			GRP_FittingsPU.TabStop = false;
			GRP_FittingsPU.Text = "__PU fittings";
			RB_FittingsPU.AutoSize = true;
			RB_FittingsPU.BackColor = System.Drawing.Color.Transparent;
			RB_FittingsPU.ForeColor = System.Drawing.SystemColors.WindowText;
			RB_FittingsPU.Location = new System.Drawing.Point(141, 19);
			RB_FittingsPU.MinimumSize = new System.Drawing.Size(0, 20);
			RB_FittingsPU.Name = "RB_FittingsPU";
			RB_FittingsPU.Size = new System.Drawing.Size(101, 20);
			RB_FittingsPU.TabIndex = 1;
			RB_FittingsPU.Text = "__Optimized PU";
			RB_FittingsPU.UseVisualStyleBackColor = false;
			RB_FittingsPrice.AutoSize = true;
			RB_FittingsPrice.BackColor = System.Drawing.Color.Transparent;
			RB_FittingsPrice.ForeColor = System.Drawing.SystemColors.WindowText;
			RB_FittingsPrice.Location = new System.Drawing.Point(6, 19);
			RB_FittingsPrice.MinimumSize = new System.Drawing.Size(0, 20);
			RB_FittingsPrice.Name = "RB_FittingsPrice";
			RB_FittingsPrice.Size = new System.Drawing.Size(109, 20);
			RB_FittingsPrice.TabIndex = 0;
			RB_FittingsPrice.Text = "__Price minimized";
			RB_FittingsPrice.UseVisualStyleBackColor = false;
			RB_FittingsPrice.CheckedChanged += new System.EventHandler(RB_FittingsPrice_CheckedChanged);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Window;
			ClientSize = new System.Drawing.Size(272, 167);
			Controls.Add(PNL_General);
			ForeColor = System.Drawing.SystemColors.WindowText;
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(288, 205);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(288, 205);
			Name = "Dlg_WF_OrderPaOptimParamSelect";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "__Order Piece Article Optimization";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(Dlg_WF_OrderPaOptimParamSelect_FormClosing);
			Load += new System.EventHandler(Dlg_WF_OrderPaOptimParamSelect_Load);
			PNL_General.ResumeLayout(false);
			panel1.ResumeLayout(false);
			GRP_PieceAccessoriesPU.ResumeLayout(false);
			GRP_PieceAccessoriesPU.PerformLayout();
			GRP_FittingsPU.ResumeLayout(false);
			GRP_FittingsPU.PerformLayout();
			ResumeLayout(false);
		}
		
		protected override void Dispose(
			bool disposing)
		{
			if (disposing)
			{
				// The finally block runs base disposal even if releasing the components throws.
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
