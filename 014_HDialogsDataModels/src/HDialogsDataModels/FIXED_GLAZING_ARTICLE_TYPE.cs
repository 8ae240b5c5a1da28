namespace HDialogsDataModels
{
    /// <summary>
    /// The kind of article that the glass table edits: the article types (glass, stick, composite, ...) and the
    /// table labels (glass, panel, metal sheet, spacer table) that choose which parts of the dialog show.
    /// </summary>
    public enum FIXED_GLAZING_ARTICLE_TYPE
    {
        C_GLASS,
        C_STICK,
        COMPOSITE,
        Mirrors,
        PreStopSet,
        THERMAL_INSULATING_GLASS,
        WATER_SOLUTION,
        GC_LABEL_GLASS_TABLE,
        GC_LABEL_PANEL_TABLE,
        GC_LABEL_METAL_SHEET_TABLE,
        GC_LABEL_SPACER_TABLE,
    }
}
