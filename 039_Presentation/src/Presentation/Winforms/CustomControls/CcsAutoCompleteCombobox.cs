using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Winforms.CustomControls
{
    /// <summary>
    /// A combo box that completes what is typed from a list of entries (AutoCompleteListSource):
    /// while the user types, the drop-down lists the entries whose id or description holds the
    /// text, at most MaxAutoCompleteListItems of them (-1: all). The entries of Items are drawn with
    /// ImageItems, the completions with ImageCompletion. With AlwaysSelectedFirst the first
    /// completion is chosen when the user leaves the box.
    /// </summary>
    public class CcsAutoCompleteCombobox : ComboBox
    {
        private readonly List<CcsAutoCompleteComboboxItem> _completions = new List<CcsAutoCompleteComboboxItem>();
        private object[] _itemsBeforeCompletion;

        public List<CcsAutoCompleteComboboxItem> AutoCompleteListSource { get; } = new List<CcsAutoCompleteComboboxItem>();
        public Image ImageItems { get; set; }
        public Image ImageCompletion { get; set; }
        public int MaxAutoCompleteListItems { get; set; } = -1;
        public bool AlwaysSelectedFirst { get; set; }

        /// <summary>Selects the entry of Items whose id is the given one; any other id clears the choice and shows the id.</summary>
        public void SetSelectedItem(string id)
        {
            foreach (object item in Items)
            {
                if (item is CcsAutoCompleteComboboxItem entry && entry.Id == id)
                {
                    SelectedItem = item;
                    return;
                }
            }
            SelectedIndex = -1;
            Text = id ?? "";
        }

        /// <summary>The entries of AutoCompleteListSource that hold the text, in their order.</summary>
        public List<CcsAutoCompleteComboboxItem> FindCompletions(string text)
        {
            IEnumerable<CcsAutoCompleteComboboxItem> found = AutoCompleteListSource.Where(i =>
                !(i is CcsAutoCompleteComboboxItemSeparator) &&
                ((i.Id ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 ||
                 (i.Description ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
            if (MaxAutoCompleteListItems >= 0)
                found = found.Take(MaxAutoCompleteListItems);
            return found.ToList();
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            string text = Text;
            if (_itemsBeforeCompletion == null)
            {
                _itemsBeforeCompletion = new object[Items.Count];
                Items.CopyTo(_itemsBeforeCompletion, 0);
            }
            _completions.Clear();
            _completions.AddRange(text.Length == 0 ? new List<CcsAutoCompleteComboboxItem>() : FindCompletions(text));
            BeginUpdate();
            Items.Clear();
            Items.AddRange(text.Length == 0 ? _itemsBeforeCompletion : _completions.Cast<object>().ToArray());
            EndUpdate();
            Text = text;
            SelectionStart = text.Length;
            if (_completions.Count > 0 && Focused)
                DroppedDown = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            if (AlwaysSelectedFirst && _completions.Count > 0 && SelectedIndex < 0)
                SelectedItem = _completions[0];
            _completions.Clear();
            _itemsBeforeCompletion = null;
            base.OnLeave(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                Image image = _completions.Contains(item as CcsAutoCompleteComboboxItem) ? ImageCompletion : ImageItems;
                int x = e.Bounds.Left;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, x, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
                    x += e.Bounds.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, new Point(x, e.Bounds.Top), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
