/*
 * Group panel with a fixed look. The constructor sets the canvas color, a vertical two-color
 * background gradient, one-pixel solid left, right and top borders with an etched bottom, square
 * corners and a dark text color. The Style and ColorSchemeStyle properties are hidden from
 * designer serialization, so forms do not write these values back into their own code.
 */
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace MelneRen
{
    public class CcsGroupBoxV2 : GroupPanel
    {
        public CcsGroupBoxV2()
        {
            // Layout is suspended while the many style properties are set, then resumed at the end
            // without forcing an immediate layout pass.
            this.SuspendLayout();

            this.CanvasColor = Color.FromArgb(251, 252, 248);
            base.Style.BackColor = Color.FromArgb(251, 252, 248);
            base.Style.BackColor2 = Color.FromArgb(200, 208, 216);
            base.Style.BackColorGradientAngle = 90;
            base.Style.BorderBottom = eStyleBorderType.Etched;
            base.Style.BorderBottomWidth = 1;
            base.Style.BorderColorSchemePart = eColorSchemePart.MenuBorder;
            base.Style.BorderLeft = eStyleBorderType.Solid;
            base.Style.BorderLeftWidth = 1;
            base.Style.BorderRight = eStyleBorderType.Solid;
            base.Style.BorderRightWidth = 1;
            base.Style.BorderTop = eStyleBorderType.Solid;
            base.Style.BorderTopWidth = 1;
            base.Style.CornerDiameter = 0;
            base.Style.TextColor = Color.FromArgb(67, 67, 67);
            base.Style.TextLineAlignment = eStyleTextAlignment.Near;
            base.Style.TextShadowColor = Color.FromArgb(67, 67, 67);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hidden keeps the designer from writing this value into form code. The setter calls the
        /// base setter only when the value actually changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new eDotNetBarStyle ColorSchemeStyle
        {
            get
            {
                return base.ColorSchemeStyle;
            }
            set
            {
                if (value != base.ColorSchemeStyle)
                {
                    base.ColorSchemeStyle = value;
                }
            }
        }

        /// <summary>
        /// This read-only override returns the base style unchanged. It is hidden from
        /// serialization, so the style built in the constructor is not copied into form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ElementStyle Style
        {
            get
            {
                return base.Style;
            }
        }
    }
}
