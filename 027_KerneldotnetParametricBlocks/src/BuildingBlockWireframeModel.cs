/*
 * Extends the wireframe model for building blocks. Its element factories produce building-block
 * vertices, edges and faces. It writes and reads the whole model through a ContextLinker, whose
 * index lists tie groups and elements to their positions in the stream. It merges groups from
 * another model either wholesale or along a Connection, unifying faces that share a mergeable edge
 * and have equal normals. Root queries widen to take in building-block groups, and tidying moves
 * stray elements into one construction group and prunes empty plain groups. Resizing a lock
 * dimension computes vertex moves, drops veranda contour vertices, updates the lock tree, then
 * moves and realigns vertices inside one operation group.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Commands;
using Kernel.dotnet.Wireframe.Exceptions;
using Kernel.dotnet.Wireframe.LockDimension;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Only vertices, edges and faces of the building-block kinds are created here, so the casts
    /// used by the merge and roof queries rely on these factories.
    /// </summary>
    public class BuildingBlockWireframeModel : WireframeModel
    {
        #region WireframeModel Member
        //Retrieves all faces that are not vertical and do not lie on the ground
        public IEnumerable<BuildingBlockWireframeFace> RoofFaces
        {
            get
            {
                // Lazy and re-evaluated on each enumeration against the current Faces; the foreach
                // casts every face, so any face that is not a BuildingBlockWireframeFace throws an
                // InvalidCastException.
                foreach (BuildingBlockWireframeFace face in Faces)
                {
                    if (!face.IsVertical && !face.LiesOnGround)
                        yield return face;
                }
                
            }
        }

        public BuildingBlockWireframeModel()
        {
        }

        public override Kernel.dotnet.Wireframe.WireframeGroup CreateWireframeGroup(Kernel.dotnet.Wireframe.WireframeGroup group)
        {
            // Only the type of the template is checked: a fresh building-block group bound to this
            // model is returned, and none of the template's own state is copied here.
            if (group is BuildingBlockWireframeGroup)
            {
                return new BuildingBlockWireframeGroup(this);
            }
            return base.CreateWireframeGroup(group);
        }


        public BuildingBlockWireframeModel(BRANEREN_MemoryReader buffer)
        {

            // The linker must point at this model before any reading, because Read builds its
            // group placeholders through linker.model.
            BuildingBlockContextLinker linker = new BuildingBlockContextLinker();
            linker.model = this;

            // The linker's own section is read first and the model section second; the writer must
            // emit them in this same order.
            linker.Read(buffer);
            this.Read(buffer, linker);
        }

        /// <summary>
        /// Update missing pointers after read, e.g. BuildingBlockChain of WireframeGroup
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newLincker"></param>
        /// <param name="oldLincker"></param>
        public override void initFrom(int index, ContextLinker newLincker, ContextLinker oldLincker)
        {
            // Both linkers hold the same group at the same index, so references are remapped by
            // looking up an old object's index in the old linker and taking that index in the new
            // one.
            WireframeGroup            newGroup = newLincker.groupLink[index];
            WireframeGroup            oldGroup = oldLincker.groupLink[index];

            BuildingBlockWireframeGroup buildblockGroup = newGroup as BuildingBlockWireframeGroup;

            if (buildblockGroup != null)
            {
                // The old parent group must be present in the old linker's list, since IndexOf
                // returns -1 otherwise and indexing the new list throws; both linkers must also be
                // BuildingBlockContextLinker instances here, or the as-casts give null.
                buildblockGroup.ParentGroup        = newLincker.groupLink[oldLincker.groupLink.IndexOf(oldGroup.ParentGroup)];
                buildblockGroup.BuildingBlockChain = (newLincker as BuildingBlockContextLinker).buildingBlockChains[
                                                     (oldLincker as BuildingBlockContextLinker).buildingBlockChains.IndexOf(
                                                     (oldGroup as BuildingBlockWireframeGroup).BuildingBlockChain)];
            } else
                base.initFrom(index, newLincker, oldLincker);
           
        }

        public override bool IsBuildingBlockModel()
        {
            return true;
        }

        public override WireframeVertex CreateVertex(Vect3 pCoords, string pCustomId = null)
        {
            return new BuildingBlockWireframeVertex(pCoords, this, pCustomId);
        }

        public override WireframeEdge CreateEdge(WireframeVertex pStart, WireframeVertex pEnd, string pCustomId = null)
        {
            return new BuildingBlockWireframeEdge(pStart, pEnd, this, pCustomId);
        }
        public override WireframeFace CreateFace(IEnumerable<WireframeVertex> pVerts, IEnumerable<WireframeEdge> pEdges, string pCustomId = null)
        {
            return new BuildingBlockWireframeFace(pVerts, pEdges, this, pCustomId);
        }

        /// <summary>
        /// Returns the block face ID of the first face whose normal matches the given normal,
        /// provided some vertex of that face lies at origin. Returns -1 when no face matches.
        /// </summary>
        public int GetCoveringFaceId(Vect3 origin, Vect3 normal)
        {
            // Faces are scanned in model order and the first match wins. For example, if two faces
            // both have normal (1,0,0) and only the second has a vertex at origin, the second
            // face's BlockFaceID is returned.
            foreach (WireframeFace face in Faces)
            {
                if (face.Normal.ApproximateEquals(normal))
                {
                    foreach (Vect3 position in face.VertexPositions)
                        if (position.ApproximateEquals(origin))
                            return face.BlockFaceID;
                }
            }
            return -1;
        }

        public static void MergeGroup(WireframeGroup srcGroup, WireframeGroup dstGroup)
        {
            // Only a building-block destination model takes this path. Elements are copied by
            // coordinates rather than moved, so srcGroup keeps its own elements.
            if (dstGroup.Model != null && dstGroup.Model is BuildingBlockWireframeModel)
            {
                if (dstGroup.Model == srcGroup.Model)
                    throw new WireframeConsistencyException("Source and destination groups must be located in different WireframeModels. Among the groups of one WireframeModel elements can be moved by setting their Group property.");

                BuildingBlockWireframeModel model = (BuildingBlockWireframeModel)dstGroup.Model;
                // The copies are bracketed between PreOperation on the destination group and
                // PostOperation.
                model.PreOperation(dstGroup);

                // Every source edge is cast to BuildingBlockWireframeEdge, so srcGroup must hold
                // only that edge kind; each copy carries over its ConnectionFaceEdgeType and
                // Connection.
                foreach (BuildingBlockWireframeEdge edge in srcGroup.Edges)
                {
                    BuildingBlockWireframeEdge newEdge = (BuildingBlockWireframeEdge)model.AddEdge(edge.StartVertex.Coords, edge.EndVertex.Coords);
                    newEdge.ConnectionFaceEdgeType = edge.ConnectionFaceEdgeType;
                    newEdge.Connection             = edge.Connection;
                }

                foreach (WireframeFace face in srcGroup.Faces)
                {
                    // Faces are rebuilt from vertex positions after the edges, so the copied edges
                    // already exist when AddFace runs; the BlockFaceID is kept.
                    WireframeFace newFace = model.AddFace(face.VertexPositions);
                    newFace.BlockFaceID = face.BlockFaceID;
                }

                model.PostOperation();
            } else
            {
                // Destinations that are not building-block models fall back to the plain wireframe
                // merge.
                WireframeModel.MergeGroup(srcGroup, dstGroup);
            }
        }
		
        /// <summary>
        /// Merges groupB into groupA of this model along one connection in four passes. It adds the
        /// edges that are missing, unifies faces across shared edges that may be merged, drops back
        /// edges when MergeBack is set, and finally copies the groupB faces left over.
        /// </summary>
        public void MergeGroupOnConnection(WireframeGroup groupB, WireframeGroup groupA, Connection connection)
        {
            BuildingBlockWireframeModel model = this;

            //For final mergin this check is necessary
            if (groupA.Model == null)
                model.RootGroup.AddGroup(groupA, true);
            else if (groupA.Model != model)
                throw new WireframeConsistencyException("Destination group belongs to another WireframeModel.");

            // Everything up to PostOperation is bracketed by PreOperation on groupA.
            model.PreOperation(groupA);

            List<WireframeEdge> newEdges = new List<WireframeEdge>();

            foreach (BuildingBlockWireframeEdge edge in groupB.Edges)
            {
                // An edge counts as already present only when both endpoints exist at the same
                // coordinates and are joined directly by an edge.
                WireframeVertex srcStart = model.FindVertex(edge.StartVertex.Coords);
                WireframeVertex srcEnd   = model.FindVertex(edge.EndVertex.Coords);

                WireframeEdge  existingEdge = null;
                if (srcStart != null && srcEnd != null)
                {
                    foreach (WireframeEdge conEdge in srcStart.Edges)
                    {
                        if (conEdge.OppositeVertex(srcStart) == srcEnd)
                        {
                            existingEdge = conEdge;
                            break;
                        }
                    }
                }

                // Endpoints that are found are reused and missing ones are created. The new edge
                // is only constructed here and keeps the source edge's connection data.
                if (existingEdge == null)
                {
                    if (srcStart == null)
                        srcStart = model.AddVertex(edge.StartVertex.Coords);
                    if (srcEnd == null)
                        srcEnd = model.AddVertex(edge.EndVertex.Coords);
                    // CreateEdge in this class always returns a BuildingBlockWireframeEdge, so the
                    // as-cast does not yield null.
                    var newEdge = model.CreateEdge(srcStart, srcEnd) as BuildingBlockWireframeEdge;
                    newEdge.ConnectionFaceEdgeType = edge.ConnectionFaceEdgeType;
                    newEdge.Connection = edge.Connection;
                    newEdges.Add(newEdge);
                }
            }

            // New edges are added to the model only after every groupB edge has been checked
            // against the model.
            foreach (BuildingBlockWireframeEdge newEdge in newEdges)
            {
                model.AddEdge(newEdge);
            }

            List<WireframeEdge> edgesRmWithoutMergingColinear = new List<WireframeEdge>();
            // Working copy of groupB's faces; faces consumed by unification or by back-edge
            // handling are removed from it, and the rest are copied in at the end.
            List<WireframeFace> srcFaces = new List<WireframeFace>(groupB.Faces);

            // reconstruct edge connection
            foreach (BuildingBlockWireframeEdge edgeA in new List<WireframeEdge>(model.Edges).OfType<BuildingBlockWireframeEdge>())
            {
                // An edge takes part if it belongs to this connection, or if it is a back edge
                // with any non-null connection. A WallEdge of another connection is skipped, while
                // a BackEdge of another connection still passes.
                if (edgeA.Connection != connection && (edgeA.ConnectionFaceEdgeType != ConnectionFaceEdgeType.BackEdge || edgeA.Connection == null))
                    continue;

                foreach (BuildingBlockWireframeEdge edgeB in groupB.Edges.OfType<BuildingBlockWireframeEdge>())
                {
                    if (edgeB.Connection != connection && (edgeB.ConnectionFaceEdgeType != ConnectionFaceEdgeType.BackEdge || edgeB.Connection == null))
                        continue;

                    // Edges are matched by coordinates regardless of direction, so an edge in the
                    // model pairs with its copy from groupB.
                    if (edgeA.EqualsUndirectedByCoords(edgeB))
                    {
                        // Wall edges merge only when MergeWall is set and roof edges only when
                        // MergeRoof is set; ground edges always merge.
                        if ((edgeA.ConnectionFaceEdgeType == ConnectionFaceEdgeType.WallEdge && connection.MergeWall)
                            || (edgeA.ConnectionFaceEdgeType == ConnectionFaceEdgeType.RoofEdge && connection.MergeRoof)
                            || edgeA.ConnectionFaceEdgeType == ConnectionFaceEdgeType.GroundEdge)
                        {
                            
                            foreach (var faceA in edgeA.Faces)
                            {
                                bool IsExit = false;
                                foreach (var faceB in edgeB.Faces)
                                {
                                    // Only faces whose normals are approximately equal are
                                    // unified; faces with opposite normals on the same edge are
                                    // left alone.
                                    if (ApproximateComparer.Default.IsZero(faceA.Normal - faceB.Normal))
                                    {
                                        edgesRmWithoutMergingColinear.Add(edgeA);

                                        // Collects the edges of faceA that match an edge of faceB
                                        // by coordinates and pass the same merge-kind rule. Each
                                        // faceA edge is cast, so faceA's edges must be
                                        // building-block edges.
                                        var commonEdges = from faceAEdge in faceA.Edges
                                                          from faceBEdge in faceB.Edges
                                                          select new { faceAEdge, faceBEdge }
                                                            into b
                                                          where b.faceAEdge.EqualsUndirectedByCoords(b.faceBEdge) &&
                                                               ((((BuildingBlockWireframeEdge)b.faceAEdge).ConnectionFaceEdgeType == ConnectionFaceEdgeType.WallEdge && connection.MergeWall)
                                                                 || (((BuildingBlockWireframeEdge)b.faceAEdge).ConnectionFaceEdgeType == ConnectionFaceEdgeType.RoofEdge && connection.MergeRoof)
                                                                 || ((BuildingBlockWireframeEdge)b.faceAEdge).ConnectionFaceEdgeType == ConnectionFaceEdgeType.GroundEdge)
                                                          select b.faceAEdge;
                                        // Distinct collapses a faceA edge that matched more than
                                        // one faceB edge.
                                        var check = commonEdges.Distinct().ToArray();
                                        // Two or more shared mergeable edges go through multi-edge
                                        // unification, and all of them are scheduled for removal.
                                        // With one shared edge, the faces are unified along edgeA
                                        // alone.
                                        if (check.Length > 1)
                                        {
                                            WireframeFace.UnifyAlongMultipleCommonEdges(faceA, faceB, check);
                                            edgesRmWithoutMergingColinear.AddRange(check);
                                            edgesRmWithoutMergingColinear = edgesRmWithoutMergingColinear.Distinct().ToList();
                                        }
                                        else
                                        {
                                            WireframeFace.Unify(faceA, faceB, edgeA);
                                        }
                                        // After unifying, faceA leaves the model and faceB is
                                        // taken out of srcFaces so it is not copied again at the
                                        // end.
                                        model.RemoveFace(faceA);
                                        srcFaces.Remove(faceB);
                                        // Only the first matching faceB is used, and the outer
                                        // loop stops after the first unified faceA, so each edge
                                        // pair unifies at most one face pair.
                                        IsExit = true;
                                        break;
                                    }
                                }
                                if (IsExit)
                                {
                                    break;
                                }
                            }
                        }

                        // if edge A is a back edge and merging back is enabled then secure back edges
                        else if (edgeA.ConnectionFaceEdgeType == ConnectionFaceEdgeType.BackEdge)
                        {
                            // With MergeBack set, the back edge is scheduled for removal and
                            // edgeB's first face is not copied.
                            if (connection.MergeBack)
                            {
                                edgesRmWithoutMergingColinear.Add(edgeA);

                                srcFaces.Remove(edgeB.FirstFace);
                            }
                        }
                    }

                }


            }

            // Removal is deferred until every edge pair has been examined, and the edges are then
            // removed in one call.
            model.RemoveEdgesWithoutMergingColinear(edgesRmWithoutMergingColinear);

            foreach (WireframeFace face in srcFaces)
            {
                // Leftover groupB faces are rebuilt from positions, so they attach to the edges
                // added above, and they keep their BlockFaceID.
                WireframeFace newFace = model.AddFace(face.VertexPositions);
                newFace.BlockFaceID = face.BlockFaceID;
            }

            // Covering faces are refreshed before PostOperation closes the bracket.
            model.UpdateCoveringFaces();
            model.PostOperation();
        }

        public override IEnumerable<WireframeEdge> RootEdges
        {
            get
            {
                // Edges count as root edges if they sit in the root, in any building-block group
                // at any depth, or in a direct child of the root. Every edge needs a non-null
                // Group, or the ParentGroup check throws.
                return from edge in mEdges
                       where edge.Group == RootGroup || edge.Group is BuildingBlockWireframeGroup ||
                             edge.Group.ParentGroup == RootGroup
                       select edge;
            }
        }

        public override IEnumerable<WireframeFace> RootFaces
        {
            get
            {
                // Faces use the same rule as RootEdges.
                return from face in mFaces
                       where face.Group == RootGroup || face.Group is BuildingBlockWireframeGroup ||
                             face.Group.ParentGroup == RootGroup
                       select face;
            }
        }

        public override IEnumerable<WireframeVertex> RootVerts
        {
            get
            {
                // Vertices use the same rule as RootEdges.
                return from vert in mVerts
                       where vert.Group == RootGroup || vert.Group is BuildingBlockWireframeGroup ||
                             vert.Group.ParentGroup == RootGroup
                       select vert;
            }
        }

        public override void OrganizeDataStructure()
        {
            // The first root construction group is reused; a new one is created and attached to
            // the root only when a stray element is actually found.
            WireframeConstructionGroup generalGroup = RootConstructions.FirstOrDefault();

            // Any element whose group is not a building-block, infill, sash or construction group
            // is moved into the general group.
            foreach (WireframeElement e in Elements)
            {
                // skip buildingblocks, sashes, infills
                if (!(e.Group is BuildingBlockWireframeGroup) && !(e.Group is WireframeInfillGroup) && !(e.Group is WireframeSash) && !(e.Group is WireframeConstructionGroup))
                {
                    if (generalGroup == null)
                    {
                        generalGroup = new WireframeConstructionGroup(this);
                        RootGroup.AddGroup(generalGroup, true);
                    }

                    e.Group = generalGroup;
                }
            }

            // During every construction change this organization operation gets called to
            // clean up the tree structure. It appeared that a singular bounding box group was consistantly added when
            // building blocks were manipulated - This creates remove and add events where thare are none (because they
            // are deleted empty groups). This fixes that.
            List<WireframeGroup> groupsToRemove = new List<WireframeGroup>();
            // Empty groups are collected first and removed afterwards, so AllGroups is not changed
            // while it is enumerated; the root and the four protected kinds are never removed.
            foreach (WireframeGroup group in AllGroups)
            {
                if (group.Elements.Count() == 0 && !group.Equals(RootGroup) && !(group is BuildingBlockWireframeGroup) &&
                     !(group is WireframeInfillGroup) && !(group is WireframeSash) && !(group is WireframeConstructionGroup))
                {
                    groupsToRemove.Add(group);
                }
            }

            foreach (WireframeGroup group in groupsToRemove)
            {
                RemoveGroup(group);
            }
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            // The stream layout is a version byte, the group count and type codes, StrapN, the
            // command flag, then covering faces, vertices, edges, faces and finally each group's
            // body. Read must consume them in the same order.
            buffer.writeByte(1, "Version");

            // Entry 0 of groupLink is the root and is not written, so the count is one less; the
            // MoveNext below skips that entry, which requires groupLink to start with the root.
            buffer.writeInt32(linker.groupLink.Count() - 1, "GroupCount");

            WireframeGroup iteratorGroup;

            IEnumerator<WireframeGroup> iter = linker.groupLink.GetEnumerator();
            iter.MoveNext();
            while (iter.MoveNext())
            {
                iteratorGroup = iter.Current;

                // The type codes are 2 for infill, 1 for building block, 3 for construction, 4 for
                // sash and 0 for any other group; Read rebuilds the placeholders from these bytes.
                if (iteratorGroup is WireframeInfillGroup)
                {
                    buffer.writeByte(2, "groupType");
                }
                else if (iteratorGroup is BuildingBlockWireframeGroup)
                {
                    buffer.writeByte(1, "groupType");
                }
                else if (iteratorGroup is WireframeConstructionGroup)
                {
                    buffer.writeByte(3, "groupType");
                }
                else if (iteratorGroup is WireframeSash)
                {
                    buffer.writeByte(4, "groupType");
                }
                else
                {
                    buffer.writeByte(0, "groupType");
                }
            }

            buffer.writeInt32(StrapN, "StrapN");
            buffer.writeBool(CommandExecutionInProgress, "CommandExecutionInProgress");

            buffer.writeInt32(linker.covfaceLink.Count, "CoveringFaceCount");
            foreach (WireframeCoveringFace covface in linker.covfaceLink)
            {
                covface.Write(buffer);
            }

            // Each count comes from the model while the elements come from the linker lists, so
            // the two must agree or Read loses its place in the stream.
            buffer.writeInt32(VertCount, "VertCount");
            foreach (WireframeVertex vert in linker.vertexLink)
            {
                vert.Write(buffer, linker);
            }

            buffer.writeInt32(EdgeCount, "EdgeCount");
            foreach (WireframeEdge edge in linker.edgeLink)
            {
                edge.Write(buffer, linker);
            }

            buffer.writeInt32(FaceCount, "FaceCount");
            foreach (WireframeFace face in linker.faceLink)
            {
                face.Write(buffer, linker);
            }

            // Group bodies come last, in the same order as their type bytes, so that Read can fill
            // the placeholders it created earlier by index.
            iter = linker.groupLink.GetEnumerator();
            iter.MoveNext();
            while (iter.MoveNext())
            {
                iteratorGroup = iter.Current;

                if (iteratorGroup is WireframeInfillGroup)
                {
                    (iteratorGroup as WireframeInfillGroup).Write(buffer, linker);
                }
                else if (iteratorGroup is BuildingBlockWireframeGroup)
                {
                    (iteratorGroup as BuildingBlockWireframeGroup).Write(buffer, linker);
                }
                else if (iteratorGroup is WireframeConstructionGroup)
                {
                    (iteratorGroup as WireframeConstructionGroup).Write(buffer, linker);
                }
                else if (iteratorGroup is WireframeSash)
                {
                    (iteratorGroup as WireframeSash).Write(ref buffer, ref linker);
                }
                else
                {
                    iteratorGroup.Write(buffer, linker);
                }
            }

            // True unless the writer reports an error.
            return !(buffer.error());
        }

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            byte version = buffer.readByte("Version");

            int nGroups = buffer.readInt32("GroupCount");

            // The root takes index 0, which matches Write skipping the linker's first entry.
            linker.groupLink.Add(RootGroup);
            // A placeholder is created for each non-root group before any element is read. Each
            // element's Group is passed to Add right after the element's Read, so these
            // placeholders must already exist.
            for (int i = 1; i < nGroups + 1; i++)
            {
                byte groupType = buffer.readByte("groupType");
                if (groupType == 2)
                {
                    WireframeInfillGroup tmpGroup = new WireframeInfillGroup(linker.model, null);
                    linker.groupLink.Add(tmpGroup);
                }
                else if (groupType == 1)
                {
                    // Building-block groups come from the linker's chain factory, so the linker
                    // must be a BuildingBlockContextLinker.
                    BuildingBlockWireframeGroup tmpGroup = ((BuildingBlockContextLinker)linker).buildingBlockChainFactory.CreateWireframeGroup();
                    tmpGroup.Model = linker.model;
                    linker.groupLink.Add(tmpGroup);
                }
                else if (groupType == 3)
                {
                    WireframeConstructionGroup tmpGroup = new WireframeConstructionGroup(linker.model);
                    linker.groupLink.Add(tmpGroup);
                }
                else if (groupType == 4)
                {
                    WireframeSash tmpGroup = new WireframeSash(linker.model);
                    linker.groupLink.Add(tmpGroup);
                }
                else
                {
                    WireframeGroup tmpGroup = linker.model.CreateWireframeGroup();
                    tmpGroup.Model = linker.model;
                    linker.groupLink.Add(tmpGroup);
                }
            }

            StrapN = buffer.readInt32("StrapN");
            // Version 0 streams carry one more bool at this point; it is read and discarded so
            // that the following fields line up. Write always emits version 1 without it.
            if (version == 0)
            {
                bool LazyCoveringPlaneEvaluation = buffer.readBool("LazyCoveringPlaneEvaluation");
            }
            CommandExecutionInProgress = buffer.readBool("CommandExecutionInProgress");

            int nCoveringFaces = buffer.readInt32("CoveringFaceCount");
            for (int i = 0; i < nCoveringFaces; i++)
            {
                WireframeCoveringFace face = new WireframeCoveringFace(this);
                face.Read(buffer);

                // This is the "wrong" way to add this Covering Face to the model
                CoveringFaces.Add(face);
                linker.covfaceLink.Add(face);
            }

            // Each element is created empty, filled by Read, added to its group and appended to
            // the linker list. That list order is what later index lookups in the stream refer to.
            int nVertexes = buffer.readInt32("VertCount");
            for (int i = 0; i < nVertexes; i++)
            {
                BuildingBlockWireframeVertex vert = new BuildingBlockWireframeVertex(this);
                vert.Read(buffer, linker);

                AddVertex(vert, vert.Group);
                linker.vertexLink.Add(vert);
            }

            int nEdges = buffer.readInt32("EdgeCount");
            for (int i = 0; i < nEdges; i++)
            {
                BuildingBlockWireframeEdge edge = new BuildingBlockWireframeEdge(this);
                edge.Read(buffer, linker);

                AddEdge(edge, edge.Group);
                linker.edgeLink.Add(edge);
            }

            // Link edges that were recieved as null pointers during edge.read
            linker.LinkEndEdgeToEdge();

            int nFaces = buffer.readInt32("FaceCount");
            for (int i = 0; i < nFaces; i++)
            {
                WireframeFace face = new BuildingBlockWireframeFace();
                face.Read(buffer, linker);

                AddFace(face, face.Group);
                linker.faceLink.Add(face);
            }

            // Covering faces are updated only after every face has been read.
            foreach (WireframeCoveringFace face in linker.covfaceLink)
            {
                face.Update();
            }

            // Group bodies are read in stream order. Only building-block and construction groups
            // are attached to the root by this loop.
            for (int i = 1; i < nGroups + 1; i++)
            {
                if (linker.groupLink[i] is WireframeInfillGroup)
                {
                    var tmpGroup = (linker.groupLink[i] as WireframeInfillGroup);
                    tmpGroup.Read(buffer, linker);
                }
                else if (linker.groupLink[i] is BuildingBlockWireframeGroup)
                {
                    var tmpGroup = (linker.groupLink[i] as BuildingBlockWireframeGroup);
                    tmpGroup.Read(buffer, linker);
                    linker.model.RootGroup.AddGroup(tmpGroup, true);
                }
                else if (linker.groupLink[i] is WireframeConstructionGroup)
                {
                    var tmpGroup = (linker.groupLink[i] as WireframeConstructionGroup);
                    tmpGroup.Read(buffer, linker);
                    linker.model.RootGroup.AddGroup(tmpGroup, true);
                }
                else if (linker.groupLink[i] is WireframeSash)
                {
                    var tmpGroup = (linker.groupLink[i] as WireframeSash);
                    tmpGroup.Read(ref buffer, ref linker);
                }
                else
                {
                    var tmpGroup = linker.groupLink[i];
                    tmpGroup.Read(buffer, linker);
                }
            }

                // True unless the reader reports an error.
                return !(buffer.error());
        }
        #endregion

        #region LockDimensions
        /// <summary>
        /// Depth-first pre-order walk that never yields the starting node itself. A child is
        /// yielded once if either of its planes contains the vertex, and its descendants are
        /// searched either way.
        /// </summary>
        private IEnumerable<LockDimensionNode> GetNodesContainingVertex(LockDimensionNode currentNode, WireframeVertex vertex)
        {
            foreach (LockDimensionNode childNode in currentNode.Children)
            {
                if (childNode.Plane1.ContainsPoint(vertex.Coords))
                    yield return childNode;
                else if (childNode.Plane2.ContainsPoint(vertex.Coords))
                    yield return childNode;

                foreach (LockDimensionNode returnNode in GetNodesContainingVertex(childNode, vertex))
                    yield return returnNode;
            }
        }

        /// <summary>
        /// Yields each vertex of the covering face that lies on either plane of the node, once per
        /// vertex.
        /// </summary>
        private IEnumerable<WireframeVertex> GetVerticesContainedInNode(LockDimensionNode node, WireframeCoveringFace coveringFace)
        {
            foreach (WireframeVertex vertex in coveringFace.Vertices)
            {
                if (node.Plane1.ContainsPoint(vertex.Coords))
                    yield return vertex;
                else if (node.Plane2.ContainsPoint(vertex.Coords))
                    yield return vertex;
            }
        }

        /// <summary>
        /// move only the vertices located on the veranda contours on the border of the veranda and not genuine vertices of
        /// the plan
        /// remove all vertices from vertices and offsets and return them
        /// </summary>
        /// <param name="offsets"> </param>
        /// <param name="vertices"></param>
        /// <param name="selectedCoveringFace"> </param>
        private List<WireframeVertex> RemoveVerandaContourMovements(List<WireframeVertex> vertices, List<Vect3> offsets, WireframeCoveringFace selectedCoveringFace)
        {
            List<WireframeVertex> removedWireframeVertex = new List<WireframeVertex>();
            // If the lists differ in length, nothing is removed and an empty list is returned.
            if (vertices.Count != offsets.Count) return removedWireframeVertex;

            // The loop runs backwards so that RemoveAt does not shift entries not yet visited;
            // vertices and offsets are removed in pairs and stay aligned.
            for (int i = vertices.Count - 1; i >= 0; i--)
            {
                bool isell = false;

                WireframeVertex vertex = vertices[i];

                // straight wall corner, junction of three buildingBlock
                if (vertex.CoveringFaces.Count >= 3)
                {
                    isell = true;
                }
                // window corner on veranda wall, junction of: building childGroup face, building childGroup side face, and the face of a window
                else if (vertex.CoveringFaces.Count == 2)
                {
                    // With exactly two covering faces, a vertex is removed if any of its edges
                    // lies outside the selected covering face. If all its edges lie on the
                    // selected face, the vertex is kept and still moves.
                    foreach (WireframeEdge edge in vertex.Edges)
                    {
                        // window edge
                        if (!edge.CoveringFaces.Contains(selectedCoveringFace))
                        {
                            isell = true;
                            break;
                        }
                    }
                }

                //straight corner wall junction from two buildingBlock
                if (isell)
                {
                    vertices.RemoveAt(i);
                    offsets.RemoveAt(i);
                    removedWireframeVertex.Add(vertex);
                }
            }

            // The removed vertices are returned, and the caller's lists are changed in place.
            return removedWireframeVertex;
        }

        public override void ResizeDimension(WireframeCoveringFace selectedCoveringFace, LockDimensionNode edgeNodeToResize, double offset, EOrientation orientation, bool isHeight, Camera camera)
        {
            var selectedCoveringFaces = new HashSet<WireframeCoveringFace> { selectedCoveringFace };

            // The node's orientation picks the vertical or the horizontal lock tree of the
            // selected covering face.
            LockDimensionTree selectedTree = edgeNodeToResize.isVertical()
                ? selectedCoveringFace.VerticalLockDimTree
                : selectedCoveringFace.HorizontalLockDimTree;

            List<WireframeVertex> verticesMove;
            List<Vect3> offsetsMove;
            ComputeVertexToMoveAndDirections(selectedCoveringFace, offset, edgeNodeToResize, out verticesMove, out offsetsMove, selectedTree, selectedCoveringFaces, orientation, camera);
            List<WireframeVertex> verandaRemovedVertices = RemoveVerandaContourMovements(verticesMove, offsetsMove, selectedCoveringFace);// special case of the veranda contour movements that we don't want to move

            // generate set of aligned Nodes to preserve during the moves
            var nodesSet = GenerateSetsOfAlignedNodesToPreserve(edgeNodeToResize, selectedCoveringFace.Edges.ToList(), verandaRemovedVertices);

            #region update tree

            // The tree is marked and updated with the planned moves before the vertices actually
            // move.
            selectedCoveringFace.NeedsUpdate = true;
            selectedTree.updateNodes(verticesMove, offsetsMove, selectedCoveringFace);

            #endregion

            #region move nodes

            // The moves and the realignment share one operation group, which is closed by
            // PopOperationGroup.
            PushOperationGroup(OperationGroup);
            MoveVerticesWithoutCheck(verticesMove, offsetsMove);

            foreach (var set in nodesSet)
            {
                // The normal of the covering face's first face is used for alignment, so the
                // covering face must have at least one face or First throws.
                alignNodes(set.ToList(), selectedCoveringFace.Faces.First().Normal);
            }
            PopOperationGroup();
            #endregion
        }
        #endregion
    }
}
