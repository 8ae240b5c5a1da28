using SolraVio.Controler;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace SolraVio.Tools
{
    /// <summary>
    /// A raw wrapper for the Wireframe element. Allows us to handle box and gable selection equally.
    /// </summary>
    public delegate void ElementSelectionDelegate(List<WireframeElement> pElement);
    /// <summary>
    /// Called with no arguments once a selection is to be applied.
    /// </summary>
    public delegate void ElementSelectionExecutionDelegate();
}
