using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;

namespace Presentation.VisualDrawing.Events
{
    /// <summary>
    /// A delegate type for hooking up VisualElementEventArgs notifications.
    /// </summary>
    public delegate void VisualElementEventHandler(VisualDrawingElement element);
    /// <summary>
    /// Carries the transform together with the changed element.
    /// </summary>
    public delegate void VisualElementChangedEventHandler(VisualDrawingElement element, Matrix3x3 transform);
}
