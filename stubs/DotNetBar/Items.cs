// Stand-in for DevComponents DotNetBar items (BaseItem, ButtonItem, LabelItem, CheckBoxItem, TextBoxItem,
// ComboBoxItem, ItemContainer, GalleryContainer, ColorPickerDropDown ...): each item keeps its state and
// shows itself as a real ToolStrip item in the bar, ribbon or menu that holds it; clicks, checks, text and
// selection changes and popups of that ToolStrip item are raised as the item's own events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The items of a bar or of an item; any change re-renders the control that shows them.</summary>
    public class SubItemsCollection : CollectionBase
    {
        private readonly BaseItem owner;
        internal Action Changed;

        public SubItemsCollection(BaseItem owner) { this.owner = owner; }

        public BaseItem this[int index] => (BaseItem)List[index];
        public BaseItem this[string name]
        {
            get
            {
                foreach (BaseItem item in List)
                    if (item.Name == name) return item;
                return null;
            }
        }
        public int Add(BaseItem item) => List.Add(item);
        public void AddRange(BaseItem[] items) { foreach (BaseItem item in items) List.Add(item); }
        public void Insert(int index, BaseItem item) => List.Insert(index, item);
        public void Remove(BaseItem item) => List.Remove(item);
        public void Remove(int index) => List.RemoveAt(index);
        public void Remove(string name) { BaseItem item = this[name]; if (item != null) List.Remove(item); }
        public bool Contains(BaseItem item) => List.Contains(item);
        public bool Contains(string name) => this[name] != null;
        public int IndexOf(BaseItem item) => List.IndexOf(item);
        public int IndexOf(string name) => List.IndexOf(this[name]);

        protected override void OnInsertComplete(int index, object value)
        {
            ((BaseItem)value).Parent = owner;
            Notify();
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            if (((BaseItem)value).Parent == owner) ((BaseItem)value).Parent = null;
            Notify();
        }
        protected override void OnClearComplete() => Notify();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Notify();

        private void Notify()
        {
            if (owner != null) owner.Refresh(); else Changed?.Invoke();
        }
    }

    /// <summary>The arguments of an item's click: where it came from (the mouse, the keyboard, code).</summary>
    public class EventSourceArgs : EventArgs
    {
        public EventSourceArgs(eEventSource source) { Source = source; }
        public eEventSource Source { get; }
    }

    public class ShortcutsCollection : CollectionBase
    {
        public int Add(eShortcut key) => List.Add(key);
        public eShortcut this[int index] => (eShortcut)List[index];
    }

    /// <summary>Base of all items: name, text, state, sub items and the ToolStrip item that shows it.</summary>
    [ToolboxItem(false)]
    public class BaseItem : Component, ICloneable
    {
        private string text = "";
        private bool enabled = true, visible = true;
        private string tooltip = "";
        internal ToolStripItem View;
        /// <summary>The item each ToolStrip item shows (the ToolStrip item's Tag stays free).</summary>
        internal static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ToolStripItem, BaseItem> Owners = new System.Runtime.CompilerServices.ConditionalWeakTable<ToolStripItem, BaseItem>();
        internal Control Host;

        public BaseItem() { SubItems = new SubItemsCollection(this); }
        public BaseItem(string name) : this() { Name = name; }
        public BaseItem(string name, string text) : this(name) { this.text = text ?? ""; }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        public bool BeginGroup { get; set; }
        /// <summary>
        /// AutoCollapseOnClick and ClickAutoRepeat are only stored here: a ToolStrip menu closes
        /// after any click and a held button clicks once, whereas DotNetBar can keep the popup open
        /// or repeat the click.
        /// </summary>
        public bool AutoCollapseOnClick { get; set; } = true;
        public bool GlobalItem { get; set; }
        public bool Stretch { get; set; }
        public bool ClickAutoRepeat { get; set; }
        public string Category { get; set; }
        public string GlobalName { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        /// <summary>
        /// KeyTips is only stored here, so no key tip letters appear as they do in a DotNetBar
        /// ribbon.
        /// </summary>
        public string KeyTips { get; set; }
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();
        public bool Expanded { get; set; }
        public bool CanCustomize { get; set; } = true;
        private Size size;
        public Size Size
        {
            get { return View != null ? View.Size : size; }
            set { size = value; if (View != null) { View.AutoSize = false; View.Size = value; } }
        }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public bool IsOnMenu => Parent != null && !(Parent is ItemContainer);

        public virtual string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (View != null) View.Text = text;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (View != null) View.Enabled = value; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (View != null) View.Visible = value; }
        }
        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value ?? ""; if (View != null) View.ToolTipText = tooltip; }
        }

        /// <summary>The control that shows this item (the bar, ribbon or menu).</summary>
        public Control ContainerControl
        {
            get
            {
                for (BaseItem i = this; i != null; i = i.Parent)
                    if (i.Host != null) return i.Host;
                return null;
            }
        }

        /// <summary>Whether a call from this thread must go through Invoke (the item's control was made on another).</summary>
        public bool InvokeRequired => ContainerControl != null && ContainerControl.InvokeRequired;

        /// <summary>Runs the call on the thread of the control that shows the item.</summary>
        public object Invoke(Delegate method) => InvokeRequired ? ContainerControl.Invoke(method) : method.DynamicInvoke();

        /// <summary>Whether the item is on screen now.</summary>
        public virtual bool Displayed => View != null && View.Visible;

        public event EventHandler Click;
        public event EventHandler TextChanged;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler DoubleClick;

        /// <summary>Clicks the item as the user would.</summary>
        public virtual void RaiseClick() => OnClick();

        protected virtual void OnClick()
        {
            Click?.Invoke(this, new EventSourceArgs(eEventSource.Mouse));
        }

        /// <summary>Re-renders the control that shows this item after its items changed.</summary>
        public void Refresh()
        {
            Control host = ContainerControl;
            if (host is IItemHost h) h.RenderItems();
        }

        public virtual object Clone()
        {
            BaseItem copy = (BaseItem)Activator.CreateInstance(GetType());
            CopyToItem(copy);
            return copy;
        }

        protected virtual void CopyToItem(BaseItem copy)
        {
            copy.Name = Name;
            copy.Text = Text;
            copy.Tag = Tag;
            copy.Enabled = Enabled;
            copy.Visible = Visible;
            copy.Tooltip = Tooltip;
            copy.BeginGroup = BeginGroup;
            copy.Click = Click;
            foreach (BaseItem sub in SubItems)
                copy.SubItems.Add((BaseItem)sub.Clone());
        }

        /// <summary>The ToolStrip items that show this item (none for an empty container).</summary>
        internal virtual IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : new ToolStripLabel();
            yield return Bind(view);
        }

        /// <summary>Links a ToolStrip item to this item: state is copied, user events come back here.</summary>
        internal ToolStripItem Bind(ToolStripItem view)
        {
            View = view;
            view.Name = Name;
            view.Text = Text;
            view.Enabled = Enabled;
            view.Visible = Visible;
            view.ToolTipText = Tooltip;
            Owners.Remove(view);
            Owners.Add(view, this);
            if (!size.IsEmpty) { view.AutoSize = false; view.Size = size; }
            view.Click += (s, e) => RaiseClick();
            view.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            view.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            view.MouseEnter += (s, e) => MouseEnter?.Invoke(this, e);
            view.MouseLeave += (s, e) => MouseLeave?.Invoke(this, e);
            view.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            return view;
        }

        /// <summary>Renders items into a ToolStrip item list, with separators where a group begins.</summary>
        internal static void RenderInto(ToolStripItemCollection target, IEnumerable items, bool inMenu)
        {
            foreach (ToolStripItem view in RenderAll(items, inMenu, target.Count > 0)) target.Add(view);
        }

        internal static IEnumerable<ToolStripItem> RenderAll(IEnumerable items, bool inMenu, bool after)
        {
            foreach (BaseItem item in items)
            {
                if (item.BeginGroup && after) yield return new ToolStripSeparator();
                foreach (ToolStripItem view in item.Render(inMenu))
                {
                    after = true;
                    yield return view;
                }
            }
        }
    }

    /// <summary>A control that shows items: it renders them again when they change.</summary>
    public interface IItemHost
    {
        void RenderItems();
    }

    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class DotNetBarManager : Component
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(eEventSource source) { EventSource = source; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A button, a check button or, with sub items, a drop-down menu.</summary>
    public class ButtonItem : BaseItem
    {
        private bool isChecked;
        private Image image;

        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        public Image Image
        {
            get { return image; }
            set { image = value; if (View != null) View.Image = value; }
        }
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (View is ToolStripButton b) b.Checked = value;
                else if (View is ToolStripMenuItem m) m.Checked = value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public bool AutoCheckOnClick { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public int PopupWidth { get; set; }
        public string OptionGroup { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public Size ImageFixedSize { get; set; }
        public Size FixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool RibbonWordWrap { get; set; } = true;
        /// <summary>
        /// SplitButton is not read here: a button with sub items renders as a
        /// ToolStripDropDownButton, so the whole button opens the menu, whereas DotNetBar gives a
        /// split button a separate arrow part.
        /// </summary>
        public bool SplitButton { get; set; }
        public string HeaderText { get; set; }
        public eButtonColor ColorTable { get; set; }
        private Color foreColor;
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (View != null) View.ForeColor = value; }
        }
        public Image ImageSmall { get; set; }
        public eShortcut Shortcut { get; set; }

        public event EventHandler CheckedChanged;
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupClose;
        public event EventHandler PopupShowing;
        public event EventHandler ExpandChange;

        /// <summary>The open drop-down of this button, null while it is closed.</summary>
        public Control PopupControl
        {
            get
            {
                ToolStripDropDown d = (View as ToolStripDropDownItem)?.DropDown;
                return d != null && d.Visible ? d : null;
            }
        }

        protected override void OnClick()
        {
            if (AutoCheckOnClick)
            {
                if (!string.IsNullOrEmpty(OptionGroup) && Parent != null)
                {
                    foreach (BaseItem sibling in Parent.SubItems)
                        if (sibling != this && sibling is ButtonItem b && b.OptionGroup == OptionGroup) b.Checked = false;
                    Checked = true;
                }
                else
                    Checked = !Checked;
            }
            base.OnClick();
        }

        /// <summary>Shows the sub items as a menu at a screen position.</summary>
        public void Popup(int x, int y) => Popup(new Point(x, y));

        public void Popup(Point screen)
        {
            if (!RaisePopupOpen()) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            popupMenu = menu;
            RenderInto(menu.Items, SubItems, true);
            menu.Closed += (s, e) => PopupClose?.Invoke(this, EventArgs.Empty);
            menu.Show(screen);
        }

        private ContextMenuStrip popupMenu;

        /// <summary>Whether the item, its drop-down or its popup menu is on screen now.</summary>
        public override bool Displayed => (popupMenu != null && popupMenu.Visible) || PopupControl != null || base.Displayed;

        public void ClosePopup() => (View as ToolStripDropDownItem)?.HideDropDown();

        public void Expand() => (View as ToolStripDropDownItem)?.ShowDropDown();

        internal bool RaisePopupOpen()
        {
            PopupOpenEventArgs e = new PopupOpenEventArgs();
            PopupOpen?.Invoke(this, e);
            (ContainerControl as ItemControl)?.RaisePopupOpen(this, e);
            PopupShowing?.Invoke(this, EventArgs.Empty);
            ExpandChange?.Invoke(this, EventArgs.Empty);
            return !e.Cancel;
        }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripItem view;
            if (inMenu)
                view = new ToolStripMenuItem { Checked = Checked };
            else if (SubItems.Count > 0 || PopupOpen != null && AutoExpandOnClick)
                view = new ToolStripDropDownButton();
            else
                view = new ToolStripButton { Checked = Checked };
            view.Image = Image;
            if (!ForeColor.IsEmpty) view.ForeColor = ForeColor;
            if (!inMenu && ImagePosition == eImagePosition.Top) view.TextImageRelation = TextImageRelation.ImageAboveText;
            if (view is ToolStripDropDownItem dd) BindDropDown(dd);
            yield return Bind(view);
        }

        /// <summary>Fills the drop-down with the sub items each time it opens (so PopupOpen may change them).</summary>
        internal void BindDropDown(ToolStripDropDownItem dd)
        {
            if (SubItems.Count > 0) dd.DropDownItems.Add(new ToolStripSeparator());
            dd.DropDownOpening += (s, e) =>
            {
                if (!RaisePopupOpen()) { dd.DropDown.Close(); return; }
                dd.DropDownItems.Clear();
                RenderInto(dd.DropDownItems, SubItems, true);
            };
            dd.DropDownClosed += (s, e) => PopupClose?.Invoke(this, EventArgs.Empty);
        }

        protected override void CopyToItem(BaseItem copy)
        {
            base.CopyToItem(copy);
            ButtonItem b = (ButtonItem)copy;
            b.Image = Image;
            b.Checked = Checked;
            b.AutoCheckOnClick = AutoCheckOnClick;
            b.ButtonStyle = ButtonStyle;
            b.ImagePosition = ImagePosition;
            b.PopupOpen = PopupOpen;
            b.CheckedChanged = CheckedChanged;
        }
    }

    public class QatCustomizeItem : ButtonItem
    {
        internal override IEnumerable<ToolStripItem> Render(bool inMenu) { yield break; }
    }

    /// <summary>A caption.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name) : base(name) { }
        public LabelItem(string name, string text) : base(name, text) { }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color SingleLineColor { get; set; }
        /// <summary>
        /// The border, padding, alignment and WordWrap settings are only stored here; Render passes
        /// just the image and colours to a ToolStripLabel, while DotNetBar's LabelItem draws them.
        /// </summary>
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public Image Image { get; set; }
        public bool WordWrap { get; set; }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripLabel view = new ToolStripLabel { Image = Image };
            if (!ForeColor.IsEmpty) view.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) view.BackColor = BackColor;
            yield return Bind(view);
        }
    }

    /// <summary>A check box.</summary>
    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;

        public CheckBoxItem() { }
        public CheckBoxItem(string name) : base(name) { }
        public CheckBoxItem(string name, string text) : base(name, text) { }

        private Color textColor;
        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; if (View != null) View.ForeColor = value; }
        }
        /// <summary>
        /// CheckBoxStyle is a bool here and never read, and ThreeState is not read either, so the
        /// item is always a two-state toggle button; DotNetBar's CheckBoxItem can draw a radio
        /// button or an indeterminate state.
        /// </summary>
        public bool CheckBoxStyle { get; set; }
        public bool ThreeState { get; set; }
        public bool Checked
        {
            get { return isChecked; }
            set { SetChecked(value, eEventSource.Code); }
        }

        public event CheckBoxChangeEventHandler CheckedChanging;
        public event CheckBoxChangeEventHandler CheckedChanged;

        private void SetChecked(bool value, eEventSource source)
        {
            if (isChecked == value) return;
            CheckBoxChangeEventArgs e = new CheckBoxChangeEventArgs(source);
            CheckedChanging?.Invoke(this, e);
            if (e.Cancel) { if (View is ToolStripButton b) b.Checked = isChecked; return; }
            isChecked = value;
            if (View is ToolStripButton view) view.Checked = value;
            CheckedChanged?.Invoke(this, e);
        }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripButton box = new ToolStripButton { CheckOnClick = true, Checked = Checked };
            if (!TextColor.IsEmpty) box.ForeColor = TextColor;
            box.CheckedChanged += (s, e) => SetChecked(box.Checked, eEventSource.Mouse);
            yield return Bind(box);
        }
    }

    /// <summary>A text box.</summary>
    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() { }
        public TextBoxItem(string name) : base(name) { }
        public TextBoxItem(string name, string text) : base(name, text) { }

        public int TextBoxWidth { get; set; } = 64;
        public HorizontalAlignment TextAlign { get; set; }
        /// <summary>
        /// WatermarkText and WatermarkColor are only stored here, so the ToolStripTextBox shows no
        /// hint while empty, unlike DotNetBar's TextBoxItem.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public TextBox TextBox => (View as ToolStripTextBox)?.TextBox;
        public int SelectionStart { get { return TextBox?.SelectionStart ?? 0; } set { if (TextBox != null) TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox?.SelectionLength ?? 0; } set { if (TextBox != null) TextBox.SelectionLength = value; } }
        public void Focus() => TextBox?.Focus();

        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown;
        public event EventHandler InputTextChanged;

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripTextBox view = new ToolStripTextBox { AutoSize = false, Size = new Size(TextBoxWidth, 21) };
            view.TextBox.TextAlign = TextAlign;
            Bind(view);
            view.TextChanged += (s, e) => { if (view.Text != Text) { Text = view.Text; InputTextChanged?.Invoke(this, e); } };
            view.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            view.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            yield return view;
        }
    }

    /// <summary>A drop-down list.</summary>
    public class ComboBoxItem : BaseItem
    {
        private int selectedIndex = -1;

        public ComboBoxItem() { }
        public ComboBoxItem(string name) : base(name) { }
        /// <summary>An entry of another combo box: its text, and the value it stands for in Tag.</summary>
        public ComboBoxItem(string text, object value) : base(null, text) { Tag = value; }
        public override string ToString() => Text;

        public ArrayList Items { get; } = new ArrayList();
        public int ComboWidth { get; set; } = 64;
        public int DropDownHeight { get; set; }
        public int DropDownWidth { get; set; }
        public bool FontCombo { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDownList;
        public string Caption { get; set; }
        public ComboBox ComboBoxEx => (View as ToolStripComboBox)?.ComboBox;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count) throw new ArgumentOutOfRangeException(nameof(value));
                if (selectedIndex == value) return;
                selectedIndex = value;
                if (View is ToolStripComboBox c && c.SelectedIndex != value) c.SelectedIndex = value;
                base.Text = value >= 0 ? Items[value].ToString() : "";
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object SelectedItem
        {
            get { return selectedIndex >= 0 ? Items[selectedIndex] : null; }
            set { SelectedIndex = Items.IndexOf(value); }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler ComboBoxTextChanged;

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripComboBox view = new ToolStripComboBox { DropDownStyle = DropDownStyle, AutoSize = false, Size = new Size(ComboWidth, 21) };
            if (FontCombo && Items.Count == 0)
                foreach (FontFamily f in FontFamily.Families) Items.Add(f.Name);
            foreach (object o in Items) view.Items.Add(o);
            if (selectedIndex >= 0 && selectedIndex < Items.Count) view.SelectedIndex = selectedIndex;
            Bind(view);
            view.Text = Text;
            view.SelectedIndexChanged += (s, e) => SelectedIndex = view.SelectedIndex;
            view.TextChanged += (s, e) =>
            {
                if (view.SelectedIndex < 0 && view.Text != Text) { base.Text = view.Text; ComboBoxTextChanged?.Invoke(this, e); }
            };
            yield return view;
        }
    }

    /// <summary>Groups items; they are shown in place, in its orientation.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        /// <summary>
        /// Orientation, alignments, spacing, MultiLine, ResizeItemsToFit and TitleText are not read
        /// here: Render flattens the sub items into the parent's ToolStrip, whereas DotNetBar lays
        /// them out in the container's own box.
        /// </summary>
        public eOrientation LayoutOrientation { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public bool MultiLine { get; set; }
        public bool ResizeItemsToFit { get; set; }
        public string TitleText { get; set; }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            return Visible ? RenderAll(SubItems, inMenu, false) : new ToolStripItem[0];
        }
    }

    /// <summary>A gallery of items.</summary>
    public class GalleryContainer : ItemContainer
    {
        /// <summary>
        /// EnableGalleryPopup and the size and scroll settings are not read here and no gallery
        /// popup exists, whereas DotNetBar's gallery can open its items in a popup.
        /// </summary>
        public bool EnableGalleryPopup { get; set; } = true;
        public eOrientation Orientation { get { return LayoutOrientation; } set { LayoutOrientation = value; } }
        public bool StretchGallery { get; set; }
        public int DefaultSize { get; set; }
        public bool PopupUsesStandardScrollbars { get; set; } = true;
    }

    /// <summary>A button that opens a colour choice; the chosen colour is SelectedColor.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        /// <summary>
        /// Only these nine colours are offered here, as menu entries with a swatch plus an optional
        /// ColorDialog, while DotNetBar's ColorPickerDropDown shows a grid of theme and standard
        /// colours.
        /// </summary>
        private static readonly Color[] Standard = { Color.Black, Color.White, Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Purple, Color.Gray };
        private Color selected = Color.Empty;

        public ColorPickerDropDown() { }
        public ColorPickerDropDown(string name, string text) : base(name, text) { }

        public bool DisplayMoreColors { get; set; } = true;
        public Color SelectedColor
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedColorChanged;

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : new ToolStripSplitButton();
            view.Image = Image;
            foreach (Color c in Standard)
            {
                Color color = c;
                Bitmap swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch)) g.Clear(color);
                view.DropDownItems.Add(color.Name, swatch, (s, e) => SelectedColor = color);
            }
            if (DisplayMoreColors)
                view.DropDownItems.Add("More Colors...", null, (s, e) =>
                {
                    using (ColorDialog d = new ColorDialog { Color = SelectedColor })
                        if (d.ShowDialog() == DialogResult.OK) SelectedColor = d.Color;
                });
            view.DropDownOpening += (s, e) => RaisePopupOpen();
            yield return Bind(view);
        }
    }

    /// <summary>Hosts a control among items.</summary>
    public class ControlContainerItem : BaseItem
    {
        public Control Control { get; set; }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            if (Control != null) yield return Bind(new ToolStripControlHost(Control));
        }
    }
}

