/*
 * Treats a set of wireframe faces as one rectangular region. From the faces it derives a plane, a
 * 2D frame, and the bounding corners and directions of the region, and it keeps vertical and
 * horizontal lock dimension trees measured along the left and bottom sides. Each tree reports its
 * changes to the model's undo/redo before they happen. Update must run after the faces change, and
 * in its fixed order. Neighbours are covering faces that share a vertex; locking, tree linking and
 * resizing all walk them recursively, with visited sets and a per-vertex displacement dictionary
 * passed by ref through every call.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using System.Linq;
using Kernel.dotnet.UndoRedoModel;
using Kernel.dotnet.Wireframe.LockDimension;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeCoveringFace
    {
        /// <summary>
        /// Owning model; its UndoRedo receives tree snapshots, and its CoveringFaces list is the
        /// neighbour pool for LockCurtainWallDimension.
        /// </summary>
        private WireframeModel _wireframeModel;

        public WireframeModel WireframeModel
        {
            get { return _wireframeModel; }
        }
        
        public bool NeedsUpdate { get; set; }

        private LockDimensionTree _verticalLockDimTree;

        public LockDimensionTree VerticalLockDimTree
        {
            get { return _verticalLockDimTree; }
            // The old tree is snapshotted into undo first, then its handler is detached, so later
            // edits to the discarded tree are no longer recorded against this face. The assigned
            // tree is kept by reference, not copied.
            set
            {
                VerticalLockDimTreeChanging();
                _verticalLockDimTree.Changing -= VerticalLockDimTreeChanging;
                _verticalLockDimTree = value;
                _verticalLockDimTree.Changing += VerticalLockDimTreeChanging;
            }
        }

        /// <summary>
        /// Records a copy of the current vertical tree, so undo restores the state from just before
        /// the change and not the live object.
        /// </summary>
        private void VerticalLockDimTreeChanging()
        {
            _wireframeModel.UndoRedo.AddChangedProperty(this, "VerticalLockDimTree",
                new LockDimensionTree(VerticalLockDimTree));
        }

        private LockDimensionTree _horizontalLockDimTree;

        public LockDimensionTree HorizontalLockDimTree
        {
            get { return _horizontalLockDimTree; }
            set
            {
                HorizontalLockDimTreeChanging();
                _horizontalLockDimTree.Changing -= HorizontalLockDimTreeChanging;
                _horizontalLockDimTree = value;
                _horizontalLockDimTree.Changing += HorizontalLockDimTreeChanging;
            }
        }

        /// <summary>
        /// Horizontal counterpart of VerticalLockDimTreeChanging; it stores a copy of the tree as
        /// it was before the change.
        /// </summary>
        private void HorizontalLockDimTreeChanging()
        {
            _wireframeModel.UndoRedo.AddChangedProperty(this, "HorizontalLockDimTree",
                new LockDimensionTree(HorizontalLockDimTree));
        }

        /// <summary>
        /// The corner, direction, extent and transform properties keep their values from the last
        /// UpdateCornersAndTransforms call. Nothing else assigns them.
        /// </summary>
        public Vect3 BottomLeft { get; private set; }
        public Vect3 BottomRight { get; private set; }
        public Vect3 TopLeft { get; private set; }
        public Vect3 TopRight { get; private set; }
        public Vect3 HorizontalDir { get; private set; }
        public Vect3 VerticalDir { get; private set; }
        public Vect2 Min2D { get; private set; }
        public Vect2 Max2D { get; private set; }
        public Matrix4x4 Transform2Dto3D { get; private set; }
        public Matrix4x4 Transform3Dto2D { get; private set; }

        /// <summary>
        /// Starts with one vertical-oriented and one horizontal-oriented tree. The chained
        /// constructor copies both trees, so these temporary trees are never held.
        /// </summary>
        public WireframeCoveringFace(WireframeModel model)
            :this(model, new LockDimensionTree(LockOrientation.Vertical),new LockDimensionTree(LockOrientation.Horizontal))
        {
        }

        /// <summary>
        /// Stays -1 unless it is set or read from a stream of version 2 or later.
        /// </summary>
        public int BlockFaceID { get; set; } = -1;
        public HashSet<WireframeFace> Faces { get; private set; } = new HashSet<WireframeFace>();
        /// <summary>
        /// Holds a default Plane3 until UpdatePlane runs with at least one face.
        /// </summary>
        public Plane3 Plane { get; private set; } = new Plane3();

        /// <summary>
        /// Both trees are copied, so the caller's trees are never mutated through this face. The
        /// Changing handlers are attached only to the copies.
        /// </summary>
        public WireframeCoveringFace(WireframeModel model, LockDimensionTree verticalLockTree,LockDimensionTree  horizontalLockTree)
        {
            _wireframeModel = model;
            _verticalLockDimTree = new LockDimensionTree(verticalLockTree);
            _verticalLockDimTree.Changing += VerticalLockDimTreeChanging;
            _horizontalLockDimTree = new LockDimensionTree(horizontalLockTree);
            _horizontalLockDimTree.Changing += HorizontalLockDimTreeChanging;
        }

        /// <summary>
        /// Copies the lock trees, NeedsUpdate and BlockFaceID into a face bound to a possibly
        /// different model. Faces, Plane and the derived corners are not copied: Faces starts
        /// empty, so Update has nothing to work on until faces are added.
        /// </summary>
        public WireframeCoveringFace(WireframeCoveringFace covFace, WireframeModel model)
        {
            _wireframeModel = model;
            _verticalLockDimTree = new LockDimensionTree(covFace.VerticalLockDimTree);
            _verticalLockDimTree.Changing += VerticalLockDimTreeChanging;
            _horizontalLockDimTree = new LockDimensionTree(covFace.HorizontalLockDimTree);
            _horizontalLockDimTree.Changing += HorizontalLockDimTreeChanging;
            NeedsUpdate = covFace.NeedsUpdate;
            BlockFaceID = covFace.BlockFaceID;
        }

        /// <summary>
        /// Always writes format version 2, with fields in the order version, NeedsUpdate,
        /// horizontal tree, vertical tree, BlockFaceID; Read expects this exact order. It returns
        /// false without writing anything if the buffer already holds an error.
        /// </summary>
        public bool Write(BRANEREN_MemoryWriter buffer)
        {
            if (buffer.error())
            {
                return false;
            }
            
            buffer.writeByte(2, "Version");
            buffer.writeBool(NeedsUpdate, "NeedsUpdate");
            HorizontalLockDimTree.Write(buffer);
            VerticalLockDimTree.Write(buffer);
            buffer.writeInt32(BlockFaceID, "BlockFaceID");

            return !buffer.error();
        }

        /// <summary>
        /// Reads the fields in Write's order. Version 1 streams carry an extra string after the
        /// trees, which must be consumed to keep the stream aligned. BlockFaceID is read only for
        /// versions above 1, so a version 1 stream leaves the current value, normally -1.
        /// </summary>
        public bool Read(BRANEREN_MemoryReader buffer)
        {
            if (buffer.error())
            {
                return false;
            }

            byte version = buffer.readByte("Version");
            NeedsUpdate = buffer.readBool("NeedsUpdate");
            HorizontalLockDimTree.Read(buffer);
            VerticalLockDimTree.Read(buffer);
            
            if (version == 1)
            {
                // No longer used
                buffer.readString("CoveringPlaneID");
            }

            if (version > 1)
            {
                BlockFaceID = buffer.readInt32("BlockFaceID");
            }
            
            return !buffer.error();
        }

        /// <summary>
        /// Rebuilt on every access as the union of the face vertices; a vertex shared by several
        /// faces appears once. Callers that use it repeatedly should cache it, as GetNeighbors and
        /// UpdateLockDimensionTree do.
        /// </summary>
        public HashSet<WireframeVertex> Vertices
        {
            get
            {
                var vertices = new HashSet<WireframeVertex>();
                foreach (var f in Faces)
                foreach (var v in f.Verts)
                    vertices.Add(v);

                return vertices;
            }
        }

        /// <summary>
        /// Built fresh on each access; an edge shared by two member faces is included once.
        /// </summary>
        public HashSet<WireframeEdge> Edges
        {
            get
            {
                var edges = new HashSet<WireframeEdge>();
                foreach (var f in Faces)
                foreach (var e in f.Edges)
                    edges.Add(e);

                return edges;
            }
        }

        /// <summary>
        /// An edge is on the contour if it borders only one face, or if it borders two faces and
        /// the other one is outside this set. Edges that report any other face count are skipped,
        /// so they land in neither ContourEdges nor InternalEdges.
        /// </summary>
        public HashSet<WireframeEdge> ContourEdges
        {
            get
            {
                var edges = new HashSet<WireframeEdge>();
                foreach (WireframeFace f in Faces)
                {
                    foreach (WireframeEdge e in f.Edges)
                    {
                        if (e.FacesCount == 1)
                        {
                            edges.Add(e);
                        }
                        else if (e.FacesCount == 2)
                        {
                            WireframeFace other = e.AnotherFace(f);

                            if (!Faces.Contains(other))
                            {
                                edges.Add(e);
                            }
                        }
                    }
                }
                return edges;
            }
        }

        /// <summary>
        /// Only edges whose two faces both belong to this covering face count. For example, two
        /// member faces sharing an edge make that edge internal, while the outer edges of each face
        /// are contour edges.
        /// </summary>
        public HashSet<WireframeEdge> InternalEdges
        {
            get
            {
                var edges = new HashSet<WireframeEdge>();
                foreach (WireframeFace f in Faces)
                {
                    foreach (WireframeEdge e in f.Edges)
                    {
                        if (e.FacesCount == 2)
                        {
                            WireframeFace other = e.AnotherFace(f);

                            if (Faces.Contains(other))
                            {
                                edges.Add(e);
                            }
                        }
                    }
                }
                return edges;
            }
        }

        /// <summary>
        /// Collects the vertices where two contour edges meet without being collinear (as judged by
        /// IsCollinearDependingOnAngle). These are the corners of the outline, and the corner
        /// points where straight runs of edges join are left out. The pair loop compares each edge
        /// with itself and with every later edge; the set drops repeated vertices.
        /// </summary>
        public HashSet<WireframeVertex> ContourAngleVertices
        {
            get
            {
                HashSet<WireframeVertex> vertices = new HashSet<WireframeVertex>();
                var _edges = ContourEdges.ToArray();
                for (int i = 0; i < _edges.Length - 1; i++)
                {
                    var edge1 = _edges[i];
                    for (int j = i; j < _edges.Length; j++)
                    {
                        var edge2 = _edges[j];
                        WireframeVertex vertex = edge1.CommonVertex(edge2);
                        if (vertex is null)
                        {
                            continue;
                        }
                        
                        if (edge1.IsCollinearDependingOnAngle(edge2))
                        {
                            continue;
                        }
                        
                        vertices.Add(vertex);
                    }
                }

                return vertices;
            }
        }

        /// <summary>
        /// Both lengths are measured between the stored corners, so they reflect the last
        /// UpdateCornersAndTransforms call and not the current face geometry.
        /// </summary>
        public double Width => new LineSegment3(BottomRight, BottomLeft).Length;
        public double Height => new LineSegment3(TopLeft, BottomLeft).Length;

        /// <summary>
        /// The order matters. Face caches must be invalidated before Plane, Transform and
        /// BoundingBox2 are read. The corners must exist before UpdateDimLocks projects the trees
        /// onto the left and bottom sides.
        /// </summary>
        public void Update()
        {
            InvalidateFaces();
            UpdatePlane();
            UpdateCornersAndTransforms();
            UpdateDimLocks();
        }

        private void InvalidateFaces()
        {
            foreach (var face in Faces)
                face.InvalidateDerivedData();
        }
        
        /// <summary>
        /// With no faces, the previous plane is kept. Otherwise the plane is a copy of whichever
        /// face the set enumerates first.
        /// </summary>
        private void UpdatePlane()
        {
            if(Faces.Count > 0)
                Plane = new Plane3(Faces.First().Plane);
        }

        /// <summary>
        /// The first enumerated face sets the reference frame. For a horizontal face, that frame is
        /// rebuilt with its x axis along the vector from vertex 0 to vertex 1 and its y axis as the
        /// normal crossed with x, and vertex 0 as the origin. Every other face's 2D box is sent to
        /// 3D through its own frame, then into the reference 2D frame, and the combined extent is
        /// mapped back to give the four corners. With no faces, all derived values keep their old
        /// values.
        /// </summary>
        public void UpdateCornersAndTransforms()
        {
            if (Faces.Count == 0)
                return;

            WireframeFace firstFace = Faces.First();
            Matrix4x4 mat = firstFace.Transform;
            if (firstFace.IsHorizontal)
            {
                Vect3 x = firstFace.Verts.ElementAt(1).Coords - firstFace.Verts.ElementAt(0).Coords;
                x.Normalize();
                Vect3 y = Vect3.Cross(firstFace.Normal, x);
                mat = Matrix4x4.CreateTransform(x, y,
                    firstFace.Normal, firstFace.Verts.ElementAt(0).Coords);
            }

            // Takes reference-frame 3D points back to 2D; the extents of the other faces are
            // accumulated in that frame.
            Matrix4x4 invMat = mat.Inverse;

            // The first face's own box needs no mapping because its frame is the reference frame
            // itself. This relies on its BoundingBox2 being expressed in the same frame that mat
            // describes, including the rebuilt frame for horizontal faces.
            AABB2 bbox = firstFace.BoundingBox2;

            Vect2 min2D = new Vect2(bbox.Min);
            Vect2 max2D = new Vect2(bbox.Max);

            foreach (var face in Faces.Skip(1))
            {
                var bbox2 = face.BoundingBox2;
                Matrix4x4 mat2 = face.Transform;

                // The frame of each additional horizontal face is rebuilt the same way as the
                // first face's frame, so each box is mapped through a frame consistent with the
                // one its 2D coordinates were expressed in.
                if (face.IsHorizontal)
                {
                    Vect3 x = face.Verts.ToList()[1].Coords -  face.Verts.ToList()[0].Coords;
                    x.Normalize();
                    Vect3 y = Vect3.Cross(face.Normal, x);
                    mat2 = Matrix4x4.CreateTransform(x, y,face.Normal, face.Verts.ToList()[0].Coords);
                }
                
                // All four corners of each box are mapped. With parallel frames a box
                // from (0,0)-(2,1) shifted by (3,0) gives (3,0)-(5,1). If the frames are rotated
                // relative to each other, the extent still comes from every mapped corner.
                foreach (var corner in new[]
                         {
                             new Vect3(bbox2.Min.x, bbox2.Min.y, 0.0), new Vect3(bbox2.Max.x, bbox2.Min.y, 0.0),
                             new Vect3(bbox2.Min.x, bbox2.Max.y, 0.0), new Vect3(bbox2.Max.x, bbox2.Max.y, 0.0)
                         })
                {
                    // Goes from the other face's 2D to world space, then into the reference 2D
                    // frame; the z value is ignored for the extent.
                    var l = Vect3.Transform(Vect3.Transform(corner, mat2), invMat);

                    if (l.x < min2D.x)
                    {
                        min2D.x = l.x;
                    }
                    if (l.y < min2D.y)
                    {
                        min2D.y = l.y;
                    }
                    if (l.x > max2D.x)
                    {
                        max2D.x = l.x;
                    }
                    if (l.y > max2D.y)
                    {
                        max2D.y = l.y;
                    }
                }
            }

            // Example: a reference extent of (0,0)-(5,1) gives BottomLeft = mat·(0,0,0) and
            // BottomRight = mat·(5,0,0). So Width is the length that mat assigns to a 5-unit run
            // along local x.
            BottomLeft = Vect3.Transform(new Vect3(min2D.x, min2D.y, 0.0), mat);
            BottomRight = Vect3.Transform(new Vect3(max2D.x, min2D.y, 0.0), mat);
            TopLeft = Vect3.Transform(new Vect3(min2D.x, max2D.y, 0.0), mat);
            TopRight = Vect3.Transform(new Vect3(max2D.x, max2D.y, 0.0), mat);
            // TransformNormal ignores the translation, so these are the local x and y axes
            // expressed in world space and normalised.
            HorizontalDir = Vect3.TransformNormal(new Vect3(1.0, 0.0, 0.0), mat).Normalized;
            VerticalDir = Vect3.TransformNormal(new Vect3(0.0, 1.0, 0.0), mat).Normalized;

            Min2D = min2D;
            Max2D = max2D;
            Transform2Dto3D = mat;
            // Stored as an inverse pair, so 2D values computed in Min2D/Max2D space can be
            // converted to 3D and back with the same frame.
            Transform3Dto2D = Transform2Dto3D.Inverse;
        }

        /// <summary>
        /// Fits the vertical tree to the left side and the horizontal tree to the bottom side. It
        /// depends on the corners and directions just computed.
        /// </summary>
        private void UpdateDimLocks()
        {
            VerticalLockDimTree.Root.update(BottomLeft,TopLeft,VerticalDir);
            HorizontalLockDimTree.Root.update(BottomLeft,BottomRight,HorizontalDir);
        }

        /// <summary>
        /// Sash faces take their trees from the sash. The sash roots are moved into the frame built
        /// from its normal, updated there with this face's vertices, copied into this face, and
        /// then moved back with the inverse, so the sash roots end in their original frame. For
        /// other faces, the nodes that no linked covering face can match are removed from copies of
        /// the pre-update trees, and those copies replace the trees.
        /// </summary>
        public void UpdateLockDimensionTree(IEnumerable<WireframeCoveringFace> allCoveringFaces)
        {
            var vertices = Vertices;
            
            if (Faces.Count > 0 && Faces.First().Group is WireframeSash)
            {
                var sash = Faces.First().Group as WireframeSash;
                var matFromNormal = sash.GetMatrixCoordinateSystemFromNormal();
                var inverseMat = matFromNormal.Inverse;
                
                // Both roots must be in the normal-based frame before update compares them with
                // vertex positions. The inverse transform at the end depends on this step.
                sash.HorizontalRoot.HomogenTransform(matFromNormal);
                sash.VerticalRoot.HomogenTransform(matFromNormal);
                
                sash.HorizontalRoot.update(vertices,true);
                sash.VerticalRoot.update(vertices,true);
                
                // Copies are stored, so the sash roots transformed back below do not move this
                // face's trees.
                HorizontalLockDimTree.Root = new LockDimensionRoot(sash.HorizontalRoot);
                VerticalLockDimTree.Root = new LockDimensionRoot(sash.VerticalRoot);
                
                sash.HorizontalRoot.HomogenTransform(inverseMat);
                sash.VerticalRoot.HomogenTransform(inverseMat);
            }
            else
            {
                // These copies keep the trees as they were before the update calls mutate the live
                // roots. The copies, not the updated trees, become the final result.
                var initialHorizontalCopyTree= new LockDimensionTree(HorizontalLockDimTree);
                var initialVerticalCopyTree = new LockDimensionTree(VerticalLockDimTree);
                
                var listNodesHorizontal = HorizontalLockDimTree.Root.update(vertices, false);
                var listNodesVertical = VerticalLockDimTree.Root.update(vertices, false);
                
                var linkedNodesHorizontal = CheckIfNodesExistIntoLinkedCoveringFace(false, listNodesHorizontal, allCoveringFaces);
                var linkedNodesVertical = CheckIfNodesExistIntoLinkedCoveringFace(true, listNodesVertical, allCoveringFaces);

                linkedNodesHorizontal.ToList().ForEach(node => initialHorizontalCopyTree.removeNode(node));
                linkedNodesVertical.ToList().ForEach(node => initialVerticalCopyTree.removeNode(node));


                // Assigning through the setters records the outgoing trees in undo and moves the
                // Changing handlers onto the new trees.
                HorizontalLockDimTree = initialHorizontalCopyTree;
                VerticalLockDimTree = initialVerticalCopyTree;
            }
        }

        /// <summary>
        /// Recursively sets the lock state of a node on this face and then on each neighbour in the
        /// model. The visited set stops the walk from cycling. A face is marked visited before its
        /// tree is checked, so a face whose tree does not contain the node stops the walk from
        /// spreading past it, unless another path reaches those faces. Each neighbour receives its
        /// own copy of the node.
        /// </summary>
        public void LockCurtainWallDimension(LockDimensionNode node,bool isLocked,ref HashSet<WireframeCoveringFace> covFaceTreated,bool vertical)
        {
            if (covFaceTreated.Contains(this))return;
            
            LockDimensionTree lockTree = vertical ? VerticalLockDimTree : HorizontalLockDimTree;

            covFaceTreated.Add(this);

            if (!lockTree.Root.contains(node)) return;
            
            // Locks only where the node is tied to this face's vertices or an equal node already
            // exists in the tree; otherwise it only passes the walk on.
            if (node.isLinkedWith(Vertices) || lockTree.getEqualNode(node)!=null)
            {
                lockTree.LockDimension(node, isLocked);
            }
            
            foreach (var neighbor in GetNeighbors(WireframeModel.CoveringFaces))
            {
                neighbor.LockCurtainWallDimension(new LockDimensionNode(node), isLocked, ref covFaceTreated, vertical);
            }
        }

        /// <summary>
        /// Decided from the first enumerated face only. It returns false when Faces is empty.
        /// </summary>
        public bool IsIntoInfillGrid()
        {
            return Faces.FirstOrDefault()?.Group is WireframeSash;
        }
        
        public WireframeSash GetParentSash()
        {
            return Faces.FirstOrDefault()?.Group as WireframeSash;
        }
        
        /// <summary>
        /// Returns null when there are no faces, no group, or when the parent group is not an
        /// infill group.
        /// </summary>
        public WireframeFace GetParentFace()
        {
            WireframeInfillGroup infill = Faces.FirstOrDefault()?.Group?.ParentGroup as WireframeInfillGroup;
            return infill?.ParentFace;
        }

        /// <summary>
        /// Climbs from infill to the parent face's covering face until it reaches a face with no
        /// infill parent. A covering face with no faces is treated as the top.
        /// </summary>
        public WireframeCoveringFace GetUpmostCoveringFace()
        {
            if( Faces.Count == 0)
                return this;

            WireframeInfillGroup infill = Faces.First().Group.ParentGroup as WireframeInfillGroup;
            if (infill?.ParentFace != null )
            {
                return infill.ParentFace.CoveringFace.GetUpmostCoveringFace();
            }
            
            return this;
        }

        /// <summary>
        /// A node survives if at least one linked covering face, this face included, has an equal
        /// node after a scratch copy of its tree is updated with its own vertices; the live trees
        /// are not touched by that check. A node with no match is returned, and it is also removed
        /// from the live trees of every linked face except this one. The caller removes such nodes
        /// from this face's copy.
        /// </summary>
        public HashSet<LockDimensionNode> CheckIfNodesExistIntoLinkedCoveringFace(bool isVertical, List<LockDimensionNode> listNodes, IEnumerable<WireframeCoveringFace> allCoveringFaces)
        {
            var covFacesTreated = GetLinkedCoveringFaces(isVertical, allCoveringFaces);
            var nodesToRemove= new HashSet<LockDimensionNode>();
            
            foreach (var node in listNodes)
            {
                var nodeInBoundsOfLinkedCovFaces = false;
                     
                foreach (var covFace in covFacesTreated)
                {
                    var tree = new LockDimensionTree(isVertical ? covFace.VerticalLockDimTree : covFace.HorizontalLockDimTree);
                    tree.Root.update(covFace.Vertices, false);
                    
                    if (tree.getEqualNode(node) != null)
                    {
                        nodeInBoundsOfLinkedCovFaces = true;
                        break;
                    }
                }
                
                if (! nodeInBoundsOfLinkedCovFaces)
                {
                    nodesToRemove.Add(node);
                    
                    foreach (var covFace in covFacesTreated)
                    {
                        if(Equals(covFace)) continue;
                        
                        var tree= isVertical ? covFace.VerticalLockDimTree : covFace.HorizontalLockDimTree;
                        tree.removeNode(node);
                    }
                }
            }
            return nodesToRemove;
        }

        /// <summary>
        /// The result always contains this face, plus every face reached through the rule applied
        /// in GetCommunsCoveringFaces.
        /// </summary>
        public HashSet<WireframeCoveringFace> GetLinkedCoveringFaces(bool isVertical, IEnumerable<WireframeCoveringFace> allCoveringFaces)
        {
            var communsCoveringFaces = new HashSet<WireframeCoveringFace>();
            var covFaceTreated = new HashSet<WireframeCoveringFace>();
            GetCommunsCoveringFaces(isVertical, allCoveringFaces, ref covFaceTreated, ref communsCoveringFaces);
            
            return communsCoveringFaces;
        }

        /// <summary>
        /// Depth-first flood fill. A neighbour joins if both faces have faces, their first-face
        /// normals are parallel, it has not been visited, and the roots of the chosen orientation
        /// intersect. Each face is marked before recursing, so a face reached along two paths is
        /// visited once.
        /// </summary>
        private void GetCommunsCoveringFaces(bool isVertical, IEnumerable<WireframeCoveringFace> allCoveringFaces,
            ref HashSet<WireframeCoveringFace> covFaceTreated, ref HashSet<WireframeCoveringFace> communsCoveringFaces)
        {
           
             covFaceTreated.Add(this);
            
            LockDimensionTree tree = isVertical ? VerticalLockDimTree : HorizontalLockDimTree;
            
            communsCoveringFaces.Add(this);

            foreach (var linkedCovFace in GetNeighbors(allCoveringFaces))
            {
                if (linkedCovFace.Faces.Count>0 && Faces.Count>0 && linkedCovFace.Faces.First().Normal.IsParallelTo(Faces.First().Normal) && !covFaceTreated.Contains(linkedCovFace))
                {
                    var linkedTree = isVertical ? linkedCovFace.VerticalLockDimTree : linkedCovFace.HorizontalLockDimTree;
                    if (tree.Root.intersectionWith(linkedTree.Root) != null)
                    {
                        linkedCovFace.GetCommunsCoveringFaces(isVertical, allCoveringFaces, ref covFaceTreated,
                            ref communsCoveringFaces);
                    }
                }
            }
        }

        /// <summary>
        /// Both endpoints must lie on the segment from BottomLeft to TopLeft. The result is only
        /// current after UpdateCornersAndTransforms.
        /// </summary>
        public bool EdgeIsOnLeftSide(WireframeEdge edge)
        {
            LineSegment3 segment = new LineSegment3(BottomLeft,TopLeft);
            
            return (segment.ContainsPoint(edge.StartVertex.Coords) && segment.ContainsPoint(edge.EndVertex.Coords));
        }
        
        /// <summary>
        /// Same test as EdgeIsOnLeftSide, applied to the bottom side from BottomLeft to
        /// BottomRight.
        /// </summary>
        public bool EdgeIsOnBottomSide(WireframeEdge edge)
        {
            LineSegment3 segment = new LineSegment3(BottomRight,BottomLeft);
            
            return (segment.ContainsPoint(edge.StartVertex.Coords) && segment.ContainsPoint(edge.EndVertex.Coords));
        }
        
        /// <summary>
        /// A neighbour is any other covering face in the given list that shares at least one vertex
        /// object with this face. This face is skipped by reference, and duplicates in the input
        /// collapse in the set.
        /// </summary>
        public HashSet<WireframeCoveringFace> GetNeighbors(IEnumerable<WireframeCoveringFace> otherCoveringFaces)
        {
            var neighbors = new HashSet<WireframeCoveringFace>();
            var thisVertices = Vertices;
            foreach (var coveringFace in otherCoveringFaces)
            {
                if(coveringFace == this)
                    continue;
                
                if (coveringFace.Vertices.Any(vertex => thisVertices.Contains(vertex)))
                {
                    neighbors.Add(coveringFace);
                }
            }
            return neighbors;
        }

        /// <summary>
        /// Moves every face in the connected group the same way. Each vertex not yet recorded gets
        /// its own ResizeInfo holding the same direction, and the recursion reaches every neighbour
        /// not yet in the set. Vertices that already have an entry keep it. Faces moved here are
        /// also treated as handled by Resize, because the same set is passed in.
        /// </summary>
        private void Move(ResizeInfo direction, ref Dictionary<WireframeVertex, ResizeInfo> dicVertexDirection,
            ref HashSet<WireframeCoveringFace> covFaceMoved, IEnumerable<WireframeCoveringFace> allCoveringFaces)
        {
            covFaceMoved.Add(this);
            foreach (var vertex in Vertices)
            {
                if(!dicVertexDirection.ContainsKey(vertex))
                {
                    dicVertexDirection.Add(vertex, new ResizeInfo(direction.Direction,false));
                }
            }

            foreach (var coveringFace in GetNeighbors(allCoveringFaces))
            {
                if(!covFaceMoved.Contains(coveringFace))
                    coveringFace.Move(direction,ref dicVertexDirection,ref covFaceMoved, allCoveringFaces);
            }
        }

        /// <summary>
        /// nodesToChange and lengths are parallel lists: lengths[i] belongs to nodesToChange[i]. A
        /// free vertex's displacement is the sum of direction times length over every node it lies
        /// beyond. For example, lengths 10 and 5 with the vertex beyond both give direction·15. A
        /// vertex beyond no node gets a zero entry. Vertices already marked as shared keep their
        /// displacement.
        /// </summary>
        public void Resize(Vect3 direction, LockDimensionNode edgeNodeToResize, double offset,
            ref Dictionary<WireframeVertex, ResizeInfo> dicVertexDirection,
            IEnumerable<WireframeCoveringFace> allCoveringFaces, ref HashSet<WireframeCoveringFace> covFaceTreated,
            LockDimensionTree unionTree, HashSet<WireframeEdge> edges)
        {
            unionTree.GetListNodesToResize(edgeNodeToResize, offset, direction, out List<LockDimensionNode> nodesToChange,
                out List<double> lengths, edges);

            foreach (var vertex in Vertices)
            {
                if (!dicVertexDirection.ContainsKey(vertex) || !dicVertexDirection[vertex].IsCommunVertice)
                {
                    int i = 0;
                    foreach (var node in nodesToChange)
                    {
                        var length = lengths[i++];
                        if (node.VertexIsLocatedInTheDirectionOf(direction, vertex))
                        {
                            if (dicVertexDirection.ContainsKey(vertex))
                            {
                                dicVertexDirection[vertex].Direction += direction*length;
                            }
                            else
                            {
                                dicVertexDirection.Add(vertex, new ResizeInfo(direction*length, false));
                            }
                        }
                    }

                    if (!dicVertexDirection.ContainsKey(vertex))
                    {
                        dicVertexDirection.Add(vertex, new ResizeInfo(new Vect3(0), false));
                    }
                }
            }

            // Marked before the propagation below, so neighbours that reach back to this face do
            // not resize it again.
            covFaceTreated.Add(this);

            // In a building block model, only this face is resized and nothing spreads to its
            // neighbours.
            if(WireframeModel.IsBuildingBlockModel()) return;
            
            foreach (var coveringFace in GetNeighbors(allCoveringFaces))
            {
                if (!covFaceTreated.Contains(coveringFace))
                {
                    // These are the vertices this neighbour shares with faces already processed.
                    // Marking them shared means later Resize calls leave their displacement alone.
                    Dictionary<WireframeVertex, ResizeInfo> communs = new Dictionary<WireframeVertex, ResizeInfo>();

                    foreach (var vertex in coveringFace.Vertices)
                    {
                        if (dicVertexDirection.ContainsKey(vertex))
                        {
                            dicVertexDirection[vertex].IsCommunVertice = true;
                            communs.Add(vertex, dicVertexDirection[vertex]);
                        }
                    }


                    // Neighbours whose shared vertices all stay put are left alone. This includes
                    // neighbours with no shared entries, because All over an empty set is true.
                    if (!communs.All(pair => pair.Value.Direction.ApproximateEquals(new Vect3(0))))
                    {
                        // If two or more shared vertices move by the same vector, the neighbour is
                        // moved rigidly by that vector. A single shared vertex, or vertices moving
                        // differently, means the neighbour is resized with the same parameters.
                        if (communs.Count > 1 && communs.All(pair =>
                                pair.Value.Direction.ApproximateEquals(communs.First().Value.Direction)))
                        {
                            coveringFace.Move(communs.First().Value, ref dicVertexDirection, ref covFaceTreated,
                                allCoveringFaces);
                        }
                        else
                        {
                            coveringFace.Resize(direction, edgeNodeToResize, offset, ref dicVertexDirection,
                                allCoveringFaces, ref covFaceTreated, unionTree, edges);
                        }
                    }
                }

            }
        }
    }
}
