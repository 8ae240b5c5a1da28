/*
 * Represents a sash as a wireframe group of faces, edges and vertices whose outer boundary is
 * expected to form four sides, and keeps its vertex classification, lock-dimension trees and
 * stretching logic in step. SortVertices (or GetCornersPolygon) finds the four corners and the
 * side and internal vertex lists from the boundary edges, those used by exactly one face. Polygon,
 * Dimensions, GetNumberedVerts and the stretch methods read those lists, so corners must be sorted
 * before use. The two LockDimensionRoot trees, one per orientation, are built in the sash's local
 * plane frame and mapped by the frame matrix whenever they meet model coordinates. Write/Read
 * serialise the trees, parent link and offsets in a fixed order, and Clone deep-copies the group
 * into a model.
 */
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Model;
using Kernel.dotnet.Wireframe.LockDimension;
using Kernel.dotnet.Wireframe.Resources;
using Kernel.dotnet.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.Wireframe
{
	public class WireframeSash : Kernel.dotnet.Wireframe.WireframeGroup
	{
        /// <summary>
        /// Backing field, so the HorizontalRoot setter can move the Changing subscription from the
        /// old tree to the new one.
        /// </summary>
        private LockDimensionRoot _horizontalRoot;

        public List<Kernel.dotnet.Wireframe.WireframeVertex> SideVertices
        {
            get
            {
                SortVertices();
                // SortVertices runs on every read, so reading this property rebuilds all six
                // classification lists as a side effect. Side lists never hold the two end
                // vertices of their side, so corners are absent from the result; Union drops
                // duplicates.
                return LeftVertices.Union(RightVertices.Union(TopVertices.Union(BottomVertices))).ToList();
            }
        }

        /// <summary>
        /// Corner coordinates in CornerVertices order, as a new list on each read; empty until
        /// SortVertices or GetCornersPolygon has found four sides.
        /// </summary>
        public List<Vect3> Polygon {
            get {
                List<Vect3> result = new List<Vect3>();
                foreach (WireframeVertex vertex in CornerVertices)
                {
                    result.Add(vertex.Coords);
                }
                return result;
            }
        }

        /// <summary>
        /// Side lengths of the corner polygon, one per corner, from corner i to corner i+1.
        /// </summary>
        public List<double> Dimensions
        {
            get
            {
                var result = new List<double>();
                for (int i = 0; i < CornerVertices.Count; i++) {
                    // The last corner wraps back to corner 0. For corners (0,0),(2,0),(2,1),(0,1)
                    // the result is [2, 1, 2, 1].
                    int j = i != CornerVertices.Count - 1 ? i + 1 : 0;
                    result.Add(((CornerVertices[i].Coords) - (CornerVertices[j].Coords)).Length);
                }
                return result;
            }
        }

        /// <summary>
        /// The loop returns on its first pass, so this is the covering face of whichever face Faces
        /// yields first, or null when the sash has no faces.
        /// </summary>
        public WireframeCoveringFace CoveringFace
        {
            get
            {
                foreach (var face in Faces)
                {
                    return face.CoveringFace;
                }
                return null;
            }
        }

        /// <summary>
        /// Both trees are held in the sash's local frame. They are mapped with the frame matrix so
        /// they can be updated against vertex coordinates taken straight from Verts, then mapped
        /// back with the inverse. The forward and inverse transforms must stay paired, or the trees
        /// are left in the wrong frame.
        /// </summary>
        public void updateLockDimensionTree(IEnumerable<WireframeCoveringFace> allCoveringFaces)
        {
            // With no faces the trees are left exactly as they were.
            if (Faces.Count() > 0)
            {
                List<WireframeVertex> allLocalVertices = Verts.ToList();
                Matrix4x4 MatCoordSys = GetMatrixCoordinateSystemFromNormal();
                Matrix4x4 MatrixInverse = MatCoordSys.Inverse;
                // Transforming HorizontalRoot may raise its Changing event and so record an undo
                // entry through the setter's handler.
                this.HorizontalRoot.HomogenTransform(MatCoordSys);
                this.VerticalRoot.HomogenTransform(MatCoordSys);

                // The update sees model-space coordinates for both the trees and the vertices.
                this.HorizontalRoot.update(allLocalVertices, true);
                this.VerticalRoot.update(allLocalVertices, true);
                this.HorizontalRoot.HomogenTransform(MatrixInverse);
                this.VerticalRoot.HomogenTransform(MatrixInverse);
            }
        }

        public LockDimensionRoot HorizontalRoot {
            get { return this._horizontalRoot; }
            set { 
				// Before the old tree is replaced, its current state is pushed to undo, then the
				// handler is unhooked so the detached tree no longer records changes against this
				// sash. On the first assignment (from the constructor) the field is null, so
				// nothing is recorded.
				if (_horizontalRoot != null)
				{
					HorizontalGlobalLockDimRootChanging();
					_horizontalRoot.Changing -= HorizontalGlobalLockDimRootChanging;
				}
                this._horizontalRoot = value;
				if (_horizontalRoot != null)
				{
					_horizontalRoot.Changing += HorizontalGlobalLockDimRootChanging;
				}
			}
        }

		/// <summary>
		/// Records a copy of the tree, made with the LockDimensionRoot copy constructor, under the
		/// property name, so the undo entry is not affected by later edits to the live tree. Model
		/// must be set, which the parameterless constructor does not do.
		/// </summary>
		private void HorizontalGlobalLockDimRootChanging()
		{
			Model.UndoRedo.AddChangedProperty(this, "HorizontalRoot", new LockDimensionRoot(HorizontalRoot));
		}

		/// <summary>
		/// Plain auto property: assigning or changing VerticalRoot is not routed through the undo
		/// handler used for HorizontalRoot.
		/// </summary>
		public LockDimensionRoot VerticalRoot { get; set; }

        /// <summary>
        /// Any orientation other than Horizontal returns the vertical tree.
        /// </summary>
        public LockDimensionRoot LockRoot(LockOrientation orientation) {
            if (orientation == LockOrientation.Horizontal)
            {
                return HorizontalRoot;
            }
            else {
                return VerticalRoot;
            }
        }

        /// <summary>
        /// Filled in a fixed order: the ends of the first ordered boundary side with the smaller x
        /// first, then around the boundary. GetNumberedVerts relies on that order, treating corners
        /// 0 and 3 as left, 1 and 2 as right, 0 and 1 as bottom, 2 and 3 as top.
        /// </summary>
        public List<WireframeVertex> CornerVertices { get; private set; } = new List<WireframeVertex>();

        /// <summary>
        /// The side lists hold vertices strictly between their side's two end vertices.
        /// SortVertices replaces these lists with new instances, so a reference taken earlier goes
        /// stale; Clear empties them in place instead.
        /// </summary>
        public List<WireframeVertex> LeftVertices { get; private set; } = new List<WireframeVertex>();

        public List<WireframeVertex> RightVertices { get; private set; } = new List<WireframeVertex>();

        public List<WireframeVertex> TopVertices { get; private set; } = new List<WireframeVertex>();

        public List<WireframeVertex> BottomVertices { get; private set; } = new List<WireframeVertex>();

        /// <summary>
        /// Every vertex of the group that is in no side list and is not a corner.
        /// </summary>
        public List<WireframeVertex> InternalVertices { get; private set; } = new List<WireframeVertex>();

        /// <summary>
        /// Serialised by the offset overloads of Write and Read, after the lock trees and the
        /// parent index.
        /// </summary>
        public InfillSashOffset Offsets { get; set; } = new InfillSashOffset();

        /// <summary>
        /// No Model or IntID is set here, yet both trees are still built from LocalBoundingBox.
        /// </summary>
        public WireframeSash() {
            ResetLockTree();
        }

        /// <summary>
        /// Model is assigned before ResetLockTree, and the group id comes from the model's
        /// provider.
        /// </summary>
        public WireframeSash(WireframeModel wireframe) {
            this.Model = wireframe;
            this.IntID = wireframe.GroupIdProvider.NewId();
            ResetLockTree();
        }

        // Write this class in the buffer
        public bool Write(ref BRANEREN_MemoryWriter buffer, ref ContextLinker linker) {

            // Nothing is written when the buffer already reports an error. The layout is version
            // byte 1, horizontal tree, vertical tree, parent index within linker.groupLink, then
            // the offset block; Read consumes it in the same order.
            if (buffer.error()) return false;

            buffer.writeByte(1, "Version"); // version
            HorizontalRoot.Write(buffer);
            VerticalRoot.Write(buffer);
            buffer.writeInt32(linker.groupLink.IndexOf(ParentGroup), "mParent");
            Write(Offsets, buffer);
            // The result also reflects errors raised by any of the writes above.
            return (!buffer.error());
        }

        // Read this class from the buffer
        public bool Read(ref BRANEREN_MemoryReader buffer, ref ContextLinker linker) {

            // Mirrors Write. Reading the parent index attaches this sash to that group at once, so
            // linker.groupLink must already hold the parent at that index. The offset block is
            // read only when the version byte is at least 1; otherwise Offsets keeps its current
            // values.
            if (buffer.error()) return false;

            byte Version = buffer.readByte("Version"); // version
            HorizontalRoot.Read(buffer);
            VerticalRoot.Read(buffer);
            linker.groupLink[buffer.readInt32("mParent")].AddGroup(this, true);
            if (Version >= 1)
                Read(Offsets, buffer);
            return (!buffer.error());
        }

        // Write the offsets in the buffer
        public bool Write(InfillSashOffset offsets, BRANEREN_MemoryWriter buffer) {

            // Offset block: its own version byte 0, then ten doubles in a fixed order (SASH_T,
            // SASH_B, SASH_L, SASH_R, SASH_Z, SASH_HCORR, then ABREITE_L, ABREITE_R, ABREITE_T,
            // ABREITE_B) that the reader must match exactly.
            if (buffer.error()) return false;

            buffer.writeByte(0, "Version"); // version
            buffer.writeDouble(offsets.SASH_T, "SASH_T");
            buffer.writeDouble(offsets.SASH_B, "SASH_B");
            buffer.writeDouble(offsets.SASH_L, "SASH_L");
            buffer.writeDouble(offsets.SASH_R, "SASH_R");
            buffer.writeDouble(offsets.SASH_Z, "SASH_Z");
            buffer.writeDouble(offsets.SASH_HCORR, "SASH_HCORR");

            buffer.writeDouble(offsets.ABREITE_L, "ABREITE_L");
            buffer.writeDouble(offsets.ABREITE_R, "ABREITE_R");
            buffer.writeDouble(offsets.ABREITE_T, "ABREITE_T");
            buffer.writeDouble(offsets.ABREITE_B, "ABREITE_B");

            return (!buffer.error());
        }

        // Read the offsets from the buffer
        public bool Read(InfillSashOffset offsets, BRANEREN_MemoryReader buffer) {

            // The version byte is read only to advance the buffer; the values are written into the
            // passed object in place.
            if (buffer.error()) return false;

            byte Version = buffer.readByte("Version"); // version
            offsets.SASH_T = buffer.readDouble("SASH_T");
            offsets.SASH_B = buffer.readDouble("SASH_B");
            offsets.SASH_L = buffer.readDouble("SASH_L");
            offsets.SASH_R = buffer.readDouble("SASH_R");
            offsets.SASH_Z = buffer.readDouble("SASH_Z");
            offsets.SASH_HCORR = buffer.readDouble("SASH_HCORR");

            offsets.ABREITE_L = buffer.readDouble("ABREITE_L");
            offsets.ABREITE_R = buffer.readDouble("ABREITE_R");
            offsets.ABREITE_T = buffer.readDouble("ABREITE_T");
            offsets.ABREITE_B = buffer.readDouble("ABREITE_B");
            return (!buffer.error());
        }

        public void ResetLockTree() {
            // Both trees start at the origin. The horizontal tree takes the full local
            // bounding-box extent and runs along +x. Assigning it through the setter records undo
            // whenever a tree already existed.
            HorizontalRoot = new LockDimensionRoot(new Vect3(0, 0, 0), this.LocalBoundingBox.Max - LocalBoundingBox.Min, new Vect3(1, 0, 0), LockOrientation.Horizontal);
            var size = (this.LocalBoundingBox.Max - LocalBoundingBox.Min);
            // The vertical tree swaps the z extent into y and zeroes z. An extent of (4, 0, 3)
            // gives a vertical size of (4, 3, 0), running along +y.
            size.y = size.z;
            size.z = 0;
            VerticalRoot = new LockDimensionRoot(new Vect3(0, 0, 0), size, new Vect3(0, 1, 0), LockOrientation.Vertical);
        }

        /// <summary>
        /// Empties the classification lists in place, then asks the model to clear this group, so
        /// Model must be set.
        /// </summary>
        public void Clear() {
            CornerVertices.Clear();
            InternalVertices.Clear();
            LeftVertices.Clear();
            RightVertices.Clear();
            TopVertices.Clear();
            BottomVertices.Clear();
            Model.Clear(this);
        }

        public bool Is3D()
        {
            // A sash without faces counts as 3D.
            if (Faces.Count() == 0)
            {
                return true;
            }
            Vect3 refNormal = Faces.First().Normal;
            foreach (var face in this.Faces)
            {
                // A face counts as tilted once its normal is not parallel to the first face's
                // normal, judged by a cross-product length above 1e-5. Opposite normals such as
                // (0,0,1) and (0,0,-1) give a zero cross product, so they still count as flat.
                if (Math.Abs(Vect3.Cross(refNormal, face.Normal).Length) > 1e-5)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stretch the Faces of this WireFrameSash with
        /// a 2D Bilerp interpolation.
        /// </summary>
        /// <returns>true if execution is completed</returns>
        public bool StretchWithBilerp(List<Vect3> targetPolygon)
        {
            // At least four target points are required, and only indices 0–3 of each polygon are
            // used. The source quad comes from Polygon, so SortVertices must find four corners,
            // and both quads must list their corners in matching order, since index i maps to
            // index i.
            if (targetPolygon.Count<=3) return false;
            bool res = false;
            SortVertices();
            var MatrixObject3DCoordSys = GetMatrixCoordinateSystemFromNormal();
            Matrix4x4 MatrixObject3DCoordSysInverse = MatrixObject3DCoordSys.Inverse;
            // Source corners are flattened into the sash's own plane frame, and the target polygon
            // into a frame derived from its own points.
            List<Vect2> sourcePolygon2D = Utility.ToVect2(Polygon, MatrixObject3DCoordSysInverse);
            var MatrixSashPolygon3DCoordSys = Utility.GetMatrixCoordinateSystemFromNormal(targetPolygon);
            Matrix4x4 MatrixSashPolygon3DCoordSysInverse = MatrixSashPolygon3DCoordSys.Inverse;
            List<Vect2> targetPolygon2D = Utility.ToVect2(targetPolygon, MatrixSashPolygon3DCoordSysInverse);
            foreach (var faceVertex in Verts)
            {
                // Only x and y of the flattened vertex feed the mapping. InverseBilerp gives its
                // parameters inside the source quad, and Bilerp places the point at the same
                // parameters inside the target quad.
                Vect3 homogenedCoords = Utility.HomogeneTransform(faceVertex.Coords, MatrixObject3DCoordSysInverse);
                var p = Utility.Bilerp(
                    targetPolygon2D[0],
                    targetPolygon2D[1],
                    targetPolygon2D[2],
                    targetPolygon2D[3],
                    Utility.InverseBilerp(sourcePolygon2D[0], sourcePolygon2D[1], sourcePolygon2D[2], sourcePolygon2D[3], new Vect2(homogenedCoords.x, homogenedCoords.y)));
                // The mapped 2D point is lifted back to 3D with the target polygon's frame, so
                // every vertex ends up in the target plane.
                faceVertex.Coords = Utility.HomogeneTransform(p.ToVect3(), MatrixSashPolygon3DCoordSys);
                res = true;
            }
            // False only when the group has no vertices to move.
            return res;
        }

        /// <summary>
        /// Generate a Idx of each WireFrameVertex.
        /// Calculation is made only on this WireFrameSash
        /// </summary>
        public Dictionary<IWireframeVertex, int[]> GetNumberedVerts(ref int Starti, ref int Startj, ref int nbStepH, ref int nbStepV)
        {
            // Needs four entries in CornerVertices, so SortVertices must have succeeded. In the
            // first pass each vertex is inserted into a horizontal and a vertical list kept
            // ordered by local position. Left-side vertices and corners 0 and 3 are pinned to the
            // front with MinValue; right-side vertices and corners 1 and 2 are pinned to the end
            // with MaxValue. Any other vertex goes before the first entry whose value is not
            // smaller than its own.
            Dictionary<IWireframeVertex, int[]> numberedVerts = new Dictionary<IWireframeVertex, int[]>();
            List<Tuple<WireframeVertex, double>> horizontalSort = new List<Tuple<WireframeVertex, double>>();
            List<Tuple<WireframeVertex, double>> verticalSort = new List<Tuple<WireframeVertex, double>>();

            //Find WireframeVertex position relatively to corners
            Matrix4x4 matrix3Dto2D = Utility.GetMatrixCoordinateSystemFromNormal(Utility.GetNormal(this.Polygon), this.CornerVertices[0].Coords);
            Matrix4x4 matrix2Dto3D = matrix3Dto2D.Inverse;
            foreach (var similarVertex in this.Verts)
            {
                double vertPosAbcissa = 0;
                Vect3 pos = matrix2Dto3D.HomogeneTransform(similarVertex.Coords);

                int horIdx;
                if (LeftVertices.Exists(vert => vert == similarVertex) || similarVertex == this.CornerVertices[0] || similarVertex == this.CornerVertices[3])
                {
                    horIdx = 0;
                    vertPosAbcissa = double.MinValue;
                }
                else if (RightVertices.Exists(vert => vert == similarVertex) || similarVertex == this.CornerVertices[1] || similarVertex == this.CornerVertices[2])
                {
                    horIdx = horizontalSort.Count;
                    vertPosAbcissa = double.MaxValue;
                }
                else
                {
                    vertPosAbcissa = pos.x;
                    horIdx = 0;
                    // Entries pinned at MinValue always stay ahead of interior vertices, because
                    // pos.x exceeds them; entries at MaxValue stay behind.
                    while (horIdx < horizontalSort.Count() && pos.x > horizontalSort[horIdx].Item2)
                    {
                        horIdx++;
                    }
                }
                horizontalSort.Insert(horIdx, new Tuple<WireframeVertex, double>(similarVertex, vertPosAbcissa));

                int verIdx;
                if (BottomVertices.Exists(vert => vert == similarVertex) || similarVertex == this.CornerVertices[0] || similarVertex == this.CornerVertices[1])
                {
                    verIdx = 0;
                    vertPosAbcissa = double.MinValue;
                }
                else if (TopVertices.Exists(vert => vert == similarVertex) || similarVertex == this.CornerVertices[2] || similarVertex == this.CornerVertices[3])
                {
                    verIdx = verticalSort.Count;
                    vertPosAbcissa = double.MaxValue;
                }
                else
                {
                    vertPosAbcissa = pos.y;
                    verIdx = 0;
                    while (verIdx < verticalSort.Count() && pos.y > verticalSort[verIdx].Item2)
                    {
                        verIdx++;
                    }
                }
                verticalSort.Insert(verIdx, new Tuple<WireframeVertex, double>(similarVertex, vertPosAbcissa));
            }

            // In the second pass a vertex's column is Starti plus the number of distinct positions
            // (1e-5 tolerance) met before reaching it in the sorted list. Entries at MinValue do
            // not advance the count, because the walk starts at MinValue. Example: Starti 0, left
            // side at MinValue, two interior vertices at x 1.0, right side at MaxValue gives
            // columns 0, 1, 1, 2.
            int maxi = 0;
            int maxj = 0;
            foreach (var similarVertex in this.Verts)
            {
                int i = Starti;
                double vertPos = double.MinValue;
                foreach (var elem in horizontalSort)
                {
                    if (Math.Abs(vertPos - elem.Item2) > 1E-5)
                    {
                        vertPos = elem.Item2;
                        ++i;
                    }

                    if (elem.Item1 == similarVertex)
                    {
                        break;
                    }
                }

                int j = Startj;
                vertPos = double.MinValue;
                foreach (var elem in verticalSort)
                {
                    if (Math.Abs(vertPos - elem.Item2) > 1E-5)
                    {
                        vertPos = elem.Item2;
                        ++j;
                    }

                    if (elem.Item1 == similarVertex)
                    {
                        break;
                    }
                }

                numberedVerts[similarVertex] = new int[2] { i, j };
                maxi = Math.Max(maxi, i);
                maxj = Math.Max(maxj, j);
            }
            // Step counts are intervals; in the example above nbStepH is 2.
            nbStepH = maxi - Starti;
            nbStepV = maxj - Startj;

            // Starti moves past the last column used so the next sash numbers on from there.
            // Startj is left unchanged.
            Starti = maxi + 1;

            return numberedVerts;
        }

        public bool HasEdgeDimensionAndCanResize(LockDimensionNode node, double offset) {
            LockDimensionRoot lockRoot = LockRoot(node.Orientation);
            // The inverse frame matrix brings edge coordinates into the local frame where the
            // trees live.
            Matrix4x4 matrix3Dto2D = GetMatrixCoordinateSystemFromNormal().Inverse;
            bool nodeIsInSash = false;
            foreach (WireframeEdge edge in Edges)
            {
                Vect3 start = matrix3Dto2D.HomogeneTransform(edge.StartVertex.Coords);
                Vect3 end = matrix3Dto2D.HomogeneTransform(edge.EndVertex.Coords);
                // Each edge becomes a lock node so EqualsPlanes can test whether the given node
                // lies along one of the sash's own edges.
                LockDimensionNode faceNode = new LockDimensionNode(start, end, end - start, lockRoot.Orientation);
                if (node.EqualsPlanes(faceNode))
                {
                    nodeIsInSash = true;
                    break;
                }
            }
            // Both conditions must hold: the node matches an edge of this sash, and the tree for
            // its orientation allows resizing by offset.
            return nodeIsInSash && lockRoot.canResizeDimension(node, offset);
        }

        internal List<WireframeVertex> GetCornersPolygon()
        {
            // Corner-only part of SortVertices: CornerVertices is replaced and the side lists are
            // untouched. It reads the first face's normal, so the sash needs at least one face.
            CornerVertices = new List<WireframeVertex>();
            List<WireframeEdge> externalEdgeList = new List<WireframeEdge>();
            foreach (var tableEdgeElement in Edges)
            {
                if (tableEdgeElement.FacesCount == 1)
                {
                    // Only edges with 1 parent face 
                    externalEdgeList.Add(tableEdgeElement);
                }
            }

            var tableFacesList = Faces.ToList();
            List<Utility.OrderedEdgeInfo> edgesInfo = Utility.OrderEdges(externalEdgeList, tableFacesList[0].Normal);
            // When the boundary does not order into exactly four sides, the returned list is
            // empty.
            if (edgesInfo.Count != 4) return CornerVertices;
            // Corner 0 is the end of side 0 with the smaller x, by the coordinates OrderEdges
            // reports. Corner 2 is the end of side 1 that is not corner 1, and corner 3 is the end
            // of side 2 not already taken.
            if (edgesInfo[0].StartCoord.x < edgesInfo[0].EndCoord.x)
            {
                CornerVertices.Add(edgesInfo[0].StartVertex);
                CornerVertices.Add(edgesInfo[0].EndVertex);
            }
            else
            {
                CornerVertices.Add(edgesInfo[0].EndVertex);
                CornerVertices.Add(edgesInfo[0].StartVertex);
            }
            if (edgesInfo[1].StartVertex == CornerVertices[1])
            {
                CornerVertices.Add(edgesInfo[1].EndVertex);
            }
            else
            {
                CornerVertices.Add(edgesInfo[1].StartVertex);
            }
            if (CornerVertices.Contains(edgesInfo[2].StartVertex))
            {
                CornerVertices.Add(edgesInfo[2].EndVertex);
            }
            else
            {
                CornerVertices.Add(edgesInfo[2].StartVertex);
            }

            return CornerVertices;
        }

        public bool SortVertices()
        {
            // only works for rectangles !
            CornerVertices = new List<WireframeVertex>();
            LeftVertices = new List<WireframeVertex>();
            RightVertices = new List<WireframeVertex>();
            TopVertices = new List<WireframeVertex>();
            BottomVertices = new List<WireframeVertex>();
            InternalVertices = new List<WireframeVertex>();
            // False when there are no faces, before the first face is indexed below.
            if (Faces.Count() == 0) { return false; }
            List<WireframeEdge> boundaryEdgeList = new List<WireframeEdge>();
            foreach (var tableEdgeElement in Edges)
            {
                if (tableEdgeElement.FacesCount == 1)
                {
                    // Only edges with 1 parent face 
                    boundaryEdgeList.Add(tableEdgeElement);
                }
            }

            var tableFacesList = Faces.ToList();
            // OrderEdges groups the boundary edges into ordered sides, each carrying its own run
            // of edges in WireframeEdges. A sash whose boundary is not exactly four such sides is
            // rejected.
            List<Utility.OrderedEdgeInfo> edgesInfo = Utility.OrderEdges(boundaryEdgeList, tableFacesList[0].Normal);
            if (edgesInfo.Count != 4) return false;
            if (edgesInfo[0].StartCoord.x < edgesInfo[0].EndCoord.x)
            {
                CornerVertices.Add(edgesInfo[0].StartVertex);
                CornerVertices.Add(edgesInfo[0].EndVertex);
            }
            else
            {
                CornerVertices.Add(edgesInfo[0].EndVertex);
                CornerVertices.Add(edgesInfo[0].StartVertex);
            }
            if (edgesInfo[1].StartVertex == CornerVertices[1])
            {
                CornerVertices.Add(edgesInfo[1].EndVertex);
            }
            else
            {
                CornerVertices.Add(edgesInfo[1].StartVertex);
            }
            if (CornerVertices.Contains(edgesInfo[2].StartVertex))
            {
                CornerVertices.Add(edgesInfo[2].EndVertex);
            }
            else
            {
                CornerVertices.Add(edgesInfo[2].StartVertex);
            }

            // Sides 0 to 3 feed bottom, right, top and left in that order. A side collects every
            // end point of its edges except the side's own two ends, each once. For a bottom side
            // of edges A–M and M–B, only M is added, once.
            foreach (var item in edgesInfo[0].WireframeEdges)
            {
                if (item.StartVertex != edgesInfo[0].StartVertex && item.StartVertex != edgesInfo[0].EndVertex && !BottomVertices.Contains(item.StartVertex))
                {
                    BottomVertices.Add(item.StartVertex);
                }
                if (item.EndVertex != edgesInfo[0].StartVertex && item.EndVertex != edgesInfo[0].EndVertex && !BottomVertices.Contains(item.EndVertex))
                {
                    BottomVertices.Add(item.EndVertex);
                }
            }

            foreach (var item in edgesInfo[1].WireframeEdges)
            {
                if (item.StartVertex != edgesInfo[1].StartVertex && item.StartVertex != edgesInfo[1].EndVertex && !RightVertices.Contains(item.StartVertex))
                {
                    RightVertices.Add(item.StartVertex);
                }
                if (item.EndVertex != edgesInfo[1].StartVertex && item.EndVertex != edgesInfo[1].EndVertex && !RightVertices.Contains(item.EndVertex))
                {
                    RightVertices.Add(item.EndVertex);
                }
            }

            foreach (var item in edgesInfo[2].WireframeEdges)
            {
                if (item.StartVertex != edgesInfo[2].StartVertex && item.StartVertex != edgesInfo[2].EndVertex && !TopVertices.Contains(item.StartVertex))
                {
                    TopVertices.Add(item.StartVertex);
                }
                if (item.EndVertex != edgesInfo[2].StartVertex && item.EndVertex != edgesInfo[2].EndVertex && !TopVertices.Contains(item.EndVertex))
                {
                    TopVertices.Add(item.EndVertex);
                }
            }

            foreach (var item in edgesInfo[3].WireframeEdges)
            {
                if (item.StartVertex != edgesInfo[3].StartVertex && item.StartVertex != edgesInfo[3].EndVertex && !LeftVertices.Contains(item.StartVertex))
                {
                    LeftVertices.Add(item.StartVertex);
                }
                if (item.EndVertex != edgesInfo[3].StartVertex && item.EndVertex != edgesInfo[3].EndVertex && !LeftVertices.Contains(item.EndVertex))
                {
                    LeftVertices.Add(item.EndVertex);
                }
            }

            // Whatever the four passes did not claim, and is not a corner, is internal.
            foreach (var item in Verts)
            {
                if (!BottomVertices.Contains(item) && !RightVertices.Contains(item) && !TopVertices.Contains(item) && !LeftVertices.Contains(item) && !CornerVertices.Contains(item))
                {
                    InternalVertices.Add(item);
                }
            }

            return true;
        }

        /// <summary>
        /// Normal of the corner polygon, computed from copies of the corner coordinates.
        /// </summary>
        private Vect3 GetGridNormal()
        {
            List<Vect3> verticesNotExactBounder = new List<Vect3>();
            foreach (WireframeVertex gridMesh in CornerVertices)
            {
                verticesNotExactBounder.Add(new Vect3(gridMesh.Coords));
            }
            return Utility.GetNormal(verticesNotExactBounder);
        }

        /// <summary>
        /// Maps each vertex through m, then snaps it onto the line through p1 and p2. When bIsH is
        /// false, y is recomputed from x; otherwise x is recomputed from y. With p1 (0,0) and p2
        /// (10,2), a vertex at x 5 gets y 1. The vertex keeps the mapped coordinates; nothing here
        /// maps them back.
        /// </summary>
        private void StretchSideVertices(List<WireframeVertex> VertexList, bool bIsH, Matrix4x4 m, Vect3 p1, Vect3 p2)
        {
            foreach (WireframeVertex fv in VertexList)
            {
                Vect3 ptemp = fv.Coords;

                ptemp = Matrix4x4.HomogeneTransform(ref ptemp, ref m);

                if (!bIsH)
                    ptemp.y = p1.y + (ptemp.x - p1.x) * (p2.y - p1.y) / (p2.x - p1.x);
                else
                    ptemp.x = p1.x + (ptemp.y - p1.y) * (p2.x - p1.x) / (p2.y - p1.y);
                fv.Coords = ptemp;
            }
        }

        /// <summary>
        /// Treats Poly[0..3] as a parallelogram and returns the point's fractions along sides 0→1
        /// and 0→3. Lines through the point parallel to each side meet the other side at pB and pD.
        /// For the square (0,0),(10,0),(10,10),(0,10) and point (2,5), pB is (2,0) and pD is (0,5),
        /// giving (0.2, 0.5). Lengths are unsigned, so a point behind corner 0 also gives a
        /// positive fraction.
        /// </summary>
        private Vect2 CalculateRatioInParallelogramme(List<Vect3> Poly, Vect3 Point)
        {
            Vect2 ptRes = new Vect2();
            //等比计算
            Vect3 pB = Vect3.NaN;
            Vect3 pD = Vect3.NaN;

            Line3 line = new Line3(Poly[0], Poly[0] - Poly[1]);
            Intersection intersec = IntersectionUtil.Intersect(new Line3(Point, Poly[0] - Poly[3]), line);
            if (intersec.IntersectionType == IntersectionType.Point)
            {
                pB = intersec.GetVect3();
            }

            line = new Line3(Poly[0], Poly[0] - Poly[3]);
            intersec = IntersectionUtil.Intersect(new Line3(Point, Poly[0] - Poly[1]), line);
            if (intersec.IntersectionType == IntersectionType.Point)
            {
                pD = intersec.GetVect3();
            }

            // The result stays (0,0) when either intersection is missing or a side is shorter than
            // 0.0001.
            if (!Vect3.IsNaN(pB) && !Vect3.IsNaN(pD))
            {
                if ((Poly[1] - Poly[0]).Length > 0.0001)
                {
                    if ((Poly[3] - Poly[0]).Length > 0.0001)
                    {
                        ptRes.x = (pB - Poly[0]).Length / (Poly[1] - Poly[0]).Length;
                        ptRes.y = (pD - Poly[0]).Length / (Poly[3] - Poly[0]).Length;
                    }
                }
            }

            return ptRes;
        }

        /// <summary>
        /// Works on a copy of the polygon; for the second vanishing point the copy is rotated by
        /// one so the other pair of sides plays each role. The line from the vanishing point
        /// through the point hits side 0–3 at ptOne and side 1–2 at ptTwo. x is how far the point
        /// lies from ptOne towards ptTwo, and y is how far ptOne lies along side 0→3.
        /// </summary>
        private Vect2 CalculateRatioWithVanishingPoint(Vect3 VanishingPoint, bool isFirstVanishingPoint, List<Vect3> PolySource, Vect3 Point)
        {
            Vect2 res = new Vect2(0, 0);

            Vect3 ptOne = Vect3.NaN;
            Vect3 ptTwo = Vect3.NaN;

            List<Vect3> polySource = new List<Vect3>(PolySource);

            if (!isFirstVanishingPoint)
            {
                var v = polySource[0];
                polySource.RemoveAt(0);
                polySource.Add(v);
            }

            Line3 line1 = new Line3(VanishingPoint, VanishingPoint - Point);
            Line3 line2 = new Line3(polySource[0], polySource[0] - polySource[3]);
            Intersection intersec = IntersectionUtil.Intersect(line1, line2);

            if (intersec.IntersectionType == IntersectionType.Point)
            {
                ptOne = intersec.GetVect3();
            }

            line2 = new Line3(polySource[1], polySource[1] - polySource[2]);
            intersec = IntersectionUtil.Intersect(line1, line2);
            if (intersec.IntersectionType == IntersectionType.Point)
            {
                ptTwo = intersec.GetVect3();
            }

            // The result stays (0,0) if either intersection is missing or the two hits coincide
            // within 0.0001. y also stays 0 when side 0–3 is shorter than that.
            if (!Vect3.IsNaN(ptOne) && !Vect3.IsNaN(ptTwo))
            {
                if ((ptOne - ptTwo).Length > 0.0001)
                {
                    res.x = (Point - ptOne).Length / (ptTwo - ptOne).Length;

                    if ((polySource[3] - polySource[0]).Length > 0.0001)
                    {
                        res.y = (polySource[0] - ptOne).Length / (polySource[3] - polySource[0]).Length;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Marks every vertex, edge and face stale; only the faces receive invalidateChildren and
        /// also drop derived data. A face's covering face is flagged so it recomputes from the
        /// changed face.
        /// </summary>
        public void InvalidateGeometry(bool invalidateChildren = false)
		{
			foreach (WireframeVertex vertex in Verts)
			{
				vertex.InvalidateGeometry();
				vertex.InvalidateGraphElement();
			}
			foreach (WireframeEdge edge in Edges)
			{
				edge.InvalidateGeometry();
				edge.InvalidateGraphElement();
			}
			foreach (WireframeFace edge in Faces)
			{
				edge.InvalidateGeometry(invalidateChildren);
				edge.InvalidateDerivedData();
				edge.InvalidateGraphElement();
				if (edge.CoveringFace != null)
				{
					edge.CoveringFace.NeedsUpdate = true;
				}

			}
		}

		/// <summary>
		/// Deep copy into wframe. The new sash is added to the current operation group and pushed
		/// as the active one until the copy is done, so the push and pop must stay paired.
		/// Originals are mapped to copies through the three dictionaries. Every edge and face of
		/// this sash must therefore use only vertices and edges of this sash, or a lookup fails.
		/// </summary>
		public WireframeSash Clone(WireframeModel wframe, ObjectId ParentFaceId)
		{
			WireframeSash Grid = new WireframeSash(wframe);

			wframe.OperationGroup.AddGroup(Grid, true);
			wframe.PushOperationGroup(Grid);

			Dictionary<WireframeVertex, WireframeVertex> DicVertex = new Dictionary<WireframeVertex, WireframeVertex>();
			Dictionary<WireframeEdge, WireframeEdge> DicEdge = new Dictionary<WireframeEdge, WireframeEdge>();
			Dictionary<WireframeFace, WireframeFace> DicFace = new Dictionary<WireframeFace, WireframeFace>();

			// The loops walk array snapshots, so adding elements to the model cannot change the
			// sequence being walked.
			foreach (WireframeVertex waveVert in Verts.ToArray())
			{
				WireframeVertex vert = wframe.CreateVertex(waveVert.Coords);
				vert.Resource = new WireframeVertexResource { Name = waveVert.NodeTypeName };
				// Each copy keeps the first part of its own new EditId and takes ParentFaceId as
				// the parent.
				vert.EditId = new ObjectId(vert.EditId.Id[0], ParentFaceId);
				// The EndEdges copy still points at original edges at this stage; the final loop
				// swaps them for edge copies once those exist.
				vert.EndEdges = waveVert.EndEdges.Clone(vert);
				vert.NodeClass = waveVert.NodeClass;
				DicVertex.Add(waveVert, vert);
				wframe.AddVertex(vert);
			}


			foreach (WireframeEdge waveEdge in Edges.ToArray())
			{
				WireframeEdge edge = wframe.CreateEdge(DicVertex[waveEdge.StartVertex], DicVertex[waveEdge.EndVertex]);
				edge.Resource = new WireframeEdgeResource { Name = waveEdge.EdgeTypeName };
				edge.EditId = new ObjectId(edge.EditId.Id[0], ParentFaceId);
				edge.EdgeClass = waveEdge.EdgeClass;
				edge.Mirrored = waveEdge.Mirrored;
				edge.AlphaAngle = waveEdge.AlphaAngle;

				DicEdge.Add(waveEdge, edge);
				wframe.AddEdge(edge);
			}

			foreach (WireframeFace waveFace in Faces.ToArray())
			{
				List<WireframeVertex> VertOfFace = new List<WireframeVertex>();
				foreach (WireframeVertex vertice in waveFace.Verts)
				{
					VertOfFace.Add(DicVertex[vertice]);
				}

				List<WireframeEdge> EdgeOfFace = new List<WireframeEdge>();
				foreach (WireframeEdge edge in waveFace.Edges)
				{
					EdgeOfFace.Add(DicEdge[edge]);
				}

				WireframeFace face = wframe.CreateFace(VertOfFace, EdgeOfFace);
				face.Resource = new WireframeFaceResource { Name = waveFace.InfillTypeName };
				face.EditId = new ObjectId(face.EditId.Id[0], ParentFaceId);
				face.InfillClass = waveFace.InfillClass;
				face.BlockFaceID = waveFace.BlockFaceID;
				face.ForceEqualSash = waveFace.ForceEqualSash;
				// Sub-sashes of each face's infill grid are cloned recursively, parented to the
				// new face's EditId.
				foreach(WireframeSash sash in waveFace.InfillGrid.SubGroups)
				{
                    face.InfillGrid.AddGroup(sash.Clone(wframe, face.EditId), true);
                }

				DicFace.Add(waveFace, face);
				wframe.AddFace(face);
				face.InvalidateDerivedData();
			}

			foreach (KeyValuePair<WireframeVertex, WireframeVertex> item in DicVertex)
			{
				WireframeVertex Vertex = item.Key;
				WireframeVertex Copy = item.Value;

				// Only non-null slots are remapped, index by index, so slot positions match the
				// original.
				for (int i = 0; i < Vertex.EndEdges.Count; i++)
				{
					WireframeEdge waveEndEdge = Vertex.EndEdges[i];
					if (waveEndEdge != null)
					{
						WireframeEdge endEdge = DicEdge[waveEndEdge];
						Copy.EndEdges[i] = endEdge;
					}
				}
			}
			wframe.PopOperationGroup();
			// The trees are copied after the pop. Setting HorizontalRoot replaces the tree built
			// in the constructor and so records an undo entry.
			Grid.VerticalRoot = new LockDimensionRoot(this.VerticalRoot);
			Grid.HorizontalRoot = new LockDimensionRoot(this.HorizontalRoot);
			return Grid;
		}

        /// <summary>
        /// Only faces are invalidated here; vertices and edges are left as they are.
        /// </summary>
        public void InvalidateDerivedData()
        {
            foreach (WireframeFace face in Faces)
            {
                face.InvalidateDerivedData();
            }
        }

        /// <summary>
        /// Frame matrix of the sash plane, mapping local coordinates into model space; callers take
        /// its inverse to flatten model points. With three or more corners it uses the corner
        /// polygon, with corner 0 as origin. Otherwise, with two or more edges, it uses a normal
        /// from the edges. With anything less it is the identity.
        /// </summary>
        public Matrix4x4 GetMatrixCoordinateSystemFromNormal(){
            if (Polygon.Count >= 3)
			{
				List<Vect3> polygon = Polygon;
				return Utility.GetMatrixCoordinateSystemFromNormal(Utility.GetNormal(polygon), polygon[0]);
			}
			if (Edges.Count() > 1)
			{
				Vect3 pointOrigine = Polygon.Count > 0 ? Polygon[0] : Edges.First().StartVertex.Coords;
				Vect3 normal = Utility.GetNormalFromEdges(Edges);
				// A zero normal from the edges, for example from collinear edges, gives only a
				// translation to the origin point.
				if (normal == Vect3.Zero)
				{
					return Matrix4x4.CreateTranslation(pointOrigine);
				}
				return Utility.GetMatrixCoordinateSystemFromNormal(normal, pointOrigine);
			}
			return Matrix4x4.Identity;
        }

		public bool StretchSashGrid(List<Vect3> sashPolygon)
        {
            bool res = false;
			bool noError = false;
			// Corners and side lists must be current, since the stretch matrix is built from them.
			SortVertices();

			Matrix4x4 currentGridAxe = GetMatrixCoordinateSystemFromNormal();
			Matrix4x4 affine3DCurrentGridAxe = currentGridAxe.Inverse;
			List<Vect2> currentGridPolygon2D = Utility.ToVect2(Polygon, affine3DCurrentGridAxe);
			// No corners were found, so nothing is stretched and derived data is not invalidated.
			if (currentGridPolygon2D.Count == 0) return res; // exception handling
			var internalBBoxCurrentGrid2D = Utility.GetInternalBoundingBox(currentGridPolygon2D);
			// Both the current grid and the target polygon need an internal bounding box with
			// positive width and height, and the stretch matrix must accept the target shape. If
			// any of these fails, the bilinear path is used instead.
			noError = internalBBoxCurrentGrid2D.Min.x < internalBBoxCurrentGrid2D.Max.x && internalBBoxCurrentGrid2D.Min.y < internalBBoxCurrentGrid2D.Max.y;

			Matrix4x4 affine2DToSashPolygon = Utility.GetMatrixCoordinateSystemFromNormal(sashPolygon);

			Matrix4x4 affine2DToSashPolygonInverse = affine2DToSashPolygon.Inverse;
			List<Vect2> sashPolygon2D = Utility.ToVect2(sashPolygon, affine2DToSashPolygonInverse);
			var internalBBoxSashGrid2D = Utility.GetInternalBoundingBox(sashPolygon2D);
			noError &= internalBBoxSashGrid2D.Min.x < internalBBoxSashGrid2D.Max.x && internalBBoxSashGrid2D.Min.y < internalBBoxSashGrid2D.Max.y;
			StretchAreaMatrix stretchMatrix = null;
			if (noError)
			{
				stretchMatrix = new StretchAreaMatrix(currentGridPolygon2D,
								Utility.Get2DVertices(CornerVertices, affine3DCurrentGridAxe),
								Utility.Get2DVertices(LeftVertices, affine3DCurrentGridAxe),
								Utility.Get2DVertices(RightVertices, affine3DCurrentGridAxe),
								Utility.Get2DVertices(TopVertices, affine3DCurrentGridAxe),
								Utility.Get2DVertices(BottomVertices, affine3DCurrentGridAxe),
								Utility.Get2DVertices(InternalVertices, affine3DCurrentGridAxe));
				noError = stretchMatrix.CompatibleWith(sashPolygon2D);
			}
			if (noError)
			{
				// The first attempt uses the current lock trees. If the target cannot be reached
				// with them, ResetLockTree replaces both trees and one more attempt is made.
				if (doStretch(stretchMatrix, affine3DCurrentGridAxe, affine2DToSashPolygon, sashPolygon2D))
				{
					res = true;
				}
				else
				{
					ResetLockTree();
					res = doStretch(stretchMatrix, affine3DCurrentGridAxe, affine2DToSashPolygon, sashPolygon2D);
				}
			}
			else
			{
				res = StretchWithBilerp(sashPolygon);
			}
			// Derived data is invalidated on every path that got past the empty-polygon check,
			// whether or not the stretch succeeded.
			this.InvalidateDerivedData();
			return res;
        }

		private bool doStretch(StretchAreaMatrix sourceMatrix, Matrix4x4 source3Dto2D, Matrix4x4 target2Dto3D, List<Vect2> targetSashPolygon)
		{
			// For each axis, the lock tree's segments are merged with the ABREITE segments of the
			// sash's edges. They are clamped to the source bounding-box span, starting at 0, and
			// turned into cut positions that subdivide the source matrix.
			var bBox = sourceMatrix.InternalBBox;

			List<AbreitedSegment> subDivisionsH = HorizontalRoot.GetSubdivisionsSegment();
			var abreiteSegmentsH = GetAbreiteSegmentsX(source3Dto2D);
			Utility.Merge(subDivisionsH, abreiteSegmentsH);
			// Horizontal cuts use vertical edges (GetAbreiteSegmentsX), and vertical cuts use
			// horizontal edges.
			Utility.ClampOffsets(subDivisionsH, 0, bBox.Max.x - bBox.Min.x);
			List<double> subDivisionsX = Utility.ToSubdivisions(subDivisionsH);
			Utility.Clamp(subDivisionsX, 0, bBox.Max.x - bBox.Min.x);

			List<AbreitedSegment> subDivisionsV = VerticalRoot.GetSubdivisionsSegment();
			var abreiteSegmentsV = GetAbreiteSegmentsY(source3Dto2D);
			Utility.Merge(subDivisionsV, abreiteSegmentsV);
			Utility.ClampOffsets(subDivisionsV, 0, bBox.Max.y - bBox.Min.y);
			List<double> subDivisionsY = Utility.ToSubdivisions(subDivisionsV);
			Utility.Clamp(subDivisionsY, 0, bBox.Max.y - bBox.Min.y);

			sourceMatrix.SubDivide(subDivisionsX, LockOrientation.Horizontal);
			sourceMatrix.SubDivide(subDivisionsY, LockOrientation.Vertical);

			StretchAreaMatrix targetMatrix = new StretchAreaMatrix(sourceMatrix, targetSashPolygon);
			// Returning here leaves trees and vertices untouched, which lets StretchSashGrid reset
			// the trees and retry.
			if (!targetMatrix.CanStretch(targetSashPolygon)) return false;
			targetMatrix.Stretch(targetSashPolygon);

			// The trees are stretched to the width and height of cell [1,1] of the stretched
			// matrix. Each vertex is then placed from its 2D cell coordinate at z 0, mapped into
			// the target polygon's frame.
			HorizontalRoot.Stretch(targetMatrix.StretchArea[1, 1].Width, subDivisionsH);
			VerticalRoot.Stretch(targetMatrix.StretchArea[1, 1].Height, subDivisionsV);
			foreach (WireframeVertex2D v in targetMatrix.Vertices)
			{
				v.Vertex.Coords = target2Dto3D.AffineTransform(new Vect3(v.Coordinate, 0));
			}
			return true;
		}

        /// <summary>
        /// Values are only overwritten, so a side with no matching edge keeps the caller's value.
        /// When several edges share a class, the last one enumerated wins.
        /// </summary>
        public void GetSideTypes(ref string leftEdgeType, ref string rightEdgeType, ref string bottomEdgeType, ref string topEdgeType) {
            foreach (var gridEdge in Edges)
            {
                switch (gridEdge.EdgeClass)
                {
                    case EdgeClassEnum.SASH_B:
                        bottomEdgeType = gridEdge.EdgeTypeName;
                        break;
                    case EdgeClassEnum.SASH_T:
                        topEdgeType = gridEdge.EdgeTypeName;
                        break;
                    case EdgeClassEnum.SASH_L:
                        leftEdgeType = gridEdge.EdgeTypeName;
                        break;
                    case EdgeClassEnum.SASH_R:
                        rightEdgeType = gridEdge.EdgeTypeName;
                        break;
                }
            }
        }

        /// <summary>
        /// Each side takes the largest ABREITE_L value among edges of its class. Edges without an
        /// edge type or end type are skipped. Starting at 0 means negative values never win, and a
        /// side without a value stays 0.
        /// </summary>
        public void GetAbreite(out double left, out double right, out double top, out double bottom)
        {
            left = 0;
            right = 0;
            top = 0;
            bottom = 0;
            double value;
            foreach (var gridEdge in Edges)
            {
                if (gridEdge.EdgeType != null && gridEdge.EdgeType.EndType != null)
                {
                    switch (gridEdge.EdgeClass)
                    {
                        case EdgeClassEnum.SASH_B:
                            if (gridEdge.EdgeType.EndType.Getd("ABREITE_L", out value))
                            {
                                bottom = Math.Max(bottom, value);
                            }

                            break;
                        case EdgeClassEnum.SASH_T:
                            if (gridEdge.EdgeType.EndType.Getd("ABREITE_L", out value))
                            {
                                top = Math.Max(top, value);
                            }

                            break;
                        case EdgeClassEnum.SASH_L:
                            if (gridEdge.EdgeType.EndType.Getd("ABREITE_L", out value))
                            {
                                left = Math.Max(left, value);
                            }

                            break;
                        case EdgeClassEnum.SASH_R:
                            if (gridEdge.EdgeType.EndType.Getd("ABREITE_L", out value))
                            {
                                right = Math.Max(right, value);
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as GetAbreite with the WIDTH_ML key. Starting at MinValue keeps negative
        /// values: left values -2 and -5 give -2.
        /// </summary>
        public void GetOverlap(out double left, out double right, out double top, out double bottom) {
            left = double.MinValue;
            right = double.MinValue;
            top = double.MinValue;
            bottom = double.MinValue;
            double value;
            foreach (var gridEdge in Edges)
            {
                if (gridEdge.EdgeType != null && gridEdge.EdgeType.EndType != null)
                {
                    switch (gridEdge.EdgeClass)
                    {
                        case EdgeClassEnum.SASH_B:
                            if (gridEdge.EdgeType.EndType.Getd("WIDTH_ML", out value))
                            {
                                bottom = Math.Max(bottom, value);
                            }

                            break;
                        case EdgeClassEnum.SASH_T:
                            if (gridEdge.EdgeType.EndType.Getd("WIDTH_ML", out value))
                            {
                                top = Math.Max(top, value);
                            }

                            break;
                        case EdgeClassEnum.SASH_L:
                            if (gridEdge.EdgeType.EndType.Getd("WIDTH_ML", out value))
                            {
                                left = Math.Max(left, value);
                            }

                            break;
                        case EdgeClassEnum.SASH_R:
                            if (gridEdge.EdgeType.EndType.Getd("WIDTH_ML", out value))
                            {
                                right = Math.Max(right, value);
                            }
                            break;
                    }
                }
            }
            // Sides that found no value fall back to 0 here.
            bottom = bottom == double.MinValue ? 0 : bottom;
            right = right == double.MinValue ? 0 : right;
            top = top == double.MinValue ? 0 : top;
            left = left == double.MinValue ? 0 : left;
        }

        /// <summary>
        /// Only edges that are vertical in the local frame (x change below 1e-5) count. Each gives
        /// a zero-length segment at its x carrying its two ABREITE offsets. The offsets are ordered
        /// as if the edge ran upward: for a downward edge Abreite_L and Abreite_R swap places.
        /// </summary>
        internal List<AbreitedSegment> GetAbreiteSegmentsX(Matrix4x4 matrix3Dto2D)
        {
            var result = new List<AbreitedSegment>();
            foreach (var gridEdge in Edges)
            {
                Vect3 startVertex = matrix3Dto2D.AffineTransform(gridEdge.OrientedStartVertex.Coords);
                Vect3 endVertex = matrix3Dto2D.AffineTransform(gridEdge.OrientedEndVertex.Coords);
                if (Math.Abs((endVertex - startVertex).x) < 1e-5)
                {
                    // this is a vertical segment
                    double start = startVertex.y <= endVertex.y ? gridEdge.Abreite_L : gridEdge.Abreite_R;
                    double end = startVertex.y <= endVertex.y ? gridEdge.Abreite_R : gridEdge.Abreite_L;
                    // The test is on the sum, so an edge whose offsets cancel, such as 2 and -2,
                    // adds no segment.
                    if (Math.Abs(start + end) > 1e-5)
                    {
                        AbreitedSegment segment = new AbreitedSegment();
                        segment.Start = segment.End = startVertex.x;
                        // AbreitedSegments are building like a continuity segment
                        // so if two segments have a different direction, the offset of the
                        // end of the first equals Start + End.
                        segment.StartOffset = start;
                        segment.EndOffset = end;
                        Utility.Merge(result, segment);
                    }
                }
            }
            result.Sort();

            return result;
        }

        /// <summary>
        /// Counterpart for edges that are horizontal in the local frame, placed at their y. Here
        /// StartOffset takes the value computed as end: for a left-to-right edge StartOffset is
        /// Abreite_R and EndOffset is Abreite_L.
        /// </summary>
        internal List<AbreitedSegment> GetAbreiteSegmentsY(Matrix4x4 matrix3Dto2D)
        {
            var result = new List<AbreitedSegment>();
            foreach (var gridEdge in Edges)
            {
                Vect3 startVertex = matrix3Dto2D.AffineTransform(gridEdge.OrientedStartVertex.Coords);
                Vect3 endVertex = matrix3Dto2D.AffineTransform(gridEdge.OrientedEndVertex.Coords);
                if (Math.Abs((endVertex - startVertex).y) < 1e-5)
                {
                    // this is a horizontal segment
                    double start = startVertex.x <= endVertex.x ? gridEdge.Abreite_L : gridEdge.Abreite_R;
                    double end = startVertex.x <= endVertex.x ? gridEdge.Abreite_R : gridEdge.Abreite_L;
                    if (Math.Abs(start + end) > 1e-5)
                    {
                        AbreitedSegment segment = new AbreitedSegment();
                        segment.Start = segment.End = startVertex.y;
                        // AbreitedSegments are building like a continuity segment
                        // so if two segments have a different direction, the offset of the
                        // end of the first equals Start + End.
                        segment.StartOffset = end;
                        segment.EndOffset = start;
                        Utility.Merge(result, segment);
                    }
                }
            }
            result.Sort();

            return result;
        }
        
        /// <summary>
        /// Horizontal sums left and right ABREITE values; any other orientation sums top and
        /// bottom.
        /// </summary>
        public double GetSumAbreite(LockOrientation orientation)
        {
            GetAbreite(out double left, out double right, out double top, out double bottom);
            return orientation == LockOrientation.Horizontal ? left + right : top + bottom;
        }

        public double GetMinSize(LockOrientation orientation)
        {
            // Without corners the minimum is just the summed ABREITE values of the sides.
            if (Polygon.Count == 0)
            {
                return GetSumAbreite(orientation);
            }
            // The tree is copied before being mapped with the frame matrix, so the stored tree,
            // and the undo hook on HorizontalRoot, are left untouched.
            LockDimensionRoot containerLock = new LockDimensionRoot(LockRoot(orientation));
            Matrix4x4 Matrix3Dto2D = GetMatrixCoordinateSystemFromNormal();
            containerLock.HomogenTransform(Matrix3Dto2D);
            // The comparer for this orientation decides which face nodes count as the same entry;
            // such faces share one dictionary slot.
            Dictionary<LockDimensionNode, double> sizes = new Dictionary<LockDimensionNode, double>(new LockDimensionNodeComparer(orientation));

            foreach (WireframeFace face in Faces)
            {
                double size;
                var faceNode = new LockDimensionNode(face.BoundingBox.Min, face.BoundingBox.Max, containerLock.Direction(), orientation);
                // A face covered by a locked node takes that node's distance; otherwise the face
                // reports its own minimum size.
                var theoricalLockedNode = containerLock.containsFaceLocked(face);
                if (theoricalLockedNode == null)
                {
                    size = face.GetMinSize(orientation, containerLock);
                }
                else
                {
                    size = theoricalLockedNode.Distance;
                }

                if (sizes.ContainsKey(faceNode))
                {
                    sizes[faceNode] = Math.Max(sizes[faceNode], size);
                }
                else
                {
                    sizes.Add(faceNode, size);
                }
            }

            // Faces sharing a slot contribute only their largest size, and the slots are summed.
            // Sizes 30 and 50 in one slot plus 40 in another give 90.
            return sizes.Sum(x => x.Value);
        }
    }
}
