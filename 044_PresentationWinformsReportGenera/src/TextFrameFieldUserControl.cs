/*
 * Shows and edits the three bindings of a text frame field: the list it loops over (CodeListLoop),
 * the condition to show the frame (CodeShowLoopable) and the condition to show each item
 * (CodeShowItem). The constructor stores the field and the TextStructure, builds the designer
 * controls, translates the texts, and then Refresh paints the current bindings onto the buttons
 * and the list box. A list choice goes through TextStructure.SetLoopOnField. The two show buttons
 * share one menu, cmsEvents, and the button that opened it is kept in cmsEvents.Tag so a single
 * handler knows which property to write. Custom choices raise OnOpenCustomScript so the host can
 * open a script editor, and SaveData writes the field back through the TextStructure.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class TextFrameFieldUserControl : UserControl, IPropertiesUserControl
    {
        /// <summary>
        /// Each Translate call passes a numeric key and the text to fall back on.
        /// </summary>
        private HN_Localization _loc = new HN_Localization("REPORT_GEN");

        /// <summary>
        /// Used to look up the frame element, initialise the binding forms, set the list loop and
        /// store the saved field data.
        /// </summary>
        private TextStructure _explorer;

        /// <summary>
        /// Raised with page type Custom, a slot name ("ListLoop", "ShowItem" or "ShowTable") and
        /// the field ID once a custom binding is in place.
        /// </summary>
        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;

        /// <summary>
        /// The host supplies the current parameter set for the Parameter menu item; a null result
        /// makes that choice do nothing.
        /// </summary>
        public event EventDelegates.ParametersEvent GetCurrentParameters;

        /// <summary>
        /// Positions in the ilBindings image list. The Parent values (4 to 6) are used only by the
        /// list button, when the loop binding is inherited from a parent rather than set on this
        /// field.
        /// </summary>
        public enum eIconIndex
        {
            None = 0,
            Script = 1,
            Context = 2,
            Custom = 3,
            ParentScript = 4,
            ParentContext = 5,
            ParentCustom = 6,
            Parameter = 7
        }

        /// <summary>
        /// Field and _explorer are set before InitializeComponent. Refresh runs after Translate
        /// because it prefixes the translated title with the field ID.
        /// </summary>
        public TextFrameFieldUserControl(TextFrameField field, TextStructure explorer)
        {

            this._explorer = explorer;
            this.Field = field;

            InitializeComponent();

            Translate();
            Refresh();
        }

        private void Translate()
        {
            lTitle.Text = _loc.Translate(12, lTitle.Text);
            lList.Text = _loc.Translate(567, lList.Text);
            lShowTextFrame.Text = _loc.Translate(556, lShowTextFrame.Text);
            lShowItem.Text = _loc.Translate(594, lShowItem.Text);

            tsmiListNone.Text = _loc.Translate(501, "__None");
            tsmiListContext.Text = _loc.Translate(333, "__Context Help");
            tsmiListScript.Text = _loc.Translate(533, "__Script");
            tsmiListCustom.Text = _loc.Translate(840, "__Custom");

            tsmiEventNone.Text = _loc.Translate(501, "__None");
            tsmiEventScript.Text = _loc.Translate(533, "__Script");
            tsmiEventCustom.Text = _loc.Translate(840, "__Custom");
            tsmiEventParameter.Text = _loc.Translate(669, "__Parameter");

            toolTip1.SetToolTip(btnBindingList, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingShowTextFrame, _loc.Translate(593, "__Binding"));
            toolTip1.SetToolTip(btnBindingShowItem, _loc.Translate(593, "__Binding"));
        }

        /// <summary>
        /// Typed as ReportField for the interface, but every method here casts it with "as" to
        /// TextFrameField and uses the result directly, so it must hold a TextFrameField.
        /// </summary>
        public ReportField Field { get; set; }

        public override void Refresh()
        {
            TextFrameField field = (this.Field as TextFrameField);

            // Builds on the current title text, so with ID 3 and the title "Text frame" the label
            // reads "3 - Text frame".
            lTitle.Text = String.Format("{0} - {1}", field.ID, lTitle.Text);

            refreshBindingLoop();
            refreshBindingShow();
        }

        //Refresh binding style in function of current type initialized
        private void refreshBindingLoop()
        {
            TextFrameField field = (this.Field as TextFrameField);

            // The field's own loop binding wins. Only when it has none is the parent's binding
            // shown in its place.
            var binding = field.CodeListLoop;
            if (!binding.HasValue) binding = field.GetBindingCodeFromParent();

            if (!binding.HasValue)
            {
                tbList.Text = _loc.Translate(501, "__None");
                btnBindingList.ImageIndex = 0;
            }
            else
            {
                switch (binding.Value.Type)
                {
                    case eBindingType.Script:
                        tbList.Text = String.Format("{0}()", binding.Value.Value);
                        // Icon 1 is used when the script binding belongs to this field, and icon 4
                        // when it comes from the parent.
                        btnBindingList.ImageIndex = field.CodeListLoop.HasValue ? 1 : 4;
                        break;

                    case eBindingType.Context:
                        // The stored value holds full paths, but only the variable path is shown,
                        // with dots turned into " > ", so "Order.Lines" displays as "Order >
                        // Lines".
                        ContextInfo infoContext = ContextInfo.FromFullPaths(binding.Value.Value);
                        tbList.Text = infoContext.VariablePath.Replace(".", " > ");
                        btnBindingList.ImageIndex = field.CodeListLoop.HasValue ? 2 : 5;
                        break;

                    case eBindingType.Custom:
                        // "..." stays unless the custom body is one line of the form "return X;".
                        // For "return Items;" the box shows "Items".
                        tbList.Text = "...";

                        if (binding.Value.Value.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length == 1)
                        {
                            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^return (.*);$");
                            System.Text.RegularExpressions.Match m = reg.Match(binding.Value.Value);

                            if (m != null && m.Groups.Count == 2)
                            {
                                tbList.Text = m.Groups[1].Value;
                            }
                        }
                        btnBindingList.ImageIndex = field.CodeListLoop.HasValue ? 3 : 6;
                        break;
                }
            }
        }

        private void refreshBindingShow()
        {
            TextFrameField field = (this.Field as TextFrameField);

            // The show buttons read only the field's own bindings, with no parent fallback, so
            // they get icon 0, 1, 2, 3 or 7.
            btnBindingShowTextFrame.ImageIndex = getImageIndexFromBinding(field.CodeShowLoopable);
            btnBindingShowItem.ImageIndex = getImageIndexFromBinding(field.CodeShowItem);

            // Only Script and Parameter bindings get a "Bound on" tooltip; for other types the
            // tooltip set earlier stays.
            if (field.CodeShowItem.HasValue)
            {
                if (field.CodeShowItem.Value.Type == eBindingType.Script || field.CodeShowItem.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingShowItem, _loc.Translate(839, "__Bound on '{0}'", field.CodeShowItem.Value.Value));
                }
            }

            if (field.CodeShowLoopable.HasValue)
            {
                if (field.CodeShowLoopable.Value.Type == eBindingType.Script || field.CodeShowLoopable.Value.Type == eBindingType.Parameter)
                {
                    toolTip1.SetToolTip(btnBindingShowTextFrame, _loc.Translate(839, "__Bound on '{0}'", field.CodeShowLoopable.Value.Value));
                }
            }
        }

        /// <summary>
        /// Maps a binding type to its eIconIndex. A null binding, or a type not listed here, gives
        /// None (0).
        /// </summary>
        private int getImageIndexFromBinding(BindingCode? binding)
        {
            int imageIndex = (int)eIconIndex.None;

            if (binding.HasValue)
            {
                switch (binding.Value.Type)
                {
                    case eBindingType.Script: imageIndex = (int)eIconIndex.Script; break;
                    case eBindingType.Custom: imageIndex = (int)eIconIndex.Custom; break;
                    case eBindingType.Context: imageIndex = (int)eIconIndex.Context; break;
                    case eBindingType.Parameter: imageIndex = (int)eIconIndex.Parameter; break;
                }
            }

            return imageIndex;
        }

        /// <summary>
        /// Serialises the field with Write and hands the result to the TextStructure under the
        /// field's ID. The show bindings changed in this control live only on the field object
        /// until then.
        /// </summary>
        public void SaveData()
        {
            TextFrameField field = (this.Field as TextFrameField);

            _explorer.UpdateTextFrameData(field.ID, field.Write());
        }

        private void evBindingList(object sender, EventArgs e)
        {
            // The offset places the menu's right edge at the button's left edge, just below the
            // button.
            cmsList.Show(btnBindingList, new System.Drawing.Point(-cmsList.Width, btnBindingList.Height));
        }

        private void evBindingShowTable(object sender, EventArgs e)
        {
            // Tag records which button opened the shared menu. The Parameter item is offered only
            // for the frame button, and the handler checks Tag again before using it.
            cmsEvents.Tag = btnBindingShowTextFrame;
            tsmiEventParameter.Visible = true;
            cmsEvents.Show(btnBindingShowTextFrame, new System.Drawing.Point(-cmsEvents.Width, btnBindingShowTextFrame.Height));
        }

        private void evBindingShowItem(object sender, EventArgs e)
        {
            cmsEvents.Tag = btnBindingShowItem;
            tsmiEventParameter.Visible = false;
            cmsEvents.Show(btnBindingShowItem, new System.Drawing.Point(-cmsEvents.Width, btnBindingShowItem.Height));
        }

        private void evBindingListTypeSelected(object sender, ToolStripItemClickedEventArgs e)
        {
            TextFrameField field = (this.Field as TextFrameField);

            // The frame is fetched only as a guard: if it cannot be found, no binding is changed.
            TXTextControl.TextFrame frame = _explorer.GetTextControlElementByID(field.ID, TextStructure.eTextControlElementType.TextFrame) as TXTextControl.TextFrame;
            if (frame == null)
            {
                MessageBox.Show("__Current frame cannot be retrieved..");
                return;
            }

            BindingCode? binding = null;

            if (e.ClickedItem == tsmiListScript)
            {
                // The form is prefilled only when the current loop binding is already a script;
                // otherwise it starts with null.
                string currentValue = (field.CodeListLoop.HasValue && field.CodeListLoop.Value.Type == eBindingType.Script) ? field.CodeListLoop.Value.Value : null;

                BindingForm form = new BindingForm(eBindingType.Script, currentValue);
                form.Init(_explorer);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    binding = new BindingCode(eBindingType.Script, form.Value);
                }
            }
            else if (e.ClickedItem == tsmiListContext)
            {
                // When the field has no context binding of its own, the parent's context binding
                // is used to preselect the path in the form.
                ContextInfo info = (field.CodeListLoop.HasValue && field.CodeListLoop.Value.Type == eBindingType.Context) ? ContextInfo.FromFullPaths(field.CodeListLoop.Value.Value) : null;

                if (info == null)
                {
                    BindingCode? parentBinding = field.GetBindingCodeFromParent();
                    info = (parentBinding.HasValue && parentBinding.Value.Type == eBindingType.Context) ? ContextInfo.FromFullPaths(parentBinding.Value.Value) : null;
                }

                string currentPath = info != null ? info.VariablePath : null;

                BindingForm form = new BindingForm(eBindingType.Context, currentPath);
                form.Init(_explorer);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    binding = new BindingCode(eBindingType.Context, form.Value);
                }
            }
            else if (e.ClickedItem == tsmiListCustom)
            {
                // An existing custom body is kept. Any other state is replaced by the placeholder
                // body "return null;", which the host editor then opens.
                binding = field.CodeListLoop;
                if (!field.CodeListLoop.HasValue || field.CodeListLoop.Value.Type != eBindingType.Custom)
                {
                    binding = new BindingCode(eBindingType.Custom, "return null;");
                }
            }

            // None goes ahead with a null binding, which clears the loop. A cancelled dialog
            // leaves binding null, so nothing is changed. Custom always has a value at this point.
            if (e.ClickedItem == tsmiListNone || binding.HasValue)
            {
                M_Error errors = new M_Error();
                // The binding is passed by ref so SetLoopOnField can change it. On failure the
                // collected errors are shown one per line, and the display is refreshed either
                // way.
                if (!_explorer.SetLoopOnField(field, ref binding, "1", errors))
                {
                    MessageBox.Show(string.Join(Environment.NewLine, errors.GetErrors()));
                }
                errors.Release();

                refreshBindingLoop();

                if (e.ClickedItem == tsmiListCustom)
                {
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "ListLoop", field.ID);
                }
            }
        }

        private void evBindingEventTypeSelected(object sender, ToolStripItemClickedEventArgs e)
        {
            TextFrameField field = (this.Field as TextFrameField);

            // Clears the binding of whichever button opened the menu, then resets its tooltip to
            // the generic text and its icon to None.
            if (e.ClickedItem == tsmiEventNone)
            {
                if (cmsEvents.Tag == btnBindingShowItem)
                {
                    field.CodeShowItem = null;
                }
                else if (cmsEvents.Tag == btnBindingShowTextFrame)
                {
                    field.CodeShowLoopable = null;
                }

                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
                ((Button)cmsEvents.Tag).ImageIndex = 0;
            }
            else if (e.ClickedItem == tsmiEventScript)
            {
                BindingCode? current = null;
                if (cmsEvents.Tag == btnBindingShowItem)
                {
                    current = field.CodeShowItem;
                }
                else if (cmsEvents.Tag == btnBindingShowTextFrame)
                {
                    current = field.CodeShowLoopable;
                }

                // The form is prefilled only when the existing binding for that button is a
                // script.
                string currentValue = (current.HasValue && current.Value.Type == eBindingType.Script) ? current.Value.Value : null;

                BindingForm form = new BindingForm(eBindingType.Script, currentValue);
                form.Init(_explorer);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The property, the tooltip and icon 1 change only when the form returns OK.
                    if (cmsEvents.Tag == btnBindingShowItem)
                    {
                        field.CodeShowItem = new BindingCode(eBindingType.Script, form.Value);
                    }
                    else if (cmsEvents.Tag == btnBindingShowTextFrame)
                    {
                        field.CodeShowLoopable = new BindingCode(eBindingType.Script, form.Value);
                    }

                    toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(839, "__Bound on '{0}'", form.Value));
                    ((Button)cmsEvents.Tag).ImageIndex = 1;
                }
            }
            else if (e.ClickedItem == tsmiEventCustom)
            {
                // A body that is not already custom is replaced by "return true;", and the host
                // then opens it under the slot name "ShowItem" or "ShowTable".
                if (cmsEvents.Tag == btnBindingShowItem)
                {
                    if (!field.CodeShowItem.HasValue || field.CodeShowItem.Value.Type != eBindingType.Custom)
                    {
                        field.CodeShowItem = new BindingCode(eBindingType.Custom, "return true;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "ShowItem", field.ID);
                }
                else if (cmsEvents.Tag == btnBindingShowTextFrame)
                {
                    if (!field.CodeShowLoopable.HasValue || field.CodeShowLoopable.Value.Type != eBindingType.Custom)
                    {
                        field.CodeShowLoopable = new BindingCode(eBindingType.Custom, "return true;");
                    }
                    OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "ShowTable", field.ID);
                }

                // The tooltip goes back to the generic text because custom bodies are not shown in
                // it, and the icon becomes Custom (3).
                toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
                ((Button)cmsEvents.Tag).ImageIndex = 3;
            }
            else if (e.ClickedItem == tsmiEventParameter && cmsEvents.Tag == btnBindingShowTextFrame)
            {
                // A null result from the event, whether no handler is attached or the handler
                // returns null, ends the choice silently. An empty set shows a message instead.
                SortedDictionary<string, Parameter> parameters = GetCurrentParameters?.Invoke();
                if (parameters == null) return;

                if (parameters.Count == 0)
                {
                    MessageBox.Show("__There is no parameter right now");
                    return;
                }

                ContextTree.ParametersViewer viewer = new ContextTree.ParametersViewer(parameters);
                viewer.EnableSelectionMode();
                if (viewer.ShowDialog() == DialogResult.OK && viewer.SelectedParameter != null)
                {
                    // Only Boolean parameters are accepted. The binding stores the parameter's
                    // name, and the button gets icon 7.
                    if (viewer.SelectedParameter.GetParameterType() != Parameter.eParameterType.Boolean)
                    {
                        MessageBox.Show("__Parameter must be Boolean");
                        return;
                    }

                    field.CodeShowLoopable = new BindingCode(eBindingType.Parameter, viewer.SelectedParameter.ParameterName);
                    toolTip1.SetToolTip(btnBindingShowTextFrame, _loc.Translate(839, "__Bound on '{0}'", viewer.SelectedParameter.ParameterName));
                    ((Button)cmsEvents.Tag).ImageIndex = 7;
                }
            }
        }
    }
}
