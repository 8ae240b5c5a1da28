using System;
using System.Windows.Forms;

// The half of the specific piece article window (a job's own piece article and its discounts) that
// its own handlers use: the constructor, the piece article picker and edit, the check of the
// article entered and the closing, which keeps the choice in the job's entry; and the list of the
// article's discounts (Dlg_WU_SpecificArticleDiscount) that it shows.
namespace Ccs
{
	public partial class Dlg_WF_SpecificityArticle
	{
		/// <summary>aSelectAllowed: the article may be chosen (a new entry); else only its discounts are edited.</summary>
		public Dlg_WF_SpecificityArticle(HN_Manager aManager, HN_SpecificArticle aSpecificArticle, HN_SpecificArticleList aSpecificArticleList, bool aSelectAllowed)
		{
			m_pManager = aManager;
			m_pSpecificArticle = aSpecificArticle;
			m_pSpecificArticleList = aSpecificArticleList;
			m_bSelectAllowed = aSelectAllowed;
			InitializeComponent();
		}

		private unsafe void Dlg_WF_SpecificityArticle_Load(object sender, EventArgs e)
		{
			using (HN_Translation buttons = new HN_Translation("BUTT_TXT"))
			{
				BT_Ok.Text = buttons.Get(1, BT_Ok.Text);
				BT_Cancel.Text = buttons.Get(2, BT_Cancel.Text);
			}
			using (HN_Translation translation = new HN_Translation("WF_PIECSPE"))
			{
				Text = translation.Get(0, Text);
				GRP_Panel.Text = translation.Get(1, GRP_Panel.Text);
			}
			m_bNotEventOnComboPrefix = true;
			m_pLibrairieList = new HN_SelectItemList();
			Module1.PopulateComboBoxWithFabricatorPrefixForSpecificity(CBX_PrefixSpecificityArticle, false);
			Module1.SelectComboBoxItemByID(CBX_PrefixSpecificityArticle, Module1.PartnerType(m_pSpecificArticle.Prefix));
			TXT_CodeArticleFromDb.Text = m_pSpecificArticle.SubCode;
			TXT_Description.Text = m_pSpecificArticle.Description;
			m_bSpecificArticleSelected = ArticleInputted();
			m_pListForm = new Dlg_WU_SpecificArticleDiscount(m_pManager, new HN_SpecificArticleDiscountList(m_pManager, Module1.GetDiscountListOfSpecificPiece((H_SpecificArticlePiece*)m_pSpecificArticle.Item)));
			m_pListForm.Size = PNL_DiscountListReceptor.Size;
			PNL_DiscountListReceptor.Controls.Add(m_pListForm);
			EnableFields(true);
			AllowEdit();
			m_bNotEventOnComboPrefix = false;
		}

		/// <summary>An article is entered when a prefix other than "-" is chosen and a code typed.</summary>
		private bool ArticleInputted()
		{
			return CBX_PrefixSpecificityArticle.SelectedItem != null && CBX_PrefixSpecificityArticle.SelectedItem.ToString() != "-"
				&& TXT_CodeArticleFromDb.Text.Trim() != "";
		}

		private string EnteredCode()
		{
			return CBX_PrefixSpecificityArticle.SelectedItem + "/" + TXT_CodeArticleFromDb.Text.Trim();
		}

		/// <summary>The entry stands for the piece article entered; its description shows whether the article exists.</summary>
		private unsafe void SetSelectionArticle()
		{
			string description = Module1.SetSpecificPieceArticle((H_SpecificArticlePiece*)m_pSpecificArticle.Item, EnteredCode());
			m_bSpecificArticleSelected = !string.IsNullOrEmpty(description);
			TXT_Description.Text = description ?? "";
			if (m_bSpecificArticleSelected)
			{
				m_pSpecificArticle.Prefix = CBX_PrefixSpecificityArticle.SelectedItem.ToString();
				m_pSpecificArticle.SubCode = TXT_CodeArticleFromDb.Text.Trim();
				m_pSpecificArticle.Description = TXT_Description.Text;
			}
		}

		private void BT_PickerPiece_DoClick()
		{
			string code = Module1.PickPieceArticle(m_pManager, EnteredCode(), false);
			if (string.IsNullOrEmpty(code))
				return;
			int sep = code.IndexOf('/');
			m_bNotEventOnComboPrefix = true;
			if (sep > 0)
				Module1.SelectComboBoxItemByID(CBX_PrefixSpecificityArticle, Module1.PartnerType(code.Substring(0, sep)));
			TXT_CodeArticleFromDb.Text = sep >= 0 ? code.Substring(sep + 1) : code;
			m_bNotEventOnComboPrefix = false;
			AllowEdit();
			SetSelectionArticle();
		}

		/// <summary>Opens the piece article of the entry in its own window.</summary>
		private unsafe void BTN_EditPieceArticleDoClick()
		{
			if (!ArticleInputted())
				return;
			using (HN_PieceArticle article = new HN_PieceArticle(EnteredCode(), TXT_Description.Text, CCS_pt_type.CCS_PT_PIECE_ARTICLE, m_pManager))
			{
				article.EditPieceArticleIndependentForm((H_SpecificArticlePiece*)m_pSpecificArticle.Item, false);
			}
		}

		/// <summary>Ok needs a known article that the job holds no other entry for.</summary>
		private void Dlg_WF_SpecificityArticle_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.Yes)
				return;
			if (m_bSelectAllowed && (!m_bSpecificArticleSelected || TestUnicity()))
				e.Cancel = true;
		}
	}

	/// <summary>The discounts of a job's specific piece article, one row per package unit.</summary>
	public class Dlg_WU_SpecificArticleDiscount : UserControl
	{
		private readonly HN_Manager m_pManager;
		private readonly HN_SpecificArticleDiscountList m_pDiscountList;
		private readonly ListView m_List;

		public Dlg_WU_SpecificArticleDiscount(HN_Manager aManager, HN_SpecificArticleDiscountList aDiscountList)
		{
			m_pManager = aManager;
			m_pDiscountList = aDiscountList;
			m_List = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
			using (HN_Translation translation = new HN_Translation("WF_PIECSPE"))
			{
				m_List.Columns.Add(translation.Get(5, "__Package unit"), 120);
				m_List.Columns.Add(translation.Get(6, "__Discount"), 120);
			}
			m_List.DoubleClick += List_DoubleClick;
			Controls.Add(m_List);
			RebuildList();
		}

		public void RebuildList()
		{
			m_List.Items.Clear();
			foreach (HN_SpecificArticleDiscount discount in m_pDiscountList)
				m_List.Items.Add(new ListViewItem(new[] { discount.PackageUnit, discount.Discount }) { Tag = discount });
		}

		/// <summary>A double click edits the discount of the row.</summary>
		private void List_DoubleClick(object sender, EventArgs e)
		{
			if (m_List.SelectedItems.Count == 1 && ((HN_SpecificArticleDiscount)m_List.SelectedItems[0].Tag).EditSpecicifity())
				RebuildList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				((IDisposable)m_pDiscountList)?.Dispose();
			base.Dispose(disposing);
		}
	}
}
