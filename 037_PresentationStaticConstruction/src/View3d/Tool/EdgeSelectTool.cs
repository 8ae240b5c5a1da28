/*
 * Turns left clicks in the 3D view into a selection of wireframe edges. Each clicked scene edge is
 * mapped back to its static model edge through an "edge" + number custom id, and the pair is
 * wrapped in a StaticSelectableEdge that is stored in SelectedEdges. Initialize has to run before
 * SelectEdge or SelectEdges, because both read the framework; OnLeftButtonUp simply returns while
 * it is unset. Selection changes raised by each wrapper are forwarded through OnEdgeSelected and
 * OnEdgeDeselected, and key-up events through OnEdgeKeyUp. OnLeftButtonUp, SelectEdges and
 * OnToolStop finish by committing through the multitool, while SelectEdge and DeselectAll leave
 * the commit to the caller.
 */
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Presentation.StaticConstruction.View3d.Tool
{
    public class EdgeSelectTool : MultiToolElement
    {
        /// <summary>
        /// Source of the beams and of the wireframe scene group that edges are looked up in; null
        /// until Initialize runs.
        /// </summary>
        private Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Static3DFramework _framework3D;
        private EdgeMeasurmentGroup _measurmentGroup;
        /// <summary>
        /// Supplies the selected and normal edge materials handed to each wrapper created here.
        /// </summary>
        private StaticMaterialContext _materials;

        /// <summary>
        /// Selected edges
        /// </summary>
        public System.Collections.Concurrent.ConcurrentBag<StaticSelectableEdge> SelectedEdges { get; private set; }

        /// <summary>
        /// Multiselection enabled
        /// </summary>
        public bool Multiselect { get; set; }

        public event SelectionChanged OnEdgeSelected;
        public event SelectionChanged OnEdgeDeselected;
        public event EdgeKeyDown OnEdgeKeyUp;

        public EdgeSelectTool(MultiTool multitool) : base(MultiToolElementType.EdgeSelect, multitool)
        {
            // A ConcurrentBag cannot remove a given item, so deselection drains it with TryTake.
            // Nothing here checks for duplicates, so selecting the same edge again adds a second
            // wrapper.
            SelectedEdges = new System.Collections.Concurrent.ConcurrentBag<StaticSelectableEdge>();
            // With this true, a click with Ctrl held adds to the current selection instead of
            // replacing it.
            Multiselect = true;
        }

        public void Initialize(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Static3DFramework framework3D, EdgeMeasurmentGroup measurmentGroup, StaticMaterialContext materials)
        {
            _framework3D = framework3D;
            _measurmentGroup = measurmentGroup;
            _materials = materials;
        }

        protected override void OnEnabledChanged(bool enabled)
        {
           
        }

        public override void OnToolStart()
        {
            
        }

        public override void OnToolStop()
        {
            // Clearing first means the final commit already reflects every edge reset to its
            // normal material.
            DeselectAll();
            CommitChanges();
        }

        public override void OnLeftButtonUp(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F pMousepos)
        {
            // Clicks that arrive before Initialize are ignored.
            if (_framework3D == null) return;

            // Only the left Ctrl key counts as the add-to-selection modifier.
            bool ctrlDown = System.Windows.Input.Keyboard.IsKeyDown(Key.LeftCtrl);

            // Hits are walked in the order Hit.FromScreen returns them, and the first edge with a
            // wireframe reference wins. Infill hits are skipped, so a face among the hits does not
            // end the search.
            var collisions = Hit.FromScreen(Scene, pMousepos);
            foreach (var candidate in collisions)
            {
                if (candidate.Element is Kernel.dotnet.SceneGraph.Infill) continue;

                if (candidate.Element is Kernel.dotnet.SceneGraph.Edge edge && edge.WireframeRef != null)
                {
                    var wireframeEdge = (WireframeEdge)edge.WireframeRef;

                    // The previous selection is kept only when Multiselect is true and Ctrl is
                    // held; with Multiselect false every edge click clears it first.
                    if (!Multiselect || !ctrlDown) DeselectAll();

                    // "edge12" becomes "12" and parses to 12. If parsing fails the method returns
                    // without committing, so any deselection done just above stays uncommitted.
                    if (!int.TryParse(wireframeEdge.CustomId.Id.Replace("edge", ""), out int id)) return;

                    SelectEdge(id, wireframeEdge);
                    CommitChanges();
                    return;
                }
            }

            // A click that hit no usable edge clears the selection unless Ctrl is held;
            // Multiselect is not checked on this path.
            if (!ctrlDown) DeselectAll();
            CommitChanges();
        }

        /// <summary>
        /// Focus is taken before the lookup, so it happens even when the id resolves to nothing.
        /// Nothing is selected unless both the model edge and its scene edge are found.
        /// </summary>
        public void SelectEdge(int id, WireframeEdge wireframeEdge)
        {
            Control.SetFocus(true);
            //Get edge framework and static edge
            if (TryGetEdge(id, out Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticEdge staticEdge, out Kernel.dotnet.SceneGraph.Edge frameworkEdge))
            {
                var selectedEdge = new StaticSelectableEdge(staticEdge, wireframeEdge, frameworkEdge, _materials);
                SelectEdge(selectedEdge);

                //Select all other edges on the same beam if the beam can not be divided
                if (!staticEdge.GetParent().CanBeDivided && staticEdge.GetParent().Edges.Count > 1)
                {
                    // When the parent beam cannot be divided, its other edges are selected too, so
                    // the whole beam is picked as one unit.
                    foreach (var beamEdge in staticEdge.GetParent().Edges)
                    {
                        // The clicked edge was already added above.
                        if (beamEdge.ID == id) continue;

                        // This call overwrites staticEdge and frameworkEdge; the wrapper below
                        // takes beamEdge for the model side.
                        if (TryGetEdge(beamEdge.ID, out staticEdge, out frameworkEdge))
                        {
                            if (frameworkEdge.WireframeRef is WireframeEdge beamWireframeEdge)
                            {
                                var selectedbeamEdge = new StaticSelectableEdge(beamEdge, beamWireframeEdge, frameworkEdge, _materials);
                                SelectEdge(selectedbeamEdge);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tool subscribes to the wrapper's events before IsSelected is set, so the change that
        /// follows raises OnEdgeSelected through this tool and applies the selected material.
        /// </summary>
        public void SelectEdge(StaticSelectableEdge selected)
        {
            selected.OnEdgeSelected += OnItemSelected;
            selected.OnEdgeDeselected += OnItemDeselected;
            SelectedEdges.Add(selected);
            selected.IsSelected = true;
        }

        /// <summary>
        /// Selects edges chosen from the model rather than by a click. Each edge is matched to a
        /// scene edge tagged "edge" + ID, and edges without a match are skipped. The current
        /// selection is not cleared, and a single commit follows the loop.
        /// </summary>
        public void SelectEdges(List<Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticEdge> edges)
        {
            foreach (var edge in edges)
            {
                // find edge with id and custom id
                string id = "edge" + edge.ID.ToString();
                WireframeEdge wireframeEdge = null;
                Kernel.dotnet.SceneGraph.Edge framworkEdge = null;
                foreach (var child in _framework3D.WireframeModelSceneGroup.Children)
                {
                    framworkEdge = child as Kernel.dotnet.SceneGraph.Edge;
                    if (framworkEdge != null)
                    {
                        wireframeEdge = child.WireframeRef as WireframeEdge;
                        // Breaking here keeps wireframeEdge and framworkEdge pointing at the
                        // match.
                        if (wireframeEdge.CustomId.Id == id)
                        {
                            break;
                        }
                    }
                    // Reached for every child that did not match, so after the loop wireframeEdge
                    // is non-null only when a match broke out.
                    wireframeEdge = null;
                }

                if (wireframeEdge == null) continue;

                var selectedEdge = new StaticSelectableEdge(edge, wireframeEdge, framworkEdge, _materials);
                SelectEdge(selectedEdge);
            }
            CommitChanges();
        }

        private void OnItemSelected(StaticSelectableEdge item)
        {
            OnEdgeSelected?.Invoke(item);
        }

        private void OnItemDeselected(StaticSelectableEdge item)
        {
            OnEdgeDeselected?.Invoke(item);
        }

        /// <summary>
        /// Takes at most as many items as the bag held on entry, so edges added while the loop runs
        /// can remain selected.
        /// </summary>
        public void DeselectAll()
        {
            var bagCount = SelectedEdges.Count;

            for (int i = 0; i < bagCount; i++)
            {
                if (!SelectedEdges.TryTake(out var edge)) break;
                // An edge whose scene edge is no longer in the wireframe group is dropped from the
                // bag but keeps IsSelected true and raises no deselect event.
                if(_framework3D.WireframeModelSceneGroup.Children.Contains(edge.FrameworkEdge))
                    edge.IsSelected = false;
            }
        }

        /// <summary>
        /// Looks up in two steps, first the model edge with this ID across all beams, then the
        /// scene child whose custom id is "edge" + id. For example, id 7 needs both a beam edge
        /// with ID 7 and a scene edge tagged "edge7"; only then does it return true.
        /// </summary>
        private bool TryGetEdge(int id, out Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticEdge staticEdge, out Kernel.dotnet.SceneGraph.Edge frameworkEdge)
        {
            staticEdge = null;
            frameworkEdge = null;

            // find edge with id
            foreach (var beam in _framework3D.Beams)
            {
                foreach (var edge in beam.Edges)
                {
                    if (edge.ID == id)
                    {
                        staticEdge = edge;
                        break;
                    }
                }

                // The inner break leaves only the edge loop, and this one stops the beam loop as
                // well.
                if (staticEdge != null) break;
            }
            if (staticEdge == null) return false;

            // find edge with id and custom id
            string edgeID = "edge" + id.ToString();

            foreach (var child in _framework3D.WireframeModelSceneGroup.Children)
            {
                frameworkEdge = child as Kernel.dotnet.SceneGraph.Edge;
                if (frameworkEdge != null)
                {
                    if (((WireframeEdge)child.WireframeRef).CustomId.Id == edgeID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Key-up is passed on to listeners whether or not anything is selected.
        /// </summary>
        public override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            OnEdgeKeyUp?.Invoke(e);
        }

        public delegate void SelectionChanged(StaticSelectableEdge edge);
        public delegate void EdgeKeyDown(System.Windows.Forms.KeyEventArgs e);
    }
}
