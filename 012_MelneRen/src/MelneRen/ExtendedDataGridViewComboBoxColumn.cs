namespace MelneRen
{
    public class ExtendedDataGridViewComboBoxColumn : System.Windows.Forms.DataGridViewComboBoxColumn
    {
    }
}
