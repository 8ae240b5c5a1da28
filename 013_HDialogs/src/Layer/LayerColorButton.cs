/*
 * Draws a colour swatch that fills its display rectangle with its Color and, while the mouse is
 * over it, adds a red outline with a yellow one a pixel inside.
 */
using DevComponents.DotNetBar;
using System.Drawing;

namespace Layer
{ 
    public class LayerColorButton : ColorItem
    {
        public LayerColorButton() { }

        public override void  Paint(ItemPaintArgs p)
        {
             Graphics g = p.Graphics;

             Rectangle r = DisplayRectangle;
            DisplayHelp.FillRectangle(g, r, this.Color);

            if (this.IsMouseOver)
            {
                DisplayHelp.DrawRectangle(g, Color.Red, r.X, r.Y, r.Width, r.Height);
                DisplayHelp.DrawRectangle(g, Color.Yellow, r.Left + 1, r.Top + 1, r.Width - 2, r.Height - 2);
            }
        }
    }
}
