/*
 * Wraps one model edge together with its wireframe and scene edges and keeps the scene edge's
 * material in step with a selection flag. Changing IsSelected swaps between the selected and
 * normal materials from the shared context and raises the matching event. Assigning the current
 * value does neither.
 */
using Kernel.dotnet.Wireframe;

namespace Presentation.StaticConstruction.View3d.Tool
{
    public class StaticSelectableEdge
    {
        /// <summary>
        /// Shared context supplying both the selected and the normal edge material.
        /// </summary>
        private StaticMaterialContext _materials;
        private bool _selected = false;

        /// <summary>
        /// The static edge
        /// </summary>
        public Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticEdge StaticEdge { get; private set; }

        /// <summary>
        /// The tech3d wireframe edge
        /// </summary>
        public WireframeEdge Tech3DWireframeEdge { get; private set; }

        /// <summary>
        /// The tech3d geometry edge
        /// </summary>
        public Kernel.dotnet.SceneGraph.Edge FrameworkEdge { get; private set; }

        public event SelectionChanged OnEdgeSelected;
        public event SelectionChanged OnEdgeDeselected;

        /// <summary>
        /// Multiselectable object
        /// </summary>
        /// <param name="staticEdge">The static edge</param>
        /// <param name="tech3DWireframeEdge">The tech3d wireframe edge</param>
        /// <param name="frameworkEdge">The framework edge</param>
        /// <param name="materials">The materials assigned to this object</param>
        public StaticSelectableEdge(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticEdge staticEdge, WireframeEdge tech3DWireframeEdge, Kernel.dotnet.SceneGraph.Edge frameworkEdge, StaticMaterialContext materials)
        {
            StaticEdge = staticEdge;
            Tech3DWireframeEdge = tech3DWireframeEdge;
            FrameworkEdge = frameworkEdge;
            _materials = materials;
        }

        /// <summary>
        /// The material is changed before the event fires, so listeners already see the new
        /// material on FrameworkEdge.
        /// </summary>
        public virtual bool IsSelected
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                _selected = value;

                if (_selected)
                {
                    FrameworkEdge.SetMaterial(_materials.EdgeIsSelectedMaterial);
                    OnEdgeSelected?.Invoke(this);
                }
                else
                {
                    FrameworkEdge.SetMaterial(_materials.EdgeNormalMaterial);
                    OnEdgeDeselected?.Invoke(this);
                }
            }
        }

        public delegate void SelectionChanged(StaticSelectableEdge edge);
    }
}
