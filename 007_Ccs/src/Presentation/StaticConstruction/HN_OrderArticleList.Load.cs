/*
 * Rebuilds the list from the current native order, one pass per result kind (length, piece, fixed
 * glazing), wrapping each native article in an HN_OrderArticle of the matching managed kind.
 * CopyAddItem makes a new native article in the current order, fills it from the source article,
 * and wraps it. It then copies the source's code, description and subtype onto the new article.
 * SetArticleTypeDescription then labels each article by its kind.
 */
using System;
using Ccs;

namespace Presentation.StaticConstruction
{
    // The articles of the order, read from the native order by kind of result, and the list's own
    // copy of an article handed over from another order's list (the split).
    public partial class HN_OrderArticleList
    {
        public override unsafe void InitList()
        {
            Clear(true);
            H_OrderNew* order = GetCurrOrderNewP();
            // Without a current order the list is left as Clear left it.
            if (order == null)
                return;
            AddArticles(order, H_ResultType.LENGTH_ARTICLE_RESULT, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE);
            AddArticles(order, H_ResultType.PIECE_ARTICLE_RESULT, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE);
            AddArticles(order, H_ResultType.FIXED_GLAZING_RESULT, CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE);
            // Keeps this list reachable up to this point, past the native calls above.
            GC.KeepAlive(this);
        }

        unsafe void AddArticles(H_OrderNew* order, H_ResultType resultType, CCS_pt_type articleType)
        {
            // A count of 0 adds nothing; articles come in native index order.
            int count = Module1.H_OrderNew_getArticleCount(order, resultType);
            for (int i = 0; i < count; i++)
            {
                H_OrderArticle* article = Module1.H_OrderNew_getArticle(order, resultType, i);
                // Null entries are skipped, so with a count of 3 and index 1 null, two articles
                // are added.
                if (article != null)
                    Add(HN_OrderArticle.Create(articleType, article, m_pManager));
            }
        }

        /// <summary>Adds to this list (and to its native order) a copy of an article of another list.</summary>
        public unsafe void CopyAddItem(HN_OrderArticle aArticle)
        {
            H_OrderNew* order = GetCurrOrderNewP();
            H_OrderArticle* copy = Module1.H_OrderNew_NewArticle(order, aArticle.TypeObject);
            if (aArticle.Item != null)
            {
                *copy = *aArticle.Item;
                *copy->GetArticleId() = *aArticle.Item->GetArticleId();
            }
            // The copy joins the order's article list only when there is an order.
            if (order != null)
                Module1.H_List_Add(Module1.H_OrderNew_GetArticles(order), copy);
            HN_OrderArticle newArticle = HN_OrderArticle.Create(aArticle.TypeObject, copy, m_pManager);
            // When Create gives no wrapper for the type, nothing is added to this list.
            if (newArticle == null)
                return;
            newArticle.Code = aArticle.Code;
            // A null description becomes an empty string.
            newArticle.Description = aArticle.Description ?? "";
            newArticle.ArticleSubType = aArticle.ArticleSubType;
            newArticle.ArticleSubTypeDescription = aArticle.ArticleSubTypeDescription;
            Add(newArticle);
            GC.KeepAlive(this);
        }

        /// <summary>Names each article's kind in the list of a transfer (the split).</summary>
        public void SetArticleTypeDescription()
        {
            HN_Translation translation = new HN_Translation("WU_LSTORDA");
            foreach (HN_OrderArticle article in this)
            {
                switch (article.TypeObject)
                {
                    case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE:
                        article.ArticleSubTypeDescription = translation.Get(40, "__Length article");
                        break;
                    case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_PIECE_ARTICLE:
                        article.ArticleSubTypeDescription = translation.Get(41, "__Piece article");
                        break;
                    case CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_GLASS_TABLE:
                        article.ArticleSubTypeDescription = translation.Get(42, "__Glass table");
                        break;
                    // Any other kind gets an empty label.
                    default:
                        article.ArticleSubTypeDescription = "";
                        break;
                }
            }
            translation.Dispose();
        }
    }
}
