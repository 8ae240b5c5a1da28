/*
 * A radio button with an optional drop-down area: left presses on that strip, or on any part when
 * ExecuteSelectedChildMethod is false, open or close the attached ContextMenuStrip. Presses
 * elsewhere run the current menu item's click. The menu area's position comes from ArrowAlignement
 * and its thickness from MenuAreaWidth. OnPaint draws a small arrow there and can draw a separator
 * line. When ManageCurrentSelection is on, clicks on menu items at any depth become the current
 * item, and that item's image is shown on the button at FixedImageSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace MelneRen
{
    /// <summary>
    /// Menu strip button
    /// </summary>
    public class CcsMenuStripButton : RadioButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The setter unhooks the old menu before it stores and hooks the new one, so replacing the
        /// menu leaves no handlers on the old strip.
        /// </summary>
        [Description("Set the menu strip to attach to the menu area. Warning: Create the ContextMenuStrip first to avoid initialization issue")]
        [Category("Custom Behavior")]
        [DefaultValue(null)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the menu strip
        /// </summary>
        public ContextMenuStrip MenuStrip
        {
            get { return menuStrip; }
            set
            {
                ClearLinkMenuEvent();
                menuStrip = value;
                LinkMenuEvent();
            }
        }
        /// <summary>
        /// The auto property starts at Right because Right is the enum's first value.
        /// </summary>
        [Description("Set the arrow position.")]
        [Category("Appearance")]
        [DefaultValue(ArrowPosition.Right)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the arrow alignement
        /// </summary>
        public ArrowPosition ArrowAlignement { get; set; }
        [Description("Drawing the separator between the button area and the menu area.")]
        [Category("Custom Appearance")]
        [DefaultValue(false)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the draw separator
        /// </summary>
        public bool DrawSeparator { get; set; }
        /// <summary>
        /// Event hooking happens only inside the MenuStrip setter. Set this to true before
        /// assigning MenuStrip, or item clicks will not update the current item.
        /// </summary>
        [Description("If true, the button action will be the latest clicked menu item and by default the first item in the menu.")]
        [Category("Custom Behavior")]
        [DefaultValue(false)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the manage current selection
        /// </summary>
        public bool ManageCurrentSelection { get; set; }
        [Description("Define the width of the menu area from the right of the button.")]
        [Category("Custom Appearance")]
        [DefaultValue(20)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the menu area width
        /// </summary>
        public int MenuAreaWidth { get; set; }
        /// <summary>
        /// Changing this size does not resize the current picture. It takes effect the next time
        /// Image is assigned.
        /// </summary>
        private Size fixedImageSize = new Size(22, 20);
        [Description("Define the icon image size in the button. if 0 value, image will no be resized.")]
        [Category("Custom Appearance")]
        [DefaultValue(typeof(Size), "22;20")]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the size of the fixed image
        /// </summary>
        public Size FixedImageSize
        {
            get { return fixedImageSize; }
            set { fixedImageSize = value; }
        }

        /// <summary>
        /// Gets or sets the image
        /// </summary>
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                // The unscaled source is kept in the image field, and the base control gets the
                // resized copy. The getter therefore returns the resized bitmap, not the object
                // that was assigned.
                image = value;
                base.Image = FixedSizeImage(image, FixedImageSize.Width, FixedImageSize.Height);
            }
        }
        [Description("Allow to perform the mouse click event of the default item when main button is clicked")]
        [Category("Custom Behavior")]
		[DefaultValue(true)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        /// <summary>
        /// Gets or sets the perform current menu item click
        /// </summary>
        public bool PerformCurrentMenuItemClick { get; set; } = true;

        /// <summary>
        /// Gets or sets the execute selected child method
        /// </summary>
        public bool ExecuteSelectedChildMethod { get; set; } = true;

        /// <summary>
        /// Gets or sets the force first item
        /// </summary>
        public bool ForceFirstItem { get; set; } = true;

        /// <summary>
        /// New of menu strip button
        /// </summary>
        public CcsMenuStripButton() : base()
        {
            // The DefaultValue attribute does not set the value itself, so the 20-pixel menu area
            // is assigned here.
            MenuAreaWidth = 20;
            InitializeComponent();
        }
        /// <summary>
        /// New of menu strip button
        /// </summary>
        /// <param name="container">Container</param>
        public CcsMenuStripButton(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            // Unlike the parameterless constructor, this one leaves MenuAreaWidth at 0 until it is
            // set. With 0, OnPaint draws no arrow and the menu hit area has no width.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        public new string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                // Copies the name into AccessibleName only while no accessible name has been
                // given, so an explicit one is never overwritten.
                if (AccessibleName == null)
                {
                    AccessibleName = value;
                }
            }
        }
        /// <summary>
        /// Select item
        /// </summary>
        /// <param name="tsi">Toolstrip item</param>
        public void SelectItem(ToolStripItem tsi)
        {
            currentMenuItem = tsi;
            // The item's image goes through the Image setter, so it is resized to FixedImageSize.
            // A null item throws here.
            Image = currentMenuItem.Image;
        }
        /// <summary>
        /// Select item
        /// </summary>
        /// <param name="index">Index</param>
        public void SelectItem(int index)
        {
            // Needs a non-null menuStrip. Indexes outside the item range are ignored and leave the
            // current selection as it was.
            if (index >= 0 && index < menuStrip.Items.Count)
            {
                SelectItem(menuStrip.Items[index]);
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (ArrowAlignement == ArrowPosition.Right)
            {
                // The hit strip is rebuilt on every press from the current size. For example, with
                // Width 100 and MenuAreaWidth 20, it covers x from 80 to 99 over the full height.
                stripMenuRect = new Rectangle(Width - MenuAreaWidth, 0, MenuAreaWidth, Height);
            }
            else if (ArrowAlignement == ArrowPosition.Left)
            {
                stripMenuRect = new Rectangle(0, 0, MenuAreaWidth, Height);
            }
            else if (ArrowAlignement == ArrowPosition.Bottom)
            {
                stripMenuRect = new Rectangle(0, Height - MenuAreaWidth, Width, MenuAreaWidth);
            }
            else
            {
                // This branch covers Top: a full-width band along the top edge.
                stripMenuRect = new Rectangle(0, 0, Width, MenuAreaWidth);
            }

            // Presses with no menu attached, or with a button other than the left one, are not
            // passed to base.OnMouseDown.
            if (menuStrip != null && mevent.Button == MouseButtons.Left)
            {
                // With ExecuteSelectedChildMethod false, the whole button acts as the menu area.
                if (stripMenuRect.Contains(mevent.Location) || !ExecuteSelectedChildMethod)
                {
                    if (menuStrip.Visible)
                    {
                        menuStrip.Close();
                    }
                    else
                    {
                        // Opens the menu just below the button, aligned with its left edge.
                        menuStrip.Show(this, 0, Height);
                    }
                    // Records whether the last handled left press toggled the menu (true) or ran
                    // the default action (false).
                    clikedOnMenuItem = true;
                }
                else
                {
                    clikedOnMenuItem = false;
                    // If nothing has been selected yet, the first item becomes current. That
                    // item's click is then raised only when both execution flags are true.
                    if (currentMenuItem == null && ForceFirstItem)
                        SelectItem(0);
                    if (currentMenuItem != null && ExecuteSelectedChildMethod && PerformCurrentMenuItemClick)
                        currentMenuItem.PerformClick();
                    base.OnMouseDown(mevent);
                }
            }

        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (menuStrip != null && MenuAreaWidth > 0)
            {
                // The arrow is a downward triangle arrowSize wide and ceil(arrowSize/2) tall. For
                // example, with MenuAreaWidth 20, width 100, height 24 and Right, arrowSize is 10,
                // x is 100-10-5-1=84, y is 12-2=10, and the points are (84,10), (94,10) and
                // (89,15).
                int arrowSize = MenuAreaWidth / 2;
                int x, y;
                if (ArrowAlignement == ArrowPosition.Right)
                {
                    x = ClientRectangle.Width - arrowSize - arrowSize / 2 - 1;
                    y = (int)Math.Floor(ClientRectangle.Height / 2.0) - 2;
                }
                else if (ArrowAlignement == ArrowPosition.Left)
                {
                    x = arrowSize - arrowSize / 2 - 1;
                    y = (int)Math.Floor(ClientRectangle.Height / 2.0) - 2;
                }
                else if (ArrowAlignement == ArrowPosition.Bottom)
                {
                    x = (int)Math.Floor(ClientRectangle.Width / 2.0) - 2;
                    y = Height - arrowSize - 1;
                }
                else
                {
                    x = (int)Math.Floor(ClientRectangle.Width / 2.0) - 2;
                    y = arrowSize + 2;
                }
                // Disabled buttons draw the arrow and separator in the shadow colour.
                Brush brush = Enabled == true ? SystemBrushes.ControlText : SystemBrushes.ButtonShadow;
                Point[] points =
                    {
                new Point(x,y),
                new Point(x+arrowSize,y),
                new Point(x+arrowSize/2, y+ (int)Math.Ceiling(arrowSize/2.0))
            };
                pevent.Graphics.FillPolygon(brush, points);

                if (DrawSeparator)
                {
                    // The separator is a vertical line at Width minus MenuAreaWidth, from y=2 to
                    // Height-3. This position does not depend on ArrowAlignement.
                    int lineX1 = ClientRectangle.Width - MenuAreaWidth;
                    int lineY1 = 2;
                    int lineX2 = ClientRectangle.Height - 3;
                    using (Pen p = new Pen(brush) { DashStyle = DashStyle.Solid })
                    {
                        pevent.Graphics.DrawLine(p, lineX1, lineY1, lineX1, lineX2);
                    }
                }
            }
        }

        private Image FixedSizeImage(Image source, int width, int height)
        {
            // The image is stretched to exactly width by height without keeping its aspect ratio,
            // so a 32x32 icon becomes 22x20 by default. A size with a zero dimension returns the
            // source unchanged.
            if (source != null && width > 0 && height > 0)
            {
                Image tmp = new Bitmap(width, height);
                using (Graphics gSource = Graphics.FromImage(tmp))
                {
                    gSource.DrawImage(source, 0, 0, width, height);
                }
                return tmp;
            }
            return source;
        }
        private void ClearLinkMenuEvent()
        {
            // Handlers are removed only if ManageCurrentSelection is true at this moment, and the
            // current item is cleared along with them.
            if (menuStrip != null && ManageCurrentSelection)
            {
                currentMenuItem = null;
                // A newly created delegate still unsubscribes the earlier one, because delegate
                // equality compares target and method.
                menuStrip.ItemClicked -= new ToolStripItemClickedEventHandler(MenuStrip_ItemClicked);
                AssociateDropDownMenu(menuStrip.Items, false);
            }
        }
        private void LinkMenuEvent()
        {
            if (menuStrip != null && ManageCurrentSelection)
            {
                menuStrip.ItemClicked += new ToolStripItemClickedEventHandler(MenuStrip_ItemClicked);
                AssociateDropDownMenu(menuStrip.Items, true);
                // Makes the first top-level item current. An empty menu leaves the current item
                // null.
                SelectItem(0);
            }
        }

        private void AssociateDropDownMenu(ToolStripItemCollection items, bool associate)
        {

            // Walks the tree recursively. Every menu item with sub-items gets a
            // DropDownItemClicked handler, so clicks at any depth reach MenuStrip_ItemClicked.
            // Top-level clicks arrive through the strip's own ItemClicked event.
            foreach (var item in items)
            {
                if (item is ToolStripMenuItem)
                {
                    var mitem = item as ToolStripMenuItem;
                    if (mitem.HasDropDownItems)
                    {
                        if (associate)
                        {
                            mitem.DropDownItemClicked += new ToolStripItemClickedEventHandler(MenuStrip_ItemClicked);
                        }
                        else
                        {
                            mitem.DropDownItemClicked -= new ToolStripItemClickedEventHandler(MenuStrip_ItemClicked);
                        }
                        AssociateDropDownMenu(mitem.DropDownItems, associate);
                    }
                }
            }
        }
        /// <summary>
        /// Every click routed here makes the clicked item current and copies its image onto the
        /// button.
        /// </summary>
        private void MenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SelectItem(e.ClickedItem);
        }

        /// <summary>
        /// Holds the unscaled source last given to Image.
        /// </summary>
        private Image image;
        /// <summary>
        /// Set a Rectangle to show the menu strip when it is clicked
        /// </summary>
        public Rectangle stripMenuRect;
        /// <summary>
        /// The attached menu, or null. Painting the arrow and all mouse handling depend on it being
        /// set.
        /// </summary>
        private ContextMenuStrip menuStrip;
        /// <summary>
        /// Stays null until SelectItem, the CurrentMenuItem setter or a forced first-item selection
        /// assigns it.
        /// </summary>
        private ToolStripItem currentMenuItem;
        /// <summary>
        /// True if the button is clicked on the menu area
        /// </summary>
        public bool clikedOnMenuItem;

        /// <summary>
        /// To get the current item if ManageCurrentSelection is activate
        /// </summary>
        public ToolStripItem CurrentMenuItem
        {
            // Assigning through this setter bypasses SelectItem, so the button image is not
            // updated.
            get { return currentMenuItem; }
            set { currentMenuItem = value; }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent, and the container disposes
            // its components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Arrow position enum
        /// </summary>
        public enum ArrowPosition
        {
            /// <summary>
            /// Right value 
            /// </summary>
            Right,
            /// <summary>
            /// Bottom value 
            /// </summary>
            Bottom,
            /// <summary>
            /// Left value 
            /// </summary>
            Left,
            /// <summary>
            /// Top value 
            /// </summary>
            Top
        }
    }
}
