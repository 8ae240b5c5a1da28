/*
 * Owner-drawn tab control that paints its tabs with configurable colors, per-tab close buttons and
 * dirty markers, and lets the user reorder tabs by dragging. Mouse moves track which tab's close
 * button is under the cursor. A press over that button arms a close, and the release raises
 * OnCloseTabItem only if it happens over the same button. OnDeselecting blocks the selection
 * change that a click on a close button would cause, and records the old index so
 * OnSelectedIndexChanged can report both indexes through OnTabSwitch. A drag starts in
 * OnMouseMove, and the two pages are swapped in OnQueryContinueDrag when the drop happens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Presentation.Winforms.ReportGenerator
{
    public class TabControlCustom : System.Windows.Forms.TabControl
    {
        #region Structures

        /// <summary>
        /// Four ints in Win32 RECT order (left, top, right, bottom), so it can be read from and
        /// written back to a message LParam in WndProc.
        /// </summary>
        private struct RECT
        {
            public int Left;
            public int Top;

            public int Right;
            public int Bottom;
        }

        #endregion

        #region Desiger Properties
        /// <summary>
        /// Each designer property setter calls Invalidate, so a new value shows on the next paint.
        /// </summary>
        [Category("CustomProperties")]
        public Image CcsCloseButtonImage
        {
            get => _ccsCloseButtonImage;
            set
            {
                _ccsCloseButtonImage = value;
                Invalidate();
            }
        }


        [Category("CustomProperties")]
        public Color CcsCloseButtonBackColor
        {
            get => _ccsCloseButtonBackColor;
            set
            {
                _ccsCloseButtonBackColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsCloseButtonBackColorDown
        {
            get => _ccsCloseButtonBackColorDown;
            set
            {
                _ccsCloseButtonBackColorDown = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Image CcsCloseButtonImageHover 
        {
            get => _ccsCloseButtonImageHover;
            set
            {
                _ccsCloseButtonImageHover = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsTabControlBackColor
        {
            get => _ccsTabControlBackColor;
            set 
            {
                _ccsTabControlBackColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsTabPageBackColor
        {
            get => _ccsTabPageBackColor;
            set
            {
                _ccsTabPageBackColor = value;
                Invalidate();
            }
        }
        
        [Category("CustomProperties")]
        public Color CcsTabItemBackColor
        {
            get => _ccsTabItemBackColor;
            set
            {
                _ccsTabItemBackColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsSelectedTabItemBackColor
        {
            get => _ccsSelectedTabItemBackColor;
            set 
            {
                _ccsSelectedTabItemBackColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsTabItemForeColor
        {
            get => _ccsTabItemForeColor;
            set
            {
                _ccsTabItemForeColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsSelectedTabItemForeCore
        {
            get => _ccsSelectedTabItemForeCore;
            set
            {
                _ccsSelectedTabItemForeCore = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsTabItemBorderColor
        {
            get => _ccsTabItemBorderColor;
            set
            {
                _ccsTabItemBorderColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public Color CcsSelectedTabItemBorderColor
        {
            get => _ccsSelectedTabItemBorderColor;
            set
            {
                _ccsSelectedTabItemBorderColor = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public ButtonBorderStyle CcsTabItemBorderStyle
        {
            get => _ccsTabItemBorderStyle;
            set
            {
                _ccsTabItemBorderStyle = value;
                Invalidate();
            }
        }

        [Category("CustomProperties")]
        public ButtonBorderStyle CcsSelectedTabItemBorderStyle
        {
            get => _ccsSelectedTabItemBorderStyle;
            set
            {
                _ccsSelectedTabItemBorderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gates every drag step: arming in OnMouseDown, starting in OnMouseMove, swapping on drop
        /// and the effect set in OnDragEnter.
        /// </summary>
        public bool EnableDragDrop { get; set; }

        #endregion

        #region Events

        [Category("CustomProperties")]
        public event EventHandler<CloseEventArgs> OnCloseTabItem;
        [Category("CustomProperties")]
        public event EventHandler<TabSwitchEventArgs> OnTabSwitch;

        #endregion

        #region Properties

        /// <summary>
        /// Non-null only while DoDragDrop runs; while it is set, OnDeselecting does not cancel for
        /// a hovered close button, and OnMouseMove does not start a second drag.
        /// </summary>
        public TabPage TabPageBeingDragged { get; set; }

        /// <summary>
        /// Index of the tab whose close button is under the cursor, or -1 if there is none; the
        /// setter repaints so the hover highlight follows the mouse.
        /// </summary>
        protected int _MouseHoverCloseButton 
        { 
            get { return _mouseHoverCloseButton; }
            set 
            {
                _mouseHoverCloseButton = value;
                Invalidate();
            }
        }

        protected bool _MouseDownHoverCloseButton
        {
            get { return _mouseDownHoverCloseButton; }
            set 
            {
                _mouseDownHoverCloseButton = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Index selected before the latest change, captured in OnDeselecting; it stays -1 until
        /// the first deselect.
        /// </summary>
        public int LastSelectedIndex { get; set; } = -1;

        #endregion

        #region Fields

        /// <summary>
        /// Used for both the tab icon and the close button, so OnPaint and
        /// GetTabIndexHoverCloseButton compute the same close-button rectangle from it.
        /// </summary>
        protected Size _imageSize = new Size(16, 16);
        private int _mouseHoverCloseButton = -1;
        /// <summary>
        /// Set on mouse down over a close button and reset to -1 on every mouse up, so a close
        /// needs the press and the release on the same tab.
        /// </summary>
        private int _tabItemToClose = -1;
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
        private bool _mouseDownHoverCloseButton;
        /// <summary>
        /// Point.Empty means no drag is armed, so a press at client point (0,0) does not arm one
        /// either.
        /// </summary>
        private Point _dragStartPosition = Point.Empty;
        private IContainer components;

        #endregion

        public TabControlCustom()
        {
            // Owner draw together with the UserPaint style hands all tab painting to OnPaint.
            DrawMode = TabDrawMode.OwnerDrawFixed;
            DoubleBuffered = true;
            ItemSize = new Size(120, 24);
            Padding = new Point(22, 0);
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Vertical offset that centers a 16-pixel image in the tab strip; with the default
            // 24-pixel item height it is (24 - 16) / 2 = 4.
            var Imagey = (ItemSize.Height - _imageSize.Height) / 2;

            // Everything is drawn into an offscreen bitmap, which is then copied to the screen in
            // one DrawImage call.
            using (var bitmap = new Bitmap(Width, Height))
            using (var graphics = Graphics.FromImage(bitmap))
            {

                graphics.Clear(Color.Gainsboro);
                var tabArea = new RectangleF(0, 0, Width, Height);
                graphics.FillRectangle(new SolidBrush(CcsTabControlBackColor), tabArea);

                for (int _i = 0; _i <= TabCount - 1; _i++)
                {
                    var _tabPage = TabPages[_i];
                    Rectangle tabItemArea = GetTabRect(_i);

                    // Draw Tab Item Background
                    if (_i == SelectedIndex)
                    {
                        graphics.FillRectangle(new SolidBrush(CcsSelectedTabItemBackColor), tabItemArea);
                        // selcted tab item border
                        ControlPaint.DrawBorder(graphics, tabItemArea,
                            CcsSelectedTabItemBorderColor, 1, CcsSelectedTabItemBorderStyle, // left
                            CcsSelectedTabItemBorderColor, 1, CcsSelectedTabItemBorderStyle, // top
                            CcsSelectedTabItemBorderColor, 1, CcsSelectedTabItemBorderStyle, // right
                            CcsSelectedTabItemBorderColor, 0, CcsSelectedTabItemBorderStyle);// bottom
                    }
                    else
                    {
                        // The selected tab draws all three of its own edges. An unselected tab
                        // skips its left edge when it sits just right of the selected tab, and
                        // draws a right edge only if it is the last tab. For example, with three
                        // tabs and tab 0 selected, tab 1 has no left or right edge, and tab 2 has
                        // both.
                        graphics.FillRectangle(new SolidBrush(CcsTabItemBackColor), tabItemArea);
                        //unslected tab item border
                        ControlPaint.DrawBorder(graphics, tabItemArea,
                            CcsTabItemBorderColor, _i != SelectedIndex + 1 ? 1 : 0, CcsTabItemBorderStyle, // left
                            CcsTabItemBorderColor, 1, CcsTabItemBorderStyle, // top
                            CcsTabItemBorderColor, _i == TabCount - 1 ? 1 : 0, CcsTabItemBorderStyle, // right
                            CcsTabItemBorderColor, 0, CcsTabItemBorderStyle);// bottom
                    }

                    if(ImageList != null)
                    { 
                        // An icon is drawn only for pages with a non-negative ImageIndex, 3 pixels
                        // in from the tab's left edge.
                        if (_tabPage.ImageIndex >= 0)
                        {
                            var _tabImage = ImageList.Images[_tabPage.ImageIndex];
                            graphics.DrawImage(_tabImage, tabItemArea.X + 3, tabItemArea.Y + Imagey, _imageSize.Width, _imageSize.Height);
                        }
                    }

                    var stringFormat = new StringFormat();
                    var br = new SolidBrush(_i == SelectedIndex ? CcsSelectedTabItemForeCore : CcsTabItemForeColor);
                    var text = _tabPage.Text;
                    FontStyle fs = this.Font.Style;
                    Font actualFont = new Font(this.Font, fs);
                    // A dirty TabPageCustom is shown with a leading "*" and in bold.
                    if (_tabPage is TabPageCustom && (_tabPage as TabPageCustom).IsDirty)
                    {
                        text = string.Format("*{0}", text);
                        actualFont = new Font(this.Font, FontStyle.Bold);
                    }

                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Center;
                    graphics.DrawString(text, actualFont, br, tabItemArea, stringFormat);

                    if (CcsCloseButtonImage != null)
                    {
                        var customTabPage = _tabPage as TabPageCustom;
                        // Plain TabPage instances always get a close button; a TabPageCustom gets
                        // one only when EnableCloseButton is true.
                        if(customTabPage == null || customTabPage.EnableCloseButton == true)
                        {
                            // The button's right edge sits 3 pixels inside the tab's right edge;
                            // for a tab at X 0, width 120 and Y 0, the rectangle is (101, 4, 16,
                            // 16).
                            var closeButtonArea = new RectangleF(tabItemArea.X + tabItemArea.Width - (_imageSize.Width + 3), tabItemArea.Y + Imagey, _imageSize.Width, _imageSize.Height);

                            // The hovered button gets the pressed or normal back color, and the
                            // hover image when one is set.
                            if (_mouseHoverCloseButton == _i)
                            {
                                var closeButtonBackColorBrush = new SolidBrush(_mouseDownHoverCloseButton ? CcsCloseButtonBackColorDown : CcsCloseButtonBackColor);
                                graphics.FillRectangle(closeButtonBackColorBrush, closeButtonArea);
                                graphics.DrawImage(CcsCloseButtonImageHover == null ? CcsCloseButtonImage : CcsCloseButtonImageHover, closeButtonArea);
                            }
                            else
                                graphics.DrawImage(CcsCloseButtonImage, closeButtonArea);
                        }
                    }

                    // Page back color and padding are reapplied to every page on each paint.
                    TabPages[_i].BackColor = CcsTabPageBackColor;
                    TabPages[_i].Padding = new Padding { Left = 0, Right = 0, Top = 2, Bottom = 0 };
                }

                pe.Graphics.DrawImage(bitmap, 0, 0);
                
            }

            // The base handler runs after the bitmap has been copied to the screen.
            base.OnPaint(pe);
        }
        
        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            // Without a close image there are no close buttons, so the hover check is skipped and
            // gives -1.
            var _selectedIndex = CcsCloseButtonImage != null ? GetTabIndexHoverCloseButton() : -1;

            // Keyboard comes from WPF input. Ctrl+Tab switching is allowed even while the cursor
            // rests on a close button.
            var isTabKeyDown = (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && Keyboard.IsKeyDown(Key.Tab);
            if (!isTabKeyDown && _selectedIndex != -1 && TabPageBeingDragged == null)
            {
                // Cancelling here keeps a click on a close button from also selecting that tab.
                e.Cancel = true;
                return;
            }

            // Stored before the change so OnSelectedIndexChanged can report the old index as well
            // as the new one.
            LastSelectedIndex = SelectedIndex;

            base.OnDeselecting(e);
        }
        
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // A press over a close button arms the close and shows the pressed color; otherwise,
            // if dragging is enabled, the press point arms a drag.
            if (_mouseHoverCloseButton != -1)
            {
                _tabItemToClose = _mouseHoverCloseButton;
                _MouseDownHoverCloseButton = true;
            }
            else if (EnableDragDrop)
            {
                _dragStartPosition = new Point(e.X, e.Y);
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            _dragStartPosition = Point.Empty;

            // Every release clears the drag arm and the pressed look, whether or not a close
            // follows.
            _MouseDownHoverCloseButton = false;

            // The close fires only when the release lands on the same close button that was
            // pressed.
            if (_mouseHoverCloseButton != -1 && _tabItemToClose == _mouseHoverCloseButton)
            {
                var isSelectedPage = _mouseHoverCloseButton == SelectedIndex;
                var closingTabPage = TabPages[_mouseHoverCloseButton];
                OnCloseTabItem?.Invoke(this, new CloseEventArgs(_mouseHoverCloseButton));

                // If the handler closed the selected page and left nothing selected, selection
                // falls back to the first remaining tab.
                if (SelectedIndex == -1 & isSelectedPage && TabPages.Count > 0)
                    SelectedIndex = 0;

            }

            _tabItemToClose = -1;

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control clears the hover, which also repaints the button in its normal
            // state.
            _MouseHoverCloseButton = -1;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // A drag starts only when armed, with the left button held and none running. It waits
            // until the pointer leaves the rectangle of SystemInformation.DragSize centered on the
            // press point. For example, with a 4x4 drag size and a press at (50,10), it starts
            // once the pointer leaves (48..52, 8..12).
            if (EnableDragDrop && (_dragStartPosition != Point.Empty) && (e.Button == MouseButtons.Left) && TabPageBeingDragged == null)
            {
                var dragArea = new Rectangle(_dragStartPosition, Size.Empty);
                dragArea.Inflate(SystemInformation.DragSize);
                var hoverTab = HoverTab();
                if (hoverTab != null && !dragArea.Contains(e.X, e.Y))
                {
                    TabPageBeingDragged = hoverTab;
                    // DoDragDrop returns only when the drag ends, so the state below is reset
                    // after the drop has been handled.
                    DoDragDrop(hoverTab, DragDropEffects.All);
                    _dragStartPosition = Point.Empty;
                    TabPageBeingDragged = null;
                }
            }

            var mousePosition = new Point(e.X, e.Y);

            int _selectedIndex = -1;

            if (CcsCloseButtonImage != null)
                _selectedIndex = GetTabIndexHoverCloseButton();

            // The setter runs only when the hovered index changes, which avoids a repaint on every
            // mouse move.
            if (_selectedIndex != _mouseHoverCloseButton)
            {
                _MouseHoverCloseButton = _selectedIndex;
            }

            base.OnMouseMove(e);
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            // On drop, the dragged page and the page under the cursor swap positions, and the
            // dragged page becomes selected. For example, dropping page 0 onto page 2 exchanges
            // them and leaves page 1 where it was.
            if (EnableDragDrop && qcdevent.Action == DragAction.Drop)
            {
                var hoverTab = HoverTab();
                if (hoverTab != null && hoverTab != TabPageBeingDragged)
                {
                    var initialTabIndex = TabPages.IndexOf(TabPageBeingDragged);
                    var newTabOrder = TabPages.IndexOf(hoverTab);
                    TabPages[initialTabIndex] = hoverTab;
                    TabPages[newTabOrder] = TabPageBeingDragged;
                    SelectedTab = TabPageBeingDragged;
                    Refresh();
                }
                _dragStartPosition = Point.Empty;
                TabPageBeingDragged = null;
            }
            base.OnQueryContinueDrag(qcdevent);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            if (EnableDragDrop)
            {
                // Only TabPage data is accepted, as a move; any other data gets no effect.
                if (e.Data.GetDataPresent(typeof(TabPage)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            base.OnDragEnter(e);
        }


        /// <summary>
        /// Reports LastSelectedIndex, captured in OnDeselecting, together with the new
        /// SelectedIndex.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            OnTabSwitch?.Invoke(this, new TabSwitchEventArgs(LastSelectedIndex, SelectedIndex));
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Checks the current cursor position, not an event's coordinates, and returns the first
        /// tab whose rectangle contains it, or null.
        /// </summary>
        public TabPage HoverTab()
        {
            for (int i = 0; i <= TabCount - 1; i++)
            {
                Rectangle tabRect = GetTabRect(i);
                if (tabRect.Contains(this.PointToClient(System.Windows.Forms.Cursor.Position)))
                {
                    return TabPages[i];
                }
            }
            return null;

        }

        /// <summary>
        /// Uses the same close-button rectangle as OnPaint. The scan stops at the first eligible
        /// tab whose left edge lies right of the cursor, and pages with the close button disabled
        /// are skipped without stopping it.
        /// </summary>
        private int GetTabIndexHoverCloseButton()
        {
            var mousePosition = this.PointToClient(System.Windows.Forms.Cursor.Position);

            for (var index = 0; index < TabPages.Count; index++)
            {
                var tab = TabPages[index] as TabPageCustom;
                if (tab == null || tab.EnableCloseButton)
                {
                    var tabArea = GetTabRect(index);

                    if (mousePosition.X < tabArea.X)
                        break;

                    var imageY = (ItemSize.Height - _imageSize.Height) / 2;

                    var closeButtonArea = new RectangleF(tabArea.X + tabArea.Width - (_imageSize.Width + 3), tabArea.Y + imageY, _imageSize.Width, _imageSize.Height);

                    if (closeButtonArea.Contains(mousePosition))
                    {
                        return index;
                    }

                }
            }
            return -1;
        }

        /// <summary>
        /// TCM_FIRST + 40 is the tab control's TCM_ADJUSTRECT message.
        /// </summary>
        private const int TCM_ADJUSTRECT = TCM_FIRST + 40;

        private const int TCM_FIRST = 0x1300;

        protected override void WndProc(ref Message m)
        {
            // The RECT in LParam is grown by 3 pixels on every side and written back before the
            // default handler processes the message.
            if (m.Msg == TCM_ADJUSTRECT)
            {
                var rc = (RECT)m.GetLParam(typeof(RECT));
                rc.Left -= 3;
                rc.Right += 3;
                rc.Top -= 3;
                rc.Bottom += 3;
                Marshal.StructureToPtr(rc, m.LParam, true);
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
