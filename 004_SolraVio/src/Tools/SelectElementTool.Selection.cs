using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Tools
{
    // Selecting and deselecting lists of scene elements: each element that joins or leaves the
    // selection goes (as its wireframe element) to SelectAction or DeselectAction; SelectionChanged
    // is raised unless the caller holds the event back (sendEvent) to raise it once itself.
    public partial class SelectElementTool
    {
        public bool Select(IEnumerable<GraphElement> elements)
        {
            bool changed = false;
            foreach (GraphElement element in elements.ToList())
            {
                if (element == null || !selected.Add(element))
                    continue;
                changed = true;
                if (element.WireframeRef is WireframeElement wireframeElement)
                    SelectAction?.Invoke(wireframeElement);
            }
            if (changed && sendEvent)
                SelectionChanged?.Invoke(SelectedWF);
            return changed;
        }

        public bool Deselect(IEnumerable<GraphElement> elements)
        {
            bool changed = false;
            foreach (GraphElement element in elements.ToList())
            {
                if (element == null || !selected.Remove(element))
                    continue;
                changed = true;
                if (element.WireframeRef is WireframeElement wireframeElement)
                    DeselectAction?.Invoke(wireframeElement);
            }
            if (changed && sendEvent)
                SelectionChanged?.Invoke(SelectedWF);
            return changed;
        }
    }
}
