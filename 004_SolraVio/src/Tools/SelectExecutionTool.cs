/*
 * Selects execution edges and infills in the 3D scene by click or rubber-band drag. The mouse
 * handlers turn a click into a ray pick, or a drag into a pyramid pick through the rectangle. They
 * keep only edges and infills and then call Select or Deselect. Select widens each picked edge or
 * infill to its whole group by ID and SubID, puts on the selection material after recording the
 * original materials in materialDict, and raises SelectPartList. Deselect restores those materials
 * and raises DeselectPartList. The rubber band is a four-line scene node that is added on press,
 * reshaped on move and removed on release.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Framework3D.VirtualDatabase;

namespace SolraVio.Tools
{

    public class SelectExecutionTool : SceneTool
    {
        /// <summary>
        /// Must be assigned before mouse input, since OnMouseDown and OnMouseMove call it directly.
        /// </summary>
        public CrossSectionTool csTool;

        /// <summary>
        /// Raised by a left double-click whose ray hits nothing.
        /// </summary>
        public Action DoubleclickOnNothing;
        public Action<HashSet<GraphElement>> SelectPartList;
        public Action<IEnumerable<GraphElement>> DeselectPartList;

        /// <summary>
        /// Set when a press lands on the cross-section indicator; the release that ends that drag
        /// skips selection and resets the flag.
        /// </summary>
        private bool draggingCrossSectionLine = false;
        private bool onlyPickLORRETOR = false;
        private bool showEdgeStart = false;
        
        //The list of 'elements' that are selected via the tool
        private HashSet<GraphElement> selected = new HashSet<GraphElement>();
        
        //The actual selection list
        public List<GraphElement> Selected => selected.ToList();
        /// <summary>
        /// Counts only elements actually selected, after group expansion.
        /// </summary>
        public int SelectedCount => this.selected.Count;
        public bool OnlyPickLORRETOR { set => onlyPickLORRETOR = value; }
        public bool ShowEdgeStart {
            get => showEdgeStart;
            // Assigning the current value returns early; otherwise the first StartPoint-tagged
            // child of each selected edge is shown or hidden to match.
            set
            {
                if (showEdgeStart == value)
                    return;
                showEdgeStart = value;
                foreach (GraphElement element in selected)
                    if (element is ExecutionEdge)
                        foreach (GraphElement child in element.Children)
                            if (child.Tag == SelectionTag.StartPoint)
                            {
                                child.Visible = showEdgeStart;
                                break;
                            }
            }
        }

        //Used for storing actual and the map between actual and printed edges, as well as actual and first infill of typotype
        public Dictionary<System.UInt32, Dictionary<System.UInt32, List<ExecutionEdge>>> executionEdgesMap = new Dictionary<System.UInt32, Dictionary<System.UInt32, List<ExecutionEdge>>>();
        /// <summary>
        /// Keyed by ID, then SubID, to the list of elements that make up one group, like the edge
        /// map before it; Select indexes both maps directly, so every picked edge or infill needs
        /// an entry there or a KeyNotFoundException is thrown.
        /// </summary>
        public Dictionary<System.UInt32, Dictionary<System.UInt32, List<ExecutionInfill>>> executionInfillsMap = new Dictionary<System.UInt32, Dictionary<System.UInt32, List<ExecutionInfill>>>();
        public Dictionary<System.UInt32, List<GraphElement>> executionLORRETORMap = new Dictionary<System.UInt32, List<GraphElement>>();

        //Mostly used for storing the original materials of objects when we change the materials of these objects
        Dictionary<GraphElement, Material> materialDict = new Dictionary<GraphElement, Material>();

        /// <summary>
        /// Shared material put on each selected element in place of its own.
        /// </summary>
        Material mSelectedMat = new Material(1.0f, new vec3(1.0f, 0.15f, 0.15f), new vec3(0f,0f,0f), 0f);

        public SelectExecutionTool(FrameworkScene scene) : base(scene)
        { }
        
        public bool Select(GraphElement element, bool selectPartList = true)
        {
            return Select(new List<GraphElement>() { element }, selectPartList);
        }

        /// <summary>
        /// Wraps the element in a list and always notifies DeselectPartList.
        /// </summary>
        public bool Deselect(GraphElement element)
        {
            return Deselect(new List<GraphElement>() { element }, true);
        }

        public bool Select(IEnumerable<GraphElement> elements, bool selectPartList = true, bool rubberband = false)
        {
            // True when at least one passed element is not yet selected; for example, passing
            // {a,b} with only a selected gives 1 != 2. It is worked out before filtering and
            // expansion, so an element that LORRETOR mode drops still counts, and duplicate
            // entries in the input also make it true.
            bool UpdateGraphitteTable = (selected.Intersect(elements).Count() != elements.Count());
            List<GraphElement> elementsToSelect = new List<GraphElement>();
            // In LORRETOR-only mode, anything that is not a LORRETOR edge is dropped, infills included.
            if (onlyPickLORRETOR)
            {
                // Only edges flagged IsForLORRETOR survive, each widened to all edges with the
                // same ID and SubID.
                foreach (GraphElement element in elements)
                    if ((element is ExecutionEdge execEdge) && (execEdge.IsForLORRETOR))
                    {
                        //Select entire common LORRETOR
                        foreach (ExecutionEdge edge in executionEdgesMap[execEdge.getID()][execEdge.getSubID()])
                        {
                            elementsToSelect.Add(edge);
                        }
                    }
            }
            else
            {
                foreach (GraphElement element in elements)
                {
                    // Each edge or infill brings in its whole group; any other element is taken as
                    // it is.
                    if (element is ExecutionEdge execEdge)
                        foreach(ExecutionEdge edge in executionEdgesMap[execEdge.getID()][execEdge.getSubID()])
                        {
                            elementsToSelect.Add(edge);
                        }
                    else if (element is ExecutionInfill execInfill)
                        foreach (ExecutionInfill infill in executionInfillsMap[execInfill.getID()][execInfill.getSubID()])
                        {
                            elementsToSelect.Add(infill);
                        }
                    else
                        elementsToSelect.Add(element);
                }
            }
            // Null, native-null and already selected elements are skipped, so an element shared by
            // overlapping groups is handled once; original materials are recorded before
            // replacement so that Deselect can put them back.
            foreach (GraphElement element in elementsToSelect)
            {
                if (element != null && !element.is_nullptr() && !selected.Contains(element))
                {
                    FillMaterialDict(element);
                    element.SetMaterial(mSelectedMat);

                    (element as ExecutionEdge)?.DrawLinesEvenInBackground(true);
                    // While start markers are shown, the first StartPoint child of a newly
                    // selected element becomes visible.
                    if (showEdgeStart)
                        foreach (GraphElement child in element.Children)
                            if (child.Tag == SelectionTag.StartPoint)
                            {
                                child.Visible = true;
                                break;
                            }

                    selected.Add(element);
                }
            }

            // Passes the whole selection set, not just the new elements, and only when it is
            // non-empty.
            if (selectPartList && selected.Count > 0)
                SelectPartList?.Invoke(selected);
            
            return UpdateGraphitteTable;
        }

        public bool Deselect(IEnumerable<GraphElement> elements, bool deselectPartList = true)
        {
            bool UpdateGraphitteTable = false;
            // Callers pass the selected set itself (DeselectAll, OnMouseUp), so copying first
            // avoids changing the set while it is being enumerated.
            elements = elements.ToList();
            foreach (GraphElement element in elements)
            {
                if (element != null && !element.is_nullptr() && selected.Contains(element))
                {
                    UpdateGraphitteTable = true;
                    SetOriginalMaterial(element);

                    (element as ExecutionEdge)?.DrawLinesEvenInBackground(false);
                    if (showEdgeStart)
                        foreach (GraphElement child in element.Children)
                            if (child.Tag == SelectionTag.StartPoint)
                            {
                                child.Visible = false;
                                break;
                            }

                    selected.Remove(element);
                }
            }
            // Notifies with every passed element, including ones that were not selected.
            if (deselectPartList)
                DeselectPartList?.Invoke(elements);
            
            return UpdateGraphitteTable;
        }

        /// <summary>
        /// Walks the subtree depth-first and records the material of every Mesh, overwriting any
        /// earlier entry for the same element.
        /// </summary>
        public void FillMaterialDict(GraphElement element)
        {
            foreach (GraphElement child in element.Children)
                FillMaterialDict(child);

            if (element is Mesh)
                materialDict[element] = (element as Mesh).GetMaterial();
        }

        /// <summary>
        /// Restores and forgets the recorded material of each Mesh in the subtree, so each of those
        /// meshes must have been recorded by FillMaterialDict first.
        /// </summary>
        public void SetOriginalMaterial(GraphElement element)
        {
            if (element is Mesh)
            {
                element.SetMaterial(materialDict[element]);
                materialDict.Remove(element);
            }
            foreach (GraphElement child in element.Children)
                SetOriginalMaterial(child);
        }

        /// <summary>
        /// Screen pixels of the band; equal values mean the mouse has not been dragged.
        /// </summary>
        Point RubberBandStart;
        Point RubberBandEnd;

        /// <summary>
        /// Scene node holding the four band lines while a band is shown; null otherwise.
        /// </summary>
        GraphElement rbRoot = null;
        Line rbLine0;
        Line rbLine1;
        Line rbLine2;
        Line rbLine3;

        bool LassoInUse = false;
        /// <summary>
        /// Starts with start and end equal, so all four corners coincide until the first move.
        /// </summary>
        private void InitRubberband(Point coordinates)
        {

            LassoInUse = true;

            RubberBandStart = RubberBandEnd = coordinates;

            Ray topLeft = Scene.Camera.Cast(RubberBandStart);
            Ray topRight = Scene.Camera.Cast(new Point(RubberBandEnd.X, RubberBandStart.Y));
            Ray botRight = Scene.Camera.Cast(RubberBandEnd);
            Ray botLeft = Scene.Camera.Cast(new Point(RubberBandStart.X, RubberBandEnd.Y));

            // Each corner is placed one Direction length along its ray from the ray origin, which
            // keeps the rectangle in front of the camera.
            vec3 top0 = topLeft.Origin + topLeft.Direction;
            vec3 top1 = topRight.Origin + topRight.Direction;
            vec3 top2 = botRight.Origin + botRight.Direction;
            vec3 top3 = botLeft.Origin + botLeft.Direction;

            rbLine0 = new Line(top0, top1, new vec4(1f, 0.5f, 0f, 1f));
            rbLine1 = new Line(top1, top2, new vec4(1f, 0.5f, 0f, 1f));
            rbLine2 = new Line(top2, top3, new vec4(1f, 0.5f, 0f, 1f));
            rbLine3 = new Line(top3, top0, new vec4(1f, 0.5f, 0f, 1f));

            rbRoot = new GraphElement();
            rbRoot.Children.Add(rbLine0);
            rbRoot.Children.Add(rbLine1);
            rbRoot.Children.Add(rbLine2);
            rbRoot.Children.Add(rbLine3);

            // Attaching the node to the scene root puts it in the scene graph, and Invalidate
            // marks it for redraw.
            Scene.Root.Children.Add(rbRoot);

            Scene.Invalidate(rbRoot);
        }
        private void UpdateRubberband(Point coordinates)
        {
            // Moves with no band, such as a drag that began on the cross-section indicator, are
            // ignored.
            if(LassoInUse && rbRoot != null)
            {
                RubberBandEnd = coordinates;

                Ray topLeft = Scene.Camera.Cast(RubberBandStart);
                Ray topRight = Scene.Camera.Cast(new Point(RubberBandEnd.X, RubberBandStart.Y));
                Ray botRight = Scene.Camera.Cast(RubberBandEnd);
                Ray botLeft = Scene.Camera.Cast(new Point(RubberBandStart.X, RubberBandEnd.Y));

                vec3 top0 = topLeft.Origin + topLeft.Direction;
                vec3 top1 = topRight.Origin + topRight.Direction;
                vec3 top2 = botRight.Origin + botRight.Direction;
                vec3 top3 = botLeft.Origin + botLeft.Direction;

                // The existing lines are reshaped rather than recreated.
                rbLine0.SetLine(top0, top1);
                rbLine1.SetLine(top1, top2);
                rbLine2.SetLine(top2, top3);
                rbLine3.SetLine(top3, top0);

                Scene.Invalidate(rbLine0);
                Scene.Invalidate(rbLine1);
                Scene.Invalidate(rbLine2);
                Scene.Invalidate(rbLine3);
            }
        }
        /// <summary>
        /// Repeated calls do nothing, because rbRoot is nulled on the first call.
        /// </summary>
        private void ClearRubberband()
        {
            if (rbRoot != null)
            {
                LassoInUse = false;

                rbRoot.Postrender();
                rbRoot.Children.Clear();
                Scene.Root.Children.Remove(rbRoot);
                rbRoot = null;
            }
        }

        /// <summary>
        /// A press on the cross-section indicator takes priority and starts no band; a left press
        /// starts a band but returns false, so the event is not consumed.
        /// </summary>
        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {

            if (csTool.IsIndicatorPicked(e))
            {
                draggingCrossSectionLine = true;
                return true;
            }

            if (e.Button == MouseButtons.Left)
                InitRubberband(e.Location);            

            return false;
        }

        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            // An active cross-section line move consumes the event before any band update.
            if (csTool.IsLineMoving(e))
                return true;

            if (e.Button.HasFlag(MouseButtons.Left))
            {
                UpdateRubberband(e.Location);
                return true;
            }
            return false;
        }

        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            // Selection runs only for a left release that does not end a cross-section drag, and
            // only when a camera exists.
            if (e.Button == MouseButtons.Left && !draggingCrossSectionLine && Scene.Camera != null)
            {
                bool handlePiece = false;
                bool UpdateGraphitteTable;
                var pickedElements = new List<GraphElement>();

                bool rubberBandMove = RubberBandStart != RubberBandEnd;
                bool parsePieceArticles = false;
                if (rubberBandMove)
                {
                    var tmp = RubberBandStart;
                    // Normalizes the rectangle to top-left and bottom-right, so start (300,200)
                    // and end (100,250) become (100,200) and (300,250).
                    RubberBandStart = new Point(Math.Min(tmp.X, RubberBandEnd.X), Math.Min(tmp.Y, RubberBandEnd.Y));
                    RubberBandEnd = new Point(Math.Max(tmp.X, RubberBandEnd.X), Math.Max(tmp.Y, RubberBandEnd.Y));
                    // A zero width or height is widened by one pixel, so start (50,40) and end
                    // (50,90) give end (51,90).
                    if (RubberBandStart.X == RubberBandEnd.X)
                        RubberBandEnd = new Point(RubberBandEnd.X + 1, RubberBandEnd.Y);
                    if (RubberBandStart.Y == RubberBandEnd.Y)
                        RubberBandEnd = new Point(RubberBandEnd.X, RubberBandEnd.Y + 1);

                    //Collect everything                
                    var pyramid = Scene.Camera.Cast(RubberBandStart, RubberBandEnd);
                    pickedElements = Scene.Pick(pyramid, parsePieceArticles);
                    // With handlePiece false, only edges and infills pass.
                    pickedElements = pickedElements.FindAll(element => element is ExecutionEdge || element is ExecutionInfill || (handlePiece ? element is ExecutionPieceArticle : false));

                    ClearRubberband();
                }
                else
                {
                    // A plain click still removes the band added on press and resets the lasso
                    // flag.
                    ClearRubberband();
                    //Collect closest element                                
                    var ray = Scene.Camera.Cast(e.Location);
                    // Each result pairs an element with a distance, and the list order is used as
                    // it stands.
                    var distPickedElements = Scene.DistPick(ray);
                    distPickedElements = distPickedElements.FindAll(element => element.Item1 is ExecutionEdge || element.Item1 is ExecutionInfill || (handlePiece ? element.Item1 is ExecutionPieceArticle : false));
                    if (distPickedElements.Count > 0)
                    {
                        //Item2 is the distance value but this is not all corrected due to the way it is evaluated within the 3DfwkKernel project
                        //Since there is more than one element in the clicking area, we want to prioritise edges and infills and since edges are higher
                        //on the priority list if there are both an edge and infill in there then select the edge
                        if (distPickedElements.Count > 1
                            && distPickedElements.Any(element => element.Item1 is ExecutionEdge)
                            && distPickedElements.Any(element => element.Item1 is ExecutionInfill))
                        {
                            // After filtering, the first non-infill entry is the first edge, so an
                            // edge wins when both kinds are hit.
                            pickedElements.Add(distPickedElements.First(element => !(element.Item1 is ExecutionInfill)).Item1);
                        }
                        else
                        {
                            pickedElements.Add(distPickedElements[0].Item1);
                        }
                    }
                    if (pickedElements.Count > 0)
                    {
                        // Ctrl-clicking an element that is already selected deselects only that
                        // element and not its group.
                        if(selected.Contains(pickedElements[0]))
                        {
                            if((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                Deselect(pickedElements);
                                return true;
                            }
                        }
                    }
                }

                // Ctrl adds to the selection; otherwise the selection is replaced, so a click on
                // empty space without Ctrl clears it.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    UpdateGraphitteTable = Select(pickedElements, true, rubberBandMove);
                }
                else
                {
                    UpdateGraphitteTable = Deselect(selected);
                    // Select is placed first so that it always runs; the other order would skip it
                    // once the deselect had returned true.
                    UpdateGraphitteTable = Select(pickedElements, true, rubberBandMove) || UpdateGraphitteTable;
                }

                // A drag reports true even when the selection did not change.
                return UpdateGraphitteTable || rubberBandMove;
            }

            // Reached by non-left releases, by the release that ends a cross-section drag, or when
            // there is no camera.
            draggingCrossSectionLine = false;
            return false;
        }

        public override bool OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A middle double-click focuses the camera on the scene root.
            if (e.Button == MouseButtons.Middle)
            {
                Scene.Camera.Focus(Scene, Scene.Root);
                return true;
            }
            else if (e.Button != MouseButtons.Left || (LassoInUse && RubberBandStart != RubberBandEnd))
                return false;

            // A left double-click on empty space raises DoubleclickOnNothing; a hit does nothing
            // further, and both paths return false.
            var ray = Scene.Camera.Cast(e.Location);
            var distPickedElements = Scene.DistPick(ray);
            if (distPickedElements.Count == 0)
            {
                DoubleclickOnNothing?.Invoke();
                return false;
            }
            
            return false;
        }

        /// <summary>
        /// Passes the live set, which Deselect copies before removing elements; nothing is notified
        /// when the set is already empty.
        /// </summary>
        public void DeselectAll()
        {
            if(selected.Count > 0)
                Deselect(selected);
        }
    }
}
