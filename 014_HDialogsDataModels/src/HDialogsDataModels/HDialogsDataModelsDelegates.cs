/*
 * Declares the void delegate types that controllers call to push state into their views: property
 * and item lists for the drawing editor's panels and menus, and enable, selection and visibility
 * flags for the glass panel table. Each one only hands data over and returns nothing.
 */
using System.Collections.Generic;
using HDrawingGeneratorContainer;

namespace HDialogsDataModels
{
    // The calls that the drawing editor, its picker and the glass panel table controllers make
    // on their views.
    public delegate void Dlg_WU_DrawingEditor_SetProperty(List<HN_Property> properties);

    /// <summary>
    /// Six flags, one for each editing command; each is true when that command applies to the
    /// current selection.
    /// </summary>
    public delegate void Dlg_WU_DrawingEditor_SelectionWasChanged(bool canRemove, bool canGroup, bool canDisolveGroup,
        bool canRotate, bool canMirrorVertically, bool canMirrorHorizontally);

    public delegate void Dlg_WU_DrawingEditor_SetItemsList(List<HN_DrawingPickerItem> items);

    public delegate void Dlg_WU_DrawingEditor_ShowStandardListMenu(List<HN_StandardListItem> items);

    public delegate void Dlg_WU_DrawingEditor_ShowViewNameMenu(List<HN_DrawingViewNameItem> items);

    public delegate void Dlg_WU_GlassPanelTable_SetWeightControlEnable(bool enable);

    /// <summary>
    /// The component comes through its BRANEREN_GlassTableModel_Component base, the type that
    /// compound component lists hold.
    /// </summary>
    public delegate void Dlg_WU_GlassPanelTable_SelectComponent(BRANEREN_GlassTableModel_Component component);

    public delegate void Dlg_WU_GlassPanelTable_EnableImageModificationIcons(bool enable);

    /// <summary>
    /// The first three flags pick which totals are shown; the last sets whether the total can be
    /// typed in.
    /// </summary>
    public delegate void Dlg_WU_GlassPanelTable_SetTotalThicknessVisibility(bool showTotalInside, bool showTotalInsulation,
        bool showTotalOutside, bool totalThicknessInputEnabled);
}
