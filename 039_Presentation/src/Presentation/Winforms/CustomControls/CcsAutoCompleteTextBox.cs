/*
 * A text box that shows an owner-drawn suggestion ListBox directly below itself, in the same
 * parent, with its right edge lined up with the box. When the list opens, or the text changes
 * while focused, RefreshList clears the public AutoCompleteSuggestionList and the ImageList and
 * raises AutoCompleteUpdate so handlers can refill them. It then copies a capped selection into
 * the internal list the ListBox is bound to, and rewrites the public list to those same items in
 * the same order. Picking a row with Return or a click puts that item's Name into the box and
 * raises SelectedIndexChanged. While unfocused the box shows DefaultText in the italic default
 * font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Linq;

namespace Presentation.Winforms.CustomControls
{
    public class CcsAutoCompleteTextBox: TextBox
    {
        /// <summary>
        /// Handlers fill this during AutoCompleteUpdate. After each refresh it holds exactly the
        /// shown rows in shown order, so a ListBox index also indexes this list.
        /// </summary>
        BindingList<CcsAutoCompleteTextBoxItem> _autoCompleteList;
        /// <summary>
        /// The ListBox data source. It holds only the capped rows that are shown.
        /// </summary>
        BindingList<CcsAutoCompleteTextBoxItem> _internalAutoCompleteList;
        /// <summary>
        /// Hidden until there are rows to show. TabStop is false so tabbing skips it.
        /// </summary>
        readonly System.Windows.Forms.ListBox _autoCompleteListBox = new System.Windows.Forms.ListBox() { Visible = false, TabStop = false };

        /// <summary>
        /// The colour for typed text, captured before the default-text colour is applied and
        /// restored on focus.
        /// </summary>
        Color _foreColorTextBackup;
        Color _defaultForeColorText;
        /// <summary>
        /// Scratch values that ListBoxDrawItem sets for each row it draws.
        /// </summary>
        Color _drawItemForeColor;

        Font _drawItemTextFont;
        public Font FontTextBackup { get; set; }
        public Font DefaultTextFont { get; set; }

        SolidBrush _highLightMouseOverBrush;

        /// <summary>
        /// When true, the next focused TextChanged is skipped once, so writing a chosen item's Name
        /// into the box does not reopen the list.
        /// </summary>
        bool keyEnterPressed;
        /// <summary>
        /// The row under the mouse, or -1 when none.
        /// </summary>
        int _highlightItemIndex;

        object _internalLock = new object();
        private ImageList _imageList;
        private int _maxStaticHistoryItems;

        private int _maxSuggestHistoryItems;

        private int _maxSuggestItems;
        private string _defaultText;

        /// <summary>
        /// Padding in pixels around the image and the text of each row.
        /// </summary>
        readonly int _offset = 2;
        readonly int _imageSizePx = 20;

        public ImageList ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                _imageList = value;
            }
        }
        /// <summary>
        /// Max number of history items to display, when text is empty.
        /// </summary>
        public int MaxStaticHistoryItems
        {
            get
            {
                return _maxStaticHistoryItems;
            }
            set
            {
                _maxStaticHistoryItems = value;
            }
        }

        /// <summary>
        /// Max number of history items to display, when there is some text in control.
        /// </summary>
        public int MaxSuggestHistoryItems
        {
            get { return _maxSuggestHistoryItems; }
            set { _maxSuggestHistoryItems = value; }
        }

        /// <summary>
        /// Max number of new suggest items to display after Max sugg history items.
        /// </summary>
        public int MaxSuggestItems
        {
            get { return _maxSuggestItems; }
            set { _maxSuggestItems = value; }
        }

        public string DefaultText
        {
            get { return _defaultText; }
            set { _defaultText = value; }
        }

        int _selectIndex;

        public event EventHandler AutoCompleteUpdate;
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Only this stores selectedindex.
        /// After autocompletelist update, old index is overwritten.
        /// </summary>
        public int SelectIndex
        {
            get { return _selectIndex; }
        }

        public Color HighLightMouseOverListItem
        {
            get
            {
                return _highLightMouseOverBrush.Color;
            }
            set
            {
                _highLightMouseOverBrush.Color = value;
            }
        }

        public BindingList<CcsAutoCompleteTextBoxItem> AutoCompleteSuggestionList
        {
            get
            {
                return _autoCompleteList;
            }
        }


        public CcsAutoCompleteTextBox()
        {
            ParentChanged += OnParentChanged;

            _autoCompleteListBox.DrawMode = DrawMode.OwnerDrawFixed;
            // Each row is tall enough for the image plus padding on both sides: 20 + 2*2 = 24 px.
            _autoCompleteListBox.ItemHeight = _imageSizePx + 2 * _offset;
            _autoCompleteListBox.BorderStyle = BorderStyle.None;
            _autoCompleteListBox.ScrollAlwaysVisible = false;
            _autoCompleteListBox.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _autoCompleteListBox.DrawItem += ListBoxDrawItem;
            _autoCompleteListBox.MouseMove += _autoCompleteListBox_MouseMove;
            _autoCompleteListBox.MouseLeave += _autoCompleteListBox_MouseLeave;
            _autoCompleteListBox.Click += _autoCompleteListBox_Click;

            _autoCompleteList = new BindingList<CcsAutoCompleteTextBoxItem>();
            _internalAutoCompleteList = new BindingList<CcsAutoCompleteTextBoxItem>();
            _autoCompleteListBox.DataSource = _internalAutoCompleteList;

            _imageList = new ImageList();
            _imageList.ImageSize = new Size(_imageSizePx, _imageSizePx);

            _defaultText = "__Search";

            DefaultTextFont = new Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Italic, GraphicsUnit.Point, 0);
            _defaultForeColorText = SystemColors.ScrollBar;
            // This is captured before ForeColor is switched to the default-text colour below;
            // OnGotFocus restores it.
            _foreColorTextBackup = ForeColor;

            //show default text at start:
            Text = _defaultText;
            // Setting Text here does not open the list, because OnTextChanged acts only while
            // focused.
            FontTextBackup = Font;
            ForeColor = _defaultForeColorText;
            Font = DefaultTextFont; //font for default text


            keyEnterPressed = false;

            // The empty-text view shows up to 15 history rows. With text, up to 5 history rows
            // come first, then up to 5 other rows.
            _maxStaticHistoryItems = 15;
            _maxSuggestHistoryItems = 5;
            _maxSuggestItems = 5;

            _highlightItemIndex = -1;
            _highLightMouseOverBrush = new SolidBrush(Color.LightBlue);
        }

        void _autoCompleteListBox_MouseLeave(object sender, EventArgs e)
        {
            // Clears the mouse highlight and repaints only that row.
            if (_highlightItemIndex >= 0 && _highlightItemIndex < _autoCompleteListBox.Items.Count)
            {
                Rectangle rect = _autoCompleteListBox.GetItemRectangle(_highlightItemIndex);

                _highlightItemIndex = -1;
                if (!rect.IsEmpty)
                {
                    _autoCompleteListBox.Invalidate(rect);
                }
            }

            // With empty text the list holds only history, and it closes when the mouse leaves it
            // unless the ListBox has focus.
            if (Text.Length == 0 && !_autoCompleteListBox.Focused)
            {
                HideSuggBox();
            }
        }

        void _autoCompleteListBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Finds the row under the cursor. Only a change of row leads to a repaint.
            int ind = _autoCompleteListBox.IndexFromPoint(_autoCompleteListBox.PointToClient(Cursor.Position));
            if (ind != _highlightItemIndex)
            {
                Rectangle rectPrev = new Rectangle();
                Rectangle rect = new Rectangle();

                if (_highlightItemIndex >= 0 && _highlightItemIndex < _autoCompleteListBox.Items.Count)
                {
                    rectPrev = _autoCompleteListBox.GetItemRectangle(_highlightItemIndex);
                }
                if (ind >= 0 && ind < _autoCompleteListBox.Items.Count)
                {
                    rect = _autoCompleteListBox.GetItemRectangle(ind);
                }

                _highlightItemIndex = ind;
                // Repaints the old and new highlighted rows together when both exist, instead of
                // the whole list.
                if (!rectPrev.IsEmpty && !rect.IsEmpty)
                {
                    _autoCompleteListBox.Invalidate(Rectangle.Union(rectPrev, rect));
                }
                else
                {
                    _autoCompleteListBox.Invalidate(rect);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text set while unfocused, such as the default text, never opens or refreshes the
            // list.
            if (Focused)
            {
                if (keyEnterPressed)
                {
                    keyEnterPressed = false;
                }
                else
                {
                    // An open list is refilled in place. A closed one is opened through
                    // ShowListBox, which also resets SelectIndex to -1.
                    if (_autoCompleteListBox.Visible)
                    {
                        RefreshList();
                    }
                    else
                    {
                        ShowListBox();
                    }
                }
            }

            base.OnTextChanged(e);
        }

        
        private void ListBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            System.Windows.Forms.ListBox __listBox = (System.Windows.Forms.ListBox)sender;

            // An empty bound list has nothing to draw.
            if (_internalAutoCompleteList.Count() <= 0)
            {
                return;
            }

            try
            {

                CcsAutoCompleteTextBoxItem item = _internalAutoCompleteList[e.Index];

                // Draw the background of the ListBox control for each item.
                e.DrawBackground();
                e.DrawFocusRectangle();

                Rectangle rect = e.Bounds;
                Size imageSize = _imageList.ImageSize;

                // History rows are drawn in grey italic and other rows in the ListBox's own colour
                // and font.
                if (item.IsFromHistory)
                {
                    _drawItemForeColor = SystemColors.GrayText;
                    _drawItemTextFont = new Font(e.Font, FontStyle.Italic);
                }
                else
                {
                    _drawItemForeColor = e.ForeColor;
                    _drawItemTextFont = e.Font;
                }

                // A selected row gets window-coloured text over the selection background. The
                // hover fill is used only on an unselected row.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    _drawItemForeColor = SystemColors.Window;
                }
                else
                {
                    if (e.Index == _highlightItemIndex)
                    {
                        e.Graphics.FillRectangle(_highLightMouseOverBrush, rect);
                    }
                }

                // An ImageIndex of -1 means the row has no image, and its text starts at the left
                // padding.
                if (item.ImageIndex != -1)
                {
                    _imageList.Draw(e.Graphics, rect.Left + _offset, rect.Top + _offset, item.ImageIndex);

                    // The text starts right of the image, at left + 20 + 2 + 2 px.
                    e.Graphics.DrawString(item.Text,
                        _drawItemTextFont,
                        new SolidBrush(_drawItemForeColor),
                        rect.Left + imageSize.Width + 2 + _offset,
                        rect.Top + _offset);
                }
                else
                {
                    e.Graphics.DrawString(item.Text, _drawItemTextFont,
                        new SolidBrush(_drawItemForeColor), rect.Left + _offset,
                        rect.Top + _offset);
                }

            }
            catch (Exception err) { }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Places the list just under the box and aligns the right edges. For example, a box at
            // Left 100 and Width 150 with a 200 px list puts the list at Left 50, so both right
            // edges sit at 250.
            _autoCompleteListBox.Top = Top + Height;
            _autoCompleteListBox.Left = Left - (_autoCompleteListBox.Width - Width);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The list is never narrower than the box. getListBoxMaxWidth widens it for long rows.
            _autoCompleteListBox.Width = getListBoxMaxWidth();
        }

        void OnParentChanged(Object sender, EventArgs e)
        {
            if (Parent == null)
            {
                return;
            }
            // The list is added to the parent, not to the box, so it can extend outside the box's
            // bounds. Child index 0 puts it in front of its siblings.
            Parent.Controls.Add(_autoCompleteListBox);
            Parent.Controls.SetChildIndex(_autoCompleteListBox, 0);

            _autoCompleteListBox.Top = Top + Height - 3;
            _autoCompleteListBox.Left = Left - (_autoCompleteListBox.Width - Width);
            _autoCompleteListBox.Width = getListBoxMaxWidth();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // The list stays open if focus moved into it, so a click on a row can still pick it.
            if (!_autoCompleteListBox.Focused)
            {
                HideSuggBox();
            }

            //reset to default text:
            Text = _defaultText;
            // The default text is written while unfocused, so it does not trigger a refresh.
            Font = DefaultTextFont; //font for default text
            ForeColor = _defaultForeColorText;

            _highlightItemIndex = -1;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Restores the font and colour captured in the constructor before the default text is
            // cleared.
            Font = FontTextBackup; //backuped original font for custom text
            ForeColor = _foreColorTextBackup;

            // The empty text makes ShowListBox list history rows only.
            Text = "";
            Select(0, Text.Length);
            ShowListBox();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!_autoCompleteListBox.Visible)
            {
                // A click reopens a list that was closed with Escape, or closed after a choice.
                ShowListBox();
            }
            base.OnMouseClick(e);
        }

        private void ShowListBox()
        {
            // SelectIndex is -1 while the list is shown and nothing has been chosen yet.
            _selectIndex = -1;
            RefreshList();
        }

        private void RefreshList()
        {
            lock (_internalLock)
            {
                // Both lists and the images are emptied before AutoCompleteUpdate, so handlers
                // start from empty and every ImageIndex refers to images they add.
                _internalAutoCompleteList.Clear();

                _autoCompleteList.Clear();
                _imageList.Images.Clear();
                // Binding events stay off during the fill. The ListBox updates once, at
                // ResetBindings, rather than once per added item.
                _internalAutoCompleteList.RaiseListChangedEvents = false;


                // The control does not match items against the typed text itself. It only splits
                // and caps what the handlers put into AutoCompleteSuggestionList.
                if (AutoCompleteUpdate != null)
                    AutoCompleteUpdate(this, EventArgs.Empty);

                if (this.Text == "")
                {
                    GetHistoryAndSuggestionItemsCount(true);
                }
                else
                {
                    GetHistoryAndSuggestionItemsCount(false);
                }

                if (_internalAutoCompleteList.Any())
                {
                    // The height fits every row without scrolling. For example, 7 rows of 24 px
                    // give 168 px.
                    _autoCompleteListBox.Height = _internalAutoCompleteList.Count * _autoCompleteListBox.ItemHeight;
                    _autoCompleteListBox.Width = getListBoxMaxWidth();
                    // Called again to recompute Left, because the width may have just changed.
                    OnLocationChanged(null);
                    _autoCompleteListBox.Visible = true;
                }
                else
                {
                   _autoCompleteListBox.Visible = false;

                }

                _internalAutoCompleteList.RaiseListChangedEvents = true;
                _internalAutoCompleteList.ResetBindings();
                // The first offer is selected, as the binding's current row is under .NET, so
                // Return picks it at once.
                _autoCompleteListBox.SelectedIndex = _internalAutoCompleteList.Any() ? 0 : -1;
            }
        }

        private void HideSuggBox()
        {
            _autoCompleteListBox.Visible = false;
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Arrow keys, Return and Escape are handled only while the list is open.
            if (_autoCompleteListBox.Visible)
            {
                Keys key = e.KeyCode;
                switch (key)
                {
                    case Keys.Down:
                        // Down and Up move the selection but stay within 0 to Count-1.
                        if (_autoCompleteListBox.SelectedIndex < _internalAutoCompleteList.Count - 1)
                        {
                            _autoCompleteListBox.SelectedIndex += 1;
                        }
                        break;
                    case Keys.Up:
                        if (_autoCompleteListBox.SelectedIndex > 0)
                        {
                            _autoCompleteListBox.SelectedIndex -= 1;
                        }
                        break;
                    case Keys.Return:
                        // The ListBox index is also the index into _autoCompleteList, because
                        // RefreshList keeps the two in the same order. The box receives the item's
                        // Name, while the list draws its Text.
                        _selectIndex = _autoCompleteListBox.SelectedIndex;
                        keyEnterPressed = true;
                        Text = _autoCompleteList[_selectIndex].Name;
                        Select(0, Text.Length);
                        _autoCompleteListBox.Visible = false;

                        if (SelectedIndexChanged != null)
                        {
                            SelectedIndexChanged(this, EventArgs.Empty);
                        }


                        break;
                    case Keys.Escape:
                        HideSuggBox();

                        break;
                }
            }
            base.OnPreviewKeyDown(e);
        }

        private void _autoCompleteListBox_Click(Object sender, EventArgs e)
        {
            // Does the same as Return, but without selecting the text.
            _selectIndex = _autoCompleteListBox.SelectedIndex;
            keyEnterPressed = true;
            Text = _autoCompleteList[_selectIndex].Name;
            _autoCompleteListBox.Visible = false;

            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private int getListBoxMaxWidth()
        {
            // Starts from the box width and widens to the widest row's text plus image and
            // padding. For example, text measuring 150.3 px gives 151 + 20 + 4 = 175.
            int w = Width;
            Graphics g = CreateGraphics();
            foreach (CcsAutoCompleteTextBoxItem item in _internalAutoCompleteList)
            {
                SizeF s = g.MeasureString(item.Text, _autoCompleteListBox.Font);
                if (s.Width + _imageSizePx + 2 * _offset > w)// image and offset on both sides
                    w = (int)Math.Ceiling(s.Width) + _imageSizePx + 2 * _offset;
            }
            g.Dispose();

            return w;
            
        }

        /// <summary>
        /// Copies items in source order. With onlyHistory it takes up to MaxStaticHistoryItems
        /// history items. Otherwise it takes up to MaxSuggestHistoryItems history items and then up
        /// to MaxSuggestItems other items, so history always comes first. For example, a source of
        /// H1, S1, H2, S2 with both caps at 5 gives H1, H2, S1, S2.
        /// </summary>
        private void GetHistoryAndSuggestionItemsCount(bool onlyHistory)
        {
            int histCount = 0;
            int suggCount = 0;

            if (onlyHistory)
            {
                foreach (CcsAutoCompleteTextBoxItem item in AutoCompleteSuggestionList)
                {
                    if (item.IsFromHistory)
                    {
                        _internalAutoCompleteList.Add(item);
                        histCount++;
                    }

                    // The cap is checked after each item, so the loop stops as soon as the count
                    // reaches it.
                    if (histCount >= _maxStaticHistoryItems)
                    {
                        break;
                    }
                }
            }
            else
            {
                foreach (CcsAutoCompleteTextBoxItem item in AutoCompleteSuggestionList)
                {
                    if (item.IsFromHistory)
                    {
                        _internalAutoCompleteList.Add(item);
                        histCount++;
                    }

                    if (histCount >= _maxSuggestHistoryItems)
                    {
                        break;
                    }
                }

                foreach (CcsAutoCompleteTextBoxItem item in AutoCompleteSuggestionList)
                {
                    if (!item.IsFromHistory)
                    {
                        _internalAutoCompleteList.Add(item);
                        suggCount++;
                    }

                    if (suggCount >= _maxSuggestItems)
                    {
                        break;
                    }
                }
            }

            // Rewrites the public list to match the shown rows, which keeps ListBox indexes valid
            // for it.
            _autoCompleteList.Clear();
            foreach (var item in _internalAutoCompleteList)
            {
                _autoCompleteList.Add(item);
            }

        }
    }

    /// <summary>
    /// One suggestion row. Text is what the list draws, Name is what goes into the box when chosen,
    /// and ImageIndex points into the owning box's ImageList.
    /// </summary>
    public class CcsAutoCompleteTextBoxItem
    {
        private string _Text;
        private string _Name;
        private int _ImageIndex;
        private bool _isFromHistory;

        public CcsAutoCompleteTextBoxItem()
        {
            // -1 means no image, which ListBoxDrawItem checks before drawing one.
            _ImageIndex = -1;
        }

        public CcsAutoCompleteTextBoxItem(string name, string itext, int ImgIndex, bool ishistory)
        {
            this._Name = name;
            this._Text = itext;
            this._ImageIndex = ImgIndex;
            this._isFromHistory = ishistory;
        }

        public string Text
        {
            get { return _Text; }
            set { this._Text = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { this._Name = value; }
        }


        public int ImageIndex
        {
            get { return _ImageIndex; }
            set { this._ImageIndex = value; }
        }

        public bool IsFromHistory
        {
            get { return _isFromHistory; }
            set { this._isFromHistory = value; }
        }
    }


}
