using Presentation.StaticConstruction;

namespace Ccs
{
    /// <summary>
    /// The window of a glass table line of an order. A glass table line is a fixed glazing line, so
    /// it is the fixed glazing window over the line (over a new line when none is given); Ok gives
    /// Yes, as the other order article windows do.
    /// </summary>
    public class Dlg_WF_OrderGlassTable : Velranex.Dlg_WF_OrderFixedGlazing, IDlg_WF_OrderArticle
    {
        private readonly HN_OrderGlassTable m_pOrderArticle;

        public Dlg_WF_OrderGlassTable(HN_Manager aManager, HN_OrderGlassTable aArticle, HN_OrderArticleList aArticleList, bool aNewArticle)
            : this(aManager, aArticle ?? (HN_OrderGlassTable)HN_OrderArticle.CreateNew(CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE, aArticleList, aManager), aArticleList)
        {
        }

        private Dlg_WF_OrderGlassTable(HN_Manager aManager, HN_OrderGlassTable aArticle, HN_OrderArticleList aArticleList)
            : base(aManager, aArticle, aArticleList)
        {
            m_pOrderArticle = aArticle;
        }

        public virtual HN_OrderArticle GetNewArticle()
        {
            return m_pOrderArticle;
        }
    }
}
