using System.Windows.Forms;

namespace HDialogs.CommonControls
{
    /// <summary>
    /// Edits one cost type of the glass table: its three-character text and its edit character.
    /// </summary>
    public class Dlg_WU_CostType : UserControl
    {
        private readonly TextBox _text = new TextBox { MaxLength = 3, Width = 46, Left = 0 };
        private readonly TextBox _edit = new TextBox { MaxLength = 1, Width = 26, Left = 50 };

        public Dlg_WU_CostType()
        {
            Controls.Add(_text);
            Controls.Add(_edit);
        }
    }
}
