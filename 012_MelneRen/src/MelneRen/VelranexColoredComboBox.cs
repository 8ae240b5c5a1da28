/*
 * A CcsComboBox that draws each item on a background color taken from a ColoredComboBoxItemList
 * wrapping the base item collection. The text is black or white, chosen by the background's
 * luminance. While the drop-down is open, the focused item is left to the base drawing. Each
 * selection change is copied into the list's SelectedIndex.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelneRen
{
    public class VelranexColoredComboBox : CcsComboBox
    {
        ColoredComboBoxItemList m_items;

        public VelranexColoredComboBox()
            : base()
        {
        }

        /// <summary>
        /// Hides the base Items. It is created on first access around base.Items, and a set
        /// replaces it outright.
        /// </summary>
        public ColoredComboBoxItemList Items
        {
            get
            {
                if (this.m_items == null)
                {
                    this.m_items = new ColoredComboBoxItemList(base.Items);
                }

                return this.m_items;
            }

            set
            {
                if (this.m_items != value)
                {
                    this.m_items = value;
                }
            }
        }

        public virtual void ChangeItemBackgroundColor(int index, Color itemBackgroundColor)
        {
            this.Items.SetItemColor(index, itemBackgroundColor, base.Items);
            // Repaints so the new color shows at once.
            this.Refresh();
        }

        protected override void DrawObjectItem(DrawItemEventArgs e)
        {
            if (this.Items != null && this.Items.Count > 0)
            {
                // The focused row of an open drop-down keeps the base drawing.
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus && this.DroppedDown)
                {
                    base.DrawObjectItem(e);
                    return;
                }

                Color itemBackgroundColor = this.Items.GetItemColor(e.Index);
                string text;
                // For a data-bound row, the last segment of DisplayMember is the column name:
                // "Orders.Name" reads column "Name".
                if (this.Items[e.Index].GetType() == typeof(DataRowView))
                {
                    string[] array = base.DisplayMember.Split(new char[]
                    {
                        '.'
                    });

                    text = ((DataRowView)this.Items[e.Index]).Row[array[array.Length - 1]].ToString();
                }
                else
                {
                    text = this.Items[e.Index].ToString();
                }

                e.DrawBackground();
                // Fills only ItemHeight pixels high from the top of the bounds.
                e.Graphics.FillRectangle(new SolidBrush(itemBackgroundColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width, base.ItemHeight);
                e.Graphics.DrawString(text, e.Font, this.GetReverseColor(itemBackgroundColor), e.Bounds.X, e.Bounds.Y);
                e.DrawFocusRectangle();
            }
            else
            {
                base.DrawObjectItem(e);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.Items.SelectedIndex = this.SelectedIndex;
        }

        private Brush GetReverseColor(Color itemBackgroundColor)
        {
            // Weights channels of 0 to 255 as luminance. Pure blue gives 18.4, below 127, so the
            // text is white; yellow gives 236.6, so the text is black.
            double luminance = 0.2126 * itemBackgroundColor.R + 0.7152 * itemBackgroundColor.G + 0.0722 * itemBackgroundColor.B;

            if (luminance < 127.0)
            {
                return new SolidBrush(System.Drawing.Color.White);
            }

            return new SolidBrush(System.Drawing.Color.Black);
        }
    }
}
