// Stand-in for DevComponents DotNetBar tab controls (TabControl, TabStrip, TabItem, TabControlPanel,
// SuperTabControl, SuperTabItem and their event args): a real ToolStrip of tab buttons over the panels;
// selecting a tab (click or code) shows its attached panel and raises the changing/changed events.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabColorScheme
    {
        public eTabStripStyle Style { get; set; }
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public int TabBackgroundGradientAngle { get; set; }
        public Color TabBorder { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBackground2 { get; set; }
        public int TabItemBackgroundGradientAngle { get; set; }
        public Color TabItemBorder { get; set; }
        public Color TabItemBorderDark { get; set; }
        public Color TabItemBorderLight { get; set; }
        public Color TabItemText { get; set; }
        public Color TabItemHotBackground { get; set; }
        public Color TabItemHotBackground2 { get; set; }
        public Color TabItemHotBorder { get; set; }
        public Color TabItemHotBorderDark { get; set; }
        public Color TabItemHotBorderLight { get; set; }
        public Color TabItemHotText { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabItemSelectedBorder { get; set; }
        public Color TabItemSelectedBorderDark { get; set; }
        public Color TabItemSelectedBorderLight { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabItemSeparator { get; set; }
        public Color TabItemSeparatorShade { get; set; }
        public Color TabPanelBackground { get; set; }
        public Color TabPanelBackground2 { get; set; }
        public Color TabPanelBorder { get; set; }
    }

    /// <summary>A tab of a TabControl; its AttachedControl is shown while it is selected.</summary>
    [ToolboxItem(false)]
    public class TabItem : Component
    {
        private string text = "";
        private bool visible = true;
        internal readonly ToolStripButton View = new ToolStripButton();

        public TabItem(IContainer container) : this() { container?.Add(this); }

        public TabItem()
        {
            View.Tag = this;
            View.Click += (s, e) => { if (Parent != null) Parent.SelectTab(this, eEventSource.Mouse); Click?.Invoke(this, e); };
            View.MouseEnter += (s, e) => MouseEnter?.Invoke(this, e);
            View.MouseLeave += (s, e) => MouseLeave?.Invoke(this, e);
            View.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public Control AttachedControl { get; set; }
        public TabStrip Parent { get; internal set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color LightBorderColor { get; set; }
        public Color DarkBorderColor { get; set; }
        public eTabItemColor PredefinedColor { get; set; }
        public Color TextColor { get { return View.ForeColor; } set { View.ForeColor = value; } }
        public Image Image { get { return View.Image; } set { View.Image = value; } }
        public string Tooltip { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
        public string Text { get { return text; } set { text = value ?? ""; View.Text = text; } }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; View.Visible = value; if (!value && AttachedControl != null) AttachedControl.Visible = false; }
        }
        public bool IsSelected => Parent != null && Parent.SelectedTab == this;

        public event EventHandler Click;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event MouseEventHandler MouseDown;
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabStrip owner;
        internal TabsCollection(TabStrip owner) { this.owner = owner; }

        public void AddRange(TabItem[] tabs) { foreach (TabItem t in tabs) Add(t); }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.Items.Insert(Math.Min(index, owner.Items.Count), item.View);
            if (owner.SelectedTab == null) owner.SelectTab(item, eEventSource.Code);
            else if (item.AttachedControl != null) item.AttachedControl.Visible = false;
        }

        protected override void RemoveItem(int index)
        {
            TabItem item = this[index];
            base.RemoveItem(index);
            owner.Items.Remove(item.View);
            item.Parent = null;
            if (owner.SelectedTab == item) owner.SelectTab(Count > 0 ? this[Math.Min(index, Count - 1)] : null, eEventSource.Code);
        }

        protected override void SetItem(int index, TabItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    public class TabStripTabChangingEventArgs : EventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
    }

    /// <summary>The strip of tab buttons.</summary>
    public class TabStrip : ToolStrip
    {
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private TabItem selected;

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public TabsCollection Tabs { get; }
        public TabColorScheme ColorScheme { get; set; } = new TabColorScheme();
        public eTabStripStyle Style { get { return ColorScheme.Style; } set { ColorScheme.Style = value; } }
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public TabItem SelectedTab
        {
            get { return selected; }
            set { SelectTab(value, eEventSource.Code); }
        }
        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : Tabs.IndexOf(selected); }
            set { SelectTab(value >= 0 && value < Tabs.Count ? Tabs[value] : null, eEventSource.Code); }
        }

        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        internal void SelectTab(TabItem tab, eEventSource source)
        {
            if (tab == selected) return;
            TabStripTabChangingEventArgs e = new TabStripTabChangingEventArgs(selected, tab, source);
            SelectedTabChanging?.Invoke(this, e);
            if (e.Cancel) return;
            TabItem old = selected;
            selected = tab;
            foreach (TabItem t in Tabs)
            {
                t.View.Checked = t == tab;
                if (t.View.Checked && SelectedTabFont != null) t.View.Font = SelectedTabFont;
                if (t.AttachedControl != null) t.AttachedControl.Visible = t == tab;
            }
            tab?.AttachedControl?.BringToFront();
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, tab, source));
        }
    }

    /// <summary>A tab control: the strip on top, the panels of the tabs below.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top };

        public TabControl()
        {
            Controls.Add(strip);
            strip.SelectedTabChanging += (s, e) => SelectedTabChanging?.Invoke(this, e);
            strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
        }

        public TabsCollection Tabs => strip.Tabs;
        public TabStrip TabStrip => strip;
        public TabColorScheme ColorScheme { get { return strip.ColorScheme; } set { strip.ColorScheme = value; } }
        public eTabStripStyle Style { get { return strip.Style; } set { strip.Style = value; } }
        public eTabLayoutType TabLayoutType { get { return strip.TabLayoutType; } set { strip.TabLayoutType = value; } }
        public bool CanReorderTabs { get { return strip.CanReorderTabs; } set { strip.CanReorderTabs = value; } }
        public Font SelectedTabFont { get { return strip.SelectedTabFont; } set { strip.SelectedTabFont = value; } }
        public bool TabsVisible { get { return strip.Visible; } set { strip.Visible = value; } }
        public eTabStripAlignment TabAlignment { get; set; }
        public bool FixedTabSize { get; set; }
        public TabItem SelectedTab { get { return strip.SelectedTab; } set { strip.SelectedTab = value; } }
        public int SelectedTabIndex { get { return strip.SelectedTabIndex; } set { strip.SelectedTabIndex = value; } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public TabControlPanel SelectedPanel => SelectedTab?.AttachedControl as TabControlPanel;

        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        /// <summary>Adds a tab with its own panel.</summary>
        public TabItem CreateTab(string text)
        {
            TabControlPanel panel = new TabControlPanel { Dock = DockStyle.Fill };
            TabItem tab = new TabItem { Text = text, AttachedControl = panel };
            panel.TabItem = tab;
            Controls.Add(panel);
            panel.BringToFront();
            Tabs.Add(tab);
            return tab;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabControlPanel p && p.TabItem != null && p.TabItem != SelectedTab) p.Visible = false;
        }
    }

    public enum eTabStripAlignment { Top, Bottom, Left, Right }

    public class ColorEx
    {
        public Color Color { get; set; }
    }

    /// <summary>The look of a tab panel.</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }
    }

    /// <summary>A tab of a SuperTabControl.</summary>
    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public Image Image { get; set; }
        public bool CloseButtonVisible { get; set; } = true;
        public eTabItemColor PredefinedColor { get; set; }

        internal override System.Collections.Generic.IEnumerable<ToolStripItem> Render(bool inMenu)
        {
            yield return Bind(new ToolStripButton { Image = Image });
        }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue, eEventSource source) { OldValue = oldValue; NewValue = newValue; EventSource = source; }
        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
        public eEventSource EventSource { get; }
    }

    public class SuperTabStripTabItemCloseEventArgs : EventArgs
    {
        public SuperTabStripTabItemCloseEventArgs(BaseItem tab) { Tab = tab; }
        public BaseItem Tab { get; }
        public bool Cancel { get; set; }
    }

    public class SuperTabStripTabItemOpenEventArgs : EventArgs
    {
        public SuperTabStripTabItemOpenEventArgs(BaseItem tab) { Tab = tab; }
        public BaseItem Tab { get; }
    }

    public class SuperTabStripTabRemovedEventArgs : EventArgs
    {
        public SuperTabStripTabRemovedEventArgs(BaseItem tab) { Tab = tab; }
        public BaseItem Tab { get; }
    }

    /// <summary>A tab control whose tabs are items; closing a tab asks TabItemClose first.</summary>
    public class SuperTabControl : ItemControl
    {
        private SuperTabItem selected;

        public SuperTabControl()
        {
            Strip.Dock = DockStyle.Top;
            Strip.ItemClicked += (s, e) => { if (e.ClickedItem.Tag is SuperTabItem t) Select(t, eEventSource.Mouse); };
        }

        public SubItemsCollection Tabs => Items;
        public bool CloseButtonOnTabsVisible { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public Rendering.SuperTabColorTable TabStripColor { get; set; } = new Rendering.SuperTabColorTable();

        public SuperTabItem SelectedTab
        {
            get { return selected; }
            set { Select(value, eEventSource.Code); }
        }
        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : Tabs.IndexOf(selected); }
            set { Select(value >= 0 && value < Tabs.Count ? Tabs[value] as SuperTabItem : null, eEventSource.Code); }
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;
        public event EventHandler<SuperTabStripTabItemCloseEventArgs> TabItemClose;
        public event EventHandler<SuperTabStripTabItemOpenEventArgs> TabItemOpen;
        public event EventHandler<SuperTabStripTabRemovedEventArgs> TabRemoved;

        public SuperTabItem CreateTab(string text)
        {
            SuperTabControlPanel panel = new SuperTabControlPanel { Dock = DockStyle.Fill };
            SuperTabItem tab = new SuperTabItem { Text = text, AttachedControl = panel };
            panel.TabItem = tab;
            Controls.Add(panel);
            panel.BringToFront();
            Tabs.Add(tab);
            TabItemOpen?.Invoke(this, new SuperTabStripTabItemOpenEventArgs(tab));
            return tab;
        }

        /// <summary>Closes a tab unless a TabItemClose handler cancels it.</summary>
        public void CloseTab(SuperTabItem tab)
        {
            SuperTabStripTabItemCloseEventArgs e = new SuperTabStripTabItemCloseEventArgs(tab);
            TabItemClose?.Invoke(this, e);
            if (e.Cancel) return;
            Tabs.Remove(tab);
            TabRemoved?.Invoke(this, new SuperTabStripTabRemovedEventArgs(tab));
        }

        public override void RenderItems()
        {
            base.RenderItems();
            if (selected == null || !Tabs.Contains(selected))
                Select(Tabs.Count > 0 ? Tabs[0] as SuperTabItem : null, eEventSource.Code);
            else
                Show();
        }

        private void Select(SuperTabItem tab, eEventSource source)
        {
            if (tab == selected) return;
            BaseItem old = selected;
            selected = tab;
            Show();
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, tab, source));
        }

        private void Show()
        {
            foreach (BaseItem i in Tabs)
                if (i is SuperTabItem t)
                {
                    if (t.View is ToolStripButton b) b.Checked = t == selected;
                    if (t.AttachedControl != null) t.AttachedControl.Visible = t == selected;
                }
        }
    }
}
