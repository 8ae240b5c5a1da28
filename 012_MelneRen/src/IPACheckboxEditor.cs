/*
 * Paints a boolean property value in the grid as a flat check box, checked when the value is true.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

public class IPACheckboxEditor : UITypeEditor
{
    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    public override void PaintValue(PaintValueEventArgs e)
    {
        Rectangle drawRect = e.Bounds;
        // Grows the box by one pixel on each side.
        drawRect.Inflate(1, 1);
        // e.Value must be a bool, or the cast throws.
        ControlPaint.DrawCheckBox(e.Graphics, drawRect, ButtonState.Flat | ((bool)e.Value ? ButtonState.Checked : ButtonState.Normal));
    }
}
