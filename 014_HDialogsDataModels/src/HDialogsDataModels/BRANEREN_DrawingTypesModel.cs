using System.Collections.Generic;
using System.ComponentModel;
using Kernel.dotnet;

namespace HDialogsDataModels
{
    /*!BRANEREN_DrawingTypesModel - Interface for acessing the drawing types (like the PieceDrawingTypesModel class) */
    public interface BRANEREN_DrawingTypesModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Scene that receives geometry of the type chosen through SelectedTypeId.
        /// </summary>
        HN_Scene GetScene();

        /*!Using to check to which type the added geometry will be asigned*/
        int SelectedTypeId { get; set; }

        List<HN_DataType> GetDataTypes();

        /*!Gets the current item - Selected from the list*/
        HN_DrawingPickerItem SelectedItem { get; set; }
        /*!Gets the current additional type selected from the Any Type Combobox*/
        HN_AdditionalPickerItem SelectedAdditionalItem { get; set; }

        /// <summary>
        /// True when the types model is in additional viewer mode; SetAdditionalViewer changes that
        /// mode.
        /// </summary>
        bool IsAdditionalViewer();

        void SetAdditionalViewer(bool isViewer);
    }
}
