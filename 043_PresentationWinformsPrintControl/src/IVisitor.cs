/*
 * Declares one callback per SVG element kind (polygon, path, text, line, circle), letting an
 * implementer handle each separately.
 */
using Presentation.Winforms.SVGLib;

namespace Presentation.Winforms.PrintControl
{
    internal interface IVisitor
    {
        void VisitSvgPolygon(SvgPolygon pPolygon);
        void VisitSvgPath(SvgPath pPath);
        void VisitSvgText(SvgText pText);
        void VisitSvgLine(SvgLine pLine);
        void VisitSvgCircle(SvgCircle pCircle);
    }
}
