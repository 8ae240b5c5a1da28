/*
 * Models one wireframe edge between two vertices and the faces linked to it, and derives from
 * those faces its normal, category, enclosing angles and inner orientation. RefreshEdgeDrawingData
 * reads profile values and an angle from EndEdgeType. CalculateOffset and IntersectEdges turn
 * those values into cut planes, which the Define methods place in the begin or end list at the
 * vertex this edge shares with another edge. Resource holds the edge type, name, input angles and
 * mirror flag. Its setters, and those of Mirrored and EdgeType, notify undo and invalidate this
 * edge, its vertices or faces. Write and Read store vertices and group as indices into a
 * ContextLinker, so both sides need linker lists in the same order.
 */
namespace Kernel.dotnet.Wireframe
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Kernel.dotnet.Error;
    using Kernel.dotnet.Framework;
    using Kernel.dotnet.MathUtils;
    using Kernel.dotnet.MathUtils.Geometry;
    using Kernel.dotnet.MathUtils.LinearAlgebra;
    using Kernel.dotnet.MathUtils.Topology;
    using Kernel.dotnet.MemoryBuffer;
    using Kernel.dotnet.SceneGraph;
    using Kernel.dotnet.Utils.Collections;
    using Kernel.dotnet.Wireframe;
    using Kernel.dotnet.Wireframe.Exceptions;
    using Kernel.dotnet.Wireframe.Resources;
    using Kernel.dotnet.Translation;

    using Framework3D.SyrotecInterface;

    /// <summary>
    /// Der Kern unserer wirklich sehr fragwürdigen Rahmendatenstruktur besteht aus diesem ''Liniensegment'' mit
    /// Start- und Endvertex, sowie einer Liste (mehr wirds selten, außer komische Rahmenpläne) angrenzender Flächen
    /// </summary>
    public partial class WireframeEdge : WireframeElement,
        IEdge3, IGraphEdge,
#region Framework Interfaces
        IWireframeEdge
