using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Translation;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe.Exceptions;
using Kernel.dotnet.Wireframe.LockDimension;
using Kernel.dotnet.Wireframe.Resources;
using Framework3D.SyrotecInterface;

namespace Kernel.dotnet.Wireframe
{
	/// <summary>
	/// Represents a face as a list of wireframe edges, which are ordered to form a closed polygon.
	/// Additional data, derived from these edges, are also saved for performance reasons.
	/// </summary>
	public class WireframeFace : WireframeElement, IWireframeFace
	{
		/// <summary>
		/// Wireframe vertices forming the contour of the face. Should be ordered.
		/// </summary>
		protected List<WireframeVertex> mVerts;

		///     <summary>
		///     Wireframe edges forming the contour of the face. Should form a closed loop ordered.
		/// </summary>
		protected List<WireframeEdge> mEdges;

		private WireframeCoveringFace mCoveringFace;

        public int BlockFaceID { get; set; } = UndefinedBlockFaceID;
		public string CodeName { get; set; } = "";
		/// <summary>
		/// The thickness.
		/// </summary>
		public string Thickness { get; set; } = "";
		public string Composition { get; set; } = "";
		private bool _forceEqualSash = true;
		private string _windZone = "";
		/// <summary>
		/// The end_infill_type_xml.
		/// </summary>
		public virtual EndInfillType EndInfillType { get; set; } = new EndInfillType();
		/// <summary>
		/// Indicates that the derived data are ready.
		/// </summary>
		protected bool mIsDerivedDataReady;

		/// <summary>
		/// Normal vector of the face.
		/// </summary>
		protected Vect3 mNormal;
		/// <summary>
		/// Center of the face.
		/// </summary>
		protected Vect3 mCenter;
		/// <summary>
		/// Base x vector
		/// </summary>
		protected Vect3 mBaseX;
		/// <summary>
		/// Base Y vector
		/// </summary>
		protected Vect3 mBaseY;
		/// <summary>
		/// Base Z vector
		/// </summary>
		protected Vect3 mBaseZ;
		/// <summary>
		/// Face transform matrix.
		/// </summary>
		protected Matrix4x4 mTransform;
		/// <summary>
		/// Face inverse transform matrix.
		/// </summary>
		protected Matrix4x4 mInverseTransform;
		/// <summary>
		/// Polygon representing the 2D version of the face.
		/// </summary>
		protected SimplePolygon2 mPolygon2D;
		/// <summary>
		/// Polygon representing the 3D version of the face.
		/// </summary>
		protected SimplePolygon3 mPolygon3D;
		/// <summary>
		/// Define the bounding box for the face.
		/// </summary>
		protected AABB3 mBoundingBox;
		/// <summary>
		/// Define the 2D bounding box for the face.
		/// </summary>
		protected AABB2 mBoundingBox2;
		private Vect3 mGravityCenter;
        private bool isModelObjectValid = false;
        private bool isGeometryValid = false;
        private bool isEdgesTypeAroundValid = true;

        private WireframeInfillGroup mInfillGrid;
		private Infill sceneInfill;
		private WireframeFaceResource mResource;

		#region Properties

		/// <summary>
		/// Gets the vertices forming the face.
		/// </summary>
		public IEnumerable<WireframeVertex> Verts => mVerts;

		/// <summary>
		/// Gets the edges forming the face.
		/// </summary>
		public IEnumerable<WireframeEdge> Edges => mEdges;

		/// <summary>
		/// This counts distinct supporting lines, not edges. Several collinear edges on one side
		/// count as one side, so a rectangle with a split bottom edge still has 4 sides. It relies
		/// on Line3 equality.
		/// </summary>
		private int NumberOfSides()
		{
			List<Line3> lines = new List<Line3>();
			foreach (WireframeEdge edge in Edges)
			{
				if (!lines.Contains(edge.Line))
				{
					lines.Add(edge.Line);
				}
			}
			return lines.Count;
		}
		/// <summary>
		/// An infill type that carries its own framework is accepted only on faces with exactly
		/// four sides. A null type, or a type without a framework, is accepted on any face.
		/// </summary>
		public bool CanApplyInfillType(InfillTypeReferencePtr infillType)
		{
			if (infillType == null)
				return true;
			if (!infillType.HasInfillFramework())
				return true;
			if (infillType.HasInfillFramework() && NumberOfSides() == 4)
				return true;
			return false;
		}

		/// <summary>
		/// Gets the list of faces neighbouring the current face.
		/// </summary>
		public IEnumerable<WireframeFace> Neighbours
		{
			get
			{
				// Only edges shared by more than one face can lead to a neighbour. A face that
				// shares several edges with this one is yielded once per shared edge.
				foreach (WireframeEdge edge in mEdges.Where(edge => edge.FacesCount > 1))
				{
					foreach (WireframeFace neighbour in edge.Faces.Where(neighbour => neighbour != this))
					{
						yield return neighbour;
					}
				}
			}
		}

		/// <summary>
		/// Gets the count of vertices forming the current face.
		/// </summary>
		public int VertexCount => mVerts.Count;

		#endregion

		#region Compute derived data

		/// <summary>
		/// Invalidates the derived data
		/// </summary>
		public void InvalidateDerivedData()
		{
			// This only clears the flag. The next getter call recomputes every derived value
			// together.
			if (mIsDerivedDataReady)
			{
				mIsDerivedDataReady = false;
			}
		}

		/// <summary>
		/// The infill_class.
		/// </summary>
		public InfillClassEnum InfillClass { get; set; }
		/// <summary>
		/// The fu_symbol_no.
		/// </summary>
		public List<int> FuSymbolNo { get; set; }
		/// <summary>
		/// The fu_symbol_type.
		/// </summary>
		public int FuSymbolType { get; set; }
		/// <summary>
		/// Infill type Id
		/// </summary>
		public virtual Tuple<int, int> InfillId { get; set; }

