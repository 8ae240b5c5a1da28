// The native accessors of a piece article that its properties read (its variable expressions and
// the id of its primary drawing); the article's data is the kernel's.
namespace Ccs
{
    public partial class HN_PieceArticleRoot
    {
        private static unsafe H_VariableExpressionList* ptrGetVariableExprList(HP_PieceArticleRoot* pieceArticle)
        {
            return Module1.GetVariableExprListOfPieceArticle(pieceArticle);
        }

        private static unsafe HP_PieceArticleRoot* ptrGetFamilyPointerHP2(HP_PieceArticleRoot* pieceArticle)
        {
            return Module1.GetFamilyOfPieceArticle(pieceArticle);
        }

        /// <summary>Fills anItem with the id of the primary drawing of the article's family; without one it stays empty.</summary>
        private static unsafe void ptrGetPrimaryDrawingInfoOfPieceArticle(H_DbId* anItem, HP_PieceArticleRoot* family = null)
        {
            if (family != null)
                Module1.GetPrimaryDrawingInfoOfPieceArticle(anItem, family);
        }
    }
}
