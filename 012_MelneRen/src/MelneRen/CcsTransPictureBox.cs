/*
 * Transparent panel that draws an optional image centered on itself and can recolor that image by
 * replacing every pixel of one exact color with another. Background painting is suppressed and the
 * window is created with a transparent extended style, so whatever lies beneath shows through.
 * Moving the control recreates its window so the see-through area is refreshed at the new
 * position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MelneRen
{
    public class CcsTransPictureBox : Panel
    {
        private Image m_Image;
        private Color m_OldColor;
        private System.ComponentModel.IContainer components;

        public CcsTransPictureBox()
        {
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT
                return cp;
            }
        }
        protected override void OnMove(EventArgs e)
        {
            this.RecreateHandle();
            base.OnMove(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            if (m_Image != null)
                e.Graphics.DrawImage(m_Image, this.Width/2 - m_Image.Width/2, this.Height/2 - m_Image.Height/2);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //Se le asigna un OnPaintBackgroud vacio para agregar el control a otros controles 
            //sin que estos tengan problemas de OnPaintBackGround
        }

        /// <summary>
        /// Copies the image into a new bitmap and tests each pixel with GetPixel and SetPixel. Full
        /// ARGB values are compared, so alpha must match too. The recolored copy replaces m_Image,
        /// so Image must be set before this runs.
        /// </summary>
        private void ChangeColor(Color A_NewColor)
        {
            Bitmap bp = new Bitmap(m_Image);
            for (int x = 0; x < bp.Width; x++)
                for (int y = 0; y < bp.Height; y++)
                    if (bp.GetPixel(x, y).ToArgb() == m_OldColor.ToArgb())
                        bp.SetPixel(x, y, A_NewColor);
            m_Image = bp;
        }

        public void SetColor(Color A_NewColor)
        {
            //Ajuste por problemas en referencia directa a colores en imagenes png
            if (A_NewColor == Color.Black)
                A_NewColor = Color.FromArgb(255, 1, 1, 1);
            // Recolors only when the color changes, then stores the new color as the one to
            // replace next. Successive calls therefore chain: red to blue, then blue to green.
            if (m_OldColor.ToArgb() != A_NewColor.ToArgb())
            {
                ChangeColor(A_NewColor);
                m_OldColor = A_NewColor;
                this.Invalidate();
                foreach (Control c in this.Controls)
                    c.Invalidate();
            }
        }

        /// <summary>
        /// Assigning an image does not repaint. OldColor must name a color present in the image
        /// before SetColor can recolor it.
        /// </summary>
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public Color OldColor
        {
            get { return m_OldColor; }
            set
            {
                m_OldColor = value;
                //Ajuste por problemas en referencia directa a colores en imagenes png
                if (m_OldColor == Color.Black)
                    m_OldColor = Color.FromArgb(255, 1, 1, 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