		/// <summary>
		/// Gets the normal resulting from the cross product of the two first edges of the current face.
		/// </summary>
		public Vect3 Normal
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mNormal;
			}
		}

		/// <summary>
		/// Gets the center of the face.
		/// </summary>
		public Vect3 Center
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mCenter;
			}
		}

		/// <summary>
		/// Gets the X Vector for the CoordinateSystem based on the normal.
		/// </summary>
		public Vect3 BaseX
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mBaseX;
			}
		}

		/// <summary>
		/// Gets the Y Vector for the CoordinateSystem based on the normal.
		/// </summary>
		public Vect3 BaseY
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mBaseY;
			}
		}

		/// <summary>
		/// Gets the Z Vector for the CoordinateSystem based on the normal.
		/// </summary>
		public Vect3 BaseZ
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mBaseZ;
			}
		}

		/// <summary>
		/// Gets the transformation matrix.
		/// </summary>
		public Matrix4x4 Transform
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mTransform;
			}
		}

		/// <summary>
		/// Gets the transformation matrix from 3D to 2D.
		/// </summary>
		public Matrix4x4 InverseTransform
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mInverseTransform;
			}
		}

		/// <summary>
		/// Gets the 2D projection of the current polygon.
		/// </summary>
		public SimplePolygon2 Polygon2D
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mPolygon2D;
			}
		}

		/// <summary>
		/// Gets the 3D version of the current polygon.
		/// </summary>
		public SimplePolygon3 Polygon3D
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mPolygon3D;
			}
		}

		/// <summary>
		/// Gets the bounding box for the face(3D).
		/// </summary>
		public override AABB3 BoundingBox
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mBoundingBox;
			}
		}

		/// <summary>
		/// Gets the bounding box for the element(2D).
		/// </summary>
		public AABB2 BoundingBox2
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mBoundingBox2;
			}
		}

		/// <summary>
		/// Gets the gravity center.
		/// </summary>
		public Vect3 GravityCenter
		{
			get
			{
				if (!mIsDerivedDataReady)
				{
					UpdateDerivedProperties();
				}

				return mGravityCenter;
			}
		}

		/// <summary>
		/// Regenerates information from the current state
		/// </summary>
		protected internal void UpdateDerivedProperties()
		{
			// The flag is set before the calculations on purpose. The Calculate* helpers read
			// IsHorizontal and Origin, and IsHorizontal reads Normal. With the flag still false,
			// each such read would re-enter this method and recurse without end.
			mIsDerivedDataReady = true;

			// The order matters. Center and the base vectors need mNormal, BaseY needs BaseZ and
			// BaseX, the transforms need all three bases, the 2D polygon needs the transforms, and
			// BoundingBox2 needs the 2D polygon.
			mNormal = CalculateNormalNewell();
			mCenter = CalculateCenter();
			mBaseX = CalculateBaseX();
			// BaseZ is computed before BaseY because CalculateBaseY crosses mBaseZ with mBaseX.
			mBaseZ = CalculateBaseZ();
			mBaseY = CalculateBaseY();
			mTransform = CalculateTransform();
			mInverseTransform = CalculateInverseTransform();

			Calculate2D3DPolygon();

			mBoundingBox = CalculateBoundingBox();
			mBoundingBox2 = CalculateBoundingBox2();

			mGravityCenter = CalculateGravityCenter();
		}

		#endregion

		#region Computations

		/// <summary>
		/// Gets a value representing an origin of the current face.
		/// Defined as the coordinates of the first vertex.
		/// </summary>
		public Vect3 Origin => mVerts.First().Coords;

		/// <summary>
		/// Gets the vertices coordinates of the current face.
		/// </summary>
		public List<Vect3> VertexCoordinates => mVerts.Select(vx => vx.Coords).ToList();

		/// <summary>
		/// Gets the plane corresponding to the current face
		/// </summary>
		public Plane3 Plane => new Plane3(Origin, Normal);

        /// <summary>
        /// Locations: Inner / Boundary
        /// </summary>
        public Locations Location { get; set; }

        #endregion

        /// <summary>
        /// If false, equal sash infills will use these offsets, otherwise the sashes offsets will be set equal. (default true)
        /// </summary>
        public bool ForceEqualSash {
			get { return _forceEqualSash; }
			set {
				// Undo is registered before the change, even when the value is the same, so every
				// set creates an undo entry.
				this.NotifyUndoRedo(null, "ForceEqualSash");
				_forceEqualSash = value;
			}
		}

		/// <summary>
		/// The end_infill_type scene_symbol_no.
		/// </summary>
		public InfillIndicatorsEnum Indicators { get; set; }
		/// <summary>
		/// The wind_zone.
		/// </summary>
		public string WindZone
		{
			get { return _windZone; }
			set
			{
				// Only a real change marks the model for a static recalculation. A null value
				// throws in Equals.
				if (!_windZone.Equals(value))
				{
					Model.StaticCalcRequired = true;
					_windZone = value;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the model object is valid.
		/// </summary>
		public bool IsModelObjectValid => isModelObjectValid;

		/// <summary>
		/// Marks the model object as valid.
		/// </summary>
		public void ValidateModelObject()
		{
			isModelObjectValid = true;
		}

		/// <summary>
		/// Gets a value indicating whether the geometry is valid.
		/// </summary>
		public bool IsGeometryValid => isGeometryValid;

		/// <summary>
		/// Marks the geometry as valid.
		/// </summary>
		public void ValidateGeometry()
		{
			isGeometryValid = true;
		}

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WireframeFace"/> class.
		/// </summary>
		public WireframeFace()
		{
			FuSymbolNo = new List<int>();
			InfillClass = InfillClassEnum.NoSymbol;
			Resource = new WireframeFaceResource();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WireframeFace"/> class.
		/// </summary>
		/// <param name="pVerts">An ordered collection of vertices</param>
		/// <param name="pEdges">An ordered collection of edges</param>
		public WireframeFace(IEnumerable<WireframeVertex> pVerts, IEnumerable<WireframeEdge> pEdges, WireframeModel pModel, string pCustomId = null) : base(pModel, pCustomId)
		{
			// Clone the collections, because the edges are going to be modified
			// (e.g. for doing Reverse()), so these changes might propagate to other objects
			// using this one (e.g. solids on faces)
			mVerts = new List<WireframeVertex>(pVerts);
			mEdges = new List<WireframeEdge>(pEdges);

			// The check runs after the copy and before UpdateDerivedProperties, which needs at
			// least 3 vertices to build its frame.
			if (mVerts.Count < 3)
			{
				throw new WireframeArgumentException("A face should have at least 3 vertices");
			}

			UpdateDerivedProperties();

			FuSymbolNo = new List<int>(); 
			InfillClass = InfillClassEnum.NoSymbol;

			Resource = new WireframeFaceResource();
			// The infill group is created last because it receives this face as its parent.
			mInfillGrid = new WireframeInfillGroup(Wireframe, this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WireframeFace"/> class that is a copy of the specified face.
		/// </summary>
		/// <param name="pVerts">An ordered collection of vertices</param>
		/// <param name="pEdges">An ordered collection of edges</param>
		/// <param name="face">The face.</param>
		public WireframeFace(IEnumerable<WireframeVertex> pVerts, IEnumerable<WireframeEdge> pEdges, WireframeFace face, WireframeModel pModel, string pCustomId = null) : 
			base(pModel, pCustomId)
		{
			// The copy constructor takes settings from the given face but does not call
			// UpdateDerivedProperties. Derived data is computed on first access.
			mVerts = new List<WireframeVertex>(pVerts);
			mEdges = new List<WireframeEdge>(pEdges);

			FuSymbolNo = new List<int>(face.FuSymbolNo);
			IsSelectable = face.IsSelectable;
			_forceEqualSash = face._forceEqualSash;
			InfillClass = face.InfillClass;

			BlockFaceID = face.BlockFaceID;
			// The resource is cloned, so infill type and alignment changes stay local to each
			// face.
			Resource = face.Resource.Clone() as WireframeFaceResource;
			mInfillGrid = new WireframeInfillGroup(this.Wireframe, this);
		}
		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="WireframeFace"/> is reclaimed by garbage collection.
		/// </summary>
		~WireframeFace()
		{
			// The finalizer runs on the GC thread at an unspecified time. Release must therefore
			// not depend on other managed objects being alive.
			EndInfillType?.Release();
		}

		#endregion

		#region writing

		/// <summary>
		/// The write.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="linker">The linker.</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
		{
			if (buffer.error())
				return false;

			// Version 4 adds WindZone. Read uses the version to skip the fields that older streams
			// lack, so the write order below must match Read exactly.
			byte Version = 4;
			buffer.writeByte(Version, "Version");

			// Vertex
			buffer.writeInt32(VertexCount, "VertexCount");
			foreach (WireframeVertex vert in Verts)
			{
				// Vertices and edges are written as indices into the linker lists. The linker must
				// already contain every vertex and edge, otherwise IndexOf writes -1.
				buffer.writeInt32(linker.vertexLink.IndexOf(vert), "VertexItem");
			}

			// Edges
			buffer.writeInt32(Edges.Count(), "EdgesCount");
			foreach (WireframeEdge edge in Edges)
			{
				buffer.writeInt32(linker.edgeLink.IndexOf(edge), "EdgeItem");
			}

			// Other data
			buffer.writeByte((byte)InfillClass, "mInfillClass");
			// A missing covering face is written as -1, and Read maps -1 back to null.
			buffer.writeInt32(linker.covfaceLink.IndexOf(CoveringFace), "mCoveringFace");
			// A missing group is also written as -1, and Read treats any negative index as null.
			buffer.writeInt32(linker.groupLink.IndexOf(Group), "mGroup");
			// Read indexes groupLink with this value without checking it, so the infill grid must
			// be present in the linker.
			buffer.writeInt32(linker.groupLink.IndexOf(InfillGrid), "mInfillGrid");
			buffer.writeBool(IsSelectable, "IsSelectable");
			Resource.Write(buffer);
			buffer.writeBool(ForceEqualSash, "ForceEqualSash");
			buffer.writeInt32(BlockFaceID, "BlockFaceID");
			buffer.writeString(WindZone, "WindZone");

			return !buffer.error();
		}

		/// <summary>
		/// The read.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="linker">The linker.</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
		{
			if (buffer.error())
				return false;

			// The version byte controls which optional fields follow. Fields are read in exactly
			// the order Write emits them.
			byte version = buffer.readByte("Version");

			// Verts
			mVerts = new List<WireframeVertex>();
			mEdges = new List<WireframeEdge>();

			int size = buffer.readInt32("VertexCount");

			for (int i = 0; i < size; i++)
			{
				mVerts.Add(linker.vertexLink[buffer.readInt32("VertexItem")]);
			}

			// Edges
			size = buffer.readInt32("EdgesCount");

			for (int i = 0; i < size; i++)
			{
				mEdges.Add(linker.edgeLink[buffer.readInt32("EdgeItem")]);
			}

			Model = linker.model;
			// A fresh element id is created on load instead of reading one, so ids are not stable
			// across a save and load.
			CustomId = new WireframeElementId(null, Model.OperationGroup.IntID, Model.OperationGroup.IdProvider.NewId()); ;

			// Other data						
			InfillClass = (InfillClassEnum)buffer.readByte("mInfillClass");

            int covFaceId = buffer.readInt32("mCoveringFace");
            CoveringFace = covFaceId == -1 ? null : linker.covfaceLink[covFaceId];

            int groupId = buffer.readInt32("mGroup");
            Group = groupId >= 0 ? linker.groupLink[groupId] : null;
            // A negative stored index throws here, because this lookup has no -1 guard.
            this.InfillGrid = linker.groupLink[buffer.readInt32("mInfillGrid")] as WireframeInfillGroup;
			// Streams before version 3 carry an obsolete hidden flag. It is read and thrown away
			// to keep the stream aligned.
			if (version < 3)
			{
				buffer.readBool("mIsHidden");
			}
			IsSelectable = buffer.readBool("IsSelectable");

			Resource.Read(buffer);

			// Neuer Datensatz
			if (version > 0)
			{
				ForceEqualSash = buffer.readBool("ForceEqualSash");
			}

			////Neuer Datensatz
			if (version > 1)
			{
				BlockFaceID = buffer.readInt32("BlockFaceID");
			}

			// Neuer Datensatz
			if (version > 3)
			{
				WindZone = buffer.readString("WindZone");
			}
			// Derived data is not recomputed here. It is rebuilt on first access, because
			// mIsDerivedDataReady is still false on a new instance.
			return !buffer.error();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reverses the order of the face vertices
		/// </summary>
		internal void Reverse()
		{
			// Reverse the vertices
			mVerts.Reverse();

            // Reverse the edges
            mEdges.Reverse();

            // then ripple the edges down the list so the vertex order is still consistent
            WireframeEdge edge = mEdges[0];
            // Moving the first edge to the end restores the pairing where edge i joins vertex i to
            // vertex i+1. Example: verts ABC with edges AB,BC,CA become CBA with edges CA,BC,AB,
            // and after the shift BC,AB,CA, which matches C-B, B-A, A-C.
            mEdges.RemoveAt(0);
            mEdges.Add(edge);

			// Invalidate the edge categories which might be relying on the previous vertex order
			foreach (WireframeEdge e in mEdges)
				e.InvalidateCategory();
            
            // Derived data is recomputed at once because the Newell normal flips sign with the
            // winding.
            UpdateDerivedProperties();
		}

        public void InitProjectElementData()
        {
            UpdateDerivedProperties();
        }


		public IEnumerable<Vect3> VertexPositions => Verts.Select(vx => vx.Coords);

		/// <summary>
		/// Determines if this face has this vertex.
		/// </summary>
		/// <param name="pVertex">The p vertex.</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool HasVertex(WireframeVertex pVertex)
		{
			return mVerts.Contains(pVertex);
		}

		/// <summary>
		/// Finds the vertex.
		/// </summary>
		/// <param name="pCoords">The coords.</param>
		/// <returns>The <see cref="WireframeVertex"/>.</returns>
		public WireframeVertex FindVertex(Vect3 pCoords)
		{
			return Verts.FirstOrDefault(vx => vx.Coords.ApproximateEquals(pCoords));
		}

		/// <summary>
		/// Determines if this face has this edge.
		/// </summary>
		/// <param name="pEdge">The p edge.</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool HasEdge(WireframeEdge pEdge)
		{
			return mEdges.Contains(pEdge);
		}

		/// <summary>
		/// Determines if this face is neighbour of another one.
		/// </summary>
		/// <param name="pFace">The p face.</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool IsNeighbour(WireframeFace pFace)
		{
			return mEdges.Any(edge => edge.HasFace(pFace));
		}

		/// <summary>
		/// Gets the vertex with index i.
		/// </summary>
		/// <param name="i">The index of the vertex to get (must be between 0 and <see cref="VertexCount"/> - 1)</param>
		/// <returns>The <see cref="WireframeVertex"/>.</returns>
		public WireframeVertex GetVertex(int i)
		{
			return mVerts[i];
		}

		/// <summary>
		/// Gets the index of a given vertex.
		/// </summary>
		/// <param name="pVertex">The p vertex.</param>
		/// <returns>The <see cref="int"/>.</returns>
		public int IndexOf(WireframeVertex pVertex)
		{
			return mVerts.IndexOf(pVertex);
		}

		public int IndexOf(Vect3 pCoords)
		{
			for (int i = 0; i < mVerts.Count; i++)
			{
				// The match uses a distance tolerance, so the first vertex within LegacyEpsilon is
				// returned and -1 means no match. This differs from FindVertex, which uses
				// ApproximateEquals.
				if (ApproximateComparer.LegacyEpsilonApx.IsZero(Vect3.Distance(pCoords, mVerts[i].Coords)))
				{
					return i;
				}
			}

			return -1;
		}

		#endregion
		public bool IsEdgesTypeAroundValid => isEdgesTypeAroundValid;
        public virtual List<IWireframeEdge> AllIEdges {
			get {
				List<IWireframeEdge> ret = new List<IWireframeEdge>();
				foreach (WireframeEdge e in this.Edges)
				{
					ret.Add(e);
				}
				return ret;
			}
		}


		/// <summary>
		/// Gets or sets the infill grid.
		/// </summary>
		public WireframeInfillGroup InfillGrid
		{
			get
			{
				return mInfillGrid;
			}
			set
			{
				// When the grid is replaced, the old grid is detached from its parent group and
				// face before the undo entry is recorded and the new grid is attached.
				if (value != mInfillGrid)
				{
					if (mInfillGrid != null)
					{
						mInfillGrid.ParentGroup?.RemoveGroup(mInfillGrid);
						mInfillGrid.ParentFace = null;
					}
                    NotifyUndoRedo(undoInfillTypePostProcess, "InfillGrid");
                    mInfillGrid = value;
					if (mInfillGrid != null)
					{
						// The new grid is placed under this face's group, so it moves with the
						// face when the group changes.
						Group?.AddGroup(mInfillGrid, true);
						mInfillGrid.ParentFace = this;
						// Assigning a grid resets sash sizing to equal widths. That also records
						// its own undo entry.
						ForceEqualSash = true;
					}

                    // Mark all objects within the InfillGrid
                    InvalidateModelObject(false);
                    InvalidateGeometry(false);
					InvalidateGraphElement();
				}
			}
		}

		/// <summary>
		/// Gets or sets the group.
		/// </summary>
		public override WireframeGroup Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				if (this.Group != value)
				{
					// The infill grid always follows the face's group. It is removed from the old
					// group before the base group changes and added to the new one afterwards.
					if (mInfillGrid != null)
					{
						mInfillGrid.ParentGroup?.RemoveGroup(mInfillGrid);
					}
					base.Group = value;
					if (mInfillGrid != null)
					{
						this.Group?.AddGroup(mInfillGrid, true);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the covering face.
		/// </summary>
		public WireframeCoveringFace CoveringFace
		{
			get
			{
				return mCoveringFace;
			}
			set
			{
				// Assigning the same covering face again does nothing, which keeps the Faces list
				// free of duplicates.
				if (mCoveringFace == value)
					return;

				this.NotifyUndoRedo(null, "CoveringFace");

				// Membership is kept on both sides. The face leaves the old covering face's list
				// and joins the new one's, and both are flagged for an update.
				if (mCoveringFace != null)
				{
					mCoveringFace.Faces.Remove(this);
					mCoveringFace.NeedsUpdate = true;
				}

				mCoveringFace = value;

				if (mCoveringFace != null)
				{
					mCoveringFace.Faces.Add(this);
					mCoveringFace.NeedsUpdate = true;
				}
			}
		}

		/// <summary>
		/// Gets the wireframe.
		/// </summary>
		public WireframeModel Wireframe => Model;

		/// <summary>
		/// Gets the sash offsets.
		/// </summary>
		/// <returns>List of <see cref="InfillSashOffset"/></returns>
		public List<InfillSashOffset> SashOffsets
		{
			get
			{
				List<InfillSashOffset> offsets = new List<InfillSashOffset>();
				// This throws when InfillGrid is null. The offsets list follows the grid's sash
				// order.
				foreach (WireframeSash sash in InfillGrid.Sashes)
				{
					offsets.Add(sash.Offsets);
				}
				return offsets;
			}
		}

		/// <summary>
		/// Gets or sets the scene infill.
		/// </summary>
		public Infill SceneInfill
		{
			get
			{
				return sceneInfill;
			}
			set
			{
				sceneInfill = value;
			}
		}

		/// <summary>
		/// Gets the face grid content.
		/// </summary>
		public virtual FaceData FaceGridContent
		{
			get
			{
				FaceData faceData = null;
				// An empty infill grid gives null, not an empty FaceData.
				if (!InfillGrid.IsEmpty)
				{
					faceData = new FaceData();
					FillInfillFaceData(faceData);
				}
				return faceData;
			}
		}

		#region resources

		/// <summary>
		/// Gets or sets the id of the resource telling what to do with this face in the 3D scene: add infill, make transparent, etc
		/// </summary>
		public WireframeFaceResource Resource
		{
			get
			{
				return mResource;
			}
			set
			{
				if (mResource == value)
				{
					return;
				}

				mResource = value;
			}
		}

		#endregion

		/// <summary>
		/// Undo the infill type.
		/// </summary>
        private void undoInfillTypePostProcess()
        {
            // Mark all objects within the InfillGrid
            InvalidateModelObject(false);
            InvalidateGeometry(false);
            InvalidateGraphElement();

            foreach (WireframeEdge edge in this.Edges)
            {
                edge.InvalidateModelObject();
                edge.InvalidateGraphElement();
            }

            foreach (WireframeVertex vertex in this.Verts)
            {
                vertex.InvalidateModelObject();
                vertex.InvalidateGraphElement();
            }
        }

        /// <summary>
        /// Gets or sets the infill type.
        /// </summary>
        ///
        public virtual InfillTypeReferencePtr InfillType
		{ 
			get { return mResource?.InfillType; }
			set
			{
				// No change happens without a resource. Setting the same type again records no
				// undo entry. A null type stores the name "---", which is the marker for "no
				// infill" that HasInfillResource and the link methods check.
				if (mResource != null && mResource.InfillType != value)
				{
					NotifyUndoRedo(undoInfillTypePostProcess, "InfillType");
					mResource.InfillType = value;
					if (value != null)
						mResource.Name = value.Name;
					else
						mResource.Name = "---";
				}
			}
		}

		public virtual String InfillTypeName => mResource != null ? mResource.Name : "";

		/// <summary>
		/// Gets or sets the position type.
		/// </summary>
		public PositionEnum Alignement
		{
			get
			{
				if (mResource != null)
				{
					return mResource.Alignement;
				}
				else
				{
					// Without a resource, alignment reports POSITION_INSIDE and setting it does
					// nothing.
					return PositionEnum.POSITION_INSIDE;
				}
			}

			set
			{
				if (mResource != null && mResource.Alignement != value)
				{
					this.NotifyUndoRedo(null, "Alignement");
					mResource.Alignement = value;
					InvalidateModelObject(false);
					InvalidateGraphElement();
				}
			}
		}

		public virtual ObjectId EditId
		{
			get { return mResource?.EditId; }
			set
			{
				if (mResource != null)
				{
					mResource.EditId = value;
				}
			}
		}
public HashSet<WireframeEdge> EdgesBottom
		{
			get
			{
				// The four Edges* properties build a side line from a corner of the 2D bounding
				// box, mapped back to 3D through Transform. They then collect every edge collinear
				// with that line. A slanted side matches no box line, so it belongs to no set.
				Vect2 min = new Vect2(BoundingBox2.Min), max = new Vect2(BoundingBox2.Max);
				Vect3 bottomLeft = Vect3.Transform(new Vect3(min.x, min.y, 0), Transform);
				Vect3 bottomRight = Vect3.Transform(new Vect3(max.x, min.y, 0), Transform);

				return new HashSet<WireframeEdge>(Edges.Where(edg => edg.Line.IsCollinearWith(new LineSegment3(bottomLeft, bottomRight))).ToList());
			}
		}

		public HashSet<WireframeEdge> EdgesRight
		{
			get
			{
				Vect2 min = new Vect2(BoundingBox2.Min), max = new Vect2(BoundingBox2.Max);
				Vect3 bottomRight = Vect3.Transform(new Vect3(max.x, min.y, 0), Transform);
				Vect3 topRight = Vect3.Transform(new Vect3(max.x, max.y, 0), Transform);

				return new HashSet<WireframeEdge>(Edges.Where(edg => edg.Line.IsCollinearWith(new LineSegment3(bottomRight, topRight))).ToList());
			}
		}

		public HashSet<WireframeEdge> EdgesTop
		{
			get
			{
				Vect2 min = new Vect2(BoundingBox2.Min), max = new Vect2(BoundingBox2.Max);
				Vect3 topLeft = Vect3.Transform(new Vect3(min.x, max.y, 0), Transform);
				Vect3 topRight = Vect3.Transform(new Vect3(max.x, max.y, 0), Transform);

				return new HashSet<WireframeEdge>(Edges.Where(edg => edg.Line.IsCollinearWith(new LineSegment3(topLeft, topRight))).ToList());
			}
		}

		public HashSet<WireframeEdge> EdgesLeft
		{
			get
			{
				Vect2 min = new Vect2(BoundingBox2.Min), max = new Vect2(BoundingBox2.Max);
				Vect3 bottomLeft = Vect3.Transform(new Vect3(min.x, min.y, 0), Transform);
				Vect3 topLeft = Vect3.Transform(new Vect3(min.x, max.y, 0), Transform);

				return new HashSet<WireframeEdge>(Edges.Where(edg => edg.Line.IsCollinearWith(new LineSegment3(topLeft, bottomLeft))).ToList());
			}
		}

		public bool IsHorizontal
		{
			get
			{
				// Both orientations count, since the normal's sign depends on the winding.
				return ApproximateComparer.LegacyEpsilonApx.Equals(Normal, Vect3.UnitZ) ||
					   ApproximateComparer.LegacyEpsilonApx.Equals(Normal, new Vect3(0, 0, -1));
			}
		}

		public bool IsVertical
		{
			get
			{
				// Walls have a normal with no Z component, whatever their facing direction.
				return ApproximateComparer.LegacyEpsilonApx.IsZero(Normal.z);
			}
		}

		public bool LiesOnGround
		{
			// This uses only vertex 0's height. That is enough because IsHorizontal already
			// guarantees a flat plane.
			get { return IsHorizontal && ApproximateComparer.LegacyEpsilonApx.IsZero(mVerts[0].Coords.z); }
		}

		public void InvalidateGraphElement()
		{
			Wireframe.SceneUpdater?.Invalidate(this);
		}
		public bool HasInfillResource()
		{
			// "---" is the placeholder name for "no infill type". A face without a resource
			// reports an empty name and therefore counts as having one.
			return InfillTypeName != "---";
		}

		public bool ContainsPoint(Vect3 position3D, ref ApproximateComparer apx)
		{
			return ContainsPoint(ref position3D, ref apx);
		}
		public bool ContainsPoint(ref Vect3 position3D, ref ApproximateComparer apx)
		{
			// The bounding box and plane tests reject most points cheaply before the polygon test.
			if (!BoundingBox.Contains(position3D, ref apx) || !Plane.ContainsPoint(position3D, ref apx))
			{
				return false;
			}

			Matrix4x4 transform;
			// A horizontal face needs the same edge-aligned frame that Calculate2D3DPolygon used,
			// or the projected point would not line up with Polygon2D. This reads mNormal
			// directly, which the earlier Normal access has already made current.
			if (IsHorizontal)
			{
				Vect3 vx = mVerts[1].Coords - mVerts[0].Coords;
				vx.Normalize();
				Vect3 vy = Vect3.Cross(mNormal, vx);
				transform = Matrix4x4.CreateTransform(vx, vy, mNormal, mVerts[0].Coords).Inverse;
			}
			else
			{
				transform = mInverseTransform;
			}
				
			return SimplePolygon2.ContainsPoint(Polygon2D.Vertices, new Vect2(transform.HomogeneTransform(position3D)), ref apx);
		}

		public bool ContainsPointInside(Vect3 position3D, ref ApproximateComparer apx)
		{
			return ContainsPointInside(ref position3D, ref apx);
		}
		public bool ContainsPointInside(ref Vect3 position3D, ref ApproximateComparer apx)
		{
			// The plane test here uses the default tolerance, not apx, unlike ContainsPoint.
			if (!BoundingBox.Contains(position3D, ref apx) || !Plane.ContainsPoint(position3D))
			{
				return false;
			}
			Matrix4x4 transform;
			if (IsHorizontal)
			{
				Vect3 vx = mVerts[1].Coords - mVerts[0].Coords;
				vx.Normalize();
				Vect3 vy = Vect3.Cross(mNormal, vx);
				transform = Matrix4x4.CreateTransform(vx, vy, mNormal, mVerts[0].Coords).Inverse;
			}
			else
			{
				transform = mInverseTransform;
			}
			return SimplePolygon2.ContainsPointInside(Polygon2D.Vertices, new Vect2(transform.HomogeneTransform(position3D)), ref apx);
		}

		public bool IsOnLeftOfEdge_GravityCenter(WireframeEdge edge)
		{
			// The sign uses Center and ignores the winding. The edge's Mirrored flag flips the
			// result.
			Vect3 v = Vect3.Cross(edge.Direction, Normal);
			return (Vect3.Dot(new Vect3(Center - edge.StartVertex.Coords), v) < 0) ^ edge.Mirrored;
		}


		public virtual bool IsOnLeftOfEdge(WireframeEdge edge)
		{
			// The topological test is used here because it follows the real contour, and Mirrored
			// flips the result as in the gravity-centre variant.
			return IsOnLeftOfEdge_Topologic(edge) ^ edge.Mirrored;
		}
		public virtual bool IsOnLeftOfEdge(IWireframeEdge edg)
		{
			return IsOnLeftOfEdge((WireframeEdge)edg);
		}

		/// <summary>
		/// The contour is walked from the given edge back to its start vertex, and the signed
		/// turning angles are added up. A positive total means the loop turns the way that puts the
		/// face on the left. Edges are worked in a frame built from the edge direction and the
		/// normal, so the result does not depend on world orientation.
		/// </summary>
		public virtual bool IsOnLeftOfEdge_Topologic(IWireframeEdge edg)
		{
			WireframeEdge edge = (WireframeEdge)edg;
			HashSet<WireframeEdge> remainingEdges = new HashSet<WireframeEdge>(Edges);
			if (!remainingEdges.Contains(edge))
			{
				// The edge must belong to this face's contour, otherwise the walk could not return
				// to its start.
				throw new Exception("Edge should be on face contour");
			}

			Vect3 edgeDirection = Vect3.Normalize(edge.Direction);
			Vect3 n = this.Normal;
			Vect3 ny = Vect3.Cross(n, edgeDirection);
			Vect3 p0 = edge.StartVertex.Coords;
			Matrix4x4 eigenCoordsLocal = Matrix4x4.Invert(Matrix4x4.CreateTransform(edgeDirection, ny, n, p0));

			Vect3 transformedEdgeVector = edge.EndVertex.Coords - edge.StartVertex.Coords;
			transformedEdgeVector = Vect3.TransformNormal(transformedEdgeVector.Normalized, eigenCoordsLocal);
			Vect2 previousVector2d = new Vect2(transformedEdgeVector.Normalized);
			double clockwisePositiveSum = 0;

			WireframeEdge currentEdge = edge;
			WireframeVertex currentVertex = edge.EndVertex;
			remainingEdges.Remove(currentEdge);
			Vect2 currVector2d = previousVector2d;
			do
			{
				// Used edges are removed, so the walk never turns back. A vertex with no remaining
				// face edge makes First throw, which happens when the contour is not closed.
				WireframeEdge neighEdge = currentVertex.Edges.First(remainingEdges.Contains);
				WireframeVertex neighVertex = neighEdge.OppositeVertex(currentVertex);

				transformedEdgeVector = neighVertex.Coords - currentVertex.Coords;
				transformedEdgeVector = Vect3.TransformNormal(transformedEdgeVector.Normalized, eigenCoordsLocal);
				Vect2 neighVector2d = new Vect2(transformedEdgeVector.Normalized);

				clockwisePositiveSum += Utility.OrientedAngle(currVector2d, neighVector2d);

				currentEdge = neighEdge;
				currentVertex = neighVertex;
				remainingEdges.Remove(currentEdge);
				currVector2d = neighVector2d;

			} while (currentVertex != edge.StartVertex);


			// This closing term adds the turn from the last edge back onto the first. Without it
			// the total would miss one corner.
			double firstAngle = Math.Acos(Vect2.Dot(previousVector2d, currVector2d));
			firstAngle = Vect3.Cross(new Vect3(currVector2d, 0), new Vect3(previousVector2d, 0)).z >= 0 ? firstAngle : -firstAngle;
			clockwisePositiveSum += firstAngle;

			return clockwisePositiveSum > 0;
		}
		public virtual bool IsOnRightOfEdge_Topologic(IWireframeEdge edg)
		{
			return !IsOnLeftOfEdge_Topologic(edg);
		}

		/// <summary>
		/// Gets More Bottom Left Edge And Node.
		/// </summary>
		/// <param name="vtx">The vtx.</param>
		/// <param name="edg">The edg.</param>
		public virtual void GetMoreBottomLeftEdgeAndNode(ref IWireframeVertex vtx, ref IWireframeEdge edg)
		{
			vtx = null;
			edg = null;

			if (VertexCoordinates.Count < 3) return;

			if (InfillClass == InfillClassEnum.ProfileSurface)
			{
				// Select an edge on medium level
				var orderedEdge = Edges.OrderBy(e => (e.StartVertex.Coords.y + e.EndVertex.Coords.y) / 2);
				WireframeEdge res = orderedEdge.FirstOrDefault();
				if (res != null)
				{
					if (res.StartVertex.Coords.z < res.EndVertex.Coords.z)
					{
						vtx = res.StartVertex;
					}
					else
					{
						vtx = res.EndVertex;
					}
				}

				edg = res;
			}
			else
			{
				// Other faces are projected into a frame built from the normal. The bottom-left
				// vertex and its successor in contour order then pick the start edge.
				Matrix4x4 proj = Utility.GetMatrixCoordinateSystemFromNormal(Normal, Center);
				Matrix4x4 projI = proj.Inverse;

				int bottomLeft = Utility.GetBottomLeftVertexIndex(Utility.HomogenTransform3d(VertexCoordinates, projI));
				Vect3 bl = VertexCoordinates[bottomLeft];

				Vect3 br;
				if (bottomLeft == (VertexCount - 1))
				{
					br = VertexCoordinates[0];
				}
				else
				{
					br = VertexCoordinates[bottomLeft + 1];
				}

				// The coordinates are looked up again by tolerance, so duplicate coordinates
				// resolve to the first matching vertex.
				int indVtx1 = IndexOf(bl);
				int indVtx2 = IndexOf(br);

				vtx = GetVertex(indVtx1);

				foreach (WireframeEdge ed in Edges)
				{
					if (ed.HasVertex(GetVertex(indVtx1)) && ed.HasVertex(GetVertex(indVtx2)))
					{
						edg = ed;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Gets Next Edge And Node.
		/// </summary>
		/// <param name="vtx">The vtx.</param>
		/// <param name="edg">The edg.</param>
		/// <param name="vtxNext">The vtx Next.</param>
		/// <param name="edgNext">The edg Next.</param>
		public virtual void GetNextEdgeAndNode(IWireframeVertex vtx, IWireframeEdge edg, ref IWireframeVertex vtxNext, ref IWireframeEdge edgNext)
		{
			WireframeVertex vertex = vtx as WireframeVertex;
			WireframeEdge edge = edg as WireframeEdge;
			// The next edge is the other face edge at the far vertex. When more than one
			// qualifies, the last one found wins.
			vtxNext = edge.OppositeVertex(vertex);
			edgNext = null;

			foreach (WireframeEdge obj in Edges)
			{
				if (obj.EndVertex == vtxNext || obj.StartVertex == vtxNext)
				{
					if (obj != edg)
					{
						edgNext = obj;
					}
				}
			}
		}

		/// <summary>
		/// Sides are numbered from 1, starting at the bottom-left edge and walking the contour. The
		/// number goes up only when the direction changes, so collinear edges share a side number.
		/// Example: a rectangle with a split bottom edge gives 1,1,2,3,4. The result is -1 when the
		/// edge is not reached within Edges.Count side changes.
		/// </summary>
		public int GetEdgeIndexSide(WireframeEdge edge)
		{
			IWireframeEdge edg = null;
			IWireframeVertex vtx = null;
			GetMoreBottomLeftEdgeAndNode(ref vtx, ref edg);
			WireframeEdge edgeInit = (WireframeEdge)edg;
			WireframeVertex vertInit = (WireframeVertex)vtx;

			if (edgeInit == edge)
				return 1;


			int index = 1;
			IWireframeEdge edgN = edgeInit, edgN1 = null;
			IWireframeVertex vtxN = vertInit, vtxN1 = null;

			while ((WireframeEdge)edgN1 != edgeInit)
			{
				GetNextEdgeAndNode(vtxN, edgN, ref vtxN1, ref edgN1);
				if (!((WireframeEdge)edgN).Direction.Normalized.IsParallelTo(((WireframeEdge)edgN1).Direction.Normalized))
				{
					index++;
				}

				// Intern break rule
				if ((WireframeEdge)edgN1 == edge)
					return index;

				edgN = edgN1;
				vtxN = vtxN1;

				if (index > Edges.Count())
				{
					return -1;
				}
			}
			return -1;
		}

		public WireframeFace ParentRootFace
		{
			get
			{
				WireframeFace rootFace = null;
				WireframeSash sash = this.Group as WireframeSash;
				// The walk climbs through nested sashes: from the sash, to its infill group, to
				// the owning face, and so on. The result is the outermost face, or null when this
				// face is not inside a sash.
				while (sash != null)
				{
					rootFace = ((WireframeInfillGroup)sash.ParentGroup).ParentFace;
					sash = rootFace.Group as WireframeSash;
				}
				return rootFace;
			}
		}

		public List<WireframeFace> InnerDepthFaces
		{
			get
			{
				List<WireframeFace> res = new List<WireframeFace>();
				// This returns the leaves of the infill tree. A face with an empty grid returns
				// itself. Union removes duplicates.
				if (!InfillGrid.IsEmpty)
				{
					foreach (WireframeFace fc in InfillGrid.Faces)
					{
						res = res.Union(fc.InnerDepthFaces).ToList();
					}
				}
				else
				{
					res.Add(this);
				}
				return res;
			}
		}

		/// <summary>
		/// Gets the non colinear vertex list.
		/// </summary>
		/// <param name="aList">The aList.</param>
		public void GetNonColinearVertexList(List<Vect3> aList)
		{
			// A vertex is kept when the sine of the angle between its two neighbouring directions
			// exceeds 0.001. That is about 0.057 degrees, and anything flatter counts as
			// collinear. The first and last vertices are handled separately to close the loop.
			List<Vect3> vertexList = new List<Vect3>(VertexCoordinates);
			int vertexCount = vertexList.Count;
			// This needs at least 3 vertices. The constructor enforces that, but Read does not
			// re-check the count.
			Vect3 vect3 = vertexList[vertexCount - 1] - vertexList[0];
			vect3.Normalize();
			Vect3 vect4 = vertexList[1] - vertexList[0];
			vect4.Normalize();
			if (!Utility.NearEqual(Vect3.Cross(vect3, vect4).Length, 0.0, 0.0010))
			{
				aList.Add(vertexList[0]);
			}

			for (int i = 1; i < vertexCount - 1; i++)
			{
				vect3 = vertexList[i - 1] - vertexList[i];
				vect3.Normalize();
				vect4 = vertexList[i + 1] - vertexList[i];
				vect4.Normalize();
				if (!Utility.NearEqual(Vect3.Cross(vect3, vect4).Length, 0.0, 0.0010))
				{
					aList.Add(vertexList[i]);
				}
			}

			vect3 = vertexList[vertexCount - 2] - vertexList[vertexCount - 1];
			vect3.Normalize();
			vect4 = vertexList[0] - vertexList[vertexCount - 1];
			vect4.Normalize();
			if (!Utility.NearEqual(Vect3.Cross(vect3, vect4).Length, 0.0, 0.0010))
			{
				aList.Add(vertexList[vertexCount - 1]);
			}
		}

		/// <summary>
		/// Calculates the gravity center.
		/// </summary>
		private Vect3 CalculateGravityCenter()
		{
			// The centroid here is the average of the corner vertices only, with collinear
			// midpoints dropped. Extra points on a straight side then do not pull the centre.
			// Example: a 2x1 rectangle with an extra vertex at the middle of the bottom side still
			// gives (1, 0.5).
			Vect3 center = new Vect3(0, 0, 0);
			List<Vect3> vNeChapas = new List<Vect3>();
			GetNonColinearVertexList(vNeChapas);
			foreach (Vect3 pConto in vNeChapas)
			{
				center += pConto;
			}

			// When every vertex is collinear there are no corners, so vertex 0 is returned instead
			// of dividing by zero.
			if (vNeChapas.Count == 0)
			{
				return VertexCoordinates[0];
			}
			center /= vNeChapas.Count;
			return center;
		}

		/// <summary>
		/// Gets the infill symboll lines.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="lineTypes">The lineTypes.</param>
        /// <param name="sideDependencies">Side dependencies.</param>
        public void GetInfillSymbollLines(List<List<Vect3>> list, List<int> lineTypes, List<bool> sideDependencies)
		{
			if (VertexCoordinates.Count >= 3 && FuSymbolNo.Count > 0)
			{
				List<Vect3> NeChapasList = new List<Vect3>();
				GetNonColinearVertexList(NeChapasList);
				if (NeChapasList.Count == 0)
				{
					return;
				}

				// Symbol placement assumes a positively rotated outline. When reversing does not
				// help either, the outline is degenerate and nothing is drawn.
				if (!Utility.IsPositiveRotation(NeChapasList, this.Normal))
				{
					NeChapasList.Reverse();
					if (!Utility.IsPositiveRotation(NeChapasList, this.Normal)) //  if it is not reversal check again, if fails return
						return;
				}

				Vect3 gc = this.GravityCenter;
				Matrix4x4 local = Utility.GetMatrixCoordinateSystemFromNormal(Normal, gc);
				Matrix4x4 iLocal = local.Inverse;
				List<Vect3> aListPontosMaisBaixLeft = Utility.HomogenTransform3d(NeChapasList, iLocal);
				int bottomLeft = Utility.GetBottomLeftVertexIndex(aListPontosMaisBaixLeft);
				// The point list is rotated so that the bottom-left point comes first.
				for (; bottomLeft > 0; bottomLeft--)
				{
					aListPontosMaisBaixLeft.Add(aListPontosMaisBaixLeft[0]);
					aListPontosMaisBaixLeft.RemoveAt(0);
				}

				// The list is padded with its last point until it has more than 3 entries, so
				// later code can rely on at least 4 points.
				while (aListPontosMaisBaixLeft.Count <= 3)
				{
					aListPontosMaisBaixLeft.Add(aListPontosMaisBaixLeft[(aListPontosMaisBaixLeft.Count) - 1]);
				}

				Vect3 center = iLocal.HomogeneTransform(gc);
				Vect2 centerPoint = new Vect2(center.x, center.y);

				// The outline shrinks by 10% about the centre. Symbols placed from its x extent
				// then stay inside the face.
				Matrix4x4 scale = new Matrix4x4(0.9, 0, 0, 0,
				                                0, 0.9, 0, 0,
				                                0, 0, 0.9, 0,
				                                0, 0, 0, 1);
				Matrix4x4 translate = Matrix4x4.CreateTranslation(center);

				for (int i = 0; i < aListPontosMaisBaixLeft.Count; ++i)
				{
					aListPontosMaisBaixLeft[i] = translate.Inverse.HomogeneTransform(aListPontosMaisBaixLeft[i]);
					aListPontosMaisBaixLeft[i] = scale.HomogeneTransform(aListPontosMaisBaixLeft[i]);
					aListPontosMaisBaixLeft[i] = translate.HomogeneTransform(aListPontosMaisBaixLeft[i]);
				}

				double left = 0.0;
				double right = 0.0;

				Utility.GetMinMaxX(aListPontosMaisBaixLeft, ref left, ref right);

				// FuSymbolNo is read at indices 0, 1 and 2, so it needs at least three entries.
				// Index 0 is placed halfway between the centre and the left edge, index 1 at the
				// centre, and index 2 halfway to the right edge. Zero means no symbol.
				if (FuSymbolNo[0] != 0)
				{
                    InheritedInterface.GetInfillSymbollLinesWithLineType(FuSymbolNo[0], FuSymbolType, list, lineTypes,
                        new Vect2(centerPoint.x - (0.5 * (centerPoint.x - left)), centerPoint.y), sideDependencies);
                }

				if (FuSymbolNo[1] != 0)
				{
					InheritedInterface.GetInfillSymbollLinesWithLineType(FuSymbolNo[1], FuSymbolType, list, lineTypes,
						new Vect2(centerPoint.x, centerPoint.y), sideDependencies);
				}

				if (FuSymbolNo[2] != 0)
				{
					InheritedInterface.GetInfillSymbollLinesWithLineType(FuSymbolNo[2], FuSymbolType, list, lineTypes,
						new Vect2(centerPoint.x + (0.5 * (right - centerPoint.x)), centerPoint.y), sideDependencies);
				}

				for (int i = 0; i < list.Count; i++)
				{
					for (int j = 0; j < list[i].Count; j++)
					{
						// Symbol lines are produced in local coordinates and mapped back to world
						// coordinates here.
						list[i][j] = local.HomogeneTransform(list[i][j]);
					}
				}
			}
		}

		/// <summary>
		/// Define the maximum value of all edges at the bottom left
		/// </summary>
		/// <returns>value as double</returns>
		public double GetMaxOffsetInsertLine()
		{
			// -1e10 is a sentinel for "no edges". When no edge contributes, 0 is returned.
			double res = -1e10;
			foreach (WireframeFace ff in this.GetSamePlaneNeighbourhood())
			{
				foreach (WireframeEdge edge in ff.Edges)
				{
					if (IsOnLeftOfEdge_GravityCenter(edge))
					{
						res = Math.Max(res, edge.GetMinOffsetInsertLineL);
					}
					else
					{
						res = Math.Max(res, edge.GetMinOffsetInsertLineR);
					}
				}
			}
			if (res != -1e10)
				return res;
			else
				return 0.0;
		}

		public static bool AreCoplanar(WireframeFace face1, WireframeFace face2)
		{
			if (face1.Plane.ApproximateEquals(face2.Plane, ref ApproximateComparer.LargeTolerance))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The search grows recursively across edges shared by exactly two faces whose normals
		/// match. The visited set stops endless cycles. Opposite normals do not match, so faces
		/// with flipped winding stop the search.
		/// </summary>
		private static void GetCoplanarFaces(WireframeFace face, HashSet<WireframeFace> faces)
		{
			if (faces.Contains(face))
			{
				return;
			}

			faces.Add(face);

			foreach (WireframeEdge edg in face.Edges)
			{
				if (edg.FacesCount == 2)
				{
					Vect3 vectorFF = edg.FirstFace.Normal;
					vectorFF.Normalize();
					Vect3 vectorSF = edg.SecondFace.Normal;
					vectorSF.Normalize();

					if (vectorFF.ApproximateEquals(ref vectorSF))
					{
						if (edg.FirstFace == face)
						{
							GetCoplanarFaces(edg.SecondFace, faces);
						}
						else if (edg.SecondFace == face)
						{
							GetCoplanarFaces(edg.FirstFace, faces);
						}
					}
				}
			}
		}

		public static HashSet<WireframeFace> GetCoplanarFaces(WireframeFace face)
		{
			HashSet<WireframeFace> faces = new HashSet<WireframeFace>();
			GetCoplanarFaces(face, faces);
			return faces;
		}

		/// <summary>
		/// Gets the cutting plane.
		/// </summary>
		/// <param name="cutPoint">The cutPoint.</param>
		/// <param name="isHorizontal">The isHorizontal.</param>
		/// <returns>The <see cref="Plane3"/>.</returns>
		public Plane3 GetCuttingPlane(Vect3 cutPoint, bool isHorizontal)
		{
			Vect3 upperVec = IsHorizontal ? Vect3.UnitY : Vect3.UnitZ;

			// For a vertical cut the plane normal is horizontal in the face plane. For a
			// horizontal cut it is that direction crossed with the normal. Horizontal faces use
			// UnitY as "up", because UnitZ would be parallel to their normal.
			Vect3 vecX = isHorizontal ? Vect3.Cross(Vect3.Cross(upperVec, Normal), Normal) : Vect3.Cross(upperVec, Normal);
			vecX.Normalize();

			return new Plane3(cutPoint, vecX);
		}

		public HashSet<WireframeFace> GetSamePlaneNeighbourhood()
		{
			// This is a breadth-first search across shared edges, limited to neighbours whose
			// normal matches the current face's. Each face is queued only once.
			Queue<WireframeFace> queue = new Queue<WireframeFace>();
			HashSet<WireframeFace> readyFaces = new HashSet<WireframeFace>();
			HashSet<WireframeFace> neigBourFaces = new HashSet<WireframeFace>();

			queue.Enqueue(this);
			readyFaces.Add(this);
			while (queue.Count > 0)
			{
				WireframeFace currentSash = queue.Dequeue();
				neigBourFaces.Add(currentSash);
				Vect3 currentNormal = currentSash.Normal;
				foreach (WireframeFace neighFace in currentSash.Neighbours)
				{
					if (!readyFaces.Contains(neighFace))
					{
						if (neighFace.Normal.ApproximateEquals(ref currentNormal))
						{
							queue.Enqueue(neighFace);
							readyFaces.Add(neighFace);
						}
					}
				}
			}

			return neigBourFaces;
		}

		/// <summary>
		/// Sets the infill alignement from edges.
		/// </summary>
		public void SetInfillAlignementFromEdges()
		{
			PositionEnum alignement = PositionEnum.POSITION_INSIDE;
			foreach (WireframeEdge e in Edges)
			{
				if (e.EdgeType == null)
					continue;
				// Edge types may fix the infill alignment. The first non-inside alignment found
				// wins, and a conflicting one stops the scan. The face alignment changes only when
				// some edge fixes it.
				bool isLeft = IsOnLeftOfEdge(e);
				if (isLeft && e.EdgeType.AlignementInfillL != PositionEnum.POSITION_INSIDE)
				{
					if (alignement != PositionEnum.POSITION_INSIDE && alignement != e.EdgeType.AlignementInfillL)
					{
						break;
					}
					if (alignement == PositionEnum.POSITION_INSIDE)
					{
						alignement = e.EdgeType.AlignementInfillL;
					}
				}
				else if (!isLeft && e.EdgeType.AlignementInfillR != PositionEnum.POSITION_INSIDE)
				{
					if (alignement != PositionEnum.POSITION_INSIDE && alignement != e.EdgeType.AlignementInfillR)
					{
						break;
					}
					if (alignement == PositionEnum.POSITION_INSIDE)
					{
						alignement = e.EdgeType.AlignementInfillR;
					}
				}
			}
			if (alignement != PositionEnum.POSITION_INSIDE)
			{
				Alignement = alignement;
			}
		}

		public bool HasFixedAlignementFromEdges()
		{
			foreach (WireframeEdge e in Edges)
				if (IsOnLeftOfEdge(e) && e.EdgeType != null && e.EdgeType.AlignementInfillL != PositionEnum.POSITION_INSIDE ||
					!IsOnLeftOfEdge(e) && e.EdgeType != null && e.EdgeType.AlignementInfillR != PositionEnum.POSITION_INSIDE)
					return true;
			return false;
		}

		/// <summary>
		/// Update infill framework. Warning!!! It removes all existing infill framework
		/// </summary>
		public void UpdateInfillFramework()
		{
			// This replaces the whole infill grid with clones of the sashes from the infill type's
			// own model. Without such a model the grid is left cleared.
			WireframeModel model3D = WireframeInterfClass.syrotecInterface.GetWireframeModel(mResource.InfillType);
			InfillGrid.Clear();
			if (model3D != null)
			{
				// The operation group is pushed so the cloned sashes land in this face's grid. It
				// must be popped on every path.
				Wireframe.PushOperationGroup(InfillGrid);
				foreach (WireframeSash sash in model3D.RootSashes)
				{
					sash.Clone(Wireframe, EditId);
				}
				InfillGrid.InvalidateModelObject(true);
				InvalidateGraphElement();
				// Linking runs after cloning, because the clones carry only type names until they
				// are resolved.
				LinkElementType();
				Wireframe.PopOperationGroup();
			}
			// The lock tree is reset even when no model was found, so stale locks do not outlive
			// the cleared grid.
			InfillGrid.ResetLockTree();
		}

		/// <summary>
		/// Clone the <see cref="WireframeInfillGroup"/>.
		/// </summary>
		/// <param name="infillGridToClone">The <see cref="WireframeInfillGroup"/> to clone</param>
		public void cloneInfillGrid(WireframeInfillGroup infillGridToClone)
		{
			InfillGrid.Clear();
			if (infillGridToClone != null)
			{
				Wireframe.PushOperationGroup(InfillGrid);
				foreach (WireframeSash sash in infillGridToClone.Sashes)
				{
					sash.Clone(Wireframe, EditId);
				}
				InfillGrid.InvalidateModelObject(true);
				InvalidateGraphElement();
				LinkElementType();
				Wireframe.PopOperationGroup();
			}
		}

		public Matrix4x4 LocalCoordinateSystem
		{
			get
			{
				// This needs a non-empty insertion polygon. Its first point becomes the origin.
				List<Vect3> pusi = CalculateInfillInsertionPolygon();
				return Utility.GetMatrixCoordinateSystemFromNormal(Normal, pusi[0]);
			}
		}
		public bool IsIntoInfillGrid
		{
			get
			{
				return Group is WireframeSash;
			}
		}

		public void RelocateFaceData(FaceData faceData, Matrix4x4 m)
		{
			foreach (VertexData vertexData in faceData.vertexList)
			{
				vertexData.coord = Vect3.Transform(vertexData.coord, m);
			}
			foreach (FaceData faceData2 in faceData.faceList)
			{
				RelocateFaceData(faceData2, m);
			}
		}

		public void FillInfillFaceData(FaceData faceData, int level = 0)
		{
			// 0.0001 is the tolerance for merging coincident sash vertices into a single node.
			double espChk = 0.0001;

			if (level > 0)
				faceData.type = InfillTypeName;

			foreach (WireframeSash sash in InfillGrid.Sashes)
			{
				foreach (WireframeVertex v in sash.Verts)
				{
					VertexData vertexDataTemp = new VertexData();
					vertexDataTemp.coord = v.Coords;
					vertexDataTemp.type = v.NodeTypeName;
					faceData.AddAndSortNodeData(vertexDataTemp, espChk);
				}

				// With edges.
				foreach (WireframeEdge edge in sash.Edges)
				{
					EdgeData edgeDataTemp = new EdgeData();
					edgeDataTemp.startNodeIndex = faceData.GetNodeIndex(edge.StartVertex.Coords, espChk);
					edgeDataTemp.endNodeIndex = faceData.GetNodeIndex(edge.EndVertex.Coords, espChk);
					edgeDataTemp.type = edge.EdgeTypeName;
					edgeDataTemp.mirrored = edge.Mirrored;
					faceData.AddAndSortEdgeData(edgeDataTemp);
				}

				foreach (WireframeFace wireframeFace in sash.Faces)
				{
					FaceData faceData2 = new FaceData();
					wireframeFace.FillInfillFaceData(faceData2, level + 1);
					faceData.AddFaceData(faceData2);
				}
			}

			// Only the top-level call moves the collected data into the face's local frame. Nested
			// faces are moved as part of the parent's tree, so doing it per level would transform
			// them twice.
			if (level == 0)
			{
				Matrix4x4 m = Utility.GetMatrixCoordinateSystemFromNormal(Normal, faceData.vertexList[0].coord);
				RelocateFaceData(faceData, m.Inverse);
			}
		}

		public List<Vect3> CalculateInfillInsertionPolygon()
		{
			List<Vect2> vectorTeste = new List<Vect2>();
			List<WireframeVertex> lstvertices = new List<WireframeVertex>();
			List<Vect3> lstPontos = new List<Vect3>();
			List<Vect3> res = new List<Vect3>();

			foreach (WireframeVertex vrx in Verts)
			{
				lstvertices.Add(vrx);
			}

			Vect2 aOffset = new Vect2(0, 0);
			Vect2 taOffset = new Vect2(0, 0);

			for (int indexOffset = 0; indexOffset < lstvertices.Count; indexOffset++)
			{
				WireframeVertex wfv1 = lstvertices[indexOffset];
				// Each vertex is paired with the next one, wrapping around, and the edge joining
				// them is looked up.
				WireframeVertex wfv2 = (indexOffset == (lstvertices.Count - 1)) ? lstvertices[0] : lstvertices[indexOffset + 1];
				lstPontos.Add(wfv1.Coords);
				WireframeEdge weg = null;
				foreach (var item in Edges)
				{
					if ((wfv1 == item.StartVertex && wfv2 == item.EndVertex) || (wfv1 == item.EndVertex && wfv2 == item.StartVertex))
					{
						weg = item;
						break;
					}
				}

				// When no edge joins the pair, the previous edge's offset is used again.
				if (weg != null)
				{
					Side side = (IsOnLeftOfEdge(weg)) ? Side.Left : Side.Right;
					taOffset = weg.EndEdgeType.InfillOffset(side);
				}

				// Each entry holds this edge's offset and the previous edge's offset.
				vectorTeste.Add(new Vect2(taOffset.x, aOffset.x));
				aOffset = taOffset;
			}

			// The first entry takes the last edge's offset as its predecessor, which closes the
			// loop.
			vectorTeste[0] = new Vect2(vectorTeste[0].x, vectorTeste[vectorTeste.Count - 1].x);
			// The depth offset comes only from the last edge examined.
			double distOffs = -(taOffset.y);
			res = Utility.ResizePolygonWithOffsets(lstPontos, vectorTeste, distOffs);

			if (!Utility.IsPositiveRotation(res, Normal))
			{
				res.Reverse();
			}

			Matrix4x4 m = Utility.GetMatrixCoordinateSystemFromNormal(Normal, res[0]);
			res = Utility.HomogenTransform3d(res, m.Inverse); // Convert to local.
			// The polygon is reordered in local coordinates so that its start corner is
			// consistent, then mapped back to world coordinates.
			res = Utility.GetOrientedPolygon(res); // Reorder, if it is necessary.
			res = Utility.HomogenTransform3d(res, m); // Convert to global;

			return res;
		}

		/// <summary>
		/// Invalidates the model object.
		/// </summary>
		/// <param name="invalidateChildren">The invalidateChildren.</param>
		public void InvalidateModelObject(bool invalidateChildren = false)
		{
			isModelObjectValid = false;
			// Any invalidation forces a static recalculation of the model.
			Wireframe.StaticCalcRequired = true;

			if (invalidateChildren)
			{
				InfillGrid.InvalidateModelObject(invalidateChildren);
			}
		}

		/// <summary>
		/// Invalidates the geometry.
		/// </summary>
		/// <param name="invalidateChildren">The invalidateChildren.</param>
		public void InvalidateGeometry(bool invalidateChildren = false)
		{
			isGeometryValid = false;
			Wireframe.StaticCalcRequired = true;
		}

		public void InvalidateEdgesTypeAround()
		{
			isEdgesTypeAroundValid = false;
		}

		public Dictionary<int, Tuple<EndEdgeType, int>> GetEdgeInfos()
		{
			Dictionary<int, Tuple<EndEdgeType, int>> res = new Dictionary<int, Tuple<EndEdgeType, int>>();
			foreach (WireframeEdge edg in Edges)
			{
				// The side number is the key, and the first edge on each side wins. The second
				// item is 0 when the face lies left of that edge and 1 when it lies right.
				int index = GetEdgeIndexSide(edg);
				if (!res.ContainsKey(index))
				{
					res[index] = new Tuple<EndEdgeType, int>(edg.EndEdgeType, IsOnLeftOfEdge(edg) ? 0 : 1);
				}
			}

			return res;
		}

		public List<Vect3> GetInsertionPolygon()
		{
			List<Vect3> aList = new List<Vect3>();
			aList = CalculateInfillInsertionPolygon();
			Matrix4x4 local = Utility.GetMatrixCoordinateSystemFromNormal(Normal, aList[0]);
			aList = Utility.HomogenTransform3d(aList, local.Inverse); // Convert to local.
			return aList;
		}

		/// <summary>
		/// Invalidates the derived data for the current item and any attached sash-face
		/// </summary>
		public void InvalidateDerivedDataRecursively()
		{
			InvalidateDerivedData();
			if (!InfillGrid.IsEmpty)
			{
				foreach (WireframeSash sash in InfillGrid.Sashes)
				{
					foreach (WireframeFace face in sash.Faces)
					{
						face.InvalidateDerivedData();
					}
				}
			}
		}
		public bool ResizeInfillFrameworkGrid(H_ErrorPtr error)
		{
			bool breakUpdateFramework = false;
			List<Vect3> aList = CalculateInfillInsertionPolygon();
			// Only rectangular insertion polygons can be stretched. The flag is returned, but the
			// code still goes on, and GetSashPolygons returns empty lists in that case.
			if (aList.Count != 4)
			{
				breakUpdateFramework = true;
			}

			Tuple<List<List<Vect3>>, List<InfillSashOffset>> tp = GetSashPolygons(aList, true);
			List<List<Vect3>> lstPol = tp.Item1;
			List<InfillSashOffset> resultOffsets = tp.Item2;
			List<WireframeSash> listSash = InfillGrid.Sashes.ToList();
			// Extra offsets are allowed but give a warning. Fewer offsets than sashes give an
			// error and leave the sashes unchanged.
			if (resultOffsets.Count >= listSash.Count) // If there are more resulted than real sashs, ignore the last offsets
			{
				for (int i = 0; i < listSash.Count; i++)
				{
					WireframeSash tsash = listSash[i];
					tsash.Offsets = resultOffsets[i];
					if (tsash.StretchSashGrid(lstPol[i]))
					{
						tsash.InvalidateGeometry(true);
					}
				}

				if (resultOffsets.Count > listSash.Count)
				{
					Kernel.dotnet.Translation.Translation Translate = new Kernel.dotnet.Translation.Translation("FRMW3D");
					error.AppendWarning(string.Format(Translate.Get(668, "__Sashes count ({0}) doesn't match infill sash offset count ({1}) for infill type '{2}'"), listSash.Count, resultOffsets.Count, InfillTypeName));
				}
			}
			else
			{
				Kernel.dotnet.Translation.Translation Translate = new Kernel.dotnet.Translation.Translation("FRMW3D");
				error.AppendError(string.Format(Translate.Get(668, "__Sashes count ({0}) doesn't match infill sash offset count ({1}) for infill type '{2}'"), listSash.Count, resultOffsets.Count, InfillTypeName));
			}

			return breakUpdateFramework;
		}

		private List<List<Vect3>> GetOrthogonalSashPolygons(List<InfillSashOffset> newListSashOffset, double totalSashWidthWithoutExtOffset)
		{
			double sumOfSashBounds = 0.0;
			// With ForceEqualSash, the new offsets are used. Otherwise the offsets currently
			// stored on the sashes are used.
			List<InfillSashOffset> offsets = SashOffsets;
			if (ForceEqualSash)
				offsets = newListSashOffset;

			double sashInnerDistance = 0.0f;
			// This adds the gaps between neighbouring sashes. Example: offsets with R=5 on sash 1
			// and L=3 on sash 2 give 8.
			for (int i = 1; i < newListSashOffset.Count; ++i)
			{
				sashInnerDistance += newListSashOffset[i - 1].SASH_R + newListSashOffset[i].SASH_L;
			}

			List<SashInfo> listSashInfo = InfillGrid.SashesInfos(LockOrientation.Horizontal);
			double sumWidths = 0;
			if (ForceEqualSash)
			{
				for (int i = 0; i < listSashInfo.Count; i++)
				{
					SashInfo info = listSashInfo[i];
					InfillSashOffset offs = offsets[i];
					info.SumOfLRAbreite = offs.ABREITE_L + offs.ABREITE_R;
					// With equal sashes, each flexible sash gets a base width of 1000 plus its
					// frame widths. Scaling then splits the remaining space evenly between them.
					info.Width = 1000 + info.SumOfLRAbreite;
					sumWidths += info.Width;
					sumOfSashBounds += offs.SASH_HCORR;
				}
			}
			else
			{
				sumWidths = InfillGrid.Width;
				for (int i = 0; i < offsets.Count; i++)
				{
					sumOfSashBounds += offsets[i].SASH_HCORR;
				}
			}
			double sumOfFixedSash = InfillGrid.GetSumOfFixedSashWidths(LockOrientation.Horizontal);
			double baseOfFlexibleSashSum = sumWidths - sumOfFixedSash - (ForceEqualSash ? 0 : sumOfSashBounds);
			// Scale factor = (space available - inner gaps - fixed widths - corrections) /
			// flexible base. Example: 3000 available, 10 of gaps, no fixed sashes or corrections,
			// and two sashes of 1000 each give 2990/2000 = 1.495.
			double scaleFactor = (totalSashWidthWithoutExtOffset - (sashInnerDistance + sumOfFixedSash + sumOfSashBounds)) / baseOfFlexibleSashSum;

			// ScalePolygons.
			List<double> listDimensions = new List<double>();
			if (ForceEqualSash)
			{
				for (int i = 0; i < listSashInfo.Count; i++)
				{
					// Locked sashes keep their width. Frame widths are not scaled.
					listDimensions.Add(((listSashInfo[i].Width - listSashInfo[i].SumOfLRAbreite) *
						(listSashInfo[i].Locked ? 1 : scaleFactor) + listSashInfo[i].SumOfLRAbreite) + newListSashOffset[i].SASH_HCORR);
				}
			}
			else
			{
				for (int i = 0; i < listSashInfo.Count; i++)
				{
					listDimensions.Add(((listSashInfo[i].Width - listSashInfo[i].SumOfLRAbreite - offsets[i].SASH_HCORR) *
						(listSashInfo[i].Locked ? 1 : scaleFactor) + listSashInfo[i].SumOfLRAbreite) + newListSashOffset[i].SASH_HCORR);
				}
			}

			// Get Polygons.
			return DefineSashPolygonsWithDimensions(listDimensions, newListSashOffset);
		}

		private List<Vect2> GetSashOffsets(List<InfillSashOffset> listSashOffset)
		{
			// The order is bottom, right, top, left. Each pair holds this side's offset and the
			// neighbouring side's offset. The first sash gives left and bottom, and the last sash
			// gives right and top.
			return new List<Vect2>
			{
				new Vect2(listSashOffset[0].SASH_B, listSashOffset[0].SASH_L),
				new Vect2(listSashOffset[listSashOffset.Count - 1].SASH_R, listSashOffset[listSashOffset.Count - 1].SASH_B),
				new Vect2(listSashOffset[listSashOffset.Count - 1].SASH_T, listSashOffset[listSashOffset.Count - 1].SASH_R),
				new Vect2(listSashOffset[0].SASH_L, listSashOffset[0].SASH_T)
			};
		}

		private Tuple<List<List<Vect3>>,List<InfillSashOffset>> GetSashPolygons(List<Vect3> Destination, bool loadSashOffset_Z_from_EndInfillType = false)
		{
			List<List<Vect3>> ret = new List<List<Vect3>>();
			// Only quadrilateral destinations with at least one sash are split. Otherwise both
			// lists come back empty.
			if (InfillGrid.IsEmpty || Destination.Count < 4 || Destination.Count > 4)
			{
				return new Tuple<List<List<Vect3>>, List<InfillSashOffset>>(ret,new List<InfillSashOffset>());
			}

			List<InfillSashOffset> listSashOffset = UpdateListSashOffsets(loadSashOffset_Z_from_EndInfillType);
			Vect3[] intBox = Utility.GetInternalBoundingBoxInfo(Utility.ResizePolygonWithOffsets(Destination, GetSashOffsets(listSashOffset), 0.0));
			// When the inner box is almost zero in size (under 0.001), the non-orthogonal splitter
			// is used instead.
			if (intBox[1].x < 0.0010 || intBox[1].y < 0.0010)
			{
				return new Tuple<List<List<Vect3>>, List<InfillSashOffset>>(Utility.GetNonOrthogonalSashPolygons(Destination, listSashOffset, InfillGrid.SashesCount), listSashOffset);
			}
			return new Tuple<List<List<Vect3>>, List<InfillSashOffset>>(GetOrthogonalSashPolygons(listSashOffset, intBox[1].x), listSashOffset);
		}

		public List<List<Vect3>> DefineSashPolygonsWithDimensions(List<double> dimensions, List<InfillSashOffset> listSashOffset = null)
		{
			List<List<Vect3>> ret = new List<List<Vect3>>();

			List<Vect3> localDest = CalculateInfillInsertionPolygon();
			if (localDest.Count < 4)
				return ret;

			if (listSashOffset == null)
				listSashOffset = UpdateListSashOffsets();

			List<WireframeSash> sashList = InfillGrid.Sashes.ToList();
			// DefineSashes.
			double sumWidths = 0.0;
			for (int i = 0; i < sashList.Count; ++i)
			{
				// The sash width is its dimension plus its left and right offsets. Sashes are
				// placed one after another from the accumulated width.
				double finalWidth = listSashOffset[i].SASH_L + listSashOffset[i].SASH_R + dimensions[i];

				// dimensions and listSashOffset need at least one entry per sash.
				ret.Add(Utility.SashDestination(i, sashList.Count, localDest, listSashOffset[i], sumWidths, finalWidth));
				sumWidths += finalWidth;
			}
			return ret;
		}

		public void ReassignInfillType(InfillTypeReferencePtr type)
		{
			// The name is set again after the property, because the property skips the update when
			// the type is unchanged.
			InfillType = type;
			Resource.Name = type?.Name ?? "---";
			ForceEqualSash = true;
			UpdateInfillFramework();
			InvalidateEdgesTypeAround();
		}

		public void UpdateEdgeTypeAroundFromInfillType(EdgeTypeReferenceList EdgeTypes)
		{
			// The flag is set first, so it counts as valid even when the infill type defines no
			// edge types.
			isEdgesTypeAroundValid = true;
			if (InfillType != null)
			{
				if (InfillType.EdgeTypeBottom != null && InfillType.EdgeTypeBottom.Length > 0)
				{
					// Edge types match by exact name. Unknown names leave the edges as they were.
					EdgeTypeReferencePtr e = EdgeTypes.Find(edgType => edgType.Name.Equals(InfillType.EdgeTypeBottom));
					if (e != null)
					{
						EdgesBottom.ToList().ForEach(edg => edg.EdgeType = e);
					}
				}

				if (InfillType.EdgeTypeRight != null && InfillType.EdgeTypeRight.Length > 0)
				{
					EdgeTypeReferencePtr e = EdgeTypes.Find(edgType => edgType.Name.Equals(InfillType.EdgeTypeRight));
					if (e != null)
					{
						EdgesRight.ToList().ForEach(edg => edg.EdgeType = e);
					}
				}

				if (InfillType.EdgeTypeTop != null && InfillType.EdgeTypeTop.Length > 0)
				{
					EdgeTypeReferencePtr e = EdgeTypes.Find(edgType => edgType.Name.Equals(InfillType.EdgeTypeTop));
					if (e != null)
					{
						EdgesTop.ToList().ForEach(edg => edg.EdgeType = e);
					}
				}

				if (InfillType.EdgeTypeLeft != null && InfillType.EdgeTypeLeft.Length > 0)
				{
					EdgeTypeReferencePtr e = EdgeTypes.Find(edgType => edgType.Name.Equals(InfillType.EdgeTypeLeft));
					if (e != null)
					{
						EdgesLeft.ToList().ForEach(edg => edg.EdgeType = e);
					}
				}
			}
		}

		private List<InfillSashOffset> UpdateListSashOffsets(bool loadSashOffset_Z_from_EndInfillType = false)
		{
			List<InfillSashOffset> listSashOffset = null;
			if (EndInfillType.is_nullptr())
			{
				listSashOffset = new List<InfillSashOffset>();
			}
			else
			{
				listSashOffset = EndInfillType.PersistentAttribute.GetSashesOffsets();
			}

			var sashCount = InfillGrid.SashesCount;
			// Missing offsets become default offsets, and a short list is padded to the sash
			// count. A longer list is kept, which ResizeInfillFrameworkGrid reports as a mismatch.
			if (listSashOffset == null || listSashOffset.Count == 0)
			{
				listSashOffset = new List<InfillSashOffset>();
				for (var i = 0; i < sashCount; i++)
				{
					listSashOffset.Add(new InfillSashOffset());
				}
			}
			else if (listSashOffset.Count < sashCount)
			{
				for (var i = sashCount - listSashOffset.Count; i > 0; i--)
				{
					listSashOffset.Add(new InfillSashOffset());
				}
			}

			List<WireframeSash> sashList = InfillGrid.Sashes.ToList();
			double valueZSash = 0.0;
			for (int sashIndex = 0; sashIndex < sashList.Count; ++sashIndex)
			{
				// Frame widths are always taken from the sashes, whatever the stored offsets say.
				sashList[sashIndex].GetAbreite(out listSashOffset[sashIndex].ABREITE_L, out listSashOffset[sashIndex].ABREITE_R,
					out listSashOffset[sashIndex].ABREITE_T, out listSashOffset[sashIndex].ABREITE_B);

				if (loadSashOffset_Z_from_EndInfillType) // load Z of sash
				{
					// The keys are 1-based per sash. A missing key leaves the previous sash's
					// value, which starts at 0.
					var z_key = "SASH" + (sashIndex + 1) + "_Z";
					EndInfillType.Getd(z_key, ref valueZSash);
					listSashOffset[sashIndex].SASH_Z = valueZSash;
				}
			}

			return listSashOffset;
		}
		/// <summary>
		/// Gets the sash dimensions.
		/// </summary>
		/// <returns>The <see cref="List{T}"/>.</returns>
		public List<List<double>> GetSashDimensions()
		{
			return InfillGrid.GetSashDimensions();
		}

		/// <summary>
		/// Refresh infill drawing data (that is not so often changing, so we don't encourage the user to constantly request it)
		/// </summary>
		public void RefreshInfillDrawingData()
		{
			int fu_type = 0;
			FuSymbolNo.Clear();

			String codeName = null, composition = null, thickness = null;
			InfillIndicatorsEnum indicator = default(InfillIndicatorsEnum);

			if (InfillType != null && EndInfillType != null)
			{
				EndInfillType.GetDrawingData(FuSymbolNo, ref fu_type);
				if (EndInfillType.GetTechnicalData(ref codeName, ref composition, ref thickness, ref indicator))
				{
					this.CodeName = codeName;
					this.Composition = composition;
					this.Thickness = thickness;
					this.Indicators = indicator;
				}
			}

			FuSymbolType = fu_type;
		}

		#region Links

		/// <summary>
		/// Links to element types.
		/// </summary>
		public void LinkElementType()
		{
			if (InfillType != null)
				LinkElementType(InfillType.EdgeTypes, InfillType.NodeTypes, InfillType.InfillTypes);
		}

		/// <summary>
		/// Links to element types.
		/// </summary>
		/// <param name="edgeTypes">The edgeTypes.</param>
		/// <param name="nodeType">The nodeType.</param>
		/// <param name="infillType">The infillType.</param>
		private void LinkElementType(EdgeTypeReferenceList edgeTypes,
			NodeTypeReferenceList nodeType, InfillTypeReferenceList infillType)
		{
			LinkElementType(edgeTypes);

			LinkElementType(nodeType);

			LinkElementType(infillType);
		}

		/// <summary>
		/// Links to element types.
		/// </summary>
		/// <param name="nodeTypes">The node types.</param>
		protected void LinkElementType(NodeTypeReferenceList nodeTypes)
		{
			foreach (var sash in InfillGrid.Sashes)
				foreach (var v in sash.Verts)
				{
					if (v.NodeTypeName == "---")
					{
						v.NodeType = null;
					}
					else
					{
						v.NodeType = nodeTypes[v.NodeTypeName];
					}
				}
		}

		/// <summary>
		/// Links to element types.
		/// </summary>
		/// <param name="edgeTypes">The edge types.</param>
		protected void LinkElementType(EdgeTypeReferenceList edgeTypes)
		{
			foreach (var sash in InfillGrid.Sashes)
				foreach (var e in sash.Edges)
				{
					if (e.EdgeTypeName == "---")
					{
						e.EdgeType = null;
					}
					else
					{
						e.EdgeType = edgeTypes[e.EdgeTypeName];
					}
				}
		}

		/// <summary>
		/// Links to element types.
		/// </summary>
		/// <param name="infillTypes">The infill types.</param>
		protected void LinkElementType(InfillTypeReferenceList infillTypes)
		{
			foreach (var sash in InfillGrid.Sashes)
				foreach (var f in sash.Faces)
				{
					if (f.InfillTypeName == "---")
					{
						f.InfillType = null;
					}
					else
					{
						f.InfillType = infillTypes[f.InfillTypeName];
						if (f.InfillType != null)
							f.InfillType.IsUsed = true;
					}

					f.LinkElementType();
				}
		}

		#endregion

		#region CheckIsUsed

		/// <summary>
		/// Checks the types that are used by the infill type of this face
		/// </summary>
		public void CheckIsUsed()
		{
			if (InfillType != null && !InfillGrid.IsEmpty)
			{
				// Clean the edge type is used before
				foreach (var e in InfillType.EdgeTypes)
				{
					e.IsUsed = false;
				}

				// Set is used
				CheckIsUsed(InfillType.EdgeTypes);

				// Clean the node type is used before
				foreach (var n in InfillType.NodeTypes)
				{
					n.IsUsed = false;
				}

				// Set is used

				CheckIsUsed(InfillType.NodeTypes);

				// Clean the Infill type is used before
				foreach (var f in InfillType.InfillTypes)
				{
					f.IsUsed = false;
				}

				// Set is used
				CheckIsUsed(InfillType.InfillTypes);
			}
		}

		/// <summary>
		/// Checks the node types that are used from the infill type.
		/// </summary>
		/// <param name="nodeTypes">The node type.</param>
		protected void CheckIsUsed(NodeTypeReferenceList nodeTypes)
		{
			foreach (var sash in InfillGrid.Sashes)
				foreach (var v in sash.Verts)
				{
					if (nodeTypes[v.NodeTypeName] != null)
					{
						nodeTypes[v.NodeTypeName].IsUsed = true;
					}
				}
		}

		/// <summary>
		/// Checks the edge types that are used from the face
		/// </summary>
		/// <param name="edgeTypes">The edge types</param>
		protected void CheckIsUsed(EdgeTypeReferenceList edgeTypes)
		{
			foreach (var sash in InfillGrid.Sashes)
				foreach (var e in sash.Edges)
				{
					var edgeType = edgeTypes[e.EdgeTypeName];
					if (edgeType != null)
					{
						edgeType.IsUsed = true;
					}
				}
		}

		/// <summary>
		/// Checks if the infill type is used.
		/// </summary>
		/// <param name="infillTypes">The infill types.</param>
		protected void CheckIsUsed(InfillTypeReferenceList infillTypes)
		{
			foreach (var sash in InfillGrid.Sashes)
				foreach (var f in sash.Faces)
				{
					var infillType = infillTypes[f.InfillTypeName];
					if (infillType != null)
					{
						infillType.IsUsed = true;
					}

					f.CheckIsUsed();
				}
		}

		#endregion

		public List<LineSegment3> SplitByPlane(Plane3 splitPlane, bool excludeContour = false)
		{
			var result = new List<LineSegment3>();
			var intersect = IntersectionUtil.Intersect(Plane, splitPlane);
			if (intersect == IntersectionType.Line)
			{
				var line = (Line3)intersect.IntersectionData;
				var poly = GetPolygon2D(InverseTransform);
				var start = InverseTransform.HomogeneTransform(line.PointOnLine).XY;
				var end = InverseTransform.HomogeneTransform(line.PointOnLine + line.DirectionVector).XY;
				var t = new Line2(new LineSegment2(start, end));

				foreach (var seg in Utility.CutByContour(poly, t))
				{
					var isValid = true;
					if (excludeContour)
					{
						foreach (var l in poly.ContourLines)
						{
							if (ApproximateComparer.LargeTolerance.Equals(l.Start, seg.Start) &&
								ApproximateComparer.LargeTolerance.Equals(l.End, seg.End) ||
								ApproximateComparer.LargeTolerance.Equals(l.Start, seg.End) &&
								ApproximateComparer.LargeTolerance.Equals(l.End, seg.Start))
							{
								isValid = false;
								break;
							}
						}
					}

					if (isValid)
					{
						var pst = Transform.HomogeneTransform(new Vect3(seg.Start, 0));
						var pen = Transform.HomogeneTransform(new Vect3(seg.End, 0));
                        result.Add(new LineSegment3(pst, pen));
					}
				}
			}

			return result;
		}

        public void UpdateSashProfiles()
        {
            bool edgeTypeChanged = false;
            int currSash = 1;

            foreach (WireframeSash sash in InfillGrid.Sashes)
            {
                string left = null;
                string right = null;
                string top = null;
                string bottom = null;

                if (EndInfillType != null)
                {
                    // The keys are 1-based in sash order. A missing key leaves the string null, so
                    // those edges keep their type.
                    EndInfillType.Gets("SASH_" + currSash.ToString() + "_LEFT", ref left);
                    EndInfillType.Gets("SASH_" + currSash.ToString() + "_RIGHT", ref right);
                    EndInfillType.Gets("SASH_" + currSash.ToString() + "_TOP", ref top);
                    EndInfillType.Gets("SASH_" + currSash.ToString() + "_BOTTOM", ref bottom);
                }

                foreach (WireframeEdge edg in sash.Edges)
                {
                    switch (edg.EdgeClass)
                    {
                        case EdgeClassEnum.EDGE_CLASS_BOTTOM:
                            if (bottom != null)
                            {
                                edg.EdgeTypeName = bottom;
                                edg.InvalidateModelObject();
                                edgeTypeChanged = true;
                            }
                            break;

                        case EdgeClassEnum.EDGE_CLASS_TOP:
                            if (top != null)
                            {
                                edg.EdgeTypeName = top;
                                edg.InvalidateModelObject();
                                edgeTypeChanged = true;
                            }
                            break;

                        case EdgeClassEnum.EDGE_CLASS_LEFT:
                            if (left != null)
                            {
                                edg.EdgeTypeName = left;
                                edg.InvalidateModelObject();
                                edgeTypeChanged = true;
                            }
                            break;

                        case EdgeClassEnum.EDGE_CLASS_RIGHT:
                            if (right != null)
                            {
                                edg.EdgeTypeName = right;
                                edg.InvalidateModelObject();
                                edgeTypeChanged = true;
                            }
                            break;
                    }
                }

                currSash++;
            }

            // The new type names must be resolved to type references. Linking runs only when
            // something changed.
            if (edgeTypeChanged)
            {
                LinkElementType();
            }
        }

		public void getOverlaps(out double bottom, out double right, out double top, out double left)
		{
			bottom = double.MinValue;
			right = double.MinValue;
			top = double.MinValue;
			left = double.MinValue;

			// Edges are sorted into sides by where they lie compared with the bounding box centre,
			// in covering-face coordinates. An edge that crosses the centre in both axes counts
			// for no side.
			Matrix4x4 inverse = CoveringFace.Transform2Dto3D.Inverse;
			var bbx = new AABB3(Utility.HomogenTransform3d(new List<Vect3>(BoundingBox.Corners), inverse)).XY;
			foreach (var edg in Edges)
			{
				var p1 = Utility.HomogeneTransform(edg.StartVertex.Coords, inverse).ToVect2();
				var p2 = Utility.HomogeneTransform(edg.EndVertex.Coords, inverse).ToVect2();
				var t = new LineSegment2(p1, p2);

				var dirtest1 = (t.Start.x < bbx.Center.x && t.End.x < bbx.Center.x);
				var dirtest2 = (t.Start.x > bbx.Center.x && t.End.x > bbx.Center.x);
				var dirtest3 = (t.Start.y > bbx.Center.y && t.End.y > bbx.Center.y);
				var dirtest4 = (t.Start.y < bbx.Center.y && t.End.y < bbx.Center.y);
				if (dirtest1)
				{
					double tempD = double.MinValue;
					if (edg.EndEdgeType.Getd("WIDTH_ML", out tempD))
						left = Math.Max(left, tempD);
				}
				else if (dirtest2)
				{
					double tempD = double.MinValue;
					if (edg.EndEdgeType.Getd("WIDTH_ML", out tempD))
						right = Math.Max(right, tempD);
				}
				else if (dirtest3)
				{
					double tempD = double.MinValue;
					if (edg.EndEdgeType.Getd("WIDTH_ML", out tempD))
						top = Math.Max(top, tempD);
				}
				else if (dirtest4)
				{
					double tempD = double.MinValue;
					if (edg.EndEdgeType.Getd("WIDTH_ML", out tempD))
						bottom = Math.Max(bottom, tempD);
				}
			}
			// A side with no contributing edge reports 0 instead of the sentinel.
			bottom = bottom == double.MinValue ? 0 : bottom;
			right =  right == double.MinValue ? 0 : right;
			top =    top == double.MinValue ? 0 : top;
			left =   left == double.MinValue ? 0 : left;
		}

		public void GetAbreite(out double left, out double right, out double top, out double bottom)
		{
			left = 0;
			right = 0;
			top = 0;
			bottom = 0;

			Matrix4x4 inverse = InverseTransform;
			var bbx = new AABB3(Utility.HomogenTransform3d(new List<Vect3>(this.BoundingBox.Corners), inverse)).XY;
			foreach (var edg in Edges)
			{
				var p1 = Utility.HomogeneTransform(edg.StartVertex.Coords, inverse).ToVect2();
				var p2 = Utility.HomogeneTransform(edg.EndVertex.Coords, inverse).ToVect2();
				var t = new LineSegment2(p1, p2);

				// Mirrored edges are reversed first, so the direction test below picks the left or
				// right width correctly.
				if (edg.Mirrored)
					t.Revert(); // Is not representing the right way when it is mirrored.

				var dirtest1 = (t.Start.x < bbx.Center.x && t.End.x < bbx.Center.x); // left
				var dirtest2 = (t.Start.x > bbx.Center.x && t.End.x > bbx.Center.x); // right
				var dirtest3 = (t.Start.y > bbx.Center.y && t.End.y > bbx.Center.y); // top 
				var dirtest4 = (t.Start.y < bbx.Center.y && t.End.y < bbx.Center.y); // bottom

				if (dirtest1)
				{
					// Right handed.
					if (t.DirectionVector.y > 0) // Change when mirrored.
						left = Math.Max(left, edg.Abreite_R);
					else
						left = Math.Max(left, edg.Abreite_L);
				}
				else if (dirtest2)
				{
					// Left handed.
					if (t.DirectionVector.y > 0) // Change when mirrored.
						right = Math.Max(right, edg.Abreite_L);
					else
						right = Math.Max(right, edg.Abreite_R);
				}
				else if (dirtest3)
				{
					// Right handed.
					if (t.DirectionVector.x > 0)  // Change when mirrored.
						top = Math.Max(top, edg.Abreite_R);
					else
						top = Math.Max(top, edg.Abreite_L);
				}
				else if (dirtest4)
				{
					// Left handed.
					if (t.DirectionVector.x > 0)  // Change when mirrored.
						bottom = Math.Max(bottom, edg.Abreite_L);
					else
						bottom = Math.Max(bottom, edg.Abreite_R);
				}
			}
		}
		public double GetMinSize(LockOrientation orientation, LockDimensionRoot root)
		{
			// Get min size of the sash.
			double left, right, top, bottom;
			this.GetAbreite(out left, out right, out top, out bottom);
			// For a vertical lock, the bottom and top widths are added. Otherwise the left and
			// right widths are added.
			var abrei = orientation == LockOrientation.Vertical ? bottom + top : left + right;

			double res = 0.0;
			foreach (WireframeSash sh in InfillGrid.Sashes)
			{
				var dim = sh.LockRoot(orientation).Locked ? sh.LockRoot(orientation).Distance : sh.GetMinSize(orientation);
				// This depends on the root's orientation: stacked sashes take the largest, and
				// side-by-side sashes add up.
				res = root.isVertical() ? Math.Max(res, dim) : res + dim;
			}

			return abrei + res;
		}

		/// <summary>
		/// Converts this face in 2D space
		/// </summary>
		/// <param name="m">The transform matrix (will be inverted)</param>
		/// <returns>The <see cref="SimplePolygon2"/>.</returns>
		public SimplePolygon2 GetPolygon2D(Matrix4x4 m)
		{
			// The matrix is applied as given and is not inverted, despite the doc comment. Callers
			// pass InverseTransform.
			return new SimplePolygon2(mVerts.Select(vx => m.HomogeneTransform(vx.Coords).XY).ToList());
		}

		/// <summary>
		/// Determines if the current face is on the left of the given reference edge
		/// </summary>
		/// <param name="pReferenceEdge">The reference edge (must belong to this face)</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool IsOnLeft(WireframeEdge pReferenceEdge)
		{
			return IsOnLeft(pReferenceEdge.Segment);
		}

		public bool IsOnLeft(LineSegment3 pReferenceEdge)
		{
			Vect3 direction = Vect3.Normalize(pReferenceEdge.DirectionVector);
			// The local x axis points to the right of the edge, so a negative x for the centre
			// means the face lies left. This reads mCenter and mNormal directly, so derived data
			// must already be current.
			Matrix4x4 eigenCoordsLocal = Matrix4x4.Invert(Matrix4x4.CreateTransform(Vect3.Cross(direction, mNormal), direction, mNormal, pReferenceEdge.Start));
			return eigenCoordsLocal.HomogeneTransform(mCenter).x < 0;
		}

        /// <summary>
        /// Undo of an inversion inverts again. It also invalidates the face, its edges and their
        /// vertices, because they depend on the winding.
        /// </summary>
        private void undoInvertNormal()
        {
            InvertNormal();
            this.InvalidateModelObject(false);
            this.InvalidateGeometry(false);
            this.InvalidateGraphElement();
            foreach (WireframeEdge edg in this.Edges)
            {
                edg.InvalidateModelObject();
                edg.InvalidateGeometry();
                edg.InvalidateGraphElement();
                edg.StartVertex.InvalidateModelObject();
                edg.StartVertex.InvalidateGeometry();
                edg.StartVertex.InvalidateGraphElement();
                edg.EndVertex.InvalidateModelObject();
                edg.EndVertex.InvalidateGeometry();
                edg.EndVertex.InvalidateGraphElement();
            }
        }
        public virtual void InvertNormal()
        {
            // The undo entry is recorded before the reversal. Reverse already recomputes derived
            // data.
            Model.UndoRedo.AddInverseFunction(undoInvertNormal);
            this.Reverse();
            this.UpdateDerivedProperties();
          }

        #region calculations

        /// <summary>
        /// Normal is calculated with newell-theme
        /// http://www.opengl.org/wiki/Calculating_a_Surface_Normal#Newell.27s_Method
        /// </summary>
        private Vect3 CalculateNormalNewell()
		{
			return CalculateNormalNewell(mVerts);
		}

		/// <summary>
		/// Newell's method sums, over each edge (current, succ), the cross-products of coordinate
		/// differences and sums. The wrap to index 0 closes the loop, so every edge counts once.
		/// Example: the unit square (0,0,0),(1,0,0),(1,1,0),(0,1,0) sums to z = -2 and normalizes
		/// to (0,0,-1). The sign follows the vertex winding, and the method tolerates slightly
		/// non-planar contours.
		/// </summary>
		internal static Vect3 CalculateNormalNewell(List<WireframeVertex> pVerts)
		{
			Vect3 normal = Vect3.Zero;
			for (int index = 0; index < pVerts.Count; index++)
			{
				Vect3 current = pVerts[index].Coords;
				Vect3 succ = pVerts[(index + 1) % pVerts.Count].Coords;

				normal.x += (current.y - succ.y) * (current.z + succ.z);
				normal.y += (current.z - succ.z) * (current.x + succ.x);
				normal.z += (current.x - succ.x) * (current.y + succ.y);
			}

			// The result has unit length for any non-degenerate contour. Collinear or coincident
			// vertices give a zero sum, and the result then depends on how Vect3.Normalize treats
			// a zero vector.
			return Vect3.Normalize(normal);
		}

		/// <summary>
		/// Calculates the center.
		/// Might be wise to use a real centroid algorithm
		/// </summary>
		/// <returns>The <see cref="Vect3"/>.</returns>
		private Vect3 CalculateCenter()
		{
			// This guard is reachable only through Read or the parameterless constructor, because
			// the other constructor rejects fewer than 3 vertices.
			if (mVerts.Count == 0)
			{
				return Vect3.Zero;
			}

			int numberOfVertices = 0;
			Vect3 sum = Vect3.Zero;
			foreach (var vx in mVerts)
			{
				sum += vx.Coords;
				numberOfVertices++;
			}

			return sum / numberOfVertices;
		}

		private Vect3 CalculateBaseX()
		{
			// When the normal is (anti)parallel to Z, the cross product with UnitZ would be zero.
			// Comparing the absolute per-coordinate value catches both (0,0,1) and (0,0,-1), and
			// those faces fall back to UnitX.
			if (!BaseMath.AbsPerCoord(mNormal).ApproximateEquals(Vect3.UnitZ))
			{
				// For a vertical wall with normal (0,-1,0), this gives UnitZ x normal = (1,0,0). X
				// therefore runs horizontally in the face plane.
				return Vect3.Cross(Vect3.UnitZ, mNormal).Normalized;
			}

			return Vect3.UnitX;
		}

		private Vect3 CalculateBaseY()
		{
			// Z x X completes a right-handed frame. Both inputs are unit length and perpendicular,
			// so Y is unit length too.
			return Vect3.Cross(mBaseZ, mBaseX);
		}

		private Vect3 CalculateBaseZ()
		{
			return mNormal;
		}

		/// <summary>
		/// Return eigencoords:
		///	(x', y', z')
		/// x' = left
		/// y' = up
		/// z' = normal
		/// </summary>
		/// <returns>The <see cref="Matrix4x4"/>.</returns>
		private Matrix4x4 CalculateTransform()
		{
			// The frame is placed at the first vertex (Origin), not at Center. Local 2D
			// coordinates are therefore relative to vertex 0.
			return Matrix4x4.CreateTransform(mBaseX, mBaseY, mBaseZ, Origin);
		}

		/// <summary>
		/// Return Inverse (eigencoords)
		/// </summary>
		/// <returns>The <see cref="Matrix4x4"/>.</returns>
		private Matrix4x4 CalculateInverseTransform()
		{
			// mTransform maps local to world coordinates. Its inverse projects world points into
			// the face plane with z close to 0.
			return Matrix4x4.Invert(mTransform);
		}

		/// <summary>
		/// Calculates the transformation and the 2D and 3D polygon.
		/// </summary>
		private void Calculate2D3DPolygon()
		{
			Vect3 normal = mNormal;
			Matrix4x4 transform;

			// for horizontal faces, preserve the edge ordering
			// in order to allow conservative.
			if (IsHorizontal)
			{
				// This needs the first two vertices to be distinct, otherwise vx normalizes a zero
				// vector.
				Vect3 vx = mVerts[1].Coords - mVerts[0].Coords;
				vx.Normalize();
				Vect3 vy = Vect3.Cross(normal, vx);
				transform = Matrix4x4.CreateTransform(vx, vy, normal, mVerts[0].Coords);
			}
			else
			{
				transform = mTransform;
			}

			Matrix4x4 it = Matrix4x4.Invert(transform);
			List<Vect2> verts2d = mVerts.Select(vert => it.HomogeneTransform(vert.Coords)).Select(tv3 => new Vect2(tv3.x, tv3.y)).ToList();

			// Reorder vertices so that the  most left is first.
			Vect2 cx = verts2d[0];
			int pos = 0;
			for (int i = 0; i < verts2d.Count; i++)
			{
				if (verts2d[i].x <= cx.x)
				{
					cx = verts2d[i];
					pos = i;
				}
			}

			// The rotation is skipped when the leftmost x equals that of vertex 0. This avoids a
			// pointless shift when vertex 0 ties for leftmost.
			if (cx.x < verts2d[0].x)
			{
				for (int i = 0; i < pos; i++)
				{
					verts2d.Add(verts2d[0]);
					verts2d.RemoveAt(0);
				}
			}

			mPolygon2D = new SimplePolygon2(verts2d);
			// The 3D polygon is built from the rotated 2D list. Its vertex order can therefore
			// differ from mVerts, although the geometry is the same.
			mPolygon3D = new SimplePolygon3(mPolygon2D, Origin, normal, transform);
		}

		/// <summary>
		/// Computes the bounding box.
		/// </summary>
		/// <returns>The <see cref="AABB3"/>.</returns>
		private AABB3 CalculateBoundingBox()
		{
			return new AABB3(VertexCoordinates);
		}

		/// <summary>
		/// Computes the bounding box 2 d.
		/// </summary>
		/// <returns>The <see cref="AABB2"/>.</returns>
		private AABB2 CalculateBoundingBox2()
		{
			// This depends on mPolygon2D, so it must run after Calculate2D3DPolygon.
			return mPolygon2D.BoundingBox;
		}

		#endregion calculations

		/// <summary>
		/// Determines if the current face has the same geometry as a given list of vertices.
		/// </summary>
		/// <param name="pVects">The vertices of another face</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool Equals(List<Vect3> pVects)
		{
			if (pVects.Count != mVerts.Count)
			{
				return false;
			}

			// Both lists must describe the same cycle, in either direction. The first point fixes
			// the start offset. When the next point fails in the forward direction, the walk
			// switches to backward, stepping back two places to undo the forward step.
			int offset = -1;
			bool orient = true;
			foreach (Vect3 vect in pVects)
			{
				if (offset == -1)
				{
					for (int i = 0; i < mVerts.Count; i++)
						if (vect.ApproximateEquals(mVerts[i].Coords))
						{
							offset = i;
							break;
						}

					if (offset == -1)
					{
						return false;
					}
				}
				else
				{
					if (orient)
					{
						offset = (offset + 1) % pVects.Count;
					}
					else
					{
						offset = (offset - 1 + pVects.Count) % pVects.Count;
					}

					if (orient && !vect.ApproximateEquals(mVerts[offset].Coords))
					{
						orient = false;
						offset = (offset - 2 + pVects.Count) % pVects.Count;
					}
				}

				if (!vect.ApproximateEquals(mVerts[offset].Coords))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Determines if the current face has the same geometry as a given list of segments
		/// </summary>
		/// <param name="pSegments">The edges of another face</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool Equals(List<LineSegment3> pSegments)
		{
			if (pSegments.Count < 3)
			{
				throw new WireframeArgumentException("A face must have at least 3 edges.");
			}

			List<Vect3> orderedVerts = new List<Vect3>();

			Vect3 start = pSegments[0].Start;
			orderedVerts.Add(start);

			// When the second segment touches the start point, the segments are walked forwards.
			// Otherwise they are walked from the end.
			bool positive = pSegments[1].Start.ApproximateEquals(start) || pSegments[1].End.ApproximateEquals(start);

			// avoids first and second as the edges meet at start.
			int offset = positive ? 1 : pSegments.Count - 1;
			// This loops forever when the segments never return to the start, for example an open
			// chain. It needs a closed loop.
			while (true)
			{
				LineSegment3 currentEdge = pSegments[offset];
				if (currentEdge.Start.ApproximateEquals(orderedVerts[orderedVerts.Count - 1]))
				{
					if (currentEdge.End.ApproximateEquals(orderedVerts[0]))
					{
						break;
					}

					orderedVerts.Add(currentEdge.End);
				}
				else if (currentEdge.End.ApproximateEquals(orderedVerts[orderedVerts.Count - 1]))
				{
					if (currentEdge.Start.ApproximateEquals(orderedVerts[0]))
					{
						break;
					}

					orderedVerts.Add(currentEdge.Start);
				}

				if (positive)
				{
					offset = (offset + 1) % pSegments.Count;
				}
				else
				{
					offset = (offset - 1 + pSegments.Count) % pSegments.Count;
				}
			}

			return Equals(orderedVerts);
		}

		#region String conversions

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder();
			builder.Append("FACE: ");
			builder.Append(" Vertices: ");
			builder.Append(mVerts.Count);
			builder.Append(" Normal: ");
			builder.Append(mNormal.ToString("0.##"));
			builder.Append(" Location: ");
			builder.AppendLine(Location.ToString());
			foreach (WireframeVertex vert in mVerts)
			{
				builder.AppendLine(vert.ToString());
			}

			return builder.ToString();
		}

		#endregion String conversions

		#region Merging given list of faces

		public static WireframeFace Unify(WireframeFace pFaceA, WireframeFace pFaceB, WireframeEdge pEdge)
		{
			var vertsA = new List<WireframeVertex>(pFaceA.Verts);
			var vertsB = new List<WireframeVertex>(pFaceB.Verts);

			// The shared edge is found by index in each face. The result is A up to the edge, then
			// B after the edge and round to it, then the rest of A. B's vertices are mapped to the
			// model's vertices by coordinates.
			int indA = GetIndex(pEdge, pFaceA);
			int indB = GetIndex(pEdge, pFaceB);

            var verts = new List<WireframeVertex>();
			for (int i = 0; i < indA; i++)
				verts.Add(vertsA[i]);
			if (indB < vertsB.Count - 1)
			{
				for (int i = indB + 1; i < vertsB.Count; i++)
				{
					var ve = pFaceA.Model.FindVertex(vertsB[i].Coords);
					verts.Add(ve);
				}
			}
			for (int i = 0; i < indB; i++)
			{
				var vb = pFaceA.Model.FindVertex(vertsB[i].Coords);
                verts.Add(vb);
			}
			if (indA < vertsA.Count - 1)
			{
				for (int i = indA + 1; i < vertsA.Count; i++)
                    verts.Add(vertsA[i]);
			}

			WireframeFace ret = pFaceA.Model.AddFace(verts);

			ret.BlockFaceID = pFaceA.BlockFaceID;
			ret.CoveringFace = pFaceA.CoveringFace;
			return ret;
		}
		private static int GetIndex(WireframeEdge pEdge, WireframeFace pFace)
		{
			int ind = -1;
			var vertsA = new List<WireframeVertex>(pFace.Verts);
			for (int i = 0; i < vertsA.Count; i++)
			{
				// The edge can run either way. When the start vertex is found but the next vertex
				// is not the edge end, the edge runs backwards, so the previous index is used.
				var ni = (i + 1) % vertsA.Count;
				var pi = (i == 0) ? vertsA.Count - 1 : i - 1;
				if (ApproximateComparer.LegacyEpsilonApx.Equals(vertsA[i].Coords, pEdge.StartVertex.Coords))
				{
					if (ApproximateComparer.LegacyEpsilonApx.Equals(vertsA[ni].Coords, pEdge.EndVertex.Coords))
						ind = i;
					else
						ind = pi;
					break;
				}
			}
			return ind;
		}
		/// <summary>
		/// Unifies the given list of faces into a single face.
		/// It will retain the first face properties and add the additional vertices
		/// from the faces corresponding to the given edges
		/// </summary>
		/// <param name="pFaceA">The first face</param>
		/// <param name="pFaceB">The other faces</param>
		/// <param name="pEdges">The edges of pFaceA to use for uniting with the faces</param>
		/// <returns>The unified face</returns>
		public static WireframeFace UnifyAlongMultipleCommonEdges(WireframeFace pFaceA, WireframeFace pFaceB, IEnumerable<WireframeEdge> pEdges)
		{
			var vertsA = new List<WireframeVertex>(pFaceA.Verts);
			var vertsB = new List<WireframeVertex>(pFaceB.Verts);

			int[] indA = pEdges.Select(e => GetIndex(e, pFaceA)).ToArray();
			int[] indB = pEdges.Select(e => GetIndex(e, pFaceB)).ToArray();

			// With several shared edges, the whole span of A from the smallest to the largest
			// shared index is replaced with B's vertices outside its shared indices.
			int maxIndA = indA.Max();
			int minIndA = indA.Min();

			int maxIndB = indB.Max();

			var verts = new List<WireframeVertex>();
			for (int i = 0; i < minIndA; i++)
			{
				verts.Add(vertsA[i]);
			}
			if (maxIndB < vertsB.Count - 1)
			{
				for (int i = maxIndB + 1; i < vertsB.Count; i++)
				{
					var ve = pFaceA.Model.FindVertex(vertsB[i].Coords);
					verts.Add(ve);
				}
			}
			for (int i = 0; i < maxIndB; i++)
			{
				if (!indB.Contains(i))
				{
					var vb = pFaceA.Model.FindVertex(vertsB[i].Coords);
					verts.Add(vb);
				}
			}
			if (maxIndA < vertsA.Count - 1)
			{
				for (int i = maxIndA + 1; i < vertsA.Count; i++)
					verts.Add(vertsA[i]);
			}
			else
			{
				for (int i = minIndA + 1; i < maxIndA; i++)
					verts.Add(vertsA[i]);
			}

			return pFaceA.Model.AddFace(verts);
		}

		#endregion

		/// <summary>
		/// Reverses the order of the face vertices, with undo support.
		/// </summary>
		public void ReverseVertices()
		{
			// Applying this again undoes it, so the method registers itself as its inverse. Edges
			// and derived data are not updated.
			Model.UndoRedo.AddInverseFunction(ReverseVertices, "Reversed WireframeFace vertices");
			mVerts.Reverse();
		}

		/// <summary>
		/// Check the consistency for a face.
		/// </summary>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool CheckConsistency()
		{
			// Consistency needs a covering face in the same plane, within the largest tolerance,
			// and a group. Everything in the infill grid is checked recursively.
			if (CoveringFace == null || !CoveringFace.Plane.ApproximateEquals(Plane, ref ApproximateComparer.LargestTolerance) || Group == null)
				return false;

			if (!InfillGrid.IsEmpty)
			{
				foreach (WireframeFace ff in this.InfillGrid.Faces)
				{
					if (!ff.CheckConsistency())
						return false;
				}
				foreach (WireframeEdge ff in this.InfillGrid.Edges)
				{
					if (!ff.CheckConsistency())
						return false;
				}
				foreach (WireframeVertex ff in this.InfillGrid.Verts)
				{
					if (!ff.CheckConsistency())
						return false;
				}
			}

			return true;
		}


		/// <summary>
		/// Gets the min. max. coordinates for bounding box from covering face in 2D coordinates.
		/// </summary>
		/// <returns>The minimum and maximum local coordinates.</returns>
		public (Vect2 min, Vect2 max) GetMinMaxCoveringFaceLocalCoordinates()
		{
			var transform = mCoveringFace.Transform3Dto2D;
			Vect2 localMax = Vect2.MaxValues, localMin = Vect2.MinValues;
			foreach (Vect3 pt in VertexCoordinates)
			{
				Vect3 gPt = Utility.HomogeneTransform(pt, transform);
				if (gPt.x < localMax.x)
					localMax.x = gPt.x;
				if (gPt.y < localMax.y)
					localMax.y = gPt.y;
				if (gPt.x > localMin.x)
					localMin.x = gPt.x;
				if (gPt.y > localMin.y)
					localMin.y = gPt.y;
			}
			return (localMax, localMin);
		}

		/// <summary>
		/// Check the consistency with other faces.
		/// </summary>
		/// <param name="otherFaces">The faces.</param>
		/// <returns>The <see cref="bool"/>.</returns>
		public bool CheckConsistency(IEnumerable<WireframeFace> otherFaces)
		{
			//Transfor into local coordinates
			double apx = 0.0001;
			var myMaxMin = GetMinMaxCoveringFaceLocalCoordinates();
			Vect2 localMax = myMaxMin.min, localMin = myMaxMin.max;
			foreach (WireframeFace otFace in otherFaces)
			{
				var otherMaxMin = otFace.GetMinMaxCoveringFaceLocalCoordinates();
				Vect2 otherMax = otherMaxMin.min, otherMin = otherMaxMin.max;
				var xOverlap = (localMax.x + apx) < otherMin.x && (otherMax.x + apx) < localMin.x;
				var yOverlap = (localMax.y + apx) < otherMin.y && (otherMax.y + apx) < localMin.y;
				if (xOverlap && yOverlap)
				{
					return false;
				}
			}
			return true;
		}

        #region CheckInfillConsistency

		/// <summary>
		/// Determines whether the face if is a valid infill container (if it has defined position and infill type)
		/// </summary>
		/// <returns>
		///   <c>true</c> if [is glazing valid]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsGlazingValid()
        {
            // A face counts as valid infill only with a type name other than "---", an end infill
            // type and a positive thickness.
            return (InfillTypeName != "---" && (EndInfillType != null) &&
                (EndInfillType.GetThickness() > 0));
        }

        /// <summary>
        /// A face is the last showable face when it and every parent are valid and none of its
        /// direct subfaces is.
        /// </summary>
        public bool IsLastShowableFace()
        {
            if (!IsGlazingValid())
                return false;

            var parentFace = ParentFace;
            while(parentFace != null)
            {
                if (!parentFace.IsGlazingValid())
                    return false;
                parentFace = parentFace.ParentFace;
            }
            if (InfillGrid == null || InfillGrid.Faces == null)
                return true;

            foreach (var subface in InfillGrid.Faces)
                if (subface.IsGlazingValid())
                    return false;
            return true;
        }

        /// <summary>
        /// Any edge inside the grid that is not on the contour suggests a user edit, and so does
        /// any such edit in a subface.
        /// </summary>
        public bool LikelyContainsUserEdits() {
            if (InfillGrid == null || InfillGrid.Faces == null || InfillGrid.Edges == null)
                return false;

            foreach (var subface in InfillGrid.Faces)
                if (subface.LikelyContainsUserEdits())
                    return true;

            foreach (var subedge in InfillGrid.Edges)
                if (!subedge.IsContour)
                    return true;
            return false;
        }

        #endregion

        #region constants

        /// <summary>
        /// Invalid block face id is -1.
        /// </summary>
        public static readonly int UndefinedBlockFaceID = -1;

        #endregion
        public enum Locations
        {
          NotSet,
          Inner,
          Boundary
        }
    };
}
