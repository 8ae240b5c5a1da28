/*
 * A circle element: its centre and radius are returned as attribute text, "0" where missing, and
 * Accept calls the visitor's circle method.
 */
namespace Presentation.Winforms.SVGLib
{
    public class SvgCircle : SvgElement
    {
        public SvgCircle() : base("circle") { }

        public string CX => GetAttribute("cx") ?? "0";
        public string CY => GetAttribute("cy") ?? "0";
        public string R => GetAttribute("r") ?? "0";

        internal override void Accept(PrintControl.IVisitor visitor) { visitor.VisitSvgCircle(this); }
    }
}
