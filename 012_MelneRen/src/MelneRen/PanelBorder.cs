/*
 * A Panel that paints a border of one color, style and thickness on all four sides of its client
 * area. It repaints when resized, and it runs the base size-changed handling later, after the
 * current message.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.IO.Packaging;
using System.Windows.Forms;

namespace MelneRen
{
    public class PanelBorder : System.Windows.Forms.Panel
    {
        [Category("Ccs")]
        public Color CcsBorderColor { get; set; }

        [Category("Ccs")]
        public ButtonBorderStyle CcsBorderStyle { get; set; }

        [Category("Ccs")]
        public int CcsBorderThickness { get; set; }

        public PanelBorder() 
        {
            
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // No border is drawn while the color is Color.Empty or the style is None. Otherwise
            // every side uses the same thickness and style.
            if (CcsBorderColor != Color.Empty && CcsBorderStyle != ButtonBorderStyle.None)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    CcsBorderColor, CcsBorderThickness, CcsBorderStyle,   // left
                    CcsBorderColor, CcsBorderThickness, CcsBorderStyle,   // top
                    CcsBorderColor, CcsBorderThickness, CcsBorderStyle,   // right
                    CcsBorderColor, CcsBorderThickness, CcsBorderStyle);  // bottom                
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            this.Invalidate();
            base.OnResize(eventargs);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Reading Handle creates the window handle if it does not exist yet, and BeginInvoke
            // needs that handle. The base handler then runs once the current message has been
            // processed.
            var handle = this.Handle;
            this.BeginInvoke(new MethodInvoker(delegate { base.OnSizeChanged(e);} ));
        }
        
    }
}
