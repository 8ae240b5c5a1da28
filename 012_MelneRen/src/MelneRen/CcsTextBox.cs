/*
 * Text box with fixed enabled colors. Its Enabled property also switches the back, border and fore
 * colors between an enabled pair and a disabled pair, and callers can replace those pairs through
 * four write-only setters.
 */
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace MelneRen
{
    public class CcsTextBox : TextBoxX
    {
        public CcsTextBox()
        {
            // Default color pairs used by the Enabled setter. The constructor also applies the
            // enabled pair directly below.
            m_pDesabledColorBackColor = Color.FromArgb(235, 235, 235);
            m_pEnabledColorBackColor = Color.FromArgb(251, 252, 248);
            m_pDesabledColorForeColor = Color.FromArgb(130, 130, 130);
            m_pEnabledColorForeColor = Color.FromArgb(67, 67, 67);

            this.BackColor = Color.FromArgb(251, 252, 248);
            base.Border.BackColor = Color.FromArgb(251, 252, 248);
            this.ForeColor = Color.FromArgb(67, 67, 67);
            base.Border.BorderColor = SystemColors.ButtonShadow;
            base.Border.Class = "TextBoxBorder";
            base.WordWrap = false;
            base.Width = 80;
            base.Height = 20;
            // A minimum height of 20 keeps the control from being shrunk below its initial height.
            this.MinimumSize = new Size(0, 20);
            base.Text = "";
        }

        private Color m_pDesabledColorBackColor;
        private Color m_pEnabledColorBackColor;
        private Color m_pDesabledColorForeColor;
        private Color m_pEnabledColorForeColor;

        /// <summary>
        /// This property hides rather than overrides the base one, so the color swap runs only when
        /// Enabled is set through a CcsTextBox reference. Setting it to its current value does
        /// nothing, including no repaint.
        /// </summary>
        public new bool Enabled {
            get { return base.Enabled; }
            set {
                if (this.Enabled != value)
                {
                    base.Enabled = value;
                    if (value == true){
                        base.BackColor = m_pEnabledColorBackColor;
                        base.Border.BackColor = m_pEnabledColorBackColor;
                        base.ForeColor = m_pEnabledColorForeColor;
                    }
                    else
                    {
                        base.BackColor = m_pDesabledColorBackColor;
                        base.Border.BackColor = m_pDesabledColorBackColor;
                        base.ForeColor = m_pDesabledColorForeColor;
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Write-only, like the three setters below. A new color takes effect the next time Enabled
        /// changes, not immediately.
        /// </summary>
        public Color EnabledColorBackColor
        {
            set { this.m_pEnabledColorBackColor = value;}
        }

        public Color DesabledColorBackColor
        {
            set { this.m_pDesabledColorBackColor = value; }
        }

        public Color EnabledColorForeColor
        {
            set { this.m_pEnabledColorForeColor = value; }
        }

        public Color DesabledColorForeColor
        {
            set { this.m_pDesabledColorForeColor = value; }
        }
    }
}
