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

        /// <summary>
        /// Shows the cost type and writes what is typed back into it (none: the control is cleared).
        /// </summary>
        public void Bind(HDialogsDataModels.BRANEREN_CostType costType)
        {
            _text.DataBindings.Clear();
            _edit.DataBindings.Clear();
            _text.Text = "";
            _edit.Text = "";
            if (costType == null)
                return;
            _text.DataBindings.Add("Text", costType, "Text", false, DataSourceUpdateMode.OnPropertyChanged);
            _edit.TextChanged += (sender, e) => costType.Edit = _edit.Text;
        }
    }
}
