/*
 * Distinguishes LengthArticle from PieceArticle; LengthArticle, being first, is the default zero
 * value.
 */
using Kernel.dotnet.cli.ReportGenerator.Data.Part;

namespace Presentation.Winforms.UserControls
{
    public enum eArticleType
    { 
        LengthArticle,
        PieceArticle
    }
}
