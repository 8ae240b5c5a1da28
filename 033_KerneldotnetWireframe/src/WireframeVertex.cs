/*
 * Models one node of a wireframe: its position, the edges, faces and add-on infills linked to it,
 * a per-slot end-edge table, and a resource holding its node type. Changes to coordinates, the
 * joint flag, node type, end edges and the three link lists are reported to the model's undo/redo
 * machinery before they take effect. Post-process callbacks then invalidate the derived data of
 * the faces, edges and vertices affected. RefreshNodeDrawingData sets the per-slot cut types and
 * the offset, and CalculateAllEdgesCuttingPlanes reads them to pair each slot with a left, right,
 * opposite or mitre partner and have the edge build its cutting plane. Write and Read store the
 * vertex in a versioned binary layout whose field order must match.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe.Exceptions;
using Kernel.dotnet.Wireframe.Resources;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.Topology;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils.Collections;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeVertex : WireframeElement, IVertex3, IGraphVertex, IWireframeVertex
    {
        #region Private Fields

        /// <summary>
        /// Position of the node. Constructors assign it directly. Later changes should go through
        /// Coords, which records undo and invalidates infills and edges.
        /// </summary>
        protected Vect3 mCoords;
        /// <summary>
        /// The field initializer makes this non-null before any constructor runs. The constructors'
        /// EndEdges assignment therefore passes the inequality test in the setter and subscribes
        /// the change handler to the new instance.
        /// </summary>
        WireframeEndEdges _endEdges = new WireframeEndEdges();

        /// <summary>
        /// A plain public field with no undo notification. The AssignSameNodeclass* methods
        /// overwrite it directly on neighbours.
        /// </summary>
        public NodeClassEnum NodeClass;

        /// <summary>
        /// Holds the node type, its display name and the edit id. NodeType, NodeTypeName and EditId
        /// read and write through it, and each one treats a null resource as "nothing set".
        /// </summary>
        private WireframeVertexResource mResource;

        #region List fields
        /// <summary>
        /// Every edge incident to this vertex. Degree, EdgeCount and EdgesCount all count it, and
        /// AddEdgeLink and RemoveEdgeLink keep it free of duplicates. Its Changing event is wired
        /// to _mEdges_CollectionChanging, so each mutation records the prior contents for undo.
        /// </summary>
        protected internal ObservableList<WireframeEdge> mEdges = new ObservableList<WireframeEdge>();

        /// <summary>
        /// Faces touching this vertex. It drives Normal, CoveringFaces, the coplanarity tests and
        /// undoCoordsPostProcess, and it is kept duplicate-free by AddFaceLink and RemoveFaceLink.
        /// </summary>
        protected internal ObservableList<WireframeFace> mFaces = new ObservableList<WireframeFace>();

        /// <summary>
        /// Add-on infills attached to this vertex. Their geometry is invalidated when Coords
        /// changes, and their graph element is invalidated through InvalidateGraphElement.
        /// </summary>
        protected internal ObservableList<WireframeAddonInfill> mAddonInfills = new ObservableList<WireframeAddonInfill>();
        #endregion
        #endregion

        // _mEdge_CollectionChanging, _mFaces_CollectionChanging and _mAddonInfills_CollectionChanging (+_endEdges_PropertyChanging)
        // are 4 event handlers meant to maintain IWireframeVertex interface consistency.
        // They simulate collections with events for cases where they are not available.

        #region Private Methods
        private void undoCoordsPostProcess()
        {
            // Runs after an undo or redo of Coords. Only elements reached through this vertex's
            // faces are refreshed: each face, every edge of that face, and every vertex of that
            // face, which includes this one.
            foreach (WireframeFace item in Faces)
            {
                // The covering face is flagged for rebuild first, then the face's own cached data
                // is dropped.
                item.CoveringFace.NeedsUpdate = true;
                item.InvalidateDerivedData();
                item.InvalidateModelObject(false);
                item.InvalidateGeometry(false);
                item.InvalidateGraphElement();
                
                // Edges are re-categorized as well as re-meshed, because a moved vertex can change
                // an edge's direction and so its category.
                foreach (WireframeEdge tEdge in item.Edges)
                {
                    tEdge.InvalidateCategory();
                    tEdge.InvalidateModelObject();
                    tEdge.InvalidateGeometry();
                    tEdge.InvalidateGraphElement();
                }

                foreach(WireframeVertex vertex in item.Verts)
                {
                    vertex.InvalidateModelObject();
                    vertex.InvalidateGeometry();
                    vertex.InvalidateGraphElement();
                }
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The moved vertex shares faces with these edges and vertices, so their geometry and graph
        /// elements are stale too.
        /// </summary>
        public Vect3 Coords
        {
            get { return mCoords; }
            set
            {
                // Moves within the large tolerance count as no change. No undo entry is made and
                // nothing is invalidated; for example, a jitter far below that tolerance is
                // dropped silently.
                if (ApproximateComparer.LargeTolerance.Equals(mCoords, value))
                    return;

                // Move probably forbidden from view
                if (!IsAttached)
                    throw new DetachedElementCannotBeChangedException("Vertex is detached.");

                // Called while mCoords still holds the old position, so whatever the undo system
                // records reflects the pre-move state. undoCoordsPostProcess is passed along to
                // refresh dependants when the change is undone or redone.
                NotifyUndoRedo(undoCoordsPostProcess, "Coords");
                mCoords = value;
                // Only infill geometry and edge categories are invalidated here. The wider
                // face-based invalidation happens in undoCoordsPostProcess.
                foreach (WireframeAddonInfill tInfill in mAddonInfills)
                    tInfill.InvalidateGeometry();
                foreach (WireframeEdge tEdge in mEdges)
                    tEdge.InvalidateCategory();
            }
        }

        public override AABB3 BoundingBox
        {
            // A degenerate box whose minimum and maximum corners are both the vertex position.
            get { return new AABB3(mCoords, mCoords); }
        }

        public bool IsJointNode
        {
            get
            {
                return _isJointNode;
            }
            set
            {
                // The equality guard keeps repeated assignments of the same value out of the undo
                // history.
                if (_isJointNode != value)
                {
                    NotifyUndoRedo(null, "IsJointNode");
                    _isJointNode = value;
                }
            }
        }

        public Node SceneNode { get; set; }

        /// <summary>
        /// Post-process for undo and redo of EndEdges. It refreshes only this vertex's own model
        /// object, geometry and graph element.
        /// </summary>
        void undoEndEdgesPostProcess()
        {
            InvalidateModelObject();
            InvalidateGeometry();
            InvalidateGraphElement();
        }
        
        public WireframeEndEdges EndEdges
        {
            get
            {
                
                return _endEdges;
            }
            set
            {
                // Reference comparison: assigning the same instance does nothing, while assigning
                // an equal clone still swaps the instance.
                if (_endEdges != value)
                {
                    // Undo is skipped only when both the old and new tables are non-null and both
                    // are in automatic mode. Any manual side, or a null on either side, records an
                    // undo entry.
                    if (_endEdges == null || value == null || !_endEdges.AutomaticMode || !value.AutomaticMode)
                        NotifyUndoRedo(undoEndEdgesPostProcess, "EndEdges");

                    // The handler moves from the old table to the new one, so at most one table at
                    // a time reports its property changes for this vertex.
                    if (_endEdges != null)
                        _endEdges.PropertyChanging -= _endEdges_PropertyChanging;

                    if (value != null)
                        value.PropertyChanging += _endEdges_PropertyChanging;

                    _endEdges = value;
                }
            }
        }
        /// <summary>
        /// Fired by the current table just before one of its properties changes. It stores a clone
        /// of the whole table under "EndEdges", so undo restores the full prior table rather than
        /// one field. Model must be set.
        /// </summary>
        void _endEdges_PropertyChanging(object sender, System.ComponentModel.PropertyChangingEventArgs e)
        {
            Model.UndoRedo.AddChangedProperty(this, "EndEdges", EndEdges.Clone(), new Action(undoEndEdgesPostProcess));
        }

        /// <summary>
        /// Used by the Offset cut type in CalculateAllEdgesCuttingPlanes, where a value below -9998
        /// makes the offset computed from neighbouring edges. RefreshNodeDrawingData overwrites it.
        /// </summary>
        public double Offset { get; set; }

        public IEnumerable<WireframeEdge> Edges
        {
            get { return mEdges; }
            // The value must be an ObservableList<WireframeEdge>, or the cast throws
            // InvalidCastException. The old contents are recorded first through the handler, then
            // the subscription moves to the new list.
            protected set
            {
                if (mEdges != value)
                {
                    _mEdges_CollectionChanging();
                    mEdges.Changing -= _mEdges_CollectionChanging; // A simulation with events means being the first in subscription
                    mEdges = (ObservableList<WireframeEdge>)value;
                    mEdges.Changing += _mEdges_CollectionChanging; // End of first in subscription
                }
            }
        }

        public IEnumerable<WireframeFace> Faces
        {
            get { return mFaces; }
            // The same replace protocol as Edges: record the old faces, unhook the old list, cast,
            // then hook the new list. A non-ObservableList value makes the cast throw.
            protected set
            {
                if (mFaces != value)
                {
                    _mFaces_CollectionChanging();
                    mFaces.Changing -= _mFaces_CollectionChanging; // A simulation with events means being the first in subscription
                    mFaces = (ObservableList<WireframeFace>)value;
                    mFaces.Changing += _mFaces_CollectionChanging; // End of first in subscription
                }
            }
        }

        public IEnumerable<WireframeAddonInfill> AddonInfills
        {
            get { return mAddonInfills; }
            // The same replace protocol as Edges, applied to add-on infills.
            protected set
            {
                if (mAddonInfills != value)
                {
                    _mAddonInfills_CollectionChanging();
                    mAddonInfills.Changing -= _mAddonInfills_CollectionChanging; // Simulation with events needs to subscribe before all others
                    mAddonInfills = (ObservableList<WireframeAddonInfill>)value;
                    mAddonInfills.Changing += _mAddonInfills_CollectionChanging; // End of first in subscription
                }
            }
        }

        public int Degree
        {
            // The number of incident edges read straight from the list. EdgeCount returns the same
            // count, and EdgesCount returns it through LINQ.
            get { return mEdges.Count; }
        }

        public int FaceCount
        {
            get { return mFaces.Count; }
        }

        /// <summary>
        /// A new EndNodeType is created per vertex. RefreshNodeDrawingData reads cut variables and
        /// the offset from it, and the finalizer releases it.
        /// </summary>
        public virtual EndNodeType EndNodeType { get; set; } = new EndNodeType();

        #region Hydrostatic properties and methods
        public List<TelterelStaticSupport> SceneSupports { get; set; } = new List<TelterelStaticSupport>();
        public List<TelterelStaticSupportProperties> SupportProperties { get; set; } = new List<TelterelStaticSupportProperties>();
        #endregion
        #endregion

        #region Constructor, destructor and related stuff
        /// <summary>
        /// Parameterless form for subclasses and deserialization; coordinates are left at their
        /// default until Read fills them. All four constructors end by hooking the three list
        /// handlers, so the lists fill without undo records until that point.
        /// </summary>
        protected internal WireframeVertex()
            : base()
        {
            EndEdges = new WireframeEndEdges();
            NodeClass = NodeClassEnum.Generic;
            Resource = new WireframeVertexResource();
            mEdges.Changing += _mEdges_CollectionChanging;
            mFaces.Changing += _mFaces_CollectionChanging;
            mAddonInfills.Changing += _mAddonInfills_CollectionChanging;
        }
        /// <summary>
        /// Builds an empty vertex owned by pModel. The end-edge table is created without an owner
        /// here, unlike the coordinate constructor.
        /// </summary>
        public WireframeVertex(WireframeModel pModel)
            : base(pModel)
        {
            EndEdges = new WireframeEndEdges();
            NodeClass = NodeClassEnum.Generic;
            Resource = new WireframeVertexResource();
            mEdges.Changing += _mEdges_CollectionChanging;
            mFaces.Changing += _mFaces_CollectionChanging;
            mAddonInfills.Changing += _mAddonInfills_CollectionChanging;
        }

        /// <summary>
        /// The main creation path. The end-edge table is built with this vertex as owner, and
        /// pCustomId is handed to the base element.
        /// </summary>
        protected internal WireframeVertex(Vect3 pCoords, WireframeModel pModel, string pCustomId = null)
            : base(pModel, pCustomId)
        {
            mCoords = pCoords;
            EndEdges = new WireframeEndEdges(this);
            NodeClass = NodeClassEnum.Generic;
            Resource = new WireframeVertexResource();
            mEdges.Changing += _mEdges_CollectionChanging;
            mFaces.Changing += _mFaces_CollectionChanging;
            mAddonInfills.Changing += _mAddonInfills_CollectionChanging;
        }

        /// <summary>
        /// Copies position, a cloned resource, node class, selectability, joint flag, a cloned
        /// end-edge table and support properties into pModel. Edge, face and infill links are not
        /// copied, so the new vertex starts unlinked. vert.mResource must be non-null, since Clone
        /// is called on it directly.
        /// </summary>
        public WireframeVertex(WireframeVertex vert, WireframeModel pModel)
            : base(pModel)
        {
            mCoords = vert.Coords;
            mResource = (vert.mResource.Clone() as WireframeVertexResource);
            NodeClass = vert.NodeClass;
            IsSelectable = vert.IsSelectable;
            IsJointNode = vert.IsJointNode;
            EndEdges = vert.EndEdges.Clone();
            // Each support property is rebuilt with this vertex as its owner instead of sharing
            // the source entries.
            foreach (var prop in vert.SupportProperties)
            {
                SupportProperties.Add(new TelterelStaticSupportProperties(this, prop.RotationVector, prop.Translate, prop.Type));
            }
            mEdges.Changing += _mEdges_CollectionChanging;
            mFaces.Changing += _mFaces_CollectionChanging;
            mAddonInfills.Changing += _mAddonInfills_CollectionChanging;

        }
        #endregion

        #region Read/write
        /// <summary>
        /// Writes a version byte of 2, then coordinates, node class, group index, selectability,
        /// end edges, resource, joint flag and supports. Read consumes the fields in exactly this
        /// order, so any new field must be appended and gated behind a higher version on both
        /// sides. It returns false if the buffer was already in error or errs during writing.
        /// </summary>
        public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(2, "Version");
            mCoords.Write(buffer);
            buffer.writeByte((byte)NodeClass, "mNodeClass");
            linker.groupLink.IndexOf(Group);
            // The group is stored as its index in the linker's group list, and Read resolves it
            // back through the same list.
            buffer.writeInt32(linker.groupLink.IndexOf(Group), "mGroup");
            buffer.writeBool(IsSelectable, "IsSelectable");
            EndEdges.Write(buffer, linker);
            Resource.Write(buffer);

            // The version 1 field.
            buffer.writeBool(IsJointNode, "IsJointNode");
            // V2
            buffer.writeInt32(SupportProperties.Count, "SupportsCount");
            // The version 2 block: a count followed by rotation, translation and type for each
            // entry. Example: two supports write a count of 2 and then two triples.
            foreach (TelterelStaticSupportProperties item in SupportProperties)
            {
                item.RotationVector.Write(buffer);
                item.Translate.Write(buffer);
                buffer.writeByte((byte)item.Type, "Type");
            }

            return (!buffer.error());
        }

        /// <summary>
        /// Mirrors Write. Fields added after the first layout are read only when the stored version
        /// is high enough. A version 0 stream stops after the resource, and a version 1 stream also
        /// reads IsJointNode but no supports. It returns false on buffer error.
        /// </summary>
        public bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            byte version = buffer.readByte("Version");
            mCoords.Read(buffer);
            // The model is attached before Group and EndEdges are resolved, since both are read
            // with the linker's context.
            Model = linker.model;

            NodeClass = (NodeClassEnum)buffer.readByte("mNodeClass");
            int tMyGroupIndex = buffer.readInt32("mGroup");
            // The stored index is resolved through the same group list that Write used.
            Group = linker.groupLink[tMyGroupIndex];

            IsSelectable = buffer.readBool("IsSelectable");
            EndEdges.Read(buffer, this, linker);
            // A fresh resource is read and then assigned, replacing any existing one through the
            // Resource setter.
            WireframeVertexResource resource = new WireframeVertexResource();
            resource.Read(buffer);
            Resource = resource;
            if (version >= 1)
                IsJointNode = buffer.readBool("IsJointNode");
            if (version >= 2)
            {
                // Counts down from the stored count. A zero or negative count reads nothing, and
                // read entries are appended to any SupportProperties already present.
                for (int i = buffer.readInt32("SupportsCount"); i > 0; i--)
                {
                    Vect3 rot = new Vect3(), trans = new Vect3();
                    rot.Read(buffer);
                    trans.Read(buffer);
                    TelterelStaticSupportType typ = (TelterelStaticSupportType)buffer.readByte("Type");
                    SupportProperties.Add(new TelterelStaticSupportProperties(this, rot, trans, typ, true));
                }
            }
            return (!buffer.error());
        }
        #endregion

        ~WireframeVertex()
        {
            // Runs on garbage collection and frees whatever EndNodeType holds. The
            // null-conditional call covers a vertex whose EndNodeType was set to null.
            EndNodeType?.Release();//unassign resources 
        }

        #region Private Methods
        /// <summary>
        /// Runs before each mutation of mEdges. It builds a new list from the current contents and
        /// registers it under "Edges" with the model's undo/redo, so undo can restore the
        /// pre-change list. Model must be non-null.
        /// </summary>
        void _mEdges_CollectionChanging()
        {
            ObservableList<WireframeEdge> oldValue = new ObservableList<WireframeEdge>(mEdges);
            Model.UndoRedo.AddChangedProperty(this, "Edges", oldValue);
        }

        /// <summary>
        /// The same pre-change snapshot as for edges, recorded under "Faces".
        /// </summary>
        void _mFaces_CollectionChanging()
        {
            ObservableList<WireframeFace> oldValue = new ObservableList<WireframeFace>(mFaces);
            Model.UndoRedo.AddChangedProperty(this, "Faces", oldValue);
        }

        /// <summary>
        /// The same pre-change snapshot, recorded under "AddonInfills".
        /// </summary>
        void _mAddonInfills_CollectionChanging()
        {
            ObservableList<WireframeAddonInfill> oldValue = new ObservableList<WireframeAddonInfill>(mAddonInfills);
            Model.UndoRedo.AddChangedProperty(this, "AddonInfills", oldValue);
        }

        /// <summary>
        /// Ensures a resource exists and rebinds the end-edge table to this vertex, for vertices
        /// whose data was built without them.
        /// </summary>
        public void InitProjectElementData()
        {
            if (Resource == null)
                Resource = new WireframeVertexResource();
            EndEdges.init(this);
        }
        #endregion

        #region Public Methods
        public WireframeVertexResource Resource
        {
            get { return mResource; }
            // Plain replacement guarded by reference equality. Unlike NodeType, it makes no undo
            // entry and invalidates nothing.
            set
            {
                if (mResource == value)
                    return;
                mResource = value;
            }
        }

        public NodeTypeReferencePtr NodeType
        {
            get
            {
                if (mResource != null)
                    return mResource.NodeType;
                else
                    return null;
            }
            set
            {
                // Nothing happens if no resource exists, so the assignment is dropped. It also
                // does nothing when the value is unchanged.
                if ((mResource != null) && (mResource.NodeType != value))
                {
                    // Undo redo
                    NotifyUndoRedo(null, "NodeType");
                    // Apply          
                    mResource.NodeType = value;
                    // The resource name follows the type, and clearing the type stores "---" as
                    // the name.
                    mResource.Name = value != null ? value.Name : "---";
                    // Invalidate display
                    InvalidateGeometry();
                    InvalidateModelObject ();
                }
            }

        }
        public virtual string NodeTypeName
        {
            get
            {
                // Reads the name stored on the resource, which the NodeType setter keeps in step.
                // An empty string is returned when there is no resource.
                if (mResource != null)
                    return mResource.Name;
                else
                    return "";
            }
        }

        public virtual ObjectId EditId
        {
            get
            {
                if (mResource != null)
                {
                    return mResource.EditId;
                }
                return null;
            }
            set
            {
                // Writes are ignored without a resource, matching the getter's null result.
                if (mResource != null)
                {
                    mResource.EditId = value;
                }
            }
        }

        public Vect3 Normal
        {
            get
            {
                // Sums the unit normals of all incident faces and normalizes the sum, so every
                // face weighs the same regardless of size. Example: normals (0,0,1) and (1,0,0)
                // give about (0.707,0,0.707). Opposite normals cancel, and with no faces the zero
                // vector goes to Normalize.
                Vect3 res = new Vect3(0, 0, 0);
                foreach (WireframeFace tFace in Faces)
                    res += tFace.Normal;
                res.Normalize();
                return res;
            }
        }
        #endregion

        #region Implementation of IVertex3
        IEnumerable<IGraphEdge> IGraphVertex.Edges
        {
            // Exposes the same edge list to graph algorithms typed as graph edges.
            get { return mEdges; }
        }
        #endregion

        #region IVertex3 Members
        public int EdgeCount
        {
            get { return mEdges.Count; }
        }
        #endregion

        #region Validity methods
        private bool isModelObjectValid;
        public bool IsModelObjectValid => isModelObjectValid;

        private bool isGeometryValid;
        public bool IsGeometryValid => isGeometryValid;

        /// <summary>
        /// Clearing the flag also raises Model.StaticCalcRequired, so any model-object change
        /// forces a new static calculation. ValidateModelObject only sets the flag and leaves the
        /// model flag alone.
        /// </summary>
        public void InvalidateModelObject()
        {
            isModelObjectValid = false;
            Model.StaticCalcRequired = true;
        }

        public void ValidateModelObject()
        {
            isModelObjectValid = true;
        }

        /// <summary>
        /// Like InvalidateModelObject, it marks the static calculation as required on the model.
        /// </summary>
        public void InvalidateGeometry()
        {
            isGeometryValid = false;
            Model.StaticCalcRequired = true;
        }

        public void ValidateGeometry()
        {
            isGeometryValid = true;
        }

        #endregion

        #region Topology methods

        internal WireframeEdge FirstEdge
        {
            get
            {
                // Callers must only use this on a connected vertex. An isolated vertex throws
                // instead of returning null.
                if (mEdges.Count == 0)
                    throw new WireframeArgumentException("This vertex has no edges connected.");
                return mEdges[0];
            }
        }

        /// <summary>
        /// The same result as Degree and EdgeCount, obtained through LINQ enumeration.
        /// </summary>
        public int EdgesCount => Edges.Count();


		/// <summary>
		/// Backing field for IsJointNode, written through its setter by the copy constructor and
		/// Read.
		/// </summary>
		private bool _isJointNode;

        public int HorizontalEdgesCount
        {
            get
            {
                // Counts the incident edges whose IsHorizontal flag is set. VerticalEdgesCount and
                // HorizontalFacesCount follow the same pattern.
                int nbHorEdges = 0;
                foreach (var edge in Edges)
                {
                    if (edge.IsHorizontal)
                        nbHorEdges++;
                }

                return nbHorEdges;
            }
        }

        public int VerticalEdgesCount
        {
            get
            {
                int nbVertEdges = 0;
                foreach (var edge in Edges)
                {
                    if (edge.IsVertical)
                        nbVertEdges++;
                }

                return nbVertEdges;
            }
        }

        public int HorizontalFacesCount
        {
            get
            {
                int nbHorFace = 0;
                foreach (var face in Faces)
                {
                    if (face.IsHorizontal)
                        nbHorFace++;
                }

                return nbHorFace;
            }
        }

        public HashSet<WireframeCoveringFace> CoveringFaces
        {
            get
            {
                // The set merges faces that share one covering face, so the count can be lower
                // than FaceCount.
                HashSet<WireframeCoveringFace> ret = new HashSet<WireframeCoveringFace>();
                foreach (var face in Faces)
                {
                    ret.Add (face.CoveringFace);
                }
                return ret;
            }
        }

        public WireframeEdge NextAlignedEdge(WireframeEdge edge)
        {
            // test 	.vEdgesOnNode.includes(edge)	
            bool lFound = false;
            // An edge not incident to this vertex gives null straight away.
            foreach (WireframeEdge tEdge in mEdges)
            {
                if (edge == tEdge)
                {
                    lFound = true;
                    break;
                }
            }
            if (!lFound)
                return null;

            // find next edge
            foreach (WireframeEdge tEdge in mEdges)
            {
                if (edge != tEdge)
                {
                    Vect3 vA = edge.Direction;
                    vA = vA.Normalized;
                    if (vA.IsParallelTo(tEdge.Direction.Normalized))
                    {
                        return tEdge;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Requires exactly two incident edges. If pEdge is the first one, the second is returned.
        /// Otherwise the first is returned, which includes the case where pEdge is not linked at
        /// all.
        /// </summary>
        internal WireframeEdge AnotherEdge(WireframeEdge pEdge)
        {
            if (mEdges.Count != 2)
                throw new WireframeArgumentException("Vertex must have 2 edges for this call.");
            if (mEdges[0] != pEdge)
                return mEdges[0];
            return mEdges[1];
        }
        /// <summary>
        /// Each link mutation below fires the list's Changing handler before the change, so every
        /// add or remove leaves its own undo record. Duplicate and missing links throw consistency
        /// exceptions instead of being ignored.
        /// </summary>
        internal void AddEdgeLink(WireframeEdge pEdge)
        {
            // Forbid duplicates
            if (mEdges.Contains(pEdge))
                throw new WireframeConsistencyException("Edge is already linked to vertex.");
            mEdges.Add(pEdge);
        }
        internal void RemoveEdgeLink(WireframeEdge pEdge)
        {
            if (!mEdges.Contains(pEdge))
                throw new WireframeConsistencyException("Edge is not linked to vertex");
            mEdges.Remove(pEdge);
        }
        internal void AddFaceLink(WireframeFace pFace)
        {
            // Forbid duplicates
            if (mFaces.Contains(pFace))
                throw new WireframeConsistencyException("Face is already linked to vertex.");
            mFaces.Add(pFace);
        }
        internal void RemoveFaceLink(WireframeFace pFace)
        {
            if (!mFaces.Contains(pFace))
                throw new WireframeConsistencyException("Face is not linked to vertex");
            mFaces.Remove(pFace);
        }
        internal void AddAddonInfillLink(WireframeAddonInfill pAddonInfill)
        {
            // Forbid duplicates
            if (mAddonInfills.Contains(pAddonInfill))
                throw new WireframeConsistencyException("Addon infill is already linked to vertex.");
            mAddonInfills.Add(pAddonInfill);
        }
        internal void RemoveAddonInfillLink(WireframeAddonInfill pAddonInfill)
        {
            if (!mAddonInfills.Contains(pAddonInfill))
                throw new WireframeConsistencyException("Addon infill is not linked to vertex");
            mAddonInfills.Remove(pAddonInfill);
        }

        /// <summary>
        /// Clears every end-edge slot that refers to aEdge and leaves mEdges untouched, so the edge
        /// stays incident but is removed from the numbering. A null table is skipped.
        /// </summary>
        public void Unlink(WireframeEdge aEdge)
        {
            if (EndEdges != null)
            {
                for (int i = 0; i < EndEdges.Count; i++)
                {
                    if (EndEdges[i] == aEdge)
                    {
                        EndEdges[i] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Loops over the end-edge slots. For each occupied slot it first resets the
        /// running-through flag on the edge end at this vertex, then asks the edge to build its
        /// cutting plane from the slot's EdgeCuts type and a partner slot. When no partner is found
        /// it falls back to the default plane. Slot index n and EdgeEndNumberInNode are converted
        /// into each other by plain casts, so the enum's numeric values must match slot indices.
        /// </summary>
        public void CalculateAllEdgesCuttingPlanes()
        {
            EdgeEndNumberInNode lEdgeNum1;
            EdgeEndNumberInNode lEdgeNum2;
            EdgeEndNumberInNode lEdgeNum3;

            WireframeEdge lEdgeLeft;
            WireframeEdge lEdgeRight;
            WireframeEdge lCurrEdge;
            WireframeEdge lEdgeMitre;

            double voffset;

            ReadOnlyCollection<WireframeEndEdge> endEdges = EndEdges.EndEdges;
            for (int n = 0; n < endEdges.Count; n++)
            {
                lCurrEdge = EndEdges[n];
                if (lCurrEdge != null)
                {

                    // The flag is cleared up front so that only the RunningThrough case can set it
                    // again in this pass.
                    if (lCurrEdge.GetEdgeEnd(this) == EdgeEndEnum.End)
                        lCurrEdge.IsEndRunningThrough = false; // par defaut pas de course sur
                    else if (lCurrEdge.GetEdgeEnd(this) == EdgeEndEnum.Start)
                        lCurrEdge.IsStartRunningThrough = false;

                    switch (endEdges[n].EdgeCuts)
                    {
                        case EdgeCutTypeEnum.TeeButtJointWithLeftEdge:
                            lEdgeNum1 = GetLeftEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum1 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeLeft = EndEdges[(int)lEdgeNum1];
                            else
                                lEdgeLeft = null;

                            if (lEdgeLeft != null)
                                lCurrEdge.DefineTeeButtJoint(lEdgeLeft);
                            else
                                lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                        case EdgeCutTypeEnum.TeeButtJointWithRightEdge:
                            lEdgeNum2 = GetRightEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum2 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeRight = EndEdges[(int)lEdgeNum2];
                            else
                                lEdgeRight = null;

                            if (lEdgeRight != null)
                                lCurrEdge.DefineTeeButtJoint(lEdgeRight);
                            else
                                lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                        case EdgeCutTypeEnum.MitreCutWithLeftEdge:
                        case EdgeCutTypeEnum.MitreCutWithRightEdge:
                            // Mitre-left and mitre-right are treated alike: the partner is the
                            // first other slot whose own cut type is either mitre kind.
                            lEdgeNum3 = GetMitreFriendEdge((EdgeEndNumberInNode)n);
                            if (lEdgeNum3 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeMitre = EndEdges[(int)lEdgeNum3];
                            else
                                lEdgeMitre = null;

                            if (lEdgeMitre != null)
                                lCurrEdge.DefineMitreCut(lEdgeMitre);
                            else
                                lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                        case EdgeCutTypeEnum.Offset:
                            lEdgeNum2 = GetRightEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum2 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeRight = EndEdges[(int)lEdgeNum2];
                            else
                                lEdgeRight = null;
                            lEdgeNum1 = GetLeftEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum1 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeLeft = EndEdges[(int)lEdgeNum1];
                            else
                                lEdgeLeft = null;

                            voffset = Offset;
                            // Offsets below -9998 count as absent and are replaced by a computed
                            // value: zero with no neighbours, the single neighbour's offset when
                            // only one exists, or the larger of the two. Example: left gives 12
                            // and right gives 20, so 20 is used.
                            if (voffset < -9998) // offset absent                  
                            {
                                if ((lEdgeLeft == null) && (lEdgeRight == null))
                                    voffset = 0;
                                else if (lEdgeLeft == null)
                                    voffset = WireframeEdge.CalculateOffset(lCurrEdge, lEdgeRight);
                                else if (lEdgeRight == null)
                                    voffset = WireframeEdge.CalculateOffset(lCurrEdge, lEdgeLeft);
                                else
                                    voffset = System.Math.Max(WireframeEdge.CalculateOffset(lCurrEdge, lEdgeLeft), WireframeEdge.CalculateOffset(lCurrEdge, lEdgeRight));
                            }

                            lCurrEdge.DefineOffset(voffset, lCurrEdge.GetEdgeEnd(this));
                            break;

                        case EdgeCutTypeEnum.TeeButJointWithLeftAndRightEdge:
                            lEdgeNum2 = GetRightEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum2 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeRight = EndEdges[(int)lEdgeNum2];
                            else
                                lEdgeRight = null;
                            lEdgeNum1 = GetLeftEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum1 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeLeft = EndEdges[(int)lEdgeNum1];
                            else
                                lEdgeLeft = null;
                            // Uses both neighbours when present and falls back to whichever single
                            // neighbour exists.
                            if (lEdgeRight != null && lEdgeLeft != null)
                                lCurrEdge.DefineTeeButtJoint(lEdgeRight, lEdgeLeft);
                            else if (lEdgeRight != null)
                                lCurrEdge.DefineTeeButtJoint(lEdgeRight);
                            else if (lEdgeLeft != null)
                                lCurrEdge.DefineTeeButtJoint(lEdgeLeft);
                            else
                                lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                        case EdgeCutTypeEnum.RunningThrough:
                            // The partner is the slot straight across, which is defined only for
                            // slots 1 to 4.
                            lEdgeNum3 = GetOppositeEdgeNumber((EdgeEndNumberInNode)n);
                            if (lEdgeNum3 != EdgeEndNumberInNode.EdgeEndUndefined)
                                lEdgeMitre = EndEdges[(int)lEdgeNum3];
                            else
                                lEdgeMitre = null;

                            if (lEdgeMitre != null)
                            {
                                // The edge reports whether running through actually applied. That
                                // result is stored on whichever end of the edge sits at this
                                // vertex.
                                bool lIsRunningThrough = lCurrEdge.DefineRunningThrough(lEdgeMitre);
                                if (lCurrEdge.GetEdgeEnd(this) == EdgeEndEnum.End)
                                    lCurrEdge.IsEndRunningThrough = lIsRunningThrough;
                                else if (lCurrEdge.GetEdgeEnd(this) == EdgeEndEnum.Start)
                                    lCurrEdge.IsStartRunningThrough = lIsRunningThrough;
                            }
                            else
                                lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                        case EdgeCutTypeEnum.Undefined:
                            lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                        default:
                            lCurrEdge.DefineDefaultCuttingPlane(lCurrEdge.GetEdgeEnd(this));
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Fixed left-neighbour table. Slots 1 to 4 form a cycle (1→3, 3→2, 2→4, 4→1). Slots 5 to 8
        /// map onto 3, 4, 2 and 1, and any other value gives EdgeEndUndefined.
        /// </summary>
        private EdgeEndNumberInNode GetLeftEdgeNumber(EdgeEndNumberInNode aEdgeNum)
        {
            switch (aEdgeNum)
            {
                case EdgeEndNumberInNode.EdgeEnd1:
                    return EdgeEndNumberInNode.EdgeEnd3;
                case EdgeEndNumberInNode.EdgeEnd2:
                    return EdgeEndNumberInNode.EdgeEnd4;
                case EdgeEndNumberInNode.EdgeEnd3:
                    return EdgeEndNumberInNode.EdgeEnd2;
                case EdgeEndNumberInNode.EdgeEnd4:
                    return EdgeEndNumberInNode.EdgeEnd1;

                case EdgeEndNumberInNode.EdgeEnd5:
                    return EdgeEndNumberInNode.EdgeEnd3;
                case EdgeEndNumberInNode.EdgeEnd6:
                    return EdgeEndNumberInNode.EdgeEnd4;
                case EdgeEndNumberInNode.EdgeEnd7:
                    return EdgeEndNumberInNode.EdgeEnd2;
                case EdgeEndNumberInNode.EdgeEnd8:
                    return EdgeEndNumberInNode.EdgeEnd1;
                default:
                    return EdgeEndNumberInNode.EdgeEndUndefined;

            }
        }

        /// <summary>
        /// Fixed right-neighbour table, the reverse cycle of GetLeftEdgeNumber for slots 1 to 4
        /// (1→4, 4→2, 2→3, 3→1). Slots 5 to 8 map onto 1 to 4 in order.
        /// </summary>
        private EdgeEndNumberInNode GetRightEdgeNumber(EdgeEndNumberInNode aEdgeNum)
        {
            switch (aEdgeNum)
            {
                case EdgeEndNumberInNode.EdgeEnd1:
                    return EdgeEndNumberInNode.EdgeEnd4;
                case EdgeEndNumberInNode.EdgeEnd2:
                    return EdgeEndNumberInNode.EdgeEnd3;
                case EdgeEndNumberInNode.EdgeEnd3:
                    return EdgeEndNumberInNode.EdgeEnd1;
                case EdgeEndNumberInNode.EdgeEnd4:
                    return EdgeEndNumberInNode.EdgeEnd2;

                case EdgeEndNumberInNode.EdgeEnd5:
                    return EdgeEndNumberInNode.EdgeEnd1;
                case EdgeEndNumberInNode.EdgeEnd6:
                    return EdgeEndNumberInNode.EdgeEnd2;
                case EdgeEndNumberInNode.EdgeEnd7:
                    return EdgeEndNumberInNode.EdgeEnd3;
                case EdgeEndNumberInNode.EdgeEnd8:
                    return EdgeEndNumberInNode.EdgeEnd4;
                default:
                    return EdgeEndNumberInNode.EdgeEndUndefined;
            }
        }

        /// <summary>
        /// Pairs slot 1 with 2 and slot 3 with 4. Every other slot has no opposite and gives
        /// EdgeEndUndefined.
        /// </summary>
        private EdgeEndNumberInNode GetOppositeEdgeNumber(EdgeEndNumberInNode aEdgeNum)
        {
            switch (aEdgeNum)
            {
                case EdgeEndNumberInNode.EdgeEnd1:
                    return EdgeEndNumberInNode.EdgeEnd2;
                case EdgeEndNumberInNode.EdgeEnd2:
                    return EdgeEndNumberInNode.EdgeEnd1;
                case EdgeEndNumberInNode.EdgeEnd3:
                    return EdgeEndNumberInNode.EdgeEnd4;
                case EdgeEndNumberInNode.EdgeEnd4:
                    return EdgeEndNumberInNode.EdgeEnd3;
                default:
                    return EdgeEndNumberInNode.EdgeEndUndefined;
            }
        }

        /// <summary>
        /// Scans the slots in index order, skipping the caller's own slot, and returns the first
        /// one marked with either mitre cut type. With three mitre slots, the two higher ones both
        /// pair with the lowest.
        /// </summary>
        private EdgeEndNumberInNode GetMitreFriendEdge(EdgeEndNumberInNode aEdgeNum)
        {
            ReadOnlyCollection<WireframeEndEdge> endEdges = EndEdges.EndEdges;
            for (int i = 0; i < endEdges.Count; i++)
            {
                if (i != (int)aEdgeNum)
                {
                    if (endEdges[i].EdgeCuts == EdgeCutTypeEnum.MitreCutWithLeftEdge || endEdges[i].EdgeCuts == EdgeCutTypeEnum.MitreCutWithRightEdge)
                    {
                        return (EdgeEndNumberInNode)i;
                    }
                }
            }
            return EdgeEndNumberInNode.EdgeEndUndefined;
        }

        /// <summary>
        /// Returns the slot index holding aEdge, or -1 if the edge occupies no slot.
        /// </summary>
        public virtual int GetEndEdgeNumber(IWireframeEdge aEdge)
        {
            for(int i = 0; i < EndEdges.Count; i++)
            {
                if(EndEdges[i] == aEdge)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Empties every slot but keeps the same table instance, unlike UpdateNumbering, which
        /// replaces it.
        /// </summary>
        public void ResetNumbering()
        {
            for (int i = 0; i < EndEdges.Count; i++)
                EndEdges[i] = null;
        }

        public void UpdateNumbering()
        {
            // A new table owned by this vertex replaces the old one through the EndEdges setter,
            // which may record undo. The numberer then fills it.
            EndEdges = new WireframeEndEdges(this);
            NodeNumberer lNodeNumberer = null;

           // Anticlockwise numbering is used only when the node type asks for it. A null node type
           // or any other mode falls back to the standard numberer.
           if (NodeType?.NodeNumMode == NodeNumberingMode.nodeNumModeAnticlock)
            {
                lNodeNumberer = new AnticlockwiseNodeNumberer(this);
            }
            else
            {
                lNodeNumberer = new StdNodeNumberer(this);
            }
            lNodeNumberer.UpdateNumbering();
        }
       
        public bool IsNumberingValid {
            get
            {
                NodeNumberer nodeNumberer;
                // Uses the same numberer choice as UpdateNumbering, so validity is judged by the
                // same rules that assign the numbers.
                if (NodeType?.NodeNumMode == NodeNumberingMode.nodeNumModeAnticlock)
                    nodeNumberer = new AnticlockwiseNodeNumberer(this);
                else
                    nodeNumberer = new StdNodeNumberer(this);
                return nodeNumberer.IsNumberingValid();
            }
        }

        /// <summary>
        /// Directions are taken start to end whatever side this vertex is on. The sign does not
        /// affect a zero dot product. Each pair is tested once. Example: edges along x and along y
        /// give a dot product of 0, so the result is true.
        /// </summary>
        internal bool HasOrthogonalEdges()
        {
            var v = new List<Vect3>();
            foreach (WireframeEdge edge in Edges)
            {
                var dir = edge.EndVertex.Coords - edge.StartVertex.Coords;
                dir.Normalize();
                v.Add(dir);
            }

            for (int i = 0; i < v.Count; i++)
            {
                for (int j = i + 1; j < v.Count; j++)
                {
                    if (Utility.NearEqual(Vect3.Dot(v[i], v[j]), 0))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds unit directions pointing away from this vertex and returns false once a fourth
        /// edge appears. It returns true when any two of the three enclosing angles agree within
        /// 0.0001. Example: directions +x, -x and +y give half a turn, a quarter turn and a quarter
        /// turn, so the last two match. With fewer than three edges, the unused array slots keep
        /// their default value.
        /// </summary>
        public bool Is3Symetric()
        {
            Vect3[] v = new Vect3[3];
            int index = 0;

            foreach (WireframeEdge edge in Edges)
            {
                if (index >= 3)
                    return false;
                if (edge.StartVertex == this)
                {
                    v[index] = edge.EndVertex.Coords - edge.StartVertex.Coords;
                    v[index].Normalize();
                }
                else
                {
                    v[index] = edge.StartVertex.Coords - edge.EndVertex.Coords;
                    v[index].Normalize();
                }
                index++;
            }
            double d01 = Vect3.EnclosingAngle(v[0], v[1]);
            double d12 = Vect3.EnclosingAngle(v[1], v[2]);
            if (Math.Abs(d01 - d12) < 0.0001)
                return true;

            double d20 = Vect3.EnclosingAngle(v[2], v[0]);

            if (Math.Abs(d01 - d20) < 0.0001)
                return true;

            if (Math.Abs(d12 - d20) < 0.0001)
                return true;

            return false;
        }

        public bool IsVertex3D()
        {
            List<Vect3> v = new List<Vect3>();

            IEnumerator<WireframeFace> itFace = Faces.GetEnumerator();
            itFace.Reset();
            // Keeps at most three face normals that are pairwise non-parallel; a cross product
            // shorter than 0.0001 counts as parallel. The vertex is 3D when three such normals are
            // found. The test is pairwise only.
            while (itFace.MoveNext() && (v.Count < 3))
            {
                bool stop = false;
                Vect3 vx = itFace.Current.Normal;
                foreach (Vect3 v2 in v)
                {	// Normales colineaires entre elles	 
                    if ((Vect3.Cross(v2, vx)).Length < 0.0001)
                    {
                        stop = true;
                        break;
                    }
                }
                if (!stop) v.Add(vx);

            }

            return v.Count > 2;
        }
        public bool HasNotCoplanarFaces()
        {
            IEnumerator<WireframeFace> itFace = Faces.GetEnumerator();
            itFace.Reset();
            bool ret = false;
            // Compares every later face normal with the first face's normal. Zero or one face
            // gives false, and antiparallel normals count as coplanar because their cross product
            // is zero.
            if (itFace.MoveNext())
            {
                Vect3 v0 = itFace.Current.Normal;
                while (itFace.MoveNext())
                {
                    Vect3 vx = itFace.Current.Normal;
                    if ((Vect3.Cross(v0, vx)).Length > 0.0001)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        public bool HasColinearEdges()
        {
            IEnumerator<WireframeEdge> itEdge = Edges.GetEnumerator();
            IEnumerator<WireframeEdge> itEdge2 = Edges.GetEnumerator();

            // For each edge, the inner scan only tests edges listed after it, so each unordered
            // pair is checked once and no edge is compared with itself.
            itEdge.Reset();
            while (itEdge.MoveNext())
            {
                WireframeEdge lEdge = itEdge.Current;
                itEdge2.Reset();
                bool lFound = false;
                while (itEdge2.MoveNext())
                {
                    if (lFound && itEdge2.Current.IsCollinear(lEdge))
                        return true;
                    if (itEdge2.Current == lEdge)
                        lFound = true;
                }
            }
            return false;
        }


        /// <summary>
        /// An edge counts as upward when its far vertex lies more than 1 unit above this one.
        /// Example: z 0 to 1.5 counts, but z 0 to 1 does not.
        /// </summary>
        public bool HasUpwardEdge()
        {
            foreach (WireframeEdge edge in Edges)
            {
                if ((edge.OppositeVertex(this).Coords.z - Coords.z) > 1)
                {
                    return true;
                }
            }

            return false;

        }
        /// <summary>
        /// Like HasUpwardEdge, but edges flagged as mostly horizontal are excluded even when they
        /// rise more than 1 unit.
        /// </summary>
        public bool HasMostlyUpwardEdge()
        {
            foreach (WireframeEdge edge in Edges)
            {
                if ((edge.OppositeVertex(this).Coords.z - Coords.z) > 1 && !edge.IsMostlyHorizontal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The mirror of HasUpwardEdge: the far vertex must lie more than 1 unit below this one.
        /// </summary>
        public bool HasDownwardEdge()
        {
            foreach (WireframeEdge edge in Edges)
            {
                if ((edge.OppositeVertex(this).Coords.z - Coords.z) < -1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Like HasDownwardEdge, but it ignores edges flagged as mostly horizontal.
        /// </summary>
        public bool HasMostlyDownwardEdge()
        {
            foreach (WireframeEdge edge in Edges)
            {
                if ((edge.OppositeVertex(this).Coords.z - Coords.z) < -1 && !edge.IsMostlyHorizontal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A vertex is on the contour when any incident edge borders exactly one face.
        /// </summary>
        public bool IsContourVertex
        {
            get
            {
                foreach (WireframeEdge edge in Edges)
                {
                    if (edge.FacesCount == 1)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Spreads this vertex's non-generic class across mostly horizontal edges, recursing from
        /// each newly set neighbour. Only generic neighbours are changed, so the walk stops at
        /// classified vertices, including the one it came from. Recursion depth grows with the
        /// length of the chain.
        /// </summary>
        public void AssignSameNodeclassToMostlyHorizontalNeighbor()
        {
            foreach (WireframeEdge edge in Edges)
            {
                if (edge.IsMostlyHorizontal)
                {
                    WireframeVertex neighbor = edge.OppositeVertex(this);
                    if (neighbor.NodeClass == NodeClassEnum.Generic && NodeClass != NodeClassEnum.Generic)
                    {
                        neighbor.NodeClass = NodeClass;
                        neighbor.AssignSameNodeclassToMostlyHorizontalNeighbor();
                    }
                }
            }
        }
        /// <summary>
        /// The same propagation as above, restricted to edges flagged IsHorizontal.
        /// </summary>
        public void AssignSameNodeclassToHorizontalNeighbor()
        {
            foreach (WireframeEdge edge in Edges)
            {
                if (edge.IsHorizontal)
                {
                    WireframeVertex neighbor = edge.OppositeVertex(this);
                    if (neighbor.NodeClass == NodeClassEnum.Generic && NodeClass != NodeClassEnum.Generic)
                    {
                        neighbor.NodeClass = NodeClass;
                        neighbor.AssignSameNodeclassToHorizontalNeighbor();
                    }
                }
            }
        }

        public void InvalidateGraphElement()
        {
            // Asks the scene updater, if the model has one, to refresh this vertex. It then
            // cascades to the attached infills, whose display depends on this vertex.
            Model.SceneUpdater?.Invalidate(this);
            foreach (WireframeAddonInfill tAddonInfill in mAddonInfills)
                tAddonInfill.InvalidateGraphElement();
        }

        /// <summary>
        /// Loads per-slot cut types and the offset from EndNodeType, which
        /// CalculateAllEdgesCuttingPlanes later reads. Without a node type or EndNodeType, every
        /// slot is reset to Undefined and the offset to 0, which later yields default cutting
        /// planes.
        /// </summary>
        public void RefreshNodeDrawingData()
        {
            if (NodeType != null && EndNodeType != null)
            {
                ReadOnlyCollection<WireframeEndEdge> endEdges = EndEdges.EndEdges;
                for (int i = 0; i < endEdges.Count; i++)
                {
                    if (EndEdges[i] != null)
                    {
                        // Slot index i becomes a variable name through character arithmetic: i = 0
                        // gives "K1_ENDE" and i = 2 gives "K3_ENDE". The stored number is cast
                        // directly to EdgeCutTypeEnum, and empty slots keep their previous cut
                        // type.
                        string variableName = "K" + ((char)('1' + i)) + "_ENDE";
                        endEdges[i].EdgeCuts = (EdgeCutTypeEnum)EndNodeType.GetVariable(variableName);
                    }
                }
                Offset = EndNodeType.GetOffsetVariable();
            }
            else
            {
                ReadOnlyCollection<WireframeEndEdge> endEdges = EndEdges.EndEdges;
                for (int i = 0; i < endEdges.Count; i++)
                {
                    endEdges[i].EdgeCuts = EdgeCutTypeEnum.Undefined;
                }
                Offset = 0; 
            }
        }
        #endregion

        #region Alignement
        /// <summary>
        /// Works in a local frame built from normal at this vertex. It intersects the 2D line
        /// through the projected firstNode and lastNode with the line through the projected vertex
        /// and the projected direction value. newPosition is written only on success, and false
        /// means the lines are parallel or the crossing lies outside the rectangle spanned by the
        /// two nodes.
        /// </summary>
        public bool GetAlignementPosition(WireframeVertex firstNode, WireframeVertex lastNode, Vect3 direction, ref Vect3 newPosition, Vect3 normal)
        {
            const double epsi = 1e-06;

            var normalMatrix = Utility.GetMatrixCoordinateSystemFromNormal(normal, Coords);
            var normalInv = normalMatrix.Inverse;
            var pt = normalInv.HomogeneTransform(Coords);
            var fn = normalInv.HomogeneTransform(firstNode.Coords);
            var ln = normalInv.HomogeneTransform(lastNode.Coords);
            var dr = normalInv.HomogeneTransform(direction);

            var minX = Math.Min(fn.x, ln.x);
            var minY = Math.Min(fn.y, ln.y);
            var maxX = Math.Max(fn.x, ln.x);
            var maxY = Math.Max(fn.y, ln.y);

            var membersAB = new Vect2(fn.x, fn.y);
            var membersCD = new Vect2(ln.x, ln.y);
            var membersEF = new Vect2(pt.x, pt.y);
            var membersGH = new Vect2(dr.x, dr.y);

            double orda1 = 0;
            double orda2 = 0;
            double ax = membersAB.x;
            double ay = membersAB.y;
            double bx = membersCD.x;
            double by = membersCD.y;
            double cx = membersEF.x;
            double cy = membersEF.y;
            double dx = membersGH.x;
            double dy = membersGH.y;
            double siaint1 = 0;
            double siaint2 = 0;
            double siord1 = 0;
            double siord2 = 0;

            // Each line is held as slope and intercept, with near-vertical lines (x spread at most
            // 1e-6) handled separately. Example: nodes (0,0) and (4,2) give slope 0.5 and
            // intercept 0; with a line through (0,2) and (2,0) of slope -1 and intercept 2, the
            // crossing is (1.333, 0.667).
            if (Math.Abs(bx - ax) > epsi)
            {
                siaint1 = (by - ay) / (bx - ax);
                siord1 = ay - siaint1 * ax;
                if (Math.Abs(dx - cx) > epsi)
                {
                    siaint2 = (dy - cy) / (dx - cx);
                    siord2 = cy - siaint2 * cx;
                    if (Math.Abs(siaint2 - siaint1) < epsi)
                        return false;

                    orda1 = (siord1 - siord2) / (siaint2 - siaint1);

                    orda2 = siaint2 * orda1 + siord2;
                }
                else
                {
                    // The second line is vertical, so its x is fixed at cx and y comes from the
                    // first line. Example: cx = 1 with slope 0.5 gives (1, 0.5).
                    orda1 = cx;
                    orda2 = siaint1 * orda1 + siord1;
                }
            }
            else
            {
                orda1 = ax;
                if (Math.Abs(dx - cx) > epsi)
                {
                    siaint2 = (dy - cy) / (dx - cx);
                    siord2 = cy - siaint2 * cx;

                    orda2 = siaint2 * orda1 + siord2;
                }
                else
                {
                    // 2 paralleles
                    return false;
                }
            }
            // The crossing must lie within the axis-aligned rectangle of the two nodes, inclusive,
            // in local coordinates.
            if (orda1 - minX < 0 ||
               orda1 - maxX > 0 ||
               orda2 - minY < 0 ||
               orda2 - maxY > 0)
                return false;

            // The result is the crossing minus the vertex's local position, mapped back through
            // the forward frame matrix.
            newPosition = new Vect3(orda1, orda2, 0) - pt;
            newPosition = normalMatrix.HomogeneTransform(newPosition);
            return true;
        }
        #endregion

        #region Checking Methods
        public bool CheckConsistency()
        {
            // A vertex is consistent when it has at least one edge and at least one face, so an
            // isolated vertex or one on edges only fails.
            return ((Degree > 0) && (FaceCount > 0));
        }

        #endregion

        #region Display methods

        public override String ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("VERT: ");
            // Coordinates are printed with up to two decimals, after the "VERT: " prefix.
            str.Append(mCoords.ToString("0.##"));
            return str.ToString();
        }

        #endregion
    }
}
