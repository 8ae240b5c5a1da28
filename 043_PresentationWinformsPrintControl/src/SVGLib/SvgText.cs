/*
 * A text element: position and rotation come from its own attributes, while font size, family and
 * anchor are presentation values that can be inherited from enclosing elements, with defaults.
 */
namespace Presentation.Winforms.SVGLib
{
    public class SvgText : SvgElement
    {
        public SvgText() : base("text") { }

        public string X => GetAttribute("x") ?? "0";
        public string Y => GetAttribute("y") ?? "0";

        /// <summary>The font size as a number, a "px" unit dropped.</summary>
        public string FontSize => (GetPresentationValue("font-size") ?? "16").Replace("px", "").Trim();

        public string FontFamily => GetPresentationValue("font-family") ?? "Arial";

        public string Rotate => GetAttribute("rotate") ?? "0";

        /// <summary>
        /// Null where neither the element nor any enclosing element sets an anchor.
        /// </summary>
        public string TextAnchor => GetPresentationValue("text-anchor");

        internal override void Accept(PrintControl.IVisitor visitor) { visitor.VisitSvgText(this); }
    }
}
