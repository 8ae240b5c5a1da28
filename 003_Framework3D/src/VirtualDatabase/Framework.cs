using System;
using System.Collections.Generic;
using System.Linq;

using Framework3D.SyrotecInterface;
using Framework3D.Geometry;
using Framework3D.Geometry.Numbering;
using Framework3D.Static3D;
using Framework3D.VirtualDatabase.Dimensions;

using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.PartList;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Resources;

using static Framework3D.SyrotecInterface.InterfClass;
using static Kernel.dotnet.Wireframe.Utility;

namespace Framework3D.VirtualDatabase
{
    /// <summary>
    /// The type reference lists are taken from the handle once in the constructor and are not
    /// re-read anywhere in this class. structure is replaced by the load methods, and every
    /// wireframe access goes through it via the Wireframe property, so after a load all members
    /// work on the new model.
    /// </summary>
    [Serializable]
    public class Framework : IFramework
    {
        // Fields
        public EdgeTypeReferenceList edgeTypeReferences;
        public NodeTypeReferenceList nodeTypeReferences;
        public InfillTypeReferenceList infillTypesReferences;
        public InfillTypeReferenceList addonInfillTypesReferences;
        /// <summary>
        /// Set once in the constructor from the handle and not changed afterwards; the load methods
        /// compare the stored building type in the buffer against it to decide which structure to
        /// keep.
        /// </summary>
        private BuildingTypeEnum mBuildingType;
        public Structure structure;
        private FrameworkPtr cFramework;
        /// <summary>
        /// mFrameLocked is the current lock flag; the stack holds earlier values saved by
        /// FrameLockedPush, which FrameLockedPop restores and FrameLockedClear drops.
        /// </summary>
        private bool mFrameLocked;
        private Stack<bool> mFrameLockedStack = new Stack<bool>();

        // Properties
        public bool FrameLocked
        {
            // Reads as locked only when the user configuration reports a client and the flag is
            // set; on any other configuration it reads false whatever the flag holds.
            get { return HN_UserConfiguration.GetInstance().IsClient() && this.mFrameLocked; }
        }

        public int CovringPlanesCount { get; set; } = 1;
        public Static3DModel Static3DModel { get; private set; }

        /// <summary>
        /// Error id pushed onto the error object by LoadWireframeFromSyrotec when the stored
        /// version byte is below 1.
        /// </summary>
        public static readonly ObjectId FrameworkOldVersion = new ObjectId(1);

        // Constructor
        public Framework(FrameworkPtr acFramework)
        {
            // Order matters here: the building type is read first because StructureFactory and
            // Static3DModel are both built for it, and SetWireframeDelegates runs after the
            // structure exists because it subscribes to that structure's wireframe and events.
            cFramework = acFramework;
            mBuildingType = cFramework.FrameworkConstructionType;

            edgeTypeReferences = cFramework.EdgeTypes;
            nodeTypeReferences = cFramework.NodeTypes;
            infillTypesReferences = cFramework.InfillTypes;
            addonInfillTypesReferences = cFramework.AddonInfillTypes;

            structure = StructureFactory.CreateStructure(this.BuildingType);
            SetWireframeDelegates();

            this.Static3DModel = new Static3DModel(this.BuildingType);
        }

        public virtual FrameworkPtr CFramework => this.cFramework;

        // Properties
        public Part_List PartList { get; set; }

        public List<Kernel.dotnet.LORRETOR.TreatmentInformationExpressionPtr> LORRETORListTratmentExpression { get; set; }
        /// <summary>
        /// Not cached: it reads structure.Wireframe on every access, so a caller that keeps the
        /// returned model across a load keeps the old one.
        /// </summary>
        public WireframeModel Wireframe
        {
            get { return structure.Wireframe; }
        }
        public EdgeTypeReferenceList EdgeTypes
        {
            get { return this.edgeTypeReferences; }
        }
        /// <summary>
        /// Re-derives classes and then types for vertices and edges just changed inside a group.
        /// For a sash whose parent is an infill group, the parent face's infill type supplies the
        /// edge and node type lists and the analysis runs as INFILL_GRID; otherwise the framework's
        /// own lists and building type are used.
        /// </summary>
        public void ApplyEdgesAndVertexClassAndApplyRessources(HashSet<WireframeVertex> listModifiedVertex,
            HashSet<WireframeEdge> listModifiedEdges,
            WireframeGroup group)
        {
            // Starts as an empty reference, so the framework lists are used unless the sash branch
            // below assigns a reference whose model object is valid.
            var infillTypeRef = new InfillTypeReferencePtr();
            if (group is WireframeSash && group.ParentGroup is WireframeInfillGroup)
            {
                infillTypeRef = (group.ParentGroup as WireframeInfillGroup).ParentFace.InfillType;
            }

            EdgeTypeReferenceList edgeTypes;
            NodeTypeReferenceList nodeTypes;
            var modelType = BuildingType;
            // The choice rests on IsModelObjectValid, not on the group kind: a sash in an infill
            // group whose face type reference is not valid still uses the framework lists and
            // building type.
            if (infillTypeRef.IsModelObjectValid)
            {
                edgeTypes = infillTypeRef.EdgeTypes;
                nodeTypes = infillTypeRef.NodeTypes;
                modelType = BuildingTypeEnum.INFILL_GRID;
            }
            else
            {
                edgeTypes = EdgeTypes;
                nodeTypes = NodeTypes;
            }

            // Class analysis must come before type application, because both apply methods pick
            // the type by each element's NodeClass or EdgeClass; passing true limits type changes
            // to elements whose type name is still "---".
            NodeClass.ModelAnalysis(listModifiedVertex, modelType);
            EdgeClass.ModelAnalysis(listModifiedEdges, modelType);
            ApplyNodeTypeFromNodeClass(listModifiedVertex, nodeTypes, true);
            ApplyEdgeTypeFromEdgeClass(listModifiedEdges, edgeTypes, true);
        }
        public NodeTypeReferenceList NodeTypes
        {
            get { return this.nodeTypeReferences; }
        }
        public InfillTypeReferenceList InfillTypes
        {
            get { return this.infillTypesReferences; }
        }
        public InfillTypeReferenceList AddonInfillTypes
        {
            get { return this.addonInfillTypesReferences; }
        }

        public BuildingTypeEnum BuildingType
        {
            get { return mBuildingType; }
        }
        public Structure Structure
        {
            get { return structure; }
            set { structure = value; }
        }
        /// <summary>
        /// Null unless structure is a BuildingBlockStructure, since the getter uses as; the
        /// block-related methods below test it before use. The setter stores any value into
        /// structure.
        /// </summary>
        public BuildingBlockStructure BuildingBlockStructure
        {
            get { return structure as BuildingBlockStructure; }
            set { structure = value; }
        }
        /// <summary>
        /// Returns the coordinate system of the first face whose EditId matches, or the identity
        /// matrix when no face does.
        /// </summary>
        public virtual Matrix4x4 GetLocalCoordinateSystem(ObjectId faceId)
        {
            var face = this.GetFace(faceId);
            if (face != null)
            {
                return face.LocalCoordinateSystem;
            }
            return Matrix4x4.Identity;
        }
        /// <summary>
        /// Linear search over all faces; the first match by EditId wins and null means no face
        /// carries that id.
        /// </summary>
        private WireframeFace GetFace(ObjectId FaceId)
        {
            foreach (WireframeFace WFace in this.Wireframe.Faces)
            {
                if (WFace.EditId.CompareTo(FaceId) == 0)
                    return WFace;
            }
            return null;
        }
        public virtual bool IsInfillGrid()
        {
            return this.BuildingType == BuildingTypeEnum.INFILL_GRID;
        }
        /// <summary>
        /// Selects the groups to index. A null id returns the root's subgroups for every building
        /// type, since both the first and the last branch do that; a non-null id returns the
        /// subgroups of the infill grid of the first face with that id whose grid is not empty, and
        /// an empty list when no such face exists.
        /// </summary>
        public List<WireframeGroup> GetGroups(ObjectId faceId)
        {
            if (faceId.CompareTo(ObjectId.Null) == 0 && this.BuildingType != BuildingTypeEnum.INFILL_GRID)
            {
                return this.Wireframe.RootGroup.SubGroups.ToList();
            }
            else if (faceId.CompareTo(ObjectId.Null) != 0)
            {
                foreach (WireframeFace WFace in Wireframe.Faces)
                {
                    if (WFace.EditId.CompareTo(faceId) == 0 && !WFace.InfillGrid.IsEmpty)
                    {
                        return WFace.InfillGrid.SubGroups.ToList();
                    }
                }
            }
            else
            {
                return Wireframe.RootGroup.SubGroups.ToList();
            }
            return new List<WireframeGroup>();
        }

        /// <summary>
        /// Gives vertices of four-corner sashes a two-int index and records grid variables. NumFH
        /// and NumFV are passed by ref into each GetNumberedVerts call and are not reset between
        /// sashes, so whatever the callee leaves in them is where the next sash starts. numberHS
        /// counts every sash in Groups, including those without four corners.
        /// </summary>
        private void GetGridIndexedVertex(List<WireframeGroup> Groups, IndexedWireframeObjects IndexedWfObjects)
        {
            int NumFH = 1;
            int NumFV = 1;
            int numberHS = 0;
            int NumVF = -1;
            int maxNumFH = 0;
            int maxNumFV = 0;

            // Only WireframeSash groups take part; other group kinds in the list are dropped by
            // OfType.
            var listSash = Groups.OfType<WireframeSash>().ToList();
            foreach (WireframeSash sash in listSash)
            {
                numberHS++;
                if (sash.CornerVertices.Count == 4)
                {
                    int localmaxNumFH = 0;
                    int localmaxNumFV = 0;
                    // localmaxNumFH and localmaxNumFV start at 0 for each sash and receive that
                    // sash's maxima from GetNumberedVerts.
                    var verts = sash.GetNumberedVerts(ref NumFH, ref NumFV,
                        ref localmaxNumFH, ref localmaxNumFV);
                    // Merges this sash's vertex indices into the shared map. Union compares
                    // key-value pairs and int[] values compare by reference, so a vertex already
                    // in the map reaches ToDictionary a second time and it throws on the repeated
                    // key; each vertex must therefore come from one sash only.
                    IndexedWfObjects.IndexedVertices = IndexedWfObjects.IndexedVertices.Union(verts)
                        .ToDictionary(k => k.Key, v => v.Value);

                    // NumVF tracks the largest second index of corner vertex 3 over all
                    // four-corner sashes. It starts at -1 and is read only in the second loop,
                    // which needs the maximum over every sash and so must run after this loop
                    // finishes.
                    NumVF = Math.Max(NumVF, verts[sash.CornerVertices[3]][1]);

                    // Per-sash variables are named after the running sash count, for example
                    // NumFH1 and NumFV1 for the first sash and NumFH2 for the second; a sash
                    // without four corners still advances numberHS, leaving a gap in the names.
                    IndexedWfObjects.Variables.Add(
                        new Tuple<string,int>("NumFH" + string.Format("{0}", numberHS), localmaxNumFH));
                    maxNumFH = Math.Max(maxNumFH, localmaxNumFH);
                    IndexedWfObjects.Variables.Add(
                        new Tuple<string, int>("NumFV" + string.Format("{0}", numberHS), localmaxNumFV));
                    maxNumFV = Math.Max(maxNumFV, localmaxNumFV);
                }
            }
            // Second pass: every top vertex and corners 2 and 3 of each four-corner sash get their
            // second index set to NumVF, keeping their first index, so all sashes share one top
            // row. Example: if sash 1's corner 3 had second index 3 and sash 2's had 5, NumVF is 5
            // and the top vertices of both sashes end with second index 5.
            foreach (WireframeSash sash in listSash)
            {
                if (sash.CornerVertices.Count == 4)
                {
                    foreach (var iVert in sash.TopVertices)
                    {
                        // The indexer read requires each top vertex to be among the vertices
                        // returned by GetNumberedVerts; a missing one throws KeyNotFoundException.
                        IndexedWfObjects.IndexedVertices[iVert] =
                            new int[2] { IndexedWfObjects.IndexedVertices[iVert][0], NumVF };
                    }

                    IWireframeVertex iMonterVert = sash.CornerVertices[3];
                    IndexedWfObjects.IndexedVertices[iMonterVert] = new int[2]
                    {
                        IndexedWfObjects.IndexedVertices[iMonterVert][0], NumVF
                    };
                    IWireframeVertex iTransomVert = sash.CornerVertices[2];
                    IndexedWfObjects.IndexedVertices[iTransomVert] = new int[2]
                    {
                        IndexedWfObjects.IndexedVertices[iTransomVert][0], NumVF
                    };
                }
            }

            // Global grid variables: NumHS is the number of sashes seen, NumVS is fixed at 1, and
            // NumFH and NumFV are the largest per-sash maxima. Example: two sashes with local
            // NumFH maxima 2 and 3 give NumFH1 = 2, NumFH2 = 3 and NumFH = 3.
            IndexedWfObjects.Variables.Add(new Tuple<string, int>("NumHS", numberHS));
            IndexedWfObjects.Variables.Add(new Tuple<string, int>("NumVS", 1));
            IndexedWfObjects.Variables.Add(new Tuple<string, int>("NumFH", maxNumFH));
            IndexedWfObjects.Variables.Add(new Tuple<string, int>("NumFV", maxNumFV));
        }

