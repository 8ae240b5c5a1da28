/*
 * A path element: its "d" data, empty where missing, goes unparsed to the visitor's path method.
 */
namespace Presentation.Winforms.SVGLib
{
    public class SvgPath : SvgElement
    {
        public SvgPath() : base("path") { }

        /// <summary>The path's "d" data.</summary>
        public string PathData => GetAttribute("d") ?? string.Empty;

        internal override void Accept(PrintControl.IVisitor visitor) { visitor.VisitSvgPath(this); }
    }
}
