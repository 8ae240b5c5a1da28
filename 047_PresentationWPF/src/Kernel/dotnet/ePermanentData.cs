namespace Kernel.dotnet
{
    /// <summary>
    /// Kind of permanent data (a table of the database) that an identifier designates: what a picker lists and
    /// what a database-code variable points to. A length or piece article is named by its table (HP_*), by its
    /// kernel class (INT_H_*) or plainly; a surface by its table or as SURFACE. The first three are the data
    /// types of a database-code variable (token, integer, data id). The kinds of stored data have the kernel's
    /// values of those kinds (CCS_pt_type), as the id wrappers cast one to the other.
    /// </summary>
    public enum ePermanentData
    {
        eePdToken,
        eePdInteger,
        eePdDataId,
        HP_LengthArticle = CCS_pt_type.CCS_PT_LENGTH_ARTICLE,
        HP_PieceArticle = CCS_pt_type.CCS_PT_PIECE_ARTICLE,
        HP_Surface = CCS_pt_type.SurfaceFinish,
        HP_Glasstable = CCS_pt_type.GLASS_TABLE_PT_TYPE,
        LanguageText = 7,
        FormLanguageText = CCS_pt_type.pt_formLanguageText,
        ReportTexts = 9,
        WYSIWYGData,
        ValueData,
        ChoiceValuesRef,
        InputParametersReportId,
        PUP_DOCUMENTS_OBJECTS_SUM_LIST_TABLE,
        LengthArticle = HP_LengthArticle,
        INT_H_LENGTH_ARTICLE = HP_LengthArticle,
        PiecesArticle = HP_PieceArticle,
        INT_H_PIECE_ARTICLE = HP_PieceArticle,
        SURFACE = HP_Surface,
    }
}
