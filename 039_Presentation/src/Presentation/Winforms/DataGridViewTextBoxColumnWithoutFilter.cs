/*
 * A text box column whose type alone makes FilterableDataGridView give it a plain header.
 */
using System.Windows.Forms;

namespace Presentation.Winforms
{
    public class DataGridViewTextBoxColumnWithoutFilter : DataGridViewTextBoxColumn
    {
    }
}
