/*
 * Keeps a structural model of nodes, beams (each made of edges), panels, supports and loads
 * consistent, and turns it into a 3D scene. CommitChanges rebuilds beam edges and node links, then
 * splits beams at the nodes where they should be divided, restarting itself after each split.
 * Outside full reconstruction it then fuses collinear beams back together, refreshes loads and
 * panels, and rebuilds support fixations from the per-panel definitions that GetFixationDef
 * stores. Finally it snaps node coordinates to the panel lines. UpdateWireframeModel copies nodes
 * and beams into the wireframe model, Update turns that wireframe into infills, beam bodies and
 * node spheres, and the GetNext*Id counters, resynchronised by CalculateIDs, number new elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Wireframe;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
    public partial class Static3DFramework : IDisposable
    {
        /// <summary>
        /// The element lists; the public setters replace them whole. CommitChanges and the merge
        /// and divide methods add and remove beams and nodes in these lists while looping over
        /// them.
        /// </summary>
        private List<StaticSupport> _supports;
        /// <summary>
        /// Supports that CommitChanges generates from the fixation definitions; each one is also
        /// put in _supports, and the next pass removes it from both.
        /// </summary>
        private List<StaticViewSupportFixation> _supportFixations;
        private List<StaticPointLoad> _pointLoads;
        private List<StaticLineLoad> _lineLoads;
        private List<StaticPanel> _panels;
        private List<StaticBeam> _beams;
        private List<StaticNode> _nodes;
        /// <summary>
        /// Each counter holds the last ID handed out. They start at 0, and CalculateIDs resets each
        /// to the largest ID in use.
        /// </summary>
        private int _nodeId;
        private int _beamId;
        private int _panelId;
        private int _edgeId;
        private int _supportId;
        /// <summary>
        /// Point loads and line loads draw from this one counter.
        /// </summary>
        private int _loadId;
        private Scene _scene;
        /// <summary>
        /// Filled from nodes and beams by UpdateWireframeModel and read by Update; _structure is
        /// built on this same instance.
        /// </summary>
        private BuildingBlockWireframeModel _wireframe;
        private Structure _structure;
        private Grid _grid;
        /// <summary>
        /// Scene group that holds every object Update creates; Update empties and refills it each
        /// time.
        /// </summary>
        private GraphElement _wireframeModelSceneGroup;
        /// <summary>
        /// True between BeginOperation and EndOperation on _wireframe; UpdateWireframeModel uses it
        /// to close an operation left open before opening its own.
        /// </summary>
        private bool _operationBegun;
        /// <summary>
        /// Picks which beam types IsBeamMeantToBeDivided treats as divisible for beams not lying on
        /// a panel frame.
        /// </summary>
        private bool _divideMullionsInsteadTransoms;
        /// <summary>
        /// While true, CommitChanges splits beams by position rather than by edge links, and stops
        /// before the merge, load, panel and precision steps; the flag is also passed to each
        /// node's Update.
        /// </summary>
        private bool _fullReconstruction;
            
        private Material _matInfill;
        private Material _matEdge;
        private Material _matNode;

        internal bool OperationBegun { get => _operationBegun; set => _operationBegun = value; }

        /// <summary>
        /// Exposed read-only through BeamResults.
        /// </summary>
        internal List<StaticBeamResult> beamResults;
        /// <summary>
        /// Fixation definitions for the first and second panel, set by GetFixationDef and read by
        /// CommitChanges; null or empty on both means no fixations are generated.
        /// </summary>
        internal List<StaticInternalSupportFixation> supportFixationsDefPanel1;
        internal List<StaticInternalSupportFixation> supportFixationsDefPanel2;

        /// <summary>
        /// Runs two passes. The first has _fullReconstruction set, so every node lying on a beam
        /// that is divisible under the new rule splits that beam by position, and nothing is
        /// merged. The second is a normal pass: it fuses beams that are no longer meant to be
        /// divided and rebuilds loads, panels and fixations. The flag is cleared between the passes
        /// so that only the first pass skips those steps. Each beam's node order is refreshed
        /// afterwards.
        /// </summary>
        internal void SetDivideMullionsInsteadTransoms(bool value)
        {
            _divideMullionsInsteadTransoms = value;
            _fullReconstruction = true;
            CommitChanges();
            _fullReconstruction = false;
            CommitChanges();
            foreach (StaticBeam item in _beams)
                item.UpdateNodeOrder();
            GC.KeepAlive(this);
        }

        public Static3DFramework(bool divideMullionsInsteadTransoms)
        {
            vec3 amb = new vec3();
            vec3 diff = new vec3(0.8f, 0.8f, 0.8f);
            _matNode = new Material(1f, diff, amb, 0f);
            vec3 amb2 = new vec3(0.41f, 0.41f, 0.41f);
            vec3 diff2 = new vec3(0.41f, 0.41f, 0.41f);
            _matEdge = new Material(1f, diff2, amb2, 4f);
            vec3 amb3 = new vec3(0.5f, 0.6f, 0.6f);
            vec3 diff3 = new vec3(0.2f, 0.8f, 0.9f);
            _matInfill = new Material(0.3f, diff3, amb3, 8f);

            _supports = new List<StaticSupport>();
            _supportFixations = new List<StaticViewSupportFixation>();
            _pointLoads = new List<StaticPointLoad>();
            _lineLoads = new List<StaticLineLoad>();
            _panels = new List<StaticPanel>();
            _beams = new List<StaticBeam>();
            _nodes = new List<StaticNode>();
            beamResults = new List<StaticBeamResult>();
            supportFixationsDefPanel1 = null;
            supportFixationsDefPanel2 = null;

            _divideMullionsInsteadTransoms = divideMullionsInsteadTransoms;
            _fullReconstruction = false;
            _nodeId = 0;
            _beamId = 0;
            _edgeId = 0;
            _panelId = 0;
            _supportId = 0;
            _loadId = 0;
            // The view group is the only child the constructor adds to the scene root; Update
            // fills it and CleanUp marks it releasable.
            _scene = new Scene();
            StaticView3DGroup grp = new StaticView3DGroup(false);
            _wireframeModelSceneGroup = grp;
            _scene.Root.Children.Add(grp);
            BuildingBlockWireframeModel wf = new BuildingBlockWireframeModel();
            _wireframe = wf;
            // The structure and _wireframe share one wireframe instance.
            _structure = new Structure(wf);
            _grid = new Grid();
            _operationBegun = false;
        }

        #region Dispose

        /// <summary>
        /// Marks the view group releasable before the scene is released, then postrenders and
        /// releases the grid. It runs from Dispose or, if Dispose was never called, from the
        /// finalizer; SuppressFinalize in Dispose keeps it from running a second time.
        /// </summary>
        private void CleanUp()
        {
            ((StaticView3DGroup)_wireframeModelSceneGroup).SetCanBeReleased(true);
            _scene.Release();
            _grid.Postrender();
            _grid.Release();
            GC.KeepAlive(this);
        }

        // Destructor
        // This finalizer will run only if the Dispose method 
        //   does not get called.
        ~Static3DFramework()
        {
            CleanUp();
        }

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(shallBeRelased: true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool shallBeRelased)
        {
            if (shallBeRelased)
            {
                CleanUp();
            }
            else
            {
                CleanUp();
            }
        }

        #endregion

        /// <summary>
        /// Brings the model to a consistent state. Beams update first, then every edge is dropped
        /// so that nodes relink to beams alone, then edges are rebuilt and node edge links
        /// refreshed. Generated fixations are purged and nodes update again with their index. Beams
        /// are split while any node calls for it, and only then do merging, loads, panels,
        /// fixations and precision run, and only outside full reconstruction.
        /// </summary>
        public void CommitChanges()
        {
            // A beam's Update can remove beams from _beams. When the count drops, i steps back so
            // the beam shifted into slot i is not skipped. For example, with 5 beams at i = 2,
            // removing beam 2 moves the old beam 3 into slot 2, and i-- makes the loop visit it.
            for (int i = 0; i < _beams.Count; i++)
            {
                int sizeBeforeUpdate = _beams.Count;
                _beams[i].Update(this);
                if (sizeBeforeUpdate > _beams.Count)
                    i--;
            }
            // Edges are cleared before node updates so nodes link to beams only; UpdateEdges
            // recreates them after the nodes have been updated.
            for (int i = 0; i < _beams.Count; i++)
            {
                _beams[i].Edges.Clear();
            }
            // Each node relinks to the current beams before updating. Node updates can remove
            // nodes, hence the same step back.
            for (int i = 0; i < _nodes.Count; i++)
            {
                int sizeBeforeUpdate = _nodes.Count;
                _nodes[i].UpdateConnections(_beams);
                _nodes[i].Update(this, _fullReconstruction);
                if (sizeBeforeUpdate > _nodes.Count)
                    i--;
            }
            for (int i = 0; i < _beams.Count; i++)
            {
                _beams[i].UpdateEdges(this);
            }
            // Node edge links are rebuilt only after every beam has its new edges.
            for (int i = 0; i < _nodes.Count; i++)
            {
                _nodes[i].UpdateEdgesConnections(_beams);
            }
            // Fixations from the previous pass are taken out of _supports and off their node
            // before the list is emptied; new ones are made further down only outside full
            // reconstruction.
            foreach (StaticViewSupportFixation item in _supportFixations)
            {
                _supports.Remove(item);
                if (item.Node.ConnectedSupports.Contains(item))
                    item.Node.ConnectedSupports.Remove(item);
            }
            _supportFixations.Clear();
            // Second node update, this time with the node's index.
            for (int i = 0; i < _nodes.Count; i++)
            {
                int sizeBeforeUpdate = _nodes.Count;
                _nodes[i].Update(this, i, _fullReconstruction);
                if (sizeBeforeUpdate > _nodes.Count)
                    i--;
            }
            // At the first node where a beam is split, the whole commit restarts on the changed
            // lists and this call returns. The remaining steps therefore run only in the innermost
            // call, once no node splits a beam, and recursion depth grows by one per split.
            for (int i = 0; i < _nodes.Count; i++)
            {
                if (DivideBeams(_nodes[i]))
                {
                    CommitChanges();
                    GC.KeepAlive(this);
                    return;
                }
            }
            if (!_fullReconstruction)
            {
                // Each node gets all three merge kinds. A linear merge removes the middle node
                // from _nodes, so i steps back when the count drops.
                for (int i = 0; i < _nodes.Count; i++)
                {
                    int sizeBeforeUpdate = _nodes.Count;
                    var tempNode = _nodes[i];
                    MergeBeamsLinear(tempNode);
                    MergeBeamsIfSplintered(tempNode);
                    MergeBeamsMullion(tempNode);
                    if (sizeBeforeUpdate > _nodes.Count)
                        i--;
                }
                // A point load's Update can remove loads from the list, hence the step back.
                for (int i = 0; i < _pointLoads.Count; i++)
                {
                    int sizeBeforeUpdate = _pointLoads.Count;
                    _pointLoads[i].Update(this);
                    if (sizeBeforeUpdate > _pointLoads.Count)
                        i--;
                }
                // Every line load is detached from its parent beam and the list emptied before the
                // panels update.
                foreach (StaticLineLoad item in _lineLoads)
                {
                    item.Parent.LineLoads.Remove(item);
                }
                _lineLoads.Clear();
                for (int i = 0; i < _panels.Count; i++)
                {
                    _panels[i].Update(this);
                }
                // Fixations are built only if there is at least one panel and at least one
                // definition list is non-empty. The first panel uses list 1 and the second panel
                // list 2; further panels get none. MakeSupportFixations receives the node list and
                // both counters by ref, so it can add nodes and use up IDs.
                if (_panels.Count>0  && ((supportFixationsDefPanel1 != null && supportFixationsDefPanel1.Count > 0) || (supportFixationsDefPanel2 != null && supportFixationsDefPanel2.Count > 0)))
                {
                    List<StaticViewSupportFixation> supportFixes = new List<StaticViewSupportFixation>();
                    supportFixes.AddRange(ShapeGeometryHelper.MakeSupportFixations(_panels[0], supportFixationsDefPanel1, _nodes, ref _nodeId, ref _supportId));
                    if (_panels.Count > 1)
                        supportFixes.AddRange(ShapeGeometryHelper.MakeSupportFixations(_panels[1], supportFixationsDefPanel2, _nodes, ref _nodeId, ref _supportId));
                    foreach (StaticViewSupportFixation item in supportFixes)
                    {
                        // Each generated fixation goes into both lists so the next pass can find
                        // and purge it.
                        _supports.Add(item);
                        _supportFixations.Add(item);
                    }
                }
                // Node coordinates are snapped last, after merges have settled which beams meet at
                // each node.
                IncreaseNodesPrecision();
            }
        }

        /// <summary>
        /// Rebuilds the wireframe from scratch inside one Begin/EndOperation bracket. Every node
        /// with at least one beam or edge becomes a vertex named "node" plus its ID, with Y and Z
        /// swapped: a node at X=100, Y=50, Z=0 becomes vertex (100, 0, 50). Each beam then adds
        /// itself, finding its vertices by node ID in the map.
        /// </summary>
        public void UpdateWireframeModel()
        {
            if (_operationBegun)
            {
                _operationBegun = false;
                _wireframe.EndOperation();
            }
            _wireframe.BeginOperation();
            _operationBegun = true;
            ClearWireframe();

            // Keyed by node ID; Dictionary.Add throws if two connected nodes share an ID.
            Dictionary<int, WireframeVertex> loadToStructVerts = new Dictionary<int, WireframeVertex>();

            foreach (StaticNode node in _nodes)
            {
                // Unconnected nodes get no vertex, so no beam can look them up.
                if (node.ConnectedBeams.Count == 0 && node.ConnectedEdges.Count == 0)
                    continue;

                int id = node.ID;
                Vect3 v1 = new Vect3(node.PositionX, node.PositionZ, node.PositionY);
                WireframeVertex v2 = _wireframe.AddVertex(v1, "node" + id);
                loadToStructVerts.Add(node.ID, v2);
            }
            foreach (StaticBeam beam in _beams)
            {
                beam.ToWireframe(_wireframe, loadToStructVerts);
            }
            _operationBegun = false;
            _wireframe.EndOperation(unchecked((EndOperationTasks)(-3)));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stores the fixation definitions for the given shape in the two per-panel fields that
        /// CommitChanges reads. Most shapes hand over the model's own lists. The facade case copies
        /// its list before adding two entries, so the model's list is not extended and repeated
        /// calls do not pile entries up. The facade case reads _nodes, so it depends on the nodes
        /// present when it is called.
        /// </summary>
        public void GetFixationDef(ShapeModel shapeModel)
        {
            switch (shapeModel.ShapeType)
            {
                case ShapeType.OnePane:
                    {
                        OnePaneModel m = (OnePaneModel)shapeModel;
                        StaticSupportsFixations v = m.SupportFixation;
                        supportFixationsDefPanel1 = v.Panel1InternalSupports;
                        supportFixationsDefPanel2 = null;
                        break;
                    }
                case ShapeType.TwoPanes:
                    {
                        TwoPanesModel m = (TwoPanesModel)shapeModel;
                        StaticSupportsFixations v = m.SupportFixation;
                        supportFixationsDefPanel1 = v.Panel1InternalSupports;
                        supportFixationsDefPanel2 = v.Panel2InternalSupports;
                        break;
                    }
                case ShapeType.Facade:
                    {
                        FacadeModel m = (FacadeModel)shapeModel;
                        supportFixationsDefPanel1 = new List<StaticInternalSupportFixation>(m.SupportFixation.Panel1InternalSupports);
                        supportFixationsDefPanel2 = null;
                        StaticNode maxNode = null;
                        StaticNode minNode = null;

                        // Finds the ends of the bottom row: of the lowest nodes by PositionY, the
                        // one with the least and the one with the greatest PositionX. With no nodes
                        // both stay null and are passed on as null.
                        foreach (StaticNode node in _nodes)
                        {
                            if (maxNode == null)
                            {
                                maxNode = node;
                                minNode = node;
                            }
                            else
                            {
                                // Example: for nodes (0,0), (500,0) and (0,300) as X,Y, maxNode
                                // becomes (500,0) and minNode becomes (0,0).
                                if (maxNode.PositionY > node.PositionY || maxNode.PositionY == node.PositionY && maxNode.PositionX < node.PositionX)
                                    maxNode = node;
                                if (minNode.PositionY > node.PositionY || minNode.PositionY == node.PositionY && minNode.PositionX > node.PositionX)
                                    minNode = node;
                            }
                        }
                        // Bottom supports span the bottom row, from its one end to its other. The
                        // -200 and -100 values are passed through as given.
                        supportFixationsDefPanel1.Add(new StaticInternalSupportFixation(m.SupportFixation.BottomSupportsType, minNode, maxNode, -200));
                        supportFixationsDefPanel1.Add(new StaticInternalSupportFixation(m.SupportFixation.TopSupportsType, 0d, -100));
                        break;
                    }
                case ShapeType.SloppedFacade:
                    {
                        SloppedFacadeModel m = (SloppedFacadeModel)shapeModel;
                        StaticSupportsFixations v = m.SupportFixation;
                        supportFixationsDefPanel1 = v.Panel1InternalSupports;
                        supportFixationsDefPanel2 = v.Panel2InternalSupports;
                        break;
                    }
                case ShapeType.Veranda:
                    {
                        VerandaModel m = (VerandaModel)shapeModel;
                        StaticSupportsFixations v = m.SupportFixation;
                        supportFixationsDefPanel1 = v.Panel1InternalSupports;
                        supportFixationsDefPanel2 = v.Panel2InternalSupports;
                        break;
                    }
                // Other shapes clear both definitions, so CommitChanges generates no fixations.
                default:
                    supportFixationsDefPanel1 = null;
                    supportFixationsDefPanel2 = null;
                    break;
            }
        }

        /// <summary>
        /// The vertex and group collections are copied first because removing from a collection
        /// while enumerating it would throw. A root group that has a parent is then detached from
        /// it.
        /// </summary>
        public void ClearWireframe()
        {
            foreach (WireframeVertex v1 in new List<WireframeVertex>(_wireframe.RootGroup.Verts))
            {
                _wireframe.RemoveVertex(v1);
            }
            foreach (WireframeGroup g1 in new List<WireframeGroup>(_wireframe.RootGroup.SubGroups))
            {
                _wireframe.RemoveGroup(g1);
            }
            if (_wireframe.RootGroup.ParentGroup != null)
            {

                var w = _wireframe;

                BuildingBlockWireframeModel x = w;
                x.RootGroup.ParentGroup.RemoveGroup(x.RootGroup);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Replaces all generated scene objects. It returns at once if the scene has no root.
        /// Otherwise it postrenders and removes the old children, then adds an infill for each
        /// wireframe face not on the ground, an octagonal body for each edge and a sphere for each
        /// vertex. Last it refreshes bounding boxes and the grid.
        /// </summary>
        public void Update()
        {
            if (_scene.Root == null)
            {
                GC.KeepAlive(this);
                return;
            }
            if (_wireframeModelSceneGroup.Children.Count > 0)
            {
                // Always takes index 0, so removal never shifts an element past the loop.
                do
                {
                    GraphElement child = _wireframeModelSceneGroup.Children[0];
                    child.Postrender();
                    _wireframeModelSceneGroup.Children.Remove(child);
                } while (_wireframeModelSceneGroup.Children.Count > 0);
            }
            foreach (WireframeFace face in _wireframe.Faces)
            {
                if (face.LiesOnGround)
                    continue;

                // The face outline is taken in the face's own 2D plane, via its inverse transform;
                // the forward transform below places the infill back in the model.
                List<vec2> vertList = GetFaceVertexCoordinates(face);
                // Copies face.Transform entry by entry, m11 through m44, into a float mat4.
                mat4 mymat = new mat4((float)face.Transform.m11, (float)face.Transform.m12, (float)face.Transform.m13, (float)face.Transform.m14, (float)face.Transform.m21, (float)face.Transform.m22, (float)face.Transform.m23, (float)face.Transform.m24, (float)face.Transform.m31, (float)face.Transform.m32, (float)face.Transform.m33, (float)face.Transform.m34, (float)face.Transform.m41, (float)face.Transform.m42, (float)face.Transform.m43, (float)face.Transform.m44);
                Kernel.dotnet.SceneGraph.Infill infill = new Kernel.dotnet.SceneGraph.Infill(face, vertList);

                _wireframeModelSceneGroup.Children.Add(infill);
                infill.SetMaterial(_matInfill);

                infill.Transform = mymat;
                infill.ThicknessVisible = false;
                infill.CompositionVisible = false;
                infill.IDVisible = false;

                _scene.Invalidate(infill);
            }
            foreach (WireframeEdge edge in _wireframe.Edges)
            {
                mat4 mat = GetEdgeMatrix(edge);
                // The edge body is the octagon outline extruded over the edge length, placed by
                // GetEdgeMatrix and trimmed by a cut plane at each end.
                Kernel.dotnet.SceneGraph.Edge graphEdge = new Kernel.dotnet.SceneGraph.Edge(edge: edge, crossSection: GetEdgeOctagonCrossSection(edge), thickness: GetEdgeLength(edge), mat: mat, frontCutPlanes: GetEdgeStartCutPlaneList(edge), backCutPlanes: GetEdgeEndCutPlaneList(edge), lightsOn: false, overallHighlight: false);
                _wireframeModelSceneGroup.Children.Add(graphEdge);
                graphEdge.SetMaterial(_matEdge);
                graphEdge.Basic(value: true);
                _scene.Invalidate(graphEdge);
            }
            foreach (WireframeVertex vertex in _wireframe.Verts)
            {
                Kernel.dotnet.SceneGraph.Sphere graphSphere = new Kernel.dotnet.SceneGraph.Sphere(50f, 1u);
                Vect3 coords = vertex.Coords;
                Vect3 coords2 = vertex.Coords;
                Vect3 coords3 = vertex.Coords;
                // The three copies pass x, y and z through unchanged.
                vec3 position = new vec3((float)coords2.x, (float)coords3.y, (float)coords.z);
                graphSphere.SetPosition(position);
                graphSphere.SetMaterial(_matNode);
                graphSphere.Visible = true;
                _wireframeModelSceneGroup.Children.Add(graphSphere);
                _scene.Invalidate(graphSphere);
            }
            // Bounding boxes are refreshed after every object is added, and only then is the grid
            // updated against the scene root.
            _scene.updateBB();
            _grid.Update(_scene.Root);
            _scene.Invalidate(_grid);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Takes the per-axis bounds of node positions in node coordinates, without the Y/Z swap
        /// used for the wireframe. Min starts at float.MaxValue and max at -float.MaxValue, so with
        /// no nodes min stays above max on every axis.
        /// </summary>
        public void SceneNodesMinMax(ref vec3 outMin, ref vec3 outMax)
        {
            vec3 gPositionMin = new vec3(float.MaxValue);
            outMin = gPositionMin;
            vec3 gPositionMax = new vec3(-float.MaxValue);
            outMax = gPositionMax;

            foreach (StaticNode node in _nodes)
            {
                if (node.PositionX > outMax.x)
                    outMax.x = (float)node.PositionX;
                if (node.PositionX < outMin.x)
                    outMin.x = (float)node.PositionX;
                if (node.PositionY > outMax.y)
                    outMax.y = (float)node.PositionY;
                if (node.PositionY < outMin.y)
                    outMin.y = (float)node.PositionY;
                if (node.PositionZ > outMax.z)
                    outMax.z = (float)node.PositionZ;
                if (node.PositionZ < outMin.z)
                    outMin.z = (float)node.PositionZ;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets each counter to the largest ID now in use, so the next GetNext*Id returns one above
        /// it. Call it after lists are replaced through the setters, or new IDs can repeat old
        /// ones. Empty lists leave a counter at 0, so the next ID is 1. Edge IDs come from every
        /// beam's edges, and both load lists feed one counter.
        /// </summary>
        public void CalculateIDs()
        {
            _nodeId = 0;
            foreach (StaticNode node in _nodes)
            {
                if (node.ID > _nodeId)
                    _nodeId = node.ID;
            }
            _beamId = 0;
            _edgeId = 0;
            foreach (StaticBeam beam in _beams)
            {
                if (beam.ID > _beamId)
                    _beamId = beam.ID;
                foreach (StaticEdge edge in beam.Edges)
                {
                    if (edge.ID > _edgeId)
                        _edgeId = edge.ID;
                }
            }
            _panelId = 0;
            foreach (StaticPanel panel in _panels)
            {
                if (panel.ID > _panelId)
                    _panelId = panel.ID;
            }
            _supportId = 0;
            foreach (StaticSupport support in _supports)
            {
                if (support.ID > _supportId)
                    _supportId = support.ID;
            }
            _loadId = 0;
            foreach (StaticPointLoad load in _pointLoads)
            {
                if (load.ID > _loadId)
                    _loadId = load.ID;
            }
            foreach (StaticLineLoad load in _lineLoads)
            {
                if (load.ID > _loadId)
                    _loadId = load.ID;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Pre-increments, so the first ID is 1. A counter at int.MaxValue is reset to 0 before
        /// incrementing, so the ID after int.MaxValue is 1 and never overflows. The five methods
        /// below follow the same rule.
        /// </summary>
        public int GetNextNodeId()
        {
            if (_nodeId >= int.MaxValue)
                _nodeId = 0;
            return ++_nodeId;
        }

        public int GetNextBeamId()
        {
            if (_beamId >= int.MaxValue)
                _beamId = 0;
            return ++_beamId;
        }

        public int GetNextEdgeId()
        {
            if (_edgeId >= int.MaxValue)
                _edgeId = 0;
            return ++_edgeId;
        }

        public int GetNextPanelId()
        {
            if (_panelId >= int.MaxValue)
                _panelId = 0;
            return ++_panelId;
        }

        public int GetNextSupportId()
        {
            if (_supportId >= int.MaxValue)
                _supportId = 0;
            return ++_supportId;
        }

        public int GetNextLoadId()
        {
            if (_loadId >= int.MaxValue)
                _loadId = 0;
            return ++_loadId;
        }

        /// <summary>
        /// Replaces the list only; supports are not relinked to beams or nodes.
        /// </summary>
        public List<StaticSupport> Supports { get => _supports; set => _supports = value; }
        /// <summary>
        /// Detaches point loads from every current beam, then attaches each new load to the beam
        /// owning the edge with its EdgeId, setting that beam as parent only if the load has none.
        /// A load whose edge is not found stays in the list but on no beam. Every load caches its
        /// current position in _savedPosition. Beams are looked up in _beams as it stands, so set
        /// Beams first.
        /// </summary>
        public List<StaticPointLoad> PointLoads { get => _pointLoads; 
            set {
                foreach (StaticBeam item in _beams)
                {
                    item.PointLoads.Clear();
                }
                foreach (StaticPointLoad item in value)
                {
                    StaticEdge edge = null;
                    if (TryGetEdge(item.EdgeId, ref edge))
                    {
                        edge.GetParent().PointLoads.Add(item);
                        if(!item.HaveParent)
                            item.SetParent(edge.GetParent());
                    }
                    Vect3 p = item.GetPosition();
                    item._savedPosition = p;
                }
                _pointLoads = value;
            } } 
        /// <summary>
        /// Detaches line loads from every current beam, then keeps only loads that have a parent
        /// not already listing them. Others are removed from the given list itself, since
        /// _lineLoads is that same list. A load listed twice is kept once, because after its first
        /// entry the parent already contains it.
        /// </summary>
        public List<StaticLineLoad> LineLoads {
            get => _lineLoads;
            set { 
                foreach (StaticBeam item in _beams)
                {
                    item.LineLoads.Clear();
                }
                _lineLoads = value;
                for (int i = 0; i < value.Count; i++)
                {
                    StaticLineLoad item = _lineLoads[i];
                    if(item.Parent != null && !item.Parent.LineLoads.Contains(item)) 
                        item.Parent.LineLoads.Add(item);
                    else
                    {
                        _lineLoads.RemoveAt(i);
                        i--;
                    }
                }
                GC.KeepAlive(this);
            } 
        }

        /// <summary>
        /// Plain replacement with no relinking; CalculateIDs resynchronises the counters
        /// afterwards.
        /// </summary>
        public List<StaticPanel> Panels { get => _panels; set => _panels = value; }
        public List<StaticBeam> Beams { get => _beams; set => _beams = value; }

        public List<StaticNode> Nodes {get => _nodes; set => _nodes = value; }

        public List<StaticBeamResult> BeamResults { get => beamResults; }

        public Scene Scene { get => _scene;}
        public BuildingBlockWireframeModel Wireframe { get => _wireframe;}
        public Structure Structure { get => _structure;}
        public Grid Grid { get => _grid;}
        public GraphElement WireframeModelSceneGroup { get => _wireframeModelSceneGroup;}
        public List<StaticViewSupportFixation> SupportFixations { get => _supportFixations; set => _supportFixations = value; }

        /// <summary>
        /// Runs the three merge kinds at one node, in the same order CommitChanges uses.
        /// </summary>
        private void MergeBeams(StaticNode node)
        {
            MergeBeamsLinear(node);
            MergeBeamsIfSplintered(node);
            MergeBeamsMullion(node);
        }
        /// <summary>
        /// Fuses the two beams meeting at a node that has exactly two beams, two edges and no
        /// supports, when their far ends and the node lie in one line. p3 and n are both the node,
        /// so the test reduces to |p1-node| + |node-p2| against |p1-p2| within 0.1. Example: ends
        /// at (0,0,0) and (2000,0,0) with the node at (1000,5,0) give 2000.025 - 2000 = 0.025, so
        /// they merge.
        /// </summary>
        private void MergeBeamsLinear(StaticNode node)
        {
            if (node.ConnectedBeams.Count == 2 && node.ConnectedEdges.Count == 2 && node.ConnectedSupports.Count <= 0)
            {
                StaticBeam b1, b2, bNew;
                StaticNode sn, sn2;
                Vect3 p1, p2, p3;
                List<StaticNode> beamNodes;
                b1 = node.ConnectedEdges[0].GetParent();
                b2 = node.ConnectedEdges[1].GetParent();
                p1 = (b1._begin.ID == node.ID) ? b1._end.GetPosition() : b1._begin.GetPosition();
                p2 = (b2._begin.ID == node.ID) ? b2._end.GetPosition() : b2._begin.GetPosition();
                p3 = node.GetPosition();
                Vect3 n = node.GetPosition();
                if (ArePointsInLine(p1, p3, n, p2))
                {
                    bNew = new StaticBeam(b1, b2);
                    bNew.Supports.AddRange(b1.Supports);
                    bNew.Supports.AddRange(b2.Supports);
                    foreach (StaticSupport support in bNew.Supports)
                    {
                        support.ConnectedToBeam = bNew;
                    }
                    // The new beam's nodes are collected before its edges are cleared.
                    beamNodes = new List<StaticNode>();
                    foreach (StaticEdge edge in bNew.Edges)
                    {
                        if (!beamNodes.Contains(edge.BeginNode))
                            beamNodes.Add(edge.BeginNode);
                        if (!beamNodes.Contains(edge.EndNode))
                            beamNodes.Add(edge.EndNode);
                    }
                    _beams.Remove(b1);
                    _beams.Remove(b2);
                    _beams.Add(bNew);
                    // The middle node leaves _nodes; this is the removal CommitChanges steps back
                    // for.
                    _nodes.Remove(node);
                    // Edges are cleared so the nodes relink to the beam list alone. UpdateEdges
                    // then rebuilds them, and each new edge is registered on both its nodes if
                    // missing.
                    bNew.Edges.Clear();
                    for (int i = 0; i < beamNodes.Count; i++)
                    {
                        beamNodes[i].UpdateConnections(_beams);
                        beamNodes[i].Update(this, _fullReconstruction);
                    }
                    bNew.UpdateEdges(this);
                    foreach (StaticEdge edge in bNew.Edges)
                    {
                        if (!edge.BeginNode.ConnectedEdges.Contains(edge))
                            edge.BeginNode.ConnectedEdges.Add(edge);
                        if (!edge.EndNode.ConnectedEdges.Contains(edge))
                            edge.EndNode.ConnectedEdges.Add(edge);
                    }
                    // The fused beam may now line up with another beam at either end, so all three
                    // merges repeat there. Recursion stops once no merge applies.
                    sn = bNew._begin;
                    MergeBeamsLinear(sn);
                    MergeBeamsIfSplintered(sn);
                    MergeBeamsMullion(sn);
                    sn2 = bNew._end;
                    MergeBeamsLinear(sn2);
                    MergeBeamsIfSplintered(sn2);
                    MergeBeamsMullion(sn2);
                }
                GC.KeepAlive(this);
            }
            else
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// At a node with three beams, three edges and no supports, fuses the two beams that
        /// continue in line, provided none of the three lies on a panel frame. The third beam still
        /// ends at the node, so the node stays in _nodes and is relinked with the others. Merging
        /// then repeats at both ends of the fused beam.
        /// </summary>
        private void MergeBeamsIfSplintered(StaticNode node)
        {
            StaticBeam b1;
            StaticNode sn;
            StaticBeam sp = null;
            StaticBeam splint;
            List<StaticNode> beamNodes;
            splint = null;
            StaticBeam c = null;
            if (TryGetSplinteredBeams(node, ref sp, ref splint, ref c) && !IsBeamOnFrame(sp) && !IsBeamOnFrame(splint) && !IsBeamOnFrame(c))
            {
                b1 = new StaticBeam(sp, splint);
                b1.Supports.AddRange(sp.Supports);
                b1.Supports.AddRange(splint.Supports);
                foreach (StaticSupport support in b1.Supports)
                {
                    support.ConnectedToBeam = b1;
                }
                beamNodes = new List<StaticNode>();
                beamNodes.Add(node);
                foreach (StaticEdge edge in b1.Edges)
                {
                    if (!beamNodes.Contains(edge.BeginNode))
                        beamNodes.Add(edge.BeginNode);
                    if (!beamNodes.Contains(edge.EndNode))
                        beamNodes.Add(edge.EndNode);
                }
                _beams.Remove(sp);
                _beams.Remove(splint);
                _beams.Add(b1);
                b1.Edges.Clear();
                for (int i = 0; i < beamNodes.Count; i++)
                {
                    beamNodes[i].UpdateConnections(_beams);
                    beamNodes[i].Update(this, _fullReconstruction);
                }
                b1.UpdateEdges(this);
                foreach (StaticEdge edge in b1.Edges)
                {
                    if (!edge.BeginNode.ConnectedEdges.Contains(edge))
                        edge.BeginNode.ConnectedEdges.Add(edge);
                    if (!edge.EndNode.ConnectedEdges.Contains(edge))
                        edge.EndNode.ConnectedEdges.Add(edge);
                }
                sn = b1._begin;
                MergeBeamsLinear(sn);
                MergeBeamsIfSplintered(sn);
                MergeBeamsMullion(sn);
                sn = b1._end;
                MergeBeamsLinear(sn);
                MergeBeamsIfSplintered(sn);
                MergeBeamsMullion(sn);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// At a node with three or more edges, two different beams that share an end node, go on in
        /// one line and are not meant to be divided are fused. The pair taken is the first one
        /// found in edge order.
        /// </summary>
        private void MergeBeamsMullion(StaticNode node)
        {
            // A node with fewer than three edges has no branch, so nothing is fused here.
            if (node.ConnectedEdges.Count < 3)
                GC.KeepAlive(this);
            else
            {
                StaticBeam beam1 = null, beam2 = null;
                List<StaticNode> beamNodes;
                bool found = false;

                foreach (StaticEdge edge1 in node.ConnectedEdges)
                {
                    StaticBeam candidate1 = edge1.GetParent();
                    if (IsBeamMeantToBeDivided(candidate1))
                        continue;
                    foreach (StaticEdge edge2 in node.ConnectedEdges)
                    {
                        if (ReferenceEquals(edge1, edge2))
                            continue;
                        StaticBeam candidate2 = edge2.GetParent();
                        if (IsBeamMeantToBeDivided(candidate2))
                            continue;
                        if (ReferenceEquals(candidate1, candidate2))
                            continue;
                        if (!candidate1.CanBeDivided || !candidate2.CanBeDivided)
                            continue;
                        // The fused beam runs straight from far end to far end, so beams that meet
                        // at an angle (a facade's side under its roof's) stay two.
                        if (!ArePointsInLine(candidate1._begin.GetPosition(), candidate1._end.GetPosition(), candidate2._begin.GetPosition(), candidate2._end.GetPosition())
                            && !ArePointsInLine(candidate1._end.GetPosition(), candidate1._begin.GetPosition(), candidate2._begin.GetPosition(), candidate2._end.GetPosition())
                            && !ArePointsInLine(candidate1._begin.GetPosition(), candidate1._end.GetPosition(), candidate2._end.GetPosition(), candidate2._begin.GetPosition())
                            && !ArePointsInLine(candidate1._end.GetPosition(), candidate1._begin.GetPosition(), candidate2._end.GetPosition(), candidate2._begin.GetPosition()))
                            continue;

                        // The two beams must share an end node; two in-line beams that only pass
                        // by each other are not fused.
                        if (candidate1._begin.ID == candidate2._begin.ID
                            || candidate1._begin.ID == candidate2._end.ID
                            || candidate1._end.ID == candidate2._end.ID
                            || candidate1._end.ID == candidate2._begin.ID)
                        {
                            beam1 = candidate1;
                            beam2 = candidate2;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        break;
                }
                if (!found)
                {
                    GC.KeepAlive(this);
                    return;
                }

                StaticBeam newBeam = new StaticBeam(beam1, beam2);
                newBeam.Supports.AddRange(beam1.Supports);
                newBeam.Supports.AddRange(beam2.Supports);
                foreach (StaticSupport support in newBeam.Supports)
                {
                    support.ConnectedToBeam = newBeam;
                }

                beamNodes = new List<StaticNode>();
                beamNodes.Add(node);
                foreach (StaticEdge edge in newBeam.Edges)
                {
                    if (!beamNodes.Contains(edge.BeginNode))
                        beamNodes.Add(edge.BeginNode);
                    if (!beamNodes.Contains(edge.EndNode))
                        beamNodes.Add(edge.EndNode);
                }
                _beams.Remove(beam1);
                _beams.Remove(beam2);
                _beams.Add(newBeam);
                // Unlike the other merges, edges are rebuilt before the nodes relink, and the old
                // edges are not cleared first.
                newBeam.UpdateEdges(this);
                for (int i = 0; i < beamNodes.Count; i++)
                {
                    beamNodes[i].UpdateConnections(_beams);
                    beamNodes[i].Update(this, _fullReconstruction);
                }
                StaticNode sn = newBeam._begin;
                MergeBeamsLinear(sn);
                MergeBeamsIfSplintered(sn);
                MergeBeamsMullion(sn);
                StaticNode sn2 = newBeam._end;
                MergeBeamsLinear(sn2);
                MergeBeamsIfSplintered(sn2);
                MergeBeamsMullion(sn2);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Tries one split at this node and returns true as soon as one happens. Full
        /// reconstruction finds the beam by position, and normal passes by edge links; either way a
        /// split on a panel frame is tried next.
        /// </summary>
        private bool DivideBeams(StaticNode node)
        {
            if (_fullReconstruction)
            {
                if (DivideBeamsInConstrNotUsingConnections(node))
                    return true;
            }
            else
            {
                if (DivideBeamsInConstr(node))
                    return true;
            }
            if (DivideBeamsOnFrame(node))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// At a node with exactly four edges, two of which belong to one beam that can be divided
        /// and is meant to be, the beam passes through the node and is cut in two. newBeam1 is
        /// built from the beam and the second edge of the pair, and newBeam2 from the beam's
        /// remaining edges. Supports whose node lies on newBeam1 move to it, and the rest to
        /// newBeam2.
        /// </summary>
        private bool DivideBeamsInConstr(StaticNode node)
        {
            if (node.ConnectedEdges.Count != 4)
            {
                GC.KeepAlive(this);
                return false;
            }
            StaticBeam targetBeam = null;
            StaticEdge edgeToRemove = null;
            foreach (StaticEdge edge1 in node.ConnectedEdges)
            {
                foreach (StaticEdge edge2 in node.ConnectedEdges)
                {
                    if (ReferenceEquals(edge1, edge2))
                        continue;
                    StaticBeam b = edge1.GetParent();
                    if (b == edge2.GetParent() && b.CanBeDivided && IsBeamMeantToBeDivided(b))
                    {
                        targetBeam = b;
                        edgeToRemove = edge2;
                        break;
                    }
                }
                if (targetBeam != null)
                    break;
            }
            if (targetBeam == null)
                return false;


            StaticBeam newBeam1, newBeam2;
            newBeam1 = new StaticBeam(targetBeam, edgeToRemove, Vect3.Zero, this);
            List<StaticSupport> supCopy = new List<StaticSupport>(targetBeam.Supports);
            int i;
            // Moved supports are removed from the copy, with i stepping back, so what remains is
            // exactly newBeam2's share.
            for (i = 0; i < supCopy.Count; i++)
            {
                StaticSupport s = supCopy[i];
                Vect3 nodePos = s.Node.GetPosition();
                bool inFirstBeam = IsPointOnBeam(nodePos, newBeam1);
                GC.KeepAlive(this);
                if (inFirstBeam)
                {
                    newBeam1.Supports.Add(s);
                    s.ConnectedToBeam = newBeam1;
                    supCopy.RemoveAt(i);
                    i--;
                }
            }
            List<StaticEdge> edgesC = new List<StaticEdge>(targetBeam.Edges);
            edgesC.Remove(edgeToRemove);
            newBeam2 = new StaticBeam(targetBeam, edgesC, Vect3.Zero, this);
            newBeam2.Supports.AddRange(supCopy);
            foreach (StaticSupport item in supCopy)
            {
                item.ConnectedToBeam = newBeam2;
            }
            _beams.Remove(targetBeam);
            _beams.Add(newBeam1);
            _beams.Add(newBeam2);
            GC.KeepAlive(this);
            return true;
        }
        /// <summary>
        /// Takes the first beam in _beams that does not end at the node, has the node's position on
        /// it and is meant to be divided. It splits that beam into begin-to-node and node-to-end
        /// beams. This ignores edge links, which CommitChanges has just cleared and rebuilt during
        /// full reconstruction. Each support goes to newBeam1 if its node lies on it, otherwise to
        /// newBeam2.
        /// </summary>
        private bool DivideBeamsInConstrNotUsingConnections(StaticNode node)
        {
            // Get to be divided beam
            StaticBeam targetBeam = null;
            foreach (StaticBeam beam in _beams)
            {
                if (beam._begin.ID == node.ID || beam._end.ID == node.ID)
                    continue;

                var nodePos = node.GetPosition();
                bool onBeam = IsPointOnBeam(nodePos, beam);
                GC.KeepAlive(this);
                if (!onBeam || !IsBeamMeantToBeDivided(beam))
                    continue;
                targetBeam = beam;
                break;
            }
            if (targetBeam == null)
                return false;

            Vect3 posV = node.GetPosition();
            Vect3 posVb = targetBeam._begin.GetPosition();
            StaticBeam newBeam1 = new StaticBeam(targetBeam, posVb, posV, this);
            Vect3 posVe = targetBeam._end.GetPosition();
            Vect3 posV2 = node.GetPosition();
            StaticBeam newBeam2 = new StaticBeam(targetBeam, posV2, posVe, this);
            for (int i = 0; i < targetBeam.Supports.Count; i++)
            {
                StaticSupport s1 = targetBeam.Supports[i];
                Vect3 p = s1.Node.GetPosition();
                bool inFirstBeam = IsPointOnBeam(p, newBeam1);
                GC.KeepAlive(this);
                if (inFirstBeam)
                {
                    newBeam1.Supports.Add(s1);
                    s1.ConnectedToBeam = newBeam1;
                }
                else
                {
                    newBeam2.Supports.Add(s1);
                    s1.ConnectedToBeam = newBeam2;
                }
            }
            _beams.Remove(targetBeam);
            _beams.Add(newBeam1);
            _beams.Add(newBeam2);
            GC.KeepAlive(this);
            return true;
        }
        /// <summary>
        /// Like DivideBeamsInConstr, but for a node with exactly three edges where the beam passing
        /// through lies on a panel frame. Supports are not redistributed here.
        /// </summary>
        private bool DivideBeamsOnFrame(StaticNode node)
        {
            if (node.ConnectedEdges.Count != 3)
            {
                GC.KeepAlive(this);
                return false;
            }
            StaticBeam targetBeam = null;
            StaticEdge edgeToRemove = null;
            foreach (StaticEdge edge1 in node.ConnectedEdges)
            {
                foreach (StaticEdge edge2 in node.ConnectedEdges)
                {
                    if (ReferenceEquals(edge1, edge2))
                        continue;
                    StaticBeam b = edge1.GetParent();
                    if (b == edge2.GetParent() && b.CanBeDivided && IsBeamOnFrame(b) && IsBeamMeantToBeDivided(b))
                    {
                        targetBeam = b;
                        edgeToRemove = edge2;
                        break;
                    }
                }
                if (targetBeam != null)
                    break;
            }
            if (targetBeam == null)
                return false;

            StaticBeam newBeam1, newBeam2;
            newBeam1 = new StaticBeam(targetBeam, edgeToRemove, Vect3.Zero, this);
            List<StaticEdge> edgesC = new List<StaticEdge>(targetBeam.Edges);
            edgesC.Remove(edgeToRemove);
            newBeam2 = new StaticBeam(targetBeam, edgesC, Vect3.Zero, this);
            _beams.Remove(targetBeam);
            _beams.Add(newBeam1);
            _beams.Add(newBeam2);
            GC.KeepAlive(this);
            return true;
        }
        /// <summary>
        /// Pairs the far ends of the three beams as (1,2), (1,3) and (2,3). The first pair in line
        /// with the node gives the two base beams, and the remaining beam is the splitter. As in
        /// the linear merge, p4 and n are both the node.
        /// </summary>
        private bool TryGetSplinteredBeams(StaticNode node, ref StaticBeam outBeamBase1, ref StaticBeam outBeamBase2, ref StaticBeam outBeamSplitter)
        {
            if (node.ConnectedBeams.Count == 3 && node.ConnectedEdges.Count == 3 && node.ConnectedSupports.Count <= 0)
            {
                StaticBeam b1, b2, b3;
                b1 = node.ConnectedEdges[0].GetParent();
                b2 = node.ConnectedEdges[1].GetParent();
                b3 = node.ConnectedEdges[2].GetParent();
                Vect3 p1, p2, p3, p4;
                StaticNode sn = (b1._begin.ID == node.ID) ? b1._end : b1._begin;
                StaticNode sn2 = (b2._begin.ID == node.ID) ? b2._end : b2._begin;
                StaticNode sn3 = (b3._begin.ID == node.ID) ? b3._end : b3._begin;
                p1 = sn.GetPosition();
                p2 = sn2.GetPosition();
                p3 = sn3.GetPosition();
                p4 = node.GetPosition();
                Vect3 n = node.GetPosition();
                if (ArePointsInLine(p1, p4, n, p2))
                {
                    outBeamBase1 = b1;
                    outBeamBase2 = b2;
                    outBeamSplitter = b3;
                    return true;
                }
                if (ArePointsInLine(p1, p4, n, p3))
                {
                    outBeamBase1 = b1;
                    outBeamBase2 = b3;
                    outBeamSplitter = b2;
                    return true;
                }
                if (ArePointsInLine(p2, p4, n, p3))
                {
                    outBeamBase1 = b3;
                    outBeamBase2 = b2;
                    outBeamSplitter = b1;
                    return true;
                }
                return false;
            }
            GC.KeepAlive(this);
            return false;
        }
        /// <summary>
        /// Walks the panel outline as pairs of (previous corner, corner), starting with Corners[3]
        /// as the previous corner, so a four-corner panel tests sides 3-0, 0-1, 1-2 and 2-3. A beam
        /// lies on a side when its ends fall between the side's corners in either direction.
        /// Example: corners (0,0), (1000,0), (1000,500), (0,500) and a beam from (200,0) to
        /// (600,0): at i=1 the path is 400+400+200 = 1000, the length of that side, so the result
        /// is true. Needs at least four corners.
        /// </summary>
        private bool IsBeamOnFrame(StaticBeam beam, StaticPanel panel)
        {
            StaticNode corner3 = panel.Corners[3];
            for (int i = 0; i < panel.Corners.Count; i++)
            {
                bool v1 = ArePointsInLine(panel.Corners[i].GetPosition(), beam._end.GetPosition(), beam._begin.GetPosition(), corner3.GetPosition());
                bool v2 = ArePointsInLine(panel.Corners[i].GetPosition(), beam._begin.GetPosition(), beam._end.GetPosition(), corner3.GetPosition());
                if (v1 || v2)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                corner3 = panel.Corners[i];
            }
            GC.KeepAlive(this);
            return false;
        }
        /// <summary>
        /// If some panel's ID matches the beam's _panelID, only that panel decides; otherwise any
        /// panel whose frame holds the beam makes it true.
        /// </summary>
        private bool IsBeamOnFrame(StaticBeam beam)
        {
            foreach (StaticPanel panel in _panels)
            {
                if (panel.ID == beam._panelID)
                {
                    GC.KeepAlive(this);
                    return IsBeamOnFrame(beam, panel);
                }
            }
            foreach (StaticPanel panel in _panels)
            {
                if (IsBeamOnFrame(beam, panel))
                {
                    GC.KeepAlive(this);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Linear search over every beam's edges; edge is left unchanged when no ID matches.
        /// </summary>
        private bool TryGetEdge(int id, ref StaticEdge edge)
        {
            foreach (StaticBeam beam in _beams)
            {
                foreach (StaticEdge e in beam.Edges)
                {
                    if (e.ID == id)
                    {
                        edge = e;
                        GC.KeepAlive(this);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True when the path p1→p2→p3→p4 is no longer than the straight line p1→p4, within 0.1
        /// either way, meaning the points lie along one segment in that order. Example: x = 0, 10,
        /// 10, 30 gives 10+0+20-30 = 0, true. Reordered as x = 0, 20, 10, 30 it gives 20+10+20-30 =
        /// 20, false.
        /// </summary>
        private bool ArePointsInLine(Vect3 p1, Vect3 p2, Vect3 p3, Vect3 p4)
        {
            double z1 = p1.z;
            double z2 = p2.z;
            double y1 = p1.y;
            double y2 = p2.y;
            double x1 = p1.x;
            double x2 = p2.x;
            Vect3 v1 = new Vect3(x1 - x2, y1 - y2, z1 - z2);
            double l1 = v1.Length;
            double z3 = p3.z;
            double y3 = p3.y;
            double x3 = p3.x;
            Vect3 v2 = new Vect3(x2 - x3, y2 - y3, z2 - z3);
            double l2 = v2.Length;
            double z4 = p4.z;
            double y4 = p4.y;
            double x4 = p4.x;
            Vect3 v3 = new Vect3(x3 - x4, y3 - y4, z3 - z4);
            double l3 = v3.Length;
            Vect3 v4 = new Vect3(x1 - x4, y1 - y4, z1 - z4);
            double res = l2 + l1 + l3 - v4.Length;
            GC.KeepAlive(this);
            if (res < 0.1 && res > -0.1)
                return true;
            return false;
        }
        private bool IsNodeOnBeam(StaticNode node, StaticBeam beam)
        {
            Vect3 p = node.GetPosition();
            bool v = IsPointOnBeam(p, beam);
            GC.KeepAlive(this);
            return v;
        }
        /// <summary>
        /// A beam on a panel frame is divisible when its ends differ in X by more than 0.1. For
        /// example, begin X=0 and end X=1000 give true, while both X=0 give false. Other beams are
        /// judged by _beamType, with the type set chosen by _divideMullionsInsteadTransoms.
        /// </summary>
        private bool IsBeamMeantToBeDivided(StaticBeam beam)
        {
            const double tol = 0.1;
            if (IsBeamOnFrame(beam))
            {
                StaticNode sn = beam._begin;
                StaticNode sn2 = beam._end;
                int result;
                if (Math.Abs(sn.PositionX - sn2.PositionX) > tol)
                    result = 1;
                else
                    result = 0;
                GC.KeepAlive(this);
                return result != 0;
            }
            if (_divideMullionsInsteadTransoms)
            {
                H_StaticBeam.BeamType beamType = beam._beamType;
                int result;
                if (beamType != H_StaticBeam.BeamType.LVL && beamType != H_StaticBeam.BeamType.LV && beamType != H_StaticBeam.BeamType.ES)
                    result = 0;
                else
                    result = 1;
                return result != 0;
            }
            else
            {
                H_StaticBeam.BeamType beamType = beam._beamType;
                int result;
                if (beamType != H_StaticBeam.BeamType.LH && beamType != H_StaticBeam.BeamType.Unknown && beamType != H_StaticBeam.BeamType.La && beamType != H_StaticBeam.BeamType.Lr)
                    result = 0;
                else
                    result = 1;
                return result != 0;
            }
        }
        /// <summary>
        /// For each panel, finds a beam that starts at Corners[3] with both ends at the same X
        /// (within 1e-10), and records its begin point and unit direction in the Y/Z plane. Each
        /// node whose connected beams all carry the same panel ID is then passed that panel's line
        /// through IncreasePrecisionYZ. Nodes with no beams, with beams of mixed panels, or on a
        /// panel without such a beam are left unchanged.
        /// </summary>
        private void IncreaseNodesPrecision()
        {
            List<Tuple<int, Vect2, Vect2>> panelsTup = new List<Tuple<int, Vect2, Vect2>>();
            foreach (StaticPanel panel in _panels)
            {
                StaticBeam beamOnRight = null;
                foreach (StaticBeam beam in panel.Beams)
                {
                    if (beam._begin.ID == panel.Corners[3].ID && Math.Abs(beam._begin.PositionX - beam._end.PositionX) < 0.0000000001)
                    {
                        beamOnRight = beam;
                        break;
                    }
                }
                if (beamOnRight != null)
                {
                    StaticNode endNode = beamOnRight._end;
                    StaticNode beginNode = beamOnRight._begin;
                    Vect2 dir2 = new Vect2(endNode.PositionY - beginNode.PositionY, endNode.PositionZ - beginNode.PositionZ);
                    Vect2 dir = Vect2.Normalize(dir2);
                    Vect2 p = new Vect2(beginNode.PositionY, beginNode.PositionZ);
                    panelsTup.Add(new Tuple<int, Vect2, Vect2>(panel.ID, p, dir));
                }
            }
            foreach (StaticNode item in _nodes)
            {
                int panelID = -1;
                bool mixedPanels = false;
                foreach (StaticBeam beam in item.ConnectedBeams)
                {
                    if (panelID == -1)
                        panelID = beam._panelID;
                    else if (beam._panelID != panelID)
                    {
                        mixedPanels = true;
                        break;
                    }
                }
                if (mixedPanels || panelID == -1)
                    continue;
                foreach (Tuple<int, Vect2, Vect2> panelTup in panelsTup)
                {
                    if (panelTup.Item1 != panelID)
                        continue;

                    Vect2 dir = panelTup.Item3;
                    Vect2 p = panelTup.Item2;
                    item.IncreasePrecisionYZ(p, dir);
                    break;
                }
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the face outline in the face's local 2D frame and keeps the first
        /// VertexCountFirstNotRepeated vertices, converted to float.
        /// </summary>
        private static List<vec2> GetFaceVertexCoordinates(WireframeFace face)
        {
            List<vec2> vertexCoordinates = new List<vec2>();
            Matrix4x4 transL = face.InverseTransform;
            SimplePolygon2 surfaceL = null;
            surfaceL = face.GetPolygon2D(transL);
            for (int i = 0; i < surfaceL.VertexCountFirstNotRepeated; i++)
            {
                Vect2 vec2L = surfaceL.Vertices[i];
                Vect2 vec2L2 = surfaceL.Vertices[i];
                vec2 newVert = new vec2((float)vec2L2.x, (float)vec2L.y);
                vertexCoordinates.Add(newVert);
            }
            return vertexCoordinates;
        }
        /// <summary>
        /// A triangle outline 30 wide and 30 tall, centred on the origin in X.
        /// </summary>
        private static List<List<vec2>> GetEdgeCrossSection(WireframeEdge edge)
        {
            List<List<vec2>> edgeBodyCrossSection = new List<List<vec2>>();
            List<vec2> points = new List<vec2>();
            vec2 v1 = new vec2(-15f, -15f);
            points.Add(v1);
            vec2 v2 = new vec2(15f, -15f);
            points.Add(v2);
            vec2 v3 = new vec2(0f, 15f);
            points.Add(v3);
            edgeBodyCrossSection.Add(points);
            return edgeBodyCrossSection;
        }
        /// <summary>
        /// Eight points, 48 wide and 40 tall, centred on the origin and listed counter-clockwise
        /// from the left; Update uses it as every edge's body outline.
        /// </summary>
        private static List<List<vec2>> GetEdgeOctagonCrossSection(WireframeEdge edge)
        {
            List<List<vec2>> edgeBodyCrossSection = new List<List<vec2>>();
            List<vec2> points = new List<vec2>();
            vec2 v1 = new vec2(-24f, 0f);
            points.Add(v1);
            vec2 v2 = new vec2(-20f, -15f);
            points.Add(v2);
            vec2 v3 = new vec2(0f, -20f);
            points.Add(v3);
            vec2 v4 = new vec2(20f, -15f);
            points.Add(v4);
            vec2 v5 = new vec2(24f, 0f);
            points.Add(v5);
            vec2 v6 = new vec2(20f, 15f);
            points.Add(v6);
            vec2 v7 = new vec2(0f, 20f);
            points.Add(v7);
            vec2 v8 = new vec2(-20f, 15f);
            points.Add(v8);
            edgeBodyCrossSection.Add(points);
            return edgeBodyCrossSection;
        }
        /// <summary>
        /// The third axis is the unit direction from start to end, the first axis is fixed at
        /// (0,-1,0), and the second is their normalised cross product. The translation is the start
        /// vertex, so the extruded outline runs from the start along the edge.
        /// </summary>
        private static mat4 GetEdgeMatrix(WireframeEdge edge)
        {
            vec3 viewDir = new vec3();
            vec3 vec3L;
            Vect3 dirY = edge.EndVertex.Coords - edge.StartVertex.Coords;
            vec3L = new vec3((float)dirY.x, (float)dirY.y, (float)dirY.z);

            viewDir = vec3L;
            viewDir = viewDir.Normalized;
            vec3 dirZ = new vec3();
            vec3L = new vec3(0f, -1f, 0f);
            dirZ = vec3L;
            dirZ = dirZ.Normalized;
            vec3 crossDir = vec3.Cross(viewDir, dirZ);
            vec3 dirX = crossDir.Normalized;
            mat4 mat1 = new mat4(dirZ.x, dirZ.y, dirZ.z, 0f, dirX.x, dirX.y, dirX.z, 0f, viewDir.x, viewDir.y, viewDir.z, 0f, (float)edge.StartVertex.Coords.x, (float)edge.StartVertex.Coords.y, (float)edge.StartVertex.Coords.z, 1f);

            mat4 mat2 = mat4.RotateZ(0*(float)Math.PI * 0 / 180);
            return mat1 * mat2;
        }
        /// <summary>
        /// Straight-line distance between the edge's vertices; it is used as the extrusion length.
        /// </summary>
        private static float GetEdgeLength(WireframeEdge edge)
        {
            Vect3 v = edge.StartVertex.Coords;
            Vect3 v2 = edge.EndVertex.Coords - v;
            return (float)v2.Length;
        }
        /// <summary>
        /// One plane through the start vertex, with its normal pointing away from the end vertex.
        /// </summary>
        private static List<Tuple<vec3, vec3>> GetEdgeStartCutPlaneList(WireframeEdge edge)
        {
            List<Tuple<vec3, vec3>> data = new List<Tuple<vec3, vec3>>();
            vec3 ex1 = new vec3();
            ex1 = new vec3((float)(edge.StartVertex.Coords.x - edge.EndVertex.Coords.x), (float)(edge.StartVertex.Coords.y - edge.EndVertex.Coords.y), (float)(edge.StartVertex.Coords.z - edge.EndVertex.Coords.z));
            ex1 = ex1.Normalized;
            vec3 pt1 = new vec3((float)edge.StartVertex.Coords.x, (float)edge.StartVertex.Coords.y, (float)edge.StartVertex.Coords.z);
            data.Add(new Tuple<vec3, vec3>(pt1, ex1));
            return data;
        }
        /// <summary>
        /// One plane through the end vertex, with its normal pointing away from the start vertex.
        /// </summary>
        private static List<Tuple<vec3, vec3>> GetEdgeEndCutPlaneList(WireframeEdge edge)
        {
            List<Tuple<vec3, vec3>> data = new List<Tuple<vec3, vec3>>();
            vec3 ex1 = new vec3();
            ex1 = new vec3((float)(edge.EndVertex.Coords.x - edge.StartVertex.Coords.x), (float)(edge.EndVertex.Coords.y - edge.StartVertex.Coords.y), (float)(edge.EndVertex.Coords.z - edge.StartVertex.Coords.z));
            ex1 = ex1.Normalized;
            vec3 pt1 = new vec3((float)edge.EndVertex.Coords.x, (float)edge.EndVertex.Coords.y, (float)edge.EndVertex.Coords.z);
            data.Add(new Tuple<vec3, vec3>(pt1, ex1));
            return data;
        }
    }

}
