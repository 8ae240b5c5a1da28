using System.Windows.Forms;

namespace MelneRen
{
    /// <summary>
    /// Grid of the dialogs (surcharge levels, price tables): a DataGridView set up by the dialogs'
    /// own designer code.
    /// </summary>
    public class CcsDataGridView : DevComponents.DotNetBar.Controls.DataGridViewX
    {
    }
}
