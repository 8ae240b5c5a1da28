/*
 * Wraps a piece-article pointer as a database object. It casts the pointer to PermanentData on
 * construction and back to HP_PieceArticle in its private accessor.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1085, DefaultLabel = "Database Piece Article")]
    public class DatabasePieceArticle : DatabaseObject
    {
        public unsafe DatabasePieceArticle(global::HP_PieceArticle* p)
            : base((global::PermanentData*)p)
        { }

        private unsafe global::HP_PieceArticle* DatabasePieceArticlePointer()
        {
            return (global::HP_PieceArticle*)this.pointer;
        }
    }
}
