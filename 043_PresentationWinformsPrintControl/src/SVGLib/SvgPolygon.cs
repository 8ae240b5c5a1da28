using System;

namespace Presentation.Winforms.SVGLib
{
    public class SvgPolygon : SvgElement
    {
        public SvgPolygon() : base("polygon") { }

        /// <summary>
        /// The vertices as "x1,y1,x2,y2,...": SVG separates them by commas and/or spaces, and both
        /// become commas.
        /// </summary>
        public string Points
        {
            get
            {
                string points = GetAttribute("points") ?? string.Empty;
                return string.Join(",", points.Split(new[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        internal override void Accept(PrintControl.IVisitor visitor) { visitor.VisitSvgPolygon(this); }
    }
}
