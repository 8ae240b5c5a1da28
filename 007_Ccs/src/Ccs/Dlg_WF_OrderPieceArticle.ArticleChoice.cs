using System;
using System.Windows.Forms;

namespace Ccs
{
    // The piece article window's choice of its article, surface finish and pack unit, and the
    // refresh of its fields from the order line, through the line and the kernel as its other steps do.
    public partial class Dlg_WF_OrderPieceArticle
    {
        private unsafe void __DisposeUnmanagedResources()
        {
            if (m_pOriginalArticleCopy != null)
            {
                NativeHeap.Free(m_pOriginalArticleCopy);
                m_pOriginalArticleCopy = null;
            }
        }

        /// <summary>The line's quantities and prices (the quantity box too when asked) and the modified marks.</summary>
        private void UpdCtrls(bool a_bUpdQuantToOrder)
        {
            PB_MODIF_ARTICLE_ID.Visible = m_pOrderArticle.IsModifiedArticleId != 0;
            PB_MODIF_PACK_UNIT.Visible = m_pOrderArticle.IsModifiedPackUnit != 0;
            TXT_QuantCalc.Text = m_pOrderArticle.QuantCalc;
            if (a_bUpdQuantToOrder)
                TXT_QuantToOrder.Text = m_pOrderArticle.QuantToOrderWithoutUnit;
            PB_MODIF_QUANT_TO_ORDER.Visible = m_pOrderArticle.IsModifiedQuantToOrder != 0;
            TXT_QuantPackaged.Text = m_pOrderArticle.QuantPackaged;
            TXT_QuantPackUnit.Text = m_pOrderArticle.QuantPackUnit;
            TXT_PricePerPackUnit.Text = m_pOrderArticle.PricePerPackUnit;
            TXT_PricePerUnit.Text = m_pOrderArticle.PricePerUnit;
            TXT_PriceTotal.Text = m_pOrderArticle.PriceTotal;
            TXT_PriceTotalDiscount.Text = m_pOrderArticle.PriceTotalDiscount;
            GC.KeepAlive(this);
        }

        /// <summary>Shows the line's surface finish: prefix, code and description.</summary>
        private unsafe void UpdCtrlsSf()
        {
            H_DbId* sfDbId = ((H_OrderPieceArticle*)m_pOrderArticle.Item)->GetSurfaceFinish()->GetDbId();
            m_bNotEventOnCmbSfPrefix = true;
            Module1.SelectComboBoxItemByDescription(CMB_PrefixSf, new string(sfDbId->GetPrefix()));
            m_bNotEventOnCmbSfPrefix = false;
            TXT_CodeSfFromDb.Text = new string(sfDbId->GetCode());
            TXT_DescSf.Text = m_pOrderArticle.SurfaceFinishDesc;
            GC.KeepAlive(this);
        }

        /// <summary>The pack units that the article can be ordered in, the line's own selected.</summary>
        private unsafe void FillCmbPackUnit()
        {
            m_bNotEventOnCmbPackUnit = true;
            CMB_PackUnit.Items.Clear();
            int packUnit = m_pOrderArticle.Item->GetPackUnit();
            CMB_PackUnit.Items.Add(packUnit > 0 ? packUnit : 1);
            CMB_PackUnit.SelectedIndex = 0;
            CMB_PackUnit.Enabled = CMB_PackUnit.Items.Count > 1;
            m_bNotEventOnCmbPackUnit = false;
            GC.KeepAlive(this);
        }

        /// <summary>A surface finish can be chosen only for a valid article.</summary>
        private unsafe void AllowCtrlsSfSelect()
        {
            bool allowed = m_pOrderArticle.Item->IsFieldValid(H_OrderPieceArticle.eField.ARTICLE_ID) != 0;
            CMB_PrefixSf.Enabled = allowed;
            TXT_CodeSfFromDb.Enabled = allowed;
            TXT_SurfaceFinishOrderCode.Enabled = allowed;
            BTN_PickerSurfaceFinish.Enabled = allowed;
            GC.KeepAlive(this);
        }