        /// <summary>
        /// Gives each edge incident to an indexed vertex a three-int entry {code, first index,
        /// second index}, copying the vertex's two indices. The code comes from the signed angle
        /// between the edge and a reference direction in the vertex plane: 1 for the edge best
        /// aligned with the reference, 0 for the upward edge closest to perpendicular, 2 or 3 for
        /// the other upward edges. An edge reached from both ends is written from each vertex for
        /// codes 0 and 1, so the vertex visited later in dictionary order decides its entry.
        /// </summary>
        private void GetGridIndexedEdges(IndexedWireframeObjects IndexedWfObjects)
        {
            foreach (KeyValuePair<IWireframeVertex, int[]> kv in IndexedWfObjects.IndexedVertices)
            {
                var edges = new List<Tuple<WireframeEdge, double>>();
                var vertex = (WireframeVertex)kv.Key;
                foreach (var edge in vertex.Edges)
                {
                    Vect3 edgeDirTrigono;
                    Vect3 normal = vertex.Normal;

                    // The reference direction is Cross(edgeDirTrigono, normal). UnitZ is used
                    // unless the vertex normal is within about 2.6 degrees of the Z axis (|z| at
                    // 0.999 or more), where the cross product with UnitZ would be close to zero;
                    // UnitY is used then. For a face with normal UnitX, Cross(UnitZ, UnitX) gives
                    // UnitY, a horizontal direction lying in the face.
                    if (Math.Abs(normal.z) < 0.999)
                    {
                        edgeDirTrigono = Vect3.UnitZ;
                    }
                    else
                    {
                        edgeDirTrigono = Vect3.UnitY;
                    }

                    WireframeVertex oppVertex = edge.OppositeVertex(vertex);
                    Vect3 edgeDir = oppVertex.Coords - vertex.Coords;

                    // The angle is negated when the opposite vertex lies lower than this one, so
                    // edges going down get negative angles and, further on, negative sines.
                    if (oppVertex.Coords.z < vertex.Coords.z)
                    {
                        edges.Add(new Tuple<WireframeEdge, double>(edge,
                            -Utility.EnclosingAngle(Vect3.Cross(edgeDirTrigono, normal), edgeDir)));
                    }
                    else
                    {
                        edges.Add(new Tuple<WireframeEdge, double>(edge, 
                            Utility.EnclosingAngle(Vect3.Cross(edgeDirTrigono, normal), edgeDir)));
                    }
                }

                // One pass picks the edge with the largest cosine of at least about 0.7071, that
                // is 1/√2, meaning within 45 degrees of the reference, and the edge with the
                // largest sine of at least that value, meaning between 45 and 135 degrees upward.
                // An edge goes to the sine test whenever it does not become the new cosine
                // maximum, even if its cosine passes. Example: angles 0.2, 1.5 and -1.5 radians
                // give the first as cosine edge (0.98), the second as sine edge (0.997); the third
                // has sine -0.997 and is not picked.
                double maxCos = -1;
                double maxSin = -1;
                Tuple<WireframeEdge, double> firstMaxCosEdge = null;
                Tuple<WireframeEdge, double> firstMaxSinEdge = null;

                foreach (var edge in edges)
                {
                    double dAbsCosValue = Math.Cos(edge.Item2);
                    if ((dAbsCosValue > maxCos) && (dAbsCosValue >= 0.70710678118))
                    {
                        maxCos = dAbsCosValue;
                        firstMaxCosEdge = edge;
                    }
                    else
                    {
                        double dAbsSinValue = Math.Sin(edge.Item2);
                        if ((dAbsSinValue > maxSin) && (dAbsSinValue >= 0.70710678118))
                        {
                            maxSin = dAbsSinValue;
                            firstMaxSinEdge = edge;
                        }
                    }
                }

                // Both values are copied unchanged from the vertex's index pair into every edge
                // entry written for this vertex.
                int upLeftPosition = kv.Value[0];
                int bottomRightPositin = kv.Value[1];
                if (firstMaxCosEdge != null)
                {
                    IndexedWfObjects.IndexedEdges[firstMaxCosEdge.Item1] = new int[3] { 1, upLeftPosition, bottomRightPositin };
                }
                if (firstMaxSinEdge != null)
                {
                    IndexedWfObjects.IndexedEdges[firstMaxSinEdge.Item1] = new int[3] { 0, upLeftPosition, bottomRightPositin };
                }
                // List.Remove with a null tuple finds nothing and leaves the list unchanged, so
                // these calls need no guard when no edge passed a test.
                edges.Remove(firstMaxCosEdge);
                edges.Remove(firstMaxSinEdge);

                // Walks from the end backwards so RemoveAt keeps the lower indices valid, dropping
                // every remaining edge whose sine is below 0.0001: all downward edges and those
                // lying along the reference line, such as an edge at angle pi, whose sine is about
                // 1e-16.
                int count = edges.Count() - 1;
                for (int i_edge = count; i_edge >= 0; i_edge--)
                {
                    if (Math.Sin(edges[i_edge].Item2) < 0.0001)
                    {
                        edges.RemoveAt(i_edge);
                    }
                }

                // Remaining upward edges not yet present in IndexedEdges get code 2 when their
                // angle lies strictly between 0 and pi/2 and code 3 otherwise; for example 0.9
                // radians gives 2 and 2.5 radians gives 3. Edges already written, from this vertex
                // or an earlier one, keep their entry.
                foreach (var edge in edges)
                {
                    if (!IndexedWfObjects.IndexedEdges.ContainsKey(edge.Item1))
                    {
                        if (edge.Item2 > 0 && edge.Item2 - (Math.PI / 2.0) < 0)
                        {
                            IndexedWfObjects.IndexedEdges[edge.Item1] = new int[3] { 2, upLeftPosition, bottomRightPositin };
                        }
                        else
                        {
                            IndexedWfObjects.IndexedEdges[edge.Item1] = new int[3] { 3, upLeftPosition, bottomRightPositin };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets FrameOrder for identification: every root edge gets 1, as order is not advanced in
        /// that loop, then each sash under the root faces' infill grids gets the next number in
        /// depth-first order. Example: a root face with sashes S1 and S2, where S2 holds a face
        /// with sash S3, gives S1 = 2, S2 = 3 and S3 = 4.
        /// </summary>
        private void InitIdentifactionOrder()
        {
            int order = 1;
            foreach (WireframeEdge edge in this.Wireframe.RootEdges)
            {
                edge.FramePosition.FrameOrder = order;
            }
            foreach (WireframeFace face in this.Wireframe.RootFaces)
            {
                SetFrameIdentifactionOrder(face, ref order);
            }
        }

        /// <summary>
        /// Advances the shared counter before numbering a sash's edges, then recurses into that
        /// sash's faces before moving on to the next sash. The foreach casts every subgroup to
        /// WireframeSash, so the infill grid must hold only sashes or an InvalidCastException is
        /// thrown.
        /// </summary>
        private void SetFrameIdentifactionOrder(WireframeFace face, ref int order)
        {
            foreach (WireframeSash sash in face.InfillGrid.SubGroups)
            {
                order++;
                foreach (WireframeEdge edge in sash.Edges)
                {
                    edge.FramePosition.FrameOrder = order;
                }
                foreach (WireframeFace subFace in sash.Faces)
                {
                    SetFrameIdentifactionOrder(subFace, ref order);
                }
            }
        }

        /// <summary>
        /// Classifies the edges of every covering face into six lists, writes the matching
        /// EdgePositionEnum onto each edge, sorts each list and numbers it with numberingEdges.
        /// Edges on more than one face become FIXED_BAR_TRANSOM when mostly vertical and
        /// FIXED_BAR_MULLION otherwise; single-face edges become FIXED_JOINT or LOAD_BARING_JOINT
        /// by whether they lie on the right of their face, and LOAD_BARING_TRANSOM or FIXED_TRANSOM
        /// by whether they lie on its bottom.
        /// </summary>
        private void GetGridPositionsEdges()
        {
            List<WireframeCoveringFace> coveringFaces = this.Wireframe.CoveringFaces.ToList();

            List<WireframeEdge> listHorizontalEdgesMenienGround = new List<WireframeEdge>();
            List<WireframeEdge> listHorizontalEdgesMenienTras = new List<WireframeEdge>();
            List<WireframeEdge> listVerticalEdgesStalpiStanga = new List<WireframeEdge>();
            List<WireframeEdge> listVerticalEdgesStalpiDreapta = new List<WireframeEdge>();
            List<WireframeEdge> listVerticalEdgesMoroiSus = new List<WireframeEdge>();
            List<WireframeEdge> listVerticalEdgesMoroiJos = new List<WireframeEdge>();

            foreach (WireframeCoveringFace CF in coveringFaces)
            {
                Matrix4x4 transform = CF.Transform3Dto2D;
                foreach (WireframeEdge edge in CF.Edges)
                {
                    // Shared edges are handled first and skip the side tests below. A single-face
                    // edge that is neither mostly vertical nor mostly horizontal gets no position
                    // and joins no list, and First() throws on an edge with no faces at all.
                    if (edge.Faces.Count() > 1)
                    {
                        if (edge.IsMostlyVertical)
                        {
                            edge.FramePosition.Position = EdgePositionEnum.FIXED_BAR_TRANSOM;
                            listVerticalEdgesMoroiSus.Add(edge);
                        }
                        else
                        {
                            edge.FramePosition.Position = EdgePositionEnum.FIXED_BAR_MULLION;
                            listVerticalEdgesMoroiJos.Add(edge);
                        }
                        continue;
                    }
                    if (edge.IsMostlyVertical)
                    {
                        if ((edge.Faces.First() != null))
                        {
                            if (edge.IsOnRightOfFace(edge.Faces.First()))
                            {
                                edge.FramePosition.Position = EdgePositionEnum.FIXED_JOINT;
                                listVerticalEdgesStalpiDreapta.Add(edge);
                            }
                            else
                            {
                                edge.FramePosition.Position = EdgePositionEnum.LOAD_BARING_JOINT;
                                listVerticalEdgesStalpiStanga.Add(edge);
                            }
                        }
                    }
                    else if (edge.IsMostlyHorizontal)
                    {
                        if ((edge.Faces.First() != null))
                        {
                            if (edge.IsOnBottomOfFace(edge.Faces.First()))
                            {
                                edge.FramePosition.Position = EdgePositionEnum.LOAD_BARING_TRANSOM;
                                listHorizontalEdgesMenienGround.Add(edge);
                            }
                            else
                            {
                                edge.FramePosition.Position = EdgePositionEnum.FIXED_TRANSOM;
                                listHorizontalEdgesMenienTras.Add(edge);
                            }
                        }
                    }
                }
            }

            // Sort keys: shared edges by x and then y, vertical side edges by y, horizontal edges
            // by x, all measured in the local frame of a face the two edges share or are coplanar
            // with. Pairs with no such face compare equal, and List.Sort is not stable, so their
            // relative order is not fixed.
            listVerticalEdgesMoroiSus.Sort((WireframeEdge edge1, WireframeEdge edge2) =>
                    sortLeftToRightBottomToTop(edge1, edge2));

            listVerticalEdgesMoroiJos.Sort((WireframeEdge edge1, WireframeEdge edge2) =>
                    sortLeftToRightBottomToTop(edge1, edge2));

            listVerticalEdgesStalpiStanga.Sort((WireframeEdge edge1, WireframeEdge edge2) =>
                    IsOnBottomOfEdge(edge1, edge2));

            listVerticalEdgesStalpiDreapta.Sort((WireframeEdge edge1, WireframeEdge edge2) =>
                    IsOnBottomOfEdge(edge1, edge2));

            listHorizontalEdgesMenienGround.Sort((WireframeEdge edge1, WireframeEdge edge2) => IsOnLeftOfEdge(edge1, edge2));

            listHorizontalEdgesMenienTras.Sort((WireframeEdge edge1, WireframeEdge edge2) => IsOnLeftOfEdge(edge1, edge2));

            // Each list is numbered on its own, starting at 1. numberingEdges treats a non-zero
            // Order as already numbered and nothing here resets Order, so values left by an
            // earlier call are kept, except for each list's first edge, which is set to 1 every
            // time.
            numberingEdges(listVerticalEdgesMoroiSus);
            numberingEdges(listVerticalEdgesMoroiJos);
            numberingEdges(listHorizontalEdgesMenienGround);
            numberingEdges(listVerticalEdgesStalpiStanga);
            numberingEdges(listVerticalEdgesStalpiDreapta);
            numberingEdges(listHorizontalEdgesMenienTras);
        }

        /// <summary>
        /// Numbers a sorted list: the first edge gets order 1 and seeds the list of numbered edges,
        /// then each later edge still at order 0 goes through numberingEdge, which may also number
        /// a connected edge further on; that edge is then skipped here because its Order is no
        /// longer 0. An empty list is left untouched.
        /// </summary>
        private void numberingEdges(List<WireframeEdge> list)
        {
            if (list.Count == 0)
            {
                return;
            }

            int order = 1;
            List<WireframeEdge> listTemp = new List<WireframeEdge>();
            list[0].FramePosition.Order = order;
            listTemp.Add(list[0]);

            for (int index1 = 1; index1 < list.Count; index1++)
            {
                if (list[index1].FramePosition.Order != 0)
                {
                    continue;
                }

                numberingEdge(index1, list, ref order, ref listTemp);
            }
        }

        /// <summary>
        /// Gives list[index] an order. It gathers the vertices it shares with already numbered
        /// edges, each paired with that neighbour's order; at each such vertex, any end edge not
        /// yet numbered, in the same list and with a FRAME cut takes the neighbour's order, and
        /// list[index] takes it too. Example: A has order 1 and meets B at v; if v's end edges
        /// include such a C, B and C both get 1, otherwise B gets 2.
        /// </summary>
        private void numberingEdge(int index, List<WireframeEdge> list, ref int order, ref List<WireframeEdge> listTemp)
        {
            List<Tuple<WireframeVertex, int>> listVertex = new List<Tuple<WireframeVertex, int>>();

            foreach (WireframeEdge temp in listTemp)
            {
                WireframeVertex vertex = list[index].CommonVertex(temp);
                if (vertex != null)
                {
                    listVertex.Add(new Tuple<WireframeVertex, int>(vertex, temp.FramePosition.Order));
                }
            }

            bool foundCornerDetail = false;
            foreach (Tuple<WireframeVertex, int> tuple in listVertex)
            {
                foreach (WireframeEndEdge endEdge in tuple.Item1.EndEdges.EndEdges)
                {
                    if (endEdge.Edge != null && !listTemp.Contains(endEdge.Edge)
                        && list.Contains(endEdge.Edge) && endEdge.EdgeCuts == EdgeCutTypeEnum.FRAME)
                    {
                        // When a corner match is found, list[index] itself is added to the
                        // numbered list only if it is one of the matched end edges; otherwise only
                        // the matched end edge is added.
                        endEdge.Edge.FramePosition.Order = tuple.Item2;
                        list[index].FramePosition.Order = tuple.Item2;
                        listTemp.Add(endEdge.Edge);

                        foundCornerDetail = true;
                    }
                }
            }

            // A fresh order is used when no frame-cut neighbour was found or no vertex is shared
            // with a numbered edge, and list[index] then joins the numbered list.
            if (!foundCornerDetail || listVertex.Count == 0)
            {
                order++;
                list[index].FramePosition.Order = order;
                listTemp.Add(list[index]);
            }
        }

        /// <summary>
        /// Inserts edge into a list of transom edges, merging with a collinear neighbour found with
        /// LargerTolerance. At the first collinear edge1: if both share x and edge1 is higher, or
        /// edge1 lies to the right, edge1 is dropped when their lengths together reach width, and
        /// edge is added; in any other collinear case edge is not added. With no collinear edge it
        /// is appended. Example: width 3000 and lengths 1200 and 1800 sum to 3000, not less than
        /// width, so edge1 is removed first.
        /// </summary>
        private void AddTransomEdgeToList(List<WireframeEdge> list, WireframeEdge edge, double width)
        {
            foreach (WireframeEdge edge1 in list)
            {
                if (edge.IsCollinear(edge1, ref ApproximateComparer.LargerTolerance))
                {
                    if (IsOnLeftOfEdge(edge1, edge) == 0 && IsOnBottomOfEdge(edge1, edge) == 1)
                    {
                        if (!ApproximateComparer.LargerTolerance
                            .IsLess(edge1.Segment.Length + edge.Segment.Length,
                                width))
                        {
                            list.Remove(edge1);
                        }

                        list.Add(edge);
                    }
                    else if (IsOnLeftOfEdge(edge1, edge) == 1)
                    {
                        if (!ApproximateComparer.LargerTolerance
                            .IsLess(edge1.Segment.Length + edge.Segment.Length,
                                width))
                        {
                            list.Remove(edge1);
                        }

                        list.Add(edge);
                    }

                    // Returning straight after changing the list keeps the foreach from advancing
                    // its enumerator over a modified list, which would throw
                    // InvalidOperationException.
                    return;
                }
            }

            list.Add(edge);
        }
        private class GutterReferenceCounter
        {
            public WireframeEdge edge;
            public int count;

            public GutterReferenceCounter(WireframeEdge e, int c) { edge = e; count = c; }
        }

        /// <summary>
        /// Comparison for List.Sort: left to right by x, with ties on x ordered bottom to top by y.
        /// </summary>
        private static int sortLeftToRightBottomToTop(WireframeEdge edge1, WireframeEdge edge2)
        {
            int return_value = IsOnLeftOfEdge(edge1, edge2);

            if (return_value == 0)
            {
                return_value = IsOnBottomOfEdge(edge1, edge2);
            }

            return return_value;
        }

        /// <summary>
        /// Compares edge centres by x after mapping both through the InverseTransform of a face the
        /// edges share, or else of a face they are coplanar with. Returns -1 when edge1 is left, 1
        /// when right, and 0 when the x values are equal within LargeTolerance or no such face
        /// exists; a null edge sorts before a non-null one. Example: local x 100 and 250 give -1,
        /// so edge1 sorts first.
        /// </summary>
        private static int IsOnLeftOfEdge(WireframeEdge edge1, WireframeEdge edge2)
        {
            if (edge1 == edge2) return 0;
            if (edge1 == null && edge2 != null) return -1;
            if (edge1 != null && edge2 == null) return 1;

            WireframeFace face = edge1.CommonFaceWith(edge2);
            if (face == null) face = edge1.CoplanarFaceWith(edge2);
            if (face != null)
            {
                Matrix4x4 inv = face.InverseTransform;
                Vect3 e1 = inv.AffineTransform(edge1.Center);
                Vect3 e2 = inv.AffineTransform(edge2.Center);

                if (ApproximateComparer.LargeTolerance.Equals(e1.x, e2.x))
                {
                    return 0;
                }

                if (ApproximateComparer.LargeTolerance.IsGreater(e1.x, e2.x))
                {
                    return 1;
                }

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same as IsOnLeftOfEdge but on local y: -1 when edge1 is lower, 1 when higher, 0 on a tie
        /// within LargeTolerance or when no shared or coplanar face exists.
        /// </summary>
        private static int IsOnBottomOfEdge(WireframeEdge edge1, WireframeEdge edge2)
        {
            if (edge1 == edge2) return 0;
            if (edge1 == null && edge2 != null) return -1;
            if (edge1 != null && edge2 == null) return 1;

            WireframeFace face = edge1.CommonFaceWith(edge2);
            if (face == null) face = edge1.CoplanarFaceWith(edge2);
            if (face != null)
            {
                Matrix4x4 inv = face.InverseTransform;
                Vect3 e1 = inv.AffineTransform(edge1.Center);
                Vect3 e2 = inv.AffineTransform(edge2.Center);

                if (ApproximateComparer.LargeTolerance.Equals(e1.y, e2.y))
                {
                    return 0;
                }

                if (ApproximateComparer.LargeTolerance.IsGreater(e1.y, e2.y))
                {
                    return 1;
                }

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Has the wireframe refresh the usage state of all four reference lists at once; the
        /// overloads below do it for a single list.
        /// </summary>
        public void CheckIsUsed()
        {
            Wireframe.CheckIsUsed(this.EdgeTypes, this.NodeTypes, this.InfillTypes, this.AddonInfillTypes);
        }

        public void CheckIsUsed(EdgeTypeReferenceList edgeTypes)
        {
            Wireframe.CheckIsUsed(edgeTypes);
        }

        public void CheckIsUsed(NodeTypeReferenceList nodeTypes)
        {
            Wireframe.CheckIsUsed(nodeTypes);
        }

        public void CheckIsUsed(InfillTypeReferenceList infillTypes)
        {
            Wireframe.CheckIsUsed(infillTypes);
        }

        /// <summary>
        /// Unlike the CheckIsUsed overloads, this one goes through CheckIsUsedByName with the
        /// framework's infill types.
        /// </summary>
        public void CheckIsInfillUsed()
        {
            Wireframe.CheckIsUsedByName(this.InfillTypes);
        }

        /// <summary>
        /// Builds grid indices for the groups selected by faceId. Vertices must be indexed first
        /// because GetGridIndexedEdges walks IndexedVertices. The position and identification-order
        /// steps after it write onto edges of the whole wireframe, not only the selected groups,
        /// and leave the returned object as it is.
        /// </summary>
        public virtual IIndexedWireframeObjects GetGridIndexedObjects(ObjectId faceId)
        {
            List<WireframeGroup> Groups = GetGroups(faceId);
            var IndexedWfObjects = new IndexedWireframeObjects();
            this.GetGridIndexedVertex(Groups, IndexedWfObjects);
            this.GetGridIndexedEdges(IndexedWfObjects);
            this.GetGridPositionsEdges();
            this.InitIdentifactionOrder();

            return IndexedWfObjects;
        }

        /// <summary>
        /// Plain sequential numbering over the root subgroups: each vertex gets {1, id} and each
        /// edge {16, 1, n}, with id and n running on across groups. A vertex or edge present in two
        /// groups keeps the later group's number; for example group 1 vertices a, b get 1 and 2,
        /// then group 2 vertices b, c give b 3 and c 4.
        /// </summary>
        public virtual IIndexedWireframeObjects GetIndexedObjects()
        {
            int id = 1;
            int numberedSash = 1;

            var IndexedWfObjects = new IndexedWireframeObjects();
            foreach (WireframeGroup rootSegment in this.Wireframe.RootGroup.SubGroups)
            {
                foreach (WireframeVertex vertex in rootSegment.Verts)
                {
                    IndexedWfObjects.IndexedVertices[vertex] = new int[2] { 1, id++ };
                }
                foreach (WireframeEdge edge in rootSegment.Edges)
                {
                    IndexedWfObjects.IndexedEdges[edge] = new int[3] { 16, 1, numberedSash++ };
                }
            }

            return IndexedWfObjects;
        }
        /// <summary>
        /// Numbering through the covering face grid: every node numbers its elements, every grid
        /// edge sets its orientation, and MergeNumbering is called only after both loops have
        /// finished. The grid's indexed objects then receive the same edge codes, positions and
        /// identification order as in GetGridIndexedObjects; the cast requires the grid to return
        /// an IndexedWireframeObjects.
        /// </summary>
        public virtual IIndexedWireframeObjects NumberWireframeElements()
        {
            WireframeCoveringFaceGrid grid = WireframeCoveringFaceGridNode.GetCoveringFaceGrid(this.Wireframe);

            foreach (WireframeCoveringFaceGridNode node in grid.Nodes)
            {
                node.NumberElements();
            }

            foreach (WireframeCoveringFaceGridEdge edge in grid.Edges)
            {
                edge.SetOrientation();
            }

            grid.MergeNumbering();

            IndexedWireframeObjects IndexedWfObjects = (IndexedWireframeObjects)grid.GetIndexedObjects(this.Wireframe);
            this.GetGridIndexedEdges(IndexedWfObjects);
            this.GetGridPositionsEdges();
            this.InitIdentifactionOrder();

            return IndexedWfObjects;
        }

        /// <summary>
        /// With a null id returns the faces of every root subgroup. Otherwise it takes the first
        /// face with that id and a non-empty infill grid, returns the faces of its sashes and stops
        /// searching; without such a face the list is empty. The sash loop casts each subgroup to
        /// WireframeSash.
        /// </summary>
        public virtual List<IWireframeFace> GetFaces(ObjectId faceId)
        {
            List<IWireframeFace> listFaceIds = new List<IWireframeFace>();
            if (faceId.CompareTo(ObjectId.Null) == 0)
            {
                foreach (WireframeGroup group in this.Wireframe.RootGroup.SubGroups)
                {
                    foreach (WireframeFace face in group.Faces)
                    {
                        listFaceIds.Add(face);
                    }
                }
            }
            else
            {
                foreach (WireframeFace face in Wireframe.Faces)
                {
                    if (face.EditId.CompareTo(faceId) == 0 && !face.InfillGrid.IsEmpty)
                    {
                        foreach (WireframeSash sash in face.InfillGrid.SubGroups)
                        {
                            foreach (WireframeFace subFace in sash.Faces)
                            {
                                listFaceIds.Add(subFace);
                            }
                        }
                        break;
                    }
                }
            }

            return listFaceIds;
        }

        /// <summary>
        /// Only a null id returns anything, namely every add-on infill of the wireframe; any other
        /// id yields an empty list.
        /// </summary>
        public virtual List<IWireframeAddonInfill> GetAddonInfills(ObjectId faceId)
        {
            var listFaceIds = new List<IWireframeAddonInfill>();
            if (faceId.CompareTo(ObjectId.Null) == 0)
            {
                foreach (WireframeAddonInfill addon in this.Wireframe.AddonInfills)
                {
                    listFaceIds.Add(addon);
                }
            }

            return listFaceIds;
        }

        /// <summary>
        /// The wireframe buffer is written into the handle before SaveFrameworkChanges runs, so
        /// that call sees the handle holding the current model.
        /// </summary>
        public void SaveChanges()
        {
            this.SaveWireframeToSyrotec();
            InheritedInterface.SaveFrameworkChanges();
        }

        /// <summary>
        /// Releases the generated end types held by every edge, vertex, face and add-on infill; the
        /// element fields are not reset here.
        /// </summary>
        public virtual void FreeWireframeModelObjects()
        {
            foreach (WireframeEdge edge in Wireframe.Edges)
            {
                edge.EndEdgeType.Release();
            }
            foreach (WireframeVertex vertex in Wireframe.Verts)
            {
                vertex.EndNodeType.Release();
            }
            foreach (WireframeFace face in Wireframe.Faces)
            {
                face.EndInfillType.Release();
            }
            foreach (WireframeAddonInfill addon in Wireframe.AddonInfills)
            {
                addon.EndInfillType.Release();
            }
        }
        /// <summary>
        /// Refreshes type reference model objects against the handle. Edge, node and infill types
        /// are updated when used or when their force flag is set; add-on infill types only when
        /// used. Errors are merged only from used types, so a forced update of an unused type adds
        /// nothing to E. The result is false if any update failed; &amp;= does not short-circuit,
        /// so every type is still updated after a failure.
        /// </summary>
        public bool UpdateTypeReferenceModelObject(H_ErrorPtr E,
            bool forceEdgeTypeReference = false,
            bool forceNodeTypeReference = false,
            bool forceInfillTypeReference = false)
        {
            bool bOk = true;

            foreach (EdgeTypeReferencePtr edgeType in this.EdgeTypes)
            {
                if (forceEdgeTypeReference || edgeType.IsUsed)
                {
                    bOk &= edgeType.UpdateModelObject(this.cFramework);
                    if (edgeType.IsUsed) E.Merge(edgeType.Errors);
                }
            }

            foreach (NodeTypeReferencePtr nodeType in this.NodeTypes)
            {
                if (forceNodeTypeReference || nodeType.IsUsed)
                {
                    bOk &= nodeType.UpdateModelObject(this.cFramework);
                    if (nodeType.IsUsed) E.Merge(nodeType.Errors);
                }
            }

            foreach (InfillTypeReferencePtr infillType in this.InfillTypes.Cast<InfillTypeReferencePtr>())
            {
                if (forceInfillTypeReference || infillType.IsUsed)
                {
                    bOk &= infillType.UpdateModelObject(this.cFramework);
                    if (infillType.IsUsed) E.Merge(infillType.Errors);
                }
            }
            foreach (InfillTypeReferencePtr infillType in this.AddonInfillTypes.Cast<InfillTypeReferencePtr>())
            {
                if (infillType.IsUsed)
                {
                    bOk &= infillType.UpdateModelObject(this.cFramework);
                    E.Merge(infillType.Errors);
                }
            }

            return bOk;
        }

        /// <summary>
        /// Position of edge in the list by reference equality on m_edge, or -1 when it is absent.
        /// </summary>
        public static int FindIndex(WireframeEdge edge, List<NormalizedEdge> normalizedEdges)
        {
            int index = 0;
            foreach (NormalizedEdge normEdge in normalizedEdges)
            {
                if (normEdge.m_edge == edge)
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// At the vertex where edge ends, copies edge's right alignment onto its right neighbour:
        /// into the neighbour's right side when the neighbour starts there, into its left side
        /// otherwise, and into both when the neighbour's inner enclosing angle is within 0.01 of
        /// pi. A side already set to another value is left unchanged and makes the result false.
        /// Only UNDEFINED sides are filled, so each side changes at most once and the recursion
        /// through PropagateEdgeAlignement comes to an end.
        /// </summary>
        public bool PropagateRightWireframeEndPosition(WireframeEdge edge,
            WireframeEdge rightEdge)
        {
            bool ret = true;
            bool isAlignementModified = false;
            if (edge.AlignementR != PositionEnum.UNDEFINED)
            {
                if (rightEdge.OrientedStartVertex == edge.OrientedEndVertex)
                {
                    if (rightEdge.AlignementR == PositionEnum.UNDEFINED)
                    {
                        rightEdge.AlignementR = edge.AlignementR;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (rightEdge.AlignementR != edge.AlignementR)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(rightEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (rightEdge.AlignementL == PositionEnum.UNDEFINED)
                        {
                            rightEdge.AlignementL = edge.AlignementR;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (rightEdge.AlignementL != edge.AlignementR)
                            {
                                ret = false;
                            }
                        }
                    }
                }
                else
                {
                    if (rightEdge.AlignementL == PositionEnum.UNDEFINED)
                    {
                        rightEdge.AlignementL = edge.AlignementR;
                        isAlignementModified = true;
                    }
                    else
                    {
                        ret &= rightEdge.AlignementL == edge.AlignementR;
                    }
                    if (NearEqual(rightEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (rightEdge.AlignementR == PositionEnum.UNDEFINED)
                        {
                            rightEdge.AlignementR = edge.AlignementR;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (rightEdge.AlignementR != edge.AlignementR)
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }
            // Propagation continues from the neighbour only when one of its sides changed; &&
            // short-circuits, so after a conflict the neighbour is not propagated further.
            if (isAlignementModified)
            {
                ret = ret && this.PropagateEdgeAlignement(rightEdge);
            }

            return ret;
        }

        /// <summary>
        /// Left-side counterpart at the end vertex: edge's left alignment goes into the left
        /// neighbour's left side when that neighbour starts at the shared vertex and into its right
        /// side otherwise, plus the other side when its inner enclosing angle is within 0.01 of pi.
        /// Sides already set to a different value make the result false.
        /// </summary>
        public bool PropagateLeftWireframeEndPosition(WireframeEdge edge, WireframeEdge leftEdge)
        {
            bool ret = true;
            bool isAlignementModified = false;
            if (edge.AlignementL != PositionEnum.UNDEFINED)
            {
                if (leftEdge.OrientedStartVertex == edge.OrientedEndVertex)
                {
                    if (leftEdge.AlignementL == PositionEnum.UNDEFINED)
                    {
                        leftEdge.AlignementL = edge.AlignementL;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (leftEdge.AlignementL != edge.AlignementL)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(leftEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (leftEdge.AlignementR == PositionEnum.UNDEFINED)
                        {
                            leftEdge.AlignementR = edge.AlignementL;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (leftEdge.AlignementR != edge.AlignementL)
                            {
                                ret = false;
                            }
                        }
                    }
                }
                else
                {
                    if (leftEdge.AlignementR == PositionEnum.UNDEFINED)
                    {
                        leftEdge.AlignementR = edge.AlignementL;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (leftEdge.AlignementR != edge.AlignementL)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(leftEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (leftEdge.AlignementL == PositionEnum.UNDEFINED)
                        {
                            leftEdge.AlignementL = edge.AlignementL;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (leftEdge.AlignementL != edge.AlignementL)
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }
            if (isAlignementModified)
            {
                ret = ret && this.PropagateEdgeAlignement(leftEdge);
            }

            return ret;
        }

        /// <summary>
        /// Start-vertex counterpart: at the vertex where edge starts, the right neighbour receives
        /// edge's left alignment, into its right side when both edges start at that vertex and its
        /// left side otherwise, and into both when its inner enclosing angle is within 0.01 of pi.
        /// Example: edge.AlignementL = INTERIOR and a neighbour also starting there with
        /// AlignementR UNDEFINED end with that AlignementR set to INTERIOR, and the neighbour is
        /// then propagated itself.
        /// </summary>
        public bool PropagateRightWireframeStartPosition(WireframeEdge edge, WireframeEdge rightEdge)
        {
            bool ret = true;
            bool isAlignementModified = false;
            if (edge.AlignementL != PositionEnum.UNDEFINED)
            {
                if (rightEdge.OrientedStartVertex == edge.OrientedStartVertex)
                {
                    if (rightEdge.AlignementR == PositionEnum.UNDEFINED)
                    {
                        rightEdge.AlignementR = edge.AlignementL;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (rightEdge.AlignementR != edge.AlignementL)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(rightEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (rightEdge.AlignementL == PositionEnum.UNDEFINED)
                        {
                            rightEdge.AlignementL = edge.AlignementL;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (rightEdge.AlignementL != edge.AlignementL)
                            {
                                ret = false;
                            }
                        }
                    }
                }
                else
                {
                    if (rightEdge.AlignementL == PositionEnum.UNDEFINED)
                    {
                        rightEdge.AlignementL = edge.AlignementL;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (rightEdge.AlignementL != edge.AlignementL)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(rightEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (rightEdge.AlignementR == PositionEnum.UNDEFINED)
                        {
                            rightEdge.AlignementR = edge.AlignementL;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (rightEdge.AlignementR != edge.AlignementL)
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }
            if (isAlignementModified)
            {
                ret = ret && this.PropagateEdgeAlignement(rightEdge);
            }

            return ret;
        }

        /// <summary>
        /// Start-vertex counterpart for the left neighbour: it receives edge's right alignment,
        /// into its left side when both edges start at the vertex and into its right side
        /// otherwise, plus the other side when its inner enclosing angle is within 0.01 of pi.
        /// </summary>
        public bool PropagateLeftWireframeStartPosition(WireframeEdge edge, WireframeEdge leftEdge)
        {
            bool ret = true;
            bool isAlignementModified = false;
            if (edge.AlignementR != PositionEnum.UNDEFINED)
            {
                if (leftEdge.OrientedStartVertex == edge.OrientedStartVertex)
                {
                    if (leftEdge.AlignementL == PositionEnum.UNDEFINED)
                    {
                        leftEdge.AlignementL = edge.AlignementR;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (leftEdge.AlignementL != edge.AlignementR)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(leftEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (leftEdge.AlignementR == PositionEnum.UNDEFINED)
                        {
                            leftEdge.AlignementR = edge.AlignementR;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (leftEdge.AlignementR != edge.AlignementR)
                            {
                                ret = false;
                            }
                        }
                    }
                }
                else
                {
                    if (leftEdge.AlignementR == PositionEnum.UNDEFINED)
                    {
                        leftEdge.AlignementR = edge.AlignementR;
                        isAlignementModified = true;
                    }
                    else
                    {
                        if (leftEdge.AlignementR != edge.AlignementR)
                        {
                            ret = false;
                        }
                    }
                    if (NearEqual(leftEdge.Category.InnerEnclosingAngle, Math.PI, 0.01))
                    {
                        if (leftEdge.AlignementL == PositionEnum.UNDEFINED)
                        {
                            leftEdge.AlignementL = edge.AlignementR;
                            isAlignementModified = true;
                        }
                        else
                        {
                            if (leftEdge.AlignementL != edge.AlignementR)
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }
            if (isAlignementModified)
            {
                ret = ret && this.PropagateEdgeAlignement(leftEdge);
            }

            return ret;
        }

        /// <summary>
        /// Orders the edges around vertex through StdNodeNumberer's 2D projection and reordering,
        /// then propagates edge's end alignments to the neighbours just after and just before it in
        /// that order, wrapping at both ends. Example: with 3 edges and edge at index 2, the right
        /// neighbour is index 0 and the left one index 1; with a single edge both neighbours are
        /// the edge itself.
        /// </summary>
        public bool PropagateEndEdgeAlignement(WireframeEdge edge, WireframeVertex vertex)
        {
            bool ret = true;
            var nodeNumberer = new StdNodeNumberer(vertex);
            List<NormalizedEdge> normalizedEdges = nodeNumberer.NormalizedEdges;
            nodeNumberer.Compute2DProjection(normalizedEdges);
            nodeNumberer.Reorder2DProjection(normalizedEdges);

            // FindIndex compares by reference, so edge must be one of the edges collected around
            // vertex; if not, false is returned with nothing changed.
            int index = FindIndex(edge, normalizedEdges);
            if (index < 0)
            {
                return false;
            }

            int rightIndex = index + 1;
            if (rightIndex >= normalizedEdges.Count)
            {
                rightIndex -= normalizedEdges.Count;
            }

            WireframeEdge rightEdge = normalizedEdges[rightIndex].m_edge;

            // Both neighbour calls run; the value returned is the one assigned by the second,
            // left-side call.
            ret = this.PropagateRightWireframeEndPosition(edge, rightEdge);

            int leftIndex = index - 1;
            if (leftIndex < 0)
            {
                leftIndex += normalizedEdges.Count;
            }

            WireframeEdge leftEdge = normalizedEdges[leftIndex].m_edge;

            ret = this.PropagateLeftWireframeEndPosition(edge, leftEdge);

            return ret;
        }

        /// <summary>
        /// Same as PropagateEndEdgeAlignement but around the start vertex, using the Start variants
        /// for the right and left neighbours.
        /// </summary>
        public bool PropagateStartEdgeAlignement(WireframeEdge edge, WireframeVertex vertex)
        {
            bool ret = true;
            var nodeNumberer = new StdNodeNumberer(vertex);
            List<NormalizedEdge> normalizedEdges = nodeNumberer.NormalizedEdges;
            nodeNumberer.Compute2DProjection(normalizedEdges);
            nodeNumberer.Reorder2DProjection(normalizedEdges);

            int index = FindIndex(edge, normalizedEdges);
            if (index < 0)
            {
                return false;
            }

            int rightIndex = index + 1;
            if (rightIndex >= normalizedEdges.Count)
            {
                rightIndex -= normalizedEdges.Count;
            }

            WireframeEdge rightEdge = normalizedEdges[rightIndex].m_edge;

            ret = this.PropagateRightWireframeStartPosition(edge, rightEdge);

            int leftIndex = index - 1;
            if (leftIndex < 0)
            {
                leftIndex += normalizedEdges.Count;
            }

            WireframeEdge leftEdge = normalizedEdges[leftIndex].m_edge;

            ret = this.PropagateLeftWireframeStartPosition(edge, leftEdge);

            return ret;
        }

        /// <summary>
        /// The end vertex is handled first; &amp;&amp; skips the start vertex when the end side
        /// reported a conflict.
        /// </summary>
        public bool PropagateEdgeAlignement(WireframeEdge edge)
        {
            bool ret = this.PropagateEndEdgeAlignement(edge, (WireframeVertex)edge.OrientedEndVertex);
            ret = ret && this.PropagateStartEdgeAlignement(edge, (WireframeVertex)edge.OrientedStartVertex);
            return ret;
        }

        /// <summary>
        /// Refreshes edge types around faces that have an infill type and an invalid around-state.
        /// A face inside an infill group uses the edge types of that group's parent face infill
        /// type, which is null when that face has none; other faces use the framework's list.
        /// </summary>
        public void UpdateEdgesTypeAroundFromInfillType()
        {
            foreach (WireframeFace face in this.Wireframe.Faces)
            {
                if (face.InfillType != null && !face.IsEdgesTypeAroundValid)
                {
                    EdgeTypeReferenceList edgeTypes = this.EdgeTypes;
                    WireframeInfillGroup infillGroup = face.Group.ParentGroup as WireframeInfillGroup;
                    if (infillGroup != null)
                    {
                        edgeTypes = infillGroup.ParentFace.InfillType?.EdgeTypes;
                    }
                    face.UpdateEdgeTypeAroundFromInfillType(edgeTypes);
                }
            }
        }

        /// <summary>
        /// Recomputes all edge alignments from scratch: each edge takes its type's left and right
        /// alignment, or UNDEFINED without a type, and edges with any defined side seed the
        /// propagation. Seeds run in Wireframe.Edges order, so the first seed that reaches an
        /// undefined side decides it and later disagreeing seeds report false. Sides still
        /// UNDEFINED at the end become EXTERIOR.
        /// </summary>
        public bool PropagateEdgeAlignement()
        {
            bool ret = true;
            var edgesToPropagate = new List<WireframeEdge>();

            foreach (WireframeEdge edge in this.Wireframe.Edges)
            {
                // Values written by earlier propagation runs are discarded here, because each edge
                // restarts from its type.
                if (edge.EdgeType == null)
                {
                    edge.AlignementR = PositionEnum.UNDEFINED;
                    edge.AlignementL = PositionEnum.UNDEFINED;
                }
                else
                {
                    edge.AlignementR = edge.EdgeType.AlignementEdgeR;
                    edge.AlignementL = edge.EdgeType.AlignementEdgeL;
                }

                if (edge.AlignementR != PositionEnum.UNDEFINED || edge.AlignementL != PositionEnum.UNDEFINED)
                {
                    edgesToPropagate.Add(edge);
                }
            }

            foreach (WireframeEdge edge in edgesToPropagate)
            {
                // Placing the call before && ret makes every seed propagate even after an earlier
                // one failed.
                ret = PropagateEdgeAlignement(edge) && ret;
            }

            foreach (WireframeEdge edge in this.Wireframe.Edges)
            {
                if (edge.AlignementR == PositionEnum.UNDEFINED)
                {
                    edge.AlignementR = PositionEnum.EXTERIOR;
                }

                if (edge.AlignementL == PositionEnum.UNDEFINED)
                {
                    edge.AlignementL = PositionEnum.EXTERIOR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Recomputes alignments and invalidates the model object of each edge whose left or right
        /// alignment changed, so those edges are regenerated on the next update. The SortedList
        /// uses the default comparer, so WireframeEdge must be comparable and distinct edges must
        /// not compare equal, or one snapshot overwrites another.
        /// </summary>
        public void UpdateEdgeAlignement()
        {
            var rightAlignements = new SortedList<WireframeEdge, PositionEnum>();
            var leftAlignements = new SortedList<WireframeEdge, PositionEnum>();

            foreach (WireframeEdge edge in this.Wireframe.Edges)
            {
                rightAlignements[edge] = edge.AlignementR;
                leftAlignements[edge] = edge.AlignementL;

                edge.AlignementR = PositionEnum.UNDEFINED;
                edge.AlignementL = PositionEnum.UNDEFINED;
            }

            this.PropagateEdgeAlignement();

            foreach (WireframeEdge edge in this.Wireframe.Edges)
            {
                if (rightAlignements[edge] != edge.AlignementR || leftAlignements[edge] != edge.AlignementL)
                {
                    edge.InvalidateModelObject();
                }
            }
        }

        /// <summary>
        /// Full refresh. CuttingErrorRisk is cleared first because edge regeneration only ORs into
        /// it; then infill usage, type references and the wireframe model objects are updated in
        /// that order.
        /// </summary>
        public void MakeValuesAll(H_ErrorPtr E)
        {
            this.Wireframe.CuttingErrorRisk = false;

            this.CheckIsInfillUsed();
            this.UpdateTypeReferenceModelObject(E);
            this.UpdateWireframeModelObject(E);
        }

        /// <summary>
        /// Spreads INTERIOR alignment breadth-first from faces that have it to neighbours across
        /// shared edges. A neighbour joins only if its alignment is UNDEFINED and the dot product
        /// of the normals exceeds 0.9999, which for unit normals is within about 0.8 degrees.
        /// Marking a face INTERIOR before queueing it stops it from being queued twice, so the loop
        /// ends.
        /// </summary>
        public void PropagateInfillAlignement()
        {
            var facesToPropagate = new List<WireframeFace>();

            foreach (WireframeFace face in this.Wireframe.Faces)
            {
                if (face.Alignement == PositionEnum.INTERIOR)
                {
                    facesToPropagate.Add(face);
                }
            }

            while (facesToPropagate.Count > 0)
            {
                WireframeFace propagatedFace = facesToPropagate[0];
                facesToPropagate.Remove(propagatedFace);
                foreach (WireframeEdge edge in propagatedFace.Edges)
                {
                    foreach (WireframeFace face in edge.Faces)
                    {
                        if (face != propagatedFace && face.Alignement == PositionEnum.UNDEFINED)
                        {
                            if (Vect3.Dot(propagatedFace.Normal, face.Normal) > 0.9999)
                            {
                                face.Alignement = PositionEnum.INTERIOR;
                                facesToPropagate.Add(face);
                            }
                        }
                    }
                }
            }
        }

        public void CalculateInfillAlignement()
        {
            //propageation des positions
            //a partir de l'alignement des aretes
            foreach (WireframeFace face in this.Wireframe.Faces)
            {
                face.SetInfillAlignementFromEdges();
            }

            //propageation d'alignement interieur
            this.PropagateInfillAlignement();

            // Faces left UNDEFINED by both steps take the building type default: INTERIOR for DOOR
            // and STAIR, EXTERIOR for every other type.
            foreach (WireframeFace face in this.Wireframe.Faces)
            {
                if (face.Alignement == PositionEnum.UNDEFINED)
                {
                    if (this.BuildingType == BuildingTypeEnum.DOOR || this.BuildingType == BuildingTypeEnum.STAIR)
                    {
                        face.Alignement = PositionEnum.INTERIOR;
                    }
                    else
                    {
                        face.Alignement = PositionEnum.EXTERIOR;
                    }
                }
            }
        }
        /// <summary>
        /// Regenerates the wireframe's model objects between PushRootVariables1 and PopVariables1
        /// on the handle. A null error object is replaced by a new M_Error so the PushId and Merge
        /// calls further down have a target. Edge types around faces and edge alignments are set
        /// before infill alignment is derived from edges, and all three before UpdateModelObject,
        /// whose parameters carry the alignments. Usage is checked after the pop.
        /// </summary>
        public bool UpdateWireframeModelObject(H_ErrorPtr E)
        {
            if (E == null)
            {
                E = new M_Error();
            }

            InterfClass.syrotecInterface.PushRootVariables1(this.CFramework);

            this.UpdateEdgesTypeAroundFromInfillType();
            this.PropagateEdgeAlignement();
            this.CalculateInfillAlignement();

            bool bOk = this.UpdateModelObject(this.Wireframe, E);

            InterfClass.syrotecInterface.PopVariables1(this.CFramework);

            this.CheckIsUsed();

            return bOk;
        }

        /// <summary>
        /// Reads heights from the first block of the first chain only; both stay 0 when the
        /// structure is not a block structure, has no chains, or that first block is neither an
        /// IBlock nor a PergolaMain. An IBlock recomputes its shape first so its shape reference
        /// values are current.
        /// </summary>
        public virtual void GetFirstBlockEaveAndRidgeHeight(ref double eaveHeight, ref double ridgeHeight)
        {
            eaveHeight = 0;
            ridgeHeight = 0;

            if (structure != null)
            {
                if (structure is BuildingBlockStructure blockStructure)
                {
                    if (blockStructure.Blocks.ChainCount > 0)
                    {
                        IEnumerator<BuildingBlockChain> chains = blockStructure.Blocks.Chains.GetEnumerator();
                        chains.MoveNext();
                        BuildingBlockChain chain = chains.Current;
                        IEnumerator<BuildingBlock> blocks = chain.Blocks.GetEnumerator();
                        blocks.MoveNext();
                        if (blocks.Current is IBlock)
                        {
                            IBlock firstBlock = blocks.Current as IBlock;
                            firstBlock.ComputeShapeFromW();
                            eaveHeight = firstBlock.ShapeReference.EveHeight.D;
                            ridgeHeight = firstBlock.ShapeReference.RidgeHeight.D;
                        }
                        else if (blocks.Current is PergolaMain)
                        {
                            PergolaMain firstBlock = blocks.Current as PergolaMain;
                            eaveHeight = firstBlock.EveHeight;
                            ridgeHeight = firstBlock.RidgeHeight;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Elements of the given type, matched by pointer equality, plus elements named "---" when
        /// the given type is also named "---". &amp;&amp; binds tighter than ||, so the two tests
        /// are alternatives; with a null type the name test never matches.
        /// </summary>
        public List<WireframeEdge> ListElement(EdgeTypeReferencePtr edgeType)
        {
            return this.Wireframe.Edges.Where(edge => edge.EdgeType != null && edge.EdgeType.PointersAreEquals(edgeType)
                || (edge.EdgeTypeName == "---" && edgeType?.Name == "---")).ToList();
        }

        public List<WireframeVertex> ListElement(NodeTypeReferencePtr nodeType)
        {
            return this.Wireframe.Verts.Where(vertex => vertex.NodeType != null && vertex.NodeType.PointersAreEquals(nodeType)
                || (vertex.NodeTypeName == "---" && nodeType?.Name == "---")).ToList();
        }

        public List<WireframeFace> ListElement(InfillTypeReferencePtr infillType)
        {
            return this.Wireframe.Faces.Where(face => face.InfillType != null && face.InfillType.PointersAreEquals(infillType)
                || (face.InfillTypeName == "---" && infillType?.Name == "---")).ToList();
        }

        public List<WireframeAddonInfill> ListAddonsOfType(InfillTypeReferencePtr infillType)
        {
            return this.Wireframe.AddonInfills.Where(addon => addon.InfillType != null && addon.InfillType.PointersAreEquals(infillType)
                || (addon.InfillTypeName == "---" && infillType?.Name == "---")).ToList();
        }

        /// <summary>
        /// Sets the type on each edge and mirrors its name into the resource, writing "---" when
        /// type is null.
        /// </summary>
        public void ReassignEdgeType(EdgeTypeReferencePtr type, List<WireframeEdge> ElementList)
        {
            foreach (WireframeEdge edge in ElementList)
            {
                edge.EdgeType = type;
                edge.Resource.Name = type?.Name ?? "---";
            }
        }

        /// <summary>
        /// Same for vertices: the resource name follows the node type, or "---" when it is null.
        /// </summary>
        public void ReassignNodeType(NodeTypeReferencePtr type, List<WireframeVertex> ElementList)
        {
            foreach (WireframeVertex vertex in ElementList)
            {
                vertex.NodeType = type;
                vertex.Resource.Name = type?.Name ?? "---";
            }
        }

        public void ReassignInfillType(InfillTypeReferencePtr type, List<WireframeFace> faces)
        {
            foreach (WireframeFace face in faces)
            {
                face.ReassignInfillType(type);
            }
        }

        /// <summary>
        /// A name starting with "---" clears the type. Otherwise the type is set and, for a
        /// DOUBLE_ANGLE type, both side angles are reset to half of StructAngle when their sum
        /// differs from it by more than 0.01. Example: StructAngle 2.0 with L = R = 0.6 sums to
        /// 1.2, off by 0.8, so both become 1.0. edt must not be null, since its Name is read.
        /// </summary>
        public void ApplyEdgeType(EdgeTypeReferencePtr edt, List<WireframeEdge> EdgeList)
        {
            foreach (WireframeEdge Edg in EdgeList)
            {
                if (edt.Name.StartsWith("---"))
                {
                    Edg.EdgeType = null;
                }
                else
                {
                    Edg.EdgeType = edt;
                    if (edt.EdgeAngleType == EdgeAngleTypeEnum.DOUBLE_ANGLE && Math.Abs(Edg.StructAngleL + Edg.StructAngleR - Edg.StructAngle) > 0.01)
                    {
                        Edg.StructAngleR = Edg.StructAngle / 2;
                        Edg.StructAngleL = Edg.StructAngleR;
                    }
                }
            }
        }

        /// <summary>
        /// Same "---" rule for nodes; nodeType must not be null, since its Name is read.
        /// </summary>
        public void ApplyNodeType(NodeTypeReferencePtr nodeType, List<WireframeVertex> SelectedElementList)
        {
            foreach (WireframeVertex vertex in SelectedElementList)
            {
                if (nodeType.Name.StartsWith("---"))
                {
                    vertex.NodeType = null;
                }
                else
                {
                    vertex.NodeType = nodeType;
                }
            }
        }

        /// <summary>
        /// Applies or clears the infill type per face. A face that refuses the type keeps its old
        /// one and gets no framework update or invalidation, and the result becomes false; the
        /// remaining faces are still processed.
        /// </summary>
        public bool ApplyInfillType(InfillTypeReferencePtr infillType, List<WireframeFace> SelectedElementList)
        {
            var ret = true;
            foreach (WireframeFace face in SelectedElementList)
            {
                var bDoTreatment = true;
                if (infillType.Name.StartsWith("---"))
                {
                    face.InfillType = null;
                }
                else
                {
                    if (!face.CanApplyInfillType(infillType))
                    {
                        ret = bDoTreatment = false;
                    }
                    else
                    {
                        face.InfillType = infillType;
                    }
                }

                if (bDoTreatment)
                {
                    face.UpdateInfillFramework();
                    face.InvalidateEdgesTypeAround();
                }
            }

            return ret;
        }

        /// <summary>
        /// Applies or clears the type on each add-on; there is no compatibility check and the
        /// result is always true.
        /// </summary>
        public bool ApplyAddonInfillType(InfillTypeReferencePtr infillType, List<WireframeAddonInfill> SelectedElementList)
        {
            var ret = true;
            foreach (WireframeAddonInfill addonInfill in SelectedElementList)
            {
                if (infillType.Name.StartsWith("---"))
                {
                    addonInfill.InfillType = null;
                }
                else
                {
                    addonInfill.InfillType = infillType;
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies infill type, grid and ForceEqualSash from the clipboard face. A clipboard type
        /// named "---" clears the type; any other value, null included, is copied as is. The edges
        /// around are invalidated before the grid is cloned, and model object and geometry are
        /// invalidated last so the next update regenerates the face.
        /// </summary>
        public void InfillPaste(WireframeFace faceClipBoard, WireframeFace face)
        {
            if (faceClipBoard.InfillType != null && faceClipBoard.InfillType.Name.StartsWith("---"))
            {
                face.InfillType = null;
            }
            else
            {
                face.InfillType = faceClipBoard.InfillType;
            }
            face.InvalidateEdgesTypeAround();

            face.cloneInfillGrid(faceClipBoard.InfillGrid);
            face.ForceEqualSash = faceClipBoard.ForceEqualSash;
            face.InvalidateModelObject(false);
            face.InvalidateGeometry();
        }

        /// <summary>
        /// Serializes the structure into the handle, then stores summary values on it. The
        /// wireframe is organized first so the written data matches its current state. Version 3
        /// layout: version byte, building type as int32, structure, Static3DModel; the loaders
        /// branch on this version.
        /// </summary>
        public void SaveWireframeToSyrotec()
        {
            this.Structure.Wireframe.OrganizeDataStructure();

            byte version = 3;

            // Two passes over the same data: HN_MemorySizer only measures so the writer can be
            // created with the exact size, then the same fields are written for real. Both
            // sequences must stay identical field for field.
            var SizerWriter = new HN_MemorySizer();
            SizerWriter.writeByte(version, "version");
            SizerWriter.writeInt32((int)this.BuildingType, "BuildingType");
            this.structure.Write(SizerWriter);
            StructureSerializationUtility.Write(this.Static3DModel, SizerWriter);

            var Writer = new HN_MemoryBufferWriter(SizerWriter.getSize());
            Writer.writeByte(version, "version");
            Writer.writeInt32((int)this.BuildingType, "BuildingType");
            this.structure.Write(Writer);
            StructureSerializationUtility.Write(this.Static3DModel, Writer);

            this.cFramework.SetWriter(Writer);

            SizerWriter.Release();
            Writer.Release();

            double w = 0d, h = 0d;

            // The index fields are reset before the shape test, so a model that is no longer a
            // one-by-one rectangle does not keep old values.
            this.cFramework.InfillTypeIndex = -1;
            this.cFramework.EdgeTypeIndexes = null;
            bool isOneByOneRectangle = this.IsOneByOneRectangle();
            this.cFramework.IsOneByOneRectangle = isOneByOneRectangle;
            // For a one-by-one rectangle the handle gets the 2D width and height plus the root
            // face's infill type index and the indexes of the edge types used around it; otherwise
            // width and height come from the first covering face, and with no covering face they
            // keep their old values.
            if (isOneByOneRectangle)
            {
                this.GetGlobalDimensions2D(ref w, ref h);
                this.cFramework.Width = w;
                this.cFramework.Height = h;
                this.cFramework.InfillTypeIndex = this.GetInfillTypeReferenceIndex();
                this.cFramework.EdgeTypeIndexes = this.GetEdgeTypeReferencesArround();
            }
            else if (this.Wireframe.CoveringFaces.Count > 0)
            {
                this.cFramework.Width = this.Wireframe.CoveringFaces.First().Width;
                this.cFramework.Height = this.Wireframe.CoveringFaces.First().Height;
            }
            // SashNumber is written only for infill grids, as the number of root sashes.
            if (this.IsInfillGrid())
            {
                this.cFramework.SashNumber = this.Wireframe.RootSashes.Count();
            }
        }

        /// <summary>
        /// Loads with no sash profile source, so UpdateSashProfiles reads the sash edge names from
        /// the handle.
        /// </summary>
        public virtual bool LoadWireframeFromSyrotec(H_ErrorPtr E)
        {
            return this.LoadWireframeFromSyrotec(E, null);
        }

        /// <summary>
        /// Full load. With no buffer in the handle nothing changes and true is returned; a version
        /// below 1 pushes FrameworkOldVersion and returns false before anything is replaced.
        /// Otherwise the new structure is installed and rebuilt in a fixed order: dimensions
        /// adapted to the handle, classes analysed, sash profile names set, type references updated
        /// and linked, events subscribed, block dimensions, covering face ids and edge references
        /// set, and model objects regenerated last.
        /// </summary>
        public virtual bool LoadWireframeFromSyrotec(H_ErrorPtr E, InfillTypeReferencePtr infillType)
        {
            var bOk = true;

            Structure loadedStructure = null;
            Structure ifcStructure = null;

            HN_MemoryBufferReader reader = this.cFramework.GetReader();

            if (reader != null)
            {
                // Taken before the structure is replaced, because Wireframe resolves through
                // structure and afterwards would return the new model's updater.
                SceneUpdater oldUpdater = this.Wireframe.SceneUpdater;

                byte version = reader.readByte("version");

                if (version < 1)
                {
                    E.PushId(FrameworkOldVersion);
                    return false;
                }
                // Versions 1 and 2 have no building type field and hold a block structure; for
                // INFILL_GRID, DOOR and STAIR its content is copied into a plain Structure.
                if (version < 3)
                {
                    ifcStructure = new BuildingBlockStructure(new BuildingBlockWireframeModel());
                    ifcStructure.Read(reader);
                    if (this.BuildingType == BuildingTypeEnum.INFILL_GRID ||
                        this.BuildingType == BuildingTypeEnum.DOOR ||
                        this.BuildingType == BuildingTypeEnum.STAIR)
                    {
                        loadedStructure = new Structure(new WireframeModel());
                        loadedStructure.CopyFrom(ifcStructure);
                    }
                    else
                    {
                        loadedStructure = ifcStructure;
                    }
                }
                else
                {
                    // The stored type decides which Structure subclass reads the data, so the read
                    // stays in step with what the save wrote.
                    BuildingTypeEnum loadedBuildingType = (BuildingTypeEnum)reader.readInt32("BuildingType");
                    ifcStructure = StructureFactory.CreateStructure(loadedBuildingType);
                    ifcStructure.Read(reader);

                    // Stored and current types differ: the read data is kept only when the stored
                    // type is DOOR or the current one is STAIR or PARAMETRIC_DOOR; in every other
                    // case a new empty structure for the current type is used and the stored
                    // geometry is dropped.
                    if (loadedBuildingType != this.BuildingType)
                    {
                        if (loadedBuildingType != BuildingTypeEnum.DOOR
                            && this.BuildingType != BuildingTypeEnum.STAIR
                            && this.BuildingType != BuildingTypeEnum.PARAMETRIC_DOOR)
                        {
                            loadedStructure = StructureFactory.CreateStructure(this.BuildingType);
                        }
                        else
                        {
                            loadedStructure = ifcStructure;
                        }
                    }
                    else
                    {
                        // Same type: the structure is kept as the factory made it for this type,
                        // so the next save writes what the next load reads.
                        loadedStructure = ifcStructure;
                    }
                }
                
                // Static3DModel follows the structure in the buffer from version 2 on, matching
                // the write order of SaveWireframeToSyrotec.
                if (version >= 2)
                {
                    StructureSerializationUtility.Read(this.Static3DModel, reader);
                }
                reader.Release();

                if (loadedStructure != null)
                {
                    loadedStructure.Wireframe.OrganizeDataStructure();
                    this.structure = loadedStructure;
                    // The old scene updater is moved onto the new wireframe so the scene keeps
                    // receiving change notifications.
                    loadedStructure.Wireframe.SceneUpdater = oldUpdater;
                    this.Wireframe.PushOperationGroup(this.Wireframe.DefaultOperationGroup);
                    this.Wireframe.InitProjectElementData();

                    this.AdaptGlobalDimensions();

                    // Classes are analysed on root elements only. UpdateSashProfiles depends on
                    // EdgeClass, so it must follow the analysis, and it changes EdgeTypeName
                    // before LinkElementType is called.
                    EdgeClass.ModelAnalysis(this.Wireframe.RootEdges, this.BuildingType);
                    NodeClass.ModelAnalysis(this.Wireframe.RootVerts, this.BuildingType);
                    InfillClass.ModelAnalysis(this.Wireframe.RootFaces, this.BuildingType);

                    this.UpdateSashProfiles(infillType);

                    this.CheckIsInfillUsed();
                    // Edge and node references are forced to update; infill references only when
                    // used.
                    this.UpdateTypeReferenceModelObject(E, true, true);
                    this.Wireframe.LinkElementType(this.edgeTypeReferences, this.nodeTypeReferences, this.infillTypesReferences, this.addonInfillTypesReferences,
                        true);
                    // Subscribes handlers on the new wireframe and structure; handlers added
                    // earlier remain on the replaced objects.
                    this.SetWireframeDelegates();

                    this.InitBlocksDimensions();
                    this.FixBlocksCoveringFace();
                    // UpdateEdgeReference must come before the regeneration: gutter and ridge
                    // edges read the model's reference edges when their slope offset is computed.
                    this.UpdateEdgeReference();
                    bOk = this.UpdateWireframeModelObject(E) && bOk;

                    this.Wireframe.UndoRedo.ClearCurrentDiff();
                }
            }

            return bOk;
        }

        /// <summary>
        /// Rewrites the handle's buffer in the version 3 layout without installing anything: the
        /// structure is read into a local, organized, its covering faces updated and written back
        /// with this framework's building type in the header. From version 2 on, this framework's
        /// Static3DModel is read from the buffer and written out again. Returns false when there is
        /// no buffer, the version is below 1 or no structure was read.
        /// </summary>
        public virtual bool ExpandCompress()
        {
            Structure loadedStructure = null;
            HN_MemoryBufferReader reader = this.cFramework.GetReader();

            if (reader != null)
            {
                byte version = reader.readByte("version");

                if (version < 1)
                {
                    reader.Release();
                    return false;
                }
                if (version < 3)
                {
                    loadedStructure = new BuildingBlockStructure(new BuildingBlockWireframeModel());
                    loadedStructure.Read(reader);
                    if (version >= 2)
                    {
                        StructureSerializationUtility.Read(this.Static3DModel, reader);
                    }
                }
                else
                {
                    BuildingTypeEnum loadedBuildingType = (BuildingTypeEnum)reader.readInt32("BuildingType");
                    loadedStructure = StructureFactory.CreateStructure(loadedBuildingType);
                    loadedStructure.Read(reader);
                    if (version >= 2)
                    {
                        StructureSerializationUtility.Read(this.Static3DModel, reader);
                    }
                }
                if (loadedStructure == null)
                {
                    reader.Release();
                    return false;
                }
                loadedStructure.Wireframe.OrganizeDataStructure();
                loadedStructure.Wireframe.UpdateCoveringFaces();
                // Same sizer-then-writer two-pass scheme as SaveWireframeToSyrotec, and the two
                // sequences must match.
                byte newVersion = 3;
                var SizerWriter = new HN_MemorySizer();
                SizerWriter.writeByte(newVersion, "version");
                SizerWriter.writeInt32((int)this.BuildingType, "BuildingType");
                loadedStructure.Write(SizerWriter);
                StructureSerializationUtility.Write(this.Static3DModel, SizerWriter);

                var Writer = new HN_MemoryBufferWriter(SizerWriter.getSize());
                Writer.writeByte(newVersion, "version");
                Writer.writeInt32((int)this.BuildingType, "BuildingType");
                loadedStructure.Write(Writer);
                StructureSerializationUtility.Write(this.Static3DModel, Writer);
                this.cFramework.SetWriter(Writer);

                reader.Release();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lighter load than LoadWireframeFromSyrotec. It installs the structure and organises it,
        /// but does no class analysis, type linking or model object rebuild. Delegates are not
        /// re-attached here, and the scene updater is not carried over. It returns true even when
        /// no buffer exists.
        /// </summary>
        public virtual bool LoadWireframeModelFromSyrotec(H_ErrorPtr E)
        {
            bool bOk = true;

            Structure loadedStructure = null;

            HN_MemoryBufferReader reader = this.cFramework.GetReader();

            if (reader != null)
            {
                byte version = reader.readByte("version");

                if (version < 1)
                {
                    reader.Release();
                    return false;
                }
                // Older buffers are handled as in LoadWireframeFromSyrotec; for version 3 the
                // stored building type is used as is, even when it differs from BuildingType.
                if (version < 3)
                {
                    var ifcStructure = new BuildingBlockStructure(new BuildingBlockWireframeModel());
                    ifcStructure.Read(reader);
                    if (ifcStructure != null &&
                        (this.BuildingType == BuildingTypeEnum.INFILL_GRID ||
                        this.BuildingType == BuildingTypeEnum.DOOR ||
                        this.BuildingType == BuildingTypeEnum.STAIR))
                    {
                        loadedStructure = new Structure(new WireframeModel());
                        loadedStructure.CopyFrom(ifcStructure);
                    }
                    else
                    {
                        loadedStructure = ifcStructure;
                    }
                }
                else
                {
                    BuildingTypeEnum loadedBuildingType = (BuildingTypeEnum)reader.readInt32("BuildingType");
                    loadedStructure = StructureFactory.CreateStructure(loadedBuildingType);
                    loadedStructure.Read(reader);
                }
                if (version >= 2)
                {
                    StructureSerializationUtility.Read(this.Static3DModel, reader);
                }
                reader.Release();

                if (loadedStructure != null)
                {
                    this.structure = loadedStructure;

                    WireframeModel wModel = loadedStructure.Wireframe;
                    wModel.OrganizeDataStructure();
                }
            }

            return bOk;
        }

        /// <summary>
        /// Light load, fit the model to the handle's width and height, and write it back. Returns
        /// false only when the light load does, which happens for a version below 1.
        /// </summary>
        public bool UpdateWireframeModelGlobalDimensions(H_ErrorPtr E)
        {
            if (LoadWireframeModelFromSyrotec(E))
            {
                this.AdaptGlobalDimensions();

                this.SaveWireframeToSyrotec();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Light load, link the types with false as last argument, unlike the full load, rebuild
        /// each root face's infill framework with ForceEqualSash set, reset the static model limits
        /// for the building type, and save. Returns false only when the light load fails.
        /// </summary>
        public bool ActualizeInfillFrameworks(H_ErrorPtr E)
        {
            if (LoadWireframeModelFromSyrotec(E))
            {
                this.Wireframe.LinkElementType(this.edgeTypeReferences,
                    this.nodeTypeReferences,
                    this.infillTypesReferences,
                    this.addonInfillTypesReferences,
                    false);

                List<WireframeFace> faces = this.Wireframe.RootFaces.ToList();
                foreach (WireframeFace face in faces)
                {
                    face.UpdateInfillFramework();
                    face.ForceEqualSash = true;
                }
                this.Static3DModel.SetDefaultLimits(this.BuildingType);
                this.SaveWireframeToSyrotec();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Reconciles the model with the handle's Width and Height. A zero handle value takes the
        /// model's value; a different non-zero value resizes the model to it. Example: handle width
        /// 0 and model 1200 set the handle to 1200; handle width 1500 and model 1200 call
        /// SetGlobalWidth2D(1500). One-by-one rectangles compare exactly and refresh structure and
        /// covering faces once after both sides; other shapes compare with NearEqual and regenerate
        /// model objects after each resized side.
        /// </summary>
        private void AdaptGlobalDimensions()
        {
            if (this.IsOneByOneRectangle())
            {
                bool bResize = false;
                double w = 0d, h = 0d;

                this.GetGlobalDimensions2D(ref w, ref h);
                if (this.cFramework.Width == 0)
                {
                    this.cFramework.Width = w;
                }
                else if (this.cFramework.Width != w)
                {
                    this.SetGlobalWidth2D(this.cFramework.Width);
                    bResize = true;
                }
                if (this.cFramework.Height == 0)
                {
                    this.cFramework.Height = h;
                }
                else if (this.cFramework.Height != h)
                {
                    this.SetGlobalHeight2D(this.cFramework.Height);
                    bResize = true;
                }
                if (bResize)
                {
                    this.structure.UpdateModelFromObjects();
                    this.Wireframe.UpdateAllCoveringFaces();
                }
            }
            else if (this.Wireframe.CoveringFaces.Count > 0)
            {
                double w = this.Wireframe.CoveringFaces.First().Width;
                double h = this.Wireframe.CoveringFaces.First().Height;
                if (this.cFramework.Width == 0)
                {
                    this.cFramework.Width = w;
                }
                else
                {
                    if (!Utility.NearEqual(this.cFramework.Width, w))
                    {
                        this.Wireframe.ResizeGlobalWidth(this.cFramework.Width);
                        this.UpdateWireframeModelObject(new M_Error());
                    }
                }
                if (this.cFramework.Height == 0)
                {
                    this.cFramework.Height = h;
                }
                else
                {
                    if (!Utility.NearEqual(this.cFramework.Height, h))
                    {
                        this.Wireframe.ResizeGlobalHeight(this.cFramework.Height);
                        this.UpdateWireframeModelObject(new M_Error());
                    }
                }
            }
        }

        /// <summary>
        /// For each root sash, numbered from 1, reads SASH_n_LEFT, _RIGHT, _TOP and _BOTTOM from
        /// the given infill type's end type, or from the handle when there is none, and writes each
        /// found name onto the sash edges of the matching EdgeClass. Example: the second sash reads
        /// SASH_2_TOP for its SASH_TOP edges. A name left null keeps the edge's current one, and
        /// edges of other classes are untouched.
        /// </summary>
        internal void UpdateSashProfiles(InfillTypeReferencePtr infillType)
        {
            int index = 1;
            foreach (WireframeSash sash in this.Wireframe.RootSashes)
            {
                string sashLeftType = null;
                string sashRightType = null;
                string sashTopType = null;
                string sashBottomType = null;

                if (infillType != null && infillType.EndType != null)
                {
                    infillType.EndType.Gets("SASH_" + index + "_LEFT", ref sashLeftType);
                    infillType.EndType.Gets("SASH_" + index + "_RIGHT", ref sashRightType);
                    infillType.EndType.Gets("SASH_" + index + "_TOP", ref sashTopType);
                    infillType.EndType.Gets("SASH_" + index + "_BOTTOM", ref sashBottomType);
                }
                else
                {
                    this.CFramework.Gets("SASH_" + index + "_LEFT", ref sashLeftType);
                    this.CFramework.Gets("SASH_" + index + "_RIGHT", ref sashRightType);
                    this.CFramework.Gets("SASH_" + index + "_TOP", ref sashTopType);
                    this.CFramework.Gets("SASH_" + index + "_BOTTOM", ref sashBottomType);
                }
                foreach(WireframeEdge edge in sash.Edges)
                {
                    switch (edge.EdgeClass)
                    {
                        case EdgeClassEnum.SASH_BOTTOM:
                            if (sashBottomType != null)
                            {
                                edge.EdgeTypeName = sashBottomType;
                            }
                            break;
                        case EdgeClassEnum.SASH_TOP:
                            if (sashTopType != null)
                            {
                                edge.EdgeTypeName = sashTopType;
                            }
                            break;
                        case EdgeClassEnum.SASH_LEFT:
                            if (sashLeftType != null)
                            {
                                edge.EdgeTypeName = sashLeftType;
                            }
                            break;
                        case EdgeClassEnum.SASH_RIGHT:
                            if (sashRightType != null)
                            {
                                edge.EdgeTypeName = sashRightType;
                            }
                            break;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Subscribes change and removal handlers on the wireframe, then either the block
        /// collection events for a block structure or the object events for a plain one, never
        /// both. += adds the handlers again on each call; in this class it runs in the constructor
        /// and after a full load installs a new structure.
        /// </summary>
        public void SetWireframeDelegates()
        {
            this.Wireframe.VertexChanged += OnVertexChanged;
            this.Wireframe.VertexRemoved += OnVertexRemoved;
            this.Wireframe.EdgeChanged += OnEdgeChanged;
            this.Wireframe.EdgeRemoved += OnEdgeRemoved;
            this.Wireframe.FaceChanged += OnFaceChanged;
            this.Wireframe.FaceRemoved += OnFaceRemoved;
            this.Wireframe.ObjectMoved += OnGroupMoved;
            if (this.BuildingBlockStructure != null)
            {
                this.BuildingBlockStructure.Blocks.BuildingBlockAdded += OnBuildingBlockAdded;
                this.BuildingBlockStructure.Blocks.BuildingBlockChainAdded += OnBuildingBlockChainAdded;
                this.BuildingBlockStructure.Blocks.BuildingBlockChainChanged += OnBuildingBlockChainChanged;
                this.BuildingBlockStructure.Blocks.BuildingBlockChainRemoved += OnBuildingBlockChainRemoved;
                this.BuildingBlockStructure.Blocks.BuildingBlockDeselected += OnBuildingBlockDeselected;
                this.BuildingBlockStructure.Blocks.BuildingBlockRemoved += OnBuildingBlockRemoved;
                this.BuildingBlockStructure.Blocks.BuildingBlockSelected += OnBuildingBlockSelected;
            }
            else if (this.Structure != null)
            {
                this.structure.ObjectAdded += OnObjectAdded;
                this.structure.ObjectRemoved += OnObjectRemoved;
                this.structure.ObjectSelected += OnObjectSelected;
                this.structure.ObjectDeselected += OnObjectDeselected;
            }
        }

        /// <summary>
        /// Block and chain changes only mark the scene's blocks as outdated; the null-conditional
        /// call does nothing when no scene updater is attached.
        /// </summary>
        private void OnBuildingBlockChainAdded(BuildingBlockChain chain, BuildingBlockWireframeModel model)
        {
            this.Wireframe.SceneUpdater?.InvalidateBlocks();
        }

        private void OnBuildingBlockChainChanged(BuildingBlockChain chain, BuildingBlockWireframeModel model)
        {
            this.Wireframe.SceneUpdater?.InvalidateBlocks();
        }

        private void OnBuildingBlockChainRemoved(BuildingBlockChain chain, BuildingBlockWireframeModel model)
        {
            this.Wireframe.SceneUpdater?.InvalidateBlocks();
        }

        private void OnBuildingBlockAdded(ParametricObject block)
        {
            this.Wireframe.SceneUpdater?.InvalidateBlocks();
        }

        private void OnBuildingBlockDeselected(ParametricObject block)
        {

        }

        private void OnBuildingBlockRemoved(ParametricObject block)
        {
            this.Wireframe.SceneUpdater?.InvalidateBlocks();
        }

        private void OnBuildingBlockSelected(ParametricObject block)
        {

        }

        /// <summary>
        /// Object additions and removals in a plain structure invalidate the scene's objects rather
        /// than its blocks.
        /// </summary>
        private void OnObjectAdded(ParametricObject block)
        {
            this.Wireframe.SceneUpdater?.InvalidateObjects();
        }

        private void OnObjectSelected(ParametricObject block)
        {

        }

        private void OnObjectRemoved(ParametricObject block)
        {
            this.Wireframe.SceneUpdater?.InvalidateObjects();
        }

        private void OnObjectDeselected(ParametricObject block)
        {

        }
        /// <summary>
        /// Element changes are forwarded to the scene updater when one is attached.
        /// </summary>
        private void OnVertexChanged(WireframeVertex vertex)
        {
            this.Wireframe.SceneUpdater?.OnVertexChanged(vertex);
        }

        /// <summary>
        /// Releases the generated node type when the vertex leaves the wireframe.
        /// </summary>
        private void OnVertexRemoved(WireframeVertex vertex)
        {
            vertex.EndNodeType.Release();
        }

        private void OnEdgeChanged(WireframeEdge edge)
        {
            this.Wireframe.SceneUpdater?.OnEdgeChanged(edge);
        }

        /// <summary>
        /// Releases the edge's end type and detaches it from both oriented end vertices; the casts
        /// require those to be WireframeVertex instances.
        /// </summary>
        private void OnEdgeRemoved(WireframeEdge edge)
        {
            edge.EndEdgeType.Release();
            WireframeVertex vertex = (WireframeVertex)edge.OrientedStartVertex;
            vertex.Unlink(edge);
            vertex = (WireframeVertex)edge.OrientedEndVertex;
            vertex.Unlink(edge);
        }

        private void OnFaceChanged(WireframeFace face)
        {
            this.Wireframe.SceneUpdater?.OnFaceChanged(face);
        }

        private void OnFaceRemoved(WireframeFace face)
        {
            face.EndInfillType.Release();
        }
        /// <summary>
        /// Add-on infill handlers follow the same pattern: a change is forwarded to the scene
        /// updater and a removal releases the generated infill type.
        /// </summary>
        private void OnAddonInfillChanged(WireframeAddonInfill addonInfill)
        {
            this.Wireframe.SceneUpdater?.OnAddonInfillChanged(addonInfill);
        }

        private void OnAddonInfillRemoved(WireframeAddonInfill addonInfill)
        {
            addonInfill.EndInfillType.Release();
        }

        /// <summary>
        /// A moved group keeps its model objects and geometry; only the graph elements of its
        /// edges, faces and vertices are invalidated.
        /// </summary>
        private void OnGroupMoved(WireframeGroup group)
        {
            foreach (WireframeEdge edge in group.Edges)
            {
                edge.InvalidateGraphElement();
            }
            foreach (WireframeFace face in group.Faces)
            {
                face.InvalidateGraphElement();
            }
            foreach (WireframeVertex vertex in group.Verts)
            {
                vertex.InvalidateGraphElement();
            }
        }

        /// <summary>
        /// Reclassifies and types elements around newly created vertices. Edges and faces touching
        /// those vertices are collected, and node analysis gets the vertices that
        /// GetVertexContainedIntoEdgesList returns for the collected edges rather than
        /// createdVertices. Type lists come from typeReferences when it is non-null and valid, else
        /// from the framework. Edge class analysis runs on createdEdges only, while edge types are
        /// applied to all collected edges; all three applies change only elements named "---".
        /// </summary>
        public void FindClassAndApplyRessource(InfillTypeReferencePtr typeReferences, BuildingTypeEnum modelType, HashSet<WireframeVertex> createdVertices,
            HashSet<WireframeEdge> createdEdges)
        {
            var modifiedEdges = new HashSet<WireframeEdge>();
            var modifiedFaces = new HashSet<WireframeFace>();

            foreach (WireframeVertex vertex in createdVertices)
            {
                // The HashSets keep an edge or face shared by several created vertices only once.
                vertex.Edges.ToList().ForEach(e => modifiedEdges.Add(e));
                vertex.Faces.ToList().ForEach(f => modifiedFaces.Add(f));
            }

            EdgeTypeReferenceList edgeTypes;
            NodeTypeReferenceList nodeTypes;
            InfillTypeReferenceList infillTypes;
            if (typeReferences != null && typeReferences.IsModelObjectValid)
            {
                edgeTypes = typeReferences.EdgeTypes;
                nodeTypes = typeReferences.NodeTypes;
                infillTypes = typeReferences.InfillTypes;
            }
            else
            {
                edgeTypes = this.EdgeTypes;
                nodeTypes = this.NodeTypes;
                infillTypes = this.InfillTypes;
            }
            IEnumerable<WireframeVertex> modifiedVertices =
                Utility.GetVertexContainedIntoEdgesList(modifiedEdges.ToList()).AsEnumerable();

            EdgeClass.ModelAnalysis(createdEdges, modelType);
            NodeClass.ModelAnalysis(modifiedVertices, modelType);
            this.ApplyEdgeTypeFromEdgeClass(modifiedEdges, edgeTypes, true);
            this.ApplyNodeTypeFromNodeClass(modifiedVertices, nodeTypes, true);
            this.ApplyInfillTypeFromInfillClass(modifiedFaces, infillTypes, true);
        }
        /// <summary>
        /// Class lists are stored and read by type name through InheritedInterface, so two types
        /// with the same name give the same classes.
        /// </summary>
        public void SetEdgeClassEnumList(EdgeTypeReferencePtr edgeType, List<EdgeClassEnum> classes)
        {
            InheritedInterface.SetEdgeClassEnumList(this.cFramework, edgeType.Name, classes);
        }
        public List<EdgeClassEnum> GetEdgeClassEnumList(EdgeTypeReferenceList edgeTypeList, EdgeTypeReferencePtr edgeType)
        {
            var classes = new List<EdgeClassEnum>();
            InheritedInterface.GetEdgeClassEnumList(edgeTypeList, edgeType.Name, classes);
            return classes;
        }
        /// <summary>
        /// This overload passes the type itself to InheritedInterface instead of its name and a
        /// list.
        /// </summary>
        public List<EdgeClassEnum> GetEdgeClassEnumList(EdgeTypeReferencePtr edgeType)
        {
            var classes = new List<EdgeClassEnum>();
            InheritedInterface.GetEdgeClassEnumList(edgeType, classes);
            return classes;
        }
        public List<NodeClassEnum> GetNodeClassEnumList(NodeTypeReferenceList nodeTypeList, NodeTypeReferencePtr nodeType)
        {
            var classes = new List<NodeClassEnum>();
            InheritedInterface.GetNodeClassEnumList(nodeTypeList, nodeType.Name, classes);
            return classes;
        }
        public List<InfillClassEnum> GetInfillClassEnumList(InfillTypeReferenceList infillTypeList,
            InfillTypeReferencePtr InfillType)
        {
            var classes = new List<InfillClassEnum>();
            InheritedInterface.GetInfillClassEnumList(infillTypeList, InfillType.Name, classes);
            return classes;
        }

        /// <summary>
        /// A null type fits no class.
        /// </summary>
        public bool TypeFitsEdgeClass(EdgeTypeReferencePtr type, EdgeClassEnum edgeClass)
        {
            if (type == null)
            {
                return false;
            }
            List<EdgeClassEnum> classes = this.GetEdgeClassEnumList(type);
            return classes.Contains(edgeClass);
        }

        //Apply all EdgeTypeReferencePtr to the list of edge if the edge match their class otherwise applay default ( ---)
        public void ApplyEdgeTypeFromEdgeClass(IEnumerable<WireframeEdge> Edges, EdgeTypeReferenceList edgeTypeList, bool bOnlyUndefined)
        {
            // Class-to-type map: the first type in the list that declares a class wins it, and a
            // "---" type declaring no class becomes the fallback under UNDEFINED.
            var edgeTypeDict = new Dictionary<EdgeClassEnum, EdgeTypeReferencePtr>();
            foreach (EdgeTypeReferencePtr edgeType in edgeTypeList)
            {
                List<EdgeClassEnum> classes = this.GetEdgeClassEnumList(edgeTypeList, edgeType);
                if (classes.Count == 0 && edgeType.Name == "---")
                {
                    if (!edgeTypeDict.ContainsKey(EdgeClassEnum.UNDEFINED))
                    {
                        edgeTypeDict.Add(EdgeClassEnum.UNDEFINED, edgeType);
                    }
                }
                foreach (EdgeClassEnum edgeClass in classes)
                {
                    if (!edgeTypeDict.ContainsKey(edgeClass))
                    {
                        edgeTypeDict.Add(edgeClass, edgeType);
                    }
                }
            }

            // An edge whose class has a type changes only if its current type does not fit its
            // class and, when bOnlyUndefined is set, its name is "---"; the change invalidates its
            // model object. An edge whose class has no type gets the "---" fallback only when
            // bOnlyUndefined is false, with no invalidation. Example: a GUTTER edge named "---"
            // with bOnlyUndefined true takes the first type listing GUTTER.
            foreach (WireframeEdge edge in Edges.ToList())
            {
                if (edgeTypeDict.ContainsKey(edge.EdgeClass))
                {
                    if ((!bOnlyUndefined || edge.EdgeTypeName == "---") &&
                        !this.TypeFitsEdgeClass(edge.EdgeType, edge.EdgeClass))
                    {
                        edge.EdgeType = edgeTypeDict[edge.EdgeClass];
                        edge.InvalidateModelObject();
                    }
                }
                else if (!bOnlyUndefined && edgeTypeDict.ContainsKey(EdgeClassEnum.UNDEFINED))
                {
                    edge.EdgeType = edgeTypeDict[EdgeClassEnum.UNDEFINED];
                }
            }
        }

        /// <summary>
        /// Scans from the last type to the first, so when several types declare the class the last
        /// one in the list wins, the reverse of ApplyEdgeTypeFromEdgeClass; returns "---" when no
        /// type declares it.
        /// </summary>
        public string GetEdgeTypeFromEdgeClass(EdgeClassEnum EdgeClass)
        {
            for (int i = this.EdgeTypes.Count - 1; i >= 0; i--)
            {
                EdgeTypeReferencePtr edgeType = cFramework.EdgeTypes.ElementAt(i);
                List<EdgeClassEnum> classes = this.GetEdgeClassEnumList(cFramework.EdgeTypes, edgeType);
                foreach (EdgeClassEnum edgeClass in classes)
                {
                    if (edgeClass == EdgeClass)
                    {
                        return edgeType.Name;
                    }
                }
            }
            return "---";
        }

        /// <summary>
        /// The first type declaring a class wins it. A node is retyped when its class has a type
        /// and, with bOnlyUndefined set, its name is "---"; nodes whose class has no type keep
        /// theirs.
        /// </summary>
        public void ApplyNodeTypeFromNodeClass(IEnumerable<WireframeVertex> Nodes, NodeTypeReferenceList nodeTypeList, bool bOnlyUndefined)
        {
            var nodeTypeDict = new Dictionary<NodeClassEnum, NodeTypeReferencePtr>();
            foreach (NodeTypeReferencePtr nodeType in nodeTypeList)
            {
                List<NodeClassEnum> classes = this.GetNodeClassEnumList(nodeTypeList, nodeType);
                foreach (NodeClassEnum nodeClass in classes)
                {
                    if (!nodeTypeDict.ContainsKey(nodeClass))
                    {
                        nodeTypeDict.Add(nodeClass, nodeType);
                    }
                }
            }

            foreach (WireframeVertex node in Nodes.ToList())
            {
                if (!bOnlyUndefined || node.NodeTypeName == "---")
                {
                    if (nodeTypeDict.ContainsKey(node.NodeClass))
                    {
                        node.NodeType = nodeTypeDict[node.NodeClass];
                    }
                }
            }
        }

        /// <summary>
        /// Works like the node version, with two extra steps for each changed face: the chosen
        /// type's model object is refreshed against the handle first, and the face's infill
        /// framework is rebuilt after the assignment.
        /// </summary>
        public void ApplyInfillTypeFromInfillClass(IEnumerable<WireframeFace> Faces, InfillTypeReferenceList infillTypeList, bool bOnlyUndefined)
        {
            var infillTypeDict = new Dictionary<InfillClassEnum, InfillTypeReferencePtr>();
            foreach (InfillTypeReferencePtr infillType in this.InfillTypes)
            {
                List<InfillClassEnum> classes = this.GetInfillClassEnumList(infillTypeList, infillType);
                foreach (InfillClassEnum infillClass in classes)
                {
                    if (!infillTypeDict.ContainsKey(infillClass))
                    {
                        infillTypeDict.Add(infillClass, infillType);
                    }
                }
            }

            foreach (WireframeFace face in Faces.ToList())
            {
                if (!bOnlyUndefined || face.InfillTypeName == "---")
                {
                    if (infillTypeDict.ContainsKey(face.InfillClass))
                    {
                        if (infillTypeDict[face.InfillClass] != null)
                        {
                            infillTypeDict[face.InfillClass].UpdateModelObject(this.cFramework);
                        }
                        face.InfillType = infillTypeDict[face.InfillClass];
                        face.UpdateInfillFramework();
                    }
                }
            }
        }

        /// <summary>
        /// Switches block dimensions to the non-floor mode, then takes the strap values of the
        /// first IBlock whose GetTiranVariables succeeds and returns at once, so each list gains at
        /// most one entry, with StrapN read from the wireframe.
        /// </summary>
        public virtual void GetTiranVariables(List<double> strapLength, List<double> strapH1,
            List<double> strapH2, List<double> strapN)
        {
            this.UpdateDimensionsMode(false);
            if (this.BuildingBlockStructure != null)
            {
                foreach (BuildingBlockChain chain in this.BuildingBlockStructure.Blocks.Chains)
                {
                    foreach (BuildingBlock block in chain.Blocks)
                    {
                        if (block is IBlock pBlock)
                        {
                            double length = 0.0;
                            double h1 = 0.0;
                            double h2 = 0.0;
                            if (pBlock.GetTiranVariables(out length, out h1, out h2))
                            {
                                strapLength.Add(length);
                                strapH1.Add(h1);
                                strapH2.Add(h2);
                                strapN.Add(this.Wireframe.StrapN);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plan extents from all vertices: length is the larger of the x and y spans and width the
        /// smaller, so spans 8 and 5 give length 8 and width 5. Eave height is the start z of the
        /// last GUTTER or GUTTER_RIGHT edge met, ridge height that of the last RIDGE,
        /// RIDGE_SYMMETRICAL or RIDGE_LEFT edge.
        /// </summary>
        public virtual void GetWireframeDimensionVariables(ref double length, ref double width,
            ref double eaveHeight, ref double ridgeHeight)
        {
            double maxX = double.MinValue, maxY = double.MinValue;
            double minX = double.MaxValue, minY = double.MaxValue;
            eaveHeight = 0;
            ridgeHeight = 0;

            foreach (WireframeVertex vert in this.Wireframe.Verts)
            {
                maxX = Math.Max(maxX, vert.Coords.x);
                minX = Math.Min(minX, vert.Coords.x);
                maxY = Math.Max(maxY, vert.Coords.y);
                minY = Math.Min(minY, vert.Coords.y);
            }

            length = Math.Max(maxX - minX, maxY - minY);
            width = Math.Min(maxX - minX, maxY - minY);

            foreach (WireframeEdge edge in this.Wireframe.Edges)
            {
                if (edge.EdgeClass == EdgeClassEnum.GUTTER
                    || edge.EdgeClass == EdgeClassEnum.GUTTER_RIGHT)
                {
                    eaveHeight = edge.StartVertex.Coords.z;
                }
                else if (edge.EdgeClass == EdgeClassEnum.RIDGE
                    || edge.EdgeClass == EdgeClassEnum.RIDGE_SYMMETRICAL
                    || edge.EdgeClass == EdgeClassEnum.RIDGE_LEFT)
                {
                    ridgeHeight = edge.StartVertex.Coords.z;
                }
            }

            // A ridge height of exactly 0, whether no ridge edge exists or one lies at z 0, is
            // replaced by the eave height.
            if (ridgeHeight == 0)
            {
                ridgeHeight = eaveHeight;
            }
        }

        /// <summary>
        /// Sets the left and right cotation type of every dimension of every IBlock, OR-ing in the
        /// block's cotation subtype: one pair of types for floor dimensions, another pair
        /// otherwise.
        /// </summary>
        public void UpdateDimensionsMode(bool floorDimensions)
        {
            if (this.BuildingBlockStructure != null)
            {
                foreach (BuildingBlockChain chain in this.BuildingBlockStructure.Blocks.Chains)
                {
                    foreach (BuildingBlock block in chain.Blocks)
                    {
                        if (block is IBlock pBlock)
                        {
                            Dictionary<ObjectParameter, BlockDimension> dimensions = pBlock.BlockDimensions;
                            foreach (KeyValuePair<ObjectParameter, BlockDimension> dim in dimensions)
                            {
                                if (floorDimensions)
                                {
                                    dim.Value.Left = eBlockDimentionCotationType.__ENUM__COTATION_RIFLARD |
                                        pBlock.getCotationSubType();
                                    dim.Value.Right = eBlockDimentionCotationType.__ENUM__COTATION_STRINGERING |
                                        pBlock.getCotationSubType();
                                }
                                else
                                {
                                    dim.Value.Left = eBlockDimentionCotationType.__ENUM__COTATION_JACK_JOIST |
                                        pBlock.getCotationSubType();
                                    dim.Value.Right = eBlockDimentionCotationType.__ENUM__COTATION_RAFTER_SNIP |
                                        pBlock.getCotationSubType();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blocks that are not IBlock are skipped.
        /// </summary>
        public void InitBlocksDimensions()
        {
            if (this.BuildingBlockStructure != null)
            {
                foreach (BuildingBlockChain chain in this.BuildingBlockStructure.Blocks.Chains)
                {
                    foreach (BuildingBlock block in chain.Blocks)
                    {
                        if (block is IBlock pBlock)
                        {
                            pBlock.InitDimensions();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the covering faces of each non-empty chain a block face id when theirs is
        /// negative. For each such covering face, its faces' vertices are tried in turn against the
        /// chain's wireframe model with the face normal, stopping as soon as a lookup returns
        /// anything other than -1. The query is lazy and is evaluated again by the foreach,
        /// filtering on the current BlockFaceID.
        /// </summary>
        public void FixBlocksCoveringFace()
        {
            BuildingBlockStructure blockStructure = this.BuildingBlockStructure;
            if (blockStructure != null)
            {
                foreach (BuildingBlockChain chain in blockStructure.Blocks.Chains)
                {
                    if (chain.Blocks.Count > 0)
                    {
                        IEnumerable<WireframeCoveringFace> nullCovringFaces = chain.WireframeGroup.Faces
                            .Where(f => f.CoveringFace != null)
                            .Select(f => f.CoveringFace).Distinct().Where(cv => cv.BlockFaceID < 0);
                        if (nullCovringFaces.Count() > 0)
                        {
                            BuildingBlockWireframeModel chainWireframeModel =
                                    chain.GetWireframeModel(blockStructure.Blocks);
                            foreach (WireframeCoveringFace cv in nullCovringFaces)
                            {
                                foreach (WireframeFace face in cv.Faces)
                                {
                                    if (cv.BlockFaceID != -1)
                                    {
                                        break;
                                    }
                                    foreach (WireframeVertex vertex in face.Verts)
                                    {
                                        if (cv.BlockFaceID != -1)
                                        {
                                            break;
                                        }
                                        cv.BlockFaceID = chainWireframeModel.GetCoveringFaceId(vertex.Coords, face.Normal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the gutter and ridge reference edges stored on the wireframe. For a block
        /// structure, chain shape references are updated first and edges not inside a block are the
        /// candidates; each edge is cast to BuildingBlockWireframeEdge, so all must be of that
        /// type. For any other structure the candidate list stays empty and all three references
        /// become null.
        /// </summary>
        public void UpdateEdgeReference()
        {
            var selectableEdges = new List<WireframeEdge>();

            if (this.BuildingBlockStructure != null)
            {
                foreach (BuildingBlockChain chain in this.BuildingBlockStructure.Blocks.Chains)
                {
                    BlockUpdater.UpdateShapeReference(chain);
                }

                foreach (BuildingBlockWireframeEdge edge in this.Wireframe.Edges)
                {
                    if (!edge.IsInBlock)
                    {
                        selectableEdges.Add(edge);
                    }
                }
            }
            WireframeEdge ridgeRef = null;
            WireframeEdge gutterRef = null;
            WireframeEdge RidgeSymmetricalRef = null;
            GetBestEdgeRidgeReference(ref gutterRef, ref ridgeRef, ref RidgeSymmetricalRef, selectableEdges);

            this.Wireframe.edgeGutterReference = gutterRef;
            this.Wireframe.edgeRidgeReference = ridgeRef;
            this.Wireframe.edgeRidgeSymetricalReference = RidgeSymmetricalRef;
        }

        /// <summary>
        /// The gutter reference is the GUTTER edge with the smallest StructAngle, the ridge and
        /// symmetric ridge references the RIDGE and RIDGE_SYMMETRICAL edges with the largest; ties
        /// keep the earlier edge and other classes are ignored. Example: gutters at 0.4 and 0.3
        /// radians give the 0.3 edge.
        /// </summary>
        public void GetBestEdgeRidgeReference(ref WireframeEdge gutter, ref WireframeEdge ridge, ref WireframeEdge symmetricRidge, IEnumerable<WireframeEdge> edges)
        {
            gutter = null;
            ridge = null;
            symmetricRidge = null;

            double gutterMinAngle = Math.PI * 2;
            double ridgeMaxAngle = 0;
            double symmetricRidgeMaxAngle = 0;
            foreach (WireframeEdge edge in edges)
            {
                switch (edge.EdgeClass)
                {
                    case EdgeClassEnum.GUTTER:

                        if (gutter == null || edge.StructAngle < gutterMinAngle)
                        {
                            gutter = edge;
                            gutterMinAngle = edge.StructAngle;
                        }
                        break;
                    case EdgeClassEnum.RIDGE:
                        if (ridge == null || edge.StructAngle > ridgeMaxAngle)
                        {
                            ridge = edge;
                            ridgeMaxAngle = edge.StructAngle;
                        }
                        break;
                    case EdgeClassEnum.RIDGE_SYMMETRICAL:
                        if (symmetricRidge == null || edge.StructAngle > symmetricRidgeMaxAngle)
                        {
                            symmetricRidge = edge;
                            symmetricRidgeMaxAngle = edge.StructAngle;
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// True as soon as any block of any chain is one of the four listed block types.
        /// </summary>
        public bool HasStrap()
        {
            if (this.BuildingBlockStructure != null)
            {
                foreach (BuildingBlockChain chain in this.BuildingBlockStructure.Blocks.Chains)
                {
                    foreach (BuildingBlock block in chain.Blocks)
                    {
                        if ((block is PB009) || (block is PB011) || (block is PB015) || (block is PB016))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Lists (type name, EditId, kind) for every element: kind 0 for edges, 1 for vertices, 2
        /// for faces, with "---" when untyped. Edge names are read from the edge resource's type,
        /// vertex and face names from the element itself.
        /// </summary>
        public List<Tuple<string, ObjectId, int>> GetObjectsIds()
        {
            var edgeTypes = new List<Tuple<string, ObjectId, int>>();
            foreach (WireframeEdge edge in this.Wireframe.Edges)
            {
                WireframeEdgeResource edgeResource = edge.Resource;
                string type = "---";
                if (edgeResource.EdgeType != null)
                {
                    type = edgeResource.EdgeType.Name;
                }
                edgeTypes.Add(new Tuple<string, ObjectId, int>(type, edgeResource.EditId, 0));
            }

            foreach (WireframeVertex vertex in this.Wireframe.Verts)
            {
                WireframeVertexResource vertexResource = vertex.Resource;
                string type = "---";
                if (vertex.NodeType != null)
                {
                    type = vertex.NodeType.Name;
                }
                edgeTypes.Add(new Tuple<string, ObjectId, int>(type, vertexResource.EditId, 1));
            }

            foreach (WireframeFace face in this.Wireframe.Faces)
            {
                WireframeFaceResource faceResource = face.Resource;
                string type = "---";
                if (face.InfillType != null)
                {
                    type = face.InfillType.Name;
                }
                edgeTypes.Add(new Tuple<string, ObjectId, int>(type, faceResource.EditId, 2));
            }

            return edgeTypes;
        }
        public virtual DimensionInfo GenerateDimensions()
        {
            return ConstructionDimensionInfoGenerator.generate(this.Wireframe);
        }
        /// <summary>
        /// Push saves the current flag, Pop restores the last saved one or false when none is left,
        /// Clear drops everything. Example: from false, Push(true) then Push(false) leaves false;
        /// Pop gives true, Pop gives false, and a further Pop gives false again.
        /// </summary>
        public void FrameLockedPush(bool value)
        {
            mFrameLockedStack.Push(mFrameLocked);
            mFrameLocked = value;
            return;
        }
        public void FrameLockedPop()
        {
            if (mFrameLockedStack.Count() > 0)
            {
                this.mFrameLocked = this.mFrameLockedStack.Pop();
            }
            else
            {
                this.mFrameLocked = false;
            }
            return;
        }
        public void FrameLockedClear()
        {
            this.mFrameLockedStack.Clear();
            this.mFrameLocked = false;
            return;
        }

        /// <summary>
        /// For PARAMETRIC_DOOR the answer depends only on the first structure object: true unless
        /// it is a FullAccessWindowCorner, false when there are no objects. Other types need
        /// exactly one root face with four vertices whose diagonals 0-2 and 1-3 and both pairs of
        /// opposite sides match within 1e-4; equal opposite sides give a parallelogram and equal
        /// diagonals make it a rectangle. Example: 1000 by 500 has sides 1000/1000 and 500/500 and
        /// diagonals of about 1118.03.
        /// </summary>
        public bool IsOneByOneRectangle()
        {
            if (this.BuildingType == BuildingTypeEnum.PARAMETRIC_DOOR)
            {
                if (this.BuildingType == BuildingTypeEnum.PARAMETRIC_DOOR)
                {
                    foreach (ParametricObject pObject in this.Structure.Objects)
                    {
                        return !(pObject is FullAccessWindowCorner);
                    }
                }
                return false;
            }
            if (this.Wireframe.RootFaces.Count() != 1)
            {
                return false;
            }

            var rootFace = this.Wireframe.RootFaces.First();
            List<Vect3> vertexCoordinates = rootFace.VertexCoordinates;
            if (vertexCoordinates.Count != 4)
            {
                return false;
            }
            if (Math.Abs((vertexCoordinates[2] - vertexCoordinates[0]).Length - (vertexCoordinates[3] - vertexCoordinates[1]).Length) > 1e-4 ||
                    Math.Abs((vertexCoordinates[0] - vertexCoordinates[1]).Length - (vertexCoordinates[2] - vertexCoordinates[3]).Length) > 1e-4 ||
                    Math.Abs((vertexCoordinates[0] - vertexCoordinates[3]).Length - (vertexCoordinates[2] - vertexCoordinates[1]).Length) > 1e-4)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// PARAMETRIC_DOOR reads DOOR_WIDTH and DOOR_HEIGHT from the structure objects, the last
        /// one winning, and leaves both values untouched when there are none. For other types both
        /// start at 0 and stay 0 for a 3D wireframe.
        /// </summary>
        public void GetGlobalDimensions2D(ref double Width, ref double Height)
        {
            if (this.BuildingType == BuildingTypeEnum.PARAMETRIC_DOOR)
            {
                foreach (ParametricObject pObject in this.Structure.Objects)
                {
                    Width = (double)pObject.GetParameter(ObjectParameter.DOOR_WIDTH);
                    Height = (double)pObject.GetParameter(ObjectParameter.DOOR_HEIGHT);
                }
            }
            else
            {
                Width = 0;
                Height = 0;
                // Root vertices are mapped into a frame built from the first root face's normal
                // and centre and measured there. The extremes start at 0, so the frame origin is
                // always inside the box. Example: local x from -600 to 600 and y from -400 to 800
                // give 1200 by 1200.
                if (!this.Wireframe.Is3D())
                {
                    WireframeFace rootFace = this.Wireframe.RootFaces.First();
                    Matrix4x4 matCS = Utility.GetMatrixCoordinateSystemFromNormal(rootFace.Normal, rootFace.Center);
                    Matrix4x4 matInCS = matCS.Inverse;
                    var innerVertexCoordinates = new List<Vect3>();
                    foreach (WireframeVertex vertex in this.Wireframe.RootVerts)
                    {
                        innerVertexCoordinates.Add(new Vect3(Matrix4x4.HomogeneTransform(vertex.Coords, ref matInCS)));
                    }
                    double minX = 0, maxX = 0, minY = 0, maxY = 0;
                    foreach (Vect3 vertex in innerVertexCoordinates)
                    {
                        if (vertex.x < minX)
                            minX = vertex.x;
                        if (vertex.x > maxX)
                            maxX = vertex.x;
                        if (vertex.y < minY)
                            minY = vertex.y;
                        if (vertex.y > maxY)
                            maxY = vertex.y;
                    }

                    //getting global dimensions from root wireframe framework
                    Width = maxX - minX;
                    Height = maxY - minY;
                }
            }
        }

        /// <summary>
        /// PARAMETRIC_DOOR sets DOOR_WIDTH on every object. Otherwise the root edges are ordered
        /// around the root face normal, and both vertices of the second ordered edge move along the
        /// first edge's direction by Width minus the first edge's length, reversed when that edge
        /// is mirrored. Example: a first edge 1000 long and Width 1200 move the second edge by 200.
        /// OrderEdges must return at least two edges.
        /// </summary>
        public void SetGlobalWidth2D(double Width)
        {
            if (this.BuildingType == BuildingTypeEnum.PARAMETRIC_DOOR)
            {
                foreach (ParametricObject pObject in this.Structure.Objects)
                {
                    pObject.SetParameter(ObjectParameter.DOOR_WIDTH, Width);
                }
            }
            else
            {
                WireframeFace rootFace = this.Wireframe.RootFaces.First();

                List<Kernel.dotnet.Wireframe.Utility.OrderedEdgeInfo> edges = Kernel.dotnet.Wireframe.Utility.OrderEdges(this.Wireframe.RootEdges.ToList(), rootFace.Normal);

                Vect3 edgeHDirection = edges[0].EndVertex.Coords - edges[0].StartVertex.Coords;
                double diffH = Width - edgeHDirection.Length;
                edgeHDirection.Normalize();

                edgeHDirection *= diffH;
                if (edges[0].WireframeEdges[0].Mirrored)
                    edgeHDirection *= -1;

                edges[1].StartVertex.Coords += edgeHDirection;
                edges[1].EndVertex.Coords += edgeHDirection;

                foreach (WireframeEdge edge in edges[1].StartVertex.Edges)
                {
                    edge.StartVertex.InvalidateGeometry();
                    edge.EndVertex.InvalidateGeometry();
                }
                foreach (WireframeEdge edge in edges[1].EndVertex.Edges)
                {
                    edge.StartVertex.InvalidateGeometry();
                    edge.EndVertex.InvalidateGeometry();
                }

                rootFace.InvalidateGeometry(false);
            }
        }
        /// <summary>
        /// Same scheme for height: both vertices of the third ordered edge move along the second
        /// edge's direction by Height minus the second edge's length, reversed when the second edge
        /// is mirrored; OrderEdges must return at least three edges.
        /// </summary>
        public void SetGlobalHeight2D(double Height)
        {
            if (this.BuildingType == BuildingTypeEnum.PARAMETRIC_DOOR)
            {
                foreach (ParametricObject pObject in this.Structure.Objects)
                {
                    pObject.SetParameter(ObjectParameter.DOOR_HEIGHT, Height);
                }
            }
            else
            {
                WireframeFace rootFace = this.Wireframe.RootFaces.First();

                List<Kernel.dotnet.Wireframe.Utility.OrderedEdgeInfo> edges = Kernel.dotnet.Wireframe.Utility.OrderEdges(this.Wireframe.RootEdges.ToList(), rootFace.Normal);

                Vect3 edgeVDirection = edges[1].EndVertex.Coords - edges[1].StartVertex.Coords;
                double diffV = Height - edgeVDirection.Length;
                edgeVDirection.Normalize();

                edgeVDirection *= diffV;
                if (edges[1].WireframeEdges[0].Mirrored)
                    edgeVDirection *= -1;

                edges[2].StartVertex.Coords += edgeVDirection;
                edges[2].EndVertex.Coords += edgeVDirection;

                foreach (WireframeEdge edge in edges[1].StartVertex.Edges)
                {
                    edge.StartVertex.InvalidateGeometry();
                    edge.EndVertex.InvalidateGeometry();
                }
                foreach (WireframeEdge edge in edges[1].EndVertex.Edges)
                {
                    edge.StartVertex.InvalidateGeometry();
                    edge.EndVertex.InvalidateGeometry();
                }
                rootFace.InvalidateGeometry(false);
            }
        }

        /// <summary>
        /// For a one-by-one rectangle, the indexes of edge types used by at least one root edge, in
        /// list order and each once; an empty list otherwise. Types are compared with ==.
        /// </summary>
        public List<int> GetEdgeTypeReferencesArround()
        {
            var edgeIndexes = new List<int>();
            if (this.IsOneByOneRectangle())
            {
                for (int i = 0; i < this.EdgeTypes.Count; i++)
                {
                    foreach (WireframeEdge edge in this.Wireframe.RootEdges)
                    {
                        if (this.EdgeTypes[i] == edge.EdgeType)
                        {
                            edgeIndexes.Add(i);
                            break;
                        }
                    }
                }
            }
            return edgeIndexes;

        }
        /// <summary>
        /// Index of the first infill type equal to the root face's, or -1 when the model is not a
        /// one-by-one rectangle, has no root face, or the type is not in the list.
        /// </summary>
        public int GetInfillTypeReferenceIndex()
        {
            WireframeFace rootFace = this.Wireframe.RootFaces.FirstOrDefault();
            if (this.IsOneByOneRectangle() && rootFace != null)
            {
                for (int i = 0; i < this.InfillTypes.Count; i++)
                {
                    if (this.InfillTypes[i] == rootFace.InfillType)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Height as the Z size of the bounding box of the root vertices.
        /// </summary>
        public virtual double GetH0()
        {
            var aabb3 = new AABB3(this.Wireframe.RootVerts);
            return aabb3.SizeZ;
        }
        /// <summary>
        /// Larger of the X and Y sizes of the same bounding box.
        /// </summary>
        public virtual double GetB0()
        {
            var aabb3 = new AABB3(this.Wireframe.RootVerts);
            return Math.Max(aabb3.SizeX, aabb3.SizeY);
        }
        public virtual bool SameEdgeDir()
        {
            return this.cFramework.SameEdgeDir;
        }

        /// <summary>
        /// Order matters: edges are regenerated before vertices because a vertex's parameters read
        /// each end edge's EndEdgeType; faces and add-ons follow and covering faces are updated
        /// last. Each step is written as call &amp;&amp; bOk, so every step runs even after a
        /// failure.
        /// </summary>
        public bool UpdateModelObject(WireframeModel model, H_ErrorPtr error)
        {
            bool bOk = true;
            bOk = this.UpdateEdgesModelObject(model, error) && bOk;
            bOk = this.UpdateVertexModelObject(model, error) && bOk;
            bOk = this.UpdateFacesModelObject(model, error) && bOk;
            bOk = this.UpdateAddonInfillModelObject(model, error) && bOk;
            model.UpdateCoveringFaces();
            return bOk;
        }
        /// <summary>
        /// Each element's id is pushed on the error object for the duration of its update, so
        /// errors raised during it are tagged with that id; edge geometry is updated right after
        /// its model object.
        /// </summary>
        public bool UpdateEdgesModelObject(WireframeModel model, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeEdge edge in model.RootEdges)
            {
                error.PushId(edge.EditId);
                bOk = this.UpdateModelObject(edge, error) && bOk;
                edge.UpdateGeometry();
                error.PopId();
            }
            return bOk;
        }
        public bool UpdateVertexModelObject(WireframeModel model, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeVertex vertex in model.RootVerts)
            {
                error.PushId(vertex.EditId);
                bOk = this.UpdateModelObject(vertex, error) && bOk;
                error.PopId();
            }
            return bOk;
        }

        public bool UpdateFacesModelObject(WireframeModel model, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeFace face in model.RootFaces)
            {
                error.PushId(face.EditId);
                bOk = this.UpdateModelObject(face, error) && bOk;
                error.PopId();
            }
            return bOk;
        }

        public bool UpdateAddonInfillModelObject(WireframeModel model, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeAddonInfill addon in model.AddonInfills)
            {
                error.PushId(addon.EditId);
                bOk = this.UpdateModelObject(addon, error) && bOk;
                error.PopId();
            }
            return bOk;
        }

        /// <summary>
        /// Vertex update in three steps. If geometry is invalid and end edges are numbered
        /// automatically, numbering is recomputed. An invalid model object is then regenerated from
        /// the node type with one parameter per end-edge slot. An invalid geometry is finally
        /// validated, all edge cutting planes at the vertex are computed and the graph elements of
        /// the vertex and its edges are invalidated.
        /// </summary>
        public bool UpdateModelObject(WireframeVertex vertex, H_ErrorPtr error)
        {
            bool bOk = true;
            bool modelObjectChanged = false;
            // A changed numbering invalidates the model object so it is regenerated below; an
            // unchanged one puts the saved end edges back.
            if (!vertex.IsGeometryValid && vertex.EndEdges.AutomaticMode)
            {
                WireframeEndEdges backupEndEdges = vertex.EndEdges.Clone(null);
                vertex.ResetNumbering();
                vertex.UpdateNumbering();
                if (!vertex.EndEdges.EdgeNumberEquals(backupEndEdges))
                {
                    vertex.InvalidateModelObject();
                }
                else
                {
                    vertex.EndEdges = backupEndEdges;
                }
            }
            if (!vertex.IsModelObjectValid)
            {
                vertex.ValidateModelObject();
                // One entry per end-edge slot: the edge's end type and whether the vertex is its
                // oriented start, end or neither (MIDDLE); an empty slot gets a new empty end type
                // and MIDDLE.
                var params0 = new EdgeEndInNodeData[vertex.EndEdges.Count];
                for (int i = 0; i < vertex.EndEdges.Count; i++)
                {
                    params0[i] = new EdgeEndInNodeData();
                    WireframeEdge edge = vertex.EndEdges[i];
                    if (edge != null)
                    {
                        params0[i].EndType = edge.EndEdgeType;
                        if (edge.OrientedStartVertex == vertex)
                        {
                            params0[i].EdgeEnd = EdgeEndEnum.START;
                        }
                        else if (edge.OrientedEndVertex == vertex)
                        {
                            params0[i].EdgeEnd = EdgeEndEnum.END;
                        }
                        else
                        {
                            params0[i].EdgeEnd = EdgeEndEnum.MIDDLE;
                        }
                    }
                    else
                    {
                        params0[i].EndType = new EndEdgeType();
                        params0[i].EdgeEnd = EdgeEndEnum.MIDDLE;
                    }
                }

                // Without a node type the current end type stays in place and bOk stays true; a
                // failed generation is replaced by an empty EndNodeType, so the field is not left
                // null.
                EndNodeType oldEndNodeType = vertex.EndNodeType;
                if (vertex.NodeType != null)
                {
                    vertex.EndNodeType = vertex.NodeType.GenerateModelObject(this.CFramework, params0, vertex.EditId, error);
                    bOk = vertex.EndNodeType != null;
                }
                if (!bOk)
                {
                    vertex.EndNodeType = new EndNodeType();
                }
                // A change means no node type while a non-empty end type remains, or a new end
                // type that is a different pointer; a change refreshes drawing data and forces the
                // geometry step below.
                if (vertex.NodeType == null && !vertex.EndNodeType.is_nullptr())
                {
                    modelObjectChanged = true;
                }
                else
                {
                    modelObjectChanged = !vertex.EndNodeType.PointersAreEquals(oldEndNodeType);
                }
                oldEndNodeType?.Release();

                if (modelObjectChanged || !vertex.IsGeometryValid)
                {
                    vertex.RefreshNodeDrawingData();
                    vertex.InvalidateGeometry();
                }
            }
            if (!vertex.IsGeometryValid)
            {
                vertex.ValidateGeometry();
                vertex.CalculateAllEdgesCuttingPlanes();
                foreach (WireframeEdge edge in vertex.Edges)
                {
                    edge.InvalidateGraphElement();
                }
                vertex.InvalidateGraphElement();
            }
            return bOk;
        }

        /// <summary>
        /// Regenerates an invalid edge model object from a parameter set built from the edge and
        /// its faces. SIMPLE_ANGLE sends StructAngle as the right angle only, DOUBLE_ANGLE sends
        /// both side angles, and an untyped edge sends 0 for both. Insert-line offsets come from
        /// the first and second face on the side where each lies, the second face winning when both
        /// lie on one side.
        /// </summary>
        public bool UpdateModelObject(WireframeEdge edge, H_ErrorPtr error)
        {
            bool bOk = true;
            if (!edge.IsModelObjectValid)
            {
                edge.ValidateModelObject();

                var param = new EndEdgeTypeModelParameter();

                param.bInfillL = edge.HasLeftInfill();
                param.bInfillR = edge.HasRightInfill();
                param.dAlphaR = 0.0;
                param.dAlphaL = 0.0;
                if (edge.EdgeType != null)
                {
                    if (edge.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.SIMPLE_ANGLE)
                    {
                        param.dAlphaR = edge.StructAngle;
                    }
                    else if (edge.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.DOUBLE_ANGLE)
                    {
                        param.dAlphaR = edge.StructAngleR;
                        param.dAlphaL = edge.StructAngleL;
                    }
                }
                param.iAlignementLeft = (int)edge.AlignementL;
                param.iAlignementRight = (int)edge.AlignementR;
                param.dOffsetInsertLineLeft = 0;
                param.dOffsetInsertLineRight = 0;
                if (edge.FirstFace != null)
                {
                    if (edge.FirstFace.IsOnLeftOfEdge(edge))
                    {
                        param.dOffsetInsertLineLeft = edge.FirstFace.GetMaxOffsetInsertLine();
                    }
                    else
                    {
                        param.dOffsetInsertLineRight = edge.FirstFace.GetMaxOffsetInsertLine();
                    }
                }
                if (edge.SecondFace != null)
                {
                    if (edge.SecondFace.IsOnLeftOfEdge(edge))
                    {
                        param.dOffsetInsertLineLeft = edge.SecondFace.GetMaxOffsetInsertLine();
                    }
                    else
                    {
                        param.dOffsetInsertLineRight = edge.SecondFace.GetMaxOffsetInsertLine();
                    }
                }
                // Gutter and ridge edges get a slope offset relative to a reference edge: the
                // block's reference when the edge is inside a block, otherwise the model
                // references set by UpdateEdgeReference. The offset is the reference resource's
                // value at the reference angle, or at the block shape's slope angle, minus its
                // value at this edge's angle, using StructAngle for gutters, pi minus it for
                // ridges and pi minus half of it for symmetric ridges. Example: values 12 and 15
                // give -3.
                switch (edge.EdgeClass)
                {
                    case EdgeClassEnum.GUTTER:
                    case EdgeClassEnum.RIDGE:
                    case EdgeClassEnum.RIDGE_SYMMETRICAL:
                        if (edge is WireframeEdge _edge)
                        {
                            WireframeEdge gutterReference = null;
                            WireframeEdge ridgeReference = null;
                            WireframeEdge ridgeSymetricalReference = null;
                            SlopeShape shape = null;

                            WireframeModel model = edge.Model;
                            if (_edge is BuildingBlockWireframeEdge pEdge && pEdge.IsInBlock)
                            {
                                pEdge.GetBlockReferenceEdge(ref gutterReference, ref ridgeReference, ref ridgeSymetricalReference, ref shape);
                            }
                            else
                            {
                                gutterReference = model.edgeGutterReference;
                                ridgeReference = model.edgeRidgeReference;
                                ridgeSymetricalReference = model.edgeRidgeSymetricalReference;
                            }

                            switch (edge.EdgeClass)
                            {
                                case EdgeClassEnum.GUTTER:
                                    if (gutterReference != null)
                                    {
                                        WireframeEdgeResource res = gutterReference.Resource;
                                        if (res != null)
                                        {
                                            double sOffset = 0d;
                                            if (shape != null)
                                            {
                                                sOffset = res.GetSlopeOffset(shape.SlopeAngle());
                                            }
                                            else
                                            {
                                                sOffset = res.GetSlopeOffset(gutterReference.StructAngle);
                                            }
                                            double s = res.GetSlopeOffset(edge.StructAngle);
                                            param.dSlopeOffset = sOffset - s;
                                        }
                                    }
                                    break;
                                case EdgeClassEnum.RIDGE:
                                    if (ridgeReference != null)
                                    {
                                        WireframeEdgeResource res = ridgeReference.Resource;
                                        if (res != null)
                                        {
                                            double sOffset;
                                            if (shape != null)
                                            {
                                                sOffset = res.GetSlopeOffset(shape.SlopeAngle());
                                            }
                                            else
                                            {
                                                sOffset = res.GetSlopeOffset(Math.PI - ridgeReference.StructAngle);
                                            }
                                            double s = res.GetSlopeOffset(Math.PI - edge.StructAngle);
                                            param.dSlopeOffset = sOffset - s;
                                        }
                                    }
                                    break;
                                case EdgeClassEnum.RIDGE_SYMMETRICAL:
                                    if (ridgeSymetricalReference != null)
                                    {
                                        WireframeEdgeResource res = ridgeSymetricalReference.Resource;
                                        if (res != null)
                                        {
                                            double sOffset;
                                            if (shape != null)
                                            {
                                                sOffset = res.GetSlopeOffset(shape.SlopeAngle());
                                            }
                                            else
                                            {
                                                sOffset = res.GetSlopeOffset(Math.PI - ridgeSymetricalReference.StructAngle / 2);
                                            }
                                            double s = res.GetSlopeOffset(Math.PI - edge.StructAngle / 2);
                                            param.dSlopeOffset = sOffset - s;
                                        }
                                    }
                                    break;
                            }
                            // Any offset larger than 1e-6 in magnitude flags a cutting error risk
                            // on the model; the flag is ORed and never cleared here.
                            model.CuttingErrorRisk |= (Math.Abs(param.dSlopeOffset) > 1.0e-6);
                        }
                        break;
                }
                // Remaining parameters: the jack rafter flag, the blade orientation and, for each
                // side face with a resource, its infill type and this edge's side index on it;
                // without such a face they are null and -1.
                param.bIsJackRafter = edge.IsJackRafter();
                param.iBladeOrientation = (int)edge.GetInfillsBladeOrientation();
                param.InfillR = null;
                param.SideIndexOnRightInfill = -1;
                if (edge.RightFace != null && edge.RightFace.Resource != null)
                {
                    param.InfillR = edge.RightFace.Resource.InfillType;
                    param.SideIndexOnRightInfill = edge.RightFace.GetEdgeIndexSide(edge);
                }
                param.InfillL = null;
                param.SideIndexOnLeftInfill = -1;
                if (edge.LeftFace != null && edge.LeftFace.Resource != null)
                {
                    param.InfillL = edge.LeftFace.Resource.InfillType;
                    param.SideIndexOnLeftInfill = edge.LeftFace.GetEdgeIndexSide(edge);
                }

                // A type without an EndType merges that type's errors and fails; a failed or
                // missing generation leaves an empty EndEdgeType. Geometry is invalidated only
                // when the resulting end type differs from the old one.
                EndEdgeType oldEndEdgeType = edge.EndEdgeType;
                if (edge.EdgeType != null)
                {
                    if (edge.EdgeType.EndType.is_nullptr())
                    {
                        error.Merge(edge.EdgeType.Errors);
                        bOk = false;
                    }
                    else
                    {
                        edge.EndEdgeType = edge.EdgeType.GenerateModelObject(this.CFramework, param, edge.EditId, error);
                        bOk = edge.EndEdgeType != null;
                    }
                }
                if (!bOk)
                {
                    edge.EndEdgeType = new EndEdgeType();
                }
                bool modelObjectChanged;
                if (edge.EdgeType == null && !edge.EndEdgeType.is_nullptr())
                {
                    modelObjectChanged = true;
                }
                else
                {
                    modelObjectChanged = !edge.EndEdgeType.PointersAreEquals(oldEndEdgeType);
                }
                oldEndEdgeType?.Release();

                if (modelObjectChanged)
                {
                    edge.InvalidateGeometry();
                }
            }
            return bOk;
        }

        /// <summary>
        /// Face update: an invalid model object is regenerated from alignment, insertion polygon
        /// and edge infos and a change refreshes drawing data. For a face with an infill grid, sash
        /// edges, their geometry, sash vertices and sash faces are then updated recursively between
        /// PushVariables1 and PopVariables1, with the face's end infill type passed to the push.
        /// </summary>
        public bool UpdateModelObject(WireframeFace face, H_ErrorPtr error)
        {
            bool bOk = true;
            bool modelObjectChanged = false;
            if (!face.IsModelObjectValid)
            {
                face.ValidateModelObject();
                int alignment = (int)face.Alignement;
                EndInfillType oldEndInfillType = face.EndInfillType;
                if (face.InfillType != null)
                {
                    var param = new EndInfillTypeModelParameter();
                    param.alignment = (int)face.Alignement;
                    param.InsertionPolygon = face.GetInsertionPolygon();
                    param.EdgeInfos = face.GetEdgeInfos();

                    // The infill type's own model object is refreshed first when invalid, because
                    // the face's end type is generated from that type.
                    if (!face.InfillType.IsModelObjectValid)
                    {
                        face.InfillType.UpdateModelObject(this.CFramework);
                    }
                    face.EndInfillType = face.InfillType.GenerateModelObject(this.CFramework, param, face.EditId, error);
                    bOk = face.EndInfillType != null;
                    // On failure the model object is invalidated again, so the face is regenerated
                    // on the next update.
                    if (bOk)
                    {
                        face.ValidateModelObject();
                    }
                    else
                    {
                        face.InvalidateModelObject(false);
                    }
                }
                if (!bOk)
                {
                    face.EndInfillType = new EndInfillType();
                }
                if (face.InfillType == null && !face.EndInfillType.is_nullptr())
                {
                    modelObjectChanged = true;
                }
                else
                {
                    modelObjectChanged = !face.EndInfillType.PointersAreEquals(oldEndInfillType);
                }

                // Sash profiles are updated whether or not the end type changed.
                face.UpdateSashProfiles();

                if (modelObjectChanged)
                {
                    face.RefreshInfillDrawingData();
                    face.InvalidateGraphElement();
                }

                if (oldEndInfillType != null)
                {
                    oldEndInfillType.Release();
                }
            }
            // The child steps use bOk && call, so after the first failure the remaining child
            // updates of this face are skipped, unlike the root loops.
            if (!face.InfillGrid.IsEmpty)
            {
                InterfClass.syrotecInterface.PushVariables1(this.CFramework, face.EndInfillType);

                bOk = bOk && this.UpdateEdgeModelObjectChildren(face, error);
            }
            if (!face.IsGeometryValid)
            {
                face.ValidateGeometry();
                if (!face.InfillGrid.IsEmpty)
                {
                    // A true result from ResizeInfillFrameworkGrid appends infill_poly_count_not_4
                    // when the error object is an M_Error; other error types receive nothing.
                    if (face.ResizeInfillFrameworkGrid(error))
                    {
                        var merror = error as M_Error;
                        if (merror != null)
                        {
                            merror.AppendError("infill_poly_count_not_4");
                        }
                    }
                }
            }
            if (!face.InfillGrid.IsEmpty)
            {
                this.UpdateEdgeGeometryChildren(face);
                bOk = bOk && this.UpdateVertexModelObjectChildren(face, error);
                bOk = bOk && this.UpdateFaceModelObjectChildren(face, error);

                InterfClass.syrotecInterface.PopVariables1(this.CFramework);
            }
            return bOk;
        }

        /// <summary>
        /// Add-on update: regenerated like a face but with alignment 0, an empty edge info map and
        /// no grid; geometry is marked valid together with the model object and there is no drawing
        /// refresh.
        /// </summary>
        public bool UpdateModelObject(WireframeAddonInfill addon, H_ErrorPtr error)
        {
            bool bOk = true;
            bool modelObjectChanged = false;
            if (!addon.IsModelObjectValid)
            {
                addon.ValidateGeometry();
                addon.ValidateModelObject();
                int alignment = 0;
                EndInfillType oldEndInfillType = addon.EndInfillType;
                if (addon.InfillType != null)
                {
                    var param = new EndInfillTypeModelParameter();
                    param.alignment = alignment;
                    param.InsertionPolygon = addon.GetInsertionPolygon();
                    param.EdgeInfos = new Dictionary<int, Tuple<EndEdgeType, int>>();

                    // As for faces, the infill type's model object is refreshed before the
                    // add-on's end type is generated from it.
                    if (!addon.InfillType.IsModelObjectValid)
                    {
                        addon.InfillType.UpdateModelObject(this.CFramework);
                    }
                    addon.EndInfillType = addon.InfillType.GenerateModelObject(this.CFramework, param, addon.EditId, error);
                    bOk = addon.EndInfillType != null;
                    if (bOk)
                    {
                        addon.ValidateModelObject();
                    }
                    else
                    {
                        addon.InvalidateModelObject();
                    }
                }
                if (!bOk)
                {
                    addon.EndInfillType = new EndInfillType();
                }
                if (addon.InfillType == null && !addon.EndInfillType.is_nullptr())
                {
                    modelObjectChanged = true;
                }
                else
                {
                    modelObjectChanged = !addon.EndInfillType.PointersAreEquals(oldEndInfillType);
                }

                if (oldEndInfillType != null)
                {
                    oldEndInfillType.Release();
                }
            }

            return bOk;
        }

        /// <summary>
        /// Called from UpdateModelObject(face) in the order edges, edge geometry, vertices, faces;
        /// the face helper recurses back into UpdateModelObject(face) for nested grids.
        /// </summary>
        protected bool UpdateEdgeModelObjectChildren(WireframeFace face, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeSash sash in face.InfillGrid.Sashes)
            {
                foreach (WireframeEdge edge in sash.Edges)
                {
                    bOk = this.UpdateModelObject(edge, error) && bOk;
                }
            }
            return bOk;
        }

        public void UpdateEdgeGeometryChildren(WireframeFace face)
        {
            foreach (WireframeSash sash in face.InfillGrid.Sashes)
            {
                foreach (WireframeEdge edge in sash.Edges)
                {
                    edge.UpdateGeometry();
                }
            }
        }

        protected bool UpdateVertexModelObjectChildren(WireframeFace face, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeSash sash in face.InfillGrid.Sashes)
            {
                foreach (WireframeVertex vertex in sash.Verts)
                {
                    bOk = this.UpdateModelObject(vertex, error) && bOk;
                }
            }
            return bOk;
        }

        protected bool UpdateFaceModelObjectChildren(WireframeFace face, H_ErrorPtr error)
        {
            bool bOk = true;
            foreach (WireframeSash sash in face.InfillGrid.Sashes)
            {
                foreach (WireframeFace subFace in sash.Faces)
                {
                    bOk = this.UpdateModelObject(subFace, error) && bOk;
                }
            }
            return bOk;
        }
    }
}
