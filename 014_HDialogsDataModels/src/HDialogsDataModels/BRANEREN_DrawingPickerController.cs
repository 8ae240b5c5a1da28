/*
 * Declares the drawing picker controller: the zoom, item list and menu events raised for the view,
 * standard list and view name actions, and access to the drawing types model.
 */
using Kernel.dotnet;

namespace HDialogsDataModels
{
    public interface BRANEREN_DrawingPickerController
    {
        /*!Zooms all the scene*/
        event System.Action ZoomAllOnScene;

        void OpenEdgeTypeConfiguration(HN_StandardListItem standardList);

        event Dlg_WU_DrawingEditor_SetItemsList SetItemsList;
        void UsePieceArticleView(HN_DrawingViewNameItem viewName);
        event Dlg_WU_DrawingEditor_ShowStandardListMenu ShowStandardListMenu;
        event Dlg_WU_DrawingEditor_ShowViewNameMenu ShowViewNameMenu;

        BRANEREN_DrawingTypesModel GetDrawingTypesModel();
    }
}
