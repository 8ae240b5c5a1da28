/*
 * Base visitor whose overloads each cast the argument to its more general type and call that
 * overload, ending at the empty element overload. A subclass overrides only the overloads it
 * needs, and every other type falls through to the nearest base type it handles.
 */
namespace Presentation.VisualDrawing.Elements
{
	/// <summary>
	/// Vvisitor pattern, no concrete implementation, just the interface
	/// </summary>
	public class VisualDrawingVisitor : IVisualDrawingVisitor
	{
        public virtual void Visit( VisualDrawingElement element ){}
        public virtual void Visit( VisualSymbol symbol ){ Visit( (VisualDrawingElement)symbol ); }
        public virtual void Visit( VisualCurve curve ){ Visit( (VisualDrawingElement)curve ); }
        /// <summary>
        /// A line passes through Visit(VisualCurve) before it reaches the element overload, so
        /// overriding the curve overload also covers lines and elliptical arcs.
        /// </summary>
        public virtual void Visit( VisualLine line ){ Visit( (VisualCurve)line ); }
        public virtual void Visit( VisualEllipticalArc ellipticalArc ){ Visit( (VisualCurve)ellipticalArc ); }
        public virtual void Visit( VisualShape shape ){ Visit( (VisualDrawingElement)shape ); }
        public virtual void Visit( VisualText text ){ Visit( (VisualDrawingElement)text ); }
    }
}
