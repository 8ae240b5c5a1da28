/*
 * A panel whose visible shape is a rectangle with rounded corners. Each paint builds a GDI
 * rounded-rectangle region the size of the panel and sets it as the panel's Region, so parts
 * outside the corners are neither drawn nor clickable.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Presentation.Winforms.CustomControls
{
    public class CcsRoundedPanel : Panel
    {
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The width and height of the corner ellipse in pixels, 10 by default.
        /// </summary>
        private int _angle;

        public int RoundedAngle
        {
            get
            {
                return _angle;
            }
            set
            {
                _angle = value;
            }
        }

        public CcsRoundedPanel()
        {
            _angle = 10;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The region is rebuilt on every paint, so it follows any size change. The GDI handle
            // is released right after the Region is made from it.
            IntPtr ptrObject = CreateRoundRectRgn(0, 0, Width, Height, _angle, _angle);
                this.Region = System.Drawing.Region.FromHrgn(ptrObject);
            DeleteObject(ptrObject);
        }

    }
}
