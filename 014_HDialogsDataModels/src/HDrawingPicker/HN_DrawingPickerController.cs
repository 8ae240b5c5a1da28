using System;
using HDialogsDataModels;
using Kernel.dotnet;

namespace HDrawingPicker
{
    /// <summary>
    /// The drawing picker's presenter: it hands the picker's model (the data types and their items)
    /// to the view bound to it, and passes on the view's requests.
    /// </summary>
    public class HN_DrawingPickerController : BRANEREN_DrawingPickerController, IDisposable
    {
        private BRANEREN_DrawingTypesModel _model;

        public HN_DrawingPickerController(BRANEREN_DrawingTypesModel model)
        {
            _model = model;
        }

        public event Action ZoomAllOnScene;
        public event Dlg_WU_DrawingEditor_SetItemsList SetItemsList;
        public event Dlg_WU_DrawingEditor_ShowStandardListMenu ShowStandardListMenu;
        public event Dlg_WU_DrawingEditor_ShowViewNameMenu ShowViewNameMenu;

        /// <summary>
        /// The view bound to this controller is given the items of the model's data types.
        /// </summary>
        public void BindModelToView()
        {
            if (_model == null)
                return;
            var items = new System.Collections.Generic.List<HN_DrawingPickerItem>();
            foreach (HN_DataType type in _model.GetDataTypes())
                items.Add(new HN_DrawingPickerItem(type.Id.ToString(), type.Name, type.Name, type.Id));
            SetItemsList?.Invoke(items);
            ZoomAllOnScene?.Invoke();
        }

        public void OpenEdgeTypeConfiguration(HN_StandardListItem standardList)
        {
            ShowStandardListMenu?.Invoke(new System.Collections.Generic.List<HN_StandardListItem> { standardList });
        }

        public void UsePieceArticleView(HN_DrawingViewNameItem viewName)
        {
            ShowViewNameMenu?.Invoke(new System.Collections.Generic.List<HN_DrawingViewNameItem> { viewName });
        }

        public BRANEREN_DrawingTypesModel GetDrawingTypesModel()
        {
            return _model;
        }

        public void Dispose()
        {
            _model = null;
        }
    }
}
