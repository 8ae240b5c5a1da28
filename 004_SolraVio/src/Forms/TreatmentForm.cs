using System.Windows.Forms;

namespace SolraVio.Forms
{
    /// <summary>
    /// The details pane of the treatments list for one treatment (machining) of a bar: its values,
    /// read from the treatment by FileTreatmentDialog.
    /// </summary>
    public class TreatmentForm : UserControl
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };

        public TreatmentForm()
        {
            Controls.Add(grid);
        }

        public Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified TreatmentSimplified { get; set; }

        public void FileTreatmentDialog()
        {
            grid.SelectedObject = TreatmentSimplified;
        }
    }

    /// <summary>
    /// The details pane of the treatments list for one action (macro) of a bar: its values, read
    /// from the action by FileActionDialog.
    /// </summary>
    public class ActionForm : UserControl
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };

        public ActionForm()
        {
            Controls.Add(grid);
        }

        public Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified ActionSimplified { get; set; }

        public void FileActionDialog()
        {
            grid.SelectedObject = ActionSimplified;
        }
    }
}
