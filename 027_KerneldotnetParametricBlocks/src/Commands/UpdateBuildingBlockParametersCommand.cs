/*
 * Applies one parameter change to a building block as a batch command, then regenerates the
 * wireframe of the block's whole chain. The value is set on the block and pushed breadth-first
 * across connection faces, so each block that is reached synchronizes from the block it was
 * reached through. One more pass starts from the last block that synchronization reported, and
 * every block in the chain is then invalidated. When rebuilding transoms and mullions is
 * requested, covering faces and non-automatic end edges are snapshotted before the update.
 * Afterwards, each covering face whose contour grid keeps the same line counts has its old
 * vertices, edges and faces mapped onto the new geometry by piecewise-linear interpolation.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Resources;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks.Commands
{
    public class UpdateBuildingBlockParametersCommand : DynamicBatchCommand
    {
        public BuildingBlock Block { get { return mBlock; } }

        private readonly WireframeModel mModel;
        private readonly BuildingBlocks mBlocksStructure;
        private readonly BuildingBlock mBlock;
        private readonly ObjectParameter mParamName;
        private readonly Object mParamValue;
        /// <summary>
        /// UpdateBlock sets this to the last non-null result of SynchronizeChanges in a propagation
        /// pass, and each pass resets it to null at its start. CheckModification starts one further
        /// pass from it.
        /// </summary>
        BuildingBlock mExtrValueBlock;
        private readonly IWireframeResourceValidator mResourceValidator;
        /// <summary>
        /// When true, FirstExecuteCore takes the snapshot-and-remap path. When false, the chain is
        /// only regenerated and validated.
        /// </summary>
        private readonly bool mRebuildTransomAndMullion;

        public UpdateBuildingBlockParametersCommand(WireframeModel pModel, BuildingBlocks pBuildingBlocks, BuildingBlock pBuildingBlock, ObjectParameter pParamName, Object pParamValue, IWireframeResourceValidator pResourceValidator, bool rebuildTransomAndMullions)
        {
            this.mModel = pModel;
            this.mBlocksStructure = pBuildingBlocks;
            this.mBlock = pBuildingBlock;
            this.mParamName = pParamName;
            this.mParamValue = pParamValue;
            this.mResourceValidator = pResourceValidator;
            this.mRebuildTransomAndMullion = rebuildTransomAndMullions;
        }

        /// <summary>
        /// Linear scan with an absolute tolerance of 1.0. For the list {10.0}, 10.6 matches and
        /// 11.2 does not, and an empty list gives false.
        /// </summary>
        bool ApproxContains(IEnumerable<double> list, double value)
        {
            foreach (var l in list)
            {
                if (Math.Abs(l - value) < 1.0)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Projects each vertex into plane coordinates with the given matrix and keeps x and y,
        /// dropping z. The output follows the input order.
        /// </summary>
        List<Vect2> Get2DCoordinates(IEnumerable<WireframeVertex> vertices, Matrix4x4 transform2D)
        {
            List<Vect2> res = new List<Vect2>();

            foreach (var v in vertices)
            {
                Vect3 v2D = Vect3.Transform(v.Coords, transform2D);
                res.Add(v2D.XY);
            }

            return res;
        }

        /// <summary>
        /// Builds the sorted grid lines of a contour from its distinct x values and distinct y
        /// values. A value within 1.0 of one already kept is merged into it and the first one seen
        /// wins. For x values 0, 0.4, 100 and 99.5 the result is {0, 100}, so the kept value
        /// depends on input order.
        /// </summary>
        void GetDimensions(IEnumerable<Vect2> vertices, out SortedSet<double> dimensionsX, out SortedSet<double> dimensionsY)
        {
            var vertexList = vertices.ToList();
            dimensionsX = new SortedSet<double>();
            dimensionsY = new SortedSet<double>();

            foreach (var p in vertexList)
            {
                if (!ApproxContains(dimensionsX, p.x))
                    dimensionsX.Add(p.x);

                if (!ApproxContains(dimensionsY, p.y))
                    dimensionsY.Add(p.y);
            }
        }

        /// <summary>
        /// Maps a coordinate from the old grid to the new one by walking both sorted sets in step
        /// and interpolating linearly inside the old interval that contains it. The caller has
        /// already checked that both sets have the same count. With old {0, 100, 300}, new {0, 150,
        /// 450} and coordinate 200, the second interval gives (200-100)/(300-100)*(450-150)+150 =
        /// 300. A value below the first line is extrapolated along the first interval, so -50 gives
        /// -75.
        /// </summary>
        double GetInterpolatedCoordinate(double coordinate, SortedSet<double> prevDimensions, SortedSet<double> newDimensions)
        {
            ApproximateComparer approx = new ApproximateComparer(1.0);
            var prevEnum = prevDimensions.GetEnumerator();
            var newEnum = newDimensions.GetEnumerator();

            prevEnum.MoveNext();
            newEnum.MoveNext();

            double prevValue = prevEnum.Current;
            double newValue = newEnum.Current;

            // When the comparer built with 1.0 reports a match on the first line, the new first
            // line is returned without interpolating.
            if(approx.Compare(coordinate,prevValue) == 0)
                return newValue;

            // Both enumerators advance together, so the i-th old line always pairs with the i-th
            // new line.
            while (prevEnum.MoveNext() && newEnum.MoveNext())
            {
                var prevEnd = prevEnum.Current;
                var newEnd = newEnum.Current;

                // A direct match on a line returns the exact new line value instead of an
                // interpolated one.
                if (approx.Compare(coordinate, prevEnd) == 0)
                    return newEnd;

                if (coordinate < prevEnd)
                {
                    return ((coordinate - prevValue) / (prevEnd - prevValue)) * (newEnd - newValue) + newValue;
                }

                prevValue = prevEnd;
                newValue = newEnd;
            }

            // Reached when the coordinate lies past the last old line without matching it, or when
            // the sets hold a single unmatched line.
            throw new Exception("Unable to match coordinates in new dimensions.");
        }

        protected override bool FirstExecuteCore()
        {
            if(mRebuildTransomAndMullion)
            {
                // Snapshots each covering face of the chain that has a non-negative BlockFaceID,
                // keeping the first when several faces report the same ID. The vertex, edge and
                // face lists are copied into new lists so that they still describe the pre-update
                // geometry.
                Dictionary<int, CoveringFaceMemento> previousCoveringFacesMementos = mBlock.Chain.WireframeGroup.Faces
                    .Select(f => f.CoveringFace)
                    .Where(cv => cv.BlockFaceID >= 0)
                    .GroupBy(cv => cv.BlockFaceID)
                    .Select(cv => cv.First())
                    .ToDictionary(cv => cv.BlockFaceID, cv => new CoveringFaceMemento{ 
                        Vertices = new List<WireframeVertex>(cv.Vertices),
                        Edges = new List<WireframeEdge>(cv.Edges),
                        Faces = new List<WireframeFace>(cv.Faces),
                        ContourAnglesVertices = cv.ContourAngleVertices,
                        Min = cv.Min2D,
                        Max = cv.Max2D,
                        Transform3Dto2D = cv.Transform3Dto2D
                    });

                //store end edges THAT AREN'T in automatic mode. We can consider the automatic end edges have all equal lengths and thus will not influence the interpolation of vertices.
                //This avoid storing of automatic end edges, that anyway are counterproductive for the reconstruction steps.
                Dictionary<WireframeVertex, WireframeEndEdges> previousVertexEndEdgesMemento = mBlock.Chain.WireframeGroup.Verts
                    .Where(v => !v.EndEdges.AutomaticMode)
                    .ToDictionary(v => v, v => v.EndEdges.Clone(null));

                // The update runs after both snapshots are taken and before the new covering faces
                // are read, because the snapshots must describe the geometry before the change.
                ProcessAction(() => DoUpdate());
                mBlocksStructure.CreateModelFromChain(mBlock.Chain);
                mModel.UpdateAllCoveringFaces();

                // Only covering faces whose BlockFaceID was snapshotted are remapped. Faces with
                // new IDs keep their regenerated geometry.
                Dictionary<int, WireframeCoveringFace> newCoveringFaces = mBlock.Chain.WireframeGroup.Faces
                    .Select(f => f.CoveringFace)
                    .GroupBy(cv => cv.BlockFaceID)
                    .Select(cv => cv.First())
                    .Where(cv => previousCoveringFacesMementos.ContainsKey(cv.BlockFaceID))
                    .ToDictionary(cv => cv.BlockFaceID, cv => cv);

                // The vertex, edge and face edits up to EndOperation form one operation on the
                // chain's group.
                mModel.BeginOperation(mBlock.Chain.WireframeGroup);

                Dictionary<WireframeCoveringFace, HashSet<WireframeVertex>> newContourVertices = new Dictionary<WireframeCoveringFace, HashSet<WireframeVertex>>();

                //we have to store contour angles vertices so that we can remap those that are over constraints
                foreach (var ncf in newCoveringFaces)
                {
                    newContourVertices.Add(ncf.Value, ncf.Value.ContourAngleVertices);
                }

                HashSet<WireframeCoveringFace> regularFormCoveringFaces = new HashSet<WireframeCoveringFace>();

                // Keyed by old vertex and new covering face, so a vertex shared by two covering
                // faces is mapped separately for each face. A pair that is already mapped is
                // skipped below.
                Dictionary<Tuple<WireframeVertex, WireframeCoveringFace>, WireframeVertex> vertexMapping = new Dictionary<Tuple<WireframeVertex, WireframeCoveringFace>, WireframeVertex>();

                //this collection stores which are the vertices were an edge needs re-assignment
                Dictionary<WireframeEdge, List<WireframeEndEdge>> edgeReassigment = new Dictionary<WireframeEdge, List<WireframeEndEdge>>();

                foreach (var newCoveringFaceEntry in newCoveringFaces)
                {
                    CoveringFaceMemento prevCoveringFace = previousCoveringFacesMementos[newCoveringFaceEntry.Key];
                    var newCoveringFace = newCoveringFaceEntry.Value;
                    SortedSet<double> prevDimensionsX, prevDimensionsY;
                    GetDimensions(Get2DCoordinates(prevCoveringFace.ContourAnglesVertices, prevCoveringFace.Transform3Dto2D), out prevDimensionsX, out prevDimensionsY);

                    SortedSet<double> newDimensionsX, newDimensionsY;
                    GetDimensions(Get2DCoordinates(newContourVertices[newCoveringFace], newCoveringFace.Transform3Dto2D), out newDimensionsX, out newDimensionsY);

                    // Equal line counts mean the old and new contours differ only in where the
                    // lines sit, which the interpolation can follow. Otherwise the face is marked
                    // and keeps its regenerated geometry.
                    if (prevDimensionsX.Count != newDimensionsX.Count || prevDimensionsY.Count != newDimensionsY.Count)
                    {
                        regularFormCoveringFaces.Add(newCoveringFace);
                    }
                    else
                    {
                        foreach (WireframeVertex previousVertex in prevCoveringFace.Vertices)
                        {
                            if (vertexMapping.ContainsKey(Tuple.Create(previousVertex, newCoveringFace)))
                                continue;

                            // The old vertex goes to old 2D coordinates, through the grid
                            // interpolation on each axis, and back to 3D with the new face's
                            // 2D-to-3D transform.
                            Vect3 previousCoords = Vect3.Transform(previousVertex.Coords, prevCoveringFace.Transform3Dto2D);
                            Vect3 newCoords = new Vect3(GetInterpolatedCoordinate(previousCoords.x, prevDimensionsX, newDimensionsX),
                                GetInterpolatedCoordinate(previousCoords.y, prevDimensionsY, newDimensionsY), 0);

                            Vect3 newCoords3D = Vect3.Transform(newCoords, newCoveringFace.Transform2Dto3D);


                            // A vertex already at the target position is reused first. Failing
                            // that, CreateVertexAndSplitExistingEdge is tried, and a free vertex
                            // is added only when it returns null.
                            WireframeVertex newCorrespondentVertex = Utility.FindVertex(mModel.Verts, newCoords3D);
                            if (newCorrespondentVertex == null)
                            {
                                newCorrespondentVertex = mModel.CreateVertexAndSplitExistingEdge(newCoords3D);
                                if (newCorrespondentVertex == null)
                                    newCorrespondentVertex = mModel.AddVertex(newCoords3D);
                            }

                            newCorrespondentVertex.NodeType = previousVertex.NodeType;

                            //if there are non default end edge geometry, copy them
                            if (!previousVertex.EndEdges.AutomaticMode && previousVertexEndEdgesMemento.TryGetValue(previousVertex, out var endEdgesMemento))
                            {
                                newCorrespondentVertex.EndEdges = endEdgesMemento.Clone(newCorrespondentVertex);

                                //check end edges connected to some edge so that can be re-assigned
                                foreach (var endEdge in newCorrespondentVertex.EndEdges.EndEdges.Where(ee => ee.Edge!=null))
                                {
                                    if (edgeReassigment.TryGetValue(endEdge.Edge, out var endEdges))
                                        endEdges.Add(endEdge);
                                    else
                                        edgeReassigment.Add(endEdge.Edge, new List<WireframeEndEdge> { endEdge });
                                }
                            }

                            vertexMapping.Add(Tuple.Create(previousVertex, newCoveringFace), newCorrespondentVertex);
                        }

                        //create edges for the new covering face
                        foreach (WireframeEdge previousEdge in prevCoveringFace.Edges)
                        {
                            WireframeVertex edgeStart, edgeEnd;
                            // An old edge is rebuilt only when both of its endpoints were mapped
                            // for this covering face; otherwise it is dropped.
                            if (!vertexMapping.TryGetValue(Tuple.Create(previousEdge.StartVertex, newCoveringFace), out edgeStart) || !vertexMapping.TryGetValue(Tuple.Create(previousEdge.EndVertex, newCoveringFace), out edgeEnd))
                            {
                                continue;
                            }

                            WireframeEdge newEdge = mModel.AddEdge(edgeStart, edgeEnd);

                            newEdge.EdgeType = previousEdge.EdgeType;
                            newEdge.Mirrored = previousEdge.Mirrored;

                            //if we got end edges configuration from the memento, this edge needs to re-assign
                            if(edgeReassigment.TryGetValue(previousEdge, out var endEdges))
                            {
                                // Retargets the cloned end edges from the old edge to the new one.
                                // This relies on vertices being mapped before edges within each
                                // covering face.
                                foreach (var endEdge in endEdges)
                                    endEdge.Edge = newEdge;
                            }

                        }
                    }
                }

                foreach (var newCoveringFaceEntry in newCoveringFaces)
                {
                    if (regularFormCoveringFaces.Contains(newCoveringFaceEntry.Value))
                    {
                        continue;
                    }

                    // Every regenerated face of the covering face starts as a removal candidate. A
                    // candidate survives only when AddFace returns a face that the set considers
                    // equal to it.
                    HashSet<WireframeFace> facesToRemove = new HashSet<WireframeFace>(newCoveringFaceEntry.Value.Faces);
                    CoveringFaceMemento previousCoveringFace = previousCoveringFacesMementos[newCoveringFaceEntry.Key];

                    foreach (WireframeFace previousFace in previousCoveringFace.Faces)
                    {
                        // An old face is recreated only when each of its vertices has a mapping
                        // for this covering face. Its block face ID, infill type, alignment and
                        // covering face are carried over.
                        if (previousFace.Verts.ToList().TrueForAll(v => vertexMapping.ContainsKey(Tuple.Create(v, newCoveringFaceEntry.Value))))
                        {
                            WireframeFace newFace = mModel.AddFace(previousFace.Verts.Select(v => vertexMapping[Tuple.Create(v, newCoveringFaceEntry.Value)]));
                            newFace.BlockFaceID = previousFace.BlockFaceID;
                            newFace.InfillType = previousFace.InfillType;
                            newFace.CoveringFace = newCoveringFaceEntry.Value;
                            newFace.Alignement = previousFace.Alignement;

                            if (facesToRemove.Contains(newFace))
                                facesToRemove.Remove(newFace);
                        }
                    }

                    // Regenerated faces that no old face reproduced are removed, so the face
                    // layout follows the old one.
                    mModel.RemoveFaces(facesToRemove);
                }

                // Covering faces are refreshed inside the operation, after all vertex, edge and
                // face edits.
                mModel.UpdateCoveringFaces();
                mModel.EndOperation();

                // Validation runs on both paths, once the model is final.
                mResourceValidator.Validate(mBlock.Chain.WireframeGroup);

                return true;
            }
            else
            {
                // Without rebuilding, the same update, regeneration and validation run with no
                // snapshot or remapping.
                ProcessAction(() => DoUpdate());
                mBlocksStructure.CreateModelFromChain(mBlock.Chain);
                mModel.UpdateAllCoveringFaces();
                mResourceValidator.Validate(mBlock.Chain.WireframeGroup);

                return true;
            }
        }

        private void DoUpdate()
        {
            // For SHAPE_REFERENCE on an asymmetric block, its parameters are refreshed before the
            // new value is set.
            if (mParamName == ObjectParameter.SHAPE_REFERENCE)
            {
                if (mBlock is AsymmetricParametricBlock)
                {
                    AsymmetricParametricBlock asymBlock = mBlock as AsymmetricParametricBlock;
                    asymBlock.RefreshParameters();
                }
            }

            mBlock.SetDimensionValue(mParamName, mParamValue);
            // Propagation starts at the changed block. CheckModification may then run one more
            // pass, and only afterwards is every block's geometry invalidated.
            this.ParalellBlockSearch(mBlock);


            CheckModification();
            InvalidateChain();
        }
        /// <summary>
        /// Breadth-first walk over connection faces from the start block, synchronizing each newly
        /// reached block from the block it was first reached through. The parent map starts with
        /// null for every block in the chain, so the start block and any unreached block are not
        /// synchronized. Add throws if the chain lists a block twice.
        /// </summary>
        private void ParalellBlockSearch(BuildingBlock pStartBlock)
        {
            this.mExtrValueBlock = null;
            int blockCount = pStartBlock.Chain.Blocks.Count();

            List<BuildingBlock> mVisitedBlocks = new List<BuildingBlock>();
            Dictionary<BuildingBlock, BuildingBlock> mPatentBlock = new Dictionary<BuildingBlock, BuildingBlock>();

            for (int i = 0; i < blockCount; i++)
            {
                BuildingBlock current = pStartBlock.Chain.Blocks.ElementAt(i);
                mPatentBlock.Add(current, null);
            }

            mVisitedBlocks.Add(pStartBlock);
            Queue<BuildingBlock> toBeVisited = new Queue<BuildingBlock>();
            toBeVisited.Enqueue(pStartBlock);
            while (toBeVisited.Count != 0)
            {
                BuildingBlock current = toBeVisited.Dequeue();
                this.UpdateBlock(current, mPatentBlock);

                Queue<BuildingBlock> connectedBlocks = GetConnectedBlocks(current);
                // A null sentinel marks the end of the queue. This works because
                // GetConnectedBlocks never enqueues null.
                connectedBlocks.Enqueue(null);
                BuildingBlock block = connectedBlocks.Dequeue();
                while (block != null)
                {
                    // Visited blocks are skipped, so cycles in the connection graph do not loop
                    // forever.
                    if (!mVisitedBlocks.Contains(block))
                    {
                        mVisitedBlocks.Add(block);
                        mPatentBlock[block] = current;
                        toBeVisited.Enqueue(block);

                    }
                    block = connectedBlocks.Dequeue();
                }
            }
        }
        /// <summary>
        /// A block whose parent entry is null is left as it is. A non-null block returned by
        /// SynchronizeChanges overwrites mExtrValueBlock, so only the last one of a pass is kept.
        /// </summary>
        private void UpdateBlock(BuildingBlock block, Dictionary<BuildingBlock, BuildingBlock> parentList)
        {
            BuildingBlock synchronized = null;
            if (parentList[block] != null)
            {
                synchronized = block.SynchronizeChanges(parentList[block]);
            }
            if (synchronized != null)
                this.mExtrValueBlock = synchronized;
        }
        /// <summary>
        /// Connection faces with no connected block are skipped. The same neighbour appears more
        /// than once if several faces connect to it.
        /// </summary>
        private Queue<BuildingBlock> GetConnectedBlocks(BuildingBlock block)
        {
            Queue<BuildingBlock> res = new Queue<BuildingBlock>();
            foreach (ConnectionFace connection in block.ConnectionFaces)
            {
                if (connection.ConnectedBuildingBlock != null)
                    res.Enqueue(connection.ConnectedBuildingBlock);
            }
            return res;
        }
        /// <summary>
        /// Runs at most one extra pass. That pass resets mExtrValueBlock and may set it again, but
        /// nothing starts a third pass.
        /// </summary>
        private void CheckModification()
        {
            if (mExtrValueBlock != null)
                this.ParalellBlockSearch(mExtrValueBlock);
        }
        private void InvalidateChain()
        {
            // Every block in the chain is invalidated, not only those reached by propagation.
            foreach (BuildingBlock current in mBlock.Chain.Blocks)
            {
                current.InvalidateGeometry();
            }
        }
    }

    /// <summary>
    /// Snapshot of a covering face taken before the update. The list fields hold copies made in
    /// FirstExecuteCore, and Transform3Dto2D projects the old vertices into the old contour's plane
    /// coordinates.
    /// </summary>
    internal struct CoveringFaceMemento
    {
        public List<WireframeVertex> Vertices;
        public HashSet<WireframeVertex> ContourAnglesVertices;
        public List<WireframeEdge> Edges;
        public List<WireframeFace> Faces;
        public Vect2 Min;
        public Vect2 Max;
        public Matrix4x4 Transform3Dto2D;
    }
}
