using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MelneRen;

namespace Ccs
{
	public partial class Dlg_WF_SpecificityArticle : Form
	{
		private CcsComboBox CBX_PrefixSpecificityArticle;

		private Panel PNL_General;

		private Panel PNL_DiscountListReceptor;

		private Button BTN_EditPieceArticle;

		private Button BT_PickerPiece;

		private TextBox TXT_CodeArticleFromDb;

		private TextBox TXT_Description;

		private GroupBox GRP_Panel;

		private Button BT_Cancel;

		private Button BT_Ok;

		private ToolTip toolTip1;

		private Panel panel1;

		private unsafe HN_Manager m_pManager;

		private unsafe HN_SpecificArticle m_pSpecificArticle;

		private unsafe Dlg_WU_SpecificArticleDiscount m_pListForm;

		private unsafe HN_SpecificArticleList m_pSpecificArticleList;

		private HN_SelectItemList m_pLibrairieList;

		private bool m_bNotEventOnComboPrefix;

		private bool m_bSelectAllowed;

		private bool m_bSpecificArticleSelected;

		private IContainer components;

		private unsafe void BT_PickerPiece_Click(object sender, EventArgs e)
		{
			MFCallBack method = BT_PickerPiece_DoClick;
			BeginInvoke(method);
		}

		private unsafe void BTN_EditPieceArticle_Click(object sender, EventArgs e)
		{
			MFCallBack method = BTN_EditPieceArticleDoClick;
			BeginInvoke(method);
		}

		private unsafe void Dlg_WF_SpecificityArticle_Resize(object sender, EventArgs e)
		{
			if (m_pListForm != null)
			{
				Size size = PNL_DiscountListReceptor.Size;
				m_pListForm.Size = size;
			}
			GC.KeepAlive(this);
		}

