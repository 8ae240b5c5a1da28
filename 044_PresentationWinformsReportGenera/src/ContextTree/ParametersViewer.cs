/*
 * Hosts a WPF parameters tree inside an ElementHost and fills it once, in the constructor, from
 * the given parameters in the user's program language, in viewer mode. Callers can switch modes or
 * swap the parameters before showing the dialog. Every public method forwards to the tree. After
 * an OK close, GetData reads the tree's current data, and in selection mode SelectedParameter
 * holds the tree item that was selected.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// A dialog over the parameters tree: the user edits values (and, after EnableProtectionSet,
    /// protections), or, after EnableSelectionMode, picks one parameter.
    /// </summary>
    public class ParametersViewer : Form
    {
        /// <summary>
        /// Created with the form and kept for its whole life, so mode changes and data reads always
        /// reach the same tree.
        /// </summary>
        private readonly ParametersTreeWPFUserControl _tree = new ParametersTreeWPFUserControl();
        /// <summary>
        /// Set only by EnableSelectionMode and read only when the form closes, so it must be set
        /// before the dialog is closed.
        /// </summary>
        private bool _selectionMode;

        public ParametersViewer(SortedDictionary<string, Parameter> parameters)
        {
            Text = "__Parameters";
            Size = new Size(420, 520);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            _tree.Generate(parameters, HN_UserConfiguration.GetInstance().GetProgramLanguage(), eDisplayMode.Viewer);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Button cancel = new Button { Text = "__Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            // The panel is not docked yet, so these positions use its starting width; the right
            // anchors then keep each button's gap to the right edge when docking widens the panel.
            ok.Location = new Point(buttons.Width - 170, 6);
            cancel.Location = new Point(buttons.Width - 85, 6);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The docked controls that were added later are laid out first, so the bottom panel
            // takes its strip and the host fills only what is left.
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = _tree });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // The selection is read while the tree still exists. On Cancel, or outside selection
            // mode, SelectedParameter stays null, and a selected item that is not an
            // IParameterElement also gives null.
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK && _selectionMode)
                {
                    SelectedParameter = _tree.tvParameters.SelectedItem as IParameterElement;
                }
            };
        }

        /// <summary>The parameter picked in selection mode; null when none was selected.</summary>
        public IParameterElement SelectedParameter { get; private set; }

        public void EnableSelectionMode()
        {
            _selectionMode = true;
        }

        /// <summary>Shows the tree in editor mode, where the protection of each parameter can be set.</summary>
        public void EnableProtectionSet()
        {
            _tree.SetViewerModeAndLanguage(eDisplayMode.Editor);
        }

        /// <summary>
        /// applyProtection is passed through unchanged; the tree decides what it does with the new
        /// parameters.
        /// </summary>
        public void SubstituteParameters(SortedDictionary<string, Parameter> parameters, bool applyProtection)
        {
            _tree.SubstituteParameters(parameters, applyProtection);
        }

        public SortedDictionary<string, Parameter> GetData()
        {
            return _tree.GetData();
        }
    }
}
