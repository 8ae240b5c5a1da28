/*
 * Builds a modal dialog that lists the starting locations of a text structure by their translated
 * names, and returns the one the user confirms. ShowForm creates the dialog, fills it through the
 * constructor, and skips showing it when there is nothing to list. After OK it reads the location
 * back from the selected item. The dialog is disposed when ShowForm returns, so callers get only
 * the StartingLocation and never the form.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Asks for the starting location of a text that has none (or an unknown one) when it is
    /// opened in the editor.
    /// </summary>
    public class StartingLocationSelector : Form
    {
        private readonly System.Windows.Forms.ListBox _list = new System.Windows.Forms.ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        private StartingLocationSelector(TextStructure structure)
        {
            HN_Localization loc = new HN_Localization("REPORT_GEN");
            Text = "__Starting Location";
            Size = new Size(320, 360);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;

            foreach (StartingLocation location in structure.GetStartingLocations())
            {
                // The ListBox shows each item through ToString. ComboItemLocation therefore
                // displays the translated name while keeping the location object for ShowForm to
                // return.
                _list.Items.Add(new ComboItemLocation(location, loc.Translate(location.TranslationID, location.Name)));
            }
            // With the first item preselected, pressing OK or Enter without clicking returns that
            // location rather than null.
            if (_list.Items.Count > 0) _list.SelectedIndex = 0;
            loc.Dispose();

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "__Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The list is added before the button panel, so the panel is docked first and claims
            // the bottom strip. The list then fills what remains; reversing the order would let
            // the list cover the buttons.
            Controls.Add(_list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // Setting DialogResult on a modal form closes it, so a double-click acts like OK. A
            // double-click on empty space with nothing selected is ignored.
            _list.DoubleClick += (s, e) => { if (_list.SelectedItem != null) DialogResult = DialogResult.OK; };
        }

        /// <summary>The location the user picked; null when cancelled or when there is none to pick.</summary>
        public static StartingLocation ShowForm(TextStructure structure)
        {
            using (StartingLocationSelector dlg = new StartingLocationSelector(structure))
            {
                // An empty list returns null without showing anything. Cancel, Escape or closing
                // the window also return null.
                if (dlg._list.Items.Count == 0 || dlg.ShowDialog() != DialogResult.OK)
                    return null;
                return (dlg._list.SelectedItem as ComboItemLocation)?.Location;
            }
        }

        private class ComboItemLocation
        {
            public ComboItemLocation(StartingLocation location, string text) { Location = location; Text = text; }
            public StartingLocation Location { get; }
            public string Text { get; }
            public override string ToString() => Text;
        }
    }
}
