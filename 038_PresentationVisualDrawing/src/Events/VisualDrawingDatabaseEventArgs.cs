using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;

namespace Presentation.VisualDrawing.Events
{
   /// <summary>
   /// A delegate type for hooking up VisualLayerEventArgs notifications.
   /// </summary>
   public delegate void VisualLayerEventHandler(Guid layer);
}
