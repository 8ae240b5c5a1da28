/*
 * Shows a bound collection as a vertical stack of item controls, one per element, and keeps that
 * stack in step with the collection's added, removed and cleared events. Each element gets a
 * control made by Factory, placed at the element's own index, so a list index and a control index
 * point to the same row throughout. Selection is kept in selectedItems and reported through
 * SelectedItemsChanged; single, toggle and shift-range modes all go through SelectItem. Two 10 ms
 * timers poll the cursor: one clears the hovered item once the pointer leaves the rows, the other
 * hides the check boxes once it leaves the header. Shared fields such as mouseZoneHeight and the
 * selection anchor are recomputed or reset after every structural change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kernel.dotnet;
using Presentation.Winforms;

namespace Presentation.Winforms
{
    public class ListBox : UserControl
    {
        /// <summary>
        /// Makes a row control for each element; it is used when the collection is assigned and on
        /// each Added event.
        /// </summary>
        public ListBoxItemFactory Factory { get; set; }

        /// <summary>
        /// The bound collection; the setter subscribes to its Added, Removed and Cleared events.
        /// </summary>
        private IBindable objects;

        public event EventHandler ItemInitialized;
        public event EventHandler AddItemClick;
        public event Action SelectedItemsChanged;

        /// <summary>
        /// Row showing its actions while hovered; it is changed only through MousedItem.
        /// </summary>
        private ListBoxItem mousedItem;
        /// <summary>
        /// Height in pixels of the rows' area that counts as hovered: the sum of row heights plus
        /// vertical margins, capped at the panel height. For example, three rows 40 high with 3 px
        /// margins give 138, which stays under a 259 px panel.
        /// </summary>
        private int mouseZoneHeight;
        /// <summary>
        /// Anchor of a shift-range selection; it is reset whenever that anchor could no longer be
        /// valid.
        /// </summary>
        private ListBoxItem shiftFirstSelectedItem;

        /// <summary>
        /// Re-entrancy guard: while false, UpdateCheckVisibility and cb_all_CheckedChanged do
        /// nothing, so check changes they make themselves do not start them again.
        /// </summary>
        private bool enableCheckVisibility = true;
        private List<ListBoxItem> selectedItems = new List<ListBoxItem>();

        private IContainer components;
        private FlowLayoutPanel flp_main;
        private Button bt_add;
        private CheckBox cb_all;
        private Timer t_timer;
        private Timer t_allCheckBoxVisibility;
        private Panel p_header;
        private TableLayoutPanel tableLayoutPanel1;

        public ContextMenuStrip ItemContextMenuStrip { get; set; }

        public ListBox()
        {
            // Auto-properties touch no child controls, so they can be set before
            // InitializeComponent; members that wrap controls, such as AddButtonVisible, need it
            // to have run first.
            Factory = new ListBoxItemFactory<ListBoxItemDefault>();

            MultiSelection = false;
            CheckBoxVisible = true;

            InitializeComponent();
        }

        /// <summary>
        /// Returns the live list, not a copy; for shift ranges it runs from the anchor to the
        /// clicked row.
        /// </summary>
        public List<ListBoxItem> SelectedItem { get { return selectedItems; } }

        public bool AddButtonVisible { get { return bt_add.Visible; } set { bt_add.Visible = value; } }

        public ListBoxItem MousedItem
        {
            get
            {
                return mousedItem;
            }
            set
            {
                // Hides the actions of the previously hovered row, shows them on the new one, and
                // starts t_timer so the hover is cleared when the pointer leaves.
                if (mousedItem != value)
                {
                    if (mousedItem != null)
                        mousedItem.ShowActions = false;

                    mousedItem = value;

                    if (mousedItem != null)
                    {
                        mousedItem.ShowActions = true;
                        t_timer.Enabled = true;
                    }
                }
            }
        }

        public bool MultiSelection { get; set; }
        public bool CheckBoxVisible { get; set; }

        public IBindable Objects
        {
            get
            {
                return objects;
            }
            set
            {
                // True only when a different instance is assigned; re-assigning the same instance
                // just re-subscribes its handlers and keeps the rows.
                bool sameType = objects != value;
                if (objects != null)
                {
                    // Handlers are always removed before they are added again below, so a
                    // collection never receives a handler twice.
                    objects.Added -= OnItemListAdded;
                    objects.Removed -= OnItemListRemoved;
                    objects.Cleared -= OnItemListCleared;
                }
                objects = value;
                if (sameType)
                {
                    shiftFirstSelectedItem = null;
                    if (selectedItems.Count > 0)
                    {
                        selectedItems.Clear();
                        SelectedItemsChanged?.Invoke();
                    }
                    flp_main.SuspendLayout();
                    // Disposes and removes the rows from the last one backwards, so the index used
                    // is always valid.
                    while (flp_main.Controls.Count > 0)
                    {
                        Control last = flp_main.Controls[flp_main.Controls.Count - 1];
                        last.Dispose();
                        flp_main.Controls.Remove(last);
                    }
                    int i = 0;
                    // A null collection is treated as empty, which leaves the panel with no rows.
                    foreach (object o in (IEnumerable)Objects ?? new object[0])
                    {
                        ListBoxItem item = Factory.NewInstance();
                        Control c = item as Control;
                        // Starting width is the panel width less the scroll bar and margins;
                        // UpdateChildrenWidth then corrects it for every row.
                        c.Width = flp_main.Width - (SystemInformation.VerticalScrollBarWidth + c.Margin.Left + c.Margin.Right);
                        flp_main.Controls.Add(c);
                        flp_main.Controls.SetChildIndex(c, i);
                        item.OnInitItem(o);
                        UpdateChildrenWidth();

                        UpdateCheckVisibility(false);

                        i++;
                    }
                    flp_main.ResumeLayout(true);

                    mouseZoneHeight = 0;
                    foreach (Control c in flp_main.Controls)
                    {
                        mouseZoneHeight += c.Height + c.Margin.Bottom + c.Margin.Top;
                    }
                    // Capped at the panel height, since rows scrolled out of view cannot be
                    // hovered.
                    mouseZoneHeight = Math.Min(mouseZoneHeight, flp_main.Height);
                }
                if (objects != null)
                {
                    objects.Added += OnItemListAdded;
                    objects.Removed += OnItemListRemoved;
                    objects.Cleared += OnItemListCleared;
                }
            }
        }

        public void OnItemInitialized(ListBoxItem item)
        {
            if (ItemInitialized != null)
            {
                ItemInitialized(item, null);
            }
        }

        /// <summary>
        /// Handles a binding-list style change: a row is inserted or removed at the same index as
        /// the element, and a reset empties the panel. Moves and changes are ignored.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    flp_main.SuspendLayout();
                    ListBoxItem item = Factory.NewInstance();
                    Control c = item as Control;
                    c.Width = flp_main.Width - (SystemInformation.VerticalScrollBarWidth + c.Margin.Left + c.Margin.Right);
                    flp_main.Controls.Add(c);
                    flp_main.Controls.SetChildIndex(c, e.NewIndex);
                    item.OnInitItem((Objects as IList)[e.NewIndex]);
                    UpdateChildrenWidth();
                    UpdateCheckVisibility(false);
                    flp_main.ResumeLayout(true);
                    break;
                case ListChangedType.ItemDeleted:
                    ListBoxItem invalidItem = flp_main.Controls[e.NewIndex] as ListBoxItem;
                    if (invalidItem != null && selectedItems.Contains(invalidItem))
                    {
                        selectedItems.Remove(invalidItem);
                        SelectedItemsChanged?.Invoke();
                    }
                    flp_main.Controls.RemoveAt(e.NewIndex);
                    UpdateCheckVisibility(false);
                    break;
                case ListChangedType.Reset:
                    flp_main.Controls.Clear();
                    UpdateCheckVisibility(false);
                    break;
                case ListChangedType.ItemMoved:
                    break;
                case ListChangedType.ItemChanged:
                    break;
            }
            mouseZoneHeight = 0;
            foreach (Control c2 in flp_main.Controls)
            {
                mouseZoneHeight += c2.Height + c2.Margin.Bottom + c2.Margin.Top;
            }
            mouseZoneHeight = Math.Min(mouseZoneHeight, flp_main.Height);
        }

        /// <summary>
        /// Inserts a row at the element's index, so rows stay in collection order, then validates
        /// it and recomputes widths, check boxes and mouseZoneHeight.
        /// </summary>
        private void OnItemListAdded(object sender, ArrayAddedEventArgs e)
        {
            flp_main.SuspendLayout();
            ListBoxItem item = Factory.NewInstance();
            Control c = item as Control;
            c.Width = flp_main.Width - (SystemInformation.VerticalScrollBarWidth + c.Margin.Left + c.Margin.Right);
            flp_main.Controls.Add(c);
            flp_main.Controls.SetChildIndex(c, e.Index);
            item.OnInitItem((Objects as IList)[e.Index]);
            item.ValidateItem();
            UpdateChildrenWidth();
            UpdateCheckVisibility(false);
            flp_main.ResumeLayout(true);
            mouseZoneHeight = 0;
            foreach (Control c2 in flp_main.Controls)
            {
                mouseZoneHeight += c2.Height + c2.Margin.Bottom + c2.Margin.Top;
            }
            mouseZoneHeight = Math.Min(mouseZoneHeight, flp_main.Height);
        }

        private void OnItemListRemoved(object sender, ArrayRemovedEventArgs e)
        {
            // The element has already left the collection, so the row is found by the same index
            // in the panel.
            ListBoxItem invalidItem = flp_main.Controls[e.Index] as ListBoxItem;
            // Clears the shift anchor if it is the row being removed.
            if (invalidItem != null && invalidItem == shiftFirstSelectedItem)
                shiftFirstSelectedItem = null;
            if (invalidItem != null && selectedItems.Contains(invalidItem))
            {
                selectedItems.Remove(invalidItem);
                SelectedItemsChanged?.Invoke();
            }
            flp_main.Controls.RemoveAt(e.Index);
            UpdateCheckVisibility(false);

            mouseZoneHeight = 0;
            foreach (Control c in flp_main.Controls)
            {
                mouseZoneHeight += c.Height + c.Margin.Bottom + c.Margin.Top;
            }
            mouseZoneHeight = Math.Min(mouseZoneHeight, flp_main.Height);
        }

        private void OnItemListCleared(object sender, EventArgs e)
        {
            // Clears the anchor and the selection before removing the rows, so no removed row
            // remains selected.
            shiftFirstSelectedItem = null;
            if (selectedItems.Count > 0)
            {
                selectedItems.Clear();
                SelectedItemsChanged?.Invoke();
            }
            flp_main.Controls.Clear();
            UpdateCheckVisibility(false);

            mouseZoneHeight = 0;
            foreach (Control c in flp_main.Controls)
            {
                mouseZoneHeight += c.Height + c.Margin.Bottom + c.Margin.Top;
            }
            mouseZoneHeight = Math.Min(mouseZoneHeight, flp_main.Height);
        }

        private void bt_add_Click(object sender, EventArgs e)
        {
            if (AddItemClick != null)
            {
                AddItemClick(this, null);
            }
        }

        /// <summary>
        /// Each tick checks whether the cursor is still inside the panel width and the rows'
        /// height; once it is outside, the hover is cleared and polling stops.
        /// </summary>
        private void t_timer_Tick(object sender, EventArgs e)
        {
            Point mouse = flp_main.PointToClient(Cursor.Position);
            if (mouse.X < 0 || mouse.X >= flp_main.Width || mouse.Y < 0 || mouse.Y >= mouseZoneHeight)
            {
                MousedItem = null;
                t_timer.Enabled = false;
            }
        }

        private void flp_main_Resize(object sender, EventArgs e)
        {
            flp_main.SuspendLayout();
            UpdateChildrenWidth();
            mouseZoneHeight = 0;
            foreach (Control c in flp_main.Controls)
            {
                mouseZoneHeight += c.Height + c.Margin.Bottom + c.Margin.Top;
            }
            mouseZoneHeight = Math.Min(mouseZoneHeight, flp_main.Height);
            flp_main.ResumeLayout(true);
            flp_main.PerformLayout();
        }

        /// <summary>
        /// Gives every row the full panel width, less the scroll bar width only when the total row
        /// height is more than the panel height. With a 226 px panel and a 17 px scroll bar, rows
        /// are 209 wide when they overflow and 226 wide otherwise.
        /// </summary>
        private void UpdateChildrenWidth()
        {
            int height = 0;
            foreach (Control c in flp_main.Controls)
            {
                height += c.Height + c.Margin.Bottom + c.Margin.Top;
            }
            int vertBarSize = 0;
            if (height > flp_main.Height)
            {
                vertBarSize = 1;
            }
            int childWidth = flp_main.Width - vertBarSize * SystemInformation.VerticalScrollBarWidth;
            foreach (Control c in flp_main.Controls)
            {
                c.Width = childWidth;
            }
            // Right padding is always the scroll bar width, whether or not the bar is shown.
            flp_main.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Validates every row before the control itself paints.
            foreach (ListBoxItem item in flp_main.Controls)
            {
                if (item != null)
                    item.ValidateItem();
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Calls InvalidateItem on every row.
        /// </summary>
        public void InalidateItems()
        {
            foreach (ListBoxItem item in flp_main.Controls)
            {
                if (item != null)
                    item.InvalidateItem();
            }
        }

        public ListBoxItem GetListBoxItem(int index)
        {
            return flp_main.Controls[index] as ListBoxItem;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ListBoxItem> ListBoxItems
        {
            get
            {
                List<ListBoxItem> listItems = new List<ListBoxItem>();
                foreach (ListBoxItem item in flp_main.Controls)
                {
                    listItems.Add(item);
                }
                return listItems;
            }
        }

        /// <summary>
        /// Finds the row at the object's index in the collection and selects or deselects it alone,
        /// dropping any other selection.
        /// </summary>
        public void SelectObjectItem(object o, bool select)
        {
            if (o != null)
            {
                int ind = (objects as IList).IndexOf(o);
                if (flp_main.Controls[ind] is ListBoxItem item)
                {
                    SelectItem(item, select, false);
                }
            }
        }

        /// <summary>
        /// Chooses a mode: with MultiSelection and concat, the row is toggled and the rest are
        /// kept; with MultiSelection and shift, a range is selected; otherwise the row replaces the
        /// whole selection. SelectedItemsChanged is raised once at the end in each mode.
        /// </summary>
        public void SelectItem(ListBoxItem item, bool select, bool concat, bool shift = false)
        {
            if (MultiSelection && (concat || shift))
            {
                if (concat)
                {
                    // Toggling drops the shift anchor, so the next shift-click anchors on the most
                    // recently selected row.
                    shiftFirstSelectedItem = null;
                    if (item.Selected != select)
                    {
                        item.Selected = select;
                        if (select)
                        {
                            selectedItems.Add(item);
                        }
                        else
                        {
                            selectedItems.Remove(item);
                        }
                    }
                }
                else if (shift)
                {
                    if (shiftFirstSelectedItem == null)
                    {
                        // The anchor is the last selected row, or the clicked row if none is
                        // selected, and it is kept for later shift-clicks.
                        shiftFirstSelectedItem = selectedItems.Count > 0 ? selectedItems[selectedItems.Count - 1] : item;
                    }
                    int first = ListBoxItems.IndexOf(shiftFirstSelectedItem);
                    int last = ListBoxItems.IndexOf(item);
                    foreach (ListBoxItem i in selectedItems)
                    {
                        i.Selected = false;
                    }
                    selectedItems.Clear();

                    List<ListBoxItem> range;

                    if (first < last)
                        range = ListBoxItems.GetRange(first, last - first + 1);
                    else
                    {
                        range = ListBoxItems.GetRange(last, first - last + 1);
                        range.Reverse();
                    }
                    foreach (ListBoxItem i in range)
                    {
                        i.Selected = true;
                        selectedItems.Add(i);
                    }
                }
            }
            else
            {
                shiftFirstSelectedItem = null;
                foreach (ListBoxItem i in selectedItems)
                {
                    i.Selected = false;
                }
                selectedItems.Clear();
                item.Selected = select;
                if (select)
                {
                    selectedItems.Add(item);
                }
            }
            SelectedItemsChanged?.Invoke();
        }

        /// <summary>
        /// Scrolls to the object's row only when the vertical scroll bar is visible, since
        /// otherwise every row is already shown.
        /// </summary>
        public void FocusOnItem(object Selected)
        {
            if (Selected != null && flp_main.VerticalScroll.Visible)
            {
                int ind = (objects as IList).IndexOf(Selected);
                if (flp_main.Controls[ind] is ListBoxItem item)
                {
                    flp_main.ScrollControlIntoView(item as Control);
                }
            }
        }

        /// <summary>
        /// Shows the row check boxes and cb_all when any row is checked or when visible is true;
        /// cb_all also needs CheckBoxVisible, and it is checked only if every row is. With no rows,
        /// allChecked stays true.
        /// </summary>
        public void UpdateCheckVisibility(bool visible)
        {
            if (enableCheckVisibility)
            {
                bool checkBoxesVisibility = false;
                bool allChecked = true;

                foreach (ListBoxItem item in flp_main.Controls)
                {
                    checkBoxesVisibility |= item.Checked;
                    allChecked &= item.Checked;
                }

                // The guard is turned off while rows and cb_all are updated, so the CheckedChanged
                // handler of cb_all returns without doing anything.
                bool tmp = enableCheckVisibility;

                enableCheckVisibility = false;

                foreach (ListBoxItem item in flp_main.Controls)
                {
                    item.AllowCheckBoxVisible = CheckBoxVisible;
                    item.CheckBoxVisible = checkBoxesVisibility || visible;
                }

                cb_all.Visible = ((checkBoxesVisibility || visible) && CheckBoxVisible);
                cb_all.Checked = allChecked;

                enableCheckVisibility = tmp;
            }
        }

        /// <summary>
        /// Deselects rows one at a time from the last one backwards; each call raises
        /// SelectedItemsChanged.
        /// </summary>
        public void DeselectAll()
        {
            List<ListBoxItem> selected = ListBoxItems;

            for (int i = selected.Count - 1; i >= 0; i--)
            {
                SelectItem(selected[i], false, false, false);
            }
        }

        /// <summary>
        /// Copies the state of cb_all to every row with the guard off, then recomputes the check
        /// box visibility once.
        /// </summary>
        private void cb_all_CheckedChanged(object sender, EventArgs e)
        {
            if (enableCheckVisibility)
            {
                bool tmp = enableCheckVisibility;
                enableCheckVisibility = false;

                foreach (ListBoxItem item in flp_main.Controls)
                {
                    item.Checked = cb_all.Checked;
                }
                enableCheckVisibility = tmp;
                UpdateCheckVisibility(false);
            }
        }

        /// <summary>
        /// Wired to the header's MouseMove: shows the check boxes and starts the timer that hides
        /// them after the pointer leaves the header.
        /// </summary>
        private void ListBox_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateCheckVisibility(true);
            t_allCheckBoxVisibility.Enabled = true;
        }

        /// <summary>
        /// Hides the check boxes and stops polling once the cursor is outside the header panel.
        /// </summary>
        private void t_allCheckBoxVisibility_Tick(object sender, EventArgs e)
        {
            Point mouse = p_header.PointToClient(Cursor.Position);
            if (mouse.X < 0 || mouse.X >= p_header.Width || mouse.Y < 0 || mouse.Y >= p_header.Height)
            {
                UpdateCheckVisibility(false);
                t_allCheckBoxVisibility.Enabled = false;
            }
        }

        private void flp_main_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// A right-click on the panel itself clears the selection and gives focus to the parent.
        /// </summary>
        private void flp_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DeselectAll();
                Parent.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns both timers, so disposing it disposes them too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a one-column table with a 33 px header row holding cb_all and bt_add,
        /// and a row below that fills the rest with a scrolling, top-down, non-wrapping panel for
        /// the item rows. Both timers tick every 10 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            flp_main = new FlowLayoutPanel();
            bt_add = new Button();
            cb_all = new CheckBox();
            t_timer = new Timer(components);
            t_allCheckBoxVisibility = new Timer(components);
            p_header = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            p_header.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            flp_main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flp_main.AutoScroll = true;
            flp_main.FlowDirection = FlowDirection.TopDown;
            flp_main.Location = new Point(0, 33);
            flp_main.Margin = new Padding(0);
            flp_main.Name = "flp_main";
            flp_main.Size = new Size(226, 259);
            flp_main.TabIndex = 0;
            flp_main.WrapContents = false;
            flp_main.MouseDown += flp_main_MouseDown;
            flp_main.MouseEnter += flp_main_MouseEnter;
            flp_main.Resize += flp_main_Resize;

            bt_add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_add.FlatAppearance.BorderSize = 0;
            bt_add.FlatStyle = FlatStyle.Flat;
            bt_add.Image = Presentation.Winforms.Properties.Resources.Plus_32;
            bt_add.Location = new Point(197, 1);
            bt_add.Margin = new Padding(0);
            bt_add.Name = "bt_add";
            bt_add.Size = new Size(28, 28);
            bt_add.TabIndex = 1;
            bt_add.UseVisualStyleBackColor = true;
            bt_add.Click += bt_add_Click;

            cb_all.Location = new Point(14, 11);
            cb_all.Margin = new Padding(0);
            cb_all.Name = "cb_all";
            cb_all.Size = new Size(11, 11);
            cb_all.TabIndex = 2;
            cb_all.UseVisualStyleBackColor = true;
            cb_all.CheckedChanged += cb_all_CheckedChanged;

            t_timer.Interval = 10;
            t_timer.Tick += t_timer_Tick;

            t_allCheckBoxVisibility.Interval = 10;
            t_allCheckBoxVisibility.Tick += t_allCheckBoxVisibility_Tick;

            p_header.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            p_header.BackColor = Color.Transparent;
            p_header.Controls.Add(cb_all);
            p_header.Controls.Add(bt_add);
            p_header.Location = new Point(0, 0);
            p_header.Margin = new Padding(0);
            p_header.Name = "p_header";
            p_header.Size = new Size(226, 32);
            p_header.TabIndex = 3;
            p_header.MouseMove += ListBox_MouseMove;

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(flp_main, 0, 1);
            tableLayoutPanel1.Controls.Add(p_header, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(226, 292);
            tableLayoutPanel1.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(0);
            Name = "ListBox";
            Size = new Size(226, 292);
            p_header.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Makes each row with T's parameterless constructor, so every call returns a new control.
    /// </summary>
    public class ListBoxItemFactory<T> : ListBoxItemFactory where T : ListBoxItem, new()
    {
        public ListBoxItem NewInstance()
        {
            return new T();
        }
    }
}
