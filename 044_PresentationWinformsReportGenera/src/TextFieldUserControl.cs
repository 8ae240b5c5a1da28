/*
 * Edits the text options of a single context text field in the report generator. The constructor
 * takes the field and a TextStructure, builds the designer controls, translates the labels and
 * copies the field's values into the controls. After that, each edit writes straight back into the
 * same ContextTextField instance: the format box and format picker set its Format, and the six
 * binding buttons set its Script* bindings through one shared context menu. Which option is being
 * edited is passed from a button's Click handler to the menu's ItemClicked handler through
 * cmsEvents.Tag. SaveData pushes the field's serialized form into the TextStructure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class TextFieldUserControl : UserControl, IPropertiesUserControl
    {
        #region Enumerations

        /// <summary>
        /// Indexes into imageList1 used for the title icon, in the same order as the image keys set
        /// by the designer; there are 7 images, 0 to 6.
        /// </summary>
        public enum eIconIndexTypes : int
        {
            Image = 0,
            Integer = 1,
            Real = 2,
            String = 3,
            Boolean = 4,
            Date = 5,
            Enum = 6
        }      

        /// <summary>
        /// Indexes into ilBindings, the 4-image list shown on each binding button; the order
        /// matches the keys set in the designer.
        /// </summary>
        public enum eIconIndexToolScript : int
        {
            None = 0,
            Custom = 1,
            Script = 2,
            Parameter = 3
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when the user picks Custom for an option, with the page type, the option name
        /// (such as "Bold") and the field's ID.
        /// </summary>
        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;

        /// <summary>
        /// Asked for the report's parameters when an option is bound to a parameter.
        /// </summary>
        public event EventDelegates.ParametersEvent GetCurrentParameters;

        #endregion

        #region Constructor

        /// <summary>
        /// Field and _explorer are assigned first because InitFromModelObject reads both.
        /// </summary>
        public TextFieldUserControl(ContextTextField contextTreeTextField, TextStructure explorer)
        {            
            Field = contextTreeTextField;
            _explorer = explorer;

            // Initialize
            InitializeComponent();
            // Runs after InitializeComponent because it reads the designer texts and writes to
            // controls that exist only after that call. It also runs before InitFromModelObject,
            // so that the ID prefix is added to the translated title and the per-button "bound"
            // tooltips replace the generic ones set here.
            Translate();

            InitFromModelObject();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call passes a numeric key and the designer or literal text to _loc. All six binding
        /// buttons start with the same generic tooltip, which initToolScripts and the menu handlers
        /// later replace for bound options.
        /// </summary>
        private void Translate()
        {
            lTitle.Text = _loc.Translate(396, lTitle.Text);
            lContextPath.Text = _loc.Translate(306, lContextPath.Text);
            lFormat.Text = _loc.Translate(297, lFormat.Text);
            lBold.Text = _loc.Translate(412, lBold.Text);
            lItalic.Text = _loc.Translate(413, lItalic.Text);
            lUnderline.Text = _loc.Translate(414,lUnderline.Text);
            lColor.Text = _loc.Translate(419, lColor.Text);
            lHideField.Text = _loc.Translate(655, lHideField.Text);
            lSymbol.Text = _loc.Translate(596, lSymbol.Text);
            tsmiEventNone.Text = _loc.Translate(501, "__None");
            tsmiEventScript.Text = _loc.Translate(533, "__Script");
            tsmiEventCustom.Text = _loc.Translate(840, "__Custom");
            tsmiEventParameter.Text = _loc.Translate(669, "__Parameter");
            toolTip1.SetToolTip(btnFormats, _loc.Translate(677, "__Format selection"));
            toolTip1.SetToolTip(btnBindingBold, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingItalic, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingUnderline, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingColor, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingHide, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingSymbol, _loc.Translate(593, "__Binding"));
        }

        /// <summary>
        /// Order matters only for the title: initTexts prefixes lTitle.Text, and the other two
        /// steps do not touch it.
        /// </summary>
        private void InitFromModelObject()
        {
            initTexts();
            initVariableType();            
            initToolScripts();            
        }

        /// <summary>
        /// Like the other handlers, this assumes Field is a ContextTextField; for any other
        /// ReportField the cast yields null and the member access throws.
        /// </summary>
        private void initTexts()
        {
            var ctf = Field as ContextTextField;
            _tbContextPath.Text = ctf.Info.VariablePath;
            // Setting Text raises TextChanged, so evFormatChanged runs here once and stores the
            // same format back, or clears it if the text is empty.
            tbFormat.Text = ctf.Format;
            // For example, ID 7 and a translated title "Text options" give "7 - Text options".
            // Calling this a second time would add the prefix again.
            lTitle.Text = string.Format("{0} - {1}", ctf.ID, lTitle.Text);         
        }

        private void initVariableType()
        {
            var ctf = Field as ContextTextField;
            // The comparisons are exact and case-sensitive. Any type string not listed, such as
            // "Int64", falls through to the Enum icon.
            if (ctf.Info.Type == "String")
                pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.String];
            else if (ctf.Info.Type == "Int32")
                pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Integer];
            else if (ctf.Info.Type == "Double")
                pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Real];
            else if (ctf.Info.Type == "bool")
                pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Boolean];
            else if (ctf.Info.Type == "DateTime")
                pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Date];
            else
                pbTitle.Image = imageList1.Images[(int)eIconIndexTypes.Enum];

            // The format picker only offers presets for these two types, so the button is disabled
            // for every other type. The text box stays editable for all types.
            btnFormats.Enabled = ctf.Info.Type == "Double" || ctf.Info.Type == "DateTime";
        }

        /// <summary>
        /// First the icon for each of the six options is set, then the tooltip for options bound to
        /// a Script or a Parameter is set to show the bound value. Unbound and Custom options keep
        /// the generic tooltip from Translate.
        /// </summary>
        private void initToolScripts()
        {
            var ctf = Field as ContextTextField;
            btnBindingBold.ImageIndex = getImageIndexFromBinding(ctf.ScriptBold);
            btnBindingItalic.ImageIndex = getImageIndexFromBinding(ctf.ScriptItalic);
            btnBindingUnderline.ImageIndex = getImageIndexFromBinding(ctf.ScriptUnderline);
            btnBindingColor.ImageIndex = getImageIndexFromBinding(ctf.ScriptColor);
            btnBindingHide.ImageIndex = getImageIndexFromBinding(ctf.ScriptHide);
            btnBindingSymbol.ImageIndex = getImageIndexFromBinding(ctf.ScriptSymbol);

            // The null check is needed because ScriptBold is a nullable BindingCode and .Value
            // would throw when it is null. The same pattern repeats for each option below.
            if (ctf.ScriptBold != null)
            {
                if (ctf.ScriptBold.Value.Type == eBindingType.Script || ctf.ScriptBold.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingBold, _loc.Translate(839, "__Bound on '{0}'", ctf.ScriptBold.Value.Value));
                }
            }
            if (ctf.ScriptItalic != null)
            {
                if (ctf.ScriptItalic.Value.Type == eBindingType.Script || ctf.ScriptItalic.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingItalic, _loc.Translate(839, "__Bound on '{0}'", ctf.ScriptItalic.Value.Value));
                }
            }
            if (ctf.ScriptUnderline != null)
            {
                if (ctf.ScriptUnderline.Value.Type == eBindingType.Script || ctf.ScriptUnderline.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingUnderline, _loc.Translate(839, "__Bound on '{0}'", ctf.ScriptUnderline.Value.Value));
                }
            }
            if (ctf.ScriptColor != null)
            {
                if (ctf.ScriptColor.Value.Type == eBindingType.Script || ctf.ScriptColor.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingColor, _loc.Translate(839, "__Bound on '{0}'", ctf.ScriptColor.Value.Value));
                }
            }
            if (ctf.ScriptHide != null)
            {
                if (ctf.ScriptHide.Value.Type == eBindingType.Script || ctf.ScriptHide.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingHide, _loc.Translate(839, "__Bound on '{0}'", ctf.ScriptHide.Value.Value));
                }
            }
            if (ctf.ScriptSymbol != null)
            {
                if (ctf.ScriptSymbol.Value.Type == eBindingType.Script || ctf.ScriptSymbol.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingSymbol, _loc.Translate(839, "__Bound on '{0}'", ctf.ScriptSymbol.Value.Value));
                }
            }            
        }

        /// <summary>
        /// Maps a binding to its button icon. Null gives None (0), Custom gives 1, Script gives 2
        /// and Parameter gives 3. Any other binding type keeps None.
        /// </summary>
        private int getImageIndexFromBinding(BindingCode? binding)
        {
            int index = (int)eIconIndexToolScript.None;

            if (binding == null)
                return index;

            switch (binding.Value.Type)
            {
                case eBindingType.Script:
                    index = (int)eIconIndexToolScript.Script;
                    break;
                case eBindingType.Custom:
                    index = (int)eIconIndexToolScript.Custom;
                    break;
                case eBindingType.Parameter:
                    index = (int)eIconIndexToolScript.Parameter;
                    break;
            }

            return index;
        }

        #endregion

        #region IPropertiesUserControl Implementation

        /// <summary>
        /// Set by the constructor; every method casts it back to ContextTextField.
        /// </summary>
        public ReportField Field { get; set; }

        /// <summary>
        /// Stores the field's Write() output in the TextStructure under the field's ID. The field
        /// itself already holds every edit made in this control.
        /// </summary>
        public void SaveData()
        {
            var ctf = Field as ContextTextField;
            _explorer.UpdateContextData(ctf.ID, ctf.Write());
        }

        #endregion

        #region Events

        /// <summary>
        /// Validates the typed format before storing it. An empty box clears the format. For
        /// DateTime and Double, the text is tried on a sample value (the current time, or 12.3). If
        /// formatting throws, the exception is swallowed and Format keeps its previous value. For
        /// example, "N2" formats 12.3 as "12.30" and is stored. Text with an unmatched "}" makes
        /// the composite string malformed, so it is ignored. Other types store the text without any
        /// check.
        /// </summary>
        private void evFormatChanged(object sender, EventArgs e)
        {
            var ctf = Field as ContextTextField;

            if (string.IsNullOrEmpty(tbFormat.Text))
            {
                ctf.Format = string.Empty;
                return;
            }

            try
            {
                if (ctf.Info.Type == "DateTime")
                {
                    // The result is discarded; only whether string.Format throws matters.
                    string str = string.Format("{0:" + tbFormat.Text + "}", DateTime.Now);
                }
                else if (ctf.Info.Type == "Double")
                {
                    string str = string.Format("{0:" + tbFormat.Text + "}", 12.3);
                }

                ctf.Format = tbFormat.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tag records which option opened the menu; evBindingEventTypeSelected reads it to decide
        /// which Script* property to change. The offset places the menu below the button and one
        /// menu width to its left.
        /// </summary>
        private void btnBindingBold_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingBold;
            tsmiEventParameter.Visible = true;
            cmsEvents.Show(btnBindingBold, new Point(-cmsEvents.Width, btnBindingBold.Height));            
        }

        private void btnBindingItalic_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingItalic;
            tsmiEventParameter.Visible = true;
            cmsEvents.Show(btnBindingItalic, new Point(-cmsEvents.Width, btnBindingItalic.Height));
        }

        private void btnBindingUnderline_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingUnderline;
            tsmiEventParameter.Visible = true;
            cmsEvents.Show(btnBindingUnderline, new Point(-cmsEvents.Width, btnBindingUnderline.Height));
        }

        /// <summary>
        /// The Parameter entry is hidden for color and, below, for symbol. The Parameter branch of
        /// evBindingEventTypeSelected has no case for these two buttons.
        /// </summary>
        private void btnBindingColor_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingColor;
            tsmiEventParameter.Visible = false;
            cmsEvents.Show(btnBindingColor, new Point(-cmsEvents.Width, btnBindingColor.Height));
        }

        private void btnBindingHide_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingHide;
            tsmiEventParameter.Visible = true;
            cmsEvents.Show(btnBindingHide, new Point(-cmsEvents.Width, btnBindingHide.Height));
        }

        private void btnBindingSymbol_Click(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingSymbol;
            tsmiEventParameter.Visible = false;
            cmsEvents.Show(btnBindingSymbol, new Point(-cmsEvents.Width, btnBindingSymbol.Height));
        }

        /// <summary>
        /// Handles the choice for the option recorded in cmsEvents.Tag. None clears the binding.
        /// Script opens BindingForm through setNewBinding. Custom makes sure a Custom binding
        /// exists and asks the host to open its code. Parameter binds to a Boolean report parameter
        /// that the user picks.
        /// </summary>
        private void evBindingEventTypeSelected(object sender, ToolStripItemClickedEventArgs e)
        {
            var ctf = Field as ContextTextField;

            // The binding is cleared, and the tooltip and icon are reset so the button matches the
            // unbound state that initToolScripts would show.
            if (e.ClickedItem == tsmiEventNone)
            {
                if (cmsEvents.Tag == btnBindingBold)
                    ctf.ScriptBold = null;
                else if (cmsEvents.Tag == btnBindingItalic)
                    ctf.ScriptItalic = null;
                else if (cmsEvents.Tag == btnBindingUnderline)
                    ctf.ScriptUnderline = null;
                else if (cmsEvents.Tag == btnBindingColor)
                    ctf.ScriptColor = null;
                else if (cmsEvents.Tag == btnBindingHide)
                    ctf.ScriptHide = null;
                else if (cmsEvents.Tag == btnBindingSymbol)
                    ctf.ScriptSymbol = null;

                toolTip1.SetToolTip(cmsEvents.Tag as Button, _loc.Translate(593, "__Binding"));
                (cmsEvents.Tag as Button).ImageIndex = (int)eIconIndexToolScript.None;

            }
            else if (e.ClickedItem == tsmiEventScript)
            {
                // The Script menu entry creates an eBindingType.Script binding, which is shown
                // with the Script icon.
                setNewBinding(ctf, eBindingType.Script, (int)eIconIndexToolScript.Script);
            }
            else if (e.ClickedItem == tsmiEventCustom)
            {
                if (cmsEvents.Tag == btnBindingBold)
                {
                    // Existing custom code is kept; default code is created only when the option
                    // is unbound or bound another way. Opening Custom again therefore does not
                    // overwrite the user's script.
                    if (ctf.ScriptBold == null || ctf.ScriptBold.Value.Type != eBindingType.Custom)                    
                        ctf.ScriptBold = new BindingCode(eBindingType.Custom, "return false;");                    
                    
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Bold", ctf.ID);
                }
                else if (cmsEvents.Tag == btnBindingItalic)
                {
                    if (ctf.ScriptItalic == null || ctf.ScriptItalic.Value.Type != eBindingType.Custom)                    
                        ctf.ScriptItalic = new BindingCode(eBindingType.Custom, "return false;");                    
              
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Italic", ctf.ID);
                }
                else if (cmsEvents.Tag == btnBindingUnderline)
                {
                    if (ctf.ScriptUnderline == null || ctf.ScriptUnderline.Value.Type != eBindingType.Custom)                    
                        ctf.ScriptUnderline = new BindingCode(eBindingType.Custom, "return false;");                    

                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Underline", ctf.ID);
                }
                else if (cmsEvents.Tag == btnBindingColor)
                {
                    // Color gets a color-returning default instead of a boolean one, since this
                    // option yields a color.
                    if (ctf.ScriptColor == null || ctf.ScriptColor.Value.Type != eBindingType.Custom)                    
                        ctf.ScriptColor = new BindingCode(eBindingType.Custom, "return Color.Black;");                    

                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Color", ctf.ID);
                }
                else if (cmsEvents.Tag == btnBindingHide)
                {
                    if (ctf.ScriptHide == null || ctf.ScriptHide.Value.Type != eBindingType.Custom)                    
                        ctf.ScriptHide = new BindingCode(eBindingType.Custom, "return false;");

                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Hide", ctf.ID);
                }
                else if (cmsEvents.Tag == btnBindingSymbol)
                {
                    // Symbol's default is the multi-line template built by getDefaultSymbolCode.
                    if (ctf.ScriptSymbol == null || ctf.ScriptSymbol.Value.Type != eBindingType.Custom)                    
                        ctf.ScriptSymbol = new BindingCode(eBindingType.Custom, getDefaultSymbolCode());

                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Symbol", ctf.ID);
                }

                // Custom code is not shown in the tooltip; only the icon changes to Custom.
                toolTip1.SetToolTip(cmsEvents.Tag as Button, _loc.Translate(593, "__Binding"));
                (cmsEvents.Tag as Button).ImageIndex = (int)eIconIndexToolScript.Custom;
            }
            else if (e.ClickedItem == tsmiEventParameter)
            {
                // A null result, including the case where nothing is subscribed, ends the handler
                // silently. An empty list shows a message instead.
                var parameters = GetCurrentParameters?.Invoke();
                if (parameters == null)
                    return;

                if (parameters.Count == 0)
                {
                    MessageBox.Show("__There is no parameter right now");
                    return;
                }

                // The viewer is put into selection mode before it is shown. Cancelling, or
                // confirming with no selection, leaves the binding unchanged.
                ContextTree.ParametersViewer viewer = new ContextTree.ParametersViewer(parameters);
                viewer.EnableSelectionMode();
                if (viewer.ShowDialog() == DialogResult.OK && viewer.SelectedParameter != null)
                {
                    // The entry is offered only for bold, italic, underline and hide, which take a
                    // yes/no value, so only Boolean parameters are accepted.
                    if (viewer.SelectedParameter.GetParameterType() != Parameter.eParameterType.Boolean)
                    {
                        MessageBox.Show("__Parameter must be Boolean");
                        return;
                    }

                    // The binding stores the parameter's name, which is the value the tooltip
                    // shows.
                    var binding = new BindingCode(eBindingType.Parameter, viewer.SelectedParameter.ParameterName);
                    if (cmsEvents.Tag == btnBindingBold)
                        ctf.ScriptBold = binding;
                    else if (cmsEvents.Tag == btnBindingItalic)
                        ctf.ScriptItalic = binding;
                    else if (cmsEvents.Tag == btnBindingUnderline)
                        ctf.ScriptUnderline = binding;
                    else if (cmsEvents.Tag == btnBindingHide)
                        ctf.ScriptHide = binding;

                    toolTip1.SetToolTip(cmsEvents.Tag as Button, _loc.Translate(839, "__Bound on '{0}'", viewer.SelectedParameter.ParameterName));
                    (cmsEvents.Tag as Button).ImageIndex = (int)eIconIndexToolScript.Parameter;
                }
            }
        }

        /// <summary>
        /// Builds the starter script for a custom symbol binding: it declares a SymbolFormat with
        /// empty text, no prefix and no space, then returns it. Blank lines separate the
        /// declaration, the settings and the return.
        /// </summary>
        private string getDefaultSymbolCode()
        {
            var sSym = "TextFieldFormat.SymbolFormat symbol = new TextFieldFormat.SymbolFormat();" + Environment.NewLine + Environment.NewLine;
            sSym += "symbol.Text = \"\";" + Environment.NewLine;
            sSym += "symbol.IsPrefix = false;" + Environment.NewLine;
            sSym += "symbol.AddSpace = false;" + Environment.NewLine + Environment.NewLine;

            sSym += "return symbol;";

            return sSym;
        }

        /// <summary>
        /// Shared by the Script menu entry. It opens BindingForm for the option in cmsEvents.Tag
        /// and, on OK, stores a new binding of the given type, updates the tooltip to show the
        /// entered value and sets the given icon.
        /// </summary>
        private void setNewBinding(ContextTextField ctf, eBindingType bindingType, int imageIndex)
        {
            BindingCode? binding = getBindingFromTag(cmsEvents.Tag as Button, ctf);
            // The current value is passed to the form only if it already has the same binding
            // type. Otherwise, for example when moving from Parameter to Script, the form opens
            // with null.
            BindingForm frm = new BindingForm(bindingType, (binding != null && binding.Value.Type == bindingType) ? binding.Value.Value : null);
            frm.Init(_explorer);

            // Any result other than OK leaves the field, the tooltip and the icon unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (cmsEvents.Tag == btnBindingBold)
                    ctf.ScriptBold = new BindingCode(bindingType, frm.Value);
                else if (cmsEvents.Tag == btnBindingItalic)
                    ctf.ScriptItalic = new BindingCode(bindingType, frm.Value);
                else if (cmsEvents.Tag == btnBindingUnderline)
                    ctf.ScriptUnderline = new BindingCode(bindingType, frm.Value);
                else if (cmsEvents.Tag == btnBindingColor)
                    ctf.ScriptColor = new BindingCode(bindingType, frm.Value);
                else if (cmsEvents.Tag == btnBindingHide)
                    ctf.ScriptHide = new BindingCode(bindingType, frm.Value);
                else if (cmsEvents.Tag == btnBindingSymbol)
                    ctf.ScriptSymbol = new BindingCode(bindingType, frm.Value);

                toolTip1.SetToolTip(cmsEvents.Tag as Button, _loc.Translate(839, "__Bound on '{0}'", frm.Value));
                (cmsEvents.Tag as Button).ImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Returns the current binding of the option selected by cmsEvents.Tag. The result is null
        /// when the option is unbound or the tag matches no binding button.
        /// </summary>
        private BindingCode? getBindingFromTag(Button tag, ContextTextField ctf)
        {
            BindingCode? bindingCode = null;

            if (cmsEvents.Tag == btnBindingBold)
                bindingCode = ctf.ScriptBold;
            else if (cmsEvents.Tag == btnBindingItalic)
                bindingCode = ctf.ScriptItalic;
            else if (cmsEvents.Tag == btnBindingUnderline)
                bindingCode = ctf.ScriptUnderline;
            else if (cmsEvents.Tag == btnBindingColor)
                bindingCode = ctf.ScriptColor;
            else if (cmsEvents.Tag == btnBindingHide)
                bindingCode = ctf.ScriptHide;
            else if (cmsEvents.Tag == btnBindingSymbol)
                bindingCode = ctf.ScriptSymbol;

            return bindingCode;
        }

        /// <summary>
        /// Fills FormatSelection with sample values and preset formats for Double or DateTime, the
        /// only types for which the button is enabled. An accepted choice is written to tbFormat,
        /// and its TextChanged handler then validates the format and stores it.
        /// </summary>
        private void evOpenFormats(object sender, EventArgs e)
        {
            var ctf = Field as ContextTextField;

            FormatSelection frm = new FormatSelection(ctf.Format);
            if (ctf.Info.Type == "Double")
            {
                // The large fractional sample makes the grouping, rounding and exponent presets
                // look visibly different.
                frm.SetSample(1255970.31575, false);
                frm.AddFormat("N0");
                frm.AddFormat("N1");
                frm.AddFormat("N2");
                frm.AddFormat("000 000 000.0");
                frm.AddFormat("# ###.##");
                frm.AddFormat("# ### ###.##");
                frm.AddFormat("0.00E00");
            }
            else if (ctf.Info.Type == "DateTime")
            {
                // Index 5 is eIconIndexTypes.Date, the same icon initVariableType already set for
                // DateTime.
                pbTitle.Image = imageList1.Images[5];
                frm.SetSample(DateTime.Now, true);

                frm.AddFormat("dd/MM/yyyy");
                frm.AddFormat("dd.MM.yyyy");
                frm.AddFormat("MM/dd/yyyy");
                frm.AddFormat("MM.dd.yyyy");
                frm.AddFormat("MM/dd/yy HH:mm");
                frm.AddFormat("MM/dd/yy hh:mm tt");
                frm.AddFormat("dddd, dd MMMM yyyy");
            }

            // Cancelling, or accepting with no selection (FormatSelected is null), keeps the
            // current format.
            if(frm.ShowDialog() == DialogResult.OK)
            {
                if(frm.FormatSelected != null)
                    this.tbFormat.Text = frm.FormatSelected;
            }
        }

        #endregion

        #region Private and Protected Fields

        /// <summary>
        /// The TextStructure passed to the constructor. SaveData writes the field into it, and
        /// setNewBinding passes it to BindingForm.Init.
        /// </summary>
        private TextStructure _explorer;
        /// <summary>
        /// Created with the "REPORT_GEN" name and used for every translated text in this control.
        /// </summary>
        private Kernel.dotnet.HN_Localization _loc = new Kernel.dotnet.HN_Localization("REPORT_GEN");

        #endregion

        #region Protected and Overrides Methods
        /// <summary>
        /// components holds the image lists, the context menu and the tooltip created by
        /// InitializeComponent; they are disposed only on an explicit Dispose, before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
