namespace HDialogs.CommonControls
{
    /// <summary>
    /// Text numbers of the additional articles picker's column headers in the CADMODULE section.
    /// </summary>
    enum eTranslation
    {
        WUAdditionalArticlesPickerNumbIndex = 190,
        WUAdditionalArticlesPickerDescIndex,
        WUAdditionalArticlesPickerQtyIndex,
        WUAdditionalArticlesPickerRemarkIndex,
        WUAdditionalArticlesPickerColorIndex
    }

    /// <summary>The kind of an additional article, as its ImgNr column holds it.</summary>
    enum eE_AdditionalPickerArticleType
    {
        PIECEART,
        LANGARTIKEL
    }

    /// <summary>Places of the kinds' icons in the picker's image list.</summary>
    enum eE_AdditionalPickerImgIndex
    {
        PIECEARTIMG = 0,
        LANGARTIKELIMG = 2
    }
}
