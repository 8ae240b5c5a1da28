/*
 * Turns mouse and keyboard input in the 3D scene into a set of selected graph elements. A left
 * click picks one element by ray, and a drag picks elements with a rubber band. Either result is
 * filtered by the current phase and by the active selection group, then added to the selection or
 * used to replace it. OnMouseDown, OnMouseMove and OnMouseUp hand state to each other through
 * ignoreNextMouseUp, pickedLine, click, mEdgeDrag and the rubber band, so a release only makes
 * sense after the matching press. Typed views such as SelectedEdges are rebuilt from the set on
 * every read, and deletion, select-all, double-click editing and the phase setter all work from
 * that same set, reporting through events and callbacks.
 */
using SolraVio.Forms;
using GlmSharp;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolraVio.Controler;
using Kernel.dotnet.ParametricBlocks;

namespace SolraVio.Tools
{
    public partial class SelectTool : SceneTool
    {
        /// <summary>
        /// Consulted first on mouse down and mouse move; while its indicator is picked or its line
        /// is moving, selection handling is skipped. It is dereferenced without a null check, so it
        /// must be assigned before mouse input arrives.
        /// </summary>
        public CrossSectionTool csTool;
        /// <summary>
        /// Set when a dimension lock is clicked, so that the following mouse-up leaves the
        /// selection alone. It is cleared at every mouse-down and when it is consumed.
        /// </summary>
        private bool ignoreNextMouseUp;
        /// <summary>
        /// Assigned through the MainForm property. Deletion, selection-group building, infill
        /// indicators and the edge-number dialog all dereference it.
        /// </summary>
        private MainForm mainform;

        /// <summary>
        /// Reused by every left mouse-down to find a dimension, a dimension lock or an edge under
        /// the cursor.
        /// </summary>
        private MouserPicker picker = new MouserPicker();
        /// <summary>
        /// The set keeps each element at most once. HashSet gives no guaranteed enumeration order,
        /// so the typed views have no defined order.
        /// </summary>
        private HashSet<GraphElement> selected = new HashSet<GraphElement>();
        /// <summary>
        /// Second selection set; DeselectAllGreen passes it whole to DeselectGreen.
        /// </summary>
        private HashSet<GraphElement> selectedGreen = new HashSet<GraphElement>();
        
        
        /// <summary>
        /// Returns a new list on each read, so changing the list does not change the selection.
        /// </summary>
        public List<GraphElement> Selected { get { return selected.ToList(); } }

        public List<WireframeElement> SelectedWF
        {
            get
            {
                // Casts each element's WireframeRef directly, so every selected element is
                // expected to reference a WireframeElement.
                return selected.ToList().ConvertAll(new Converter<GraphElement, WireframeElement>(elem => (WireframeElement)elem.WireframeRef));
            }
        }

        public event ElementSelectionDelegate ElementsSelected;
        public event ElementSelectionDelegate ElementsDeselected;
        public event ElementSelectionDelegate SelectionChanged;

        /// <summary>
        /// Receives the dimension, the click point in screen coordinates and the clicked control's
        /// client area in screen coordinates. It is invoked without a null check.
        /// </summary>
        public Action<Dimension, System.Drawing.Point, System.Drawing.Rectangle> DimensionClicked;
        /// <summary>
        /// Receives the dimension that the clicked lock targets. Like DimensionClicked, it is
        /// invoked without a null check.
        /// </summary>
        public Action<Dimension> LockDimensionClicked;
        public Action DoubleclickOnNothing;
        /// <summary>
        /// Receives the mouse-move sender, the mouse arguments and the edge being dragged.
        /// </summary>
        public Action<object, MouseEventArgs, object> ChangeToDragEdgeTool;
        public event Action<Phase> ElementsDeleted;
        public Action<WireframeElement> SelectAction;
        public Action<WireframeElement> DeselectAction;
        public Action<WireframeElement> SelectGreen;
        public Action<WireframeElement> DeselectGreenAction;

        /// <summary>
        /// The edge found under the cursor at the last left press. It is cleared on every left
        /// release and when a sash edge is refused for dragging.
        /// </summary>
        private WireframeEdge mEdgeDrag = null; 
        public WireframeEdge EdgeDrag
        {
            // Only a null value resets the 3D panel cursor; a non-null edge leaves the cursor as
            // it is.
            set
            {
                mEdgeDrag = value;
                if (mEdgeDrag == null)
                    mainform.panel_3D1.Cursor = Cursors.Default;
            }
        }

