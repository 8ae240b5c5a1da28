using System.Data;
using System.Windows.Forms;

/// <summary>
/// Adds columns of its own to a picker (Dlg_WF_PickerSelection): it appends them to the grid and
/// its table, fills them for each listed object, sizes them, may keep an object out of the list,
/// and tells whether the picker opens with the focus on its search box.
/// </summary>
public interface BRANEREN_AdditionalPickerColumnProvider
{
    void AppendTranslatedColumnsTo(DataGridView dataGridView, DataTable Table);
    void UpdateDataObject(DataRow aDataRow, HN_EditedObject SelectedObject);
    void ResizeColumnsToContent(DataGridView dataGridView, int indexOfDescriptionColumn);
    bool CanAddItemToList(HN_EditedObject fCurrentData);
    bool FocusOnSearchBox();
}
