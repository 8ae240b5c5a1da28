// Stand-in for DevComponents DotNetBar bars and ribbon (Bar, RibbonBar, ContextMenuBar, RibbonControl,
// RibbonPanel, RibbonTabItem, RibbonForm, Office2007RibbonForm, DockSite ...): controls that show their
// items in a real ToolStrip; the ribbon shows its tabs as a strip of buttons and the selected tab's panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control showing a list of items in a ToolStrip.</summary>
    [ToolboxItem(false)]
    public class ItemControl : Control, IItemHost, ISupportInitialize
    {
        protected readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, CanOverflow = true };
        private readonly BaseItem root = new BaseItem();

        public ItemControl()
        {
            root.Host = this;
            Controls.Add(Strip);
        }

        protected override Size DefaultSize => new Size(200, 26);

        public SubItemsCollection Items => root.SubItems;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public string LicenseKey { get; set; }
        public bool Stretch { get; set; }
        public bool AntiAlias { get; set; }
        public bool DragDropSupport { get; set; }
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }

        /// <summary>Called before a popup of one of the items opens.</summary>
        internal virtual void RaisePopupOpen(BaseItem item, PopupOpenEventArgs e) { }

        public void BeginUpdate() => Strip.SuspendLayout();
        public void EndUpdate() => Strip.ResumeLayout();
        public eOrientation LayoutOrientation
        {
            get { return Strip.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow ? eOrientation.Vertical : eOrientation.Horizontal; }
            set { Strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; Strip.ForeColor = value; }
        }

        /// <summary>Shows the items again (after they or their sub items changed).</summary>
        public virtual void RenderItems()
        {
            Strip.SuspendLayout();
            Strip.Items.Clear();
            BaseItem.RenderInto(Strip.Items, Items, false);
            Strip.ResumeLayout();
        }

        public void RecalcLayout() => RenderItems();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => RenderItems();
        public BaseItem GetItem(string name) => Find(Items, name);

        private static BaseItem Find(SubItemsCollection items, string name)
        {
            foreach (BaseItem i in items)
            {
                if (i.Name == name) return i;
                BaseItem sub = Find(i.SubItems, name);
                if (sub != null) return sub;
            }
            return null;
        }
    }

    /// <summary>A tool bar.</summary>
    public class Bar : ItemControl
    {
        public Bar() { }
        public Bar(string text) { Text = text; }

        public bool CanHide { get; set; }
        public bool CloseSingleTab { get; set; }
        public eDockSide DockSide { get; set; }
        public bool IsMaximized { get; set; }
        public bool RoundCorners { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CanCustomize { get; set; }
        public eBarType BarType { get; set; }

        /// <summary>Raised (with the item as sender) before a popup of one of the items opens.</summary>
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        internal override void RaisePopupOpen(BaseItem item, PopupOpenEventArgs e) => PopupOpen?.Invoke(item, e);
    }

    public enum eBarType { Toolbar, StatusBar, MenuBar, DockWindow }

    /// <summary>A group of ribbon items with its title under them.</summary>
    public class RibbonBar : ItemControl
    {
        private readonly Label title = new Label { Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, Height = 16 };

        public RibbonBar()
        {
            Controls.Add(title);
            Strip.AutoSize = false;
            Strip.LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        /// <summary>
        /// The width that shows all items in rows of the given height (the panel's), as the ribbon
        /// lays its bars out: items wrap in as many rows as the height holds, the title under them.
        /// A collapsed bar is one button that drops its items down.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int height = proposedSize.Height > 0 ? proposedSize.Height : Height;
            if (collapsed) return new Size(Math.Max(TitleWidth, Strip.GetPreferredSize(Size.Empty).Width + 8), height);
            List<Size> sizes = new List<Size>();
            int rowHeight = 1, total = 0, widest = 0;
            foreach (ToolStripItem item in Strip.Items)
            {
                if (!item.Available) continue;
                Size s = item.GetPreferredSize(Size.Empty) + item.Margin.Size;
                sizes.Add(s);
                rowHeight = Math.Max(rowHeight, s.Height);
                total += s.Width;
                widest = Math.Max(widest, s.Width);
            }
            int rows = Math.Max(1, (height - (title.Visible ? title.Height : 0) - Strip.Padding.Vertical) / rowHeight);
            int width = widest;
            while (width < total && Rows(sizes, width) > rows) width += 8;
            expandedWidth = Math.Max(width + Strip.Padding.Horizontal + 4, TitleWidth);
            return new Size(expandedWidth, height);
        }

        private int TitleWidth => TextRenderer.MeasureText(Text, title.Font).Width + 8;

        private static int Rows(List<Size> sizes, int width)
        {
            int rows = 1, x = 0;
            foreach (Size s in sizes)
            {
                if (x > 0 && x + s.Width > width) { rows++; x = 0; }
                x += s.Width;
            }
            return rows;
        }

        private bool collapsed;
        internal int expandedWidth;

        /// <summary>Whether the bar shows as one button (its panel is too narrow for its items).</summary>
        internal bool Collapsed
        {
            get { return collapsed; }
            set { if (collapsed != value) { collapsed = value; Render(); } }
        }

        public override void RenderItems()
        {
            Render();
            Parent?.PerformLayout();
        }

        private void Render()
        {
            base.RenderItems();
            if (!collapsed) return;
            collapsed = false;
            GetPreferredSize(new Size(0, Height));
            collapsed = true;
            Strip.Items.Clear();
            ToolStripDropDownButton button = new ToolStripDropDownButton(Text);
            BaseItem.RenderInto(button.DropDownItems, Items, true);
            Strip.Items.Add(button);
        }

        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public bool TitleVisible { get { return title.Visible; } set { title.Visible = value; } }
        public bool ResizeItemsToFit { get; set; }
        public bool OverflowButtonVisible { get; set; }
        public Image OverflowButtonImage { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public bool AutoSizeIncludesTitle { get; set; }
        public bool BackgroundHoverEnabled { get; set; } = true;

        /// <summary>Raised (with the item as sender) before a popup of one of the items opens.</summary>
        public event EventHandler PopupOpen;

        internal override void RaisePopupOpen(BaseItem item, PopupOpenEventArgs e) => PopupOpen?.Invoke(item, e);

        protected override void OnTextChanged(EventArgs e)
        {
            title.Text = Text;
            base.OnTextChanged(e);
        }

        public void CloseOverflowPopup() => Strip.OverflowButton.HideDropDown();
    }

    /// <summary>Holds context menus: each top item's sub items become a control's ContextMenuStrip.</summary>
    public class ContextMenuBar : Bar
    {
        private readonly Dictionary<Control, BaseItem> menus = new Dictionary<Control, BaseItem>();

        public ContextMenuBar() { Visible = false; }
        public ContextMenuBar(IContainer container) : this() { }

        public event EventHandler PopupShowing;

        public BaseItem GetContextMenuEx(Control control) => menus.TryGetValue(control, out BaseItem b) ? b : null;

        public void SetContextMenuEx(Control control, BaseItem item)
        {
            menus[control] = item;
            if (item == null) { control.ContextMenuStrip = null; return; }
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Opening += (s, e) =>
            {
                if (item is ButtonItem b && !b.RaisePopupOpen()) { e.Cancel = true; return; }
                PopupShowing?.Invoke(item, EventArgs.Empty);
                menu.Items.Clear();
                BaseItem.RenderInto(menu.Items, item.SubItems, true);
                e.Cancel = menu.Items.Count == 0;
            };
            menu.Items.Add(new ToolStripSeparator());
            control.ContextMenuStrip = menu;
        }
    }

    /// <summary>The text the ribbon shows in its own menus.</summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>A ribbon: quick access items and tabs in a strip on top, the selected tab's panel below.</summary>
    public class RibbonControl : ItemControl
    {
        private readonly BaseItem quick = new BaseItem();
        private RibbonTabItem selected;

        public RibbonControl()
        {
            quick.Host = this;
            Strip.Dock = DockStyle.Top;
        }

        public SubItemsCollection QuickToolbarItems => quick.SubItems;
        public List<RibbonTabItemGroup> TabGroups { get; } = new List<RibbonTabItemGroup>();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public bool TabGroupsVisible { get; set; }
        public int TabGroupHeight { get; set; }
        public Font KeyTipsFont { get; set; }
        public Font CaptionFont { get; set; }
        public bool CaptionVisible { get; set; }
        public bool AutoExpand { get; set; } = true;
        public bool CanCustomize { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public bool Expanded { get; set; } = true;
        public bool UseCustomizeDialog { get; set; }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selected; }
            set { Select(value); }
        }

        public event EventHandler SelectedRibbonTabChanged;

        /// <summary>Adds a tab with its (empty) panel to the ribbon and returns it.</summary>
        public RibbonTabItem CreateRibbonTab(string text, string name)
        {
            RibbonPanel panel = new RibbonPanel { Dock = DockStyle.Fill, Name = name + "Panel" };
            RibbonTabItem tab = new RibbonTabItem(name, text) { Panel = panel };
            Controls.Add(panel);
            Items.Add(tab);
            RenderItems();
            return tab;
        }

        public override void RenderItems()
        {
            Strip.SuspendLayout();
            Strip.Items.Clear();
            BaseItem.RenderInto(Strip.Items, QuickToolbarItems, false);
            if (Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
            BaseItem.RenderInto(Strip.Items, Items, false);
            Strip.ResumeLayout();
            // A tab checked before it joined the ribbon is the one to show; else the first visible tab.
            RibbonTabItem first = null, pending = null;
            foreach (BaseItem i in Items)
                if (i is RibbonTabItem t && t.Visible)
                {
                    if (first == null) first = t;
                    if (t.Checked && t != selected && pending == null) pending = t;
                }
            if (pending != null) Select(pending);
            else if (selected == null || !Items.Contains(selected)) Select(first);
            ShowPanels();
        }

        internal void Select(RibbonTabItem tab)
        {
            if (tab == selected) return;
            RibbonTabItem old = selected;
            selected = tab;
            old?.SetChecked(false);
            tab?.SetChecked(true);
            ShowPanels();
            SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowPanels()
        {
            foreach (BaseItem i in Items)
                if (i is RibbonTabItem t && t.Panel != null) t.Panel.Visible = t == selected;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // the tabs' strip is docked first, the panels fill what is left under it
            if (e.Control is RibbonPanel) { Strip.SendToBack(); ShowPanels(); }
        }
    }

    /// <summary>The area of a ribbon tab, holding its ribbon bars.</summary>
    public class RibbonPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public RibbonTabItem RibbonTabItem { get; internal set; }

        /// <summary>Lays its ribbon bars out side by side, each as wide as its items need.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (!Visible) return;
            // As the ribbon does: when the bars are too wide for the panel, the widest are
            // collapsed, each into one button that drops its items down.
            Rectangle area = DisplayRectangle;
            List<RibbonBar> bars = new List<RibbonBar>();
            foreach (Control c in Controls)
                if (c is RibbonBar bar && bar.Visible && bar.Dock == DockStyle.None)
                {
                    bars.Add(bar);
                    if (!bar.Collapsed) bar.GetPreferredSize(new Size(0, area.Height));
                }
            List<RibbonBar> widest = new List<RibbonBar>(bars);
            widest.Sort((a, b) => b.expandedWidth - a.expandedWidth);
            int total = 0;
            foreach (RibbonBar bar in bars) total += bar.expandedWidth + 2;
            foreach (RibbonBar bar in widest)
            {
                bool collapse = total > area.Width;
                bar.Collapsed = collapse;
                if (collapse) total -= bar.expandedWidth - bar.GetPreferredSize(new Size(0, area.Height)).Width;
            }
            int x = area.Left;
            foreach (RibbonBar bar in bars)
            {
                int width = bar.GetPreferredSize(new Size(0, area.Height)).Width;
                bar.SetBounds(x, area.Top, width, area.Height);
                x += width + 2;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) PerformLayout();
        }
    }

    /// <summary>A ribbon tab: selecting it (a click, Checked = true or Select()) shows its panel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;
        private bool isChecked;

        public RibbonTabItem() { }
        public RibbonTabItem(string name, string text) : base(name, text) { }

        public RibbonPanel Panel
        {
            get { return panel; }
            set { panel = value; if (value != null) value.RibbonTabItem = this; }
        }
        public RibbonTabItemGroup Group { get; set; }
        public int PaddingHorizontal { get; set; }
        public eRibbonTabGroupColor PredefinedColor { get; set; }

        public new bool Checked
        {
            get { return isChecked; }
            set
            {
                if (value) { if (ContainerControl is RibbonControl r) r.Select(this); else SetChecked(true); }
                else SetChecked(false);
            }
        }

        internal void SetChecked(bool value)
        {
            isChecked = value;
            if (View is ToolStripButton b) b.Checked = value;
        }

        public void Select() => Checked = true;

        protected override void OnClick()
        {
            Checked = true;
            base.OnClick();
        }

        internal override IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            yield return Bind(new ToolStripButton { Checked = isChecked, Image = Image });
        }
    }

    /// <summary>A group of ribbon tabs (contextual tabs) with its title.</summary>
    public class RibbonTabItemGroup : Component
    {
        public string GroupTitle { get; set; }
        public string Name { get; set; }
        public eRibbonTabGroupColor Color { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    /// <summary>The window of a ribbon application.</summary>
    public class RibbonForm : Form
    {
        public bool EnableGlass { get; set; }
        public bool BottomLeftCornerSize { get; set; }
        public bool CaptionVisible { get; set; } = true;
        public bool RenderFormIcon { get; set; } = true;
        public bool RenderFormText { get; set; } = true;
        public eDotNetBarStyle Style { get; set; }
    }

    public class Office2007RibbonForm : RibbonForm
    {
    }

    /// <summary>A docking area at a side of a form.</summary>
    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    public class DocumentDockContainer
    {
    }

    /// <summary>An item holding a docked control.</summary>
    public class DockContainerItem : BaseItem
    {
        public Control Control { get; set; }
        public Image Image { get; set; }
        public Size MinimumSize { get; set; }
    }
}