        public MainForm MainForm { set => mainform = value; }
        public SelectTool(FrameworkScene scene) : base(scene)
        {
            // The rubber band works on the same scene the tool picks from.
            mRubberBand = new RubberBand(scene);
        }
        public bool Select(GraphElement element)
        {
            // Wraps the element in a list so that single and batch selection share one path.
            // OnMouseUp treats the bool result as "the selection was updated".
            return Select(new List<GraphElement> { element });
        }
        public bool Deselect(GraphElement element)
        {
            return Deselect(new List<GraphElement> { element });
        }
        public bool DeselectAll()
        {
            // Passes the live selection set itself rather than a copy.
            return Deselect(selected);
        }
        public bool DeselectAllGreen()
        {
            return DeselectGreen(selectedGreen);
        }

        public List<WireframeEdge> SelectedEdges
        {
            get
            {
                // Keeps only Edge scene elements and maps each one to its WireframeEdge with 'as'.
                // An element whose reference is not a WireframeEdge therefore appears as null.
                return selected
                    .Where(element => element is Edge)
                    .Select(e => e.WireframeRef as WireframeEdge)
                    .ToList();
            }
        }
        public List<WireframeFace> SelectedFaces
        {
            get
            {
                // Infills tagged EmptyAddonInfill are excluded here and returned by
                // SelectedAddonInfills instead, so each selected Infill lands in exactly one of
                // the two lists.
                return selected
                    .Where(element => element is Infill && element.Tag != SelectionTag.EmptyAddonInfill)
                    .Select(e => e.WireframeRef as WireframeFace)
                    .ToList();
            }
        }

        public List<WireframeAddonInfill> SelectedAddonInfills
        {
            get
            {
                return selected
                    .Where(element => element is Infill && element.Tag == SelectionTag.EmptyAddonInfill)
                    .Select(e => e.WireframeRef as WireframeAddonInfill)
                    .ToList();
            }
        }
        public List<WireframeVertex> SelectedNodes
        {
            get
            {
                return selected
                    .Where(element => element is Node)
                    .Select(e => e.WireframeRef as WireframeVertex)
                    .ToList();
            }
        }

        public List<TelterelStaticSupport> SelectedSupports
        {
            get
            {
                // Supports are scene elements in their own right, so they are cast directly
                // instead of being mapped through WireframeRef.
                return selected.Where(x => x is TelterelStaticSupport).Cast<TelterelStaticSupport>().ToList();
            }
        }

        public List<WireframeLoad> SelectedLoads
        {
            get
            {
                // Loads are recognised by the interface on the scene element, then mapped to
                // WireframeLoad through WireframeRef.
                return selected.Where(x => x is IWireframeLoadSceneElement).Select(x => x.WireframeRef as WireframeLoad).ToList();
            }
        }

        /// <summary>
        /// True only when at least one edge is selected and all selected edges share the first
        /// edge's EdgeType. For example, types A,A give true, A,B give false, and no edges gives
        /// false through the null from '?.'.
        /// </summary>
        public bool CanEditSelectedEdgesType()
        {
            var edgeType = SelectedEdges.FirstOrDefault()?.EdgeType;
            if (edgeType == null) return false;
            foreach (var item in SelectedEdges.Skip(1))
                if (item.EdgeType != edgeType) return false;
            return true;
        }
        /// <summary>
        /// Same rule as for edges, applied to InfillType over the faces from SelectedFaces, so
        /// addon infills are not counted.
        /// </summary>
        public bool CanEditSelectedInfillsType()
        {
            var infill = SelectedFaces.FirstOrDefault()?.InfillType;
            if (infill == null) return false;
            foreach (var item in SelectedFaces.Skip(1))
                if ( item.InfillType!=infill) return false;
            return true;
        }
        /// <summary>
        /// Same rule applied to NodeType over the selected vertices.
        /// </summary>
        public bool CanEditSelectedNodesType()
        {
            var node = SelectedNodes.FirstOrDefault()?.NodeType;
            if (node == null) return false;
            foreach (var item in SelectedNodes.Skip(1))
                if (item.NodeType != node) return false;
            return true;
        }

        public void ShowInfillSymbol(bool visible)
        {
            // Visits every face of every group in the current SelectionGroup; the private overload
            // recurses into sash faces where needed.
            foreach (var elem in SelectionGroup.Groups)
                foreach (var face in elem.Faces) ShowInfillSymbol(visible, face);
        }
        public void UpdateInfillIndicators()
        {
            // Re-applies the flag stored on the scene, for example after new infills have
            // appeared.
            ShowInfillIndicators(Scene.ShowInfillIndicators);
        }
        public void ShowInfillIndicators(bool visible)
        {
            // Stored on the scene first, so that UpdateInfillIndicators can replay it later.
            Scene.ShowInfillIndicators = visible;
            
            foreach (var face in mainform.Framework3D.Wireframe.Faces)
            {
                if (face.SceneInfill != null)
                face.SceneInfill.ShowIndicators = visible;
            }
            
            // Execution infills sit in a separate tree under RootExecution and are set by the
            // recursive helper.
            if (mainform.Scene.RootExecution != null)
            {
                this.ShowExecutionInfillIndicators(mainform.Scene.RootExecution, visible);
            }
        }

