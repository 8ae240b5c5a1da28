/*
 * A button column whose cells paint the column's icon centred over the normal button face.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HDialogs.GlassPanelTable
{
    /// <summary>
    /// A grid column of buttons that show an icon (the glass table's remove-row columns).
    /// </summary>
    public class ButtonImageColumn : DataGridViewButtonColumn
    {
        public ButtonImageColumn()
        {
            // Every row added after this gets a ButtonImageCell, and each cell reads ButtonIcon
            // from its owning column at paint time.
            CellTemplate = new ButtonImageCell();
        }

        public Bitmap ButtonIcon { get; set; }

        public class ButtonImageCell : DataGridViewButtonCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                Bitmap icon = (OwningColumn as ButtonImageColumn)?.ButtonIcon;
                if (icon == null || rowIndex < 0)
                    return;
                // The icon's side is the cell's shorter side less 4, capped at the icon's width. A
                // 60x22 cell with a 16-pixel icon gives 16, drawn 22 pixels from the left and 3
                // from the top. The icon is always drawn square.
                int side = System.Math.Min(System.Math.Min(cellBounds.Width, cellBounds.Height) - 4, icon.Width);
                if (side <= 0)
                    return;
                graphics.DrawImage(icon, cellBounds.Left + (cellBounds.Width - side) / 2, cellBounds.Top + (cellBounds.Height - side) / 2, side, side);
            }
        }
    }
}
