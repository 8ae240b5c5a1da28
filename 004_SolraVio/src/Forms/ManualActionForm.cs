using System.Windows.Forms;

namespace SolraVio.Forms
{
    /// <summary>
    /// The dialog that adds or edits a manual action (macro) of the selected bars: the action's
    /// values are edited in place, OK keeps them. The variables of the selected length part are
    /// shown beside them, for the expressions that the action may use.
    /// </summary>
    public class ManualActionForm : Form
    {
        private readonly PropertyGrid actionGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly ListBox variables = new ListBox { Dock = DockStyle.Right, Width = 200 };

        public ManualActionForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(actionGrid);
            Controls.Add(variables);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(560, 420);
        }

        public Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified ActionSimplified { get; set; }

        /// <summary>The variables of the selected length part, or null when none is selected.</summary>
        public Kernel.dotnet.H_VariableListPtr LengthPartVariableList { get; set; }

        public void FileActionDialog()
        {
            actionGrid.SelectedObject = ActionSimplified;
            variables.Items.Clear();
            if (LengthPartVariableList != null)
            {
                foreach (var variable in LengthPartVariableList)
                    variables.Items.Add(variable.Item1);
            }
        }
    }
}
