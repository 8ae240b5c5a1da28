/*
 * Keeps a wireframe model's covering faces, edges and supports consistent as it is edited. A
 * covering face groups neighbouring coplanar faces and carries vertical and horizontal
 * lock-dimension trees. ResizeDimension turns a lock-dimension offset into per-vertex move
 * vectors, updates the affected trees, moves the vertices and then shifts the model so its lowest
 * point sits at z = 0. The covering-face routines rebuild or repair the face-to-covering-face
 * assignment after edits or a rotation. FindIntersections and MergeEdge split crossing edges and
 * fuse collinear ones for the current operation. Every PushOperationGroup has a matching
 * PopOperationGroup.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Utils.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.Wireframe
{
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {
        #region ILockDimensionModel implementation

        /// <summary>
        /// The covering faces it acts on are the ones returned by ComputeVertexToMoveAndDirections,
        /// not the first linked set. The aligned vertex sets are captured before the move so they
        /// can be re-aligned after it.
        /// </summary>
        public virtual void ResizeDimension(WireframeCoveringFace selectedCoveringFace, LockDimension.LockDimensionNode edgeNodeToResize, double offset, LockDimension.EOrientation orientation, bool isHeight, SceneGraph.Camera camera)
        {
            // Whether the node is vertical decides which chain of linked covering faces is
            // followed. The search runs over the whole CoveringFaces collection.
            HashSet<WireframeCoveringFace> coveringFaceToResize = selectedCoveringFace.GetLinkedCoveringFaces(edgeNodeToResize.isVertical(), CoveringFaces);
            LockDimension.LockDimensionTree domainResizeList = Utility.ComputeUnionTree(edgeNodeToResize, coveringFaceToResize);
            List<WireframeVertex> verticesToMove;
            List<Vect3> vectorToMove; // direction, and length of the vector determines unambiguously how far the node moves
            // verticesToMove and vectorToMove are parallel lists: vector i is the displacement of
            // vertex i. The same pair is handed to the sash lock, the trees and
            // MoveVerticesWithoutCheck, so they must keep the same length and order.
            HashSet<WireframeCoveringFace> correctedCoveringFacesToResize = ComputeVertexToMoveAndDirections(selectedCoveringFace, offset, edgeNodeToResize, out verticesToMove, out vectorToMove, domainResizeList, coveringFaceToResize,
                orientation, camera);

            // These sets are computed from RootEdges while the vertices are still at their old
            // positions, so they describe the alignment before the resize. Each set is re-aligned
            // after the move below.
            List<HashSet<WireframeVertex>> linksVertices = GenerateSetsOfAlignedNodesToPreserve(edgeNodeToResize, RootEdges.ToList());


            #region update SashOpposited Dimension

            // Filled by reference inside LockCorrespondingSashDimension for each resized covering
            // face.
            HashSet<WireframeCoveringFace> allModifiedCoveringFaces = new HashSet<WireframeCoveringFace>();
            foreach (WireframeCoveringFace coveringFace in correctedCoveringFacesToResize)
            {
                Utility.LockCorrespondingSashDimension(edgeNodeToResize, true, coveringFace, ref allModifiedCoveringFaces,
                    isHeight,
                    verticesToMove, vectorToMove);
                // Marks the covering face so a later UpdateCoveringFaces call re-derives its face
                // membership.
                coveringFace.NeedsUpdate = true;
                // Only the tree matching the node's orientation receives the move vectors; the
                // other tree of the covering face is left as it is.
                if (edgeNodeToResize.isVertical())
                {
                    coveringFace.VerticalLockDimTree.updateNodes(verticesToMove, vectorToMove, coveringFace);
                }
                else
                {
                    coveringFace.HorizontalLockDimTree.updateNodes(verticesToMove, vectorToMove, coveringFace);
                }
            }

            #endregion update SashOpposited Dimension

            // The moves and the re-alignment run inside the model's operation group. Push and Pop
            // must stay paired.
            PushOperationGroup(OperationGroup);
            MoveVerticesWithoutCheck(verticesToMove, vectorToMove);

            foreach (HashSet<WireframeVertex> lLinkedNodes in linksVertices)
            {
                // Each preserved set is re-aligned using the normal of the first face of the
                // selected covering face.
                alignNodes(lLinkedNodes.ToList(), selectedCoveringFace.Faces.First().Normal);
            }
            PopOperationGroup();

            #region recenter model on the ground

            // Ground recentring runs only if the selected covering face is still part of the model
            // after the moves.
            if (CoveringFaces.Contains(selectedCoveringFace))
            { 
                // Only the lowest z of the operation group's bounding box is used, and x and y are
                // untouched. If Min.z is 2.5, the translation is (0, 0, -2.5) and the model drops
                // to z = 0. If Min.z is -1, the translation is (0, 0, 1) and the model lifts to z
                // = 0.
                AABB3 globalAABB3 = OperationGroup.LocalBoundingBox;
                Vect3 globalTranslation = new Vect3(0, 0, 0);

                // This exact comparison can let a tiny translation through. The NearEqual test
                // below then skips a translation that is effectively zero.
                if (globalAABB3.Min.z != 0)
                {
                    Vect3 translationZDown = new Vect3(0, 0, -globalAABB3.Min.z);
                    globalTranslation += translationZDown;
                }

                // now just move the global group accordingly
                if (!Utility.NearEqual(globalTranslation, Vect3.Zero))
                {
                    PushOperationGroup(OperationGroup);
                    // Builds one identical translation vector per operation-group vertex, so the
                    // list lines up with OperationGroup.Verts for MoveVerticesWithoutCheck.
                    List<Vect3> vectorsVerts = new List<Vect3>(OperationGroup.Verts.Count());
                    vectorsVerts.AddRange(Enumerable.Repeat(globalTranslation, OperationGroup.Verts.Count()));
                    foreach(WireframeCoveringFace coveringFace in CoveringFaces)
                    {
                        // Covering faces inside an infill grid get no tree update. Only the
                        // vertical lock tree of the others receives the translation.
                        if(!coveringFace.IsIntoInfillGrid())
                        {
                            coveringFace.NeedsUpdate = true;
                            coveringFace.VerticalLockDimTree.updateNodes(coveringFace.Vertices.ToList(), vectorsVerts, coveringFace);
                        }
                    }
                    MoveVerticesWithoutCheck(OperationGroup.Verts.ToList(), vectorsVerts);
                    PopOperationGroup();
                }
            }

            #endregion recenter model on the ground
        }

        #endregion ILockDimensionModel implementation

        #region Operations + History functions

        /// <summary>
        /// Runs MoveGroupImpl between PreOperation and PostOperation. ObjectMoved is raised after
        /// the coordinates change, so its handlers see the new positions. The group's query
        /// executor is invalidated before PostOperation runs.
        /// </summary>
        public void MoveGroup(WireframeGroup pGroup, Vect3 pOffset)
        {
            PreOperation(pGroup);

            MoveGroupImpl(pGroup, pOffset);

            // ObjectMoved is raised only when at least one handler is attached.
            if (ObjectMoved != null)
            {
                ObjectMoved(pGroup);
            }

            pGroup.QueryExecutor.Invalidate();

            PostOperation();
        }

        /// <summary>
        /// Recurses into subgroups first, then shifts the group's own vertices by pOffset.
        /// Afterwards it recomputes the derived properties of each face that touches one of this
        /// group's vertices. A face shared by several of these vertices is updated only once per
        /// call.
        /// </summary>
        protected internal void MoveGroupImpl(WireframeGroup pGroup, Vect3 pOffset)
        {
            foreach (WireframeGroup group in pGroup.SubGroups)
            {
                MoveGroupImpl(group, pOffset);
            }

            // move all vertices
            foreach (WireframeVertex v in pGroup.Verts)
            {
                // Vect3 addition; an offset of (1, 0, 0) moves a vertex at (2, 3, 0) to (3, 3, 0).
                v.Coords += pOffset;
            }

            // update faces of the vertices
            List<WireframeFace> faceList = new List<WireframeFace>();
            // faceList removes duplicates with a linear Contains, so the cost grows with the
            // square of the face count. The loops run over copies of Verts and Faces, so a change
            // to those collections during UpdateDerivedProperties cannot break the enumeration.
            List<WireframeVertex> vertList = new List<WireframeVertex>(pGroup.Verts);

            foreach (WireframeVertex v in vertList)
            {
                List<WireframeFace> faces = new List<WireframeFace>(v.Faces);
                foreach (WireframeFace face in faces)
                {
                    if (!faceList.Contains(face))
                    {
                        faceList.Add(face);
                        face.UpdateDerivedProperties();
                    }
                }
            }
        }

        #endregion Operations + History functions

        #region event handling stuff

        /// <summary>
        /// Each _Changing handler gives UndoRedo a new collection built from the current contents
        /// under a property name, taken before the collection changes. The names used are "Verts",
        /// "Edges", "Faces", "AddonInfills", "CoveringFaces" and "ElementLookup".
        /// </summary>
        private void Verts_Changing() { UndoRedo.AddChangedProperty(this, "Verts", new ObservableSet<WireframeVertex>(mVerts)); }
        private void AllEdges_Changing() { UndoRedo.AddChangedProperty(this, "Edges", new ObservableSet<WireframeEdge>(mEdges)); }
        private void AllFaces_Changing() { UndoRedo.AddChangedProperty(this, "Faces", new ObservableSet<WireframeFace>(mFaces)); }
        private void AllAddonInfills_Changing() { UndoRedo.AddChangedProperty(this, "AddonInfills", new ObservableSet<WireframeAddonInfill>(mAddonInfills)); }
        private void CoveringFaces_Changing() { UndoRedo.AddChangedProperty(this, "CoveringFaces", new ObservableSet<WireframeCoveringFace>(CoveringFaces)); }
        private void ElementLookup_Changing() { UndoRedo.AddChangedProperty(this, "ElementLookup", new ObservableDictonary<string, WireframeElement>(ElementLookup)); }

        #endregion event handling stuff

        #region covering faces management

        /// <summary>
        /// Detaches every face from its covering face before emptying the collection, so no face
        /// keeps a reference to a covering face the model no longer holds.
        /// </summary>
        public void ClearCoveringFaces()
        {
            foreach (WireframeFace f in Faces)
            {
                f.CoveringFace = null;
            }
            CoveringFaces.Clear();
        }

        /// <summary>
        /// Sets the same flag on each covering face, iterating over a ToList copy of CoveringFaces.
        /// </summary>
        public void SetNeedUpdateCoveringFaces(bool needUpdate)
        {
            CoveringFaces.ToList().ForEach(delegate (WireframeCoveringFace covFace)
            {
                covFace.NeedsUpdate = needUpdate;
            });
        }

        /// <summary>
        /// Flags every covering face first, so UpdateCoveringFaces re-derives each one instead of
        /// only those already flagged.
        /// </summary>
        public void UpdateAllCoveringFaces()
        {
            SetNeedUpdateCoveringFaces(true);
            UpdateCoveringFaces();
        }
        
        /// <summary>
        /// Runs three passes. The first marks empty covering faces for removal and rebuilds each
        /// flagged one from the coplanar neighbourhood of its first face. The second removes the
        /// marked covering faces; they are only queued in the first pass because CoveringFaces is
        /// being enumerated there. The third gives every face still without a covering face one
        /// through updateFaceNeighbourhoodCoveringFace. coveringFaceToAdd is not filled in the
        /// shown code.
        /// </summary>
        public void UpdateCoveringFaces()
        {
            HashSet<WireframeCoveringFace> coveringFaceToRemove = new HashSet<WireframeCoveringFace>();
            HashSet<WireframeCoveringFace> coveringFaceToAdd = new HashSet<WireframeCoveringFace>();
            foreach(WireframeCoveringFace covFace in CoveringFaces)
            {
                if(covFace.Faces.Count == 0)
                {
                    coveringFaceToRemove.Add(covFace);
                }
                else if(covFace.NeedsUpdate)
                {
                    // The flag is cleared before rebuilding, so one call handles a flagged
                    // covering face once.
                    covFace.NeedsUpdate = false;
                    // Membership becomes the neighbourhood reachable from the first face. Faces of
                    // the same covering face that are not connected to it are detached here and
                    // get a covering face in the final pass.
                    HashSet<WireframeFace> completeCoveringFace = covFace.Faces.First().GetSamePlaneNeighbourhood();
                    // The differences are materialised with ToArray because assigning CoveringFace
                    // changes covFace.Faces, which Except would otherwise read lazily while it
                    // changes.
                    foreach (WireframeFace lostFace in covFace.Faces.Except(completeCoveringFace).ToArray())
                    {
                        lostFace.CoveringFace = null;
                    }
                    foreach (WireframeFace addedFace in completeCoveringFace.Except(covFace.Faces).ToArray())
                    {
                        addedFace.CoveringFace = covFace;
                    }
                    covFace.Update();
                }
            }
            foreach(WireframeCoveringFace covFace in coveringFaceToRemove)
            {
                CoveringFaces.Remove(covFace);
            }
            foreach (WireframeCoveringFace covFace in coveringFaceToAdd)
            {
                CoveringFaces.Add(covFace);
            }

            // Catches faces detached in the first pass as well as faces that never had a covering
            // face.
            foreach(WireframeFace face in Faces)
            {
                if(face.CoveringFace == null)
                {
                    updateFaceNeighbourhoodCoveringFace(face);
                }
            }
        }

        /* works well only if the face has no coveringFace assigned */
        private void updateFaceNeighbourhoodCoveringFace(WireframeFace face)
        {
            // Reuses the first covering face found in the face's coplanar neighbourhood; with
            // several candidates, the HashSet's iteration order decides which one wins. When none
            // exists, it creates a new covering face that copies the face's BlockFaceID. Then it
            // moves every face of the neighbourhood into it and recomputes it.
            HashSet<WireframeFace> sameFacesNeighbourhood = face.GetSamePlaneNeighbourhood();
            WireframeCoveringFace correspondingCoveringFace = null;
            foreach (WireframeFace sameFace in sameFacesNeighbourhood)
            {
                if (sameFace.CoveringFace != null)
                {
                    correspondingCoveringFace = sameFace.CoveringFace;
                    break;
                }
            }
            if (correspondingCoveringFace == null)
            {
                // no covering face, add a new one
                correspondingCoveringFace = new WireframeCoveringFace(this);
                correspondingCoveringFace.BlockFaceID = face.BlockFaceID;
                CoveringFaces.Add(correspondingCoveringFace);
            }
            foreach (WireframeFace sameFace in sameFacesNeighbourhood)
            {
                if (sameFace.CoveringFace != correspondingCoveringFace)
                {
                    WireframeCoveringFace oldCoveringFace = sameFace.CoveringFace;
                    sameFace.CoveringFace = correspondingCoveringFace;
                    // A previous covering face emptied by the reassignment is dropped from the
                    // model; one that still owns other faces stays.
                    if (oldCoveringFace != null && oldCoveringFace.Faces.Count == 0)
                    {
                        CoveringFaces.Remove(oldCoveringFace);
                    }
                }
            }
            correspondingCoveringFace.Update();
        }
        

        /// <summary>
        /// Discards every covering face and flood-fills the faces again. Each face still unassigned
        /// when reached seeds a new covering face, which then absorbs its coplanar neighbours.
        /// Unlike updateFaceNeighbourhoodCoveringFace, it sets no BlockFaceID and grows regions
        /// with RecursiveSetCoveringFace at LargeTolerance. Each covering face is updated only
        /// after every face is assigned.
        /// </summary>
        public  void RebuildCoveringFaces()
        {
            CoveringFaces.Clear();
            foreach (WireframeFace face in Faces)
            {
                face.CoveringFace = null;
            }

            foreach(WireframeFace face in Faces)
            {
                if(face.CoveringFace == null)
                {
                    WireframeCoveringFace covFace = new WireframeCoveringFace(this);
                    CoveringFaces.Add(covFace);
                    RecursiveSetCoveringFace(face, covFace);
                }
            }

            foreach(WireframeCoveringFace covFace in CoveringFaces)
            {
                covFace.Update();
            }
        }

        //Recursive function to go through all face neighbours. ( viral function )
        private void RecursiveSetCoveringFace(WireframeFace face, WireframeCoveringFace coveringFace)
        {
            // The face is assigned before its neighbours are visited, so the check below treats it
            // as visited and stops cycles through shared neighbours.
            face.CoveringFace = coveringFace;
            foreach (WireframeFace neighbour in face.Neighbours)
            {
                WireframeFace neighbourFace = neighbour;
                // Each face is compared with its direct neighbour, not with the seed. So in a
                // chain F1–F2–F3 where each adjacent pair is within LargeTolerance, all three join
                // one covering face, even if F1 and F3 differ by more than that.
                if (neighbourFace.CoveringFace != coveringFace
                   && Utility.PlaneApproximateEquals(face.Plane, neighbour.Plane, ref ApproximateComparer.LargeTolerance))
                {
                    RecursiveSetCoveringFace(neighbourFace, coveringFace);
                }
            }
        }
        #endregion covering faces management

        #region InfillGrid Management
        /// <summary>
        /// Flags covering faces whose first face belongs to a WireframeSash group. Empty covering
        /// faces are skipped, because First() would throw on them.
        /// </summary>
        public void InvalidateInfillGridsCoveringFaces()
        {
            foreach (WireframeCoveringFace covFace in CoveringFaces)
            {
                if(covFace.Faces.Count > 0 && covFace.Faces.First().Group is WireframeSash)
                {
                    covFace.NeedsUpdate = true;
                }
            }
        }
        #endregion InfillGrid Management

        /// <summary>
        /// Rotates about the line of axisEdge: the combined matrix is the translation of the start
        /// vertex to the origin, the rotation about the edge direction by angle, and the
        /// translation back, multiplied in that order. Covering faces that contain an edge
        /// collinear with the axis are then sorted. Faces still on the covering face's stored plane
        /// count as "beams" and faces off it as "infills". Mixed covering faces are split. Pure
        /// beam covering faces are later merged with their neighbours, and pure infill ones have
        /// their lock trees rotated.
        /// </summary>
        private void UpdateCoveringFacesAfterRotation(WireframeEdge axisEdge, double angle)
        {
            Matrix4x4 rotationMatrix = Matrix4x4.CreateRotation(axisEdge.Direction, angle);
            Matrix4x4 translationMatrix = Matrix4x4.CreateTranslation(-axisEdge.StartVertex.Coords);
            Matrix4x4 reverseTranslationMatrix = Matrix4x4.CreateTranslation(axisEdge.StartVertex.Coords);
            Matrix4x4 combinedMatrix = translationMatrix * rotationMatrix * reverseTranslationMatrix;

            List<WireframeCoveringFace> normalCoveringFaceHorizontal = new List<WireframeCoveringFace>();
            List<WireframeCoveringFace> normalCoveringFaceVertical = new List<WireframeCoveringFace>();
            List<WireframeCoveringFace> bcoveringFacesToSplit = new List<WireframeCoveringFace>();

            List<WireframeEdge> colinearEdges = Utility.GetColinearEdges(axisEdge);

            foreach (WireframeCoveringFace covFace in CoveringFaces)
            {
                HashSet<WireframeEdge> aCovEdges = covFace.Edges;
                // The break after the first matching edge means each covering face is classified
                // at most once, even if it holds several collinear edges.
                foreach (WireframeEdge edge in colinearEdges)
                {
                    if (aCovEdges.Contains(edge))
                    {
                        bool isInCoveringFaceBeams = false;
                        bool isInCoveringFaceInfills = false;
                        foreach(WireframeFace face in covFace.Faces)
                        {
                            // The covering face's stored Plane is the reference, compared with
                            // SmallTolerance; a face moved off that plane counts toward the infill
                            // side.
                            if(Utility.PlaneApproximateEquals(covFace.Plane, face.Plane, ref ApproximateComparer.SmallTolerance))
                            {
                                isInCoveringFaceBeams = true;
                            }
                            else
                            {
                                isInCoveringFaceInfills = true;
                            }
                        }
                        if(isInCoveringFaceBeams && isInCoveringFaceInfills)
                        {
                            bcoveringFacesToSplit.Add(covFace);
                        }
                        else if(isInCoveringFaceBeams)
                        {
                            normalCoveringFaceHorizontal.Add(covFace);
                        }
                        else if(isInCoveringFaceInfills)
                        {
                            normalCoveringFaceVertical.Add(covFace);
                            // Only covering faces whose faces all left the stored plane have their
                            // lock trees transformed here, then they are recomputed.
                            covFace.VerticalLockDimTree.HomogenTransform(combinedMatrix);
                            covFace.HorizontalLockDimTree.HomogenTransform(combinedMatrix);
                            covFace.Update();
                        }
                        break;
                    }
                }
            }

            // A mixed covering face is split into new covering faces, one per coplanar
            // neighbourhood on each side. Each new one is constructed from the old covering face's
            // two lock trees. Only the infill side gets the rotation applied to its trees and
            // joins the vertical list, and the old covering face is removed at the end.
            foreach(WireframeCoveringFace covFaceToSplit in bcoveringFacesToSplit)
            {
                HashSet<WireframeFace> infillFacesToSplit = new HashSet<WireframeFace>();
                HashSet<WireframeFace> beamFacesToSplit = new HashSet<WireframeFace>();
                foreach (WireframeFace face in covFaceToSplit.Faces)
                {
                    if(Utility.PlaneApproximateEquals(covFaceToSplit.Plane, face.Plane, ref ApproximateComparer.SmallTolerance))
                    {
                        beamFacesToSplit.Add(face);
                    }
                    else
                    {
                        infillFacesToSplit.Add(face);
                    }
                }

                while (beamFacesToSplit.Count > 0)
                {
                    // Every face of the neighbourhood is reassigned, including any that are not in
                    // beamFacesToSplit; only the ones in the set are removed from it.
                    HashSet<WireframeFace> completeCoveringFace = beamFacesToSplit.First().GetSamePlaneNeighbourhood();
                    WireframeCoveringFace correspondingCoveringFace = new WireframeCoveringFace(this, covFaceToSplit.VerticalLockDimTree, covFaceToSplit.HorizontalLockDimTree);
                    CoveringFaces.Add(correspondingCoveringFace);
                    foreach (WireframeFace face in completeCoveringFace)
                    {
                        face.CoveringFace = correspondingCoveringFace;
                        beamFacesToSplit.Remove(face);
                    }
                    correspondingCoveringFace.Update();
                }

                while(infillFacesToSplit.Count > 0)
                {
                    // The seed face's infill grid is invalidated only when it is not empty.
                    if(!infillFacesToSplit.First().InfillGrid.IsEmpty)
                    {
                        infillFacesToSplit.First().InfillGrid.InvalidateModelObject();
                    }
                    HashSet<WireframeFace> completeCoveringFace = infillFacesToSplit.First().GetSamePlaneNeighbourhood();
                    WireframeCoveringFace correspondingCoveringFace = new WireframeCoveringFace(this, covFaceToSplit.VerticalLockDimTree, covFaceToSplit.HorizontalLockDimTree);
                    CoveringFaces.Add(correspondingCoveringFace);
                    correspondingCoveringFace.VerticalLockDimTree.HomogenTransform(combinedMatrix);
                    correspondingCoveringFace.HorizontalLockDimTree.HomogenTransform(combinedMatrix);
                    normalCoveringFaceVertical.Add(correspondingCoveringFace);
                    foreach (WireframeFace face in completeCoveringFace)
                    {
                        // Unlike the beam loop, only faces that belong to the split set are
                        // reassigned here.
                        if (infillFacesToSplit.Contains(face))
                        {
                            face.CoveringFace = correspondingCoveringFace;
                            infillFacesToSplit.Remove(face);
                        }
                    }
                    correspondingCoveringFace.Update();
                }

                CoveringFaces.Remove(covFaceToSplit);
            }

            // Consumes the horizontal list one covering face at a time. If a covering face's
            // coplanar neighbourhood holds more faces than it owns, it absorbs each other
            // horizontal or vertical covering face whose first face lies in that neighbourhood.
            // The absorbed faces move over, the absorbed covering faces leave both the lists and
            // the model, and their lock trees are added as contained trees after Update.
            while(normalCoveringFaceHorizontal.Count > 0)
            {
                WireframeCoveringFace tempCoveringFace = normalCoveringFaceHorizontal.First();
                normalCoveringFaceHorizontal.Remove(tempCoveringFace);
                List<WireframeCoveringFace> tempCoveringFaceToRemove = new List<WireframeCoveringFace>();
                List<WireframeCoveringFace> tempCoveringFaceToRemoveVertical = new List<WireframeCoveringFace>();
                HashSet<WireframeFace> completeCoveringFace = tempCoveringFace.Faces.First().GetSamePlaneNeighbourhood();
                if (completeCoveringFace.Count > tempCoveringFace.Faces.Count)
                {
                    foreach (WireframeCoveringFace otherCoveringFace in normalCoveringFaceHorizontal)
                    {
                        if (completeCoveringFace.Contains(otherCoveringFace.Faces.First()))
                        {
                            tempCoveringFaceToRemove.Add(otherCoveringFace);
                        }
                    }
                    foreach (WireframeCoveringFace otherCoveringFace in normalCoveringFaceVertical)
                    {
                        if (completeCoveringFace.Contains(otherCoveringFace.Faces.First()))
                        {
                            tempCoveringFaceToRemoveVertical.Add(otherCoveringFace);
                        }
                    }
                }
                foreach (WireframeCoveringFace otherCoveringFace in tempCoveringFaceToRemove)
                {
                    // The loop ends because assigning CoveringFace takes the face out of
                    // otherCoveringFace.Faces, so the count drops by one each pass.
                    while (otherCoveringFace.Faces.Count > 0)
                    {
                        otherCoveringFace.Faces.First().CoveringFace = tempCoveringFace;
                    }
                    normalCoveringFaceHorizontal.Remove(otherCoveringFace);
                    CoveringFaces.Remove(otherCoveringFace);
                }
                foreach (WireframeCoveringFace otherCoveringFace in tempCoveringFaceToRemoveVertical)
                {
                    while (otherCoveringFace.Faces.Count > 0)
                    {
                        otherCoveringFace.Faces.First().CoveringFace = tempCoveringFace;
                    }
                    normalCoveringFaceVertical.Remove(otherCoveringFace);
                    CoveringFaces.Remove(otherCoveringFace);
                }
                // The absorbing covering face is updated before the absorbed trees are added to
                // it.
                tempCoveringFace.Update();
                foreach (WireframeCoveringFace otherCoveringFace in tempCoveringFaceToRemove)
                {
                    tempCoveringFace.VerticalLockDimTree.addContainedTree(otherCoveringFace.VerticalLockDimTree);
                    tempCoveringFace.HorizontalLockDimTree.addContainedTree(otherCoveringFace.HorizontalLockDimTree);
                }
                foreach (WireframeCoveringFace otherCoveringFace in tempCoveringFaceToRemoveVertical)
                {
                    tempCoveringFace.VerticalLockDimTree.addContainedTree(otherCoveringFace.VerticalLockDimTree);
                    tempCoveringFace.HorizontalLockDimTree.addContainedTree(otherCoveringFace.HorizontalLockDimTree);
                }
            }
        }

        /// <summary>
        /// Same as the full overload with a zero translation.
        /// </summary>
        public void AddSupport(WireframeVertex vertex, Vect3 rotation, TelterelStaticSupportType type, bool replace = false)
        {
            AddSupport(vertex, rotation, Vect3.Zero, type, replace);
        }

        /// <summary>
        /// A null vertex is ignored. An existing support is kept unless replace is true. Otherwise
        /// the list is cleared first, so the vertex ends up with exactly one support property. The
        /// vertex graphic is invalidated and StaticCalcRequired is set, but only when a support was
        /// actually written.
        /// </summary>
        public void AddSupport(WireframeVertex vertex, Vect3 rotation, Vect3 translate, TelterelStaticSupportType type, bool replace = false)
        {
            if (vertex == null)
            {
                return;
            }

            if (vertex.SupportProperties.Count > 0 && !replace)
            {
                return;
            }

            vertex.SupportProperties.Clear();
            vertex.SupportProperties.Add(new TelterelStaticSupportProperties(vertex, rotation, translate, type, true));

            vertex.InvalidateGraphElement();

            StaticCalcRequired = true;
        }

        /// <summary>
        /// Checks only elements whose IsModelObjectValid is false, in the order faces, edges,
        /// vertices, and returns false at the first failure. Each invalid face is checked on its
        /// own and then against the other faces of its covering face that were not checked yet.
        /// face.CoveringFace is dereferenced, so each invalid face needs a covering face here.
        /// Edges are checked on their own and against the invalid faces.
        /// </summary>
        public bool CheckConsistency()
        {
            IEnumerable<WireframeFace> facesToCheck = Faces.Where(f => (!f.IsModelObjectValid));
            HashSet<WireframeFace> facesAlreadyChecked = new HashSet<WireframeFace>();
            foreach (WireframeFace face in facesToCheck)
            {
                if (!face.CheckConsistency())
                {
                    return false;
                }
                // The face is added before the covering-face query is built, so it excludes
                // itself. That Where is deferred, so it reads facesAlreadyChecked as it stands
                // when the check enumerates it.
                facesAlreadyChecked.Add(face);

                // do not check the coherence for faces of the coveringFace in the case if the covering face is identified as invalid
                IEnumerable<WireframeFace> facesInCoveringFace = face.CoveringFace.Faces.Where(f => (!facesAlreadyChecked.Contains(f)));

                // in this case, check consistency of inner trees of sub faces
                if (!face.CheckConsistency(facesInCoveringFace))
                {
                    return false;
                }
            }

            IEnumerable<WireframeEdge> edgesToCheck = Edges.Where(e => (!e.IsModelObjectValid));
            foreach (WireframeEdge edge in edgesToCheck)
            {
                if (!(edge.CheckConsistency()))
                {
                    return false;
                }

                // facesToCheck is a deferred query, so it is re-evaluated over the current Faces
                // each time it is passed in.
                if (!edge.CheckConsistency(facesToCheck))
                {
                    return false;
                }
            }

            var vertsToCheck = Verts.Where(v => !v.IsModelObjectValid);
            foreach (WireframeVertex vert in vertsToCheck)
            {
                if (!(vert.CheckConsistency()))
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Works on a copy of Verts. Each non-joint vertex with exactly two edges that are
        /// collinear by angle has those edges merged through it. The operation group is switched
        /// only when the vertex's group changes. For vertices in groups G1, G1, G2 the sequence is
        /// Push G1, merge, merge, Pop, Push G2, merge, and then the final Pop.
        /// </summary>
        public void RemoveColinearVertices()
        {
            WireframeGroup aOperationGroup = null;

            foreach (WireframeVertex vert in Verts.ToList())
            {
                if (!vert.IsJointNode && vert.Edges.Count() == 2
                    && vert.Edges.ElementAt(0).IsCollinearDependingOnAngle(vert.Edges.ElementAt(1)))
                {
                    // Pops the previous group before pushing the new one, so at most one group
                    // pushed here is open at a time.
                    if (aOperationGroup != vert.Group)
                    {
                        if (aOperationGroup != null)
                        {
                            PopOperationGroup();
                        }
                        aOperationGroup = vert.Group;
                        PushOperationGroup(aOperationGroup);
                    }
                    // removed edge in collinear edges must be defined in history
                    MergeColinearEdgesImpl(vert.Edges.ElementAt(0), vert.Edges.ElementAt(1), vert);
                }
            }
            if (aOperationGroup != null)
            {
                PopOperationGroup();
            }
        }

        #region split

        /// <summary>
        /// Returns false as soon as the model has more than 15 faces. Otherwise it returns true if
        /// any face lists the same vertex more than once. For a face with Verts [a, b, c, b],
        /// GroupBy gives b a count of 2, so the result is true.
        /// </summary>
        public bool DalrilioMode
        {
            get
            {
                bool result = false;

                if (mFaces.Count > 15)
                {
                    return result;
                }

                foreach (WireframeFace f in mFaces)
                {
                    if (f.Verts.GroupBy(v => v).Any(v => v.Count() > 1))
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Runs FindIntersections for each edge created in the current operation that is still in
        /// mEdges. An earlier call may already have removed an edge by splitting it. The loop runs
        /// over a copy of NewEdgesInCurrentOperation.
        /// </summary>
        public void DetectEdgeIntersections()
        {
            foreach (WireframeEdge edge in new List<WireframeEdge>(NewEdgesInCurrentOperation))
            {
                if (mEdges.Contains(edge))
                {
                    FindIntersections(edge);
                }
            }
        }

        /// <summary>
        /// Tests pEdge against a snapshot of mEdges, skipping itself, non-mergeable edges, edges
        /// sharing a vertex, and edges with the same end coordinates in either direction. On a
        /// single intersection point it adds a vertex there and splits the edges the point lies
        /// inside. When pEdge is split, the halves are searched again recursively and the method
        /// returns.
        /// </summary>
        protected void FindIntersections(WireframeEdge pEdge)
        {
            foreach (WireframeEdge ee in new List<WireframeEdge>(mEdges))
            {
                if (pEdge != ee && ee.IsMergeableWith(pEdge))
                {
                    if (!pEdge.HasCommonVertex(ee) && !pEdge.EqualsUndirectedByCoords(ee))
                    {
                        Intersection intersection = IntersectionUtil.Intersect(pEdge.Segment, ee.Segment);
                        if (intersection.IntersectionType == IntersectionType.Point)
                        {
                            //if the intersection point is a vertice, try to merge vertices
                            if ((intersection.Info & IntersectionInfo.EndPointOnEndPoint) != 0)
                            {
                                // When endpoints coincide, each of the four endpoint pairings is
                                // tried, since which pair meets is not known here.
                                TryMergeVertices(pEdge.StartVertex, ee.StartVertex);
                                TryMergeVertices(pEdge.StartVertex, ee.EndVertex);
                                TryMergeVertices(pEdge.EndVertex, ee.StartVertex);
                                TryMergeVertices(pEdge.EndVertex, ee.EndVertex);
                            }

                            Vect3 aInters = intersection.GetVect3();

                            // The new vertex is created from the intersection coordinates, and the
                            // replacement edges below are added by coordinates, so they attach to
                            // vertices at those positions.
                            WireframeVertex aInterVertex = AddVertex(aInters);

                            WireframeGroup anOldGroup;

                            // In this case only ee is cut at the intersection point. Both halves
                            // keep ee's group, and the scan continues with the next edge because
                            // pEdge is unchanged.
                            if ((intersection.Info & IntersectionInfo.EndPointOnInnerPoint) != 0)
                            {
                                anOldGroup = ee.Group;

                                // remove edge and add new edges
                                RemoveEdge(ee);

                                // mark faces for re-calculation of plane
                                AddEdge(ee.StartVertex.Coords, aInterVertex.Coords).Group = anOldGroup;

                                // mark faces for re-calculation of plane
                                AddEdge(aInterVertex.Coords, ee.EndVertex.Coords).Group = anOldGroup;
                            }
                            else if ((intersection.Info & IntersectionInfo.InnerPointOnEndPoint) != 0)
                            {
                                // Here pEdge itself is cut and both halves keep its group.
                                anOldGroup = pEdge.Group;

                                // remove edge and add new edges
                                RemoveEdge(pEdge);

                                WireframeEdge aEdge1 = AddEdge(pEdge.StartVertex.Coords, aInterVertex.Coords);
                                aEdge1.Group = anOldGroup;
                                // Each half is searched again for further crossings. The method
                                // then returns, because pEdge is no longer in the model and the
                                // rest of the snapshot would be tested against a removed edge.
                                FindIntersections(aEdge1);

                                // mark faces for re-calculation of plane
                                WireframeEdge aEdge2 = AddEdge(aInterVertex.Coords, pEdge.EndVertex.Coords);
                                aEdge2.Group = anOldGroup;
                                FindIntersections(aEdge2);

                                return;
                            }
                            else if (intersection.Info == 0)
                            {
                                // segments intersect => add detected intersection point to both edges
                                // line one
                                anOldGroup = ee.Group;

                                // remove edge and add new edges
                                RemoveEdge(ee);

                                // mark faces for re-calculation of plane
                                AddEdge(ee.StartVertex.Coords, aInterVertex.Coords).Group = anOldGroup;

                                // mark faces for re-calculation of plane
                                AddEdge(aInterVertex.Coords, ee.EndVertex.Coords).Group = anOldGroup;

                                // line two
                                anOldGroup = pEdge.Group;

                                // remove edge and add new edges
                                RemoveEdge(pEdge);

                                // In the proper-crossing case ee has already been split above, and
                                // pEdge is split here. For pEdge (0,0,0)–(2,0,0) and ee
                                // (1,-1,0)–(1,1,0), the crossing is at (1,0,0), so both edges are
                                // replaced by four edges meeting at a new vertex there.
                                WireframeEdge aEdge1 = AddEdge(pEdge.StartVertex.Coords, aInterVertex.Coords);
                                aEdge1.Group = anOldGroup;
                                FindIntersections(aEdge1);

                                // mark faces for re-calculation of plane
                                WireframeEdge aEdge2 = AddEdge(aInterVertex.Coords, pEdge.EndVertex.Coords);
                                aEdge2.Group = anOldGroup;
                                FindIntersections(aEdge2);

                                return;
                            }
                        }
                    }
                }
            }
        }
        #endregion split

        #region merge

        /// <summary>
        /// The removed-edge set is copied before any merge, so edges removed during this call are
        /// not revisited. The first phase repeats MergeEdge over the current operation's new edges
        /// until a full pass merges nothing. The second phase retries, once each, the edges at both
        /// endpoints of each previously removed edge.
        /// </summary>
        public void MergeEdgesInCommonLine()
        {
            HashSet<WireframeEdge> aAffectedEdges4Mergin = new HashSet<WireframeEdge>(RemovedEdgesInCurrentOperation);

            bool merged = true;
            while (merged)
            {
                merged = false;
                // Each pass works on a fresh copy because merges add and remove edges. The loop
                // stops when one whole pass changes nothing.
                foreach (WireframeEdge edge in new HashSet<WireframeEdge>(NewEdgesInCurrentOperation))
                {
                    if (mEdges.Contains(edge))
                    {
                        if (MergeEdge(edge))
                        {
                            merged = true;
                        }
                    }
                }
            }

            foreach (WireframeEdge edge in aAffectedEdges4Mergin)
            {
                List<WireframeEdge> edgesForMerge = new List<WireframeEdge>();
                edgesForMerge.AddRange(edge.StartVertex.Edges);
                edgesForMerge.AddRange(edge.EndVertex.Edges);

                foreach (WireframeEdge edgee in edgesForMerge)
                {
                    if (mEdges.Contains(edgee))
                    {
                        MergeEdge(edgee);
                    }
                }
            }
        }

        /// <summary>
        /// Merges edgeA with the first edge B that lies on its line and touches or overlaps it.
        /// Along A's direction, B stands to A in one of the 13 relations of two intervals, from
        /// "B before A" (0) over "B meets A" (1), "B overlaps A" (2), "B contains A, same end" (3),
        /// "B contains A" (4), "B starts A" (5), "equal" (6), "A starts B" (7), "B inside A" (8),
        /// "B ends A" (9), "A overlaps B" (10) and "A meets B" (11) to "B after A" (12); the
        /// handler of that number does the merge. Returns true when the model changed.
        /// </summary>
        private bool MergeEdge(WireframeEdge edgeA)
        {
            // The array index is the relation number from IntervalRelation, so the order of the
            // entries must match the numbering 0 to 12.
            Func<WireframeEdge, WireframeEdge, bool, bool>[] handlers =
            {
                MergeEdgeHandler_00, MergeEdgeHandler_01, MergeEdgeHandler_02, MergeEdgeHandler_03,
                MergeEdgeHandler_04, MergeEdgeHandler_05, MergeEdgeHandler_06, MergeEdgeHandler_07,
                MergeEdgeHandler_08, MergeEdgeHandler_09, MergeEdgeHandler_10, MergeEdgeHandler_11,
                MergeEdgeHandler_12
            };
            // A is laid on a line starting at its start vertex with a unit direction, so A covers
            // [0, length] and B's endpoints become distances along that line.
            Vect3 origin = edgeA.StartVertex.Coords;
            Vect3 direction = edgeA.EndVertex.Coords - origin;
            double length = direction.Length;
            // A zero-length edge has no direction to project onto, so nothing is merged.
            if (Apx.IsZero(length))
                return false;
            direction = direction.Normalized;

            foreach (WireframeEdge edgeB in new List<WireframeEdge>(mEdges))
            {
                if (edgeB == edgeA || !edgeA.IsCollinear(edgeB, ref Apx))
                    continue;
                // Example: A from (0,0,0) to (4,0,0) has length 4. B from (6,0,0) to (3,0,0) gives
                // bStart 6 and bEnd 3, which are swapped to [3, 6] with isSwitchedB true.
                // IntervalRelation then returns 10, "A overlaps B".
                double bStart = Vect3.Dot(edgeB.StartVertex.Coords - origin, direction);
                double bEnd = Vect3.Dot(edgeB.EndVertex.Coords - origin, direction);
                bool isSwitchedB = bStart > bEnd;
                if (isSwitchedB)
                {
                    double t = bStart;
                    bStart = bEnd;
                    bEnd = t;
                }
                int relation = IntervalRelation(bStart, bEnd, 0.0, length);
                if (relation == 0 || relation == 12)
                    continue;
                // The first handler that returns true ends the scan. A false result moves on to
                // the next collinear edge.
                if (handlers[relation](edgeA, edgeB, isSwitchedB))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The relation (0 to 12, see MergeEdge) of the interval [bStart, bEnd] to [aStart, aEnd],
        /// both ascending; ends closer than Apx count as equal.
        /// </summary>
        private static int IntervalRelation(double bStart, double bEnd, double aStart, double aEnd)
        {
            // The tolerant touching tests run before the strict comparisons, so ends within Apx
            // count as meeting (1 or 11) rather than as disjoint (0 or 12). With A as [0, 4]: B
            // [-2, 0] gives 1, B [-3, -1] gives 0, and B [-2, 2] falls through to 2.
            if (Apx.Equals(bEnd, aStart)) return 1;
            if (bEnd < aStart) return 0;
            if (Apx.Equals(bStart, aEnd)) return 11;
            if (bStart > aEnd) return 12;
            bool sameStart = Apx.Equals(bStart, aStart), sameEnd = Apx.Equals(bEnd, aEnd);
            if (sameStart && sameEnd) return 6;
            if (sameStart) return bEnd < aEnd ? 5 : 7;
            if (sameEnd) return bStart < aStart ? 3 : 9;
            // When neither end matches, the order of bStart against aStart and bEnd against aEnd
            // decides the case. For A [0, 4], B [-1, 5] gives 4 and B [1, 3] gives 8.
            if (bStart < aStart) return bEnd < aEnd ? 2 : 4;
            return bEnd < aEnd ? 8 : 10;
        }

        #region handler returns false if the edgeA must be deleted (ex: edge with same vertices)
        /// <summary>
        /// MergeEdge skips relation 0 before dispatch, so this entry only fills its slot in the
        /// array.
        /// </summary>
        private bool MergeEdgeHandler_00(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            return false;
        }

        /// <summary>
        /// B ends where A starts. isSwitchedB maps B's vertices back to A's direction, so
        /// startVertexofEdgeB is B's far end. If that meeting point is one shared vertex of degree
        /// 2 that belongs to a model, the vertex is removed and one edge from B's far end to A's
        /// end is added. For A (0,0,0)–(4,0,0) and B (-2,0,0)–(0,0,0), the result is one edge from
        /// (-2,0,0) to (4,0,0).
        /// </summary>
        private bool MergeEdgeHandler_01(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            WireframeVertex startVertexofEdgeB = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            WireframeVertex endVertexofEdgeB = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;
            if (endVertexofEdgeB == edgeA.StartVertex)
            {
                //this is the canonical case, the two edges are merged in one with a vertex removed
                if (endVertexofEdgeB.Degree == 2 && endVertexofEdgeB.Model != null)
                {
                    RemoveVertex(endVertexofEdgeB);
                    AddEdge(startVertexofEdgeB, edgeA.EndVertex);

                    return true;
                }
                // A shared vertex with a third edge, or with no model, is kept, and nothing
                // changes.
                return false;
            }
            else
            {
                //particular case for closed edge
                if (endVertexofEdgeB.Degree == 1 && edgeA.StartVertex.Degree == 1)
                {
                    // Two separate dangling vertices at the same spot are both removed and bridged
                    // by one edge from B's far end to A's end.
                    RemoveVertex(endVertexofEdgeB);
                    RemoveVertex(edgeA.StartVertex);
                    AddEdge(startVertexofEdgeB, edgeA.EndVertex);
                }
                else
                {
                    //change links to endVertexofEdgeB
                    foreach (WireframeEdge edgeToTransform in new List<WireframeEdge>(endVertexofEdgeB.Edges))
                    {
                        // Otherwise the two coincident vertices are welded. Each edge at B's end
                        // vertex is rewired to A's start vertex, and then B's end vertex is
                        // removed.
                        ReplaceEdge(edgeToTransform, edgeA.StartVertex, edgeToTransform.OppositeVertex(endVertexofEdgeB));
                    }
                    RemoveVertex(endVertexofEdgeB);
                }
                return true;
            }

        }

        /// <summary>
        /// Along A's line the points run startB, startA, endB, endA, so B sticks out before A and
        /// ends inside it. A vertex of degree greater than 1 has edges besides A or B and is kept,
        /// while a vertex of degree 1 is removed. For A [0, 4] and B [-2, 2] with both inner
        /// vertices kept, the result is edges -2→0, 0→2 and 2→4.
        /// </summary>
        private bool MergeEdgeHandler_02(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            WireframeVertex startVertexofEdgeB = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            WireframeVertex endVertexofEdgeB = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;
            //change links to edgeA.StartVertex
            if (edgeA.StartVertex.Degree > 1)
            {
                // Both inner vertices have other edges, so A and B are replaced by three
                // consecutive edges through both of them.
                if (endVertexofEdgeB.Degree > 1)
                {
                    RemoveEdge(edgeA);
                    RemoveEdge(edgeB);
                    AddEdge(startVertexofEdgeB, edgeA.StartVertex);
                    AddEdge(edgeA.StartVertex, endVertexofEdgeB);
                    AddEdge(endVertexofEdgeB, edgeA.EndVertex);
                }
                else
                {
                    // Only A's start is connected, so B's inner end vertex is removed and an edge
                    // from B's start to A's start is added in front of A.
                    RemoveVertex(endVertexofEdgeB);
                    AddEdge(startVertexofEdgeB, edgeA.StartVertex);
                }
            }
            else
            {
                if (endVertexofEdgeB.Degree > 1)
                {
                    // Only B's end is connected, so A's start vertex is removed and an edge from
                    // B's end to A's end is added after B.
                    RemoveVertex(edgeA.StartVertex);
                    AddEdge(endVertexofEdgeB, edgeA.EndVertex);
                }
                else
                {
                    // Neither inner vertex is connected, so both are removed and one edge from B's
                    // start to A's end is added.
                    RemoveVertex(edgeA.StartVertex);
                    RemoveVertex(endVertexofEdgeB);
                    AddEdge(startVertexofEdgeB, edgeA.EndVertex);
                }
            }

            return true;
        }
        #endregion
        #endregion merge
    }
}