namespace DevComponents.DotNetBar
{
    public class ItemPaintArgs : EventArgs
    {
        public ItemPaintArgs(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    /// <summary>Drawing helpers the items' Paint overrides use.</summary>
    public static class DisplayHelp
    {
        public static void FillRectangle(Graphics g, Rectangle r, Color color)
        {
            using (SolidBrush b = new SolidBrush(color)) g.FillRectangle(b, r);
        }

        public static void DrawRectangle(Graphics g, Color color, int x, int y, int width, int height)
        {
            using (Pen p = new Pen(color)) g.DrawRectangle(p, x, y, width - 1, height - 1);
        }
    }

    /// <summary>A colour swatch; Paint draws it (override it to draw otherwise).</summary>
    public class ColorItem : BaseItem
    {
        private Color color = Color.Black;

        public Color Color
        {
            get { return color; }
            set { color = value; View?.Invalidate(); }
        }
        public bool IsMouseOver { get; private set; }
        public Rectangle DisplayRectangle => View != null ? new Rectangle(Point.Empty, View.Size) : Rectangle.Empty;

        public virtual void Paint(ItemPaintArgs p)
        {
            DisplayHelp.FillRectangle(p.Graphics, DisplayRectangle, Color);
        }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            Swatch view = new Swatch(this) { AutoSize = false, Size = Size.IsEmpty ? new Size(16, 16) : Size };
            view.MouseEnter += (s, e) => { IsMouseOver = true; view.Invalidate(); };
            view.MouseLeave += (s, e) => { IsMouseOver = false; view.Invalidate(); };
            yield return Bind(view);
        }

        private class Swatch : ToolStripButton
        {
            private readonly ColorItem owner;
            public Swatch(ColorItem owner) { this.owner = owner; DisplayStyle = ToolStripItemDisplayStyle.None; }
            protected override void OnPaint(PaintEventArgs e) => owner.Paint(new ItemPaintArgs(e.Graphics));
        }
    }
}
