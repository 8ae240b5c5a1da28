/*
 * Paints a property's value cell as a swatch filled with the Color of a value that implements
 * IColor.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

public class IPAColorExpressionDoubleEditor : UITypeEditor
{
    private ITypeDescriptorContext _context;

    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        _context = context;
        return true;
    }

    public override void PaintValue(PaintValueEventArgs e)
    {
        // The value must implement IColor, or the cast throws.
        IColor pair = (IColor)e.Value;
        SolidBrush brush = new SolidBrush(pair.Color);
        // Fills the value cell area given by e.Bounds.
        RectangleF rect = e.Bounds;
        e.Graphics.FillRectangle(brush, rect);
    }
}
