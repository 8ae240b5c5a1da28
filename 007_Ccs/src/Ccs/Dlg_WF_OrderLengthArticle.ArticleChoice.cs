using System;
using System.ComponentModel;
using System.Windows.Forms;
using Module = global::Module1;

namespace Ccs
{
    // The length article window's choice of its article and surface finish (typed in, picked, or by
    // the finish's order code) and their checks against the database, through the kernel as the
    // window's other steps do.
    public unsafe partial class Dlg_WF_OrderLengthArticle
    {
        private void FreeUnmanagedResources()
        {
            if (m_pOriginalArticleCopy != null)
            {
                NativeHeap.Free(m_pOriginalArticleCopy);
                m_pOriginalArticleCopy = null;
            }
        }

        /// <summary>A surface finish typed or picked: kept when the database holds it, else cleared (with a message when asked).</summary>
        private void CheckInputtedSfValid(H_DbId* a_SfDbId, bool a_bShowMessage)
        {
            if (HN_OrderArticle.IsSfInDb(a_SfDbId) != 0)
            {
                Module.SetSfDbId(Module.GetSurfaceFinish((H_OrderLengthArticle*)m_pOrderArticle.Item), a_SfDbId);
                Module.SetDataIntegrity(m_pOrderArticle.Item, 4, 1);
                CheckIsModifiedSfId();
            }
            else
            {
                if (a_bShowMessage)
                {
                    using (HN_Translation trans = new HN_Translation("WF_ORDLENG"))
                        MessageBox.Show(trans.Get(22, "__Surface finish not found in the database."), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                ResetSf();
            }
            UpdCtrlsSf();
            UpdCtrlsDataIntegrity();
            UpdCtrls(1);
        }

        /// <summary>The order code of a surface finish typed in selects that finish.</summary>
        private void CheckSurfaceFinishOrderCode()
        {
            string orderCode = TXT_SurfaceFinishOrderCode.Text.Trim();
            if (orderCode.Length == 0)
                return;
            CheckInputtedSfValid(Module.FindSfDbIdByOrderCode(orderCode), true);
        }

        /// <summary>Shows the article's surface finish: prefix, code, description and the modified mark.</summary>
        private void UpdCtrlsSf()
        {
            H_DbId* sfDbId = Module.GetSfDbId(Module.GetSurfaceFinish((H_OrderLengthArticle*)m_pOrderArticle.Item));
            m_bNotEventOnCmbSfPrefix = 1;
            Module.SelectComboBoxItemByDescription(CMB_PrefixSf, new string(Module.GetDbIdPrefix(sfDbId)));
            m_bNotEventOnCmbSfPrefix = 0;
            TXT_CodeSfFromDb.Text = new string(Module.GetDbIdCode(sfDbId));
            sbyte* description = Module.GetSfDescription(Module.GetSurfaceFinish((H_OrderLengthArticle*)m_pOrderArticle.Item));
            TXT_DescSf.Text = description != null ? new string(description) : "";
            PB_MODIF_SF_ID.Visible = m_pOrderArticle.IsModifiedSfId != 0;
            CHK_ReverseDualColor.Checked = Module.H_OrderLengthArticle_isInsideSurfaceFirst((H_OrderLengthArticle*)m_pOrderArticle.Item);
        }

        /// <summary>A surface finish can be chosen only for an article of the database that takes one.</summary>
        private void AllowCtrlsSfSelect()
        {
            bool allowed = Module.GetDataIntegrity(m_pOrderArticle.Item, 1) != 0 && Module.IsSurfaceFinishAllowed(m_pOrderArticle.Item) != 0;
            CMB_PrefixSf.Enabled = allowed;
            TXT_CodeSfFromDb.Enabled = allowed;
            TXT_SurfaceFinishOrderCode.Enabled = allowed;
            BTN_PickerSurfaceFinish.Enabled = allowed;
            CHK_ReverseDualColor.Enabled = allowed;
        }

        /// <summary>An article id typed or picked: the line takes it when the database holds it, else its properties are cleared.</summary>
        private void ApplyArticleDbId(H_DbId* a_ArtDbId)
        {
            if (IsInputtedArticleInDb(a_ArtDbId) != 0)
            {
                Module.SetArticleDbId(m_pOrderArticle.Item, a_ArtDbId);
                Module.SetDataIntegrity(m_pOrderArticle.Item, 1, 1);
                CheckIsModifiedArticleId();
            }
            else
            {
                ResetArticleProperties();
                Module.SetDataIntegrity(m_pOrderArticle.Item, 1, 0);
            }
            TXT_Desc.Text = m_pOrderArticle.Description;
            UpdCtrls(1);
            UpdCtrlsDataIntegrity();
            UpdCtrlsWithResultType();
            AllowCtrlsSfSelect();
        }

        private void BTN_PickerArticle_DoClick()
        {
            H_DbId* picked = Module.PickArticleDbId(m_pOrderArticle.TypeObject);
            if (picked == null)
                return;
            m_bNotEventOnCmbArtPrefix = 1;
            Module.SelectComboBoxItemByDescription(CMB_PrefixArticle, new string(Module.GetDbIdPrefix(picked)));
            m_bNotEventOnCmbArtPrefix = 0;
            TXT_CodeArticleFromDb.Text = new string(Module.GetDbIdCode(picked));
            ApplyArticleDbId(picked);
        }

        private void BTN_PickerSurfaceFinish_DoClick()
        {
            H_DbId* picked = Module.PickArticleDbId(CCS_pt_type.CCS_MANAGEMENT_TYPE_SURFACES);
            if (picked != null)
                CheckInputtedSfValid(picked, false);
        }

        private void CMB_PrefixArticle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNotEventOnCmbArtPrefix == 0 && TXT_CodeArticleFromDb.Text.Length > 0)
                ApplyArticleDbId(Module.MakeDbId(CMB_PrefixArticle.Text, TXT_CodeArticleFromDb.Text));
        }

        private void CMB_PrefixSf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNotEventOnCmbSfPrefix == 0 && TXT_CodeSfFromDb.Text.Length > 0)
                CheckInputtedSfValid(Module.MakeDbId(CMB_PrefixSf.Text, TXT_CodeSfFromDb.Text), true);
        }

        private void TXT_CodeArticleFromDb_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ApplyArticleDbId(Module.MakeDbId(CMB_PrefixArticle.Text, TXT_CodeArticleFromDb.Text));
        }

        private void TXT_SurfaceFinishId_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                CheckInputtedSfValid(Module.MakeDbId(CMB_PrefixSf.Text, TXT_CodeSfFromDb.Text), true);
        }

        /// <summary>The two colours of a dual-colour finish change sides.</summary>
        private void CHK_ReverseDualColor_Click(object sender, EventArgs e)
        {
            Module.SetInsideSurfaceFirst((H_OrderLengthArticle*)m_pOrderArticle.Item, CHK_ReverseDualColor.Checked ? 1 : 0);
            UpdCtrlsSf();
        }

        /// <summary>Ok is refused while a field holds a data integrity error; Cancel puts the line back as it was when the window opened.</summary>
        private unsafe void Dlg_WF_OrderLengthArticle_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Yes && LBL_GeneralWng.Visible)
                e.Cancel = true;
            else if (DialogResult != DialogResult.Yes && m_pOriginalArticleCopy != null && m_pOrderArticle.Item != null)
                *m_pOrderArticle.Item = *(H_OrderArticle*)m_pOriginalArticleCopy;
        }
    }
}
