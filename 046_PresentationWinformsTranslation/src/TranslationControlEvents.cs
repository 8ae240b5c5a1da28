/*
 * Walks a WinForms or DotNetBar control tree and switches an on-screen translation-editing mode on
 * or off. TranslationControlEvents turns a root control into a Mutable through the GetMutable
 * extension. It then recursively sets each node's Color (blue on, black off) and Event (attach or
 * detach a mouse handler) and descends through its Children. While the handler is attached, a
 * Shift+Ctrl mouse press on an element whose Tag holds a TranslationTag opens
 * ITranslationDialog.TranslationDialog with that tag's section and id. The tags exist only where
 * H_Translate.Translate ran while the shared H_Translate.TagEnabled flag was true, so that flag
 * must be on before the texts are translated.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelneRen;
using static Presentation.Winforms.Translation.DialogEvent;

namespace Presentation.Winforms.Translation
{
    /// <summary>
    /// Base for the wrappers: holds the shared Win32 key-state check and the Shift+Ctrl mouse
    /// handler. Its Event setter does nothing, so element types without a click hook ignore the
    /// switch.
    /// </summary>
    internal class DialogEvent
    {
        /// <summary>
        /// High bit of the GetKeyState result; it is set while the key is held down, so the &amp;
        /// tests whether Shift or Ctrl is currently pressed.
        /// </summary>
        protected const int KEY_PRESSED = 0x8000;
        protected enum VirtualKeyStates
        {
            VK_SHIFT = 0x10,
            VK_CONTROL = 0x11
        }

        [DllImport("USER32.dll")]
        protected static extern int GetKeyState(VirtualKeyStates nVirtKey);

        /// <summary>
        /// One delegate built once from a throwaway instance; MouseDown uses no instance state.
        /// Because every wrapper subscribes this same object, -= in any wrapper removes what
        /// another wrapper added.
        /// </summary>
        protected static readonly MouseEventHandler MouseDownHandler = new DialogEvent().MouseDown;

        internal virtual bool Event
        {
            set
            { }
        }

        /// <summary>
        /// Only a Control sender is considered; any other sender ends the handler without action.
        /// </summary>
        protected void MouseDown(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                // Both keys must be down at the moment of the press; Ctrl alone or Shift alone
                // does nothing. A Tag that is not a TranslationTag, or an unset dialog, also ends
                // the handler silently.
                if (Convert.ToBoolean(GetKeyState(VirtualKeyStates.VK_SHIFT) & KEY_PRESSED) && Convert.ToBoolean(GetKeyState(VirtualKeyStates.VK_CONTROL) & KEY_PRESSED))
                {
                    TranslationTag t = control.Tag as TranslationTag;
                    if (t != null)
                        ITranslationDialog.TranslationDialog?.ShowDialog(t.Translation.Section, t.Id);
                }
            }
        }
    }
    /// <summary>
    /// Uniform node for the tree walk. The defaults make Color and Event no-ops and give no
    /// children, so subclasses override only what their element supports, and a leaf stops the
    /// recursion.
    /// </summary>
    internal class Mutable : DialogEvent
    {
        internal virtual Color Color
        {
            set
            { }
        }

        /// <summary>
        /// Returns a fresh empty list on each read, which ends the descent for wrappers that do not
        /// override it.
        /// </summary>
        internal virtual List<Mutable> Children
        {
            get { return new List<Mutable>(); }
        }
    }
    /// <summary>
    /// Wraps any Control not matched by an earlier MutableFactory test; it recolors, hooks the
    /// mouse and recurses into Control.Controls.
    /// </summary>
    internal class ControlMutable : Mutable
    {
        private Control Control;

        /// <summary>
        /// Only elements with some Tag are recolored, so on a form translated with TagEnabled on,
        /// blue marks the tagged texts. Any non-null Tag counts here, not just a TranslationTag.
        /// </summary>
        internal override Color Color
        {
            set
            {
                if (Control.Tag != null)
                    Control.ForeColor = value;
            }
        }

        internal override bool Event
        {
            set
            {
                // Unsubscribing first lets the setter run repeatedly without stacking handlers.
                // The shared delegate is the same instance across wrappers, so it compares equal
                // to the earlier one.
                Control.MouseDown -= MouseDownHandler;
                if (value)
                    Control.MouseDown += MouseDownHandler;
            }
        }

        /// <summary>
        /// Children come from GetMutable, which returns null for an unrecognized type; the walk in
        /// TranslationControlEvents skips such entries.
        /// </summary>
        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (Control c in Control.Controls)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal ControlMutable(Control control)
        {
            this.Control = control;
        }
    }
    /// <summary>
    /// Recurses only; the panel itself is neither recolored nor given the click handler.
    /// </summary>
    internal class ExpandablePanelMutable : Mutable
    {
        private ExpandablePanel ExpandablePanel;

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (Control c in ExpandablePanel.Controls)
                {
                    l.Add(c.GetMutable());
                }
                // Content is added after the Controls collection; when it is null, only the
                // controls are walked.
                if (ExpandablePanel.Content != null)
                    l.Add(ExpandablePanel.Content.GetMutable());
                return l;
            }
        }

        internal ExpandablePanelMutable(ExpandablePanel expandablePanel)
        {
            this.ExpandablePanel = expandablePanel;
        }
    }
    /// <summary>
    /// A Bar's children are DotNetBar items rather than controls, so the descent goes through
    /// Items.
    /// </summary>
    internal class BarMutable : Mutable
    {
        private Bar Bar;

        internal override Color Color
        {
            set
            {
                if (Bar.Tag != null)
                    Bar.ForeColor = value;
            }
        }

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (BaseItem c in Bar.Items)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal BarMutable(Bar bar)
        {
            this.Bar = bar;
        }
    }
    internal class RibbonBarMutable : Mutable
    {
        private RibbonBar RibbonBar;

        internal override Color Color
        {
            set
            {
                if (RibbonBar.Tag != null)
                    RibbonBar.ForeColor = value;
            }
        }

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (BaseItem c in RibbonBar.Items)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal RibbonBarMutable(RibbonBar ribbonBar)
        {
            this.RibbonBar = ribbonBar;
        }
    }
    /// <summary>
    /// Button items can be hooked and recolored, and are expanded into their sub-items, so items
    /// nested under a button are reached too.
    /// </summary>
    internal class ButtonItemMutable : Mutable
    {
        private ButtonItem ButtonItem;

        internal override Color Color
        {
            set
            {
                if (ButtonItem.Tag != null)
                    ButtonItem.ForeColor = value;
            }
        }

        internal override bool Event
        {
            set
            {
                ButtonItem.MouseDown -= MouseDownHandler;
                if (value)
                    ButtonItem.MouseDown += MouseDownHandler;
            }
        }

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (BaseItem c in ButtonItem.SubItems)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal ButtonItemMutable(ButtonItem buttonItem)
        {
            this.ButtonItem = buttonItem;
        }
    }
    internal class CheckBoxItemMutable : Mutable
    {
        private CheckBoxItem CheckBoxItem;

        /// <summary>
        /// Check box items are recolored through TextColor rather than ForeColor.
        /// </summary>
        internal override Color Color
        {
            set
            {
                if (CheckBoxItem.Tag != null)
                    CheckBoxItem.TextColor = value;
            }
        }

        internal override bool Event
        {
            set
            {
                CheckBoxItem.MouseDown -= MouseDownHandler;
                if (value)
                    CheckBoxItem.MouseDown += MouseDownHandler;
            }
        }

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (BaseItem c in CheckBoxItem.SubItems)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal CheckBoxItemMutable(CheckBoxItem checkBoxItem)
        {
            this.CheckBoxItem = checkBoxItem;
        }
    }
    /// <summary>
    /// Fallback for other DotNetBar items: neither recolored nor hooked, but their SubItems are
    /// still walked.
    /// </summary>
    internal class BaseItemMutable : Mutable
    {
        private BaseItem BaseItem;

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (BaseItem c in BaseItem.SubItems)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal BaseItemMutable(BaseItem baseItem)
        {
            this.BaseItem = baseItem;
        }
    }
    /// <summary>
    /// Only recurses into Items. MutableFactory turns each ToolStripButton into a
    /// ToolStripButtonMutable and returns null for item kinds it does not match.
    /// </summary>
    internal class ToolStripMutable : Mutable
    {
        private ToolStrip ToolStrip;

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (ToolStripItem c in ToolStrip.Items)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }

        internal ToolStripMutable(ToolStrip toolStrip)
        {
            this.ToolStrip = toolStrip;
        }
    }
    /// <summary>
    /// Column headers get a separate click path. ColumnHeaderMouseClick hands over the column
    /// index, and the column's Tag carries the TranslationTag.
    /// </summary>
    internal class DataGridViewMutable : Mutable
    {
        private DataGridView DataGridView;

        /// <summary>
        /// Built from an instance with a null grid; MouseDown reads only the sender and event args.
        /// The single shared delegate lets -= in Event remove an earlier subscription.
        /// </summary>
        private static readonly DataGridViewCellMouseEventHandler HeaderClickHandler = new DataGridViewMutable(null).MouseDown;

        internal override Color Color
        {
            set
            {
                // Recolors all headers whether or not a column is tagged. Header visual styles
                // stay on only for black and are turned off for blue, so the header cell style's
                // ForeColor is the one drawn.
                DataGridView.EnableHeadersVisualStyles = (value == Color.Black);
                DataGridView.ColumnHeadersDefaultCellStyle.ForeColor = value;
            }
        }

        protected void MouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView != null)
            {
                // The index comes from the clicked header, so it selects the column whose Tag is
                // checked below.
                DataGridViewColumn column = dataGridView.Columns[e.ColumnIndex];
                if (column != null)
                {
                    if (Convert.ToBoolean(GetKeyState(VirtualKeyStates.VK_SHIFT) & KEY_PRESSED) && Convert.ToBoolean(GetKeyState(VirtualKeyStates.VK_CONTROL) & KEY_PRESSED))
                    {
                        TranslationTag t = column.Tag as TranslationTag;
                        if (t != null)
                            ITranslationDialog.TranslationDialog?.ShowDialog(t.Translation.Section, t.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Removing before adding keeps repeated enable calls from subscribing the handler more
        /// than once.
        /// </summary>
        internal override bool Event
        {
            set
            {
                DataGridView.ColumnHeaderMouseClick -= HeaderClickHandler;
                if (value)
                    DataGridView.ColumnHeaderMouseClick += HeaderClickHandler;
            }
        }

        internal DataGridViewMutable(DataGridView dataGridView)
        {
            this.DataGridView = dataGridView;
        }

        internal override List<Mutable> Children
        {
            get
            {
                List<Mutable> l = new List<Mutable>();
                foreach (DataGridViewColumn c in DataGridView.Columns)
                {
                    l.Add(c.GetMutable());
                }
                return l;
            }
        }
    }
    /// <summary>
    /// Has no overrides, so a column is a leaf; its header color and click are handled by the
    /// owning DataGridViewMutable.
    /// </summary>
    internal class DataGridViewColumnMutable : Mutable
    {
        private DataGridViewColumn DataGridViewColumn;

        internal DataGridViewColumnMutable(DataGridViewColumn dataGridViewColumn)
        {
            this.DataGridViewColumn = dataGridViewColumn;
        }
    }
    /// <summary>
    /// ToolStripButton wrapper with a color and a mouse hook but no children.
    /// </summary>
    internal class ToolStripButtonMutable : Mutable
    {
        private ToolStripButton ToolStripButton;

        internal ToolStripButtonMutable(ToolStripButton toolStripButton)
        {
            this.ToolStripButton = toolStripButton;
        }

        internal override Color Color
        {
            set
            {
                if (ToolStripButton.Tag != null)
                    ToolStripButton.ForeColor = value;
            }
        }

        internal override bool Event
        {
            set
            {
                ToolStripButton.MouseDown -= MouseDownHandler;
                if (value)
                    ToolStripButton.MouseDown += MouseDownHandler;
            }
        }
    }

    internal static class MutableFactory
    {
        /// <summary>
        /// Picks a wrapper by runtime type. The argument must not be null, since GetType on null
        /// throws NullReferenceException.
        /// </summary>
        internal static Mutable GetMutable(this Object control)
        {
            Type TControl = control.GetType();
            // Tests run in order and the first match wins. A type tested earlier gets its specific
            // wrapper even if a later, broader test such as BaseItem or Control would also accept
            // it. A type matching no test yields null.
            if (typeof(Bar).IsAssignableFrom(TControl))
                return new BarMutable(control as Bar);
            else if (typeof(RibbonBar).IsAssignableFrom(TControl))
                return new RibbonBarMutable(control as RibbonBar);
            else if (typeof(ButtonItem).IsAssignableFrom(TControl))
                return new ButtonItemMutable(control as ButtonItem);
            else if (typeof(CheckBoxItem).IsAssignableFrom(TControl))
                return new CheckBoxItemMutable(control as CheckBoxItem);
            else if (typeof(BaseItem).IsAssignableFrom(TControl))
                return new BaseItemMutable(control as BaseItem);
            else if (typeof(ToolStrip).IsAssignableFrom(TControl))
                return new ToolStripMutable(control as ToolStrip);
            else if (typeof(DataGridView).IsAssignableFrom(TControl))
                return new DataGridViewMutable(control as DataGridView);
            else if (typeof(DataGridViewColumn).IsAssignableFrom(TControl))
                return new DataGridViewColumnMutable(control as DataGridViewColumn);
            else if (typeof(ExpandablePanel).IsAssignableFrom(TControl))
                return new ExpandablePanelMutable(control as ExpandablePanel);
            else if (typeof(Control).IsAssignableFrom(TControl))
                return new ControlMutable(control as Control);
            else if (typeof(ToolStripButton).IsAssignableFrom(TControl))
                return new ToolStripButtonMutable(control as ToolStripButton);
            else
                return null;
        }
    }
    /// <summary>
    /// Public entry points that switch translation-editing mode for a whole control tree.
    /// </summary>
    public static class TranslationControlEvents
    {
        /// <summary>
        /// Meant for controls created after the mode was turned on. It hooks them only while
        /// TagEnabled is true, does nothing otherwise, and leaves the flag unchanged.
        /// </summary>
        public static void AddMouseTranslationEvent(Control control)
        {
            if (H_Translate.TagEnabled)
                AddMouseTranslationEvent(control.GetMutable(), H_Translate.TagEnabled);
        }
        public static void AddMouseTranslationEvent(Control control, bool enable)
        {
            // The global flag is set first, so later H_Translate.Translate calls attach tags and
            // later single-argument calls hook new controls. Turning it off stops new tagging, but
            // existing tags stay in place.
            H_Translate.TagEnabled = enable;
            AddMouseTranslationEvent(control.GetMutable(), enable);
        }
        private static void AddMouseTranslationEvent(Mutable mutable, bool enable)
        {
            // A null wrapper arrives for unrecognized types, both at the root and in a Children
            // list; the branch below that element is then skipped.
            if (mutable == null)
                return;
            if (enable)
            {
                mutable.Color = Color.Blue;
                mutable.Event = true;
            }
            else
            {
                mutable.Color = Color.Black;
                mutable.Event = false;
            }

            // Depth-first: each node is set before its children, and the recursion depth follows
            // the nesting depth of the element tree.
            foreach (Mutable c in mutable.Children)
            {
                AddMouseTranslationEvent(c, enable);
            }

        }
    }
    /// <summary>
    /// Stored in an element's Tag by H_Translate.Translate. The mouse handlers read it back to get
    /// the section and id to pass to the dialog.
    /// </summary>
    class TranslationTag
    {
        internal Kernel.dotnet.Translation.Translation Translation { get; private set; }
        internal int Id { get; private set; }

        internal TranslationTag(Kernel.dotnet.Translation.Translation translation, int id)
        {
            this.Translation = translation;
            this.Id = id;
        }
    }
}
