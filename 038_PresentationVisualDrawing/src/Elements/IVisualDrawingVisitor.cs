namespace Presentation.VisualDrawing.Elements
{
   /// <summary>
   /// Interface for the visitors of the graphical elements. 
   /// This visitor will take care of the last typing of the visual element only.
   /// </summary>
   public interface IVisualDrawingVisitor
   {
      /// <summary>
      /// Called for elements whose type has no more specific overload below.
      /// </summary>
      void Visit(VisualDrawingElement element);
      void Visit(VisualSymbol        symbol);
      void Visit(VisualCurve         curve);
      void Visit(VisualLine          line);
      void Visit(VisualEllipticalArc ellipticalArc);
      void Visit(VisualShape         shape);
      /// <summary>
      /// VisualText.Accept calls this overload.
      /// </summary>
      void Visit(VisualText          text); 
   }
}
