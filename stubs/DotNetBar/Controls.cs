// Stand-in for DevComponents DotNetBar controls (TextBoxX, ComboBoxEx, ButtonX, PanelEx, GroupPanel,
// DataGridViewX and its columns, ComboTree, RangeSlider, CircularProgress, Highlighter ...) and
// DevComponents.Editors (ComboItem, DoubleInput, IntegerInput): the real WinForms controls with the
// extra settings the forms make.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// WatermarkText and WatermarkColor are only stored here and no hint text is drawn, whereas
        /// DotNetBar's TextBoxX shows the watermark while the box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public Color FocusHighlightColor { get; set; }
        /// <summary>
        /// FocusHighlightEnabled and FocusHighlightColor are only stored here, so the back colour
        /// does not change on focus as it does in DotNetBar's TextBoxX.
        /// </summary>
        public bool FocusHighlightEnabled { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
        public bool IsStandalone { get; set; } = true;
    }

    public class ComboBoxEx : ComboBox
    {
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color FocusHighlightColor { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public bool IsStandalone { get; set; } = true;
        /// <summary>
        /// WatermarkText is only stored here and no hint is painted in an empty box, unlike
        /// DotNetBar's ComboBoxEx.
        /// </summary>
        public string WatermarkText { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A panel that draws its caption over its top edge.</summary>
    public class GroupPanel : PanelEx
    {
        public GroupPanel() { Padding = new Padding(3, 18, 3, 3); }

        public bool DrawTitleBox { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color text = Style.TextColor.IsEmpty ? ForeColor : Style.TextColor;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 2), text);
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 16, Width, Height - 16), SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class DataGridViewX : DataGridView
    {
        public bool PaintEnhancedSelection { get; set; }
        public bool SelectAllSignVisible { get; set; }
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool UseCustomBackgroundColor { get; set; }
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLabelXColumn() { ReadOnly = true; }
    }

    /// <summary>A column of whole numbers: values are kept as int and shown in the cell's format.</summary>
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// MinValue, MaxValue, Increment and ShowUpDown are only stored here: cells are edited in
        /// the plain text box with no range check, whereas DotNetBar edits this column in an
        /// IntegerInput.
        /// </summary>
        public DataGridViewIntegerInputColumn() { ValueType = typeof(int); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public int MinValue { get; set; } = int.MinValue;
        public int MaxValue { get; set; } = int.MaxValue;
        public int Increment { get; set; } = 1;
        public bool ShowUpDown { get; set; }
        public string DisplayFormat { get { return DefaultCellStyle.Format; } set { DefaultCellStyle.Format = value; } }
    }

    /// <summary>A column of doubles, edited in a DoubleInput.</summary>
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewDoubleInputColumn() { CellTemplate = new DataGridViewDoubleInputCell(); ValueType = typeof(double); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;
        public double Increment { get; set; } = 1;
        public bool ShowUpDown { get; set; }
        public string DisplayFormat { get { return DefaultCellStyle.Format; } set { DefaultCellStyle.Format = value; } }
    }

    public class DataGridViewDoubleInputCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(DataGridViewDoubleInputEditingControl);
        public override Type ValueType => typeof(double);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            // The text box cell's own set-up expects a TextBox, so the editor is prepared here.
            DataGridViewDoubleInputEditingControl c = (DataGridViewDoubleInputEditingControl)DataGridView.EditingControl;
            c.EditingControlDataGridView = DataGridView;
            c.EditingControlRowIndex = rowIndex;
            c.ApplyCellStyleToEditingControl(style);
            if (OwningColumn is DataGridViewDoubleInputColumn col) { c.MinValue = col.MinValue; c.MaxValue = col.MaxValue; c.Increment = col.Increment; }
            c.Value = Value is double d ? d : double.TryParse(Convert.ToString(initialFormattedValue), out double p) ? p : 0;
        }
    }

    /// <summary>The DoubleInput that edits a cell of a DataGridViewDoubleInputColumn.</summary>
    public class DataGridViewDoubleInputEditingControl : Editors.DoubleInput, IDataGridViewEditingControl
    {
        public DataGridViewDoubleInputEditingControl()
        {
            ValueChanged += (s, e) => { EditingControlValueChanged = true; EditingControlDataGridView?.NotifyCurrentCellDirty(true); };
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;
        public object EditingControlFormattedValue
        {
            get { return Value.ToString(); }
            set { if (double.TryParse(Convert.ToString(value), out double d)) Value = d; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) =>
            (keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down || !dataGridViewWantsInputKey;
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) Select(0, Text.Length); }
    }

    /// <summary>A drop-down list column edited in a ComboBoxEx.</summary>
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxExColumn() { CellTemplate = new DataGridViewComboBoxExCell(); }
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDownList;
    }

    public class DataGridViewComboBoxExCell : DataGridViewComboBoxCell
    {
        public override Type EditType => typeof(DataGridViewComboBoxExEditingControl);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
            if (OwningColumn is DataGridViewComboBoxExColumn col && DataGridView.EditingControl is ComboBox c) c.DropDownStyle = col.DropDownStyle;
        }
    }

    /// <summary>The ComboBoxEx that edits a cell of a DataGridViewComboBoxExColumn.</summary>
    public class DataGridViewComboBoxExEditingControl : ComboBoxEx, IDataGridViewEditingControl
    {
        public DataGridViewComboBoxExEditingControl()
        {
            SelectedIndexChanged += (s, e) => { if (SelectedIndex >= 0) { EditingControlValueChanged = true; EditingControlDataGridView?.NotifyCurrentCellDirty(true); } };
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;
        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { if (value is string t) { Text = t; if (string.Compare(t, Text, true) != 0) SelectedIndex = -1; } }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            Keys k = keyData & Keys.KeyCode;
            return (k == Keys.Up || k == Keys.Down || k == Keys.PageUp || k == Keys.PageDown || k == Keys.F4) || !dataGridViewWantsInputKey;
        }
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) SelectAll(); }
    }

    public class CheckBoxXChangeEventArgs : EventArgs
    {
        public CheckBoxXChangeEventArgs(eEventSource source) { EventSource = source; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A drop-down whose list is a tree of nodes (an AdvTree in a popup).</summary>
    public class ComboTree : ComboBox
    {
        private readonly AdvTree.AdvTree tree = new AdvTree.AdvTree { Size = new Size(200, 250) };
        private readonly ToolStripDropDown popup = new ToolStripDropDown();

        public ComboTree()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DropDownHeight = 1;
            popup.Items.Add(new ToolStripControlHost(tree) { AutoSize = false, Size = tree.Size });
            popup.Closed += (s, e) => PopupClose?.Invoke(this, EventArgs.Empty);
            tree.AfterNodeSelect += (s, e) =>
            {
                Items.Clear();
                if (e.Node != null) { Items.Add(e.Node.Text); SelectedIndex = 0; }
                SelectionChanged?.Invoke(this, e);
                if (SelectionClosesPopup && e.Action != AdvTree.eTreeAction.Code) popup.Close();
            };
        }

        public AdvTree.NodeCollection Nodes => tree.Nodes;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ComboButton ButtonDropDown { get; } = new ComboButton();
        public string LicenseKey { get; set; }
        public AdvTree.eSelectionStyle SelectionBoxStyle { get; set; }
        public bool SelectionClosesPopup { get; set; } = true;
        public AdvTree.Node SelectedNode { get { return tree.SelectedNode; } set { tree.SelectedNode = value; } }
        public new int SelectedIndex { get { return tree.SelectedIndex; } set { tree.SelectedIndex = value; } }

        public bool IsPopupOpen
        {
            get { return popup.Visible; }
            set { if (value) popup.Show(this, 0, Height); else popup.Close(); }
        }

        public event AdvTree.AdvTreeNodeEventHandler SelectionChanged;
        public event EventHandler PopupClose;

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(() => { DroppedDown = false; IsPopupOpen = true; });
        }
    }

    public class ComboButton
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>A pair of sliders choosing a range.</summary>
    public class RangeSlider : Control
    {
        /// <summary>
        /// The range is shown here as two stacked TrackBars rather than DotNetBar's single track
        /// with two thumbs, and ShowRangeTooltip and RangeTooltipFormat are only stored.
        /// </summary>
        private readonly TrackBar low = new TrackBar { Dock = DockStyle.Top, TickStyle = TickStyle.None };
        private readonly TrackBar high = new TrackBar { Dock = DockStyle.Top, TickStyle = TickStyle.None };
        private RangeValue value = new RangeValue(0, 100);

        public RangeSlider()
        {
            Controls.Add(high);
            Controls.Add(low);
            Minimum = 0;
            Maximum = 100;
            low.ValueChanged += (s, e) => Value = new RangeValue(Math.Min(low.Value, value.Max), value.Max);
            high.ValueChanged += (s, e) => Value = new RangeValue(value.Min, Math.Max(high.Value, value.Min));
        }

        public int Minimum { get { return low.Minimum; } set { low.Minimum = high.Minimum = value; } }
        public int Maximum { get { return low.Maximum; } set { low.Maximum = high.Maximum = value; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool TicksVisible { get { return low.TickStyle != TickStyle.None; } set { low.TickStyle = high.TickStyle = value ? TickStyle.BottomRight : TickStyle.None; } }
        public bool ShowRangeTooltip { get; set; }
        public string RangeTooltipFormat { get; set; }

        public RangeValue Value
        {
            get { return value; }
            set
            {
                if (value.Min == this.value.Min && value.Max == this.value.Max) return;
                this.value = value;
                low.Value = Math.Max(low.Minimum, Math.Min(low.Maximum, value.Min));
                high.Value = Math.Max(high.Minimum, Math.Min(high.Maximum, value.Max));
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler ValueChanged;
    }

    public enum eCircularProgressType { Line, Dot, Donut, Spoke, Pie }

    /// <summary>A busy indicator.</summary>
    public class CircularProgress : Control
    {
        /// <summary>
        /// A plain rectangular ProgressBar is drawn here, not DotNetBar's circular indicator;
        /// ProgressBarType is never read, and IsRunning only switches the bar to marquee.
        /// </summary>
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Blocks };

        public CircularProgress() { Controls.Add(bar); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eCircularProgressType ProgressBarType { get; set; }
        public int Value { get { return bar.Value; } set { bar.Value = value; } }
        public bool IsRunning
        {
            get { return bar.Style == ProgressBarStyle.Marquee; }
            set { bar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }
    }
}

namespace DevComponents.DotNetBar
{
    public struct RangeValue
    {
        public RangeValue(int min, int max) { Min = min; Max = max; }
        public int Min { get; set; }
        public int Max { get; set; }
    }

    /// <summary>A panel with the DotNetBar style settings; the style's colours are applied.</summary>
    public class PanelEx : Panel
    {
        private readonly ElementStyle style = new ElementStyle();

        public virtual ElementStyle Style => style;
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public bool DisabledBackColor { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.BackColor.IsEmpty) BackColor = Style.BackColor;
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!(this is Controls.GroupPanel) && !string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Style.TextColor.IsEmpty ? ForeColor : Style.TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A button; with sub items a click opens them as a menu.</summary>
    public class ButtonX : Button
    {
        private readonly BaseItem root = new BaseItem();

        public SubItemsCollection SubItems => root.SubItems;
        public ShortcutsCollection Shortcuts => root.Shortcuts;
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Tooltip { get; set; }
        public bool AutoExpandOnClick { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (SubItems.Count == 0) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            BaseItem.RenderInto(menu.Items, SubItems, true);
            menu.Show(this, 0, Height);
        }
    }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue, Green, Orange, Custom }

    /// <summary>Marks controls with a coloured background (their own colour comes back with None).</summary>
    public class Highlighter : Component
    {
        private readonly System.Collections.Generic.Dictionary<Control, Color> original = new System.Collections.Generic.Dictionary<Control, Color>();

        public Highlighter() { }
        public Highlighter(IContainer container) { container?.Add(this); }

        /// <summary>
        /// FocusHighlightColor and ContainerControl are only stored here, so a focused control gets
        /// no highlight, and SetHighlightColor tints BackColor, whereas DotNetBar's Highlighter
        /// draws a coloured border around the control.
        /// </summary>
        public eHighlightColor FocusHighlightColor { get; set; }
        public Control ContainerControl { get; set; }
        public Color CustomHighlightColors { get; set; }
        public string LicenseKey { get; set; }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            if (color == eHighlightColor.None)
            {
                if (original.TryGetValue(control, out Color back)) { control.BackColor = back; original.Remove(control); }
                return;
            }
            if (!original.ContainsKey(control)) original[control] = control.BackColor;
            control.BackColor = Tint(color);
        }

        private static Color Tint(eHighlightColor c)
        {
            switch (c)
            {
                case eHighlightColor.Red: return Color.MistyRose;
                case eHighlightColor.Blue: return Color.LightSteelBlue;
                case eHighlightColor.Green: return Color.Honeydew;
                // Orange and Custom both get this colour here and CustomHighlightColors is never
                // read, whereas DotNetBar takes the Custom colours from that property.
                default: return Color.PapayaWhip;
            }
        }
    }

    public class ValidatorEventArgs : EventArgs
    {
        public ValidatorEventArgs(Control control) { Control = control; }
        public Control Control { get; }
        public bool IsValid { get; set; } = true;
    }

    public delegate void ValidateValueEventHandler(object sender, ValidatorEventArgs e);

    /// <summary>A rule checked by its ValidateValue handler.</summary>
    public class CustomValidator : Component
    {
        public eHighlightColor HighlightColor { get; set; }
        public string ErrorMessage { get; set; }
        public object Tag { get; set; }

        public event ValidateValueEventHandler ValidateValue;

        public bool Validate(Control control)
        {
            ValidatorEventArgs e = new ValidatorEventArgs(control);
            ValidateValue?.Invoke(this, e);
            return e.IsValid;
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An entry of a combo box: its text is what the list shows.</summary>
    public class ComboItem
    {
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }

        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Value { get; set; }
        public Color ForeColor { get; set; }
        public Font FontStyle { get; set; }
        public override string ToString() => Text;
    }

    /// <summary>A number box for doubles.</summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            DecimalPlaces = 2;
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public new double Value { get { return (double)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, ToDecimal(value))); } }
        public double MinValue { get { return (double)Minimum; } set { Minimum = ToDecimal(value); } }
        public double MaxValue { get { return (double)Maximum; } set { Maximum = ToDecimal(value); } }

        /// <summary>A double as a decimal, the values beyond the decimal range at its ends.</summary>
        private static decimal ToDecimal(double v) => v >= 7.9e28 ? decimal.MaxValue : v <= -7.9e28 ? decimal.MinValue : (decimal)v;
        public new double Increment { get { return (double)base.Increment; } set { base.Increment = (decimal)value; } }
        /// <summary>
        /// ShowUpDown, DisplayFormat and ButtonFreeText are only stored here: the NumericUpDown
        /// always shows its arrows and formats with DecimalPlaces, while DotNetBar's DoubleInput
        /// hides the up and down buttons unless ShowUpDown is set.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public DotNetBar.ElementStyle BackgroundStyle { get; } = new DotNetBar.ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public string DisplayFormat { get; set; }
    }

    /// <summary>A number box for whole numbers.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        /// <summary>
        /// ShowUpDown is only stored here and the NumericUpDown arrows are always visible, unlike
        /// DotNetBar's IntegerInput, which shows them only when ShowUpDown is set.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public DotNetBar.ElementStyle BackgroundStyle { get; } = new DotNetBar.ElementStyle();
    }

    public class InputButtonSettings
    {
        public bool Visible { get; set; }
        public eShortcut Shortcut { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A rich text box with the DotNetBar border style.</summary>
    public class RichTextBoxEx : Control
    {
        public RichTextBoxEx()
        {
            RichTextBox = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(RichTextBox);
            RichTextBox.TextChanged += (s, e) => OnTextChanged(e);
        }

        public RichTextBox RichTextBox { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string Rtf { get { return RichTextBox.Rtf; } set { RichTextBox.Rtf = value; } }
        public bool ReadOnly { get { return RichTextBox.ReadOnly; } set { RichTextBox.ReadOnly = value; } }
        public bool WordWrap { get { return RichTextBox.WordWrap; } set { RichTextBox.WordWrap = value; } }
        public override string Text { get { return RichTextBox?.Text ?? ""; } set { if (RichTextBox != null) RichTextBox.Text = value; } }
    }
}
