/*
 * Modal dialog that lets the user pick a binding target, either a script or a context element, and
 * returns it through Value. The caller builds it with a binding type and the current value, calls
 * Init with the text structure before showing it, and reads Value after an OK result. The tree
 * control for the type is created only when the form is first shown, preselected from Value and
 * docked into the main panel. On an OK close the selection is checked and written to Value, and a
 * wrong selection keeps the form open.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.ContextTree;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class BindingForm : Form
    {
        /// <summary>
        /// Set by Init and used in evShown to initialise either tree control, so it must be
        /// assigned before the form is shown.
        /// </summary>
        TextStructure _explorer;
        /// <summary>
        /// Holds whichever tree control evShown created, so evFormClosing can cast it back
        /// according to Type.
        /// </summary>
        UserControl _userControl;

        /// <summary>
        /// Holds the incoming value used for preselection and, after an accepted close, the chosen
        /// script name or context path string.
        /// </summary>
        public string Value { get; private set; }
        public eBindingType Type { get; private set; }

        public BindingForm(eBindingType type, string value)
        {
            Type = type;
            Value = value;

            // Translation must follow InitializeComponent because it reads the designer texts as
            // fallbacks.
            InitializeComponent();
            translate();
        }

        private void translate()
        {
            HN_Localization _loc = new HN_Localization("REPORT_GEN");
            Text = _loc.Translate(593, Text);
            btnOK.Text = _loc.Translate(111, btnOK.Text);
            btnCancel.Text = _loc.Translate(112, btnCancel.Text);
        }

        public void Init(TextStructure explorer)
        {
            _explorer = explorer;
        }

        private void evShown(object sender, EventArgs e)
        {
            // Any type other than Script or Context throws here, so the dialog has no picker for
            // Custom bindings.
            switch (Type)
            {
                case eBindingType.Script:
                    ScriptsTreeUserControl uc1 = new ScriptsTreeUserControl();
                    uc1.Init(_explorer, _explorer.ScriptsDefinitions);
                    uc1.BindingMode = true;
                    uc1.SelectNodeInTree(Value);
                    _userControl = uc1;
                    break;

                case eBindingType.Context:
                    ContextHelpTreeUserControl uc2 = new ContextHelpTreeUserControl(true);
                    uc2.Init(_explorer, eDisplayMode.Editor);
                    uc2.GoTo(Value, true);
                    _userControl = uc2;
                    break;

                default:
                throw new ArgumentException("Invalid Binding type");
            }

            _userControl.Dock = DockStyle.Fill;
            pMain.Controls.Add(_userControl);
        }

        private void evFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked; any other close skips the checks and leaves Value as it
            // was passed in.
            if (DialogResult == DialogResult.OK)
            {
                switch (Type)
                {
                    case  eBindingType.Script:
                        ScriptNode node1 = ((ScriptsTreeUserControl)_userControl).GetSelectedNode();
                       
                        // Only element nodes are accepted as scripts; no selection or any other
                        // node type cancels the close so the user can pick again.
                        if(node1 == null || node1.Type != ScriptNode.eType.Element)
                        {
                            MessageBox.Show(HN_Localization.Translate("REPORT_GEN", 636, "__You must select a script"));
                            e.Cancel = true;
                            return;
                        }
                        Value = node1.Name;
                        break;

                    case eBindingType.Context:
                        ContextElement node2 = ((ContextHelpTreeUserControl)_userControl).GetSelectedNode();

                        // Only list or dictionary context elements are accepted; anything else, or
                        // no selection, cancels the close.
                        if (node2 == null || (!(node2 is ContextElementList) && !(node2 is ContextElementDictionary)))
                        {
                            MessageBox.Show(HN_Localization.Translate("REPORT_GEN", 681, "__You must select a list or a dictionnary"));
                            e.Cancel = true;
                            return;
                        }
                        // Stores both the name path and the type path, combined into one string by
                        // ContextInfo.ToString.
                        Value = ContextInfo.ToString(node2.GetFullNamePath(), node2.GetFullTypePath());
                        break;
                }
            }
        }
    }
}
