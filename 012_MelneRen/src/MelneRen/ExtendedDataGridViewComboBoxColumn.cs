using System.Windows.Forms;

namespace MelneRen
{
    /// <summary>
    /// Combo box column of the price grids. ChildDisplayMember names the member shown for an
    /// entry's child rows; null shows DisplayMember alone.
    /// </summary>
    public class ExtendedDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
    {
        public string ChildDisplayMember { get; set; }
    }
}
