using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A specific type of Length article which can be used in stock
    /// </summary>
    [ContextClass(TranslateID = 907, DefaultLabel = "Length Article Stock")]
    public class LengthArticleStock : LengthArticle
    {
        /// <summary>
        /// The status of the article
        /// </summary>
        [ContextProperty(TranslateID = 908, DefaultLabel = "Status")]
        public unsafe StockStatus Status => (StockStatus)(*(int*)Module1.u_cli_length_article_stock_get_status(LengthArticleStockPointer()));

        /// <summary>
        /// Creates a wrapper for LengthArticleStock
        /// </summary>
        /// <param name="pointer">A pointer to the native stock length article</param>
        public unsafe LengthArticleStock(H_LengthArticle1* pointer) : base((H_LengthArticle*)pointer)
        {
        }

        /// <summary>
        /// Converts the inherited pointer to a H_LengthArticle1* to have access to its methods
        /// </summary>
        private unsafe H_LengthArticle1* LengthArticleStockPointer()
        {
            // This cast is valid only because the constructor takes an H_LengthArticle1* and
            // passes it to the base as H_LengthArticle*.
            return (H_LengthArticle1*)base.pointer;
        }
    }
}
