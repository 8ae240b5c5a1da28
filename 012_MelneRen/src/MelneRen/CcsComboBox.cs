using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace MelneRen
{
    /// <summary>
    /// Combo box of the dialogs. Items are drawn by DrawObjectItem, which shows an item's own
    /// Text (or DisplayMember) and uses the disabled colours while the box is disabled and the
    /// focus highlight colour while it has the focus. With AutoSizeDropDown the open list is as
    /// wide as its widest item.
    /// </summary>
    public class CcsComboBox : ComboBoxEx
    {
        public CcsComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool AutoSizeDropDown { get; set; }

        /// <summary>
        /// The text shown for an item: its DisplayMember property when one is named and present,
        /// else ToString.
        /// </summary>
        protected string GetDisplayText(object item)
        {
            if (item == null)
                return "";
            if (!string.IsNullOrEmpty(DisplayMember))
            {
                System.Reflection.PropertyInfo property = item.GetType().GetProperty(DisplayMember);
                if (property != null)
                    return Convert.ToString(property.GetValue(item, null));
            }
            return item.ToString();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.Items.Count)
            {
                e.DrawBackground();
                return;
            }
            DrawObjectItem(e);
        }

        protected virtual void DrawObjectItem(DrawItemEventArgs e)
        {
            Color back = e.BackColor;
            Color fore = e.ForeColor;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            if (!Enabled)
            {
                if (!DisabledBackColor.IsEmpty) back = DisabledBackColor;
                if (!DisabledForeColor.IsEmpty) fore = DisabledForeColor;
            }
            else if (selected && Focused && !FocusHighlightColor.IsEmpty)
            {
                back = FocusHighlightColor;
            }
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, GetDisplayText(base.Items[e.Index]), e.Font ?? Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (AutoSizeDropDown)
            {
                int width = Width;
                using (Graphics g = CreateGraphics())
                {
                    foreach (object item in base.Items)
                        width = Math.Max(width, (int)g.MeasureString(GetDisplayText(item), Font).Width + SystemInformation.VerticalScrollBarWidth);
                }
                DropDownWidth = width;
            }
            base.OnDropDown(e);
        }
    }
}