#endregion
    {
        /// <summary>
        /// Profile contour built by RefreshEdgeDrawingData from the external edge drawing; each
        /// refresh first sets it back to null through ResetContour.
        /// </summary>
        private EdgeComplexContour mComplexContour;

        /// <summary>
        /// Set only by ValidateModelObject and cleared by InvalidateModelObject; it starts false,
        /// so a new edge reads as invalid until something validates it.
        /// </summary>
        private bool isModelObjectValid;

        /// <summary>
        /// Starts false, so the first UpdateGeometry call always runs RefreshEdgeDrawingData;
        /// InvalidateGeometry clears it again.
        /// </summary>
        private bool isGeometryValid;

#region Properties
        /// <summary>
        /// Erster Randpunkt der Kante
        /// </summary>
        public WireframeVertex StartVertex { get; set; }

        /// <summary>
        /// Zweiter Randpunkt der Kante
        /// </summary>
        public WireframeVertex EndVertex { get; set; }

        /// <summary>
        /// Vertices array that defines the edge boundary
        /// <para>First position contains the start vertex and second the end vertex.</para>
        /// </summary>
        public IEnumerable<WireframeVertex> Vertices
        {
            get
            {
                // A new two-element list is built on every read, start first; a null vertex shows
                // up as a null entry rather than being left out.
                return new List<WireframeVertex>() { StartVertex, EndVertex };
            }
        }

        /// <summary>
        /// Liste angrenzender Flächen
        /// </summary>
        protected ObservableList<WireframeFace> mFaces = new ObservableList<WireframeFace>();
        /// <summary>
        /// The protected setter replaces the whole list: it records the old contents for undo and
        /// moves the Changing handler, so only the list now in use reports changes to this edge.
        /// </summary>
        public IEnumerable<WireframeFace> Faces
        {
            get { return mFaces; }
            protected set
            {
                if (mFaces != value)
                {
                    // Recorded before the swap so that undo can restore the faces linked up to
                    // now.
                    this._mFaces_CollectionChanging();

                    mFaces.Changing -= _mFaces_CollectionChanging;
                    // value must really be an ObservableList<WireframeFace>; any other IEnumerable
                    // makes this cast throw before anything is replaced.
                    mFaces = (ObservableList<WireframeFace>)value;
                    mFaces.Changing += _mFaces_CollectionChanging;
                }
            }
        }

        /// <summary>
        /// Fläche 1
        /// </summary>
        public WireframeFace FirstFace
        {
            get
            {
                // Index 0 of the face list, or null when no face is linked.
                return mFaces.Count > 0 ? mFaces[0] : null;
            }
        }

        /// <summary>
        /// Fläche 2
        /// </summary>
        public WireframeFace SecondFace
        {
            get
            {
                // Null unless at least two faces are linked; a third or later face is reachable
                // only through Faces.
                return mFaces.Count > 1 ? mFaces[1] : null;
            }
        }

        /// <summary>
        /// Printed as DEG by ToString.
        /// </summary>
        protected internal Int32 Degree { get; set; }

        /// <summary>
        /// List of Cut Planes to be used when the edge touch a rafter or when it intersects another one,
        /// this list refer to the intersections of the edge with the edges at its beginning
        /// </summary>
        public List<EdgeCutPlane> BeginEdgeCutPlaneList { get; private set; }

        /// <summary>
        /// List of Cut Planes to be used when the edge touch a rafter or when it intersects another one,
        /// this list refer to the intersections of the edge with the edges at its end
        /// </summary>
        public List<EdgeCutPlane> EndEdgeCutPlaneList { get; private set; }

        /// <summary>
        /// Set to EC_NORMAL by the model constructors and copied by the copy constructors; Write
        /// stores it as one byte and Read casts that byte back.
        /// </summary>
        public EdgeClassEnum EdgeClass { get; set; }

        /// <summary>
        /// Each edge starts with its own FramePositionPtr; the public setter swaps it without undo
        /// notice or invalidation.
        /// </summary>
        private FramePositionPtr mFramePosition = new FramePositionPtr();

        /// <summary>
        /// Representazion of the way the edge is to be positioned with respect of the edges it intersects
        /// </summary>
        public virtual FramePositionPtr FramePosition
        {
            get
            {
                return mFramePosition;
            }

            set
            {
                this.mFramePosition = value;
            }
        }

        /// <summary>
        /// Looks only at FirstFace and SecondFace: true when one of them has this edge on its left
        /// in the face's own frame (see IsOnLeftOfFace), which puts that face to the right of the
        /// edge, and that face is in the given set.
        /// </summary>
        public bool HasARightFaceContainedInto(HashSet<WireframeFace> faces)
        {
            return (FirstFace != null && IsOnLeftOfFace(FirstFace) && faces.Contains(FirstFace))
                || (SecondFace != null && IsOnLeftOfFace(SecondFace) && faces.Contains(SecondFace));
        }

        /// <summary>
        /// Same as HasARightFaceContainedInto but with the local y test: true when FirstFace or
        /// SecondFace has this edge on its top side and belongs to faces.
        /// </summary>
        public bool HasABottomFaceContainedInto(HashSet<WireframeFace> faces)
        {
            return (FirstFace != null && IsOnTopOfFace(FirstFace) && faces.Contains(FirstFace))
                || (SecondFace != null && IsOnTopOfFace(SecondFace) && faces.Contains(SecondFace));
        }

        /// <summary>
        /// Filled by RefreshEdgeDrawingData from key ABREITE_R, else WIDTH_R; forced to 5.0 when
        /// outside (0, 1000] and used as a side value by CalculateOffset and IntersectEdges.
        /// </summary>
        public double Abreite_R
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled from key ABREITE_L, else WIDTH_L, with the same 5.0 fallback; CalculateOffset
        /// uses it on the positive rotation side when AlphaAngle is about pi.
        /// </summary>
        public double Abreite_L
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled from key ABREITE_T; CalculateOffset divides it by tan(AlphaAngle / 2) for angles
        /// below pi and for tee butt offsets.
        /// </summary>
        public double Abreite_I
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled from key ABREITE_B; CalculateOffset divides it by tan(AlphaAngle / 2 - pi / 2)
        /// for angles above pi.
        /// </summary>
        public double Abreite_O
        {
            get;
            private set;
        }

        /// <summary>
        /// Iwidth and Owidth values come from keys IWIDTH_R, IWIDTH_L, OWIDTH_L and OWIDTH_R;
        /// unlike the Abreite values they get no range check, so a missing key leaves 0.
        /// </summary>
        public double Iwidth_R
        {
            get;
            private set;
        }

        public double Iwidth_L
        {
            get;
            private set;
        }

        public double Owidth_L
        {
            get;
            private set;
        }

        public double Owidth_R
        {
            get;
            private set;
        }

        /// <summary>
        /// Treated as radians: CalculateOffset compares it with 0 and pi at tolerance 0.01 and
        /// halves it inside tan. RefreshEdgeDrawingData resets it to 0 and reads it from the ALPHA
        /// drawing angle.
        /// </summary>
        public double AlphaAngle
        {
            get;
            set;
        }

        /// <summary>
        /// Released by the finalizer when set.
        /// </summary>
        public H_DrawingPtr Drawing { get; set; }

        /// <summary>
        /// Flag true if the end of the edge run through one of the edge crossing it
        /// </summary>
        public bool IsEndRunningThrough { get; set; }

        /// <summary>
        /// Flag true if the start of the edge run through one of the edge crossing it
        /// </summary>
        public bool IsStartRunningThrough { get; set; }

        /// <summary>
        /// Empty after every refresh unless EndEdgeType supplies a code name.
        /// </summary>
        public string CodeName { get; private set; }

        public SceneGraph.Edge SceneEdge { get; set; }

        /// <summary>
        /// Collection of Static3D results
        /// </summary>
        public WireframeEdgeStatic3DResults Static3DResults { get; set; }

        /// <summary>
        /// Radius of the external profile
        /// </summary>
        public double ProfileRadiusInside { get; set; }

        /// <summary>
        /// Radius of the external profile
        /// </summary>
        public double ProfileRadiusOutside { get; set; }

        /// <summary>
        /// Reflects only the flag toggled by ValidateModelObject and InvalidateModelObject.
        /// </summary>
        public bool IsModelObjectValid
        {
            get
            {
                return isModelObjectValid;
            }
        }

        public void ValidateModelObject()
        {
            isModelObjectValid = true;
        }

        /// <summary>
        /// Besides clearing the flag, asks the model for a new static calculation; Model has to be
        /// set, since the next line dereferences it.
        /// </summary>
        public void InvalidateModelObject()
        {
            isModelObjectValid = false;
            Model.StaticCalcRequired = true;
        }

        /// <summary>
        /// The next UpdateGeometry rebuilds the drawing data; like InvalidateModelObject this also
        /// requests a new static calculation.
        /// </summary>
        public void InvalidateGeometry()
        {
            isGeometryValid = false;
            Model.StaticCalcRequired = true;
        }

        /// <summary>
        /// The null-conditional call makes this a no-op when the model has no scene updater.
        /// </summary>
        public void InvalidateGraphElement()
        {
            Model.SceneUpdater?.Invalidate(this);
        }

        /// <summary>
        /// Source of every profile value read in RefreshEdgeDrawingData; each edge starts with its
        /// own instance, which the finalizer releases.
        /// </summary>
        public virtual EndEdgeType EndEdgeType { get; set; } = new EndEdgeType();

        /// <summary>
        /// Write stores the count followed by each load; Read does not add to this list itself but
        /// hands each stored record to WireframeLoad.Create with this edge.
        /// </summary>
        public List<WireframeLoad> Loads { get; set; } = new List<WireframeLoad>();

        public List<GraphElement> SceneLoads { get; set; } = new List<GraphElement>();
#endregion

#region Bookkeeping - Data Structures
        /// <summary>
        /// Minimal constructor: leaves both vertices null and skips InitProjectElementData, so both
        /// cut plane lists stay null until InitProjectElementData or a Define method assigns them.
        /// </summary>
        protected internal WireframeEdge(WireframeModel wireframeModel) : base(wireframeModel)
        {
            EdgeClass = EdgeClassEnum.EC_NORMAL;
            Resource = new WireframeEdgeResource();

            // Each constructor subscribes this handler so that edits to the face list are recorded
            // for undo.
            mFaces.Changing += this._mFaces_CollectionChanging;
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="vertexStart">Start vertex of the new edge</param>
        /// <param name="vertexEnd">End vertex of the new edge</param>
        /// <param name="wireframeModel">The WireframeModel containing the Element</param>
        /// <param name="pCustomId">Optional custom id of the new edge</param>
        protected internal WireframeEdge(WireframeVertex vertexStart, WireframeVertex vertexEnd, WireframeModel wireframeModel, string pCustomId = null)
            : base(wireframeModel, pCustomId)
        {
            StartVertex = vertexStart;
            EndVertex = vertexEnd;
            EdgeClass = EdgeClassEnum.EC_NORMAL;
            // Gives each end its default cut plane and clears both running-through flags.
            InitProjectElementData();
            // Assigned through the Resource setter, so even construction goes through
            // NotifyUndoRedo, because the field is still null and differs from the new object.
            Resource = new WireframeEdgeResource();

            mFaces.Changing += this._mFaces_CollectionChanging;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="vertexStart">New start vertex</param>
        /// <param name="vertexEnd">New end vertex</param>
        /// <param name="edge">The edge to build the new edge from</param>
        /// <param name="wireframeModel">New wireframe</param>
        public WireframeEdge(WireframeVertex vertexStart, WireframeVertex vertexEnd, WireframeEdge edge, WireframeModel wireframeModel)
            : base(wireframeModel)
        {
            // Takes the new vertices but copies class, selectability and a clone of the resource
            // from edge; faces, loads and profile values are not copied, and the cut planes start
            // again at their defaults.
            StartVertex = vertexStart;
            EndVertex = vertexEnd;

            EdgeClass = edge.EdgeClass;
            IsSelectable = edge.IsSelectable;
            InitProjectElementData();
            this.Resource = edge.Resource.Clone() as WireframeEdgeResource;

            mFaces.Changing += this._mFaces_CollectionChanging;
        }

        public WireframeEdge(WireframeEdge edge, WireframeModel wireframeModel)
            : base(wireframeModel)
        {
            // Unlike the constructor above, this one reuses the source edge's vertex objects; the
            // rest is copied the same way.
            StartVertex = edge.StartVertex;
            EndVertex = edge.EndVertex;

            EdgeClass = edge.EdgeClass;
            IsSelectable = edge.IsSelectable;
            InitProjectElementData();
            this.Resource = edge.Resource.Clone() as WireframeEdgeResource;

            mFaces.Changing += this._mFaces_CollectionChanging;
        }

        ~WireframeEdge()
        {
            // Runs on the finalizer thread when the edge is collected, releasing the drawing and
            // the end edge type when they are present.
            this.Drawing?.Release();

            this.EndEdgeType?.Release();
        }
#endregion

#region Serialization
        /// <summary>
        /// Written first by Write; Read uses the stored value to handle older layouts: below 1 it
        /// skips legacy orientation fields, below 3 a hidden flag, and it reads loads only from 4
        /// on.
        /// </summary>
        const byte VERSION = 4;
        /// <summary>
        /// Write node to memory buffer.
        /// </summary>
        /// <param name="buffer">Memory buffer to write to</param>
        /// <param name="linker">ContextLinker needed to serialize links</param>
        /// <returns>True if successful, false otherwise.</returns>
        public virtual bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            // A buffer already in error is left untouched and reported as failure.
            if (buffer.error())
                return false;
            buffer.writeByte(VERSION, "Version");
            // Vertices and group are stored as indices into the linker lists, so Read needs a
            // linker whose lists hold the same objects in the same order.
            buffer.writeInt32(linker.vertexLink.IndexOf(this.StartVertex), "mStartVertex");
            buffer.writeInt32(linker.vertexLink.IndexOf(this.EndVertex), "mEndVertex");
            buffer.writeByte((byte)this.EdgeClass, "mEdgeClass");
            buffer.writeInt32(linker.groupLink.IndexOf(this.Group), "mGroup");
            buffer.writeBool(this.IsSelectable, "IsSelectable");
            // The resource writes itself in the middle of the record, so Read must read it at
            // exactly this point.
            this.Resource.Write(buffer);
            // The count goes first so Read knows how many load records follow.
            buffer.writeInt32(this.Loads.Count, "LoadsCount");
            foreach (var load in this.Loads)
                load.Write(buffer);
            // Success reflects the buffer state after all writes; no step is checked on its own.
            return !buffer.error();
        }
        /// <summary>
        /// Read node from memory buffer.
        /// </summary>
        /// <param name="buffer">Memory buffer to read from</param>
        /// <param name="linker">ContextLinker</param>
        /// <returns></returns>
        public virtual bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            byte version = buffer.readByte("Version");
            // The linker's vertex list must already be filled when edges are read, since these
            // indices look up existing vertices.
            this.StartVertex = linker.vertexLink[buffer.readInt32("mStartVertex")];
            this.EndVertex = linker.vertexLink[buffer.readInt32("mEndVertex")];
            this.Model = linker.model;
            this.EdgeClass = (EdgeClassEnum)buffer.readByte("mEdgeClass");
            this.Group = linker.groupLink[buffer.readInt32("mGroup")];
            // Records older than version 1 carry extra fields; they are read and discarded only to
            // keep the buffer position in step.
            if (version < 1)
            {
                buffer.readBool("mReversed");
                var scratch = new Vect3();
                scratch.Read(buffer);
                buffer.readDouble("AngleToRight");
                buffer.readDouble("AngleToLeft");
                buffer.readBool("FaceOnLeftSide");
            }
            // Versions 0 to 2 also stored a hidden flag, read here and dropped.
            if (version < 3)
                buffer.readBool("mIsHidden");
            IsSelectable = buffer.readBool("IsSelectable");
            // The Resource setter sees a new object and so records an undo entry during reading
            // too.
            var resource = new WireframeEdgeResource();
            resource.Read(buffer);
            this.Resource = resource;
            if (version >= 4)
            {
                // Each load is built by WireframeLoad.Create, which gets this edge; nothing here
                // adds it to Loads.
                var loadsCount = buffer.readInt32("LoadsCount");
                for (int i = 0; i < loadsCount; ++i)
                    WireframeLoad.Create(buffer, this);
            }
            return !buffer.error();
        }
        #endregion
        /// <summary>
        /// Resets the running-through flags and replaces each cut plane list with a single default
        /// plane, begin and end respectively; planes that joints defined earlier are discarded.
        /// </summary>
        public void InitProjectElementData()
        {
            IsEndRunningThrough = false;
            IsStartRunningThrough = false;

            BeginEdgeCutPlaneList = new List<EdgeCutPlane>();

            EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);
            edgeCutPlane.ResetBeginCutPlane();
            BeginEdgeCutPlaneList.Add(edgeCutPlane);

            EndEdgeCutPlaneList = new List<EdgeCutPlane>();

            edgeCutPlane = new EdgeCutPlane(this);
            edgeCutPlane.ResetEndCutPlane();
            EndEdgeCutPlaneList.Add(edgeCutPlane);
        }

        /// <summary>
        /// Handler for the face list's Changing event and for the Faces setter: snapshots the
        /// current faces and records them with the model's undo/redo under the name Faces.
        /// </summary>
        private void _mFaces_CollectionChanging()
        {
            // A copy is needed because mFaces itself is about to change.
            ObservableList<WireframeFace> oldFaces = new ObservableList<WireframeFace>(mFaces);
            Model.UndoRedo.AddChangedProperty(this, "Faces", oldFaces, null);
        }

        /// <summary>
        /// Normale der Fläche
        ///  zeigt zum Betrachter, wenn Kante und Panel im UZS liegen 
        /// </summary>
        public Vect3 Normal
        {
            // Sums the normals of all linked faces and normalizes the sum; with two faces this
            // points along the bisector of their normals, e.g. (0,0,1) and (1,0,0) give about
            // (0.707, 0, 0.707).
            get
            {
                if (FacesCount != 0)
                {
                    Vect3 lNormal = new Vect3(0, 0, 0);

                    foreach (WireframeFace mface in Faces)
                    {
                        lNormal = lNormal + mface.Normal;
                    }

                    lNormal.Normalize();

                    // A NaN x after normalizing is taken as a degenerate sum, as with two opposite
                    // normals, and the first face's normal is used on its own instead.
                    if (Double.IsNaN(lNormal.x))
                    {
                        foreach (WireframeFace mface in Faces)
                        {
                            lNormal = mface.Normal.Normalized;
                            break;
                        }
                    }

                    return lNormal;
                }

                // With no linked faces a fixed +Y normal is returned.
                return new Vect3(0, 1, 0);
            }
        }

        /// <summary>
        /// Number of shared faces of this edge
        /// </summary>
        public int FacesCount
        {
            get
            {
                return mFaces.Count;
            }
        }

        /// <summary>
        /// Tests whether pVertex is a start or an end vertex of this edge
        /// </summary>
        /// <param name="pVertex">Vertex to test</param>
        /// <returns>True if pVertex is a start or an end vertex of this edge, false otherwise</returns>
        public bool HasVertex(WireframeVertex pVertex)
        {
            // Uses the vertex objects' equality, not their coordinates; EqualsUndirectedByCoords
            // is the coordinate-based test.
            return (pVertex == this.StartVertex) || (pVertex == this.EndVertex);
        }

        /// <summary>
        /// Checks if this edge belongs to the given face.
        /// </summary>
        /// <param name="pFace">Face to test.</param>
        /// <returns>True if this edge belongs to pFace, false otherwise.</returns>
        public bool HasFace(WireframeFace pFace)
        {
            return ((IList<WireframeFace>)this.mFaces).Contains(pFace);
        }

        /// <summary>
        /// Tests whether this is parallel with the given edge
        /// </summary>
        /// <param name="edge">Edge to test</param>
        /// <returns>True if edges are parallel, false otherwise</returns>
        public bool IsParallelWith(WireframeEdge edge)
        {
            // Both directions are normalized first, so the lengths of the two edges do not affect
            // the test.
            Vect3 dir1 = this.Direction;
            dir1 = dir1.Normalized;
            return dir1.IsParallelTo(edge.Direction.Normalized);
        }

        /// <summary>
        /// Check if the edge is perpendicular with the edge provided
        /// </summary>
        /// <param name="edge"></param>
        /// <returns></returns>
        public bool IsPerpendicularWith(WireframeEdge edge)
        {
            // Normalizes both directions like IsParallelWith, then asks Vect3 for
            // perpendicularity.
            Vect3 dir1 = this.Direction;
            dir1 = dir1.Normalized;

            return dir1.IsPerpendicularTo(edge.Direction.Normalized);
        }

        /// <summary>
        /// Tests whether all edges on the list are parallel to this edge
        /// </summary>
        /// <param name="listEdges">List of edges to test</param>
        /// <returns>True if all edges on the list are parallel to this edge, false otherwise</returns>
        public bool IsParallelWith(List<WireframeEdge> listEdges)
        {
            // An empty list gives true, because no edge that fails the parallel test can be found.
            bool lret = false;

            WireframeEdge edge = listEdges.FirstOrDefault(edg => !this.IsParallelWith(edg));
            if (edge == null)
                lret = true;

            return lret;
        }

        /// <summary>
        /// Connects a face to this edge
        /// </summary>
        /// <param name="pFace">Face to connect to this edge</param>
        internal void AddFaceLink(WireframeFace pFace)
        {
            // Linking the same face twice throws WireframeConsistencyException and leaves the list
            // unchanged.
            if (mFaces.Contains(pFace))
            {
                throw new WireframeConsistencyException("Face is already linked to vertex.");
            }

            mFaces.Add(pFace);
            // Face links feed the category, so the cached category is dropped and rebuilt on the
            // next read of Category.
            this.InvalidateCategory();
        }

        /// <summary>
        /// Removes the link between this edge and a face
        /// </summary>
        /// <param name="pFace">Face to disconnect from this edge</param>
        internal void RemoveFaceLink(WireframeFace pFace)
        {
            // Unlinking a face that is not linked throws WireframeConsistencyException.
            if (!mFaces.Contains(pFace))
            {
                throw new WireframeConsistencyException("Face is not linked to vertex");
            }

            mFaces.Remove(pFace);
            this.InvalidateCategory();
        }

        /// <summary>
        /// Tests whether two edges have a common vertex.
        /// </summary>
        /// <param name="pEdge">Other edge</param>
        /// <returns>True if common vertex exists, false otherwise</returns>
        public bool HasCommonVertex(WireframeEdge pEdge)
        {
            // Like HasVertex, compares vertex objects rather than coordinates.
            return (this.StartVertex == pEdge.StartVertex) || (this.StartVertex == pEdge.EndVertex)
                || (this.EndVertex == pEdge.StartVertex) || (this.EndVertex == pEdge.EndVertex);
        }

        /// <summary>
        /// Gets the vertex in common between two edges.
        /// </summary>
        /// <param name="pEdge">Other edge</param>
        /// <returns>The common vertex between both edges if one exists, null otherwise</returns>
        public WireframeVertex CommonVertex(WireframeEdge pEdge)
        {
            // When both vertices are shared, the start vertex is returned.
            if ((this.StartVertex == pEdge.StartVertex) || (this.StartVertex == pEdge.EndVertex))
                return this.StartVertex;
            else if ((this.EndVertex == pEdge.StartVertex) || (this.EndVertex == pEdge.EndVertex))
                return this.EndVertex;

            return null;
        }

        /// <summary>
        /// 3D segment of this edge
        /// </summary>
        public LineSegment3 Segment
        {
            get
            {
                // Built fresh on each access from the current vertex coordinates.
                return new LineSegment3(StartVertex.Coords, EndVertex.Coords);
            }
        }

        public Line3 Line
        {
            get
            {
                // Infinite line through the start vertex along the unnormalized Direction.
                return new Line3(this.StartVertex.Coords, this.Direction);
            }
        }

        /// <summary>
        /// Direction of this edge
        /// </summary>
        public Vect3 Direction
        {
            get
            {
                // Not normalized, so its length is the edge length: from (0,0,0) to (3,4,0) it is
                // (3,4,0), length 5.
                return EndVertex.Coords - StartVertex.Coords;
            }
        }

        /// <summary>
        /// Property indicating whether the edge is mostly vertical
        /// </summary>
        public bool IsVertical
        {
            get
            {
                // Vertical when both ends project onto the same XY point within LegacyEpsilonApx.
                return ApproximateComparer.LegacyEpsilonApx.Equals(this.StartVertex.Coords.XY, this.EndVertex.Coords.XY);
            }
        }

        /// <summary>
        /// Property indicating whether the edge is mostly horizontal
        /// </summary>
        public bool IsHorizontal
        {
            get
            {
                // Horizontal when both ends share z within the same tolerance; a zero-length edge
                // passes both this and IsVertical.
                return ApproximateComparer.LegacyEpsilonApx.Equals(this.StartVertex.Coords.z, this.EndVertex.Coords.z);
            }
        }

        public bool IsTransom
        {
            get
            {
                // True when the unit direction matches the first face's covering face horizontal
                // direction, in either sign, within 0.01; false without a first face or without a
                // covering face.
                return (this.FirstFace != null && this.FirstFace.CoveringFace != null) ? 
                    Utility.NearEqual(this.Direction.Normalized, this.FirstFace.CoveringFace.HorizontalDir, 0.01) || Utility.NearEqual(this.Direction.Normalized, -this.FirstFace.CoveringFace.HorizontalDir, 0.01) :
                    false;
            }
        }

        public bool IsMullion
        {
            get
            {
                // Same test as IsTransom against the covering face's vertical direction.
                return (this.FirstFace != null && this.FirstFace.CoveringFace != null) ?
                    Utility.NearEqual(this.Direction.Normalized, this.FirstFace.CoveringFace.VerticalDir, 0.01) || Utility.NearEqual(this.Direction.Normalized, -this.FirstFace.CoveringFace.VerticalDir, 0.01) :
                    false;
            }
        }

        /// <summary>
        /// Bounding box
        /// </summary>
        public override AABB3 BoundingBox
        {
            get
            {
                // Axis-aligned box spanned by the two end points.
                return new AABB3(new Vect3[] { this.StartVertex.Coords, this.EndVertex.Coords });
            }
        }

        public Vect3 Center
        {
            get
            {
                Vect3 start = this.StartVertex.Coords, end = this.EndVertex.Coords;
                // Midpoint through Lerp at 0.5: (0,0,0) and (2,4,6) give (1,2,3).
                return Vect3.Lerp(ref start, ref end, 0.5);
            }
        }
        
        /// <summary>
        /// Tests whether this is collinear with the given edge with a certain angle of freedom
        /// </summary>
        /// <param name="pEdge">Edge to test</param>
        /// <returns>True if the angle between both edges is smaller than the tolerated angle, false otherwise</returns>
        public bool IsCollinearDependingOnAngle(WireframeEdge pEdge)
        {
            // sin(0.5°) is about 0.0087, so the absolute dot product of the unit directions must
            // exceed about 0.9913, which holds up to about 7.6° between the edges; Math.Abs lets
            // opposite directions pass too.
            double angle = Math.Sin(BaseMath.Deg2Rad(0.5)); // tolerance angle: 0.5

            Vect3 dir1 = (pEdge.StartVertex.Coords - pEdge.EndVertex.Coords).Normalized;
            Vect3 dir2 = (this.StartVertex.Coords - this.EndVertex.Coords).Normalized;

            return Math.Abs(Vect3.Dot(dir1, dir2)) > (1 - angle);
        }

        /// <summary>
        /// Tests whether this is collinear with the given edge
        /// </summary>
        /// <param name="pEdge">Edge to test</param>
        /// <returns>True if edges are collinear, false otherwise</returns>
        public bool IsCollinear(WireframeEdge pEdge)
        {
            // Requires both end points of pEdge to lie on this edge's infinite line, so parallel
            // but offset edges fail; ContainsPoint applies its default tolerance.
            return this.Line.ContainsPoint(pEdge.StartVertex.Coords) && this.Line.ContainsPoint(pEdge.EndVertex.Coords);
        }

        /// <summary>
        /// Tests wether this is collinear with the given edge
        /// </summary>
        /// <param name="pEdge">Edge to test on collinearity</param>
        /// <param name="appComparer">Approximation method to use</param>
        /// <returns>True if the two edges are collinear, false otherwise</returns>
        public bool IsCollinear(WireframeEdge pEdge, ref ApproximateComparer appComparer)
        {
            // Same test with a caller-chosen tolerance, as OppositeColinearVertex and IsJackRafter
            // do with LargeTolerance.
            return this.Line.ContainsPoint(pEdge.StartVertex.Coords, ref appComparer) && this.Line.ContainsPoint(pEdge.EndVertex.Coords, ref appComparer);
        }

        public LineSegment2 GetEdge2D(Matrix4x4 m)
        {
            // Applies m to both ends as a homogeneous transform and keeps only x and y.
            return new LineSegment2(m.HomogeneTransform(this.StartVertex.Coords).XY, m.HomogeneTransform(this.EndVertex.Coords).XY);
        }

        /// <summary>
        /// Tests whether this edges belongs to the contour
        /// </summary>
        /// <returns></returns>
        public bool IsContour
        {
            get
            {
                // Fewer than two faces, so an edge with no faces at all also counts as contour.
                return this.FacesCount < 2;
            }
        }

        /// <summary>
        /// Returns the opposite vertex
        /// </summary>
        /// <param name="pVertex"></param>
        /// <returns></returns>
        public WireframeVertex OppositeVertex(WireframeVertex pVertex)
        {
            // Returns StartVertex for any argument other than StartVertex, even a vertex not on
            // this edge; only StartVertex itself yields EndVertex.
            return this.StartVertex != pVertex ? this.StartVertex : this.EndVertex;
        }

        public WireframeFace AnotherFace(WireframeFace reference)
        {
            // First linked face other than reference, or null; for a reference not linked to this
            // edge it returns FirstFace.
            return mFaces.FirstOrDefault(face => face != reference);
        }

        /// <summary>
        /// Tests whether this is equal to edge built with parameters ignoring possible orientation change
        /// </summary>
        /// <param name="pStart">Start point</param>
        /// <param name="pEnd">End point</param>
        /// <returns>True when equal, false otherwise</returns>
        /// <summary>
        /// True when the position lies on the edge between its end points (the ends excluded).
        /// </summary>
        public bool IsIn(Vect3 position)
        {
            return Segment.ContainsPointInside(position);
        }

        /// <summary>
        /// Matches start-end or end-start using ApproximateEquals on coordinates, so orientation
        /// does not matter.
        /// </summary>
        public bool EqualsUndirected(Vect3 pStart, Vect3 pEnd)
        {
            return
                (pStart.ApproximateEquals(this.StartVertex.Coords) && pEnd.ApproximateEquals(this.EndVertex.Coords))
                ||
                (pStart.ApproximateEquals(this.EndVertex.Coords) && pEnd.ApproximateEquals(this.StartVertex.Coords));
        }

        /// <summary>
        /// Tests whether this is equals to edge built with parameters ignoring possible orientation change
        /// </summary>
        /// <param name="pSegment">Line segment</param>
        /// <returns>True when equal, false otherwise</returns>
        public bool EqualsUndirected(LineSegment3 pSegment)
        {
            return EqualsUndirected(pSegment.Start, pSegment.End);
        }

        /// <summary>
        /// Tests whether this is equal to the given edge ignoring possible change of direction
        /// </summary>
        /// <param name="pEdge">Other edge</param>
        /// <returns>True when equal, false otherwise</returns>
        public bool EqualsUndirected(WireframeEdge pEdge)
        {
            // Compares vertex objects in either order; distinct vertices at the same place do not
            // match here.
            return this.StartVertex == pEdge.StartVertex && this.EndVertex == pEdge.EndVertex || 
                   this.StartVertex == pEdge.EndVertex && this.EndVertex == pEdge.StartVertex;
        }

        /// <summary>
        /// Same two orderings as EqualsUndirected(WireframeEdge), but by approximate coordinates,
        /// so distinct vertex objects at one place match.
        /// </summary>
        public bool EqualsUndirectedByCoords(WireframeEdge pEdge)
        {
            return 
                this.StartVertex.Coords.ApproximateEquals(pEdge.StartVertex.Coords) && this.EndVertex.Coords.ApproximateEquals(pEdge.EndVertex.Coords) ||
                this.StartVertex.Coords.ApproximateEquals(pEdge.EndVertex.Coords) && this.EndVertex.Coords.ApproximateEquals(pEdge.StartVertex.Coords);
        }

