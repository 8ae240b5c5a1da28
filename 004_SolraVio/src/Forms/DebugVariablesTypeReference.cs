using System.Windows.Forms;

namespace SolraVio.Forms
{
    /// <summary>
    /// The page of the editor's debug tabs for the variables of the type references; the editor
    /// takes that page out of its tabs when it starts, so it stays an empty list here.
    /// </summary>
    public class DebugVariablesTypeReference : UserControl
    {
        public DebugVariablesTypeReference()
        {
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details };
            list.Columns.Add("Variable");
            list.Columns.Add("Value");
            Controls.Add(list);
        }
    }
}