        /// <summary>
        /// Depth-first walk. A child that is an ExecutionInfill receives the flag and its own
        /// children are not visited; any other child is searched recursively.
        /// </summary>
        private void ShowExecutionInfillIndicators(GraphElement group, bool visible)
        {
            foreach (var child in group.Children)
            {
                var infill = child as ExecutionInfill;
                if (infill != null)
                {
                    infill.ShowIndicators = visible;
                }
                else
                {
                    this.ShowExecutionInfillIndicators(child, visible);
                }
            }
        }

        /// <summary>
        /// When the face has a non-empty infill grid and its first three symbol entries are each 0
        /// or 1, the flag is pushed down to the faces of every sash and the face itself is left
        /// unchanged. For example, entries 1,0,1 recurse, while 2,0,0, or fewer than three entries,
        /// set this face's own SceneInfill.
        /// </summary>
        private void ShowInfillSymbol(bool visible, WireframeFace face)
        {
            // The sequence is copied to an array so that its entries can be indexed and counted.
            var spl = face.FuSymbolNo.ToArray();
            if (!face.InfillGrid.IsEmpty && spl.Length > 2)
                if (spl[0] == 0 || spl[0] == 1)
                    if (spl[1] == 0 || spl[1] == 1)
                        if (spl[2] == 0 || spl[2] == 1)
                        {
                            foreach (var sash in face.InfillGrid.Sashes)
                                foreach (var fc in sash.Faces)
                                    ShowInfillSymbol(visible, fc);
                            return;
                        }
            if (face.SceneInfill != null)
            face.SceneInfill.ShowSymbol = visible;
        }

        /// <summary>
        /// Builds a chain of edges lying on one line through the start edge. It walks first from
        /// the start vertex side, then from the end vertex side. At each step it takes the first
        /// other edge at the vertex whose direction is parallel within |dot| &gt;= 0.9999, which is
        /// roughly 0.8 degrees. The result lists the start edge first, then the edges found on the
        /// first side, then those on the second.
        /// </summary>
        private List<Edge> ColinearEdges(Edge start)
        {
            List<Edge> Co = new List<Edge>();
            WireframeEdge wStart = start.WireframeRef as WireframeEdge;
            Co.Add(start);
            WireframeEdge wCur = wStart;
            WireframeEdge tmp;
            do
            {
                tmp = null;
                foreach (var candidate in wCur.StartVertex.Edges)
                    if (candidate != wCur)
                    {
                        // Meeting an edge already in the chain ends the scan of this vertex.
                        // Unless a parallel edge came earlier in the scan, the walk stops there,
                        // which also ends it on closed loops.
                        if (Co.Contains(candidate.SceneEdge))
                            break;
                        var v1 = (candidate.StartVertex.Coords - candidate.EndVertex.Coords).Normalized;
                        var v2 = (wCur.StartVertex.Coords - wCur.EndVertex.Coords).Normalized;
                        // Uses the absolute value, so edges pointing opposite ways still count.
                        // For example, (1,0,0) against (-1,0,0) gives |-1| = 1.
                        if (Math.Abs(Vect3.Dot(v1, v2)) >= 0.9999)
                        {
                            tmp = candidate;
                            break;
                        }
                    }
                if (tmp != null)
                {
                    wCur = tmp;
                    Co.Add(wCur.SceneEdge);
                }
            } while (tmp != null);

            // Restarts from the start edge for the other side. Edges already collected on the
            // first side are in Co, so they stop the scan instead of being added again.
            wCur = wStart;
            do
            {
                tmp = null;
                foreach (var candidate in wCur.EndVertex.Edges)
                    if (candidate != wCur)
                    {
                        if (Co.Contains(candidate.SceneEdge))
                            break;
                        var v1 = (candidate.StartVertex.Coords - candidate.EndVertex.Coords).Normalized;
                        var v2 = (wCur.StartVertex.Coords - wCur.EndVertex.Coords).Normalized;
                        if (Math.Abs(Vect3.Dot(v1, v2)) >= 0.9999)
                        {
                            tmp = candidate;
                            break;
                        }
                    }
                if (tmp != null)
                {
                    wCur = tmp;
                    Co.Add(wCur.SceneEdge);
                }
            } while (tmp != null);

            return Co;
        }


