using System;
using System.Windows.Forms;

// The half of the specific surface finish window (a job's own surface finish: prefix, code, order
// code and colours) that its own handlers use: the constructor, the picker, the edit of the
// chosen finish, the check of the code entered and the closing, which keeps the choice in the
// job's specific article. The finishes are the kernel's (Module1).
namespace Ccs
{
  public partial class Dlg_WF_SelectSpecificity
  {
    /// <summary>aSpecificArticle: the entry edited; aCurrentList: the job's entries.</summary>
    public Dlg_WF_SelectSpecificity(HN_Manager aManager, HN_SpecificArticle aSpecificArticle, HN_SpecificArticleList aCurrentList)
    {
      m_pManager = aManager;
      m_pSpecificArticle = aSpecificArticle;
      m_pCurrentList = aCurrentList;
      InitializeComponent();
    }

    private unsafe void Dlg_WF_SelectSpecificity_Load(object sender, EventArgs e)
    {
      using (HN_Translation buttons = new HN_Translation("BUTT_TXT"))
      {
        BT_Ok.Text = buttons.Get(1, BT_Ok.Text);
        BT_Cancel.Text = buttons.Get(2, BT_Cancel.Text);
      }
      Module1.PopulateComboBoxWithFabricatorPrefixForSpecificity(CBX_PrefixSpecificity, false);
      if (m_DualColorCtrl == null)
      {
        m_DualColorCtrl = new Dlg_WU_DualColorCtrl();
        m_DualColorCtrl.Dock = DockStyle.Fill;
        PNL_Color.Controls.Add(m_DualColorCtrl);
      }
      if (m_pSpecificArticle != null)
      {
        Module1.SelectComboBoxItemByID(CBX_PrefixSpecificity, Module1.PartnerType(m_pSpecificArticle.Prefix));
        TXT_CodeCalcTableFromDb.Text = m_pSpecificArticle.SubCode;
        TXT_Description.Text = m_pSpecificArticle.Description;
        TXT_SurfaceFinishOrderCode.Text = Module1.GetSpecificOrderCode(m_pSpecificArticle.Item);
      }
      AllowEdit();
    }

    /// <summary>A finish is entered when a prefix other than "-" is chosen and a code typed.</summary>
    private bool ValidIdEntered()
    {
      return CBX_PrefixSpecificity.SelectedItem != null && CBX_PrefixSpecificity.SelectedItem.ToString() != "-"
        && TXT_CodeCalcTableFromDb.Text.Trim() != "";
    }

    private string EnteredCode()
    {
      return CBX_PrefixSpecificity.SelectedItem + "/" + TXT_CodeCalcTableFromDb.Text.Trim();
    }

    private void BT_PickerSpecificity_DoClick()
    {
      string code = Module1.PickSurfaceFinish(m_pManager, CBX_PrefixSpecificity.SelectedItem?.ToString(), TXT_CodeCalcTableFromDb.Text);
      if (string.IsNullOrEmpty(code))
        return;
      int sep = code.IndexOf('/');
      if (sep > 0)
        Module1.SelectComboBoxItemByID(CBX_PrefixSpecificity, Module1.PartnerType(code.Substring(0, sep)));
      TXT_CodeCalcTableFromDb.Text = sep >= 0 ? code.Substring(sep + 1) : code;
      TXT_Description.Text = Module1.GetSurfaceFinishDescription(EnteredCode());
      AllowEdit();
    }

    private void BTN_Edit_DoClick()
    {
      if (ValidIdEntered())
      {
        Module1.EditSurfaceFinish(m_pManager, EnteredCode());
        TXT_Description.Text = Module1.GetSurfaceFinishDescription(EnteredCode());
      }
    }

    private void TXT_SurfaceFinishOrderCode_KeyUp(object sender, KeyEventArgs e)
    {
      AllowEdit();
    }

    /// <summary>
    /// Ok (DialogResult.No) keeps the entered finish and its order code in the entry; an unknown
    /// finish keeps the window open.
    /// </summary>
    private unsafe void Dlg_WF_SelectSpecificity_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult != DialogResult.No || m_pSpecificArticle == null)
        return;
      string description = ValidIdEntered() ? Module1.GetSurfaceFinishDescription(EnteredCode()) : null;
      if (string.IsNullOrEmpty(description))
      {
        e.Cancel = true;
        return;
      }
      m_pSpecificArticle.Prefix = CBX_PrefixSpecificity.SelectedItem.ToString();
      m_pSpecificArticle.SubCode = TXT_CodeCalcTableFromDb.Text.Trim();
      m_pSpecificArticle.Description = description;
      Module1.SetSpecificOrderCode(m_pSpecificArticle.Item, TXT_SurfaceFinishOrderCode.Text.Trim());
    }
  }
}
