/*
 * Declares the callbacks a glass table model uses to reach the surrounding dialogs. The picker and
 * editor openers take the current HN_DbIDModel and a native parent window handle. The price
 * updates get the whole model and return a bool. The rest edit base information, the complete
 * description and help.
 */
namespace HDialogsDataModels
{
    /*!Callback interface for model to communicating with the ViewX Components*/
    public interface BRANEREN_GlassTableCallback
    {
        void OpenGlassSupplierAddresPicker(
            HN_DbIDModel currentDbId,
            nint parentHandle);

        void EditGlassSupplierAddresPicker(
            HN_DbIDModel currentDbId,
            nint parentHandle);

        void OpenIrrShapedGlassPicker(HN_DbIDModel currentDbId,
            nint parentHandle);

        void OpenPanelPicker(HN_DbIDModel currentDbId,
            nint parentHandle);

        void OpenColorIdPicker(HN_DbIDModel currentDbId,
            nint parentHandle);

        void EditColorObject(HN_DbIDModel currentDbId,
            nint parentHandle);

        void EditSurfaceFinish(HN_DbIDModel currentDbId,
            nint parentHandle);

        void OpenSurfaceFinishPicker(HN_DbIDModel currentDbId,
            nint parentHandle,
            bool displayDualColors);

        bool UpdatePricesInModel(
            BRANEREN_GlassTableModel model,
            nint parentHandle);

        bool UpdatePricesInModelByInclusivePrice(
            BRANEREN_GlassTableModel model,
            nint parentHandle);

        void EditBaseInformation();
        /// <summary>
        /// One EditCompleteDescription overload takes and returns a string, and the other takes and
        /// returns nothing.
        /// </summary>
        string EditCompleteDescription(string input);

        void EditCompleteDescription();

        void ShowHelpDialog(string tableName, nint parentHandle);
    }
}
