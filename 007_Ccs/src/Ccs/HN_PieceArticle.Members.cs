// The half of the piece article that its memory image (the history of edited objects, undo) uses:
// the kernel writes the native article into a memory buffer and reads it back from there.
namespace Ccs
{
    public partial class HN_PieceArticle
    {
        private unsafe H_MemoryBufferWriter* GeneratePieceArticleMemoryBuffer(bool useCompare)
        {
            if (m_pPieceArticle == null)
                return null;
            return (H_MemoryBufferWriter*)Module1.GeneratePieceArticleMemoryBuffer(m_pPieceArticle, useCompare);
        }

        private unsafe E_DB_ACCESS OpenPieceArticleFromMemory(H_Error* A_Error)
        {
            m_pPieceArticle = Module1.OpenPieceArticleFromMemory(m_pPieceArticle, A_Error);
            return base.OpenCCSObjectFromMemory(A_Error);
        }
    }
}
