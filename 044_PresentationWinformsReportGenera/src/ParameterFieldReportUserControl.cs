/*
 * Edits how a report's parameter field is formatted, through six options: bold, italic, underline,
 * foreground colour, hide and symbol. Each option has a button whose icon and tooltip reflect the
 * field's current BindingCode, if it has one. The constructor fills the controls from the
 * ParameterField in Field. Clicking a binding button stores that button in the shared menu's Tag
 * and opens the menu, and the menu's ItemClicked handler reads Tag back to decide which property
 * to clear or rebind. Changes stay on the in-memory field until SaveData writes it to the
 * TextStructure, while custom code is edited elsewhere by raising OnOpenCustomScript.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet.ReportGenerator;
using static Presentation.Winforms.ReportGenerator.EventDelegates;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class ParameterFieldReportUserControl : UserControl, IPropertiesUserControl
    {
        /// <summary>
        /// Values are indexes into imageList1, in the order its images are keyed in
        /// InitializeComponent; initVariableType casts them to int to pick the title icon, so
        /// reordering either side changes which icon appears.
        /// </summary>
        public enum eIconIndexTypes
        {
            Image = 0,
            Integer = 1,
            Real = 2,
            String = 3,
            Boolean = 4,
            Choice = 5,
            Text = 6,
        }

        /// <summary>
        /// Ordinals 0 to 3 follow the image order of ilBindings, the list every binding button
        /// draws its icon from; getImageIndexFromBinding and the menu handler use the same numbers
        /// as literals.
        /// </summary>
        public enum eIconIndexToolScript
        {
            None, 
            Custom,
            Script,
            Parameter
        }

        /// <summary>
        /// Raised after the Custom menu entry is chosen, with page type Custom, the option's name
        /// ("Bold", "Italic", "Underline", "Color", "Hide" or "Symbol") and the field ID; the
        /// field's custom code has already been seeded by then.
        /// </summary>
        public event TabPageReportGenerateEventHandler OnOpenCustomScript = null;

        /// <summary>
        /// Asked for the report's parameters when an option is bound to a parameter.
        /// </summary>
        public event ParametersEvent GetCurrentParameters;

        /// <summary>
        /// Localizer for the "REPORT_GEN" set; each Translate call pairs a numeric text id with the
        /// designer or literal text as fallback, and some calls also pass a value for a '{0}'
        /// placeholder.
        /// </summary>
        private Kernel.dotnet.HN_Localization _loc = new Kernel.dotnet.HN_Localization("REPORT_GEN");

        /// <summary>
        /// Must hold a ParameterField: every method below casts it with as, and any other
        /// ReportField makes the cast null so the next member access throws.
        /// </summary>
        public ReportField Field { get; set; }

        /// <summary>
        /// Receives the serialized field in SaveData and is handed to each BindingForm through
        /// Init.
        /// </summary>
        private TextStructure _explorer;

        /// <summary>
        /// InitializeComponent has to come before Translate and InitFromModelObject because both
        /// write into the controls it creates; Translate also precedes initTexts so the ID prefix
        /// lands on the translated title rather than the designer text.
        /// </summary>
        public ParameterFieldReportUserControl(ParameterField parameterTextField, TextStructure explorer)
        {
            this.Field = parameterTextField;
            _explorer = explorer;
            InitializeComponent();
            Translate();
            InitFromModelObject();
        }

        /// <summary>
        /// Replaces each designer caption with its localized text and gives all six binding buttons
        /// the generic Binding tooltip; initToolScripts later overrides that tooltip for options
        /// bound to a script or a parameter.
        /// </summary>
        private void Translate()
        {
            lTitle.Text = _loc.Translate(396, this.lTitle.Text);
            lParameterName.Text = _loc.Translate(672, this.lParameterName.Text);
            lBold.Text = _loc.Translate(412, this.lBold.Text);
            lItalic.Text = _loc.Translate(413, this.lItalic.Text);
            lUnderline.Text = _loc.Translate(414, this.lUnderline.Text);
            lColor.Text = _loc.Translate(419, this.lColor.Text);
            lHideField.Text = _loc.Translate(655, this.lHideField.Text);
            lSymbol.Text = _loc.Translate(596, this.lSymbol.Text);
            tsmiEventNone.Text = _loc.Translate(501, "__None");
            tsmiEventScript.Text = _loc.Translate(533, "__Script");
            tsmiEventCustom.Text = _loc.Translate(840, "__Custom");
            tsmiEventParameter.Text = _loc.Translate(669, "__Parameter");
            toolTip1.SetToolTip(btnBindingBold, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingItalic, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingUnderline, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingColor, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingHide, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingSymbol, _loc.Translate(593, "__Binding"));
        }

        private void InitFromModelObject()
        {
            initTexts();
            initVariableType();
            initToolScripts();
        }

        private void initTexts()
        {
            ParameterField parameterTextField = this.Field as ParameterField;

            this._tbParameterName.Text = parameterTextField.Parameter.Name;
            // For a field with ID 7 and a title translated to "Text options", the title reads "7 -
            // Text options".
            this.lTitle.Text = string.Format("{0} - {1}", parameterTextField.ID, this.lTitle.Text);
        }

        /// <summary>
        /// Picks the title icon from the parameter's type; any type not tested here falls through
        /// to the Text icon.
        /// </summary>
        private void initVariableType()
        {
            ParameterField parameterTextField = this.Field as ParameterField;

            if (parameterTextField.Parameter.Type == Parameter.eParameterType.String)
            {
                this.pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.String];
            }
            else if (parameterTextField.Parameter.Type == Parameter.eParameterType.Integer)
            {
                this.pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Integer];
            }
            else if (parameterTextField.Parameter.Type == Parameter.eParameterType.Real)
            {
                this.pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Real];
            }
            else if (parameterTextField.Parameter.Type == Parameter.eParameterType.Boolean)
            {
                this.pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Boolean];
            }
            else if (parameterTextField.Parameter.Type == Parameter.eParameterType.Choice)
            {
                this.pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Choice];
            }
            else
            {
                this.pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Text];
            }            
        }

        /// <summary>
        /// Icons come from getImageIndexFromBinding. Tooltips change only for Script and Parameter
        /// bindings, whose Value (code or parameter name) fills the "Bound on" text, while Custom
        /// or missing bindings keep the generic tooltip set by Translate.
        /// </summary>
        private void initToolScripts()
        {
            ParameterField parameterTextField = this.Field as ParameterField;

            btnBindingBold.ImageIndex = getImageIndexFromBinding(parameterTextField.ScriptBold);
            btnBindingItalic.ImageIndex = getImageIndexFromBinding(parameterTextField.ScriptItalic);
            btnBindingUnderline.ImageIndex = getImageIndexFromBinding(parameterTextField.ScriptUnderline);
            btnBindingColor.ImageIndex = getImageIndexFromBinding(parameterTextField.ScriptColor);
            btnBindingHide.ImageIndex = getImageIndexFromBinding(parameterTextField.ScriptHide);
            btnBindingSymbol.ImageIndex = getImageIndexFromBinding(parameterTextField.ScriptSymbol);

            // The null check comes first because ScriptBold is nullable, and reading .Value on an
            // empty one throws InvalidOperationException; the same pattern repeats for the other
            // five options.
            if (parameterTextField.ScriptBold != null)
            {
                if (parameterTextField.ScriptBold.Value.Type == eBindingType.Script ||
                    parameterTextField.ScriptBold.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingBold, _loc.Translate(839, "__Bound on '{0}'", parameterTextField.ScriptBold.Value.Value));
                }
            }

            if (parameterTextField.ScriptItalic != null)
            {
                if (parameterTextField.ScriptItalic.Value.Type == eBindingType.Script ||
                    parameterTextField.ScriptItalic.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingItalic, _loc.Translate(839, "__Bound on '{0}'", parameterTextField.ScriptItalic.Value.Value));
                }
            }

            if (parameterTextField.ScriptUnderline != null)
            {
                if (parameterTextField.ScriptUnderline.Value.Type == eBindingType.Script ||
                    parameterTextField.ScriptUnderline.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingUnderline, _loc.Translate(839, "__Bound on '{0}'", parameterTextField.ScriptUnderline.Value.Value));
                }
            }

            if (parameterTextField.ScriptColor != null)
            {
                if (parameterTextField.ScriptColor.Value.Type == eBindingType.Script ||
                    parameterTextField.ScriptColor.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingColor, _loc.Translate(839, "__Bound on '{0}'", parameterTextField.ScriptColor.Value.Value));
                }
            }

            if (parameterTextField.ScriptHide != null)
            {
                if (parameterTextField.ScriptHide.Value.Type == eBindingType.Script ||
                    parameterTextField.ScriptHide.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingHide, _loc.Translate(839, "__Bound on '{0}'", parameterTextField.ScriptHide.Value.Value));
                }
            }

            if (parameterTextField.ScriptSymbol != null)
            {
                if (parameterTextField.ScriptSymbol.Value.Type == eBindingType.Script ||
                    parameterTextField.ScriptSymbol.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingSymbol, _loc.Translate(839, "__Bound on '{0}'", parameterTextField.ScriptSymbol.Value.Value));
                }
            }
        }

        /// <summary>
        /// Maps a binding to its ilBindings icon: no binding gives 0, Custom 1, Script 2, Parameter
        /// 3, and any other type also stays at 0. For example, a Parameter binding on a Boolean
        /// named ShowBold gives 3, the parameter icon.
        /// </summary>
        private int getImageIndexFromBinding(BindingCode? binding)
        {
            int ret = 0;
            if (binding == null)
                return ret;

            switch (binding.Value.Type)
            {
                case eBindingType.Script:
                    ret = 2;
                    break;
                case eBindingType.Custom:
                    ret = 1;
                    break;
                case eBindingType.Parameter:
                    ret = 3;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Bindings chosen through the menu change only the in-memory ParameterField; nothing
        /// reaches the TextStructure until this writes the field's serialized form under its ID.
        /// </summary>
        public void SaveData()
        {
            ParameterField textField = this.Field as ParameterField;
            _explorer.UpdateParameterData(textField.ID, textField.Write());
        }

        /// <summary>
        /// Tag records which button opened the menu, because the six buttons share cmsEvents and
        /// its single ItemClicked handler. The point is in the button's own coordinates: x of minus
        /// the menu width and y of the button height place the menu just below the button, ending
        /// at its left edge.
        /// </summary>
        private void btnBindingBold_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingBold;
            cmsEvents.Show(btnBindingBold, new Point(-cmsEvents.Width, btnBindingBold.Height));
        }

        private void btnBindingItalic_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingItalic;
            cmsEvents.Show(btnBindingItalic, new Point(-cmsEvents.Width, btnBindingItalic.Height));
        }

        private void btnBindingUnderline_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingUnderline;
            cmsEvents.Show(btnBindingUnderline, new Point(-cmsEvents.Width, btnBindingUnderline.Height));
        }

        private void btnBindingColor_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingColor;
            cmsEvents.Show(btnBindingColor, new Point(-cmsEvents.Width, btnBindingColor.Height));
        }

        private void btnBindingHide_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingHide;
            cmsEvents.Show(btnBindingHide, new Point(-cmsEvents.Width, btnBindingHide.Height));
        }

        private void btnBindingSymbol_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingSymbol;
            cmsEvents.Show(btnBindingSymbol, new Point(-cmsEvents.Width, btnBindingSymbol.Height));
        }

        /// <summary>
        /// Dispatches first on the clicked entry, then on cmsEvents.Tag to find which of the six
        /// properties to change; each branch casts Tag to Button, relying on a click handler having
        /// set it before the menu opened.
        /// </summary>
        private void evBindingEventTypeSelected(object sender, ToolStripItemClickedEventArgs e)
        {
            ParameterField pf = this.Field as ParameterField;

            // None removes the binding and restores the generic tooltip and the empty-checkbox
            // icon 0.
            if (e.ClickedItem == tsmiEventNone)
            {
                if (cmsEvents.Tag == btnBindingBold)
                {
                    pf.ScriptBold = null;
                }
                else if (cmsEvents.Tag == btnBindingItalic)
                {
                    pf.ScriptItalic = null;
                }
                else if (cmsEvents.Tag == btnBindingUnderline)
                {
                    pf.ScriptUnderline = null;
                }
                else if (cmsEvents.Tag == btnBindingColor)
                {
                    pf.ScriptColor = null;
                }
                else if (cmsEvents.Tag == btnBindingHide)
                {
                    pf.ScriptHide = null;
                }
                else if (cmsEvents.Tag == btnBindingSymbol)
                {
                    pf.ScriptSymbol = null;
                }
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
                ((Button)cmsEvents.Tag).ImageIndex = 0;
            }
            else if (e.ClickedItem == tsmiEventScript)
            {
                // Script editing goes through the BindingForm dialog; the script icon 2 is applied
                // only if that dialog returns a value.
                setNewBinding(pf, eBindingType.Script, 2);
            }
            else if (e.ClickedItem == tsmiEventCustom)
            {
                // Existing Custom code is kept; only a missing binding or one of another type is
                // replaced by default code, which the editor opened through OnOpenCustomScript
                // then shows.
                if (cmsEvents.Tag == btnBindingBold)
                {
                    if (pf.ScriptBold == null || pf.ScriptBold.Value.Type != eBindingType.Custom)
                    {
                        pf.ScriptBold = new BindingCode(eBindingType.Custom, "return false;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Bold", pf.ID);
                }
                else if (cmsEvents.Tag == btnBindingItalic)
                {
                    if (pf.ScriptItalic == null || pf.ScriptItalic.Value.Type != eBindingType.Custom)
                    {
                        pf.ScriptItalic = new BindingCode(eBindingType.Custom, "return false;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Italic", pf.ID);
                }
                else if (cmsEvents.Tag == btnBindingUnderline)
                {
                    if (pf.ScriptUnderline == null || pf.ScriptUnderline.Value.Type != eBindingType.Custom)
                    {
                        pf.ScriptUnderline = new BindingCode(eBindingType.Custom, "return false;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Underline", pf.ID);
                }
                else if (cmsEvents.Tag == btnBindingColor)
                {
                    if (pf.ScriptColor == null || pf.ScriptColor.Value.Type != eBindingType.Custom)
                    {
                        // The colour option needs a colour result, so its default returns black
                        // instead of false.
                        pf.ScriptColor = new BindingCode(eBindingType.Custom, "return Color.Black;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Color", pf.ID);
                }
                else if (cmsEvents.Tag == btnBindingHide)
                {
                    if (pf.ScriptHide == null || pf.ScriptHide.Value.Type != eBindingType.Custom)
                    {
                        pf.ScriptHide = new BindingCode(eBindingType.Custom, "return false;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Hide", pf.ID);
                }
                else if (cmsEvents.Tag == btnBindingSymbol)
                {
                    if (pf.ScriptSymbol == null || pf.ScriptSymbol.Value.Type != eBindingType.Custom)
                    {
                        // The symbol option expects a SymbolFormat result, so its default is the
                        // longer script built by getDefaultSymbolCode.
                        pf.ScriptSymbol = new BindingCode(eBindingType.Custom, getDefaultSymbolCode());
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Symbol", pf.ID);
                }

                // Icon 1 and the generic tooltip are set after the event handlers have run,
                // whether or not the custom editor changed the code.
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
                ((Button)cmsEvents.Tag).ImageIndex = 1;
            }
            else if (e.ClickedItem == tsmiEventParameter && cmsEvents.Tag != btnBindingColor && cmsEvents.Tag != btnBindingSymbol)
            {
                // A null result, from having no subscriber or a handler that returns null, ends
                // the handler silently; an empty list gets a message instead.
                var parameters = GetCurrentParameters?.Invoke();
                if (parameters == null)
                    return;

                if (parameters.Count == 0)
                {
                    MessageBox.Show("__There is no parameter right now");
                    return;
                }

                // The viewer is switched to selection mode so one parameter can be picked;
                // cancelling, or confirming with nothing selected, leaves the binding unchanged.
                ContextTree.ParametersViewer viewer = new ContextTree.ParametersViewer(parameters);
                viewer.EnableSelectionMode();
                if (viewer.ShowDialog() == DialogResult.OK && viewer.SelectedParameter != null)
                {
                    // Bold, italic, underline and hide take a yes/no value, so only Boolean
                    // parameters are accepted (no parameter gives a colour or a symbol).
                    if (viewer.SelectedParameter.GetParameterType() != Parameter.eParameterType.Boolean)
                    {
                        MessageBox.Show("__Parameter must be Boolean");
                        return;
                    }

                    // A parameter binding stores the parameter's name as its Value, the same
                    // string initToolScripts later shows in the tooltip. Tag here is never the
                    // colour or symbol button, so the four branches below cover every button that
                    // can reach this point.
                    var binding = new BindingCode(eBindingType.Parameter, viewer.SelectedParameter.ParameterName);
                    if (cmsEvents.Tag == btnBindingBold)
                    {
                        pf.ScriptBold = binding;
                    }
                    else if (cmsEvents.Tag == btnBindingItalic)
                    {
                        pf.ScriptItalic = binding;
                    }
                    else if (cmsEvents.Tag == btnBindingUnderline)
                    {
                        pf.ScriptUnderline = binding;
                    }
                    else if (cmsEvents.Tag == btnBindingHide)
                    {
                        pf.ScriptHide = binding;
                    }

                    toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(839, "__Bound on '{0}'", viewer.SelectedParameter.ParameterName));
                    ((Button)cmsEvents.Tag).ImageIndex = 3;
                }
            }
        }

        /// <summary>
        /// Builds the starter script for a Custom symbol binding: it creates a
        /// TextFieldFormat.SymbolFormat with empty text, not a prefix and no added space, and
        /// returns it. Lines are joined with Environment.NewLine, with a blank line after the
        /// declaration and after the assignments.
        /// </summary>
        private string getDefaultSymbolCode()
        {
            string scriptCode =
                "TextFieldFormat.SymbolFormat symbol = new TextFieldFormat.SymbolFormat();" + Environment.NewLine +
                Environment.NewLine;

            scriptCode +=
                "symbol.Text = \"\";" + Environment.NewLine +
                "symbol.IsPrefix = false;" + Environment.NewLine +
                "symbol.AddSpace = false;" + Environment.NewLine +
                Environment.NewLine;

            scriptCode += "return symbol;";
            return scriptCode;
        }

        /// <summary>
        /// Opens the BindingForm for the button in cmsEvents.Tag. Existing code is passed in only
        /// when the current binding already has bindingType, so switching from Parameter to Script
        /// starts the editor empty instead of showing a parameter name as code.
        /// </summary>
        private void setNewBinding(ParameterField pf, eBindingType bindingType, int imageIndex)
        {
            var binding = getBindingFromTag(cmsEvents.Tag as Button, pf);
            string code = (binding != null && binding.Value.Type == bindingType) ? binding.Value.Value : null;
            var bf = new BindingForm(bindingType, code);

            bf.Init(_explorer);
            if (bf.ShowDialog() == DialogResult.OK)
            {
                // Cancel or a null result leaves the field, tooltip and icon as they were.
                if (bf.Value == null)
                    return;

                if (cmsEvents.Tag == btnBindingBold)
                {
                    pf.ScriptBold = new BindingCode(bindingType, bf.Value);
                }
                else if (cmsEvents.Tag == btnBindingItalic)
                {
                    pf.ScriptItalic = new BindingCode(bindingType, bf.Value);
                }
                else if (cmsEvents.Tag == btnBindingUnderline)
                {
                    pf.ScriptUnderline = new BindingCode(bindingType, bf.Value);
                }
                else if (cmsEvents.Tag == btnBindingColor)
                {
                    pf.ScriptColor = new BindingCode(bindingType, bf.Value);
                }
                else if (cmsEvents.Tag == btnBindingHide)
                {
                    pf.ScriptHide = new BindingCode(bindingType, bf.Value);
                }
                else if (cmsEvents.Tag == btnBindingSymbol)
                {
                    pf.ScriptSymbol = new BindingCode(bindingType, bf.Value);
                }
                // The tooltip shows the entered value itself, so a script binding displays its
                // code and the button gets the icon number passed by the caller.
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(839, "__Bound on '{0}'", bf.Value));
                ((Button)cmsEvents.Tag).ImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Returns the binding property that matches the button held in cmsEvents.Tag, comparing
        /// against cmsEvents.Tag itself; the result is null when that property is unset or Tag is
        /// none of the six buttons.
        /// </summary>
        private BindingCode? getBindingFromTag(Button tag, ParameterField pf)
        {
            BindingCode? binding = null;
            if (cmsEvents.Tag == btnBindingBold)
            {
                binding = pf.ScriptBold;
            }
            else if (cmsEvents.Tag == btnBindingItalic)
            {
                binding = pf.ScriptItalic;
            }
            else if (cmsEvents.Tag == btnBindingUnderline)
            {
                binding = pf.ScriptUnderline;
            }
            else if (cmsEvents.Tag == btnBindingColor)
            {
                binding = pf.ScriptColor;
            }
            else if (cmsEvents.Tag == btnBindingHide)
            {
                binding = pf.ScriptHide;
            }
            else if (cmsEvents.Tag == btnBindingSymbol)
            {
                binding = pf.ScriptSymbol;
            }
            return binding;
        }
    }
}