		private unsafe void CBX_PrefixSpecificityArticle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNotEventOnComboPrefix)
			{
				AllowEdit();
				if (ArticleInputted())
				{
					SetSelectionArticle();
				}
			}
		}

		private unsafe void TXT_CodeArticleFromDb_KeyUp(object sender, KeyEventArgs e)
		{
			if (!m_bNotEventOnComboPrefix)
			{
				AllowEdit();
				if (ArticleInputted())
				{
					SetSelectionArticle();
				}
			}
		}

		private unsafe void AllowEdit()
		{
			bool enabled = !m_bSelectAllowed || ArticleInputted();
			BTN_EditPieceArticle.Enabled = enabled;
			m_pListForm.Enabled = BTN_EditPieceArticle.Enabled;
			GC.KeepAlive(this);
		}

		private unsafe bool TestUnicity()
		{
			HN_Translation hN_Translation = new HN_Translation("WF_PIECSPE");
			if (m_bSelectAllowed && ArticleInputted())
			{
				H_SpecificArticlePiece* ptr = (H_SpecificArticlePiece*)m_pSpecificArticle.Item;
				if (m_pSpecificArticleList.ExistPiece(&ptr->Item))
				{
					H_SpecificArticlePiece* other = m_pSpecificArticleList.RetrievePiece(m_pSpecificArticleList.CurrentSpecificArticle, &ptr->Item);
					if (*ptr != *other)
					{
						MessageBox.Show(hN_Translation.Get(12, "__A piece article is already existing. Select a different piece article."), hN_Translation.Get(11, "__piece article already exist"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					(hN_Translation as IDisposable)?.Dispose();
					GC.KeepAlive(this);
					return true;
				}
			}
			(hN_Translation as IDisposable)?.Dispose();
			GC.KeepAlive(this);
			return false;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					(components as IDisposable)?.Dispose();
					Dlg_WU_SpecificArticleDiscount dlg_WU_SpecificArticleDiscount = m_pListForm;
					(dlg_WU_SpecificArticleDiscount as IDisposable)?.Dispose();
					m_pListForm = null;
					HN_SelectItemList hN_SelectItemList = m_pLibrairieList;
					(hN_SelectItemList as IDisposable)?.Dispose();
					m_pLibrairieList = null;
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		public unsafe void EnableFields(bool bEnabled)
		{
			if (m_bSelectAllowed == true)
			{
				CBX_PrefixSpecificityArticle.Enabled = bEnabled;
				TXT_CodeArticleFromDb.Enabled = bEnabled;
				BT_PickerPiece.Enabled = bEnabled;
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.PNL_General = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BT_Cancel = new System.Windows.Forms.Button();
			this.BT_Ok = new System.Windows.Forms.Button();
			this.CBX_PrefixSpecificityArticle = new global::MelneRen.CcsComboBox();
			this.PNL_DiscountListReceptor = new System.Windows.Forms.Panel();
			this.BTN_EditPieceArticle = new System.Windows.Forms.Button();
			this.TXT_Description = new System.Windows.Forms.TextBox();
			this.BT_PickerPiece = new System.Windows.Forms.Button();
			this.TXT_CodeArticleFromDb = new System.Windows.Forms.TextBox();
			this.GRP_Panel = new System.Windows.Forms.GroupBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.PNL_General.SuspendLayout();
			this.panel1.SuspendLayout();
			this.GRP_Panel.SuspendLayout();
			base.SuspendLayout();
			this.PNL_General.Controls.Add(this.panel1);
			this.PNL_General.Controls.Add(this.CBX_PrefixSpecificityArticle);
			this.PNL_General.Controls.Add(this.PNL_DiscountListReceptor);
			this.PNL_General.Controls.Add(this.TXT_Description);
			this.PNL_General.Controls.Add(this.TXT_CodeArticleFromDb);
			this.PNL_General.Controls.Add(this.GRP_Panel);
			this.PNL_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_General.Location = new System.Drawing.Point(0, 0);
			this.PNL_General.Name = "PNL_General";
			this.PNL_General.Size = new System.Drawing.Size(578, 303);
			this.PNL_General.TabIndex = 0;
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.BT_Cancel);
			this.panel1.Controls.Add(this.BT_Ok);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 268);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(578, 35);
			this.panel1.TabIndex = 55;
			this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
			this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BT_Cancel.Location = new System.Drawing.Point(500, 6);
			this.BT_Cancel.Name = "BT_Cancel";
			this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BT_Cancel.TabIndex = 54;
			this.BT_Cancel.Text = "Cancel";
			this.BT_Cancel.UseVisualStyleBackColor = false;
			this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_Ok.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
			this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.BT_Ok.Location = new System.Drawing.Point(419, 6);
			this.BT_Ok.Name = "BT_Ok";
			this.BT_Ok.Size = new System.Drawing.Size(75, 23);
			this.BT_Ok.TabIndex = 53;
			this.BT_Ok.Text = "Ok";
			this.BT_Ok.UseVisualStyleBackColor = false;
			this.CBX_PrefixSpecificityArticle.AutoSizeDropDown = true;
			this.CBX_PrefixSpecificityArticle.DisabledBackColor = System.Drawing.SystemColors.Window;
			this.CBX_PrefixSpecificityArticle.DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.CBX_PrefixSpecificityArticle.DisplayMember = "Text";
			this.CBX_PrefixSpecificityArticle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_PrefixSpecificityArticle.DropDownHeight = 200;
			this.CBX_PrefixSpecificityArticle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_PrefixSpecificityArticle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CBX_PrefixSpecificityArticle.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
			this.CBX_PrefixSpecificityArticle.ForeColor = System.Drawing.Color.Black;
			this.CBX_PrefixSpecificityArticle.FormattingEnabled = true;
			this.CBX_PrefixSpecificityArticle.IntegralHeight = false;
			this.CBX_PrefixSpecificityArticle.IsStandalone = false;
			this.CBX_PrefixSpecificityArticle.ItemHeight = 15;
			this.CBX_PrefixSpecificityArticle.Location = new System.Drawing.Point(24, 27);
			this.CBX_PrefixSpecificityArticle.MaxDropDownItems = 60;
			this.CBX_PrefixSpecificityArticle.Name = "CBX_PrefixSpecificityArticle";
			this.CBX_PrefixSpecificityArticle.Size = new System.Drawing.Size(189, 21);
			this.CBX_PrefixSpecificityArticle.TabIndex = 51;
			this.CBX_PrefixSpecificityArticle.SelectedIndexChanged += new System.EventHandler(CBX_PrefixSpecificityArticle_SelectedIndexChanged);
			this.PNL_DiscountListReceptor.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.PNL_DiscountListReceptor.Location = new System.Drawing.Point(12, 96);
			this.PNL_DiscountListReceptor.Name = "PNL_DiscountListReceptor";
			this.PNL_DiscountListReceptor.Size = new System.Drawing.Size(554, 161);
			this.PNL_DiscountListReceptor.TabIndex = 50;
			this.PNL_DiscountListReceptor.Text = "Discount list receptor";
			this.PNL_DiscountListReceptor.Click += new System.EventHandler(PNL_DiscountListReceptor_Click);
			this.BTN_EditPieceArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BTN_EditPieceArticle.BackColor = System.Drawing.Color.Transparent;
			this.BTN_EditPieceArticle.Location = new System.Drawing.Point(528, 22);
			this.BTN_EditPieceArticle.Name = "BTN_EditPieceArticle";
			this.BTN_EditPieceArticle.Size = new System.Drawing.Size(20, 20);
			this.BTN_EditPieceArticle.TabIndex = 49;
			this.BTN_EditPieceArticle.UseVisualStyleBackColor = false;
			this.BTN_EditPieceArticle.Click += new System.EventHandler(BTN_EditPieceArticle_Click);
			this.TXT_Description.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_Description.Enabled = false;
			this.TXT_Description.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_Description.Location = new System.Drawing.Point(24, 54);
			this.TXT_Description.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_Description.Name = "TXT_Description";
			this.TXT_Description.Size = new System.Drawing.Size(484, 20);
			this.TXT_Description.TabIndex = 48;
			this.TXT_Description.WordWrap = false;
			this.BT_PickerPiece.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BT_PickerPiece.BackColor = System.Drawing.Color.Transparent;
			this.BT_PickerPiece.Location = new System.Drawing.Point(502, 22);
			this.BT_PickerPiece.Name = "BT_PickerPiece";
			this.BT_PickerPiece.Size = new System.Drawing.Size(20, 20);
			this.BT_PickerPiece.TabIndex = 45;
			this.BT_PickerPiece.UseVisualStyleBackColor = false;
			this.BT_PickerPiece.Click += new System.EventHandler(BT_PickerPiece_Click);
			this.TXT_CodeArticleFromDb.BackColor = System.Drawing.SystemColors.Window;
			this.TXT_CodeArticleFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TXT_CodeArticleFromDb.Location = new System.Drawing.Point(222, 27);
			this.TXT_CodeArticleFromDb.MaxLength = 50;
			this.TXT_CodeArticleFromDb.MinimumSize = new System.Drawing.Size(4, 20);
			this.TXT_CodeArticleFromDb.Name = "TXT_CodeArticleFromDb";
			this.TXT_CodeArticleFromDb.Size = new System.Drawing.Size(286, 20);
			this.TXT_CodeArticleFromDb.TabIndex = 47;
			this.TXT_CodeArticleFromDb.WordWrap = false;
			this.TXT_CodeArticleFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(TXT_CodeArticleFromDb_KeyUp);
			this.TXT_CodeArticleFromDb.Leave += new System.EventHandler(CBX_PrefixSpecificityArticle_SelectedIndexChanged);
			this.GRP_Panel.Controls.Add(this.BTN_EditPieceArticle);
			this.GRP_Panel.Controls.Add(this.BT_PickerPiece);
			this.GRP_Panel.Location = new System.Drawing.Point(12, 4);
			this.GRP_Panel.Name = "GRP_Panel";
			this.GRP_Panel.Size = new System.Drawing.Size(554, 80);
			this.GRP_Panel.TabIndex = 52;
			this.GRP_Panel.TabStop = false;
			this.GRP_Panel.Text = "__Piece article";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(578, 303);
			base.Controls.Add(this.PNL_General);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(435, 320);
			base.Name = "Dlg_WF_SpecificityArticle";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "__Specific piece article";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Dlg_WF_SpecificityArticle_FormClosing);
			base.Load += new System.EventHandler(Dlg_WF_SpecificityArticle_Load);
			base.Resize += new System.EventHandler(Dlg_WF_SpecificityArticle_Resize);
			this.PNL_General.ResumeLayout(false);
			this.PNL_General.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.GRP_Panel.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void PNL_DiscountListReceptor_Click(object sender, EventArgs e)
		{
		}
	}
}
