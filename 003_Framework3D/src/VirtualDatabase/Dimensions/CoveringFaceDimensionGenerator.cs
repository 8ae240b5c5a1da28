/*
 * Builds the vertical and horizontal dimension lines for a wireframe covering face, or for the
 * sashes of its parent face, and collects them in public DimensionInfo lists and in per-depth
 * locked-dimension maps. Each generate call first adds one whole-extent global dimension per axis,
 * which also sets the display-direction fields that every later step reads. It then adds either
 * support-based dimensions or chains built from groups of colinear edges. Edge chains go through a
 * fixed pipeline: dedupe, classify, filter, pad to the bounds, drop included chains, gather
 * equal-span edges, emit. The outputs only grow until ClearDimensions is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.LockDimension;
using Framework3D.Static3D;
using WireframeUtility = Kernel.dotnet.Wireframe.Utility;

namespace Framework3D.VirtualDatabase.Dimensions
{
    /// <summary>
    /// An instance keeps its output collections between calls. Both generate methods and
    /// ClearDimensions work on the same lists and maps, so a caller that regenerates must clear
    /// first, or the new dimensions are appended after the old ones.
    /// </summary>
    public class CoveringFaceDimensionGenerator
    {
        public bool globalDimensionLockable { get; set; } = true;
        public bool globalDimensionLockedDefaultState { get; set; }
        /// <summary>
        /// Each DimensionInfo is one row of dimensions drawn together. A global entry holds a
        /// single item, an edge-based entry holds one chain of consecutive segments, and a
        /// support-based entry holds every support interval of its axis.
        /// </summary>
        public List<DimensionInfo> VerticalDimensionInfo { get; private set; } = new List<DimensionInfo>();
        public List<DimensionInfo> HorizontalDimensionInfo { get; private set; } = new List<DimensionInfo>();

        /// <summary>
        /// Keyed by depth in a lock tree. Depth 0 is the level where the walk starts: the root
        /// itself for a covering face, the root's children for sashes. Each nested level adds one.
        /// </summary>
        public Dictionary<int, DimensionInfo> VerticalVisualLockedDimensionMap { get; private set; } = new Dictionary<int, DimensionInfo>();
        public Dictionary<int, DimensionInfo> HorizontalVisualLockedDimensionMap { get; private set; } = new Dictionary<int, DimensionInfo>();

        /// <summary>
        /// When non-empty, the next edge-list generation keeps only the dimension chains that
        /// reference these edges, and then empties the list. Its first edge's IsTransom flag
        /// chooses whether the horizontal or the vertical chains survive.
        /// </summary>
        public List<WireframeEdge> EdgesDimensionToDisplay = new List<WireframeEdge>();

        private Vect3 _horizontalDisplayDirection;
        /// <summary>
        /// buildGlobalDimension and buildGlobalSashDimension overwrite the backing field at the
        /// start of each generation, so a value set from outside lasts only until the next generate
        /// call.
        /// </summary>
        public Vect3 VecticalDisplayDirection //sens de l'axe des dimensions  verticales
        {
            get { return _vecticalDisplayDirection; }
            set { _vecticalDisplayDirection = value; }
        }

        private Vect3 _vecticalDisplayDirection;

        public Vect3 HorizontalDisplayDirection //sens de l'axe des dimensions horizontales
        {
            get { return _horizontalDisplayDirection; }
            set { _horizontalDisplayDirection = value; }
        }

        public DimensionDisplayType DisplayType { get; set; }

        /// <summary>
        /// Set by both public generate methods and read by almost every helper below. Private
        /// helpers must therefore run only after a generate method has assigned it.
        /// </summary>
        private WireframeCoveringFace mCurrentCoveringFace;

        /// <summary>
        /// Written by optimisation_groupingbySamewidth before it calls getIntervalEdge. getedge
        /// reads it to project vertices, so the face pass and the sash pass each project with their
        /// own matrix.
        /// </summary>
        private Matrix4x4 mGroupingTransform;

        /// <summary>
        /// Empties the four output collections only. EdgesDimensionToDisplay and the display
        /// directions keep their values.
        /// </summary>
        public void ClearDimensions()
        {
            VerticalDimensionInfo.Clear();
            HorizontalDimensionInfo.Clear();
            HorizontalVisualLockedDimensionMap.Clear();
            VerticalVisualLockedDimensionMap.Clear();
        }

        /// <summary>
        /// Entry point for one covering face. It appends global, then local dimensions to the
        /// output lists. In the default mode it also rebuilds both visual locked maps from the lock
        /// roots.
        /// </summary>
        public void generateDimensions(WireframeCoveringFace coveringFace,
                                       List<List<WireframeEdge>> listofColinearsEdge,
                                       LockDimensionRoot horizontalLockDimensionRoot,
                                       LockDimensionRoot verticalLockDimensionRoot,
                                       List<WireframeEdge> listEdges, bool ShowOverlapDimensions)
        {
            // A null face returns before anything is touched, so the results of the previous call
            // remain.
            if (coveringFace == null)
            {
                return;
            }

            mCurrentCoveringFace = coveringFace;

            // Must run first. It sets _vecticalDisplayDirection and _horizontalDisplayDirection,
            // which the support and edge-list generators copy into every dimension they build. It
            // also updates the lock roots with the face extents that later EqualsPlanes checks
            // compare against.
            buildGlobalDimension(horizontalLockDimensionRoot, verticalLockDimensionRoot, listEdges, ShowOverlapDimensions);

            switch (DisplayType)
            {
                case DimensionDisplayType.Supports:
                    // In Supports mode the visual locked maps are not rebuilt, so they keep
                    // whatever an earlier call left in them.
                    generateDimensionsFromWireframeSupports(verticalLockDimensionRoot, listEdges, ShowOverlapDimensions, true);
                    generateDimensionsFromWireframeSupports(horizontalLockDimensionRoot, listEdges, ShowOverlapDimensions, false);
                    break;
                default:
                    generateDimensionsFromWireframeEdgeList(listofColinearsEdge, horizontalLockDimensionRoot, verticalLockDimensionRoot, listEdges, ShowOverlapDimensions);
                    // Runs after the edge dimensions, and each call clears its map first, so these
                    // maps hold only the current roots' trees.
                    updateVisualLockedDimension(VerticalVisualLockedDimensionMap, verticalLockDimensionRoot, true, listEdges, ShowOverlapDimensions);
                    updateVisualLockedDimension(HorizontalVisualLockedDimensionMap, horizontalLockDimensionRoot, false, listEdges, ShowOverlapDimensions);
                    break;
            }
        }

        /// <summary>
        /// Generer les dimensions des sashs et les gerer séparement des autres dimensions
        /// </summary>
        /// <param name="coveringFace"></param>
        /// <param name="listofColinearsEdge"></param>
        /// <param name="ShowOverlapDimensions"></param>
        public void generateSashsDimensions(WireframeCoveringFace coveringFace,
                                            List<List<WireframeEdge>> listofColinearsEdge, bool ShowOverlapDimensions)
        {
            if (coveringFace == null)
            {
                return;
            }

            // The sash path reuses the face field: the helpers below reach the sashes through
            // mCurrentCoveringFace.GetParentFace().InfillGrid.
            mCurrentCoveringFace = coveringFace;
            var face = mCurrentCoveringFace.GetParentFace();
            // sashes is null only when the parent face is null; an empty sash list simply skips
            // both loops.
            var sashes = face?.InfillGrid.Sashes.ToList();
            if (sashes == null)
            {
                return;
            }

            //Pour tous les Sashs
            for (int i = 0; i < sashes.Count(); i++)
            {
                {
                    // A sash without faces gets no global dimension. Later loops still index
                    // sashes by their position in the full list, so sash indices stay aligned.
                    if (sashes[i].Faces.Count() == 0)
                    {
                        continue;
                    }
                }
                Matrix4x4 lc;
                AABB2 internalBBox;

                // Gives the sash's local frame and its inner 2D bounding box. Only the box is used
                // here; the frame passed on comes from GetMatrixCoordinateSystemFromNormal.
                Utility.ComputeInternalBBox(sashes[i], out lc, out internalBBox);

                // Only the first sash contributes a vertical lock root, so
                // buildGlobalSashDimension adds a single vertical global dimension. Every sash
                // gets its own horizontal one.
                var verticalLockDimensionRoot = i == 0 ? sashes[i].LockRoot(LockOrientation.vertical) : null;

                var horizontalLockDimensionRoot = sashes[i].LockRoot(LockOrientation.horizontal);
                // Each call overwrites both display-direction fields. After the loop they hold the
                // values of the last sash that had faces, and the local sash dimensions built next
                // use those.
                buildGlobalSashDimension(internalBBox, sashes[i].GetMatrixCoordinateSystemFromNormal(), horizontalLockDimensionRoot, verticalLockDimensionRoot, i, ShowOverlapDimensions);
            }

            // Local sash dimensions are built once for the whole face, not per sash. They project
            // through the first sash's frame.
            generateLocalSashDimensionsFromWireframeEdgeList(listofColinearsEdge, ShowOverlapDimensions);


            //Copier toutes les dimensions locks (lockTree) du CoveringFace dans LocalDimensionsLocks
            for (int s = 0; s < sashes.Count(); s++)
            {
                // Only sashes attached to the current covering face feed the visual locked maps.
                if (sashes[s].CoveringFace != null && sashes[s].CoveringFace.Equals(mCurrentCoveringFace))
                {

                    // The lock roots are moved into the sash's local system for the walk, then
                    // moved back with the inverse. Skipping the second transform would leave the
                    // stored trees shifted for every later caller.
                    Matrix4x4 matrixLocalCoordinateSystem = sashes[s].GetMatrixCoordinateSystemFromNormal();
                    Matrix4x4 matrixGlobalCoordinateSystem = matrixLocalCoordinateSystem.Inverse;
                    //HORIZONTAL
                    sashes[s].HorizontalRoot?.HomogenTransform(matrixLocalCoordinateSystem);
                    if (sashes[s].HorizontalRoot != null)
                    {
                        foreach (var node in sashes[s].HorizontalRoot.Children)
                        {
                            // The walk starts at the root's children with depth 0, so the root
                            // node itself never produces a visual dimension. Dimensions are tagged
                            // with the sash index s.
                            addVisualLockedDimension(node, HorizontalVisualLockedDimensionMap, 0, sashes[s].CoveringFace, false, sashes[s].Edges.ToList(), ShowOverlapDimensions, s);
                        }
                    }
                    sashes[s].HorizontalRoot?.HomogenTransform(matrixGlobalCoordinateSystem);

                    //VERTICAL
                    sashes[s].VerticalRoot?.HomogenTransform(matrixLocalCoordinateSystem);
                    if (sashes[s].VerticalRoot != null)
                    {
                        foreach (var node in sashes[s].VerticalRoot.Children)
                        {
                            addVisualLockedDimension(node, VerticalVisualLockedDimensionMap, 0, sashes[s].CoveringFace, true, sashes[s].Edges.ToList(), ShowOverlapDimensions, s);
                        }
                    }
                    sashes[s].VerticalRoot?.HomogenTransform(matrixGlobalCoordinateSystem);
                }
            }

            //On retrie les dimensions par profondeur
            VerticalVisualLockedDimensionMap = VerticalVisualLockedDimensionMap.OrderBy(t =>t.Key).ToDictionary(t => t.Key, t => t.Value);
            // Both maps are rebuilt as new dictionaries in ascending depth order, so consumers
            // enumerating them see the shallowest lock level first.
            HorizontalVisualLockedDimensionMap = HorizontalVisualLockedDimensionMap.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
        }

        /// <summary>
        /// Rebuilds one visual locked map from a lock tree. The root itself is visited at depth 0
        /// and its descendants at deeper levels.
        /// </summary>
        private void updateVisualLockedDimension(Dictionary<int, DimensionInfo> visualDimensionMap, LockDimensionRoot lockDimensionRoot, bool vertical, List<WireframeEdge> listEdges, bool ShowOverlapDimensions)
        {
            visualDimensionMap.Clear();
            if (lockDimensionRoot != null)
            {
                addVisualLockedDimension(lockDimensionRoot, visualDimensionMap, 0, mCurrentCoveringFace, vertical, listEdges, ShowOverlapDimensions);
                if (!lockDimensionRoot.Locked)
                {
                    // Depth 0 holds the root's own entry. If the root is not locked, that entry is
                    // dropped and only locked descendants stay visible.
                    visualDimensionMap.Remove(0);
                }
            }
            visualDimensionMap = visualDimensionMap.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
        }

        /// <summary>
        /// Recursively turns each non-global lock node into a fictive, locked dimension. It is
        /// placed on the left edge of the face for vertical nodes or the bottom edge for horizontal
        /// ones, and grouped by depth in VisualDimensionMap. sashIndex defaults to -1 for
        /// face-level nodes.
        /// </summary>
        private void addVisualLockedDimension(LockDimensionNode node, Dictionary<int, DimensionInfo> VisualDimensionMap, int depth, WireframeCoveringFace coveringFace, bool vertical, List<WireframeEdge> listEdges, bool ShowOverlapDimensions, int sashIndex =-1)
        {
            if (coveringFace == null)
            {
                return;
            }

            // Global nodes produce nothing themselves, but the recursion below still visits their
            // children.
            if (!node.IsGlobal)
            {
                Vect3 startPoint;
                Vect3 endPoint;
                Vect3 direction;

                if (vertical)
                {
                    startPoint = coveringFace.BottomLeft;
                    endPoint = coveringFace.TopLeft;
                    direction = -coveringFace.HorizontalDir;
                }
                else
                {
                    startPoint = coveringFace.BottomLeft;
                    endPoint = coveringFace.BottomRight;
                    direction = -coveringFace.VerticalDir;
                }

                direction.Normalize();

                LineSegment3 axis = new LineSegment3(startPoint, endPoint);

                Vect3 dimStart, dimEnd;
                // The node plane whose NearestPointToOrigo lies closer to BottomLeft gives
                // dimStart. Both plane points are projected onto the edge line, so the dimension
                // always runs outward from the bottom-left corner. For example, planes at 800 and
                // 200 along the left edge give dimStart 200 and dimEnd 800.
                if ((startPoint - node.Plane1.NearestPointToOrigo).Length < (startPoint - node.Plane2.NearestPointToOrigo).Length) //nearest plane is Plane1
                {
                    dimStart = axis.Line.Project(node.Plane1.NearestPointToOrigo);
                    dimEnd = axis.Line.Project(node.Plane2.NearestPointToOrigo);
                }
                else
                {
                    dimStart = axis.Line.Project(node.Plane2.NearestPointToOrigo);
                    dimEnd = axis.Line.Project(node.Plane1.NearestPointToOrigo);
                }

                var dim = new DimensionItemInfoList();

                // A 2D frame anchored at dimStart lets the overlap helper shift the endpoints as
                // plain 2D coordinates. The shifted points are then mapped back to 3D with the
                // same matrix.
                var transform2D = WireframeUtility.GetMatrixCoordinateSystemFromNormal(coveringFace.Plane.Normal, dimStart);
                Vect2 point1_2D = WireframeUtility.HomogeneTransform(dimStart, transform2D.Inverse).ToVect2();
                Vect2 point2_2D = WireframeUtility.HomogeneTransform(dimEnd, transform2D.Inverse).ToVect2();

                if(ShowOverlapDimensions)
                    ComputeDimensionPointWithOverlap(vertical, listEdges, dimStart, dimEnd, ref point1_2D, ref point2_2D);

                var point1_3D = WireframeUtility.HomogeneTransform(point1_2D.ToVect3(), transform2D);
                var point2_3D = WireframeUtility.HomogeneTransform(point2_2D.ToVect3(), transform2D);

                dim.direction = direction;
                dim.Data = null;
                dim.face = coveringFace.GetParentFace();
                dim.sashIndex = sashIndex;
                dim.points.Add(point1_3D);
                dim.points.Add(point2_3D);
                dim.isGlobal = node.IsGlobal;
                dim.IsVertical = node.isVertical();

                // Visual lock dimensions are always fictive and locked, and their Data is null,
                // which separates them from edge-based dimensions whose Data carries edges.
                dim.isFictive = true;
                dim.locked = true;

                // The overlap vectors record how far each drawn endpoint moved from the unshifted
                // projection. They are zero when ShowOverlapDimensions is false.
                dim.overlap.Add(point1_3D - dimStart);
                dim.overlap.Add(point2_3D - dimEnd);

                // Nodes at the same depth share one DimensionInfo, so sibling lock dimensions are
                // drawn on the same row.
                if (VisualDimensionMap.ContainsKey(depth))
                {
                    VisualDimensionMap[depth].dimensions.Add(dim);
                }
                else //no dimension of this depth, creates
                {
                    var newDepth = new DimensionInfo();
                    newDepth.dimensions.Add(dim);
                    VisualDimensionMap.Add(depth, newDepth);
                }
            }

            // Children are visited even when this node was global, one level deeper each time.
            foreach (var child in node.Children)
            {
                addVisualLockedDimension(child, VisualDimensionMap, depth + 1, coveringFace, vertical, listEdges, ShowOverlapDimensions, sashIndex);
            }
        }

        private void buildGlobalDimension(LockDimensionRoot horizontalLockDimensionRoot,
                                      LockDimensionRoot verticalLockDimensionRoot,
                                      List<WireframeEdge> listEdges, bool ShowOverlapDimensions)
        {
            // The display directions point against the face's own axes: vertical dimensions are
            // offset along -HorizontalDir and horizontal ones along -VerticalDir. Both are
            // normalized before they are copied into dimensions.
            _horizontalDisplayDirection = -mCurrentCoveringFace.VerticalDir;
            _vecticalDisplayDirection = -mCurrentCoveringFace.HorizontalDir;
            _vecticalDisplayDirection.Normalize();
            _horizontalDisplayDirection.Normalize();
            addGlobalDimension(verticalLockDimensionRoot, true, listEdges, ShowOverlapDimensions);
            addGlobalDimension(horizontalLockDimensionRoot, false, listEdges, ShowOverlapDimensions);

        }

        /// <summary>
        /// Sash counterpart of buildGlobalDimension. It measures the inner bounding box along its
        /// left side (min to p) and its bottom side (min2 to q), in the plane given by
        /// covPlaneTransform.
        /// </summary>
        private void buildGlobalSashDimension(AABB2 internalBBox, Matrix4x4 covPlaneTransform,
                                            LockDimensionRoot horizontalLockDimensionRoot, LockDimensionRoot verticalLockDimensionRoot,
                                            int sashIndex, bool ShowOverlapDimensions)
        {
            Vect2 min = new Vect2(internalBBox.Min.x, internalBBox.Min.y);
            Vect2 p = new Vect2(internalBBox.Min.x, internalBBox.Max.y);
            Vect2 min2 = new Vect2(internalBBox.Min.x, internalBBox.Min.y);
            Vect2 q = new Vect2(internalBBox.Max.x, internalBBox.Min.y);

            // The directions are differences of transformed corners. min minus p points from the
            // top-left corner toward the bottom-left one, and min2 minus q points from the
            // bottom-right corner toward the bottom-left one, which mirrors the negated axes used
            // for covering faces.
            _horizontalDisplayDirection = Vect3.Transform(new Vect3(min, 0), covPlaneTransform) - Vect3.Transform(new Vect3(p, 0), covPlaneTransform);
            _vecticalDisplayDirection = Vect3.Transform(new Vect3(min2, 0), covPlaneTransform) - Vect3.Transform(new Vect3(q, 0), covPlaneTransform);
            _vecticalDisplayDirection.Normalize();
            _horizontalDisplayDirection.Normalize();
            if (verticalLockDimensionRoot != null)
            {
                addGlobalSashDimension(covPlaneTransform, verticalLockDimensionRoot, min, p, true, sashIndex, ShowOverlapDimensions);
            }
            addGlobalSashDimension(covPlaneTransform, horizontalLockDimensionRoot, min2, q, false, sashIndex, ShowOverlapDimensions);
        }

        /// <summary>
        /// Adds one global sash dimension from two 2D box corners. lockSashRoot is dereferenced for
        /// its Locked flag, so callers must pass a non-null root.
        /// </summary>
        private void addGlobalSashDimension(Matrix4x4 covPlaneTransform, LockDimensionRoot lockSashRoot, Vect2 start2D, Vect2 end2D, bool vertical, int sashIndex, bool ShowOverlapDimensions)
        {
            var start = Vect3.Transform(new Vect3(start2D, 0), covPlaneTransform);
            var end = Vect3.Transform(new Vect3(end2D, 0), covPlaneTransform);

            var face = mCurrentCoveringFace.GetParentFace();

            if (ShowOverlapDimensions)
            {
                // sashIndex indexes the full Sashes sequence, so it must be the sash's position in
                // that sequence. Its edges decide the overlap at each end.
                var edges = face.InfillGrid.Sashes.ElementAt(sashIndex).Edges.ToList();
                ComputeDimensionPointWithOverlap(vertical, edges, start, end, ref start2D, ref end2D);
            }

            var dim = new DimensionItemInfoList();
            dim.points.Add(Vect3.Transform(new Vect3(start2D, 0), covPlaneTransform));
            dim.points.Add(Vect3.Transform(new Vect3(end2D, 0), covPlaneTransform));
            dim.isGlobal = true;
            dim.IsVertical = vertical;
            dim.direction = vertical ? _vecticalDisplayDirection : _horizontalDisplayDirection;
            dim.sashIndex = sashIndex;
            dim.locked = lockSashRoot.Locked;
            dim.face = face;
            // start and end are the unshifted 3D corners, so each overlap vector is exactly the
            // shift added by ComputeDimensionPointWithOverlap.
            dim.overlap.Add(dim.points[0] - start);
            dim.overlap.Add(dim.points[1] - end);

            var newSashGlobalDimension = new DimensionInfo();
            newSashGlobalDimension.dimensions.Add(dim);

            if (vertical)
            {
                VerticalDimensionInfo.Add(newSashGlobalDimension);

            }
            else
            {
                HorizontalDimensionInfo.Add(newSashGlobalDimension);
            }
        }

        /// <summary>
        /// Adds the face's whole-extent dimension for one axis and refreshes the lock root from it.
        /// A null root means no global dimension for that axis.
        /// </summary>
        private void addGlobalDimension(LockDimensionRoot lockDimensionRoot, bool vertical, List<WireframeEdge> listEdges, bool ShowOverlapDimensions)
        {
            if (lockDimensionRoot == null)
            {
                return;
            }

            var dim = new DimensionItemInfoList();

            Vect3 start = new Vect3();
            Vect3 end = new Vect3();

            if (vertical)
            {
                start = new Vect3(mCurrentCoveringFace.BottomLeft);
                end = new Vect3(mCurrentCoveringFace.TopLeft);
            }
            else
            {
                start = new Vect3(mCurrentCoveringFace.BottomLeft);
                end = new Vect3(mCurrentCoveringFace.BottomRight);
            }
            // start and end stay unshifted for the overlap vectors and the lock update. The copies
            // start2 and end2 receive the overlap shift.
            Vect3 start2 = new Vect3(start);
            Vect3 end2 = new Vect3(end);

            if (ShowOverlapDimensions)
                ComputeDimensionPointWithOverlap3D(vertical, listEdges, start, end, ref start2, ref end2);
            dim.points.Add(start2);
            dim.points.Add(end2);
            dim.isGlobal = true;
            dim.IsVertical = vertical;
            dim.direction = vertical ? _vecticalDisplayDirection : _horizontalDisplayDirection;
            dim.overlap.Add(dim.points[0] - start);
            dim.overlap.Add(dim.points[1] - end);

            var newDim = new DimensionInfo();
            newDim.dimensions.Add(dim);

            if (vertical)
            {
                VerticalDimensionInfo.Add(newDim);
            }
            else
            {
                HorizontalDimensionInfo.Add(newDim);
            }

            //LOCK
            if (lockDimensionRoot != null)
            {
                // The root is updated with the unshifted face extent and the opposite display
                // direction: the horizontal direction for vertical dimensions and the reverse. The
                // dimension's locked flag is read only after this update.
                lockDimensionRoot.update(start, end, vertical ? _horizontalDisplayDirection : _vecticalDisplayDirection);
                dim.locked = lockDimensionRoot.Locked;
            }
        }

        /// <summary>
        /// Default-mode generator: turns groups of colinear edges into chains of dimension segments
        /// on the face's 2D plane, then emits them. The order of the optimisation steps matters,
        /// because each step works on the output of the previous one.
        /// </summary>
        private void generateDimensionsFromWireframeEdgeList(List<List<WireframeEdge>> listofColinearsEdge,
                                                             LockDimensionRoot horizontalLockDimensionRoot,
                                                             LockDimensionRoot verticalLockDimensionRoot,
                                                             List<WireframeEdge> listEdges, bool ShowOverlapDimensions)
        {
            // A missing vertical root skips all edge-based dimensions, including the horizontal
            // ones.
            if (verticalLockDimensionRoot == null)
            {
                return;
            }

            List<List<Tuple<LineSegment2, List<WireframeEdge>>>> horizontalDim = new List<List<Tuple<LineSegment2, List<WireframeEdge>>>>();
            List<List<Tuple<LineSegment2, List<WireframeEdge>>>> verticalDim = new List<List<Tuple<LineSegment2, List<WireframeEdge>>>>();

            //supprimer les doublons de List<WireframeEdge> grouproject
            removeDuplication(ref listofColinearsEdge);
            //Find Vertical line and horizontal line

            foreach (var edgelist in listofColinearsEdge)
            {
                // Each group is judged by its first edge only. It must touch the current covering
                // face, and its 2D orientation decides the axis. Slanted groups are dropped.
                if (edgelist[0].CoveringFaces.Contains(mCurrentCoveringFace))
                {
                    var l = edgelist[0].GetEdge2D(mCurrentCoveringFace.Transform3Dto2D);
                    if (l.IsHorizontal())
                    {
                        //horizontal line project
                        horizontalDim.Add(createDimension(edgelist, mCurrentCoveringFace.Transform3Dto2D));
                    }
                    else if (l.IsVertical())
                    {
                        //vertical line project
                        verticalDim.Add(createDimension(edgelist, mCurrentCoveringFace.Transform3Dto2D));
                    }
                }
            }
            // An explicit edge selection replaces the usual rule of keeping only the outermost
            // chains; the two filters never run together.
            if (EdgesDimensionToDisplay.Count > 0)
            {
                keepOnlyEdgesDimensionToDisplay(ref horizontalDim, ref verticalDim);
            }
            else
            {
                removeInternalDimensions(ref horizontalDim, ref verticalDim);
            }

            // Padding to the bounding box runs before the inclusion pass, so chains are compared
            // with their full face-wide extents.
            optimisation_completeDimensionwithBoundingbox(ref horizontalDim, ref verticalDim);
            optimisation_removeInclusionAndIdenticalDimension(ref horizontalDim);
            optimisation_removeInclusionAndIdenticalDimension(ref verticalDim);
            optimisation_groupingbySamewidth(ref horizontalDim, ref verticalDim, mCurrentCoveringFace, mCurrentCoveringFace.Edges.ToList(), mCurrentCoveringFace.Transform3Dto2D);
            addLocalDimension(verticalLockDimensionRoot, verticalDim, true, listEdges, ShowOverlapDimensions);
            addLocalDimension(horizontalLockDimensionRoot, horizontalDim, false, listEdges, ShowOverlapDimensions);
        }

        /// <summary>
        /// Genere les dimensions pour les profils transomes ou montant dans le plan de coupe
        /// </summary>
        /// <param name="lockDimensionRoot"></param>
        /// <param name="listEdges"></param>
        /// <param name="ShowOverlapDimensions"></param>
        /// <param name="isVertical"></param>
        private void generateDimensionsFromWireframeSupports(LockDimensionRoot lockDimensionRoot,
                                                             List<WireframeEdge> listEdges, bool ShowOverlapDimensions, bool isVertical)
        {
            // Builds one chained row of dimensions that locates the support groups of the covering
            // face along one axis. Each group also gets the travel range (MaxMovement) between its
            // neighbouring groups.
            var bbox2D = new AABB2(mCurrentCoveringFace.Min2D, mCurrentCoveringFace.Max2D);

            List<Tuple<TelterelStaticSupportProperties, Vect2>> listSupports = new List<Tuple<TelterelStaticSupportProperties, Vect2>>();

            foreach (var vertex in mCurrentCoveringFace.Vertices)
            {
                foreach (var supportProperty in vertex.SupportProperties)
                {
                    // A support's position is its vertex coordinates plus its Translate offset,
                    // mapped into the face's 2D system; the z component is discarded.
                    Vect3 supportOnCoveringFace = mCurrentCoveringFace.Transform3Dto2D.AffineTransform(supportProperty.Vertex.Coords + supportProperty.Translate);

                    listSupports.Add(new Tuple<TelterelStaticSupportProperties, Vect2>(supportProperty, supportOnCoveringFace.ToVect2()));
                }
            }

            IOrderedEnumerable<Tuple<TelterelStaticSupportProperties, Vect2>> ListSupportSorted;
            if (isVertical)
                ListSupportSorted = listSupports.OrderBy(x => x.Item2.y);
            else
                ListSupportSorted = listSupports.OrderBy(x => x.Item2.x);

            //Création de la liste des dims
            List<Tuple<TelterelStaticSupportDimInfo, double>> dims = new List<Tuple<TelterelStaticSupportDimInfo, double>>();
            Tuple<TelterelStaticSupportDimInfo, double> lastDim = null;
            double previousPos = 0;
            double maxMovement = 0;

            //Pour chaque support projete, on verifie s'il est sur une aete
            foreach (Tuple<TelterelStaticSupportProperties, Vect2> supportSorted in ListSupportSorted)
            {
                //TEST IF SUPPORT IN 2D IS ON A EDGE 

                bool isOnEdge = false;
                foreach (WireframeEdge wfEdge in supportSorted.Item1.Vertex.Edges)
                {
                    Vect2 start = new Vect2(mCurrentCoveringFace.Transform3Dto2D.AffineTransform(wfEdge.StartVertex.Coords));
                    Vect2 end = new Vect2(mCurrentCoveringFace.Transform3Dto2D.AffineTransform(wfEdge.EndVertex.Coords));

                    // A support counts only if it lies on an edge of its own vertex that runs
                    // parallel to the measured axis, within 0.1 in 2D units. For vertical mode the
                    // edge's two x values must differ by less than 0.1.
                    if ((isVertical && Math.Abs(start.x - end.x) < 0.1) || (!isVertical && Math.Abs(start.y - end.y) < 0.1))
                    {
                        if (Static3DUtilities.IsPointOnLine(start, end, supportSorted.Item2))
                        {
                            isOnEdge = true;
                            break;
                        }
                    }
                }
                if (!isOnEdge)
                    continue;

                //S'il y a un dernier support. si le support en cours est sur la meme norm, on ajoute le support au dernier groupe
                if (lastDim != null)
                {
                    if (isVertical)
                    {
                        // Supports within 0.1 of the group's position join that group and do not
                        // start a new dimension.
                        if (Math.Abs(lastDim.Item2 - supportSorted.Item2.y) < 0.1)
                        {
                            lastDim.Item1.Supports.Add(supportSorted.Item1);
                            continue;
                        }
                        else
                        {
                            // When a support opens a new group, the previous group's MaxMovement
                            // becomes the distance from the bounding-box minimum to this new
                            // position.
                            lastDim.Item1.MaxMovement = supportSorted.Item2.y - bbox2D.Min.y;
                        }
                    }
                    else
                    {
                        if (Math.Abs(lastDim.Item2 - supportSorted.Item2.x) < 0.1)
                        {
                            lastDim.Item1.Supports.Add(supportSorted.Item1);
                            continue;
                        }
                        else
                        {
                            lastDim.Item1.MaxMovement = supportSorted.Item2.x - bbox2D.Min.x;
                        }
                    }
                }
                //sinon, on crée un nouveau groupe
                double value;
                if (isVertical)
                {
                    value = supportSorted.Item2.y;
                }
                else
                {
                    value = supportSorted.Item2.x;
                }
                // maxMovement ends up holding the position of the group before the last one (0 if
                // there is only one group). For example, with a box from 0 to 3000 and groups at
                // 1000 and 2000: the first group gets 2000-0=2000, and maxMovement becomes 1000.
                maxMovement = previousPos;
                lastDim = new Tuple<TelterelStaticSupportDimInfo, double>(new TelterelStaticSupportDimInfo(), value);
                lastDim.Item1.Supports.Add(supportSorted.Item1);
                dims.Add(lastDim);

                previousPos = value;
            }
            if (lastDim != null)
            {
                if (isVertical)
                {
                    // The last group may move across the box extent minus the previous group's
                    // position. In the example above, that is 3000-1000=2000. With one group it is
                    // the full extent.
                    lastDim.Item1.MaxMovement = Math.Abs(bbox2D.Max.y - bbox2D.Min.y) - maxMovement;
                } else
                {
                    lastDim.Item1.MaxMovement = Math.Abs(bbox2D.Max.x - bbox2D.Min.x) - maxMovement;
                }
            }

            //Pour chaque support projete, on verifie les x et y et on assemble les supports selon x ou selon y
            DimensionInfo newDimension = new DimensionInfo();
            Vect2 pos1 = new Vect2();
            Vect2 pos2 = new Vect2();
            double minValue;

            if (isVertical)
            {
                minValue = bbox2D.Min.y;
            }
            else
            {
                minValue = bbox2D.Min.x;
            }

            foreach (var dimension in dims)
            {
                var dim = new DimensionItemInfoList();

                dim.Data = dimension.Item1;

                if (isVertical)
                {
                    dim.direction = _vecticalDisplayDirection;
                    pos1.x = bbox2D.Min.x;
                    pos1.y = minValue;
                    pos2.x = bbox2D.Min.x;
                    pos2.y = dimension.Item2;
                }
                else
                {
                    dim.direction = _horizontalDisplayDirection;
                    pos1.x = minValue;
                    pos1.y = bbox2D.Min.y;
                    pos2.x = dimension.Item2;
                    pos2.y = bbox2D.Min.y;
                }

                // minValue advances before the zero-length check, so two coinciding positions
                // never break the chain; the next interval starts at this group.
                minValue = dimension.Item2;

                // Intervals shorter than LargeTolerance are not emitted, which also drops a first
                // group sitting on the box minimum.
                if (pos1.ApproximateEquals(pos2, ref ApproximateComparer.LargeTolerance))
                {
                    continue;
                }

                Vect3 startPoint3DNoOffset = Vect3.Transform(new Vect3(pos1, 0), mCurrentCoveringFace.Transform2Dto3D);
                Vect3 endPoint3DNoOffset = Vect3.Transform(new Vect3(pos2, 0), mCurrentCoveringFace.Transform2Dto3D);

                if (ShowOverlapDimensions)
                    ComputeDimensionPointWithOverlap(isVertical, listEdges, startPoint3DNoOffset, endPoint3DNoOffset, ref pos1, ref pos2);


                // The lock node uses the unshifted points, so overlap offsets never change whether
                // a dimension matches a locked node.
                var dimNode = new LockDimensionNode(startPoint3DNoOffset, endPoint3DNoOffset, endPoint3DNoOffset - startPoint3DNoOffset, isVertical ? LockOrientation.vertical : LockOrientation.horizontal);

                if (lockDimensionRoot != null)
                {
                    LockDimensionNode equalNode = lockDimensionRoot.getEqualNode(dimNode);

                    if (equalNode != null)
                    {
                        dim.locked = true;
                    }

                    // An interval whose planes equal the root's, the face extent set in
                    // addGlobalDimension, is skipped, so it does not repeat the global dimension.
                    if (lockDimensionRoot.EqualsPlanes(dimNode))
                    {
                        continue;
                    }
                }

                dim.points.Add(Vect3.Transform(new Vect3(pos1, 0), mCurrentCoveringFace.Transform2Dto3D));
                dim.points.Add(Vect3.Transform(new Vect3(pos2, 0), mCurrentCoveringFace.Transform2Dto3D));

                dim.isGlobal = false;

                dim.IsVertical = isVertical;
                dim.overlap.Add(dim.points[0] - startPoint3DNoOffset);
                dim.overlap.Add(dim.points[1] - endPoint3DNoOffset);
                newDimension.dimensions.Add(dim);

            }
            if(newDimension.dimensions.Count != 0)
            {
                if (isVertical)
                {
                    VerticalDimensionInfo.Add(newDimension);
                } else
                {
                    HorizontalDimensionInfo.Add(newDimension);
                }
            }
        }

        private void keepOnlyEdgesDimensionToDisplay(ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> _horizontalDim, ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> _verticalDim)
        {
            // The first selected edge decides the axis. A transom keeps only the horizontal
            // chains, anything else keeps only the vertical ones, and the other axis is emptied.
            if (EdgesDimensionToDisplay.FirstOrDefault().IsTransom == true)
            {
                keepOnlyEdgesDimensionToDisplay(ref _horizontalDim);
                _verticalDim.Clear();
            } else
            {
                keepOnlyEdgesDimensionToDisplay(ref _verticalDim);
                _horizontalDim.Clear();
            }
            // The selection is consumed here, so it affects only this one generation.
            EdgesDimensionToDisplay.Clear();
        }

        /// <summary>
        /// Walks every chain from its last segment backward and removes segments until it reaches
        /// one whose edges include a selected edge. That segment and all before it are kept. Chains
        /// left empty are removed.
        /// </summary>
        private void keepOnlyEdgesDimensionToDisplay(ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> listDim)
        {
            for (int i = listDim.Count - 1; i >= 0; i--)
            {
                var line = listDim[i];
                for (int j = line.Count - 1; j >= 0; j--)
                {
                    var dim = line[j];
                    bool removed = false;
                    foreach (var edge in dim.Item2)
                    {
                        if (EdgesDimensionToDisplay.Contains(edge))
                        {
                            removed = true;
                            break;
                        }
                    }
                    // The first segment from the end that references a selected edge stops the
                    // trimming of this chain.
                    if (removed)
                        break;

                    line.RemoveAt(j);
                }

                if (line.Count == 0)
                    listDim.RemoveAt(i);
            }
        }

        /// <summary>
        /// Suppression des dimensions les plus internes
        /// Conservation des dimensions extremes.
        /// </summary>
        /// <param name="_horizontalDim"></param>
        /// <param name="_verticalDim"></param>
        private void removeInternalDimensions(ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> _horizontalDim, ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> _verticalDim)
        {
            //Si ya plus de 2 dimensions verticales
            if (_verticalDim.Count > 2)
            {
                // With more than two chains on an axis, only chains at the extreme positions
                // survive; each chain's position is the start of its first segment. For example,
                // vertical chains at x=0, 300 and 1000 keep 0 and 1000. Chains tied at an extreme
                // are all kept.
                double min = double.MaxValue;
                double max = double.MinValue;

                foreach (var lineDim in _verticalDim)
                {
                    var x = lineDim[0].Item1.Start.x;
                    min = x < min ? x : min;
                    max = x > max ? x : max;
                }

                for (int i = _verticalDim.Count - 1; i >= 0; i--)
                {
                    var x = _verticalDim[i][0].Item1.Start.x;
                    // Strict comparisons keep every chain sitting exactly on min or max.
                    if (x > min && x < max)
                    {
                        _verticalDim.RemoveAt(i);
                    }
                }
            }

            if (_horizontalDim.Count > 2)
            {
                double min = double.MaxValue;
                double max = double.MinValue;


                foreach (var lineDim in _horizontalDim)
                {
                    var y = lineDim[0].Item1.Start.y;
                    min = y < min ? y : min;
                    max = y > max ? y : max;
                }

                for (int i = _horizontalDim.Count - 1; i >= 0; i--)
                {
                    var y = _horizontalDim[i][0].Item1.Start.y;
                    if (y > min && y < max)
                    {
                        _horizontalDim.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Sash counterpart of the edge-list pipeline. It works in the first sash's local 2D frame,
        /// drops edge groups that belong inside a single sash, and has no bounding-box padding
        /// step.
        /// </summary>
        private void generateLocalSashDimensionsFromWireframeEdgeList(List<List<WireframeEdge>> listofColinearsEdge, bool ShowOverlapDimensions)
        {
            var sashes = mCurrentCoveringFace.GetParentFace().InfillGrid.Sashes;
            if (sashes.Count() == 0)
            {
                return;
            }
            // Inverse of the first sash's coordinate matrix: it maps world points into that sash's
            // local 2D system, and every later projection here uses it.
            var mat = sashes.First().GetMatrixCoordinateSystemFromNormal().Inverse;

            List<List<Tuple<LineSegment2, List<WireframeEdge>>>> horizontalDim = new List<List<Tuple<LineSegment2, List<WireframeEdge>>>>();
            List<List<Tuple<LineSegment2, List<WireframeEdge>>>> verticalDim = new List<List<Tuple<LineSegment2, List<WireframeEdge>>>>();

            //supprimer les doublons de List<WireframeEdge> grouproject
            removeDuplication(ref listofColinearsEdge);
            //Find Vertical line and horizontal line

            foreach (var edgelist in listofColinearsEdge)
            {
                var edge = edgelist[0];
                var localEdge = edge.GetEdge2D(mat);
                bool isInSash = false;

                foreach (var sash in sashes)
                {
                    var bbSash = new AABB2(sash.Polygon.ToVect2(mat));
                    double height = localEdge.IsVertical() ? bbSash.Height : bbSash.Width;

                    // A group is skipped when its first edge lies inside a sash polygon, or when
                    // it lies in a sash's box and has that box's full height (for vertical edges)
                    // or width, within 0.001. Only edges spanning across sashes remain.
                    if ((sash.Polygon.Contains(edge.StartVertex.Coords) && sash.Polygon.Contains(edge.EndVertex.Coords))
                        || bbSash.ContainsSegment(localEdge, ref ApproximateComparer.LargeTolerance) && WireframeUtility.NearEqual(height, localEdge.Length, 0.001))
                    {
                        isInSash = true;
                        break;
                    }
                }
                if (isInSash)
                {
                    continue;
                }

                var dimList = createDimension(edgelist, mat);

                if (!dimList[0].Item1.IsVertical() && !horizontalDim.Contains(dimList))
                {
                    horizontalDim.Add(dimList);
                }
                else if (dimList[0].Item1.IsVertical() && !verticalDim.Contains(dimList))
                {
                    verticalDim.Add(dimList);
                }
            }

            // Here the outermost-chain filter always runs; EdgesDimensionToDisplay is neither
            // checked nor cleared on this path.
            removeInternalDimensions(ref horizontalDim, ref verticalDim);
            optimisation_removeInclusionAndIdenticalDimension(ref horizontalDim);
            optimisation_removeInclusionAndIdenticalDimension(ref verticalDim);
            var face = mCurrentCoveringFace.GetParentFace();
            optimisation_groupingbySamewidth(ref horizontalDim, ref verticalDim, face.CoveringFace, face.InfillGrid.Edges.ToList(), mat);

            addLocalHorizontalSashDimension(horizontalDim, ShowOverlapDimensions);
            addLocalVerticalSashDimension(verticalDim, ShowOverlapDimensions);
        }

        /// <summary>
        /// Emits one DimensionInfo row per chain. Each segment is ordered low-to-high along its
        /// axis and snapped to the bounding box's left side (vertical) or bottom side (horizontal),
        /// so all rows start on the same face edge before being offset for display.
        /// </summary>
        private void addLocalDimension(LockDimensionRoot lockDimensionRoot, List<List<Tuple<LineSegment2, List<WireframeEdge>>>> dimList, bool vertical, List<WireframeEdge> listEdges, bool ShowOverlapDimensions)
        {
            var bbox2D = new AABB2(mCurrentCoveringFace.Min2D, mCurrentCoveringFace.Max2D);

            Vect2 pos1, pos2;
            Vect3 direction = vertical ? _vecticalDisplayDirection : _horizontalDisplayDirection;
            foreach (var line in dimList)
            {
                DimensionInfo newDimension = new DimensionInfo();
                foreach (var dimension in line)
                {
                    var dim = new DimensionItemInfoList();

                    dim.direction = direction;
                    dim.Data = dimension.Item2;

                    if (vertical)
                    {
                        if (dimension.Item1.Start.y > dimension.Item1.End.y)
                        {
                            pos1 = dimension.Item1.End;
                            pos2 = dimension.Item1.Start;
                        }
                        else
                        {
                            pos1 = dimension.Item1.Start;
                            pos2 = dimension.Item1.End;
                        }
                        // Only the off-axis coordinate is replaced; the measured span keeps the
                        // segment's own values.
                        pos1.x = bbox2D.Min.x;
                        pos2.x = bbox2D.Min.x;
                    }
                    else
                    {
                        if (dimension.Item1.Start.x > dimension.Item1.End.x)
                        {
                            pos1 = dimension.Item1.End;
                            pos2 = dimension.Item1.Start;
                        }
                        else
                        {
                            pos1 = dimension.Item1.Start;
                            pos2 = dimension.Item1.End;
                        }
                        pos1.y = bbox2D.Min.y;
                        pos2.y = bbox2D.Min.y;
                    }

                    // Zero-length segments, such as padding segments that collapsed, are dropped
                    // without breaking the row.
                    if (pos1.ApproximateEquals(pos2, ref ApproximateComparer.LargeTolerance))
                    {
                        continue;
                    }

                    // The unshifted 3D points serve both as the lock-lookup key and as the
                    // reference for the overlap vectors.
                    Vect3 startPoint3DNoOffset = Vect3.Transform(new Vect3(pos1, 0), mCurrentCoveringFace.Transform2Dto3D);
                    Vect3 endPoint3DNoOffset = Vect3.Transform(new Vect3(pos2, 0), mCurrentCoveringFace.Transform2Dto3D);

                    if (ShowOverlapDimensions)
                        ComputeDimensionPointWithOverlap(vertical, listEdges, startPoint3DNoOffset, endPoint3DNoOffset, ref pos1, ref pos2);


                    var dimNode = new LockDimensionNode(startPoint3DNoOffset, endPoint3DNoOffset, endPoint3DNoOffset - startPoint3DNoOffset, vertical ? LockOrientation.vertical : LockOrientation.horizontal);

                    if (lockDimensionRoot != null)
                    {
                        LockDimensionNode equalNode = lockDimensionRoot.getEqualNode(dimNode);

                        if (equalNode != null)
                        {
                            dim.locked = true;
                        }
                        // Segments spanning the same planes as the root repeat the global
                        // dimension and are skipped. A lock match alone only marks the segment as
                        // locked.
                        if (lockDimensionRoot.EqualsPlanes(dimNode))
                        {
                            continue;
                        }
                    }

                    //Localise in the face
                    dim.points.Add(Vect3.Transform(new Vect3(pos1, 0), mCurrentCoveringFace.Transform2Dto3D));
                    dim.points.Add(Vect3.Transform(new Vect3(pos2, 0), mCurrentCoveringFace.Transform2Dto3D));

                    dim.isGlobal = false;
                    dim.IsVertical = vertical;
                    // Each overlap vector is the offset between a drawn endpoint and its unshifted
                    // position; both are zero when overlaps are hidden.
                    dim.overlap.Add(dim.points[0] - startPoint3DNoOffset);
                    dim.overlap.Add(dim.points[1] - endPoint3DNoOffset);



                    newDimension.dimensions.Add(dim);

                }
                if(newDimension.dimensions.Count != 0)
                {
                    if (vertical)
                    {
                        VerticalDimensionInfo.Add(newDimension);
                    }
                    else
                    {
                        HorizontalDimensionInfo.Add(newDimension);
                    }
                }
            }
        }

        /// <summary>
        /// Builds vertical sash dimensions in the first sash's frame, at local x = 0. It does
        /// nothing when that sash's polygon has two points or fewer, and it requires at least one
        /// sash.
        /// </summary>
        private void addLocalVerticalSashDimension(List<List<Tuple<LineSegment2, List<WireframeEdge>>>> dimList, bool ShowOverlapDimensions)
        {
            var sashes = mCurrentCoveringFace.GetParentFace().InfillGrid.Sashes;

            Matrix4x4 mat;
            // First throws on an empty sash list; the caller has already returned in that case.
            if (sashes.First().Polygon.Count > 2)
            {
                mat = sashes.First().GetMatrixCoordinateSystemFromNormal();
            }
            else
            {
                return;
            }
            Vect2 startVertex;
            Vect2 endVertex;

            var face = mCurrentCoveringFace.GetParentFace();

            foreach (var line in dimList)
            {
                DimensionInfo newDim = new DimensionInfo();
                foreach (var dimension in line)
                {
                    var dim = new DimensionItemInfoList();
                    dim.direction = _vecticalDisplayDirection;
                    dim.Data = dimension.Item2;
                    dim.face = face;
                    dim.IsVertical = true;

                    Vect3 start3D = dimension.Item2[0].StartVertex.Coords;
                    Vect3 end3D = dimension.Item2[0].EndVertex.Coords;

                    if (dimension.Item1.Start.y > dimension.Item1.End.y)
                    {
                        startVertex = dimension.Item1.End;
                        endVertex = dimension.Item1.Start;

                        start3D = dimension.Item2[0].EndVertex.Coords;
                        end3D = dimension.Item2[0].StartVertex.Coords;
                    }
                    else
                    {
                        startVertex = dimension.Item1.Start;
                        endVertex = dimension.Item1.End;
                    }

                    // x is forced to 0, so every vertical sash dimension sits on the y axis of the
                    // first sash's local frame.
                    startVertex.x = 0;
                    endVertex.x = 0;


                    BuildLocalSashDimension(ShowOverlapDimensions, mat, ref startVertex, ref endVertex, dimension.Item2[0], dim, start3D, end3D);


                    newDim.dimensions.Add(dim);

                }
                if (newDim.dimensions.Count != 0)
                {
                    VerticalDimensionInfo.Add(newDim);
                }
            }
        }

        /// <summary>
        /// Builds horizontal sash dimensions on the line through the first polygon vertex of the
        /// first sash. A dimension identical to an existing global horizontal dimension is left
        /// out.
        /// </summary>
        private void addLocalHorizontalSashDimension(List<List<Tuple<LineSegment2, List<WireframeEdge>>>> dimList, bool ShowOverlapDimensions)
        {
            var sashes = mCurrentCoveringFace.GetParentFace().InfillGrid.Sashes;
            List<Vect3> polyline = new List<Vect3>();

            // With two or fewer polygon points the identity matrix is used, so local and world
            // coordinates coincide. An empty polygon ends the method before polyline[0] is read.
            Matrix4x4 mat = Matrix4x4.Identity;
            polyline = sashes.First().Polygon;
            if (polyline.Count > 2)
            {
                mat = sashes.First().GetMatrixCoordinateSystemFromNormal();
            }
            if (polyline.Count == 0)
            {
                return;
            }
            Vect3 localCoordinate = mat.Inverse.AffineTransform(polyline[0]);
            Vect2 startVertex;
            Vect2 endVertex;
            var face = mCurrentCoveringFace.GetParentFace();

            foreach (var line in dimList)
            {
                DimensionInfo newLineDimension = new DimensionInfo();
                foreach (var dimension in line)
                {
                    var dim = new DimensionItemInfoList();
                    dim.direction = _horizontalDisplayDirection;
                    dim.Data = dimension.Item2;
                    dim.face = face;
                    Vect3 start3D = dimension.Item2[0].StartVertex.Coords;
                    Vect3 end3D = dimension.Item2[0].EndVertex.Coords;

                    if (dimension.Item1.Start.x > dimension.Item1.End.x)
                    {
                        startVertex = dimension.Item1.End;
                        endVertex = dimension.Item1.Start;

                        start3D = dimension.Item2[0].EndVertex.Coords;
                        end3D = dimension.Item2[0].StartVertex.Coords;
                    }
                    else
                    {
                        startVertex = dimension.Item1.Start;
                        endVertex = dimension.Item1.End;
                    }

                    // Both ends take the local y of that first polygon vertex, which places every
                    // row on one common baseline.
                    startVertex.y = localCoordinate.y;
                    endVertex.y = localCoordinate.y;

                    BuildLocalSashDimension(ShowOverlapDimensions, mat, ref startVertex, ref endVertex, dimension.Item2[0], dim, start3D, end3D);

                    bool alreadyExist = false;
                    foreach (DimensionInfo glDim in HorizontalDimensionInfo)
                    {
                        // Only global items are compared, through DimensionItemInfo.isEqual. This
                        // keeps a local sash span from duplicating the global sash width added
                        // earlier.
                        if (glDim.dimensions.Exists(vinfo => vinfo is DimensionItemInfoList item && item.isGlobal && vinfo.isEqual(dim)))
                        {
                            alreadyExist = true;
                            break;
                        }
                    }

                    if (!alreadyExist)
                    {
                        newLineDimension.dimensions.Add(dim);
                    }
                }
                if (newLineDimension.dimensions.Count != 0)
                {
                    HorizontalDimensionInfo.Add(newLineDimension);
                }
            }
        }

        /// <summary>
        /// Completes a sash dimension: it finds the owning sash, applies overlaps from that sash's
        /// edges, stores points and overlap vectors, and marks the dimension locked when the sash's
        /// lock tree holds a node matching the edge's 3D endpoints.
        /// </summary>
        private void BuildLocalSashDimension(bool ShowOverlapDimensions, Matrix4x4 mat, ref Vect2 start2D, ref Vect2 end2D, WireframeEdge edge, DimensionItemInfoList dim, Vect3 start3D, Vect3 end3D)
        {
            int sashIndex = 0;

            var sashes = mCurrentCoveringFace.GetParentFace().InfillGrid.Sashes.ToList();
            //Get sash index for lock dimension
            for (int i = 0; i < sashes.Count(); i++)
            {
                // The first sash that owns the edge wins. If no sash owns it, the index stays 0
                // and the first sash's edges and lock root are used.
                if (sashes[i].Edges.Contains(edge))
                {
                    sashIndex = i;
                    break;
                }
            }

            var start = Vect3.Transform(new Vect3(start2D, 0), mat);
            var end = Vect3.Transform(new Vect3(end2D, 0), mat);


            // The overlap lookup uses the edge's real 3D endpoints, but the shift is applied to
            // the 2D points that are drawn.
            if (ShowOverlapDimensions)
            {
                var edges = sashes[sashIndex].Edges.ToList();
                ComputeDimensionPointWithOverlap(dim.IsVertical, edges, start3D, end3D, ref start2D, ref end2D);
            }

            dim.sashIndex = sashIndex;
            dim.points.Add(Vect3.Transform(new Vect3(start2D, 0), mat));
            dim.points.Add(Vect3.Transform(new Vect3(end2D, 0), mat));
            dim.isGlobal = false;

            dim.overlap.Add(dim.points[0] - start);
            dim.overlap.Add(dim.points[1] - end);

            LockOrientation lockOrientation = dim.IsVertical ? LockOrientation.vertical : LockOrientation.horizontal;
            var lockRoot = sashes[sashIndex].LockRoot(lockOrientation);
            // The sash's lock root is wrapped in a tree and moved into the sash's local system
            // with the same matrix generateSashsDimensions applies, so getEqualNode compares
            // against the edge's 3D endpoints.
            var t = new LockDimensionTree(lockRoot);
            var matrix = sashes[sashIndex].GetMatrixCoordinateSystemFromNormal();
            t.HomogenTransform(matrix);

            var lockNode = new LockDimensionNode(start3D, end3D, end3D - start3D, lockOrientation);
            if (t.getEqualNode(lockNode) != null)
            {
                dim.locked = true;
            }
        }

        /// <summary>
        /// Lengthens a 2D dimension at both ends by the overlap Utility.getOverlap reports at each
        /// 3D endpoint along the display direction. For example, a vertical span from 0 to 1000
        /// with overlaps 20 and 30 becomes -20 to 1030.
        /// </summary>
        private void ComputeDimensionPointWithOverlap(bool vertical,
                                                      List<WireframeEdge> listEdges,
                                                      Vect3 startPoint,
                                                      Vect3 endPoint,
                                                      ref Vect2 start,
                                                      ref Vect2 end)
        {
            var Direction = vertical ? _vecticalDisplayDirection : _horizontalDisplayDirection;
            double overlap1 = Utility.getOverlap(listEdges, startPoint, Direction);
            double overlap2 = Utility.getOverlap(listEdges, endPoint, Direction);

            if (vertical)
            {
                start.y -= overlap1;
                end.y += overlap2;
            }

            else
            {
                start.x -= overlap1;
                end.x += overlap2;
            }
        }

        /// <summary>
        /// 3D variant used for global face dimensions: it moves the endpoints along the face's
        /// VerticalDir or HorizontalDir scaled by the overlaps, instead of editing 2D coordinates.
        /// </summary>
        private void ComputeDimensionPointWithOverlap3D(bool vertical,
                                                     List<WireframeEdge> listEdges,
                                                     Vect3 startPoint,
                                                     Vect3 endPoint,
                                                     ref Vect3 startOffset,
                                                     ref Vect3 endOffset)
        {
            var Direction = vertical ? _vecticalDisplayDirection : _horizontalDisplayDirection;
            double overlap1 = Utility.getOverlap(listEdges, startPoint, Direction);
            double overlap2 = Utility.getOverlap(listEdges, endPoint, Direction);

            if (vertical)
            {
                startOffset = startOffset - mCurrentCoveringFace.VerticalDir * overlap1;
                endOffset = endOffset + mCurrentCoveringFace.VerticalDir * overlap2;
            }
            else
            {
                startOffset = startOffset - mCurrentCoveringFace.HorizontalDir * overlap1;
                endOffset = endOffset + mCurrentCoveringFace.HorizontalDir * overlap2;
            }
        }

        #region optimization

        /// <summary>
        /// Supprimer les duplications des edges d'apres Nextivity
        /// </summary>
        /// <param name="listofEgdeList"></param>
        private void removeDuplication(ref List<List<WireframeEdge>> listofEgdeList)
        {
            // Keeps the first occurrence of each edge group and drops later groups that isEqual
            // matches. An empty input is returned unchanged.
            if (listofEgdeList.Count == 0)
            {
                return;
            }
            var newlistofEdgeList = new List<List<WireframeEdge>>();
            newlistofEdgeList.Add(listofEgdeList[0]);
            {
                bool foundEdge;
                for (int i = 1; i < listofEgdeList.Count; i++)
                {
                    foundEdge = false;
                    foreach (var newEdgelist in newlistofEdgeList)
                    {
                        if (isEqual(listofEgdeList[i], newEdgelist))
                        {
                            foundEdge = true;
                            break;
                        }
                    }
                    if (!foundEdge)
                    {
                        newlistofEdgeList.Add(listofEgdeList[i]);
                    }
                }
            }
            listofEgdeList = newlistofEdgeList;
        }

        /// <summary>
        /// Verifie l'egalité de deux liste d'edges (Prendre en compte une liste non ordonnée)
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        private bool isEqual(List<WireframeEdge> list1, List<WireframeEdge> list2)
        {
            // Groups are equal when they have the same count and every pair at the same index is
            // EqualsUndirected, so each edge's direction is ignored but edge order matters.
            bool equal = true;
            if (list1.Count != list2.Count)
            {
                return false;
            }
            for (int i = 0; i < list1.Count; i++)
            {
                if (!list1[i].EqualsUndirected(list2[i]))
                {
                    equal = false;
                    break;
                }
            }
            return equal;
        }

        /// <summary>
        /// Suppression des dimensions qui chevauchent la meme portion de lignes
        /// </summary>
        /// <param name="list"></param>
        private void optimisation_removeInclusionAndIdenticalDimension(ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> list)
        {
            // Sorting longest-first lets each chain be tested as a container for the chains not
            // longer than itself.
            list = list.OrderByDescending(lst => lst.Count(t => true)).ToList();
            List<List<Tuple<LineSegment2, List<WireframeEdge>>>> listDimension = new List<List<Tuple<LineSegment2, List<WireframeEdge>>>>();
            List<int> indexRemove = new List<int>();

            for (int i = 0; i < list.Count; i++)
            {
                if (indexRemove.Contains(i))
                {
                    continue;
                }

                for (int j = 0; j < list.Count; j++)
                {
                    // Chains longer than list[i] cannot be included in it. Chains already flagged
                    // are skipped as containers but can still be flagged again.
                    if (j == i || list[j].Count > list[i].Count)
                    {
                        continue;
                    }
                    if (isIncludedOrEqual(list[j], list[i]))
                    {
                        listDimension.Add(list[j]);
                        indexRemove.Add(j);
                    }
                }
            }

            //Supprimer les redondances
            for (int i = 0; i < listDimension.Count; i++)
            {
                for (int j = 0; j < list.Count; j++)
                {
                    // A chain of the same length is treated as equal when, at every position, its
                    // segment shares the start or the end with the flagged chain's segment. Such
                    // matches are removed, and this includes the flagged chain itself.
                    if (listDimension[i].Count == list[j].Count)
                    {
                        bool equal = true;
                        for (int z = 0; z < listDimension[i].Count; z++)
                        {
                            if (listDimension[i][z].Item1.Start != list[j][z].Item1.Start && listDimension[i][z].Item1.End != list[j][z].Item1.End)
                            {
                                equal = false;
                            }
                        }
                        if (equal)
                        {
                            list.RemoveAt(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifier si dim1 est inclus dans dim2 ou identique à dim2
        /// </summary>
        /// <param name="dim1"></param>
        /// <param name="dim2"></param>
        /// <returns></returns>
        private bool isIncludedOrEqual(List<Tuple<LineSegment2, List<WireframeEdge>>> dim1, List<Tuple<LineSegment2, List<WireframeEdge>>> dim2)
        {
            // True when every segment of dim1 has a segment in dim2 with the same endpoints along
            // the axis, within 0.001 and in either direction. For example, 0–500 is included in
            // the chain [0–500, 500–1000]. dim1 must not be empty.
            bool isMatched = false;
            // if dim1[0] and dim2[0] does not have the same orientation or dim1 is geater than dim 2
            if (dim1[0].Item1.IsHorizontal() != dim2[0].Item1.IsHorizontal() || dim1.Count > dim2.Count)
            {
                return false;
            }

            for (int i = 0; i < dim1.Count; i++)
            {
                isMatched = false;
                var d1 = dim1[i];
                for (int j = 0; j < dim2.Count; j++)
                {
                    var d2 = dim2[j];
                    if (d1.Item1.IsHorizontal())
                    {
                        if ((WireframeUtility.NearEqual(d1.Item1.Start.x, d2.Item1.Start.x, 0.001) && WireframeUtility.NearEqual(d1.Item1.End.x, d2.Item1.End.x, 0.001))
                            || (WireframeUtility.NearEqual(d1.Item1.Start.x, d2.Item1.End.x, 0.001) && WireframeUtility.NearEqual(d1.Item1.End.x, d2.Item1.Start.x, 0.001)))
                        {
                            isMatched = true;
                            break;
                        }
                    }
                    else if ((WireframeUtility.NearEqual(d1.Item1.Start.y, d2.Item1.Start.y, 0.001) && WireframeUtility.NearEqual(d1.Item1.End.y, d2.Item1.End.y, 0.001))
                            || (WireframeUtility.NearEqual(d1.Item1.Start.y, d2.Item1.End.y, 0.001) && WireframeUtility.NearEqual(d1.Item1.End.y, d2.Item1.Start.y, 0.001)))
                    {
                        isMatched = true;
                        break;
                    }
                }
                if (!isMatched)
                {
                    break;
                }
            }

            // The loop stops at the first unmatched segment, so the final flag is true only if
            // every segment matched.
            return isMatched;
        }

        /// <summary>
        /// Projection sur l'axe des arêteS
        /// </summary>
        /// <param name="edgelist"></param>
        /// <param name="mat"></param>
        /// <returns></returns>
        private List<Tuple<LineSegment2, List<WireframeEdge>>> createDimension(List<WireframeEdge> edgelist, Matrix4x4 mat)
        {
            // Each edge becomes its own segment, paired with a one-edge list.
            // optimisation_groupingbySamewidth later adds other edges of equal span to these
            // lists.
            List<Tuple<LineSegment2, List<WireframeEdge>>> newdimList = new List<Tuple<LineSegment2, List<WireframeEdge>>>();
            for (int i = 0; i < edgelist.Count; i++)
            {
                var array = new List<WireframeEdge>();
                array.Add(edgelist[i]);
                newdimList.Add(Tuple.Create(edgelist[i].GetEdge2D(mat), array));
            }
            return newdimList;
        }

        /// <summary>
        /// Regroupe les dimensions de meme epaisseur
        /// </summary>
        /// <param name="horizontalDim"></param>
        /// <param name="verticalDim"></param>
        private void optimisation_groupingbySamewidth(
                                                   ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> horizontalDim,
                                                   ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> verticalDim,
            WireframeCoveringFace SelectedCoveringFace,
            List<WireframeEdge> listEdges,
            Matrix4x4 mat)
        {
            // Only the null check uses SelectedCoveringFace here; getIntervalEdge takes its 2D
            // transform from mat.
            if (SelectedCoveringFace == null)
            {
                return;
            }
            // getedge has no matrix parameter and reads this field, so it has to be set before any
            // getIntervalEdge call below.
            mGroupingTransform = mat;

            foreach (var edge in listEdges)
            {
                var edge2D = edge.GetEdge2D(mat);

                if (edge2D.IsHorizontal() && horizontalDim != null)
                {
                    double minX = Math.Min(edge2D.Start.x, edge2D.End.x);
                    double maxX = Math.Max(edge2D.Start.x, edge2D.End.x);

                    foreach (var line in horizontalDim)
                    {
                        foreach (var dimension in line)
                        {
                            //Recherche dimension avec même intervalle
                            double limitiMinX = Math.Min(dimension.Item1.Start.x, dimension.Item1.End.x);
                            double limitMaxX = Math.Max(dimension.Item1.Start.x, dimension.Item1.End.x);

                            // An edge with the same interval as a segment, within NearEqual's
                            // default tolerance, is recorded on it. After adding, the rest of that
                            // chain is skipped; if the edge is already listed, the next segment of
                            // the chain is checked.
                            if (WireframeUtility.NearEqual(limitiMinX, minX) && WireframeUtility.NearEqual(maxX, limitMaxX))
                            {
                                if (dimension.Item2.Contains(edge))
                                {
                                    continue;
                                }
                                dimension.Item2.Add(edge);
                                break;
                            }
                            //Regarde si l'edge est compris ou non dans la dimension
                            else if (minX >= limitiMinX && maxX <= limitMaxX)
                            {
                                // A shorter edge inside the segment's interval is recorded only if
                                // its colinear neighbours, together with it, cover the whole
                                // interval.
                                getIntervalEdge(edge, edge2D, dimension, SelectedCoveringFace);
                            }
                        }
                    }
                }
                else if (edge2D.IsVertical() && verticalDim != null)
                {
                    double minY = Math.Min(edge2D.Start.y, edge2D.End.y);
                    double maxY = Math.Max(edge2D.Start.y, edge2D.End.y);

                    foreach (var line in verticalDim)
                    {
                        foreach (var dimension in line)
                        {
                            //Recherche dimension avec même intervalle
                            double limitiMinY = Math.Min(dimension.Item1.Start.y, dimension.Item1.End.y);
                            double limitMaxY = Math.Max(dimension.Item1.Start.y, dimension.Item1.End.y);

                            if (WireframeUtility.NearEqual(limitiMinY, minY) && WireframeUtility.NearEqual(maxY, limitMaxY))
                            {
                                if (dimension.Item2.Contains(edge))
                                {
                                    continue;
                                }
                                dimension.Item2.Add(edge);
                                break;
                            }
                            else if (minY >= limitiMinY && maxY <= limitMaxY)
                            {
                                getIntervalEdge(edge, edge2D, dimension, SelectedCoveringFace);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grows a run of colinear edges outward from both ends of edge within the segment's
        /// interval. If the run spans the interval exactly, every edge of the run is added to the
        /// segment's list. For example, with a segment from 0 to 1000, edges 0–400 and 400–1000
        /// both get added.
        /// </summary>
        private void getIntervalEdge(WireframeEdge edge, LineSegment2 lineSegment, Tuple<LineSegment2, List<WireframeEdge>> line, WireframeCoveringFace SelectedCoveringFace)
        {
            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;

            List<WireframeEdge> lstEdges = new List<WireframeEdge>();
            lstEdges.Add(edge);

            double minX_line = Math.Min(line.Item1.Start.x, line.Item1.End.x);
            double maxX_line = Math.Max(line.Item1.Start.x, line.Item1.End.x);

            double minY_line = Math.Min(line.Item1.Start.y, line.Item1.End.y);
            double maxY_line = Math.Max(line.Item1.Start.y, line.Item1.End.y);

            minX = Math.Min(lineSegment.Start.x, lineSegment.End.x);
            minY = Math.Min(lineSegment.Start.y, lineSegment.End.y);
            maxX = Math.Max(lineSegment.Start.x, lineSegment.End.x);
            maxY = Math.Max(lineSegment.Start.y, lineSegment.End.y);

            // The start side prepends (dir 0) and the end side appends (dir 1), so lstEdges stays
            // ordered along the run.
            getedge(lstEdges, edge, edge.StartVertex, lineSegment, 0, minX_line, minY_line, maxX_line, maxY_line, ref minX, ref minY, ref maxX, ref maxY, SelectedCoveringFace);
            getedge(lstEdges, edge, edge.EndVertex, lineSegment, 1, minX_line, minY_line, maxX_line, maxY_line, ref minX, ref minY, ref maxX, ref maxY, SelectedCoveringFace);

            // Exact equality is used here: the run's bounds must equal the segment's bounds, with
            // no tolerance.
            if ((lineSegment.IsHorizontal() && minX_line == minX && maxX_line == maxX)
                || (lineSegment.IsVertical() && minY_line == minY && maxY_line == maxY))
            {
                foreach (var l in lstEdges)
                {
                    if (!line.Item2.Contains(l))
                    {
                        line.Item2.Add(l);
                    }
                }
            }
        }

        /// <summary>
        /// Regroupe les edges qui sont collinear et dans l'interval de l'autre edge
        /// </summary>
        /// <param name="list"></param>
        /// <param name="edge"></param>
        /// <param name="vertex"></param>
        /// <param name="lineSegment"></param>
        /// <param name="dir"></param>
        /// <param name="_minX"></param>
        /// <param name="_minY"></param>
        /// <param name="_maxX"></param>
        /// <param name="_maxY"></param>
        /// <param name="minX"></param>
        /// <param name="minY"></param>
        /// <param name="maxX"></param>
        /// <param name="maxY"></param>
        /// <param name="SelectedCoveringFace"></param>
        private void getedge(List<WireframeEdge> list, WireframeEdge edge, WireframeVertex vertex, LineSegment2 lineSegment, int dir, double _minX, double _minY, double _maxX, double _maxY, ref double minX, ref double minY, ref double maxX, ref double maxY, WireframeCoveringFace SelectedCoveringFace)
        {
            // Recursive step of getIntervalEdge: from vertex, follows neighbouring edges colinear
            // with edge that stay inside the interval, adds them to list, and widens the running
            // bounds. The walk stops at vertices lying on or beyond the interval ends.
            double minEdgeX, minEdgeY, maxEdgeX, maxEdgeY;

            var mat = mGroupingTransform;
            var vertexCoord = mat.HomogeneTransform(vertex.Coords).XY;

            // A vertex at or outside an interval end has nothing left to extend, which is what
            // ends the recursion.
            if ((lineSegment.IsHorizontal() && (vertexCoord.x <= _minX || vertexCoord.x >= _maxX))
                || (lineSegment.IsVertical() && (vertexCoord.y <= _minY || vertexCoord.y >= _maxY)))
            {
                return;
            }

            foreach (var newEdge in vertex.Edges)
            {
                // The edge just walked is excluded by coordinates, so the walk does not turn back
                // onto it.
                if (newEdge.EqualsUndirectedByCoords(edge) == false
                    && newEdge.IsCollinear(edge, ref ApproximateComparer.LargeTolerance))
                {
                    var edge2D = newEdge.GetEdge2D(mat);
                    minEdgeX = Math.Min(edge2D.Start.x, edge2D.End.x);
                    maxEdgeX = Math.Max(edge2D.Start.x, edge2D.End.x);
                    minEdgeY = Math.Min(edge2D.Start.y, edge2D.End.y);
                    maxEdgeY = Math.Max(edge2D.Start.y, edge2D.End.y);
                    if ((edge2D.IsHorizontal() && minEdgeX >= _minX && maxEdgeX <= _maxX) //interval
                        || (edge2D.IsVertical() && minEdgeY >= _minY && maxEdgeY <= _maxY)) //interval
                    {
                        // The dir flag carries through the recursion, so every edge found on one
                        // side goes to the same end of the list.
                        if (dir == 1)
                        {
                            list.Add(newEdge);
                        }
                        else
                        {
                            list.Insert(0, newEdge);
                        }

                        minX = Math.Min(edge2D.Start.x, minX);
                        minY = Math.Min(edge2D.Start.y, minY);
                        maxX = Math.Max(edge2D.Start.x, maxX);
                        maxY = Math.Max(edge2D.Start.y, maxY);

                        minX = Math.Min(edge2D.End.x, minX);
                        minY = Math.Min(edge2D.End.y, minY);
                        maxX = Math.Max(edge2D.End.x, maxX);
                        maxY = Math.Max(edge2D.End.y, maxY);

                        // The walk continues from the neighbour's far vertex, whichever end
                        // touches the current vertex.
                        if (vertex.Coords == newEdge.StartVertex.Coords)
                        {
                            getedge(list, newEdge, newEdge.EndVertex, lineSegment, dir, _minX, _minY, _maxX, _maxY, ref minX, ref minY, ref maxX, ref maxY, SelectedCoveringFace);
                        }
                        else
                        {
                            getedge(list, newEdge, newEdge.StartVertex, lineSegment, dir, _minX, _minY, _maxX, _maxY, ref minX, ref minY, ref maxX, ref maxY, SelectedCoveringFace);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Completer les dimension avec boundingbox du coveringFace
        /// </summary>
        /// <param name="_horizontalDim"></param>
        /// <param name="_verticalDim"></param>
        private void optimisation_completeDimensionwithBoundingbox(ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> _horizontalDim, ref List<List<Tuple<LineSegment2, List<WireframeEdge>>>> _verticalDim)
        {
            // Pads each chain so it spans the face's full 2D bounding box. A segment with an empty
            // edge list is inserted from the box minimum to the chain's start and appended from
            // the chain's end to the box maximum. For example, a chain from 200 to 900 in a box
            // from 0 to 1200 gains 0–200 and 900–1200.
            Vect2 min = new Vect2(this.mCurrentCoveringFace.Min2D);
            Vect2 max = new Vect2(this.mCurrentCoveringFace.Max2D);
            Vect2 p1 = new Vect2(min.x, min.y);
            Vect2 topLeft = new Vect2(min.x, max.y);
            Vect2 p2 = new Vect2(min.x, min.y);
            Vect2 bottomRight = new Vect2(max.x, min.y);
            Vect2 lineMin = new Vect2();
            Vect2 lineMax = new Vect2();
            foreach (List<Tuple<LineSegment2, List<WireframeEdge>>> horizontalDim in _horizontalDim)
            {
                this.getMinMax(horizontalDim, ref lineMin, ref lineMax);
                // The left pad lies at the chain's minimum y and the right pad at its maximum y.
                // For a horizontal chain these are the same line.
                if (!WireframeUtility.NearEqual(lineMin.x, p1.x, 0.0001))
                {
                    LineSegment2 lineSegment2 = new LineSegment2(new Vect2(p1.x, lineMin.y), new Vect2(lineMin.x, lineMin.y));
                    horizontalDim.Insert(0, Tuple.Create<LineSegment2, List<WireframeEdge>>(lineSegment2, new List<WireframeEdge>()));
                }
                if (!WireframeUtility.NearEqual(lineMax.x, bottomRight.x, 0.0001))
                {
                    Tuple<LineSegment2, List<WireframeEdge>> tuple = Tuple.Create<LineSegment2, List<WireframeEdge>>(new LineSegment2(new Vect2(lineMax.x, lineMax.y), new Vect2(bottomRight.x, lineMax.y)), new List<WireframeEdge>());
                    horizontalDim.Add(tuple);
                }
            }
            foreach (List<Tuple<LineSegment2, List<WireframeEdge>>> tupleList in _verticalDim)
            {
                this.getMinMax(tupleList, ref lineMin, ref lineMax);
                // Vertical chains are padded the same way along y, down to the box bottom and up
                // to its top, with tolerance 0.0001.
                if (!WireframeUtility.NearEqual(lineMin.y, p2.y, 0.0001))
                {
                    LineSegment2 lineSegment2 = new LineSegment2(new Vect2(lineMin.x, p2.y), new Vect2(lineMin.x, lineMin.y));
                    tupleList.Insert(0, Tuple.Create<LineSegment2, List<WireframeEdge>>(lineSegment2, new List<WireframeEdge>()));
                }
                if (!WireframeUtility.NearEqual(lineMax.y, topLeft.y, 0.0001))
                {
                    LineSegment2 lineSegment2 = new LineSegment2(new Vect2(lineMax.x, lineMax.y), new Vect2(lineMax.x, topLeft.y));
                    tupleList.Add(Tuple.Create<LineSegment2, List<WireframeEdge>>(lineSegment2, new List<WireframeEdge>()));
                }
            }
        }

        /// <summary>
        /// Component-wise bounds over all segment endpoints of a line. For an empty line the
        /// results stay Vect2.MaxValues and Vect2.MinValues.
        /// </summary>
        private void getMinMax(
          List<Tuple<LineSegment2, List<WireframeEdge>>> line,
          ref Vect2 min,
          ref Vect2 max)
        {
            min = Vect2.MaxValues;
            max = Vect2.MinValues;
            foreach (Tuple<LineSegment2, List<WireframeEdge>> tuple in line)
            {
                min = Vect2.MinCoords(min, tuple.Item1.Start);
                min = Vect2.MinCoords(min, tuple.Item1.End);
                max = Vect2.MaxCoords(max, tuple.Item1.Start);
                max = Vect2.MaxCoords(max, tuple.Item1.End);
            }
        }
        #endregion
    }
}