#region Edge properties
        /// <summary>
        /// Holds edge type, name, input angles, mirror flag and edit id; most properties below fall
        /// back to defaults when it is null.
        /// </summary>
        private WireframeEdgeResource mResource;
        public WireframeEdgeResource Resource
        {
            get
            {
                return this.mResource;
            }

            set
            {
                // Only a different object triggers the undo notice; changing fields of the current
                // resource bypasses this setter.
                if (this.mResource != value)
                {
                    // Called before the assignment with no post-undo action, unlike Mirrored and
                    // EdgeType, which pass one.
                    NotifyUndoRedo(null);

                    this.mResource = value;
                }
            }
        }

        /// <summary>
        /// Post-undo action for Mirrored: mirroring swaps the oriented ends, so this edge, both
        /// vertices and all linked faces are invalidated.
        /// </summary>
        private void undoMirroredPostProcess()
        {
            InvalidateModelObject();
            InvalidateGraphElement();
            StartVertex.InvalidateModelObject();
            StartVertex.InvalidateGeometry();
            EndVertex.InvalidateModelObject();
            EndVertex.InvalidateGeometry();
            foreach (WireframeFace face in Faces)
            {
                face.InvalidateModelObject(false);
                face.InvalidateGraphElement();
            }
        }

        public bool Mirrored
        {
            get
            {
                // False whenever there is no resource.
                return this.mResource != null && this.mResource.Mirrored;
            }

            set
            {
                // Ignored without a resource or when unchanged; otherwise undoMirroredPostProcess
                // is registered before the flag flips, and the setter itself invalidates nothing.
                if (this.mResource != null && value != this.mResource.Mirrored)
                {
                    Action oldValue = undoMirroredPostProcess;
                    NotifyUndoRedo(oldValue);
                    this.mResource.Mirrored = value;
                }
            }
        }

        /// <summary>
        /// //Direction that takes into account the mirrored state
        /// </summary>
        public Vect3 OrientedDirection
        {
            get
            {
                // Reversed when mirrored and always unit length, unlike Direction.
                Vect3 lDirection = Mirrored ? -Direction : Direction;
                lDirection.Normalize();
                return lDirection;
            }
        }

        /// <summary>
        /// Start vertex depending on mirrored state
        /// </summary>
        public virtual IWireframeVertex OrientedStartVertex => !Mirrored ? StartVertex : EndVertex;

        /// <summary>
        /// End vertex depending on mirrored state
        /// </summary>
        public virtual IWireframeVertex OrientedEndVertex => !Mirrored ? EndVertex : StartVertex;

        /// <summary>
        /// Post-undo action for EdgeType: besides this edge and its faces it invalidates every edge
        /// of every linked face, this edge included again.
        /// </summary>
        private void undoEdgeTypePostProcess()
        {
            InvalidateModelObject();
            InvalidateGraphElement();
            foreach (WireframeFace face in Faces)
            {
                face.InvalidateModelObject(false);
                face.InvalidateGraphElement();
                foreach (WireframeEdge edge in face.Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGraphElement();
                }
            }
        }

        public EdgeTypeReferencePtr EdgeType
        {
            get
            {
                // Null without a resource.
                return (null != mResource) ? mResource.EdgeType : null;
            }
            set
            {
                // When the type changes, the resource name follows the new type's name, or becomes
                // "---" when the type is cleared.
                if (null != mResource && mResource.EdgeType != value)
                {
                    Action oldValue = undoEdgeTypePostProcess;
                    NotifyUndoRedo(oldValue);
                    mResource.EdgeType = value;

                    if (value != null)
                        mResource.Name = value.Name;
                    else
                        mResource.Name = "---";
                }
            }
        }

        /// <summary>
        /// Empty without a resource; the setter writes straight into the resource with no undo
        /// notice or invalidation, and is ignored without one.
        /// </summary>
        public virtual String EdgeTypeName
        {
            get
            {
                return (null != mResource) ? mResource.Name : String.Empty;
            }
            set
            {
                if (null != mResource)
                    mResource.Name = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern as EdgeTypeName: null without a resource, and the setter does
        /// nothing without one.
        /// </summary>
        public ObjectId EditId
        {
            get
            {
                return (null != mResource) ? mResource.EditId : null;
            }
            set
            {
                if (null != mResource)
                    mResource.EditId = value;
            }
        }

        /// <summary>
        /// Input angle for the dormer
        /// </summary>
        public double StructAngleR
        {
            // An input angle of zero means unset: the getter then returns half the type's default
            // angle for edges with at most one face, or for an INFILL type with one infilled face,
            // and half the category's inner enclosing angle otherwise; an inner angle of 2.0 gives
            // 1.0.
            get
            {
                double structAngle_R = 0;

                if (null != mResource)
                {
                    structAngle_R = mResource.InputAngleR;
                }
                if (structAngle_R == 0 && this.EdgeType != null)
                {
                    // AdjacentFaceCount counts infilled faces and falls back to all faces, so two
                    // faces with one infill count as one here.
                    if (this.FacesCount <= 1 || (this.AdjacentFaceCount == 1 && this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.INFILL))
                    {
                        structAngle_R = this.EdgeType.EdgeDefaultAngle / 2.0;
                    }
                    else
                    {
                        structAngle_R = this.Category.InnerEnclosingAngle / 2;
                    }
                }
                return structAngle_R;
            }
            set
            {
                // Writing stores the value even when the getter was showing a derived default,
                // then invalidates model object and drawing; writing 0 returns the getter to
                // derived values.
                if (null != mResource && mResource.InputAngleR != value)
                {
                    NotifyUndoRedo(null);
                    mResource.InputAngleR = value;
                    InvalidateModelObject();
                    InvalidateGraphElement();
                }
            }
        }

        /// <summary>
        /// Input angle for that side of the dormer
        /// </summary>
        public double StructAngleL
        {
            // Same rules as StructAngleR, applied to the left input angle.
            get
            {
                double structAngle_L = 0;

                if (null != mResource)
                {
                    structAngle_L = mResource.InputAngleL;
                }
                if (structAngle_L == 0 && this.EdgeType != null)
                {
                    if (this.FacesCount <= 1 || (this.AdjacentFaceCount == 1 && this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.INFILL))
                    {
                        structAngle_L = this.EdgeType.EdgeDefaultAngle / 2.0;
                    }
                    else
                    {
                        structAngle_L = this.Category.InnerEnclosingAngle / 2;
                    }
                }
                return structAngle_L;
            }
            set
            {
                if (null != mResource && mResource.InputAngleL != value)
                {
                    NotifyUndoRedo(null);
                    mResource.InputAngleL = value;
                    InvalidateModelObject();
                    InvalidateGraphElement();
                }
            }
        }

        /// <summary>
        /// Input angle for this edge
        /// </summary>
        public double StructAngle
        {
            // Whole-angle version: its fallbacks are the full default or inner enclosing angle,
            // not the halves used for the R and L sides.
            get
            {
                double structAngle = 0;

                if (null != mResource)
                {
                    structAngle = mResource.InputAngle;
                }

                if (structAngle == 0 && this.EdgeType != null)
                {
                    if (this.FacesCount <= 1 || (this.AdjacentFaceCount == 1 && this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.INFILL))
                    {
                        structAngle = this.EdgeType.EdgeDefaultAngle;
                    }
                    else
                    {
                        structAngle = this.Category.InnerEnclosingAngle;
                    }
                }

                return structAngle;
            }
            set
            {
                // Same undo notice and invalidation as the R and L setters.
                if (null != this.mResource && this.mResource.InputAngle != value)
                {
                    NotifyUndoRedo(null);
                    this.mResource.InputAngle = value;
                    InvalidateModelObject();
                    InvalidateGraphElement();
                }
            }
        }

        /// <summary>
        /// The alignment of the infill on side R
        /// </summary>
        public PositionEnum AlignementR
        {
            // Mirroring swaps sides: reading or writing R while mirrored uses the stored L field,
            // so the stored fields stay in unmirrored terms. No undo notice or invalidation.
            get
            {
                return Mirrored ? this.alignementL : this.alignementR;
            }
            set
            {
                if (Mirrored)
                {
                    this.alignementL = value;
                }
                else
                {
                    this.alignementR = value;
                }
            }
        }

        /// <summary>
        /// Stored in unmirrored terms; Write does not include it.
        /// </summary>
        private PositionEnum alignementR;

        /// <summary>
        /// The alignment of the infill on side L
        /// </summary>
        public PositionEnum AlignementL
        {
            // Mirror image of AlignementR.
            get
            {
                return Mirrored ? this.alignementR : this.alignementL;
            }
            set
            {
                if (Mirrored)
                {
                    this.alignementR = value;
                }
                else
                {
                    this.alignementL = value;
                }
            }
        }

        private PositionEnum alignementL;

        /// <summary>
        /// Minimum Offset Insert Line L (Will be found in the EdgeType)
        /// </summary>
        public double GetMinOffsetInsertLineL
        {
            // Without an edge type -1e10 is returned instead of a type value.
            get
            {
                if (this.EdgeType != null)
                    return this.EdgeType.MinOffsetInsertLineL;
                else
                    return -1e+10;
            }
        }

        /// <summary>
        /// Minimum Offset Insert Line R (Will be found in the EdgeType)
        /// </summary>
        public double GetMinOffsetInsertLineR
        {
            // Same fallback of -1e10 as the L side.
            get
            {
                if (this.EdgeType != null)
                    return this.EdgeType.MinOffsetInsertLineR;
                else
                    return -1e+10;
            }
        }

        /// <summary>
        /// Returns the number of faces adjacent to the edge that have infill structure specified
        /// </summary>
        public int AdjacentFaceCount
        {
            // Counts faces with an infill resource; if none has one the total face count is
            // returned, so 0 occurs only without faces. Two faces with one infilled give 1, two
            // without infill give 2.
            get
            {
                int nbFaces = 0;

                foreach (WireframeFace face in this.Faces)
                {
                    if (face.HasInfillResource())
                    {
                        ++nbFaces;
                    }
                }

                if (nbFaces == 0)
                {
                    nbFaces = this.FacesCount;
                }

                return nbFaces;
            }
        }

        /// <summary>
        /// FirstFace when it reports lying left of this edge, else SecondFace, which is null when a
        /// single face lies on the right.
        /// </summary>
        public WireframeFace LeftFace
        {
            get
            {
                if (mFaces.Count <= 0) return null;
                else if (FirstFace.IsOnLeftOfEdge(this)) return FirstFace;
                else return SecondFace;
            }

        }
        /// <summary>
        /// Opposite choice to LeftFace, so a single face on the left gives null.
        /// </summary>
        public WireframeFace RightFace
        {
            get
            {
                if (mFaces.Count <= 0) return null;
                else if (FirstFace.IsOnLeftOfEdge(this)) return SecondFace;
                else return FirstFace;
            }
        }

        /// <summary>
        /// Checks every linked face, not only the first two: true if any face left of the edge has
        /// an infill type.
        /// </summary>
        public bool HasLeftInfill()
        {
            foreach (WireframeFace f in this.Faces)
            {
                if (f.IsOnLeftOfEdge(this) && f.InfillType != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Any face that does not report itself left of the edge counts as right.
        /// </summary>
        public bool HasRightInfill()
        {
            foreach (WireframeFace f in this.Faces)
            {
                if (!f.IsOnLeftOfEdge(this) && f.InfillType != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the last vertex of the chain of collinear edges that continues beyond the vertex opposite to pVertex
        /// </summary>
        /// <param name="pVertex"></param>
        /// <returns></returns>
        public WireframeVertex OppositeColinearVertex(WireframeVertex pVertex)
        {
            // Starts at the vertex opposite pVertex and recurses through the first collinear
            // neighbour at LargeTolerance until the line stops; for collinear edges A-B, B-C, C-D,
            // calling it on A-B with A returns D.
            WireframeVertex lEnd = this.OppositeVertex(pVertex);
            WireframeVertex retVrtx = lEnd;
            foreach (WireframeEdge edge in lEnd.Edges)
            {
                if (edge != this && this.IsCollinear(edge, ref ApproximateComparer.LargeTolerance))
                {
                    retVrtx = edge.OppositeColinearVertex(lEnd);
                    break;
                }
            }
            return retVrtx;
        }

        public EdgeComplexContour ComplexContour
        {
            get
            {
                return mComplexContour;
            }
        }

        /// <summary>
        /// A ray in the direction of the edge would cut the x-y-plane in an angle of more than 45°
        /// </summary>
        public bool IsMostlyVertical
        {
            get
            {
                // asin of the absolute z of the unit direction is the angle to the XY plane;
                // (1,0,1) gives exactly 45°, which is not above 45° and so counts as horizontal.
                return (Math.Asin(Math.Abs(Direction.Normalized.z)) > BaseMath.Deg2Rad(45.0));
            }
        }

        /// <summary>
        /// A ray in the direction of the edge would cut the x-y-plane in an angle of at most 45°
        /// </summary>
        public bool IsMostlyHorizontal
        {
            get
            {
                return !this.IsMostlyVertical;
            }
        }

        /// <summary>
        /// Replaced on every refresh; ResetContour clears it at the start.
        /// </summary>
        private void SetComplexContour(ComplexShape aCShape, double aRotation)
        {
            this.mComplexContour = new EdgeComplexContour(aCShape, aRotation);
        }

        private void ResetContour()
        {
            this.mComplexContour = null;
        }
#endregion

#region Edge Cutting/Joints
        /// <summary>
        /// Returns position of edge at specific vertex
        /// </summary>
        /// <param name="vertex">Vertex in question</param>
        /// <returns>EdgeEndEnum.START if vertex is at start of edge,
        /// EdgeEndEnum.END if vertex is at end of edge,
        /// EdgeEndEnum.NONE otherwise</returns>
        internal EdgeEndEnum GetEdgeEnd(WireframeVertex vertex)
        {
            // Uses the oriented ends, so on a mirrored edge StartVertex reports END.
            if (this.OrientedStartVertex == vertex)
                return EdgeEndEnum.START;
            else if (this.OrientedEndVertex == vertex)
                return EdgeEndEnum.END;
            return EdgeEndEnum.NONE;
        }

        /// <summary>
        /// Generic implmentation of setting default plane cutting edge
        /// </summary>
        /// <param name="edgeExtremityTypeEnum">Which extremity should be affected(Start, End or None)</param>
        public bool DefineDefaultCuttingPlane(EdgeEndEnum edgeExtremityTypeEnum)
        {
            // Replaces the chosen end's list with a single default plane, as
            // InitProjectElementData does; NONE returns false and changes nothing.
            switch (edgeExtremityTypeEnum)
            {
                case EdgeEndEnum.START:
                    this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
                    EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);
                    edgeCutPlane.ResetBeginCutPlane();
                    this.BeginEdgeCutPlaneList.Add(edgeCutPlane);
                    break;
                case EdgeEndEnum.END:
                    this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
                    edgeCutPlane = new EdgeCutPlane(this);
                    edgeCutPlane.ResetEndCutPlane();
                    this.EndEdgeCutPlaneList.Add(edgeCutPlane);
                    break;
                case EdgeEndEnum.NONE:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Generic Implmentation of TeeButtJoint
        /// </summary>
        /// <param name="edge">Cutting edge</param>
        public bool DefineTeeButtJoint(WireframeEdge edge)
        {
            // Clears the list at the end shared with edge (begin if this edge's oriented start is
            // shared, else end) and lets IntersectEdges append one non-mitred plane; its result is
            // returned.
            if ((this.OrientedStartVertex == edge.OrientedStartVertex) || (this.OrientedStartVertex == edge.OrientedEndVertex))
            {
                this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
            }
            else
            {
                this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
            }
            return this.IntersectEdges(edge, false);
        }

        /// <summary>
        /// Only edgeR decides which list is cleared; each IntersectEdges call appends to the list
        /// of the end it finds shared, and true is returned whatever they report.
        /// </summary>
        public bool DefineTeeButtJoint(WireframeEdge edgeR, WireframeEdge edgeL)
        {
            if ((this.OrientedStartVertex == edgeR.OrientedStartVertex) || (this.OrientedStartVertex == edgeR.OrientedEndVertex))
            {
                this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
            }
            else
            {
                this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
            }

            this.IntersectEdges(edgeR, false);
            this.IntersectEdges(edgeL, false);
            return true;
        }

        /// <summary>
        /// Defines an offset along this edge
        /// </summary>
        /// <param name="offset">Length of the offset</param>
        /// <param name="eeEnu">Origin of offset</param>
        public void DefineOffset(double offset, EdgeEndEnum eeEnu)
        {
            // Start offsets use OrientedDirection and end offsets its negation, so each points
            // from its end toward the other; an end of NONE leaves both lists untouched.
            switch (eeEnu)
            {
                case EdgeEndEnum.START:
                    this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
                    EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);
                    edgeCutPlane.ResetBeginCutPlane();
                    edgeCutPlane.AddOffset(offset, this.OrientedDirection);
                    this.BeginEdgeCutPlaneList.Add(edgeCutPlane);
                    break;
                case EdgeEndEnum.END:
                    this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
                    edgeCutPlane = new EdgeCutPlane(this);
                    edgeCutPlane.ResetEndCutPlane();
                    edgeCutPlane.AddOffset(offset, -this.OrientedDirection);
                    this.EndEdgeCutPlaneList.Add(edgeCutPlane);
                    break;
            }
        }

        /// <summary>
        /// Defines an offset along this edge, measuring the offset from the passed edge
        /// </summary>
        /// <param name="edge">Edge the offset is measured from</param>
        /// <param name="offset">Length of the offset</param>
        internal void DefineOffset(WireframeEdge edge, double offset)
        {
            // Adds the CalculateOffset result for edge as cutting edge to the requested offset,
            // e.g. 10 plus a computed 4 gives 14, at the end shared with edge.
            double diff = CalculateOffset(this, edge, false);
            if (edge.OrientedStartVertex == this.OrientedStartVertex || edge.OrientedEndVertex == this.OrientedStartVertex)
            {
                this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
                EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);
                edgeCutPlane.ResetBeginCutPlane();
                edgeCutPlane.AddOffset(offset + diff, this.OrientedDirection);
                this.BeginEdgeCutPlaneList.Add(edgeCutPlane);
            }
            else
            {
                this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
                EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);
                edgeCutPlane.ResetEndCutPlane();
                edgeCutPlane.AddOffset(offset + diff, -this.OrientedDirection);
                this.EndEdgeCutPlaneList.Add(edgeCutPlane);
            }
        }

        /// <summary>
        /// Defines an offset along this edge, measuring the offset from the face plane of the two passed edges
        /// </summary>
        /// <param name="edge1">Edge for the face plane</param>
        /// <param name="edge2">The other edge for the face plane</param>
        /// <param name="offset">Length of the offset</param>
        public void DefineOffset(WireframeEdge edge1, WireframeEdge edge2, double offset)
        {
            // Uses the larger of the two CalculateOffset results, e.g. 3 and 7 give 7 plus offset;
            // edge1 alone decides which end receives the plane.
            EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);
            double diff1 = WireframeEdge.CalculateOffset(this, edge1, false);
            double diff2 = WireframeEdge.CalculateOffset(this, edge2, false);
            double offsetAdjust;
            if (diff1 > diff2)
            {
                offsetAdjust = diff1;
            }
            else
            {
                offsetAdjust = diff2;
            }
            if (edge1.OrientedStartVertex == this.OrientedStartVertex || edge1.OrientedEndVertex == this.OrientedStartVertex)
            {
                this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
                edgeCutPlane.ResetBeginCutPlane();
                edgeCutPlane.AddOffset(offsetAdjust + offset, this.OrientedDirection);
                this.BeginEdgeCutPlaneList.Add(edgeCutPlane);
            }
            else
            {
                this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
                edgeCutPlane.ResetEndCutPlane();
                edgeCutPlane.AddOffset(offsetAdjust + offset, -this.OrientedDirection);
                this.EndEdgeCutPlaneList.Add(edgeCutPlane);
            }
        }

        public bool DefineRunningThrough(WireframeEdge edge)
        {
            if ((this.OrientedStartVertex == edge.OrientedStartVertex) || (this.OrientedStartVertex == edge.OrientedEndVertex))
            {
                this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
            }
            else
            {
                this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
            }
            // Clears the shared end's list like the other Define methods, then intersects with
            // mitre enabled, the same path DefineMitreCut takes.
            bool ret = true;
            try
            {
                ret = this.IntersectEdges(edge, true);
            }

            catch (Exception)
            {
            }
                                                                                                           
            return ret;
        }

        /// <summary>
        /// Mitred: in IntersectEdges the second plane corner uses point2 on the other side of the
        /// cutting edge instead of repeating point1's line.
        /// </summary>
        public bool DefineMitreCut(WireframeEdge edge)
        {
            if ((this.OrientedStartVertex == edge.OrientedStartVertex) || (this.OrientedStartVertex == edge.OrientedEndVertex))
            {
                this.BeginEdgeCutPlaneList = new List<EdgeCutPlane>();
            }
            else
            {
                this.EndEdgeCutPlaneList = new List<EdgeCutPlane>();
            }

            return this.IntersectEdges(edge, true);
        }

        /// <summary>
        /// Computes a length from cuttingEdge's profile values and AlphaAngle that the DefineOffset
        /// methods add to their offset along edgeToCut; the side of cuttingEdge on which edgeToCut
        /// runs selects which value applies.
        /// </summary>
        public static double CalculateOffset(WireframeEdge edgeToCut, WireframeEdge cuttingEdge, bool teeButtOffset = false)
        {
            Vect3 edgeDir, edgeOffsetDir, cuttingDir;
            WireframeFace face = null;
            // edgeDir and edgeOffsetDir hold points, not directions: the far ends of edgeToCut and
            // cuttingEdge seen from the shared vertex; cuttingDir is later their difference.
            if (cuttingEdge.OrientedStartVertex == edgeToCut.OrientedStartVertex || cuttingEdge.OrientedEndVertex == edgeToCut.OrientedStartVertex)
            {
                edgeDir = edgeToCut.OrientedEndVertex.Coords;
                if (cuttingEdge.OrientedStartVertex == edgeToCut.OrientedStartVertex)
                {
                    edgeOffsetDir = cuttingEdge.OrientedEndVertex.Coords;
                }
                else
                {
                    edgeOffsetDir = cuttingEdge.OrientedStartVertex.Coords;
                }
            }
            else
            {
                // Otherwise the shared vertex is taken to be edgeToCut's oriented end; with no
                // shared vertex at all, cuttingEdge's oriented start is used.
                edgeDir = edgeToCut.OrientedStartVertex.Coords;
                if (cuttingEdge.OrientedStartVertex == edgeToCut.OrientedEndVertex)
                {
                    edgeOffsetDir = cuttingEdge.OrientedEndVertex.Coords;
                }
                else
                {
                    edgeOffsetDir = cuttingEdge.OrientedStartVertex.Coords;
                }
            }

            double retVal;

            // first find the face they lie on
            bool foundIntersection = false;
            // First face linked to both edges; if none, edgeToCut.FirstFace is used, and with no
            // face at all the result is 0.
            foreach (WireframeFace face1 in edgeToCut.Faces)
            {
                foreach (WireframeFace face2 in cuttingEdge.Faces)
                {
                    if (face1 == face2)
                    {
                        foundIntersection = true;
                        face = face2;
                        break;
                    }
                }
                if (foundIntersection)
                {
                    break;
                }
            }

            if (!foundIntersection)
            {
                face = edgeToCut.FirstFace;
            }

            if (face == null)
            {
                return 0.0;
            }

            Vect3 faceNormal = -face.Normal;
            Vect3 edgeVec = cuttingEdge.OrientedEndVertex.Coords - cuttingEdge.OrientedStartVertex.Coords;
            cuttingDir = edgeDir - edgeOffsetDir;
            Double inwardsOffset = 0;
            // inwardsOffset feeds only the tee butt results; near an AlphaAngle of 0 it stays 0
            // rather than dividing by tan(0).
            if (!Utility.NearEqual(cuttingEdge.AlphaAngle, 0.0, 0.01))
            {
                inwardsOffset = cuttingEdge.Abreite_I / Math.Tan(cuttingEdge.AlphaAngle / 2.0);
            }

            // Outside tee butt, the sides differ only near AlphaAngle pi (Abreite_L versus
            // Abreite_R). Otherwise both give Abreite_I / tan(alpha/2) below pi, e.g. 10 /
            // tan(pi/4) = 10, or Abreite_O / tan(alpha/2 - pi/2) above pi.
            if (Utility.IsPositiveRotation(edgeVec, cuttingDir, faceNormal))
            {
                if (teeButtOffset)
                {
                    // Tee butt example: Abreite_R 30, Abreite_I 10, AlphaAngle pi/2 give
                    // inwardsOffset 10 / tan(pi/4) = 10 and a result of -(30 - 10) = -20.
                    retVal = -(cuttingEdge.Abreite_R - inwardsOffset);
                }
                else
                {
                    if (Utility.NearEqual(cuttingEdge.AlphaAngle, Math.PI, 0.01))
                    {
                        retVal = cuttingEdge.Abreite_L;
                    }
                    else if (Utility.NearEqual(cuttingEdge.AlphaAngle, 0.0, 0.01))
                    {
                        retVal = 0.0;
                    }
                    else if (cuttingEdge.AlphaAngle < Math.PI)
                    {
                        retVal = cuttingEdge.Abreite_I / Math.Tan(cuttingEdge.AlphaAngle / 2.0);
                    }
                    else
                    {
                        retVal = cuttingEdge.Abreite_O / Math.Tan((cuttingEdge.AlphaAngle / 2.0) - (Math.PI / 2.0));
                    }
                }
            }
            else
            {
                if (teeButtOffset)
                {
                    retVal = -(cuttingEdge.Abreite_L - inwardsOffset);
                }
                else
                {
                    if (Utility.NearEqual(cuttingEdge.AlphaAngle, Math.PI, 0.01))
                    {
                        retVal = cuttingEdge.Abreite_R;
                    }
                    else if (Utility.NearEqual(cuttingEdge.AlphaAngle, 0.0, 0.01))
                    {
                        retVal = 0.0;
                    }
                    else if (cuttingEdge.AlphaAngle < Math.PI)
                    {
                        retVal = cuttingEdge.Abreite_I / Math.Tan(cuttingEdge.AlphaAngle / 2.0);
                    }
                    else
                    {
                        retVal = cuttingEdge.Abreite_O / Math.Tan((cuttingEdge.AlphaAngle / 2.0) - (Math.PI / 2.0));
                    }
                }
            }

            return retVal;

        }
        /// <summary>
        /// Builds one cut plane at the end of this edge that touches cuttingEdge and appends it to
        /// the begin or end cut plane list. Returns true when a transformation was stored or when
        /// the two directions cancel, and false otherwise.
        /// </summary>
        private bool IntersectEdges(WireframeEdge cuttingEdge, bool isIntersectionMitred)
        {
            Double offset;
            // first find the face they lie on
            bool foundIntersection = false;
            Vect3 faceNormal = new Vect3();
            // Takes the normal of the first face both edges share; without one it is derived
            // further down from the two directions.
            foreach (WireframeFace face1 in this.Faces)
            {
                foreach (WireframeFace face2 in cuttingEdge.Faces)
                {
                    if (face1 == face2)
                    {
                        foundIntersection = true;
                        faceNormal = face1.Normal;
                        break;
                    }
                }
                if (foundIntersection)
                {
                    break;
                }
            }

            // The plane is appended to its list before its transformation is known, so every early
            // return leaves a default plane in that list.
            EdgeCutPlane edgeCutPlane = new EdgeCutPlane(this);

            Vect3 thisDir, cuttingDir, directions, startPointEdgeCut, sideFaceNormal;
            Vect3 CutPlane, CutPlane1, point1, point2, point3, point4, mSideCutPlane1_Vect, mSideCutPlane2_Vect, mSideCutPlane1_anchor, mSideCutPlane2_anchor;

            thisDir = this.OrientedDirection;
            cuttingDir = cuttingEdge.OrientedDirection;

            thisDir.Normalize();
            cuttingDir.Normalize();

            
            // now call the geometric function
            if ((this.OrientedStartVertex == cuttingEdge.OrientedStartVertex) || (this.OrientedStartVertex == cuttingEdge.OrientedEndVertex))
            {
                // Shared vertex at this edge's oriented start: the plane goes to the begin list
                // and sideFaceNormal runs from cuttingEdge's far end to this edge's far end.
                startPointEdgeCut = this.OrientedStartVertex.Coords;
                edgeCutPlane.ResetBeginCutPlane();
                this.BeginEdgeCutPlaneList.Add(edgeCutPlane);
                if (cuttingEdge.OrientedStartVertex == this.OrientedStartVertex)
                {
                    sideFaceNormal = this.OrientedEndVertex.Coords - cuttingEdge.OrientedEndVertex.Coords;
                    // directions adds the two unit directions as seen leaving the shared vertex,
                    // so it vanishes when the edges continue each other in a straight line.
                    directions = thisDir + cuttingDir;
                }
                else
                {
                    sideFaceNormal = this.OrientedEndVertex.Coords - cuttingEdge.OrientedStartVertex.Coords;
                    directions = thisDir - cuttingDir;
                }
            }
            else
            {
                startPointEdgeCut = this.OrientedEndVertex.Coords;
                edgeCutPlane.ResetEndCutPlane();
                this.EndEdgeCutPlaneList.Add(edgeCutPlane);
                if (cuttingEdge.OrientedStartVertex == this.OrientedEndVertex)
                {
                    sideFaceNormal = this.OrientedStartVertex.Coords - cuttingEdge.OrientedEndVertex.Coords;
                    directions = (-thisDir) + (cuttingDir);
                }
                else
                {
                    sideFaceNormal = this.OrientedStartVertex.Coords - cuttingEdge.OrientedStartVertex.Coords;
                    directions = - thisDir - cuttingDir;
                }
            }
            // Straight continuation: a length below 0.0001 returns true with only the default
            // plane added.
            if (Math.Abs(directions.Length) < 0.0001)
            {
                return true;
            }
            if (!foundIntersection)
            {
                // Without a shared face the normal is the cross product of the two directions,
                // flipped to agree with FirstFace's normal when there is one.
                faceNormal = Vect3.Cross(this.OrientedDirection, cuttingEdge.OrientedDirection);
                faceNormal.Normalize();
                if (this.FirstFace != null)
                {
                    if (Vect3.Dot(faceNormal, this.FirstFace.Normal) < 0.0)
                    {
                        faceNormal = -faceNormal;
                    }
                }
            }
            // Reversed for all later side tests, matching the -face.Normal used in
            // CalculateOffset.
            faceNormal = -faceNormal;
            // Reassigned from OrientedDirection, which is already unit length.
            thisDir = this.OrientedDirection;
            cuttingDir = cuttingEdge.OrientedDirection;
            
            // lVec3a becomes the part of sideFaceNormal perpendicular to cuttingDir, pointing
            // toward this edge's far end; point1 and point2 lie on either side of cuttingEdge,
            // offset from the shared vertex by its side values.
            Vect3 lVec3d = sideFaceNormal;
            lVec3d.Normalize();
            Vect3 lVec3b = Vect3.Cross(cuttingDir, lVec3d);
            lVec3b.Normalize();
            Vect3 lVec3a = Vect3.Cross(lVec3b, cuttingDir);
            lVec3a.Normalize();
            if (Utility.NearEqual(cuttingEdge.AlphaAngle, 0.0, 0.01))
            {
                offset = 0.0;
            }
            else
            {
                offset = 0;
            }

            // Which side value goes with which point depends on the turn from cuttingEdge's
            // direction to sideFaceNormal about the reversed normal.
            if (!Utility.IsPositiveRotation(cuttingEdge.OrientedDirection, sideFaceNormal, faceNormal))
            {
                point1 = startPointEdgeCut + (lVec3a * (cuttingEdge.Abreite_L - offset));
                point2 = startPointEdgeCut - (lVec3a * (cuttingEdge.Abreite_R - offset));
            }
            else
            {
                point1 = startPointEdgeCut + (lVec3a * (cuttingEdge.Abreite_R - offset));
                point2 = startPointEdgeCut - (lVec3a * (cuttingEdge.Abreite_L - offset));
            }
            // Reversed so the same construction gives the perpendicular to this edge pointing
            // toward cuttingEdge's far end; point3 and point4 mark this edge's own sides.
            sideFaceNormal = -sideFaceNormal;

            lVec3d = sideFaceNormal;
            lVec3d.Normalize();
            lVec3b = Vect3.Cross(thisDir, lVec3d);
            lVec3b.Normalize();
            lVec3a = Vect3.Cross(lVec3b, thisDir);
            lVec3a.Normalize();
            if (Utility.NearEqual(this.AlphaAngle, 0.0, 0.01))
            {
                offset = 0.0;
            }
            else
            {
                offset = 0;
            }
            if (!Utility.IsPositiveRotation(this.OrientedDirection, sideFaceNormal, faceNormal))
            {
                point3 = startPointEdgeCut + (lVec3a * (this.Abreite_L - offset));
                point4 = startPointEdgeCut - (lVec3a * (this.Abreite_R - offset));
            }
            else
            {
                point3 = startPointEdgeCut + (lVec3a * (this.Abreite_R - offset));
                point4 = startPointEdgeCut - (lVec3a * (this.Abreite_L - offset));
            }


            #region intersection with End cut plane
            // Each line is a segment reaching 1000 units both ways from its point, so a corner
            // farther away than that is not found and the method returns false.
            Vect3 start, end;

            // Cut plane start end points
            start = point1 + 1000.0 * cuttingEdge.OrientedDirection;
            end = point1 - 1000.0 * cuttingEdge.OrientedDirection;

            // side plane start end points
            mSideCutPlane1_Vect = point3 + 1000.0 * this.OrientedDirection;
            mSideCutPlane1_anchor = point3 - 1000.0 * this.OrientedDirection;

            LineSegment3 cap1 = new LineSegment3(start, end),
                         cap2 = new LineSegment3(mSideCutPlane1_Vect, mSideCutPlane1_anchor);

            // CutPlane is where cuttingEdge's side line through point1 meets this edge's side line
            // through point3; any non-point result, such as parallel lines, returns false.
            Intersection intersection = IntersectionUtil.Intersect(cap1, cap2);
            if (intersection.IntersectionType != IntersectionType.Point)
            {
                return false;
            }
            CutPlane = intersection.GetVect3();

            #endregion

            #region intersection with start cut plane
            // Mitred joints take cuttingEdge's other side through point2; butt joints reuse
            // point1's line, so both corners lie on the same side of cuttingEdge.
            if (isIntersectionMitred)
            {
                start = point2 + 1000.0 * cuttingEdge.OrientedDirection;
                end = point2 - 1000.0 * cuttingEdge.OrientedDirection;
            }
            else
            {
                start = point1 + 1000.0 * cuttingEdge.OrientedDirection;
                end = point1 - 1000.0 * cuttingEdge.OrientedDirection;
            }

            mSideCutPlane2_Vect = point4 + 1000.0 * this.OrientedDirection;
            mSideCutPlane2_anchor = point4 - 1000.0 * this.OrientedDirection;

            LineSegment3 cap3 = new LineSegment3(start, end),
                         cap4 = new LineSegment3(mSideCutPlane2_Vect, mSideCutPlane2_anchor);
            intersection = IntersectionUtil.Intersect(cap3, cap4);
            if (intersection.IntersectionType != IntersectionType.Point)
            {
                return false;
            }
            CutPlane1 = intersection.GetVect3();
            #endregion
            #region gen
                        
            // create a point offset along the face normal
            point1 = CutPlane1 + (10 * faceNormal);

            // The third point lies 10 units along the reversed face normal from CutPlane1, so the
            // plane through the two corners contains that normal direction.
            Plane3 lPlane3 = new Plane3(CutPlane, CutPlane1, point1);

            // A zero-length normal means the three points are collinear, e.g. the two corners
            // coincide; no transformation is stored and false is returned.
            if (!Utility.NearEqual(Vect3.GetLength(lPlane3.Normal), 0.0, 0.00001))
            {
                // orient the plane normal against the direction of the edge
                Vect3 lvec3a = lPlane3.Normal;
                Vect3 lvec3b = this.OrientedEndVertex.Coords - this.OrientedStartVertex.Coords;
                lvec3b.Normalize();
                // When the shared vertex is this edge's oriented end the reference is reversed so
                // it always points from the shared vertex into the edge; the plane normal is then
                // flipped to point against it.
                if (this.OrientedEndVertex == cuttingEdge.OrientedStartVertex ||
                    this.OrientedEndVertex == cuttingEdge.OrientedEndVertex)
                {
                    lvec3b = lvec3b * -1;
                }

                if (lvec3a * lvec3b > 0.0)
                {
                    lvec3a = -lvec3a;
                }

                // Rows hold the local frame: X from CutPlane toward CutPlane1, Y completing it, Z
                // the plane normal, and the fourth row the origin CutPlane as translation.
                Matrix4x4 transformMatrix = new Matrix4x4();

                Vect3 vec3a = CutPlane1 - CutPlane;
                vec3a.Normalize();
                Vect3 vec3b = Vect3.Cross(lvec3a, vec3a);
                vec3b.Normalize();

                // X
                transformMatrix.m11 = vec3a.x;
                transformMatrix.m12 = vec3a.y;
                transformMatrix.m13 = vec3a.z;
                transformMatrix.m14 = 0.0;

                // Y
                transformMatrix.m21 = vec3b.x;
                transformMatrix.m22 = vec3b.y;
                transformMatrix.m23 = vec3b.z;
                transformMatrix.m24 = 0.0;

                // Z
                transformMatrix.m31 = lvec3a.x;
                transformMatrix.m32 = lvec3a.y;
                transformMatrix.m33 = lvec3a.z;
                transformMatrix.m34 = 0.0;

                transformMatrix.m41 = CutPlane.x;
                transformMatrix.m42 = CutPlane.y;
                transformMatrix.m43 = CutPlane.z;
                transformMatrix.m44 = 1.0;

                edgeCutPlane.Transformation = transformMatrix;
                return true;
            }

            #endregion
            return false;
        }

        /// <summary>
        /// Tries this edge, then each other edge from Utility.GetColinearEdges; if none succeeds,
        /// returns the part of +Z perpendicular to the edge, or +X for edges whose unit direction
        /// has |z| above 0.99.
        /// </summary>
        public virtual Vect3 GetInnerOrientation()
        {
            Vect3 retVal;
            if (this.GetInnerOrientationSuccess(out retVal))
            {
                return retVal;
            }
            else
            {
                var lColinearEdges = Utility.GetColinearEdges(this);
                foreach (WireframeEdge edge in lColinearEdges)
                {
                    if (edge != this &&
                       edge.GetInnerOrientationSuccess(out retVal))
                    {
                        return retVal;
                    }
                }

                Vect3 dir = this.OrientedDirection;
                if (Math.Abs(dir.z) > 0.99)
                {
                    return new Vect3(1, 0, 0);
                }
                else
                {
                    // dir × (Z × dir) equals Z minus its component along dir for a unit dir;
                    // (1,0,0) gives (0,0,1).
                    return dir.Cross(new Vect3(0, 0, 1).Cross(dir));
                }
            }
        }

        /// <summary>
        /// result is preset to -Y for near-vertical edges and +Z otherwise; callers get that value
        /// whenever false is returned.
        /// </summary>
        private bool GetInnerOrientationSuccess(out Vect3 result)
        {
            Vect3 transverse, normal;

            normal = this.OrientedDirection;
            normal.Normalize();
            if (Math.Abs(Vect3.Dot(normal, Vect3.UnitZ)) > 0.9999)
            {
                result = new Vect3(0.0, -1.0, 0.0);
            }
            else
            {
                result = new Vect3(0.0, 0.0, 1.0);
            }

            // normal case, there are faces to use to find direction
            if (FacesCount == 0)
            {
                return false;
            }

            // Without an edge type the face-averaged Normal is the result.
            if (this.EdgeType == null)
            {
                result = this.Normal;
                return true;
            }
            else
            {
                WireframeFace face1, face2;

                // eave or ridge
                if (this.FacesCount == 1 || (this.AdjacentFaceCount == 1 && this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.INFILL))
                {
                    WireframeFace face;
                    // One effective face: FirstFace is used unless it has no infill resource and
                    // SecondFace has one.
                    face = this.FirstFace;

                    // try first face with infill resource, order of faces is not defined
                    if (!face.HasInfillResource() && this.SecondFace != null && this.SecondFace.HasInfillResource())
                    {
                        face = this.SecondFace;
                    }

                    if (this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.INFILL
                        || this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.NORMAL)
                    {
                        // The transverse vector in the face is turned about the edge by half
                        // StructAngle, its sign set by the side it lies on; a StructAngle of pi/2
                        // turns it by pi/4.
                        transverse = Utility.VectAlongFace(this, face);
                        if (Utility.EnclosingAngleCounterClockwise(transverse, face.Normal, this.OrientedDirection) > Math.PI)
                        {
                            result = Vect3.Rotate(transverse, StructAngle / 2.0, this.OrientedDirection);
                        }
                        else
                        {
                            result = Vect3.Rotate(transverse, -(StructAngle / 2.0), this.OrientedDirection);
                        }
                    }
                    else if (this.EdgeType.EdgeAngleType == EdgeAngleTypeEnum.ASYMMETRIC_DORMER)
                    {
                        // Asymmetric dormers turn by the mean of StructAngleR and StructAngleL,
                        // e.g. 0.4 and 0.6 give 0.5.
                        transverse = Utility.VectAlongFace(this, face);
                        if (Utility.EnclosingAngleCounterClockwise(transverse, face.Normal, this.OrientedDirection) > Math.PI)
                        {
                            result = Vect3.Rotate(transverse, (StructAngleR + StructAngleL) / 2.0, this.OrientedDirection);
                        }
                        else
                        {
                            result = Vect3.Rotate(transverse, -((StructAngleR + StructAngleL) / 2.0), this.OrientedDirection);
                        }
                    }
                    else // treat everything else as invalid.
                    {
                        return false;
                    }
                }
                else // at least two faces of valid connection
                {
                    face1 = this.FirstFace;
                    face2 = this.SecondFace;
                    // Two effective faces: the result comes from Utility.Bisectrix for the first
                    // two faces.
                    result = Utility.Bisectrix(this, face1, face2);
                }
            }
            return true;
        }

        /// <summary>
        /// Angles between faces are calculated in a very specific way...
        /// </summary>
        /// <param name="angle">Angle in Radians</param>
        /// <returns>bool - true if success</returns>
        public bool EnclosingAngleCounterClockWise(out double angle)
        {
            // Needs two faces. The pair is swapped when FirstFace's covering face reports this
            // edge on its left or bottom side, then the angle is measured about the oriented
            // direction; vertical edges start from face2's normal instead.
            angle = 0;
            if (this.FacesCount <= 1)
            {
                return false;
            }

            WireframeFace face1 = this.FirstFace;
            WireframeFace face2 = this.SecondFace;

            if (face1.CoveringFace.EdgeIsOnLeftSide(this) || face1.CoveringFace.EdgeIsOnBottomSide(this))
            {
                face1 = SecondFace;
                face2 = FirstFace;
            }

            if (this.IsVertical)
            {
                angle = Utility.EnclosingAngleCounterClockwise(face2.Normal, -face1.Normal, this.OrientedDirection);
            }
            else
            {
                angle = Utility.EnclosingAngleCounterClockwise(face1.Normal, -face2.Normal, this.OrientedDirection);
            }

            return true;
        }
        public HashSet<WireframeCoveringFace> CoveringFaces
        {
            get
            {
                // A set, so faces sharing a covering face add it once; a face with a null covering
                // face adds null.
                var coveringFaces = new HashSet<WireframeCoveringFace>();
                this.Faces.ToList().ForEach(f => coveringFaces.Add(f.CoveringFace));
                return coveringFaces;
            }
        }

        /// <summary>
        /// Tests wether this beam is a jack rafter using the old algorithm in Wireframe::GetJackKRafter
        /// </summary>
        /// <returns>True if this edge is regarded as a jack rafter</returns>
        public bool IsJackRafter()
        {
            // remark: original algorithm only checks beams with texture as beam class enum type
            if (EdgeClass != Framework.EdgeClassEnum.EC_BEAM)
                return false;

            // Collects this beam and the collinear beam chain in both directions; true if any
            // vertex of any edge in that chain also carries a simple or complex fixture edge.
            var accumulator = new List<WireframeEdge>();

            accumulator.Add(this);
            // test start vertex
            var justTestedVertex = this.StartVertex;
            var justTestedEdge = this;
            // Each step takes the first collinear beam at the current vertex other than the one
            // just walked, then moves on to that beam's far vertex.
            bool newBeamInChain = true;
            while (newBeamInChain)
            {
                newBeamInChain = false;
                foreach (var e in justTestedVertex.Edges)
                {
                    if (e != justTestedEdge && e.EdgeClass == Framework.EdgeClassEnum.EC_BEAM && e.IsCollinear(justTestedEdge, ref ApproximateComparer.LargeTolerance))
                    {
                        accumulator.Add(e);
                        newBeamInChain = true;
                        justTestedVertex = e.OppositeVertex(justTestedVertex);
                        justTestedEdge = e;
                        break;
                    }
                }
            }

            justTestedVertex = this.EndVertex;
            justTestedEdge = this;
            newBeamInChain = true;
            while (newBeamInChain)
            {
                newBeamInChain = false;
                foreach (WireframeEdge e in justTestedVertex.Edges)
                {
                    if (e != justTestedEdge && e.EdgeClass == Framework.EdgeClassEnum.EC_BEAM && e.IsCollinear(justTestedEdge, ref ApproximateComparer.LargeTolerance))
                    {
                        accumulator.Add(e);
                        newBeamInChain = true;
                        justTestedVertex = e.OppositeVertex(justTestedVertex);
                        justTestedEdge = e;
                        break;
                    }
                }
            }
            // Both vertices of every chain edge are scanned, so a fixture at the far end of a
            // collinear neighbour also counts.
            foreach (var edge in accumulator)
            {
                // test the start vertices for fixtures
                foreach (WireframeEdge e in edge.StartVertex.Edges)
                {
                    if (e.EdgeClass == Framework.EdgeClassEnum.EC_FIXTURE_SIMPLE ||
                       e.EdgeClass == Framework.EdgeClassEnum.EC_FIXTURE_COMPLEX)
                    {
                        return true;
                    }
                }

                // test the end vertices for fixtures
                foreach (WireframeEdge e in edge.EndVertex.Edges)
                {
                    if (e.EdgeClass == Framework.EdgeClassEnum.EC_FIXTURE_SIMPLE ||
                       e.EdgeClass == Framework.EdgeClassEnum.EC_FIXTURE_COMPLEX)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public BladeOrientationEnum GetInfillsBladeOrientation()
        {
            // NONE for edges that are not vertical; for vertical ones, the common blade
            // orientation of infilled faces at the upper vertex, or NONE when they disagree or
            // none has infill.
            var retVal = BladeOrientationEnum.NONE;

            // in this release the blade orientation must be oriented all the way up or down in a valid wireframe
            if (this.IsVertical)
            {
                // find the node to test
                var nodeToTest = (this.StartVertex.Coords.z > this.EndVertex.Coords.z) ? this.StartVertex : this.EndVertex;

                foreach (WireframeFace face in nodeToTest.Faces)
                {
                    if (face.InfillType != null)
                    {
                        BladeOrientationEnum fiber = face.InfillType.BladeOrientation;
                        if (retVal == BladeOrientationEnum.NONE)
                        {
                            retVal = fiber;
                        }
                        else if (retVal != fiber)
                        {
                            return BladeOrientationEnum.NONE;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Test if the edge need to be recalculated
        /// and Recalculate the edge if needed
        /// </summary>
        public void UpdateGeometry()
        {
            // Rebuilds drawing data only when invalid, then invalidates both vertices' model
            // objects and each face's geometry before marking itself valid.
            if (isGeometryValid == false)
            {
                this.RefreshEdgeDrawingData();
                this.StartVertex.InvalidateModelObject();
                this.EndVertex.InvalidateModelObject();
                foreach (WireframeFace face in Faces)
                {
                    face.InvalidateGeometry(false);
                }
                isGeometryValid = true;
            }
        }

        /// <summary>
        /// Resets every profile value first; only with an edge type set are they read back from
        /// EndEdgeType, together with the contour, radii and code name.
        /// </summary>
        public void RefreshEdgeDrawingData()
        {
            this.Abreite_L = 0.0;
            this.Abreite_R = 0.0;
            this.Abreite_I = 0.0;
            this.Abreite_O = 0.0;
            this.Iwidth_R = 0.0;
            this.Iwidth_L = 0.0;
            this.Owidth_L = 0.0;
            this.Owidth_R = 0.0;
            this.AlphaAngle = 0.0;
            this.ResetContour();
            this.ProfileRadiusInside = 0.0;
            this.ProfileRadiusOutside = 0.0;
            this.CodeName = "";

            if (this.EdgeType != null)
            {
                double dblBuffer;
                // Main dimensions
                if (this.EndEdgeType != null)
                {
                    // The || tries ABREITE_L first and reads WIDTH_L only when that key is
                    // missing.
                    if (this.EndEdgeType.Getd("ABREITE_L", out dblBuffer)
                        || this.EndEdgeType.Getd("WIDTH_L", out dblBuffer))
                    {
                        this.Abreite_L = dblBuffer;
                    }
                }
                if (this.EndEdgeType != null)
                {
                    if (this.EndEdgeType.Getd("ABREITE_R", out dblBuffer)
                        || this.EndEdgeType.Getd("WIDTH_R", out dblBuffer))
                    {
                        this.Abreite_R = dblBuffer;
                    }
                }
                if (this.EndEdgeType != null
                        && this.EndEdgeType.Getd("ABREITE_T", out dblBuffer))
                {
                    this.Abreite_I = dblBuffer;
                }
                if (this.EndEdgeType != null
                        && this.EndEdgeType.Getd("ABREITE_B", out dblBuffer))
                {
                    this.Abreite_O = dblBuffer;
                }
                
                // check values
                if (this.Abreite_L <= 0.0 || this.Abreite_L > 1000.0)
                {
                    // Missing or out-of-range values such as 0 or 1500 become 5.0; 1000 itself is
                    // kept.
                    this.Abreite_L = 5.0;
                }
                if (this.Abreite_R <= 0.0 || this.Abreite_R > 1000.0)
                {
                    this.Abreite_R = 5.0;
                }
                if (this.Abreite_I <= 0.0 || this.Abreite_I > 1000.0)
                {
                    this.Abreite_I = 5.0;
                }
                if (this.Abreite_O <= 0.0 || this.Abreite_O > 1000.0)
                {
                    this.Abreite_O = 5.0;
                }

                // iwidth_R, iwidth_L
                if (this.EndEdgeType != null
                        && this.EndEdgeType.Getd("IWIDTH_R", out dblBuffer))
                {
                    // No range check for these keys: a missing key leaves 0.
                    this.Iwidth_R = dblBuffer;
                }
                if (this.EndEdgeType != null
                        && this.EndEdgeType.Getd("IWIDTH_L", out dblBuffer))
                {
                    this.Iwidth_L = dblBuffer;
                }
                // owidth_R, owidth_L
                if (this.EndEdgeType != null
                        && this.EndEdgeType.Getd("OWIDTH_L", out dblBuffer))
                {
                    this.Owidth_L = dblBuffer;
                }
                if (this.EndEdgeType != null
                        && this.EndEdgeType.Getd("OWIDTH_R", out dblBuffer))
                {
                    this.Owidth_R = dblBuffer;
                }


                // angle //////////////////////////////////////////////////////////
                if (this.EndEdgeType != null)
                {
                    this.AlphaAngle = this.EndEdgeType.GetDrawingAngle("ALPHA");
                }

                // profile contour ////////////////////////////////////////////////
                ComplexShape cshape = new ComplexShape();
                Double rotation = 0;
                // GetEdgeDrawing fills cshape and rotation, which become ComplexContour.
                WireframeInterfClass.syrotecInterface.GetEdgeDrawing(this.EndEdgeType, cshape, ref rotation);
                this.SetComplexContour(cshape, rotation);

                // min starts at MaxValue and max at MinValue so the first polygon sets both; with
                // no polygons both radii come out as Double.MaxValue.
                Vect2 min = new Vect2(Double.MaxValue);
                Vect2 max = new Vect2(Double.MinValue);

                foreach (SimplePolygon2 poly in cshape.ShapeList)
                {
                    min.x = Math.Min(min.x, poly.BoundingBox.Min.x);
                    min.y = Math.Min(min.y, poly.BoundingBox.Min.y);
                    max.x = Math.Max(max.x, poly.BoundingBox.Max.x);
                    max.y = Math.Max(max.y, poly.BoundingBox.Max.y);
                }

                // Inside uses the larger absolute coordinate of max, outside of min: a box from
                // (-3,-5) to (4,2) gives 4 and 5.
                ProfileRadiusInside = Math.Max(Math.Abs(max.x), Math.Abs(max.y));
                ProfileRadiusOutside = Math.Max(Math.Abs(min.x), Math.Abs(min.y));

                if (this.EndEdgeType != null)
                {
                    string lEdgeName;
                    this.EndEdgeType.GetEdgeCodeName(out lEdgeName);
                    this.CodeName = lEdgeName;
                }
            }
        }

#endregion
        /// <summary>
        /// Prints coordinates with up to two decimals, the face count and Degree; an edge missing a
        /// vertex gets a fixed message instead.
        /// </summary>
        public override String ToString()
        {
            if (this.StartVertex == null || this.EndVertex == null)
                return "INVALID EDGE: Vertices not specified";

            StringBuilder s = new StringBuilder();
            s.Append("EDGE: (");
            s.Append(this.StartVertex.Coords.ToString("0.##"));
            s.Append(", ");
            s.Append(this.EndVertex.Coords.ToString("0.##"));
            s.Append(") FACES: ");
            s.Append(this.mFaces.Count);
            s.Append(" DEG: ");
            s.Append(this.Degree);

            return s.ToString();
        }

#region Framework Interface Implementation
        /// <summary>
        /// Explicit interface members hand out the same vertex objects under the framework vertex
        /// types.
        /// </summary>
        IVertex3 IEdge3.StartVertex => StartVertex;
        IVertex3 IEdge3.EndVertex => EndVertex;

        IGraphVertex IGraphEdge.StartVertex => StartVertex;
        IGraphVertex IGraphEdge.EndVertex => EndVertex;
#endregion

        /// <summary>
        /// Due to the way the Syrotec geometry code is built the EnclosingAngle/2 (from the edge to the faces) will always be stored in
        /// in the InputAngle
        /// However for slanted edges the EnclosingAngles not neccessarily half, therefore
        /// when rotating the angles have to be inverted in these cases
        /// this simply swaps the left and right angles
        /// </summary>
        public void InvertStructAngles()
        {
            // Reads through the getters, so derived defaults get written back as explicit values
            // on both sides; each setter records undo and invalidates only when the value changes.
            double left = this.StructAngleL;
            this.StructAngleL = this.StructAngleR;
            this.StructAngleR = left;
        }

        /// <summary>
        /// Maps both centres into the face frame with its inverse transform and compares x; equal x
        /// counts as right, since IsOnRightOfFace is the plain negation.
        /// </summary>
        public bool IsOnLeftOfFace(WireframeFace face)
        {
            Matrix4x4 invTrans = face.InverseTransform;

            Vect3 edgeCenter = invTrans.AffineTransform(this.Center),
                  faceCenter = invTrans.AffineTransform(face.Center);

            return edgeCenter.x < faceCenter.x;
        }

        public bool IsOnRightOfFace(WireframeFace face)
        {
            return !this.IsOnLeftOfFace(face);
        }

        /// <summary>
        /// Same mapping as IsOnLeftOfFace with y; equal y counts as top.
        /// </summary>
        public bool IsOnBottomOfFace(WireframeFace face)
        {
            Matrix4x4 invTrans = face.InverseTransform;

            Vect3 edgeCenter = invTrans.AffineTransform(this.Center),
                  faceCenter = invTrans.AffineTransform(face.Center);

            return edgeCenter.y < faceCenter.y;
        }

        public bool IsOnTopOfFace(WireframeFace face)
        {
            return !this.IsOnBottomOfFace(face);
        }

        /// <summary>
        /// First face linked to both edges by Equals, or null.
        /// </summary>
        public WireframeFace CommonFaceWith(WireframeEdge edge)
        {
            foreach (WireframeFace f1 in this.Faces)
            {
                foreach (WireframeFace f2 in edge.Faces)
                {
                    if (f1.Equals(f2)) return f1;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a face of this edge that is coplanar with any face of edge; it need not be
        /// linked to edge.
        /// </summary>
        public WireframeFace CoplanarFaceWith(WireframeEdge edge)
        {
            foreach (WireframeFace f1 in this.Faces)
            {
                foreach (WireframeFace f2 in edge.Faces)
                {
                    if (WireframeFace.AreCoplanar(f1, f2))
                        return f1;
                }
            }
            return null;
        }

#region Methods for consistency checking
        public bool CheckConsistency(IEnumerable<WireframeFace> faces)
        {
            // Fails when some face contains both end vertices but does not list this edge.
            return faces.FirstOrDefault(f => f.HasVertex(this.StartVertex) && f.HasVertex(this.EndVertex) && !f.HasEdge(this)) == null;
        }

        public bool CheckConsistency()
        {
            // Requires at least one linked face and a group.
            return this.Faces.Count() > 0 && this.Group != null;
        }
#endregion

#region Check Edge Category
        /// <summary>
        /// Returns the set of edges connected to originVertex, which form
        /// a consecutive chain with this edge, excluding this edge.
        /// Consecutive meaning edges collinear to the start that are not crossed by possible other roofs.
        /// This allows for random selection when a collection has been accumulated before calls towards this method.
        /// </summary>
        /// <param name="originVertex"></param>
        /// <returns></returns>
        private HashSet<WireframeEdge> GetAlignedEdgesFromNode(WireframeVertex originVertex)
        {
            // Walks NextAlignedEdge from originVertex, stopping at the end of the chain or when an
            // edge comes up a second time, which ends closed loops.
            var retVal = new HashSet<WireframeEdge>();
            WireframeVertex oppositeNode = originVertex;
            WireframeEdge nextAligned = oppositeNode.NextAlignedEdge(this);
            while (nextAligned != null && !retVal.Contains(nextAligned))
            {
                retVal.Add(nextAligned);
                oppositeNode = nextAligned.OppositeVertex(oppositeNode);
                nextAligned = oppositeNode.NextAlignedEdge(nextAligned);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the set of edges that form a chain containting this edges with aligned edges.
        /// </summary>
        /// <returns></returns>
        public HashSet<WireframeEdge> GetAlignedEdges()
        {
            // A set, so edges reached from both vertices appear once.
            var retVal = new HashSet<WireframeEdge> { this };
            retVal.UnionWith(GetAlignedEdgesFromNode(this.StartVertex));
            retVal.UnionWith(GetAlignedEdgesFromNode(this.EndVertex));
            return retVal;
        }

        /// <summary>
        /// Null means stale; Category rebuilds it on the next read.
        /// </summary>
        protected WireframeEdgeCategory mCategory = null;

        /// <summary>
        /// Lazy-Evaluation for Edge faceConstraints and connections.
        /// </summary>
        public WireframeEdgeCategory Category
        {
            get
            {
                // Lazy rebuild whenever InvalidateCategory or a face link change cleared the
                // cache.
                if (mCategory == null)
                    this.RecalculateEdgeCategory();
                return mCategory;
            }
        }

        /// <summary>
        /// Remove Representation, enforce recalculation.
        /// i.e. on outside change or call from graph.
        /// </summary>
        protected internal void InvalidateCategory()
        {
            this.mCategory = null;
        }

        private void RecalculateEdgeCategory()
        {
            // Vertical takes precedence over horizontal for the geometry class; zero or three or
            // more faces leave FaceConstraint and the angles at their defaults.
            mCategory = new WireframeEdgeCategory
            {
                EdgeGeometry = IsVertical ? WireframeEdgeCategory.EdgeGeometries.Vertical : (IsHorizontal ? WireframeEdgeCategory.EdgeGeometries.Horizontal : WireframeEdgeCategory.EdgeGeometries.General),
                ConnectionFaceCount = this.mFaces.Count,
            };

            if (mFaces.Count == 1)
            {
                // With one face the constraint comes from that face alone, again vertical before
                // horizontal.
                mCategory.FaceConstraint = mFaces[0].IsVertical ? WireframeEdgeCategory.FaceConstraints.OneIsVertical : (mFaces[0].IsHorizontal ? WireframeEdgeCategory.FaceConstraints.OneIsHorizontal : WireframeEdgeCategory.FaceConstraints.None);
                return;
            }

            if (mFaces.Count == 2)
            {
                WireframeFace firstFace = mFaces[0];
                WireframeFace secondFace = mFaces[1];

                // Vertical wins over horizontal; EnclosingAngle is then pi minus the angle between
                // the normals, so perpendicular normals give pi/2 and equal normals give pi.
                mCategory.FaceConstraint = (firstFace.IsVertical || secondFace.IsVertical) ? WireframeEdgeCategory.FaceConstraints.OneIsVertical :
                    ((firstFace.IsHorizontal || secondFace.IsHorizontal) ? WireframeEdgeCategory.FaceConstraints.OneIsHorizontal : WireframeEdgeCategory.FaceConstraints.None);

                // angle perpendicular to the axis, this makes aligning possible...
                mCategory.EnclosingAngle = Math.PI - BaseMath.AcosSafe(Vect3.Dot(firstFace.Normal, secondFace.Normal));

                // order the faces so that the first one lies on the left of the edge
                if (secondFace.IsOnLeftOfEdge_Topologic(this))
                {
                    firstFace = mFaces[1];
                    secondFace = mFaces[0];
                }

                Vect3 segmentDirection = this.Segment.DirectionVector.Normalized;

                // Frame of the first face at the segment start (side vector, edge direction, face
                // normal); its inverse turns a point's height above that face into z.
                Matrix4x4 invFaceTransform = Matrix4x4.Invert(Matrix4x4.CreateTransform(Vect3.Cross(segmentDirection, firstFace.Normal), segmentDirection, firstFace.Normal, Segment.Start));
                // Offsetting by the edge direction crossed with the second normal keeps the point
                // in the second face's plane, to one side of the edge.
                Vect3 firstSecondEdgeBisectorPoint = Segment.Start + Vect3.Cross(Segment.DirectionVector, secondFace.Normal);

                // the edge is convex when the point lies above the first face
                bool isEdgeConvex = invFaceTransform.HomogeneTransform(firstSecondEdgeBisectorPoint).z > 0;

                // Convex edges keep EnclosingAngle as outer, concave ones use 2pi minus it; inner
                // is always 2pi minus outer, so a convex pi/2 gives outer pi/2 and inner 3pi/2.
                mCategory.OuterEnclosingAngle = isEdgeConvex ? mCategory.EnclosingAngle : 2 * Math.PI - mCategory.EnclosingAngle;
                mCategory.InnerEnclosingAngle = 2 * Math.PI - mCategory.OuterEnclosingAngle;
            }
        }
    }
#endregion
}
