using Presentation.Winforms.Translation;

/// <summary>
/// The text numbers of the drawing generator's property grid in its translation section, and the
/// look-up that Translate makes with them.
/// </summary>
public partial class GlobalizedPropertyDescriptor
{
    private enum translation_id
    {
        dt_Allignement,
        dt_TopTextHeight,
        dt_BottomTextHeight,
        dt_ArticleNoTextHeight,
        dt_DimensionTextHeight,
        dt_Group,
        dt_Mirrored,
        dt_Move,
        dt_Rotation,
        dt_Scale,
        dt_Symbol,
        dt_X,
        dt_Y,
        dt_All,
        dt_Name,
        dt_WithScale,
        dt_Height,
        dt_Text,
        dt_FontSize,
        dt_CellHorizontMargin,
        dt_CellVerticalMargin,
        dt_TableMargin,
        dt_ShrinkMode,
        dt_Basic,
        dt_Transformations,
        dt_Texts,
        dt_Table,
        dt_Other,
        dt_ShowInfillId,
        dt_ShowEdgeId,
        dt_ShowNodeId,
        dt_Description,
        dt_ShowElevation,
        dt_ShowOpeningWidth,
        dt_ShowHandleHeight,
        dt_ShowTotalOpeningWidth,
        c_itemMirrored,
        c_itemInverted,
        dt_ShowID,
        drawinggeneratorcontainer_propertygrid_customGroup_DrawingInformation,
        drawinggeneratorcontainer_propertygrid_ShowTitleBlockFrame,
        drawinggeneratorcontainer_propertygrid_ShowTitleBlockPosition,
        dt_DimensionSize
    }

    /// <summary>
    /// The translated text of the number, or the key itself where the section holds none.
    /// </summary>
    private string GetTranslation(string val, translation_id id)
    {
        if (translate == null)
            translate = new H_Translate("DG_PROPERTIES");
        return translate.Get((int)id, val);
    }
}
