/*
 * Property editor for a translation field that shows its ID and lets the user attach a parameter
 * binding through a button and popup menu. The constructor stores the field and text structure,
 * translates the labels, then sets the button icon and tooltip from the field's ScriptParameters.
 * Choosing None clears the binding, Script opens BindingForm to pick a script, and Custom stores a
 * default code template and raises OnOpenCustomScript so an editor can be opened. The popup's Tag
 * records which button opened it, and the field is changed only when that button is
 * btnBindingParameters. SaveData pushes the field's serialized form to the text structure.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.ContextTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UserControl = System.Windows.Forms.UserControl;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class TranslationFieldUserControl : UserControl, IPropertiesUserControl
    {
        #region member
        /// <summary>
        /// Typed as ReportField for the interface, but the methods here cast it with as and
        /// dereference the result, so it must hold a TranslationField.
        /// </summary>
        public ReportField Field { get; set; }

        public event EventDelegates.ParametersEvent GetCurrentParameters
        {
            add { }
            remove { }
        }
        /// <summary>
        /// Raised when Custom is chosen, with the Custom page type, the name "Parameters" and the
        /// field ID.
        /// </summary>
        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;

        TextStructure _explorer;
        #endregion

        #region Constructor
        /// <summary>
        /// Created as a field initializer, so it exists before the constructor body calls
        /// Translate.
        /// </summary>
        HN_Localization _loc = new HN_Localization("REPORT_GEN");
        public TranslationFieldUserControl(TranslationField translationField, TextStructure explorer)
        {
            Field = translationField;
            _explorer = explorer;
            // Translate and InitFromModelObject both write to designer controls, so they must run
            // after InitializeComponent.
            InitializeComponent();
            Translate();

            InitFromModelObject();
        }

        private void Translate()
        {
            var tField = Field as TranslationField;
            // For a field with ID 12 the title reads "12 - " followed by the translated label.
            lTitle.Text = string.Format("{0} - {1}", tField.ID, _loc.Translate(861, lTitle.Text));
            lParameters.Text = _loc.Translate(454, lParameters.Text);
            tsmiEventNone.Text = _loc.Translate(501, "__None");
            tsmiEventScript.Text = _loc.Translate(533, "__Script");
            tsmiEventCustom.Text = _loc.Translate(840, "__Custom");
            // Default tooltip; initToolScripts replaces it when the field is already bound to a
            // script.
            toolTip1.SetToolTip(btnBindingParameters, _loc.Translate(593, "__Binding"));
        }

        private void InitFromModelObject()
        {
            initToolScripts();
        }

        private void initToolScripts()
        {
            var tField = Field as TranslationField;
            btnBindingParameters.ImageIndex = getImageIndexFromBinding(tField.ScriptParameters);

            if (tField.ScriptParameters != null)
            {
                // Only script bindings get a "Bound on" tooltip; a custom binding keeps the
                // generic Binding tooltip.
                if (tField.ScriptParameters.Value.Type == eBindingType.Script)
                {
                    toolTip1.SetToolTip(btnBindingParameters, _loc.Translate(839, "__Bound on '{0}'", tField.ScriptParameters.Value.Value));
                }
            }
        }

        /// <summary>
        /// Maps a binding to an image index: null gives None (0), Custom gives 1, Script gives 2,
        /// and any other type falls back to None.
        /// </summary>
        private int getImageIndexFromBinding(BindingCode? binding)
        {
            int i = (int)eIconIndexToolScript.None;
            if (binding == null)
                return i;

            switch (binding.Value.Type)
            {
                case eBindingType.Script: i = (int)eIconIndexToolScript.Script; break;
                case eBindingType.Custom: i = (int)eIconIndexToolScript.Custom; break;
            }
            return i;
        }

        /// <summary>
        /// Serializes the field with Write and hands the result to the text structure under the
        /// field's ID.
        /// </summary>
        public void SaveData()
        {
            var tField = Field as TranslationField;
            _explorer.UpdateTranslationData(tField.ID, tField.Write());
        }
        
        #endregion

        #region Ev
        private void btnBindingParameters_Click(object sender, EventArgs e)
        {
            // Tag remembers the button that opened the menu; the item handler reads it to decide
            // which property to change and which button's icon to update.
            cmsEvents.Tag = btnBindingParameters;
            // An X offset of minus the menu width puts the menu's right edge on the button's left
            // edge, with its top level with the button's bottom.
            cmsEvents.Show(btnBindingParameters, new System.Drawing.Point(-cmsEvents.Width, btnBindingParameters.Height));
        }

        private void evBindingEventTypeSelected(object sender, ToolStripItemClickedEventArgs e)
        {
            var tField = Field as TranslationField;
            if (e.ClickedItem == tsmiEventNone)
            {
                // The field is cleared only when the menu came from btnBindingParameters; the
                // button's tooltip and icon are reset either way.
                if (cmsEvents.Tag == btnBindingParameters) tField.ScriptParameters = null;
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
                ((Button)cmsEvents.Tag).ImageIndex = (int)eIconIndexToolScript.None;
            }
            else if (e.ClickedItem == tsmiEventScript)
                setNewBinding(tField, eBindingType.Script, (int)eIconIndexToolScript.Script);
            else if (e.ClickedItem == tsmiEventCustom)
            {
                if (cmsEvents.Tag == btnBindingParameters)
                {
                    // An existing custom binding keeps its code; no binding or a script binding is
                    // replaced by the default template before the editor is requested.
                    if (tField.ScriptParameters == null || tField.ScriptParameters.Value.Type != eBindingType.Custom)
                        tField.ScriptParameters = new BindingCode(eBindingType.Custom, getDefaultParametersCode());
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Parameters", tField.ID);
                }
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
                ((Button)cmsEvents.Tag).ImageIndex = (int)eIconIndexToolScript.Custom;
            }
        }

        /// <summary>
        /// Builds a template that declares an empty parameters dictionary, leaves a blank line,
        /// then returns it.
        /// </summary>
        private string getDefaultParametersCode()
        {
            string value = "Dictionary<string, object> parameters = new Dictionary<string, object>();" + Environment.NewLine + Environment.NewLine;
            value += "return parameters;";
            return value;
        }

        private void setNewBinding(TranslationField tf, eBindingType bindingType, int imageIndex)
        {
            // The previous value goes to the dialog only when it has the same binding type, so
            // switching from Custom to Script opens the picker with no preselection.
            BindingCode? code = getBindingFromTag(cmsEvents.Tag as Button, tf);
            string value = code == null || code.Value.Type != bindingType ? null : code.Value.Value;

            BindingForm frm = new BindingForm(bindingType, value);
            frm.Init(_explorer);

            // Cancelling the dialog leaves the field, tooltip and icon unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (cmsEvents.Tag == btnBindingParameters) tf.ScriptParameters = new BindingCode(bindingType, frm.Value);
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(839, "__Bound on '{0}'", frm.Value));
                ((Button)cmsEvents.Tag).ImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Only btnBindingParameters maps to a field property; for any other tag the result is
        /// null.
        /// </summary>
        private BindingCode? getBindingFromTag(Button tag, TranslationField tf)
        {
            BindingCode? code = null;
            if (cmsEvents.Tag == btnBindingParameters) code = tf.ScriptParameters;
            return code;
        }
        #endregion

        /// <summary>
        /// Values must match the image order in ilBindings: none, custom, script.
        /// </summary>
        public enum eIconIndexToolScript
        {
            None = 0,
            Custom = 1,
            Script = 2,
        }
    }
}
