/*
 * On any close but Yes, the value that pti gave when RememberOpeningQuantToOrder ran is written
 * back through ptg and the modified flag is reset. Nothing is put back if that method never ran or
 * the line has no item.
 */
using System;
using System.Windows.Forms;

namespace Ccs
{
    // The construction article window's closing: Cancel puts back the quantity that the line had
    // when the window opened.
    public partial class Dlg_WF_OrderConstructionArticle
    {
        /// <summary>
        /// NaN means nothing was remembered, so the closing handler skips the restore.
        /// </summary>
        private double m_dOpeningQuantToOrder = double.NaN;

        private unsafe void Dlg_WF_OrderConstructionArticle_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes && !double.IsNaN(m_dOpeningQuantToOrder) && m_pOrderConstructionArticle.Item != null
                && Module1.pti(m_pOrderConstructionArticle.Item) != m_dOpeningQuantToOrder)
            {
                // Opening 5 and pth 5 give flag 0; pth 7 gives 1.
                m_pOrderConstructionArticle.IsModifiedQuantToOrder = m_dOpeningQuantToOrder == Module1.pth(m_pOrderConstructionArticle.Item) ? 0 : 1;
                Module1.ptg(m_pOrderConstructionArticle.Item, m_dOpeningQuantToOrder, 1);
            }
        }

        private unsafe void RememberOpeningQuantToOrder()
        {
            if (m_pOrderConstructionArticle.Item != null)
                m_dOpeningQuantToOrder = Module1.pti(m_pOrderConstructionArticle.Item);
        }

        private void upt()
        {
        }
    }
}