        /// <summary>
        /// Returns true only when the cross-section indicator is hit; that sets pickedLine so the
        /// release skips selection. Otherwise a left press checks targets in order: dimension, then
        /// dimension lock, then edge. The rubber band is started only when neither kind of
        /// dimension was hit.
        /// </summary>
        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            // Reset on every press, so a flag left over from an earlier lock click cannot swallow
            // this press's release.
            ignoreNextMouseUp = false;
            if (csTool.IsIndicatorPicked(e))
            {
                pickedLine = true;
                return true;
            }
            // Any mouse move clears this, so a right-button release only counts as a click when
            // the mouse did not move in between.
            click = true;
            if (e.Button == MouseButtons.Left)
            {
                Scene.updateBB();
                picker.Pick(e.Location, Scene.Camera, Scene);
                vec3 v = vec3.Zero;
                var dimension = picker.RetrieveOne<Dimension>(ref v);
                if (dimension != null)
                {
                    // Screen coordinates are computed from the control that raised the event, so
                    // the sender must be a Control.
                    DimensionClicked.Invoke(dimension, (sender as Control).PointToScreen(new System.Drawing.Point(e.Location.X, e.Location.Y)), (sender as Control).RectangleToScreen((sender as Control).ClientRectangle));
                }
                else
                {
                    var dimensionLock = picker.RetrieveOne<DimensionLock>(ref v);
                    if (dimensionLock != null)
                    {
                        LockDimensionClicked.Invoke(dimensionLock.TargetDim);
                        // The release that follows a lock click must not change the selection.
                        ignoreNextMouseUp = true;
                    }
                    else
                    {

                        mRubberBand.InitRubberband(e.Location);

                        var edge = picker.RetrieveOne<WireframeEdge>(ref v);
                        if (edge != null)
                        {
                           // For sash edges, the clicked edge is checked together with every
                           // already selected edge. If any of them is a contour edge of its first
                           // covering face, no drag candidate is kept and the press returns at
                           // once.
                           if(edge.Group is WireframeSash)
                            {
                                var selEdges = this.SelectedEdges;
                                selEdges.Add(edge);

                                if (selEdges.Exists((edg) => edg.CoveringFaces.Count > 0 && edg.CoveringFaces.First().ContourEdges.Contains(edg)))
                                {
                                    mEdgeDrag = null;
                                    return false;

                                }
                            }
                            // Becomes a drag candidate only; OnMouseMove starts a drag only if
                            // this edge is also selected.
                            mEdgeDrag = edge;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Changing phase drops every selected element that does not belong to the new phase. Edge
        /// and ColinearEdge both keep edges, and Static keeps ITelterelSelectable elements. Setting
        /// the same phase again does nothing.
        /// </summary>
        public Phase Phase
        {
            set
            {
                // The reversed enumeration is buffered before Deselect runs, so the set is not
                // changed while it is being enumerated. Deselect also runs while the old phase is
                // still stored. No condition matches Phase.AddonInfill, so switching to it drops
                // every selected element.
                if (phase != value)
                {
                    var mustRemoveFromSelection = new List<GraphElement>();
                    foreach (var element in selected.AsEnumerable().Reverse())
                        if (!((value == Phase.Infill && element is Infill)
                            || (value == Phase.Edge && element is Edge)
                            || (value == Phase.ColinearEdge && element is Edge)
                            || (value == Phase.Node && element is Node)
                            || (value == Phase.Static && element is ITelterelSelectable)
                                 ))
                            mustRemoveFromSelection.Add(element);
                    Deselect(mustRemoveFromSelection);
                    phase = value;
                }

            }
        }

        /// <summary>
        /// Set when a press hits the cross-section indicator. OnMouseUp skips left and right
        /// handling while it is set and clears it at the end.
        /// </summary>
        private bool pickedLine = false;

        /// <summary>
        /// Returns true while the cross-section line moves or while the rubber band grows. Handing
        /// an edge to the drag tool returns false, and so does a held left button over a selected
        /// drag edge that cannot be dragged, with nothing else done.
        /// </summary>
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            if (csTool.IsLineMoving(e))
                return true;
            click = false;
            if (e.Button.HasFlag(MouseButtons.Left))
            {
                if (mEdgeDrag != null && SelectedEdges.Contains(mEdgeDrag))
                {
                    if (CanDragEdge)
                    {
                       // The band is cleared before switching tools, so no stale rectangle stays
                       // behind.
                       mRubberBand.ClearRubberband();
                       mRubberBand.LassoInUse = false;
                        ChangeToDragEdgeTool?.Invoke(sender, e, mEdgeDrag);
                    }
                }
                else
                {
                    mRubberBand.UpdateRubberband(e.Location);
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Each selected edge needs exactly two perpendicular edges at each of its vertices. All
        /// selected edges must also be transoms or all mullions, and each must have exactly one
        /// covering face. For example, an edge with three perpendicular edges at its start vertex
        /// fails.
        /// </summary>
        private bool CanDragEdge
        {
            get
            {
                foreach (var selectedEdge in SelectedEdges)
                {
                    if (selectedEdge.StartVertex.Edges.Where((edg) => edg.IsPerpendicularWith(selectedEdge)).Count() != 2)
                        return false;
                    if (selectedEdge.EndVertex.Edges.Where((edg) => edg.IsPerpendicularWith(selectedEdge)).Count() != 2)
                        return false;
                }

                if (SelectedEdges.TrueForAll((edg) => edg.IsTransom)
                    || SelectedEdges.TrueForAll((edg) => edg.IsMullion))
                {
                    return SelectedEdges.TrueForAll((edge) => edge.CoveringFaces.Count == 1);
                }
                return false;
            }
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            // Consumes the flag set by a dimension-lock press and leaves the selection unchanged.
            if (ignoreNextMouseUp)
            {
                ignoreNextMouseUp = false;
                return false;
            }
            if (e.Button == MouseButtons.Left && !pickedLine)
            {
                mEdgeDrag = null;
                if (Scene.Camera != null)
                {
                    List<GraphElement> intersected;
                    // True when the band's start and end match, meaning the release happened where
                    // the press began.
                    bool isClick = (mRubberBand.RubberBandStart == mRubberBand.RubberBandEnd);
                    bool allElements = false;
                    if (mRubberBand.isInuse())
                    {
                        intersected = mRubberBand.GetIntersectedElements(allElements);

                        switch (phase)
                        {
                            case Phase.Edge:
                            case Phase.ColinearEdge:
                                intersected = intersected.FindAll((element) => element is Edge);
                                break;
                            case Phase.Infill:
                                intersected = intersected.FindAll((element) => element is Infill);
                                break;
                            case Phase.Node:
                                intersected = intersected.FindAll((element) => element is Node);
                                break;
                            // Without Ctrl, or with an empty selection, only the first load in the
                            // band is taken. Supports are considered only when no load was taken
                            // and no load is already selected. For example, with Ctrl held and a
                            // load already selected, nothing is picked at all. With Ctrl and only
                            // supports selected, the supports of every vertex with a child in the
                            // band are added.
                            case Phase.Static:
                                var selList = new List<GraphElement>(intersected);
                                intersected.Clear();
                                if (selected.Count == 0 || !Control.ModifierKeys.HasFlag(Keys.Control))
                                    foreach (var candidate in selList)
                                    {
                                        if (candidate is IWireframeLoadSceneElement)
                                        {
                                            intersected.Add(candidate);
                                            break;
                                        }
                                    }
                                if (intersected.Count == 0 && SelectedLoads.Count == 0)
                                    foreach (var v in Scene.Model.Verts)
                                    {
                                        // Matches a support when any of its children is among the
                                        // picked elements.
                                        var hs = v.SceneSupports.Where(x => x.Children.FirstOrDefault(y => selList.Contains(y)) != null);
                                        foreach (var h in hs)
                                        {
                                            intersected.Add(h);
                                        }
                                    }
                                break;
                            case Phase.AddonInfill:
                                intersected = intersected.FindAll((element) => element is Infill && element.Tag == SelectionTag.EmptyAddonInfill);
                                break;


                        }
                        // Applied after the phase filter: only elements whose wireframe reference
                        // belongs to the active selection group survive.
                        intersected = intersected.FindAll(element => SelectionGroup.Elements.Contains(element.WireframeRef));
                    }
                    else
                    {
                        mRubberBand.LassoInUse = false;
                        // A plain click casts a single ray from the cursor instead of using the
                        // band.
                        Ray r = Scene.Camera.Cast(e.Location);
                        intersected = Scene.Pick(r);
                        switch (phase)
                        {
                            case Phase.Edge:
                            case Phase.ColinearEdge:
                            case Phase.Infill:
                                // In these three phases a click accepts both edges and non-addon
                                // infills. The narrowing step below then prefers an edge.
                                intersected = intersected.FindAll((element) => element is Edge || (element is Infill && element.Tag != SelectionTag.EmptyAddonInfill));
                                break;
                            case Phase.Node:
                                // Falls back from nodes to edges and then to infills, so a click
                                // in Node phase that misses every node still selects the edge or
                                // infill underneath.
                                var nodes = intersected.FindAll((element) => element is Node);
                                if (nodes.Count == 0)
                                    nodes = intersected.FindAll((element) => element is Edge);
                                if (nodes.Count == 0)
                                    nodes = intersected.FindAll((element) => element is Infill);
                                intersected = nodes;
                                break;
                            case Phase.Static:
                                var selListx = new List<GraphElement>(intersected);
                                intersected.Clear();
                                // Same load and support rule as the rubber-band branch, applied to
                                // the ray hits.
                                if (selected.Count == 0 || !Control.ModifierKeys.HasFlag(Keys.Control))
                                    foreach (var candidate in selListx)
                                    {
                                        if (candidate is IWireframeLoadSceneElement)
                                        {
                                            intersected.Add(candidate);
                                            break;
                                        }
                                    }
                                if (intersected.Count == 0 && SelectedLoads.Count == 0)
                                    foreach (var v in Scene.Model.Verts)
                                    {
                                        var hs = v.SceneSupports.Where(x => x.Children.FirstOrDefault(y => selListx.Contains(y)) != null);
                                        foreach (var h in hs)
                                        {
                                            intersected.Add(h);
                                        }
                                    }
                                break;

                            case Phase.AddonInfill:
                                // Falls back from addon infills to edges and then to any infill,
                                // in the same order as Node phase.
                                var addonInfills = intersected.FindAll((element) => element is Infill && element.Tag == SelectionTag.EmptyAddonInfill);
                                if (addonInfills.Count == 0)
                                    addonInfills = intersected.FindAll((element) => element is Edge);
                                if (addonInfills.Count == 0)
                                    addonInfills = intersected.FindAll((element) => element is Infill);
                                intersected = addonInfills;
                                break;

                        }
                        intersected = intersected.FindAll(element => SelectionGroup.Elements.Contains(element.WireframeRef));

                        // A click keeps one element: the first edge if there is one, otherwise the
                        // first remaining hit in pick order.
                        if (intersected.Count > 1)
                        {
                            GraphElement edge = intersected.Find((element) => element is Edge);
                            if (edge != null)
                            {
                                intersected.Clear();
                                intersected.Add(edge);
                            }
                            else
                            {
                                intersected.RemoveRange(1, intersected.Count - 1);
                            }
                        }

                        // Clicking an element that is already selected: with Ctrl it is deselected
                        // and the method returns true at once; in ColinearEdge phase its whole
                        // colinear chain is deselected. Without Ctrl, the phase toggles between
                        // Edge and ColinearEdge, so a second click on a selected edge switches to
                        // selecting its chain.
                        if (intersected.Count > 0 && selected.Contains(intersected[0]))
                        {
                            if (Control.ModifierKeys.HasFlag(Keys.Control))
                            {
                                if (phase == Phase.ColinearEdge)
                                {
                                    intersected = ColinearEdges(intersected[0] as Edge).Cast<GraphElement>().ToList();
                                }
                                Deselect(intersected);
                                return true;
                            }

                            if (phase == Phase.Edge)
                            {
                                mainform.SelectionMode = SelectionMode.ColinearEdge;
                                // Writes the field directly, so the Phase setter's pruning does
                                // not run on this toggle.
                                phase = Phase.ColinearEdge;
                            }
                            else if (phase == Phase.ColinearEdge)
                            {
                                mainform.SelectionMode = SelectionMode.Edge;
                                phase = Phase.Edge;

                            }
                        }
                    }
                    // Replaces each remaining edge by its colinear chain. Chain members are
                    // removed from the pending list, so edges that ColinearEdges returns together
                    // are looked up only once.
                    if (phase == Phase.ColinearEdge && intersected.Count > 0 && intersected[0] is Edge)
                    {
                        var allco = new List<Edge>();
                        if (!isClick && allElements)
                            while (intersected.Count > 0)
                            {
                                var CoEdges = ColinearEdges(intersected[0] as Edge);
                                if (CoEdges.Find((elem) => !intersected.Contains(elem)) == null)
                                    allco.AddRange(CoEdges);
                                intersected.RemoveAll(elem => CoEdges.Contains(elem));
                            }
                        else
                            while (intersected.Count > 0)
                            {
                                var CoEdges = ColinearEdges(intersected[0] as Edge);
                                allco.AddRange(CoEdges);
                                intersected.RemoveAll(elem => CoEdges.Contains(elem));
                            }
                        intersected = allco.Cast<GraphElement>().ToList();
                    }


                    bool updated;
                    // Ctrl adds to the selection. Otherwise the whole selection is replaced, with
                    // sendEvent lowered around the deselect-then-select pair and a single
                    // SelectionChanged raised afterwards if either call reported a change.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        updated = this.Select(intersected);
                    else
                    {
                        sendEvent = false;
                        updated = this.Deselect(selected);
                        updated |= this.Select(intersected);
                        sendEvent = true;
                        if (updated)
                            SelectionChanged?.Invoke(this.SelectedWF);
                    }

                    mRubberBand.ClearRubberband();
                    // A rubber-band release is reported as handled even when the selection did not
                    // change.
                    return updated || !isClick;
                }
            }
            else if (e.Button == MouseButtons.Right && !pickedLine && phase == Phase.Node && click)
            {
                Ray r = Scene.Camera.Cast(e.Location);
                EndEdge end = Scene.Pick(r)?.FirstOrDefault((element) => element is EndEdge) as EndEdge;
                if (end != null)
                {
                    WireframeEndEdge wEnd = end.WireframeRef as WireframeEndEdge;
                    // With a frame-locked current face, end edges of a node typed "Corner" cannot
                    // be renumbered, and no dialog opens.
                    if ((mainform.CurrentFace != null) && (mainform.CurrentFace.InfillType.FrameLocked) && (wEnd.VertexParent.NodeTypeName == "Corner")) return false;
                    EdgeNumberForm form = new EdgeNumberForm();
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = (sender as Control).PointToScreen(e.Location);
                    // The dialog is one-based and the stored index zero-based. For example, an end
                    // edge at index 2 shows as 3; entering 1 swaps the entries at indices 2 and 0.
                    int start = wEnd.Number; form.Number = wEnd.Number + 1;

                    if (form.ShowDialog() == DialogResult.OK && form.Number - 1 != start)
                    {
                        // Automatic ordering is switched off before the manual swap.
                        wEnd.VertexParent.EndEdges.AutomaticMode = false;
                        WireframeEdge tmp = wEnd.VertexParent.EndEdges[start];
                        wEnd.VertexParent.EndEdges[start] = wEnd.VertexParent.EndEdges[form.Number - 1];
                        wEnd.VertexParent.EndEdges[form.Number - 1] = tmp;
                        // The vertex's model object is invalidated before the framework rebuilds
                        // the wireframe model, its graph element after, and the form is told last
                        // that the wireframe changed.
                        wEnd.VertexParent.InvalidateModelObject();
                        mainform.Framework3D.UpdateWireframeModelObject(new Kernel.dotnet.M_NoError());
                        wEnd.VertexParent.InvalidateGraphElement();
                        mainform.OnWireframeChanged();
                        return true;
                    }
                }
            }
            // Reached by every path that does not return earlier, so a pickedLine press is cleared
            // by its release.
            pickedLine = false;
            return false;
        }

        RubberBand mRubberBand;

        bool click = false;

        /// <summary>
        /// With an empty stack, a new group is built on every read from the building-block chains
        /// and those root subgroups that are sashes or construction groups; other subgroup types
        /// are left out. Otherwise the group on top of the stack is used.
        /// </summary>
        public SelectionGroup SelectionGroup
        {
            get
            {
                if (selectionGroupStack.Count == 0)
                {
                    var result = new SelectionGroup();
                    if (mainform.Framework3D.BuildingBlockStructure != null)
                    {
                        foreach (var chain in mainform.Framework3D.BuildingBlockStructure.Blocks.Chains)
                        {
                            result.Add(chain.WireframeGroup);
                        }
                    }
                    foreach (var group in mainform.Framework3D.Wireframe.RootGroup.SubGroups)
                    {
                        var sash = group as WireframeSash;
                        if (sash != null)
                            result.Add(sash);

                        else
                        {
                            var cons = group as WireframeConstructionGroup;
                            if (cons != null)
                                result.Add(cons);

                        }
                    }
                    return result;
                }
                else
                    return selectionGroupStack.Peek();
            }
        }
        /// <summary>
        /// A middle double-click refocuses the camera on the scene root. A left double-click in
        /// Infill selection mode opens the first picked face: an empty grid goes to framework
        /// editing and returns false, a filled grid is entered and returns true.
        /// </summary>
        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                Scene.Camera.Focus(Scene, Scene.Root);
                return true;
            }
            if (e.Button != MouseButtons.Left)
                return false;
            Ray r = Scene.Camera.Cast(e.Location);
            var list = Scene.Pick(r);
            // Picks are limited to the active selection group, just as single clicks are.
            list = list.FindAll(element => SelectionGroup.Elements.Contains(element.WireframeRef));

            if (list.Count == 0)
            {
                DoubleclickOnNothing?.Invoke();
                return false;
            }
            // Checks the form's SelectionMode, not this tool's phase.
            if (mainform.SelectionMode == SelectionMode.Infill)
            {
                var face = list.First().WireframeRef as WireframeFace;
                if(face!=null)
                {
                    if (face.InfillGrid.IsEmpty)
                    {
                        mainform.EditInfillFramework(face);
                    }
                    else
                    {
                        mainform.enterInfill(face);
                        return true;
                    }
                }
            }


            return false;
        }
        /// <summary>
        /// Refused when nothing is selected, or when the node or edge panel disallows deletion in
        /// its phase. The typed lists are captured before DeselectAll, because they are read from
        /// the selection.
        /// </summary>
        public bool DeleteSelected()
        {
            if (selected.Count == 0 || ((!mainform.TPFormNode.CanDeleteButton() && phase==Phase.Node) || (!mainform.TPFormEdge.CanDeleteButton() && (phase==Phase.Edge || phase==Phase.ColinearEdge))))
                return false;

            switch (phase)
            {
                case Phase.Edge:
                case Phase.ColinearEdge:
                    var edges = SelectedEdges;
                    DeselectAll();
                    mainform.Framework3D.Wireframe.RemoveEdges(edges);
                    break;

                case Phase.Infill:
                    var faces = SelectedFaces;
                    DeselectAll();
                    mainform.Framework3D.Wireframe.RemoveFaces(faces);
                    break;

                case Phase.Node:
                    var verts = SelectedNodes;
                    DeselectAll();
                    mainform.Framework3D.Wireframe.RemoveVertices(verts);
                    break;
                case Phase.AddonInfill:
                    var infills = SelectedAddonInfills;
                    DeselectAll();
                    foreach (var infill in infills)
                        mainform.Framework3D.Wireframe.RemoveAddonInfill(infill);
                    break;

                case Phase.Static:
                    var supports = SelectedSupports;
                    var loads = SelectedLoads;
                    DeselectAll();
                    // Each support removes its own properties from its vertex's support list, and
                    // that vertex's graph element is invalidated.
                    foreach (var s in supports)
                    {
                        s.Properties.Vertex.SupportProperties.Remove(s.Properties);
                        s.Properties.Vertex.InvalidateGraphElement();
                    }
                    if (loads.Count > 0)
                    {
                        foreach (var aload in loads)
                            aload.Delete();
                        // Load sizes are recomputed only when at least one load was deleted.
                        UpdateLoadFactorSize();
                    }
                    break;
            }
            // Raised for every deletion that passed the guard, including phases the switch does
            // not handle.
            ElementsDeleted?.Invoke(phase);
            OnApplyed();
            return true;
        }
        /// <summary>
        /// Scales all loads on all edges by one shared factor, MaxForceLength divided by the
        /// largest force. maxForce starts at 1, so the factor never exceeds MaxForceLength. For
        /// example, a largest force of 250 gives MaxForceLength/250, and forces that all stay below
        /// 1 give MaxForceLength itself.
        /// </summary>
        public void UpdateLoadFactorSize()
        {
            //compute resizing factor
            double maxForce = 1;
            foreach (var edge in mainform.Framework3D.Wireframe.Edges)
            {
                foreach (var load in edge.Loads)
                {
                    maxForce = Math.Max(maxForce, load.GetMaxForceValue());
                }
            }
            double forceSizeFactor = WireframeLoad.MaxForceLength / maxForce;

            foreach (var edge in mainform.Framework3D.Wireframe.Edges)
            {
                foreach (var load in edge.Loads)
                {
                    load.SizeFactor = forceSizeFactor;
                }
            }
        }
        /// <summary>
        /// Adds every edge, vertex or face of the active selection group according to the phase,
        /// without clearing the current selection first. Other phases return false.
        /// </summary>
        private bool SelectAll()
        {
            switch (phase)
            {
                case Phase.Edge:
                case Phase.ColinearEdge:
                    return Select(SelectionGroup.Edges.ConvertAll<GraphElement>((edge) => edge.SceneEdge));
                case Phase.Node:
                    return Select(SelectionGroup.Vertices.ConvertAll<GraphElement>((vertex) => vertex.SceneNode));
                case Phase.Infill:
                    return Select(SelectionGroup.Faces.ConvertAll<GraphElement>((face) => face.SceneInfill));
                default:
                    return false;
            }
        }
        /// <summary>
        /// Ctrl+A is compared as an exact key combination, so Ctrl+Shift+A does not match.
        /// </summary>
        public override bool OnKeyPress(object sender, Keys e)
        {
            if (e == Keys.Delete)
                return DeleteSelected();
            else if (e == (Keys.A | Keys.Control))
                return SelectAll();
            return false;
        }

        /// <summary>
        /// Until it is set, this holds the enum's default value. Assigning through the Phase
        /// property prunes the selection, while OnMouseUp writes the field directly.
        /// </summary>
        private Phase phase;
        public override void Detach()
        {
            // Detaching the tool clears the whole selection.
            DeselectAll();
        }


        /// <summary>
        /// Lowered by OnMouseUp around its deselect-then-select pair.
        /// </summary>
        private bool sendEvent = true;
        /// <summary>
        /// Public stack; a group pushed here replaces the computed default group until it is
        /// popped.
        /// </summary>
        public Stack<SelectionGroup> selectionGroupStack = new Stack<SelectionGroup>();
    }
}