        /// <summary>An article id typed or picked: the line takes it when the database holds it.</summary>
        private unsafe void ApplyArticleDbId(H_DbId* a_ArtDbId)
        {
            bool inDb = IsInputtedArticleInDb(a_ArtDbId) != 0;
            if (inDb)
                Module1.H_OrderArticle_SetArticleId(m_pOrderArticle.Item, a_ArtDbId);
            m_pOrderArticle.Item->SetFieldState(H_OrderPieceArticle.eField.ARTICLE_ID, inDb ? 1 : 0);
            if (inDb)
            {
                CheckIsModifiedArticleId();
                FillCmbPackUnit();
            }
            else
                ResetCmbPackUnit();
            TXT_Desc.Text = m_pOrderArticle.Description;
            UpdCtrls(true);
            UpdCtrlsDataIntegrity();
            AllowCtrlsSfSelect();
            UpdCtrlsWithResultType();
        }

        /// <summary>A surface finish typed or picked: kept when the database holds it, else cleared.</summary>
        private unsafe void ApplySfDbId(H_DbId* a_SfDbId)
        {
            if (HN_OrderArticle.IsSfInDb(a_SfDbId) != 0)
            {
                *((H_OrderPieceArticle*)m_pOrderArticle.Item)->GetSurfaceFinish()->GetDbId() = *a_SfDbId;
                CheckIsModifiedSfId();
            }
            else
                ResetSf();
            UpdCtrlsSf();
            UpdCtrlsDataIntegrity();
            UpdCtrls(true);
        }

        private unsafe void BTN_PickerArticle_DoClick()
        {
            H_DbId* picked = Module1.PickArticleDbId(m_pOrderArticle.TypeObject);
            if (picked == null)
                return;
            m_bNotEventOnCmbArtPrefix = true;
            Module1.SelectComboBoxItemByDescription(CMB_PrefixArticle, new string(picked->GetPrefix()));
            m_bNotEventOnCmbArtPrefix = false;
            TXT_CodeArticleFromDb.Text = new string(picked->GetCode());
            ApplyArticleDbId(picked);
        }

        private unsafe void BTN_PickerSurfaceFinish_DoClick()
        {
            H_DbId* picked = Module1.PickArticleDbId(CCS_pt_type.CCS_MANAGEMENT_TYPE_SURFACES);
            if (picked != null)
                ApplySfDbId(picked);
        }

        /// <summary>The order code of a surface finish typed in selects that finish.</summary>
        private unsafe void CheckSurfaceFinishOrderCode()
        {
            string orderCode = TXT_SurfaceFinishOrderCode.Text.Trim();
            if (orderCode.Length > 0)
                ApplySfDbId(Module1.FindSfDbIdByOrderCode(orderCode));
        }

        private unsafe void CMB_PackUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNotEventOnCmbPackUnit)
                return;
            CheckSinglePackageUnit();
            CheckIsModifiedPackUnit();
            UpdCtrls(true);
        }

        private unsafe void CMB_PrefixArticle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bNotEventOnCmbArtPrefix && TXT_CodeArticleFromDb.Text.Length > 0)
                ApplyArticleDbId(Module1.MakeDbId(CMB_PrefixArticle.Text, TXT_CodeArticleFromDb.Text));
        }

        private unsafe void TXT_CodeArticleFromDb_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ApplyArticleDbId(Module1.MakeDbId(CMB_PrefixArticle.Text, TXT_CodeArticleFromDb.Text));
        }

        private unsafe void TXT_SurfaceFinishId_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ApplySfDbId(Module1.MakeDbId(CMB_PrefixSf.Text, TXT_CodeSfFromDb.Text));
        }

        private unsafe void CMB_PrefixSf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bNotEventOnCmbSfPrefix && TXT_CodeSfFromDb.Text.Length > 0)
                ApplySfDbId(Module1.MakeDbId(CMB_PrefixSf.Text, TXT_CodeSfFromDb.Text));
        }

        /// <summary>Ok is refused while a field holds a data integrity error; Cancel puts the line back as it was when the window opened.</summary>
        private unsafe void Dlg_WF_OrderPieceArticle_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Yes && LBL_GeneralWng.Visible)
                e.Cancel = true;
            else if (DialogResult != DialogResult.Yes && m_pOriginalArticleCopy != null && m_pOrderArticle.Item != null)
                *m_pOrderArticle.Item = *(H_OrderArticle*)m_pOriginalArticleCopy;
        }
    }
}
