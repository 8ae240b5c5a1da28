/*
 * A TabControl in which each tab stores a PermanentDataInfo in its Tag, keyed by category, type
 * and id, so the Add methods reuse a matching tab instead of adding a second one. The control
 * draws its own tab strip. Tabs whose MustBeSaved is set get a leading asterisk and bold italic
 * text, and an optional close image is drawn on each tab. The mouse handlers share three pieces of
 * state: the hovered close index, the pressed close index and the drag start point. A press and
 * release on the same close image raises OnCloseTabItem. A press elsewhere followed by a move
 * beyond the drag size starts a drag, and on drop the dragged tab swaps places with the tab under
 * the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace MelneRen
{
    public class PermanentDataTabControl : TabControl
    {
        private Image _ccsCloseButtonImage;
        private Color _ccsCloseButtonBackColor;
        private Color _ccsCloseButtonBackColorDown;
        private Image _ccsCloseButtonImageHover;
        private Color _ccsTabControlBackColor;
        private Color _ccsTabPageBackColor;
        private Color _ccsTabItemBackColor;
        private Color _ccsSelectedTabItemBackColor;
        private Color _ccsTabItemForeColor;
        private Color _ccsSelectedTabItemForeCore;
        private Color _ccsTabItemBorderColor;
        private Color _ccsSelectedTabItemBorderColor;
        private ButtonBorderStyle _ccsTabItemBorderStyle;
        private ButtonBorderStyle _ccsSelectedTabItemBorderStyle;
        /// <summary>
        /// Cleared only around the selection change made in OnQueryContinueDrag. While it is false,
        /// the base Selecting, Selected, Deselecting and Deselected handling and their events are
        /// skipped.
        /// </summary>
        private bool eventsEnabled = true;
        /// <summary>
        /// Size used for both the tab icon and the close image, in painting and in close-button hit
        /// testing, so the drawn rectangle and the hit-tested rectangle agree.
        /// </summary>
        protected Size _imageSize = new Size(16, 16);
        /// <summary>
        /// Index of the tab whose close image is under the cursor, or -1. OnMouseMove updates it
        /// and OnMouseLeave resets it.
        /// </summary>
        private int _mouseHoverCloseButton = -1;
        /// <summary>
        /// Index of the close image that was pressed. On release a close is raised only if this
        /// still equals the hover index, and it is reset to -1 after every release.
        /// </summary>
        private int _tabItemToClose = -1;
        /// <summary>
        /// TCM_FIRST plus 40 gives TCM_ADJUSTRECT, 0x1328, the message WndProc intercepts.
        /// </summary>
        private const int TCM_FIRST = 0x1300;
        private const int TCM_ADJUSTRECT = (TCM_FIRST + 40);
        /// <summary>
        /// Point.Empty means no drag is pending. The point is set by a press that is not on a close
        /// image.
        /// </summary>
        private Point _dragStartPosition = Point.Empty;

        /// <summary>
        /// Holder for a selected index and an arbitrary object. Each PermanentDataInfo creates its
        /// own instance, which GetCurrentBackupState returns.
        /// </summary>
        public class BackupState
        {
            public Int32 SelectedIndexTab;
            public Object Data;

            public BackupState()
            {
            }
        }

        /// <summary>
        /// Tag payload for every tab created through AddTab. Category, Type and ID together
        /// identify a tab for DoesPermanentDataAlreadyExist. TabName is the text painted in the
        /// header, and MustBeSaved adds the asterisk and the bold italic style.
        /// </summary>
        public class PermanentDataInfo
        {
            public object Tag { get; set; }
            public Int32 Type { get; set; }
            public string ID { get; set; }
            public eCategory Category { get; set; }
            public bool MustBeSaved { get; set; }
            public bool DataSaved { get; set; }
            public string TabName { get; set; }
            public BackupState State { get; set; } = new BackupState();
        }

        public enum eCategory
        {
            None = 0,
            PermanentData = 1,
            PermanentDataType = 2,
            MainGroup = 3,
            eOrders = 4,
        };

        public class CloseEventArgs : EventArgs
        {
            /// <summary>
            /// Index of the tab whose close image was clicked, which need not be the selected tab.
            /// </summary>
            public int SelectedIndex { get; private set; }

            public bool Proceed = true;

            public CloseEventArgs(int selectedIndex)
            {
                SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Does nothing when no tab is selected: SelectedIndex is then -1, which fails the range
        /// check in SetInformation.
        /// </summary>
        public void SetCurrentInformation(string name, int imageIndex)
        {
            SetInformation(SelectedIndex, name, imageIndex);
        }

        /// <summary>
        /// Matches on Type and ID only, ignoring Category, and returns the first match in tab
        /// order.
        /// </summary>
        public PermanentDataInfo GetPermanentDataInfo(string name, Int32 type)
        {
            foreach (TabPage page in TabPages)
            {
                PermanentDataInfo info = page.Tag as PermanentDataInfo;
                if (info != null && info.Type == type && info.ID == name)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetPermanentDataInfo, but returns the matched tab's State, or null when
        /// no tab matches.
        /// </summary>
        public BackupState GetCurrentBackupState(string name, Int32 type)
        {
            PermanentDataInfo info = null;

            foreach (TabPage page in TabPages)
            {
                PermanentDataInfo i = page.Tag as PermanentDataInfo;
                if (i != null && i.Type == type && i.ID == name)
                {
                    info = i;
                    break;
                }
            }

            if (info != null)
                return info.State;

            return null;
        }

        /// <summary>
        /// Expects a selected tab whose Tag holds a PermanentDataInfo.
        /// </summary>
        public BackupState GetCurrentBackupState()
        {
            PermanentDataInfo info = SelectedTab.Tag as PermanentDataInfo;
            return info.State;
        }

        /// <summary>
        /// Invalidates the control so the header repaints with or without the asterisk and bold
        /// italic style. If no tab matches the name and type, nothing changes.
        /// </summary>
        public void SetMustBeSaved(string name, Int32 type, bool mustBeSaved)
        {
            PermanentDataInfo info = null;

            foreach (TabPage page in TabPages)
            {
                PermanentDataInfo i = page.Tag as PermanentDataInfo;
                if (i != null && i.Type == type && i.ID == name)
                {
                    info = i;
                    break;
                }
            }

            if (info != null)
            {
                info.MustBeSaved = mustBeSaved;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Out-of-range indexes, including -1, are ignored.
        /// </summary>
        public void SetInformation(Int32 indexTab, string name, int imageIndex)
        {
            if (indexTab < 0 || indexTab >= TabPages.Count)
                return;

            TabPage page = TabPages[indexTab];
            SetInformation(page, name, imageIndex);
        }

        /// <summary>
        /// Updates both page.Text and TabName, and OnPaint draws TabName. The page's Tag is
        /// expected to hold a PermanentDataInfo.
        /// </summary>
        public void SetInformation(TabPage page, string name, int imageIndex)
        {
            if (page == null)
                return;

            PermanentDataInfo pdi = page.Tag as PermanentDataInfo;

            page.Text = name;
            page.ImageIndex = imageIndex;
            pdi.TabName = name;
        }

        public TabPage AddPermanentData(Int32 type, string name, int imageIndex)
        {
            return AddPermanentData(type, name, imageIndex, true);
        }

        /// <summary>
        /// The id also serves as the initial tab text and TabName. An existing tab with the
        /// PermanentData category and the same type and id is reused and relabelled.
        /// </summary>
        public TabPage AddPermanentData(Int32 type, string id, int imageIndex, bool select)
        {
            PermanentDataInfo pdi = new PermanentDataInfo()
            {
                Type = type,
                ID = id,
                Category = eCategory.PermanentData,
                TabName = id
            };

            return AddTab(pdi, id, imageIndex, select);
        }

        public TabPage AddPermanentDataType(Int32 type, string name, int imageIndex)
        {
            return AddPermanentDataType(type, name, imageIndex, true);
        }

        /// <summary>
        /// ID is null, so a second call with the same type finds the existing tab through its null
        /// ID and only renames it.
        /// </summary>
        public TabPage AddPermanentDataType(Int32 type, string name, int imageIndex, bool select)
        {
            PermanentDataInfo pdi = new PermanentDataInfo()
            {
                Type = type,
                ID = null,
                Category = eCategory.PermanentDataType,
                TabName = name
            };

            return AddTab(pdi, name, imageIndex, select);
        }

        /// <summary>
        /// Stored under the PermanentDataType category, so its key shares lookup space with
        /// AddPermanentDataType tabs. contentType goes into Tag, and the tab is always selected.
        /// </summary>
        public TabPage AddGroup(Int32 type, string id, Int32 contentType, int imageIndex)
        {
            PermanentDataInfo pdi = new PermanentDataInfo()
            {
                Type = type,
                ID = id,
                Category = eCategory.PermanentDataType,
                TabName = id,
                Tag = contentType
            };
            return AddTab(pdi, id, imageIndex, true);
        }

        /// <summary>
        /// Walks the pages counting up to index and returns that page's Type. It returns -1 when
        /// index is outside 0..TabCount-1 or the page has no PermanentDataInfo. With three tabs,
        /// index 2 gives the third tab's Type and index 3 gives -1.
        /// </summary>
        public Int32 GetPermanentDataTypeByTabIndex(Int32 index)
        {
            Int32 i = 0;

            foreach (TabPage page in TabPages)
            {
                if (i == index)
                {
                    PermanentDataInfo pdi = TabPages[index].Tag as PermanentDataInfo;
                    if (pdi != null)
                        return pdi.Type;
                }
                i++;
            }
            return -1;
        }

        [Category("CustomProperties")]
        public event EventHandler<CloseEventArgs> OnCloseTabItem;

        /// <summary>
        /// Same as AddGroup, but under the MainGroup category.
        /// </summary>
        public TabPage AddMainGroup(Int32 type, string id, Int32 contentType, int imageIndex)
        {
            PermanentDataInfo pdi = new PermanentDataInfo()
            {
                Type = type,
                ID = id,
                Category = eCategory.MainGroup,
                TabName = id,
                Tag = contentType
            };
            return AddTab(pdi, id, imageIndex, true);
        }

        /// <summary>
        /// The lookup uses pdi's category, type and ID. When a tab matches, the new pdi is
        /// discarded and only that tab's text and image change. Selection is set only when
        /// requested and only if the tab is not already selected.
        /// </summary>
        private TabPage AddTab(PermanentDataInfo pdi, string name, int imageIndex, bool select)
        {
            TabPage page = DoesPermanentDataAlreadyExist(pdi.Category, pdi.Type, pdi.ID);

            if (page == null)
            {
                page = new TabPage();
                page.Tag = pdi;

                SetInformation(page, name, imageIndex);

                TabPages.Add(page);
            }
            else
            {
                SetInformation(page, name, imageIndex);
            }

            if (select && SelectedTab != page)
            {
                SelectedTab = page;
            }

            return page;
        }

       
        /// <summary>
        /// Non-null only while a drag started in OnMouseMove is running. While it is set,
        /// OnDeselecting does not cancel tab switches.
        /// </summary>
        public TabPage TabPageBeingDragged { get; set; }

        protected int _MouseHoverCloseButton
        {
            set
            {
                _mouseHoverCloseButton = value;
            }
            get
            {
                return _mouseHoverCloseButton;
            }
        }

        /// <summary>
        /// Removes the first tab that matches all three keys, and returns false when none matches.
        /// </summary>
        public bool RemovePermanentDataPage(eCategory category, Int32 dataType, string id)
        {
            TabPage page = DoesPermanentDataAlreadyExist(category, dataType, id);
            if (page != null)
            {
                TabPages.Remove(page);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first tab, in order, whose PermanentDataInfo matches category, type and id
        /// exactly, or null. A null id matches only a null ID.
        /// </summary>
        public TabPage DoesPermanentDataAlreadyExist(eCategory category, Int32 dataType, string id)
        {
            foreach (TabPage page in TabPages)
            {
                PermanentDataInfo pdi = page.Tag as PermanentDataInfo;

                if (pdi != null &&
                    pdi.Category == category &&
                    pdi.Type == dataType &&
                    pdi.ID == id)
                {
                    return page;
                }
            }

            return null;
        }

        /// <summary>
        /// TabPage derives from Panel, so the selected page is returned directly. Returns null when
        /// nothing is selected.
        /// </summary>
        public Panel GetPermanentDataContainer()
        {
            var i = SelectedIndex;
            if (i < 0 || i >= TabPages.Count)
                return null;

            return TabPages[i];
        }

        /// <summary>
        /// Each Ccs property setter below invalidates the control, so the owner-drawn strip
        /// repaints with the new value.
        /// </summary>
        [Category("CustomProperties")]
        public Image CcsCloseButtonImage
        {
            get
            {
                return _ccsCloseButtonImage;
            }
            set
            {
                _ccsCloseButtonImage = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsCloseButtonBackColor
        {
            get
            {
                return _ccsCloseButtonBackColor;
            }
            set
            {
                _ccsCloseButtonBackColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsCloseButtonBackColorDown
        {
            get
            {
                return _ccsCloseButtonBackColorDown;
            }
            set
            {
                _ccsCloseButtonBackColorDown = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Image CcsCloseButtonImageHover
        {
            get
            {
                return _ccsCloseButtonImageHover;
            }
            set
            {
                _ccsCloseButtonImageHover = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsTabControlBackColor
        {
            get
            {
                return _ccsTabControlBackColor;
            }
            set
            {
                _ccsTabControlBackColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsTabPageBackColor
        {
            get
            {
                return _ccsTabPageBackColor;
            }
            set
            {
                _ccsTabPageBackColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsTabItemBackColor
        {
            get
            {
                return _ccsTabItemBackColor;
            }
            set
            {
                _ccsTabItemBackColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsSelectedTabItemBackColor
        {
            get
            {
                return _ccsSelectedTabItemBackColor;
            }
            set
            {
                _ccsSelectedTabItemBackColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsTabItemForeColor
        {
            get
            {
                return _ccsTabItemForeColor;
            }
            set
            {
                _ccsTabItemForeColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Text color of the selected tab header. Other tabs use CcsTabItemForeColor.
        /// </summary>
        [Category("CustomProperties")]
        public Color CcsSelectedTabItemForeCore
        {
            get
            {
                return _ccsSelectedTabItemForeCore;
            }
            set
            {
                _ccsSelectedTabItemForeCore = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsTabItemBorderColor
        {
            get
            {
                return _ccsTabItemBorderColor;
            }
            set
            {
                _ccsTabItemBorderColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public Color CcsSelectedTabItemBorderColor
        {
            get
            {
                return _ccsSelectedTabItemBorderColor;
            }
            set
            {
                _ccsSelectedTabItemBorderColor = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public ButtonBorderStyle CcsTabItemBorderStyle
        {
            get
            {
                return _ccsTabItemBorderStyle;
            }
            set
            {
                _ccsTabItemBorderStyle = value;
                this.Invalidate();
            }
        }
        [Category("CustomProperties")]
        public ButtonBorderStyle CcsSelectedTabItemBorderStyle
        {
            get
            {
                return _ccsSelectedTabItemBorderStyle;
            }
            set
            {
                _ccsSelectedTabItemBorderStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets owner drawing with fixed 120x24 tab items and 22 pixels of horizontal Padding.
        /// UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, and the
        /// double-buffering flags reduce flicker.
        /// </summary>
        public PermanentDataTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            this.DoubleBuffered = true;
            this.ItemSize = new Size(120, 24);
            Padding = new Point(22, 0);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// The whole strip is drawn into an offscreen bitmap as wide as the control and one
        /// ItemSize high, then copied to the top of the control. TextPositionY centers a 16-pixel
        /// image vertically in the tab: with height 24 it is (24 - 16) / 2 = 4.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            int TextPositionY = (this.ItemSize.Height - _imageSize.Height) / 2;
            Image img;
            RectangleF r; 

            //creare una immagine grande quanto il controllo 
            using (Bitmap bitmap = new Bitmap(this.Width, this.ItemSize.Height))
            {
                //creare un oggetto Grahics dall'immagine
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    //Cancellare tutto l'elemento, perche bisogna ri-disegnare il tab in base allo stato
                    g.Clear(Color.Gainsboro);

                    //Creare un Rectangle  che rappresenta l'area in cui bisogna disegnare
                    RectangleF tabTextArea = new RectangleF(0.0F, 0.0F, this.Width, this.ItemSize.Height);

                    //Backcolor principale
                    g.FillRectangle(new SolidBrush(this.CcsTabControlBackColor), tabTextArea);

                    //Itera il loop per tutte le pagine
                    for (int i = 0; i <= TabCount - 1; i++)
                    {
                        //Prendere un oggetto del tab
                        TabPage tabPage = TabPages[i];

                        //Prendere il tab Rectangle rect
                        Rectangle tabRect = this.GetTabRect(i);
                        // The selected tab gets a 1-pixel border on three sides and none at the
                        // bottom, so it looks joined to the page area.
                        if (i == SelectedIndex)
                        {
                            g.FillRectangle(new SolidBrush(this.CcsSelectedTabItemBackColor), tabRect);

                            ControlPaint.DrawBorder(g, tabRect, CcsSelectedTabItemBorderColor, 1, CcsSelectedTabItemBorderStyle,       //left
                                                                                           CcsSelectedTabItemBorderColor, 1, CcsSelectedTabItemBorderStyle,       //top
                                                                                           CcsSelectedTabItemBorderColor, 1, CcsSelectedTabItemBorderStyle,       //right
                                                                                           CcsSelectedTabItemBorderColor, 0, CcsSelectedTabItemBorderStyle);      //bottom

                        }
                        else
                        {
                            //sfondo della tab
                            g.FillRectangle(new SolidBrush(CcsTabItemBackColor), tabRect);

                            // An unselected tab omits its left edge when it directly follows the
                            // selected tab, because the selected tab's right edge already draws
                            // that line. It draws a right edge only when it is the last tab,
                            // because otherwise the next tab's left edge covers it. The 2-pixel
                            // bottom line separates it from the page. For tabs 0..3 with tab 1
                            // selected, tab 2 has no left edge and only tab 3 draws a right edge.
                            ControlPaint.DrawBorder(g, tabRect, CcsTabItemBorderColor, i == SelectedIndex + 1 ? 0 : 1, CcsTabItemBorderStyle,        //left
                                                                                           CcsTabItemBorderColor, 1, CcsTabItemBorderStyle,        //top
                                                                                           CcsTabItemBorderColor, i == TabCount - 1 ? 1 : 0, CcsTabItemBorderStyle,        //right
                                                                                           CcsTabItemBorderColor, 2, CcsTabItemBorderStyle);       //bottom
                        }


                        //TabPage image
                        {
                            // The icon is drawn only when an ImageList is set and the page has an
                            // image index, 3 pixels in from the tab's left edge.
                            if (ImageList != null && tabPage.ImageIndex >= 0)
                            {
                                img = ImageList.Images[tabPage.ImageIndex];
                                g.DrawImage(img, tabRect.X + 3, tabRect.Y + TextPositionY, this._imageSize.Width, this._imageSize.Height);
                            }
                        }

                        //Tabpage text 

                        //Use a stringformat class for easier text alignment
                        StringFormat stringFormat = new StringFormat();
                        //String float text color
                        SolidBrush textColor = new SolidBrush(i == SelectedIndex ? this.CcsSelectedTabItemForeCore : this.CcsTabItemForeColor);
                        // Tabs with a PermanentDataInfo paint TabName instead of page.Text. A
                        // pending save shows as an asterisk before the name, in bold italic.
                        PermanentDataInfo info = TabPages[i].Tag as PermanentDataInfo;
                        string tabHeaderText = tabPage.Text;
                        FontStyle fontStyle = this.Font.Style;
                        if (info != null)
                        {
                            tabHeaderText = info.MustBeSaved ? "*" + info.TabName : info.TabName;
                            if (info.MustBeSaved)
                            {
                                fontStyle |= FontStyle.Bold | FontStyle.Italic;
                            }
                        }

                        // Built from the control's font with the style chosen above, plain or bold
                        // italic.
                        Font boldFont = new Font(this.Font, fontStyle);
                        //Vertical align the text to the center of the tab
                        stringFormat.LineAlignment = StringAlignment.Center;
                        //Horizontal align the text to the center of the tab
                        stringFormat.Alignment = StringAlignment.Center;
                        //Disgnea il text della tab
                        g.DrawString(tabHeaderText, boldFont, textColor, tabRect, stringFormat);

                        // The close image sits 3 pixels in from the tab's right edge, at the same
                        // height as the icon, and GetTabIndexHoverCloseButton hit-tests this same
                        // rectangle. For a tab at X 0 with width 120, it spans X 101 to 117.
                        if (CcsCloseButtonImage != null)
                        {
                            //La posizione del image in base alla larghezza del tab
                            r = new RectangleF(tabRect.X + tabRect.Width - (this._imageSize.Width + 3), tabRect.Y + TextPositionY, this._imageSize.Width, this._imageSize.Height);
                            g.DrawImage(CcsCloseButtonImage, r);
                        }

                        // The page background and a 2-pixel top padding are set again on every
                        // page at each paint, so pages added later also get them.
                        TabPages[i].BackColor = this.CcsTabPageBackColor;
                        TabPages[i].Padding = new Padding(0, 2, 0, 0);
                    }
                    // Copies only the tab-strip bitmap onto the control, at its top.
                    pe.Graphics.DrawImage(bitmap, 0, 0);
                    
                }
            }
            base.OnPaint(pe);
        }

        /// <summary>
        /// A click on a close image must not switch tabs, so deselection is cancelled while the
        /// cursor is on any tab's close image. It is allowed while a tab is being dragged.
        /// </summary>
        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            int tabIndex = CcsCloseButtonImage != null ? GetTabIndexHoverCloseButton() : -1;

            // Ctrl+Tab switching must work even while the cursor rests on a close button: a switch
            // with Ctrl held comes from the keyboard (the live key state of WinForms; the WPF input
            // API is not there under Mono).
            bool tappare = (Control.ModifierKeys & Keys.Control) == Keys.Control;

            if (!tappare && tabIndex != -1 && TabPageBeingDragged == null)
            {
                e.Cancel = true;
                return;
            }

            // While a drag reorder has events disabled, the base handler and its Deselecting event
            // are skipped.
            if (eventsEnabled)
            {
                base.OnDeselecting(e);
            }
        }

        /// <summary>
        /// A press on a close image remembers its index for OnMouseUp. Any other press records the
        /// start point that a drag is measured from.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            if (this._mouseHoverCloseButton != -1)
            {
                this._tabItemToClose = this._mouseHoverCloseButton;
            }
            else
            {
                _dragStartPosition = new Point(e.X, e.Y);
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Every release clears the start point, ending a pending drag. The close event fires only
        /// when the release is on the same close image that was pressed, so moving off the image
        /// before release cancels the close.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            _dragStartPosition = Point.Empty;

            if (_mouseHoverCloseButton != -1)
            {
                if (_tabItemToClose == _mouseHoverCloseButton)
                {
                    CloseEventArgs args = new CloseEventArgs(_mouseHoverCloseButton);

                    // Raised with the clicked tab's index. The tab is not removed here.
                    OnCloseTabItem?.Invoke(this, args);
                }
            }
            this._tabItemToClose = -1;

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control clears the hover index, so a later press is not taken as a press
            // on a close image.
            _MouseHoverCloseButton = -1;
            base.OnMouseLeave(e);
        }
        
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
           
            // A drag needs a recorded start point and the left button held down.
            if (_dragStartPosition != Point.Empty && e.Button == MouseButtons.Left)
            {
                if (TabPageBeingDragged == null)
                {
                    // If the mouse moves outside the rectangle, start the drag.
                    Rectangle dragRect = new Rectangle(this._dragStartPosition, Size.Empty);
                    dragRect.Inflate(SystemInformation.DragSize);
                    TabPage pageToDrag = HoverTab();
                    if (pageToDrag != null)
                    {
                        if (!dragRect.Contains(e.X, e.Y))
                        {
                            TabPageBeingDragged = pageToDrag;
                            // DoDragDrop blocks until the drop or cancel completes, so the resets
                            // after it run once the drag is over.
                            this.DoDragDrop(pageToDrag, DragDropEffects.All);
                            _dragStartPosition = Point.Empty;
                            TabPageBeingDragged = null;
                        }
                    }
                }
            }
            
            // Hover is tracked only when a close image is set. Otherwise the index stays -1 and
            // close clicks are never recognised.
            int hover = -1;
            if (this.CcsCloseButtonImage != null)
            {
                hover = GetTabIndexHoverCloseButton();
            }
            if (hover != _mouseHoverCloseButton)
            {
                _MouseHoverCloseButton = hover;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// This override and the two after it skip base handling, and therefore their events, while
        /// eventsEnabled is false.
        /// </summary>
        protected override void OnSelected(TabControlEventArgs e)
        {
            if (eventsEnabled)
            {
                base.OnSelected(e);
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (eventsEnabled)
            {
                base.OnSelecting(e);
            }
        }

        protected override void OnDeselected(TabControlEventArgs e)
        {
            if (eventsEnabled)
            {
                base.OnDeselected(e);
            }
        }

        /// <summary>
        /// On a drop over another tab, the dragged tab and the tab under the cursor swap positions
        /// and the other tabs keep theirs: dragging tab 0 onto tab 2 of four gives the order 2, 1,
        /// 0, 3. A drop on the dragged tab itself or outside the strip leaves the order unchanged,
        /// but the drag state is reset either way.
        /// </summary>
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            // If drop, then highlight the tab.
            if (qcdevent.Action == DragAction.Drop)
            {
                TabPage hoverTab = HoverTab();
                if (hoverTab != null)
                {
                    if (hoverTab != TabPageBeingDragged)
                    {
                        int oldIndex = TabPages.IndexOf(TabPageBeingDragged);
                        int newIndex = TabPages.IndexOf(hoverTab);
                        TabPages[oldIndex] = hoverTab;
                        TabPages[newIndex] = TabPageBeingDragged;
                        // Selecting the moved tab with events disabled keeps the reorder from
                        // raising selection events, and Refresh repaints immediately.
                        eventsEnabled = false;
                        SelectedTab = TabPageBeingDragged;
                        eventsEnabled = true;
                        this.Refresh();
                    }
                }
                _dragStartPosition = Point.Empty;
                TabPageBeingDragged = null;
            }

            base.OnQueryContinueDrag(qcdevent);
        }
        /// <summary>
        /// Only TabPage data is accepted, shown as a move. Anything else is refused.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TabPage)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            base.OnDragEnter(e);
        }
        /// <summary>
        /// Converts the cursor to client coordinates and returns the first tab whose header
        /// rectangle contains it, or null when the cursor is off the tab strip.
        /// </summary>
        public TabPage HoverTab()
        {
            // Try to highlight the Tab using the current mouse position.
            Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);
            for (int i = 0; i <= TabCount - 1; i++)
            {
                if (this.GetTabRect(i).Contains(pt))
                {
                    return TabPages[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Hit-tests the cursor against each tab's close-image rectangle, the same one OnPaint
        /// draws, and returns that tab's index or -1. The loop stops at the first tab that starts
        /// to the right of the cursor, relying on tab rectangles running left to right in index
        /// order.
        /// </summary>
        private int GetTabIndexHoverCloseButton()
        {
            Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);
            for (int i = 0; i < TabPages.Count; i++)
            {
                RectangleF r = GetTabRect(i);
                if (pt.X < r.X)
                {
                    break;
                }
                int TextPositionY = (ItemSize.Height - _imageSize.Height) / 2;

                RectangleF img = new RectangleF(r.X + r.Width - (_imageSize.Width + 3), r.Y + TextPositionY, _imageSize.Width, _imageSize.Height);

                if (img.Contains(pt))
                {
                    return i;
                }

            }
            return -1;
        }

        /// <summary>
        /// For TCM_ADJUSTRECT, the rectangle in LParam is enlarged by 3 pixels on each side before
        /// the native control handles the message. It is written back in place with StructureToPtr,
        /// which changes the area the native control computes from it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == TCM_ADJUSTRECT)
            {
                RECT rc = (RECT)m.GetLParam(typeof(RECT));
                //Left
                rc.Left = rc.Left - 3;
                //Right
                rc.Right = rc.Right + 3;
                //Top
                rc.Top = rc.Top - 3;
                //Bottom
                rc.Bottom = rc.Bottom + 3;
                Marshal.StructureToPtr(rc, m.LParam, true);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Field order and 32-bit sizes match the Win32 RECT, and the sequential layout of a C#
        /// struct keeps that order when marshaling.
        /// </summary>
        private struct RECT
        {
            public Int32 Left;
            public Int32 Top;
            public Int32 Right;
            public Int32 Bottom;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PermanentDataTabControl
            // 
            this.ResumeLayout(false);

        }
    }
}
