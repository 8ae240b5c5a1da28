using System;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using Ccs;
using Presentation.StaticConstruction;

namespace Velranex
{
    // The fixed glazing window over an order line: its construction, its opening (texts, the line's
    // values, and a copy of the line that Cancel puts back), its closing and the unmanaged clean-up.
    public partial class Dlg_WF_OrderFixedGlazing
    {
        public Dlg_WF_OrderFixedGlazing(HN_Manager aManager, HN_OrderFixedGlazing aArticle, HN_OrderArticleList aArticleList)
        {
            m_Manager = aManager;
            m_pOrderFixedGlazing = aArticle;
            m_pOrderArticleList = aArticleList;
            InitializeComponent();
        }

        private unsafe void Dlg_WF_OrderFixedGlazing_Load(object sender, EventArgs e)
        {
            using (HN_Translation buttons = new HN_Translation("BUTT_TXT"))
            {
                BT_Ok.Text = buttons.Get(1, BT_Ok.Text);
                BT_Cancel.Text = buttons.Get(2, BT_Cancel.Text);
            }
            using (HN_Translation trans = new HN_Translation("WF_ORDGLAZ"))
                Text = trans.Get(0, "__Order Fixed Glazing");
            TranslationControlEvents.AddMouseTranslationEvent(this);
            AcceptButton = null;
            if (m_pOriginalArticleCopy == null && m_pOrderFixedGlazing.Item != null)
            {
                m_pOriginalArticleCopy = (H_OrderFixedGlazing*)NativeHeap.Block(sizeof(H_OrderFixedGlazing));
                *(H_OrderArticle*)m_pOriginalArticleCopy = *m_pOrderFixedGlazing.Item;
            }
            TXT_Description.Text = m_pOrderFixedGlazing.Description;
            TXT_ItemNumber.Text = m_pOrderFixedGlazing.ItemNum;
            TXT_JobNumber.Text = m_pOrderFixedGlazing.JobNum;
            TXT_Lettering.Text = m_pOrderFixedGlazing.Lettering;
            TXT_SurfaceFinish.Text = m_pOrderFixedGlazing.SurfaceFinishDesc;
            UpdCtrlsWithType();
            UpdCtrlsWithGeomShapeType();
            UpdCtrls(1);
            TXT_QuantToOrder.Focus();
        }

        /// <summary>Cancel puts the line back as it was when the window opened.</summary>
        private unsafe void Dlg_WF_OrderFixedGlazing_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes && m_pOriginalArticleCopy != null && m_pOrderFixedGlazing.Item != null)
                *m_pOrderFixedGlazing.Item = *(H_OrderArticle*)m_pOriginalArticleCopy;
        }

        /// <summary>The item number is the line's and is only shown: a change is put back.</summary>
        private void TXT_ItemNumber_TextChanged(object sender, EventArgs e)
        {
            if (TXT_ItemNumber.Text != m_pOrderFixedGlazing.ItemNum)
                TXT_ItemNumber.Text = m_pOrderFixedGlazing.ItemNum;
        }

        private unsafe void upv()
        {
            if (m_pOriginalArticleCopy != null)
            {
                NativeHeap.Free(m_pOriginalArticleCopy);
                m_pOriginalArticleCopy = null;
            }
        }
    }
}
