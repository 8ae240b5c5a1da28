using System;
using System.Windows.Forms;
using Presentation.Winforms.Translation;

namespace Ccs
{
    // The vulcanized frame window's opening (its texts and the line's values, and a copy of the line
    // that Cancel puts back), its closing, and the kernel's view of the frame.
    public partial class Dlg_WF_OrderVulcanizedFrame
    {
        private unsafe void Dlg_WF_OrderVulcanizedFrame_Load(object sender, EventArgs e)
        {
            using (HN_Translation buttons = new HN_Translation("BUTT_TXT"))
            {
                BT_Ok.Text = buttons.Get(1, BT_Ok.Text);
                BT_Cancel.Text = buttons.Get(2, BT_Cancel.Text);
            }
            using (HN_Translation trans = new HN_Translation("WF_ORDVULC"))
            {
                Text = trans.Get(0, "__Order Vulcanized Frame");
                trans.Translate(BTN_ShowVf, 1, "__Show Vulcanized Frame");
            }
            TranslationControlEvents.AddMouseTranslationEvent(this);
            AcceptButton = null;
            if (m_pOriginalArticleCopy == null && m_pOrderVulcanizedFrame.Item != null)
            {
                m_pOriginalArticleCopy = (H_OrderVulcanizedFrame*)NativeHeap.Block(sizeof(H_OrderVulcanizedFrame));
                *m_pOriginalArticleCopy = *(H_OrderVulcanizedFrame*)m_pOrderVulcanizedFrame.Item;
            }
            TXT_CodeVfListFromDb.Text = m_pOrderVulcanizedFrame.Code;
            TXT_Description.Text = m_pOrderVulcanizedFrame.Description;
            UpdCtrls(1);
            AllowShowProperties();
            if (m_bNewArticle == 0)
                TXT_QuantToOrder.Focus();
        }

        /// <summary>Cancel puts the line back as it was when the window opened.</summary>
        private unsafe void Dlg_WF_OrderVulcanizedFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes && m_pOriginalArticleCopy != null && m_pOrderVulcanizedFrame.Item != null)
                *(H_OrderVulcanizedFrame*)m_pOrderVulcanizedFrame.Item = *m_pOriginalArticleCopy;
        }

        private unsafe void Dispose_Unmanaged()
        {
            if (m_pOriginalArticleCopy != null)
            {
                NativeHeap.Free(m_pOriginalArticleCopy);
                m_pOriginalArticleCopy = null;
            }
        }

        /// <summary>Shows the frame of the line in the kernel's viewer.</summary>
        private unsafe void BTN_ShowVfDoClick()
        {
            if (m_pOrderVulcanizedFrame.Item != null)
                Module1.H_OrderVulcanizedFrame_Show((H_OrderVulcanizedFrame*)m_pOrderVulcanizedFrame.Item);
        }
    }
}
