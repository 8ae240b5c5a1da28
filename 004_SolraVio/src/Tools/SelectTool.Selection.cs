using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Tools
{
    // Selecting and deselecting lists of scene elements. Each element that joins or leaves the
    // selection is handed (as its wireframe element) to SelectAction or DeselectAction, which
    // redraw it; the tool's events then tell which elements joined or left. The green selection
    // (the elements a dimension points at) is kept apart from the ordinary one.
    public partial class SelectTool
    {
        public bool Select(IEnumerable<GraphElement> elements)
        {
            var added = new List<WireframeElement>();
            foreach (GraphElement element in elements.ToList())
            {
                if (element == null || !selected.Add(element))
                    continue;
                WireframeElement wireframeElement = element.WireframeRef as WireframeElement;
                if (wireframeElement == null)
                    continue;
                SelectAction?.Invoke(wireframeElement);
                added.Add(wireframeElement);
            }
            if (added.Count == 0)
                return false;
            ElementsSelected?.Invoke(added);
            SelectionChanged?.Invoke(SelectedWF);
            return true;
        }

        public bool Deselect(IEnumerable<GraphElement> elements)
        {
            var removed = new List<WireframeElement>();
            foreach (GraphElement element in elements.ToList())
            {
                if (element == null || !selected.Remove(element))
                    continue;
                WireframeElement wireframeElement = element.WireframeRef as WireframeElement;
                if (wireframeElement == null)
                    continue;
                DeselectAction?.Invoke(wireframeElement);
                removed.Add(wireframeElement);
            }
            if (removed.Count == 0)
                return false;
            ElementsDeselected?.Invoke(removed);
            SelectionChanged?.Invoke(SelectedWF);
            return true;
        }

        /// <summary>Makes these elements the selection (the ones another tool points at).</summary>
        public void Highlight(IEnumerable<GraphElement> elements)
        {
            List<GraphElement> list = elements.ToList();
            Deselect(selected.Where(element => !list.Contains(element)));
            Select(list);
        }

        public void AddGreenHighlight(IEnumerable<GraphElement> elements)
        {
            foreach (GraphElement element in elements.ToList())
            {
                if (element == null || !selectedGreen.Add(element))
                    continue;
                if (element.WireframeRef is WireframeElement wireframeElement)
                    SelectGreen?.Invoke(wireframeElement);
            }
        }

        public bool DeselectGreen(IEnumerable<GraphElement> elements)
        {
            bool any = false;
            foreach (GraphElement element in elements.ToList())
            {
                if (element == null || !selectedGreen.Remove(element))
                    continue;
                any = true;
                if (element.WireframeRef is WireframeElement wireframeElement)
                    DeselectGreenAction?.Invoke(wireframeElement);
            }
            return any;
        }
    }
}
