/*
 * A line element: both end points are returned as attribute text, each "0" where missing, and
 * Accept hands the line to the visitor's line method.
 */
namespace Presentation.Winforms.SVGLib
{
    public class SvgLine : SvgElement
    {
        public SvgLine() : base("line") { }

        public string X1 => GetAttribute("x1") ?? "0";
        public string Y1 => GetAttribute("y1") ?? "0";
        public string X2 => GetAttribute("x2") ?? "0";
        public string Y2 => GetAttribute("y2") ?? "0";

        internal override void Accept(PrintControl.IVisitor visitor) { visitor.VisitSvgLine(this); }
    }
}
