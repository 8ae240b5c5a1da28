/*
 * Mirrors a wireframe structure into a scene graph and keeps the two in step, adding block
 * dimensions, infill and edge labels, end-edge number markers and display toggles. Update compares
 * the model's vertex, edge, face and add-on infill collections with the snapshot taken on the
 * previous pass. It rebuilds changed elements with RemoveGraphElement followed by AddGraphElement,
 * adds new ones and removes vanished ones, then refreshes the snapshot. It then rebuilds blocks or
 * structure objects when SceneUpdater reports them invalid, refits the grid and calls Validate.
 * Wireframe elements hold back-references to their scene nodes, and two dictionaries track the
 * label nodes built for each face and edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using Vect = Kernel.dotnet.MathUtils.LinearAlgebra.Vect3;
namespace Framework3D.VirtualDatabase
{
	/// <summary>
	/// Scene tree layout: Root holds RootExecution at index 0, then RootModel and Grid. RootModel
	/// holds every element node, block and dimension, plus RootInfo, which groups the four label
	/// holders.
	/// </summary>
	public class FrameworkScene : Scene
	{
		/// <summary>
		/// Holds the changed-element lists and the block and object validity flags. NeedsUpdate
		/// reads them, and Update calls Validate on it once its pass is complete.
		/// </summary>
		public SceneUpdater SceneUpdater { get; private set; } = new SceneUpdater();
		/// <summary>
		/// Private shorthand for the base scene's root node, which the RootModel, RootExecution and
		/// Grid setters attach to.
		/// </summary>
		GraphElement Root => base.Root;
		private GraphElement rootModel;
		/// <summary>
		/// Assigning the same instance does nothing. A new value replaces the old child of Root, is
		/// appended and is invalidated, and null only detaches. RootInfo stays a child of whichever
		/// model node held it when it was set.
		/// </summary>
		public GraphElement RootModel
		{
			get{return rootModel;}
			set
			{
				if (value != rootModel)
				{
					if (rootModel != null)
					{
						Root.Children.Remove(rootModel);
					}
					rootModel = value;
					if (rootModel != null)
					{
						Root.Children.Add(rootModel);
						Invalidate(rootModel);
					}
				}
			}
		}
		private GraphElement rootExecution;
		/// <summary>
		/// Unlike RootModel and Grid, which are appended, the execution root is inserted at index 0
		/// so that it comes first among Root's children.
		/// </summary>
		public GraphElement RootExecution
		{
			get{return rootExecution;}
			set
			{
				if (value != rootExecution)
				{
					if (rootExecution != null)
					{
						Root.Children.Remove(rootExecution);
					}
					rootExecution = value;
					if (rootExecution != null)
					{
						Root.Children.Insert(0, rootExecution);
						Invalidate(rootExecution);
					}
				}
			}
		}
		private Grid grid;
		/// <summary>
		/// The setter only attaches and detaches the grid; Update invalidates it on every pass.
		/// </summary>
		public Grid Grid
		{
			get{return this.grid;}
			set
			{
				if (value != this.grid)
				{
					if (this.grid != null) this.Root.Children.Remove(this.grid);
					this.grid = value;
					if (this.grid != null) this.Root.Children.Add(this.grid);
				}
			}
		}
		public Structure Structure { get; set; }
		/// <summary>
		/// Shortcut to the structure's wireframe; every use dereferences Structure, so Structure
		/// must be set first.
		/// </summary>
		public WireframeModel Model {get => Structure.Wireframe;}
		/// <summary>
		/// The direct SubGroups of this group decide which edges get direction arrows and which
		/// vertices count as visible nodes.
		/// </summary>
		public WireframeGroup CurrentGroup { get; set; }
		private GraphElement rootInfo;
		/// <summary>
		/// The private setter adds the node to RootModel.Children, so RootModel must already be
		/// non-null when this is assigned, as the constructor ensures.
		/// </summary>
		public GraphElement RootInfo
		{
			get{return rootInfo;}
			private set
			{
				if (value != rootInfo)
				{
					if (rootInfo != null)
					{
						RootModel.Children.Remove(rootInfo);
					}
					rootInfo = value;
					if (rootInfo != null)
					{
						RootModel.Children.Add(rootInfo);
					}
				}
			}
		}
		/// <summary>
		/// Holder nodes for the four kinds of label. Each is created hidden, and its visibility
		/// follows the matching display property as a whole.
		/// </summary>
		private GraphElement mInfillIDRoot;
		private GraphElement mInfillThicknessRoot;
		private GraphElement mInfillCompRoot;
		private GraphElement mEdgeIDRoot;
		/// <summary>
		/// Maps each labelled face to its six labels (front and back for ID, thickness and
		/// composition). setInfillInfo fills an entry and removeInfillInfo tears it down.
		/// </summary>
		private Dictionary<WireframeFace, InfillInfo> mInfillInfos = new Dictionary<WireframeFace, InfillInfo>();
		/// <summary>
		/// Maps each labelled edge to the billboard that carries its code-name label under
		/// mEdgeIDRoot.
		/// </summary>
		private Dictionary<WireframeEdge, GraphElement> mEdgeInfos = new Dictionary<WireframeEdge, GraphElement>();
		private Material mCylinderMat = new Material(1f, new GlmSharp.vec3(1.000f, 1.000f, 1.000f), new GlmSharp.vec3(1.000f, 1.000f, 1.000f), 0f);
		private Material mInvalidCylinderMat = new Material(1f, new GlmSharp.vec3(1.000f, 0.250f, 0.250f), new GlmSharp.vec3(1.000f, 1.000f, 1.000f), 0f);
		private Material mDefaultEdgeMat = new Material(1f, new GlmSharp.vec3(0.650f, 0.700f, 0.700f), new GlmSharp.vec3(0.500f, 0.500f, 0.500f), 4f);
		private Material mDefaultEmptyEdgeMat = new Material(1f, new GlmSharp.vec3(0.35f, 0.35f, 0.35f), new GlmSharp.vec3(0.00f, 0.00f, 0.00f), 4f);
		private Material mDefaultInfillMat = new Material(0.300f, new GlmSharp.vec3(0.200f, 0.800f, 0.900f), new GlmSharp.vec3(0.500f, 0.600f, 0.600f), 8f);
		private Material mDefaultNodeMat  = new Material(0.300f, new GlmSharp.vec3(0.900f, 0.900f, 0.900f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		private Material mJointNodeMat  = new Material(0.300f, new GlmSharp.vec3(0.600f, 0.600f, 0.999f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		private Material mTransparentMat  = new Material(0.000f, new GlmSharp.vec3(1.000f, 1.000f, 1.000f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		private Material mTypelessMat = new Material(0.350f, new GlmSharp.vec3(0.7f, 0.75f, 0.75f), new GlmSharp.vec3(0.5f, 0.6f, 0.6f), 0f);
		private Material mAddonInfillMat = new Material(0.600f, new GlmSharp.vec3(0.000f, 0.500f, 0.000f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		private Material mSelectedMat = new Material(1.000f, new GlmSharp.vec3(1.000f, 0.150f, 0.150f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		private Material mGreenSelectedMat = new Material(1.000f, new GlmSharp.vec3(0.000f, 0.500f, 0.000f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		private Material mSelectedNodeMat = new Material(0.600f, new GlmSharp.vec3(1.000f, 0.150f, 0.150f), new GlmSharp.vec3(0.000f, 0.000f, 0.000f), 0f);
		/// <summary>
		/// Scale passed to ComputeEndEdgeTransform for the numbered end-edge markers around each
		/// node.
		/// </summary>
		private float mNodeNumbersSize = 1f;
		/// <summary>
		/// Snapshot of the model collections as of the last Update, compared against the live model
		/// to find elements that were added or removed.
		/// </summary>
		private HashSet<WireframeVertex> vertices = new HashSet<WireframeVertex>();
		private HashSet<WireframeEdge> edges = new HashSet<WireframeEdge>();
		private HashSet<WireframeFace> faces = new HashSet<WireframeFace>();
		private HashSet<WireframeAddonInfill> addonInfills = new HashSet<WireframeAddonInfill>();
		/// <summary>
		/// Loaded once in the constructor and shared by every lock button; the closed texture is
		/// always passed first.
		/// </summary>
		private Texture mLockOpenTex;
		private Texture mLockClosedTex;
		private bool mDisplayEdgeID = false;
		private bool mDisplayEdgeDir = false;
		private bool mDisplayNodes = false;
		private bool mDisplayInfillID = false;
		private bool displayAddonInfill = false;
		private bool mDisplayInfillThickness = false;
		private bool mDisplayInfillComposition = false;
		private bool mDisplayNodeNumbers = false;
		public bool DisplayEdgeID
		{
			get { return this.mDisplayEdgeID; }
			set
			{
				if (this.mDisplayEdgeID != value)
				{
					this.mDisplayEdgeID = value;
					this.mEdgeIDRoot.Visible = value;
				}
			}
		}
		/// <summary>
		/// Only edges in CurrentGroup's direct subgroups are touched, and edges without a scene
		/// node are skipped. Edges added later pick up the flag in AddGraphElement.
		/// </summary>
		public bool DisplayEdgeDir
		{   get { return this.mDisplayEdgeDir; }
			set
			{
				if (this.mDisplayEdgeDir != value)
				{
					this.mDisplayEdgeDir = value;
					foreach (WireframeEdge edge in this.CurrentGroup.SubGroups.SelectMany(group => group.Edges))
					{
						if (edge.SceneEdge != null)
						{
							edge.SceneEdge.DisplayDir(this.mDisplayEdgeDir);
						}
					}
				}
			}
		}
		/// <summary>
		/// Lazily evaluated, so each enumeration reflects the subgroups as they are at that moment.
		/// </summary>
		public IEnumerable<WireframeVertex> CurrentVisibleVerts
		{
			get { return this.CurrentGroup.SubGroups.SelectMany(group => group.Verts); }
		}
		/// <summary>
		/// Changing the flag updates only the currently visible vertices. Vertices outside
		/// CurrentGroup's subgroups keep their state until AddGraphElement recreates them.
		/// </summary>
		public bool DisplayNodes
		{
			get { return this.mDisplayNodes; }
			set
			{
				if (this.mDisplayNodes != value)
				{
					this.mDisplayNodes = value;
					foreach (WireframeVertex vertex in this.CurrentVisibleVerts)
					{
						if (vertex.SceneNode != null) vertex.SceneNode.Visible = this.mDisplayNodes;
					}
				}
			}
		}
		/// <summary>
		/// Write-only; the value is set once on the Node type instead of on each vertex's node.
		/// </summary>
		public bool DisplayNodeCoord
		{
			set {Node.CoordVisible = value;}
		}
		/// <summary>
		/// Write-only; it toggles the whole ID holder. Per-face visibility set through
		/// setInfillInfoVisibility is applied to the individual labels on top of this.
		/// </summary>
		public bool DisplayInfillID
		{
			set
			{
				if (this.mDisplayInfillID != value)
				{
					this.mDisplayInfillID = value;
					this.mInfillIDRoot.Visible = value;
				}
			}
		}
		/// <summary>
		/// Existing add-on infill nodes are updated here. AddGraphElement reads the field so that
		/// infills created later start in the same state.
		/// </summary>
		public bool DisplayAddonInfill
		{
			set
			{
				if (this.displayAddonInfill != value)
				{
					this.displayAddonInfill = value;
					foreach (var ai in this.Model.AddonInfills)
					{
						if (ai.SceneElement != null) ai.SceneElement.Visible = this.displayAddonInfill;
					}
				}
			}
			get{ return this.displayAddonInfill; }
		}

		/// <summary>
		/// Encodes the label mode as 1 for thickness, 2 for composition and 0 for none. Thickness
		/// wins if both flags happen to be set.
		/// </summary>
		public int GetDisplayInfillThickness()
		{
			if (this.mDisplayInfillThickness)
			{
				return 1;
			}
			else if (this.mDisplayInfillComposition)
			{
				return 2;
			}
			return 0;
		}
		/// <summary>
		/// Steps through the modes none → thickness → composition → none and returns the new code,
		/// which matches GetDisplayInfillThickness. For example, with thickness on, the call
		/// switches to composition and returns 2.
		/// </summary>
		public int CycleDisplayInfillThickness()
		{
			if (this.mDisplayInfillThickness)
			{
				this.DisplayInfillThickness = false;
				this.DisplayInfillComposition = true;
				return 2;
			}
			else if (this.mDisplayInfillComposition)
			{
				this.DisplayInfillThickness = false;
				this.DisplayInfillComposition = false;
				return 0;
			}
			else
			{
				this.DisplayInfillThickness = true;
				this.DisplayInfillComposition = false;
				return 1;
			}
		}
		public bool DisplayInfillThickness
		{
			set
			{
				if (this.mDisplayInfillThickness != value)
				{
					this.mDisplayInfillThickness = value;
					this.mInfillThicknessRoot.Visible = value;
				}
			}
			get{ return this.mDisplayInfillThickness; }
		}
		public bool DisplayInfillComposition
		{
			set
			{
				if (this.mDisplayInfillComposition != value)
				{
					this.mDisplayInfillComposition = value;
					this.mInfillCompRoot.Visible = value;
				}
			}
			get{ return this.mDisplayInfillComposition; }
		}
		/// <summary>
		/// Iterates every model vertex, not just the visible ones, toggling each node's EdgeIDRoot,
		/// which holds its numbered end-edge markers and its normal line.
		/// </summary>
		public bool DisplayNodeNumbers
		{
			set
			{
				if (mDisplayNodeNumbers != value)
				{
					mDisplayNodeNumbers = value;
					foreach (WireframeVertex vertex in this.Model.Verts)
					{
						if (vertex.SceneNode != null)
						{
							vertex.SceneNode.EdgeIDRoot.Visible = mDisplayNodeNumbers;
						}
					}
				}
			}
		}
		/// <summary>
		/// Recomputes the transform of each existing EndEdge marker in place instead of rebuilding
		/// nodes. Other children, such as the normal line, keep their transform.
		/// </summary>
		public float NodeNumbersSize
		{
			set
			{
				if (mNodeNumbersSize != value) {
					this.mNodeNumbersSize = value;
					foreach (WireframeVertex vertex in this.Model.Verts) {
						if (vertex.SceneNode != null) {
							foreach (GraphElement elem in vertex.SceneNode.EdgeIDRoot.Children) {
								// The cast of WireframeRef to WireframeEndEdge holds because
								// AddGraphElement builds every EndEdge from a WireframeEndEdge.
								if (elem is EndEdge) {
									((EndEdge)elem).Transform = FrameworkScene.ComputeEndEdgeTransform((WireframeEndEdge)((EndEdge)elem).WireframeRef, mNodeNumbersSize);
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Caps infill label scale at 2.4 times this value. It is read only inside setInfillInfo,
		/// so a change affects labels built afterwards.
		/// </summary>
		public float InfillInfoSize = 1f;

		/// <summary>
		/// The setup order matters: materials are tuned first, then RootModel is created before
		/// RootInfo because RootInfo's setter attaches to RootModel.
		/// </summary>
		public FrameworkScene(Structure structure) : base()
		{
			this.Structure = structure;
			this.CurrentGroup = structure.Wireframe.RootGroup;
			
			this.mCylinderMat.ShininessStrength = 0;
			this.mInvalidCylinderMat.ShininessStrength = 0;
			this.mDefaultEdgeMat.ShininessStrength = 0.2f;
			this.mDefaultInfillMat.ShininessStrength = 0.7f;
			this.mDefaultNodeMat.ShininessStrength = 0;
			this.mJointNodeMat.ShininessStrength = 0;
			this.mTransparentMat.ShininessStrength = 0.5f;
			this.mTypelessMat.ShininessStrength = 0;
			this.mAddonInfillMat.ShininessStrength = 0;
			this.mSelectedMat.ShininessStrength = 0;
			this.mGreenSelectedMat.ShininessStrength = 0;
			this.mSelectedNodeMat.ShininessStrength = 0;

			// RootModel must exist before the next line, because RootInfo's setter adds to
			// RootModel.Children.
			this.RootModel = new GraphElement();
			this.RootInfo = new GraphElement();
			this.Grid = new Grid();
			// Each holder starts hidden, matching the false initial value of its display flag.
			this.mInfillIDRoot = new GraphElement();
			this.mInfillIDRoot.Visible = false;
			this.RootInfo.Children.Add(this.mInfillIDRoot);
			this.mInfillThicknessRoot = new GraphElement();
			this.mInfillThicknessRoot.Visible = false;
			this.RootInfo.Children.Add(this.mInfillThicknessRoot);
			this.mInfillCompRoot = new GraphElement();
			this.mInfillCompRoot.Visible = false;
			this.RootInfo.Children.Add(this.mInfillCompRoot);
			this.mEdgeIDRoot = new GraphElement();
			this.mEdgeIDRoot.Visible = false;
			this.RootInfo.Children.Add(this.mEdgeIDRoot);

			// The lock textures are built from the bitmap resources once, here, rather than per
			// button.
			var openData = Utility.getBitmapData(Properties.Resources.lock_open, true);
			var closedData = Utility.getBitmapData(Properties.Resources.lock_closed, true);

			this.mLockOpenTex = new Texture(openData, 4, Properties.Resources.lock_open.Width, Properties.Resources.lock_open.Height);
			this.mLockClosedTex = new Texture(closedData, 4, Properties.Resources.lock_closed.Width, Properties.Resources.lock_closed.Height);
		}

		/// <summary>
		/// Whether the current model has no vertices
		/// </summary>
		public bool ModelIsEmpty() {
			return this.Model.VertCount == 0;
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// True when any changed-element list is non-empty or either validity flag is false,
		/// meaning Update has work to do.
		/// </summary>
		public bool NeedsUpdate()
		{
			return SceneUpdater.VertexChanged.Count() > 0 || SceneUpdater.EdgeChanged.Count() > 0 ||
				SceneUpdater.FaceChanged.Count() > 0 || SceneUpdater.AddonInfillChanged.Count() > 0 ||
				!this.SceneUpdater.AreBlockValid || !this.SceneUpdater.AreObjectsValid;
		}
		/// <summary>
		/// Brings the scene in line with the model. Changed elements are rebuilt first, then new
		/// ones are added and vanished ones removed. The snapshot is refreshed after that, followed
		/// by blocks or objects and the grid, and Validate runs last.
		/// </summary>
		public void Update()
		{
			// These Except queries are lazy, and they read the snapshot sets each time they are
			// enumerated. All loops over them must run before the snapshot is cleared and refilled
			// below.
			IEnumerable<WireframeVertex> newVerts = Model.Verts.Except(vertices);
			IEnumerable<WireframeEdge> newEdges = Model.Edges.Except(edges);
			IEnumerable<WireframeFace> newFaces = Model.Faces.Except(faces);
			IEnumerable<WireframeAddonInfill> newAddonInfills = Model.AddonInfills.Except(addonInfills);
			IEnumerable<WireframeVertex> vertRemove = vertices.Except(Model.Verts);
			IEnumerable<WireframeEdge> edgeRemove = edges.Except(Model.Edges);
			IEnumerable<WireframeFace> faceRemove = faces.Except(Model.Faces);
			IEnumerable<WireframeAddonInfill> addonInfillRemove = addonInfills.Except(Model.AddonInfills);
			// Rebuilds changed elements that still exist in the model. Deleted ones are dropped by
			// Intersect, and brand-new ones are left to the add loops so that they are built only
			// once.
			foreach (WireframeVertex vertex in this.SceneUpdater.VertexChanged.Intersect(Model.Verts).Except(newVerts))
			{
				RemoveGraphElement(vertex);
				AddGraphElement(vertex);
			}
			foreach (WireframeEdge edge in this.SceneUpdater.EdgeChanged.Intersect(Model.Edges).Except(newEdges))
			{
				RemoveGraphElement(edge);
				AddGraphElement(edge);
			}
			foreach (WireframeFace face in this.SceneUpdater.FaceChanged.Intersect(Model.Faces).Except(newFaces))
			{
				RemoveGraphElement(face);
				AddGraphElement(face);
			}
			foreach (WireframeAddonInfill addonInfill in this.SceneUpdater.AddonInfillChanged.Intersect(Model.AddonInfills).Except(newAddonInfills))
			{
				RemoveGraphElement(addonInfill);
				AddGraphElement(addonInfill);
			}
			// Elements absent from the previous snapshot get scene nodes here.
			foreach (WireframeVertex vertex in newVerts)
			{
				AddGraphElement(vertex);
			}
			foreach (WireframeEdge edge in newEdges)
			{
				AddGraphElement(edge);
			}
			foreach (WireframeFace face in newFaces)
			{
				AddGraphElement(face);
			}
			foreach (WireframeAddonInfill addonInfill in newAddonInfills)
			{
				AddGraphElement(addonInfill);
			}
			// Elements that left the model still hold their scene references. RemoveGraphElement
			// detaches those nodes and nulls the references.
			foreach (WireframeVertex vertex in vertRemove)
			{
				RemoveGraphElement(vertex);
			}
			foreach (WireframeEdge edge in edgeRemove)
			{
				RemoveGraphElement(edge);
			}
			foreach (WireframeFace face in faceRemove)
			{
				RemoveGraphElement(face);
			}
			foreach (WireframeAddonInfill addonInfill in addonInfillRemove)
			{
				RemoveGraphElement(addonInfill);
			}

			// The snapshot is refilled only after every lazy diff above has been enumerated.
			vertices.Clear();
			vertices.UnionWith(Model.Verts);
			edges.Clear();
			edges.UnionWith(Model.Edges);
			faces.Clear();
			faces.UnionWith(Model.Faces);
			addonInfills.Clear();
			addonInfills.UnionWith(Model.AddonInfills);

			// Block rebuilding takes precedence. For a BuildingBlockStructure with invalid blocks,
			// UpdateStructureObjects is not called in the same pass.
			BuildingBlockStructure blocks = this.Structure as BuildingBlockStructure;
			if (blocks != null && !this.SceneUpdater.AreBlockValid)
			{
				this.UpdateBlocks();
			}
			else if (this.Structure != null && !this.SceneUpdater.AreObjectsValid)
			{
				this.UpdateStructureObjects();
			}
			this.updateBB();
			// The grid is fitted to the model root when it is visible, otherwise to the execution
			// root. If neither applies, the grid is only invalidated.
			if (this.RootModel.Visible)
			{
				this.Grid.Postrender();
				this.Grid.Update(this.RootModel);
			}
			else if (this.RootExecution != null)
			{
				this.Grid.Postrender();
				this.Grid.Update(this.RootExecution);
			}
			Invalidate(this.Grid);

			// Runs last, so the changed lists and flags consumed above are acknowledged only after
			// the scene is rebuilt.
			this.SceneUpdater.Validate();
		}
		/// <summary>
		/// Forces every vertex, edge and face to be rebuilt and invalidates blocks and objects.
		/// Update then rebuilds those too and handles add-on infills through its normal diff.
		/// </summary>
		public void UpdateAll()
		{
			foreach (WireframeVertex vertex in this.Structure.Wireframe.Verts)
			{
				RemoveGraphElement(vertex);
				AddGraphElement(vertex);
			}
			foreach (WireframeEdge edge in this.Structure.Wireframe.Edges)
			{
				RemoveGraphElement(edge);
				AddGraphElement(edge);
			}
			foreach (WireframeFace face in this.Structure.Wireframe.Faces)
			{
				RemoveGraphElement(face);
				AddGraphElement(face);
			}
			this.SceneUpdater.InvalidateBlocks();
			this.SceneUpdater.InvalidateObjects();
			this.Update();
		}

		/// <summary>
		/// Detaches every element's scene nodes but leaves the model and snapshot untouched. In the
		/// following Update, elements count as neither new nor removed, so only those listed as
		/// changed are re-added, while blocks or objects are rebuilt because both flags were
		/// invalidated.
		/// </summary>
		public void Clear()
		{
			foreach (WireframeVertex vertex in this.Structure.Wireframe.Verts)
			{
				RemoveGraphElement(vertex);
			}
			foreach (WireframeEdge edge in this.Structure.Wireframe.Edges)
			{
				RemoveGraphElement(edge);
			}
			foreach (WireframeFace face in this.Structure.Wireframe.Faces)
			{
				RemoveGraphElement(face);
			}
			foreach (WireframeAddonInfill addonInfill in this.Structure.Wireframe.AddonInfills) {
				RemoveGraphElement(addonInfill);
			}
			this.SceneUpdater.InvalidateBlocks();
			this.SceneUpdater.InvalidateObjects();
			this.Update();
		}

		/// <summary>
		/// Scans RootModel's children from the end and returns the first Block whose WireframeRef
		/// is the given building block, or null when there is none.
		/// </summary>
		public Block GetBlock(BuildingBlock buildingBlock)
		{
			for (int i = this.RootModel.Children.Count - 1; i >= 0; i--)
			{
				GraphElement child = this.RootModel.Children[i];
				if (child is Block)
				{
					if (child != null && child.WireframeRef == buildingBlock) return (Block)child;
				}
			}
			return null;
		}
		/// <summary>
		/// Discards every Block under RootModel and builds a fresh one for each building block in
		/// each chain. Each new Block carries its face polygons, hidden dimensions with lock
		/// buttons and, for PB023 and PB024, an angle arc and label. Update calls it only when the
		/// structure is a BuildingBlockStructure.
		/// </summary>
		private void UpdateBlocks(bool force = false)
		{
			// Delete old blocks
			BuildingBlockStructure blocks = this.Structure as BuildingBlockStructure;
			// Iterates backwards so that RemoveAt does not shift the indices still to be visited.
			for (int i = this.RootModel.Children.Count - 1; i >= 0; i--)
			{
				GraphElement child = this.RootModel.Children[i];
				if (child is Block)
				{
					if (child != null)
					{
						child.Postrender();
						this.RootModel.Children.RemoveAt(i);
					}
				}
			}
			GlmSharp.mat4 invertMat = GlmSharp.mat4.Identity;
			invertMat[3, 2] = 2f;
			GlmSharp.vec3 dimColor = new GlmSharp.vec3(0, 0, 0);
			foreach (BuildingBlockChain chain in blocks.Blocks.Chains)
			{
				foreach (BuildingBlock block in chain.Blocks)
				{
					List<List<GlmSharp.vec2>> faces = new List<List<GlmSharp.vec2>>();
					List<GlmSharp.mat4> transforms = new List<GlmSharp.mat4>();
					foreach (WireframeFace face in block.Model.Faces)
					{
						// Faces lying on the ground are skipped, so the faces and transforms lists
						// stay aligned pair by pair.
						if (!face.LiesOnGround)
						{
							Matrix4x4 matrix4 = face.Transform;
							// Copies the kernel matrix into a glm matrix element by element, the
							// same conversion GetMat4 performs.
							GlmSharp.mat4 tmatrix4 = new GlmSharp.mat4(
								(float)matrix4.m11, (float)matrix4.m12, (float)matrix4.m13, (float)matrix4.m14,
								(float)matrix4.m21, (float)matrix4.m22, (float)matrix4.m23, (float)matrix4.m24,
								(float)matrix4.m31, (float)matrix4.m32, (float)matrix4.m33, (float)matrix4.m34,
								(float)matrix4.m41, (float)matrix4.m42, (float)matrix4.m43, (float)matrix4.m44
							);
							faces.Add(this.getFaceVertexCoordinates(face));
							transforms.Add(tmatrix4 * invertMat);
						}
					}
					Block sBlock = new Block(block, faces, transforms);
					// The shape is computed from W before the dimensions are created, so
					// CreateDimensions runs on the shape this step has just produced.
					if (block is IBlock) ((IBlock)block)?.ComputeShapeFromW();
					block.CreateDimensions();
					foreach (ParametricObjectDimension dim in block.Dimensions)
					{
						GlmSharp.vec3 start = new GlmSharp.vec3((float)dim.Start.x, (float)dim.Start.y, (float)dim.Start.z);
						GlmSharp.vec3 startRef = new GlmSharp.vec3((float)dim.StartRef.x, (float)dim.StartRef.y, (float)dim.StartRef.z);
						GlmSharp.vec3 end = new GlmSharp.vec3((float)dim.End.x, (float)dim.End.y, (float)dim.End.z);
						GlmSharp.vec3 endRef = new GlmSharp.vec3((float)dim.EndRef.x, (float)dim.EndRef.y, (float)dim.EndRef.z);
						// The offset from the reference point sets the dimension's direction and
						// distance. For example, startRef (0,0,0) and start (0,100,0) give
						// direction (0,1,0) and length 100.
						GlmSharp.vec3 sp = start - startRef;
						Dimension sDim = new Dimension(dim, (GlmSharp.dvec3)startRef, (GlmSharp.dvec3)endRef, (GlmSharp.dvec3)sp.Normalized, sp.Length);
						sDim.Visible = false;
						sDim.RecursiveColor(dimColor);
						sDim.MaxSize = 3.0;
						sBlock.Children.Add(sDim);
						// The lock button's callback stores the new lock state, notifies an
						// IBlock, and then rebuilds every block. That rebuild discards this button
						// and the Block that holds it and creates new ones.
						if (dim.IsLockable)
						{
							TextureButton button = new TextureButton(this.mLockClosedTex, this.mLockOpenTex, delegate(bool state)
								{
									dim.IsLocked = state;
									if (block is IBlock)
										((IBlock)block).DimensionChanged(dim);
									this.UpdateBlocks(true);
								}, dim.IsLocked);
							// In GlmSharp's column-major constructor, the last four values form
							// the translation column. Post-multiplying therefore shifts the button
							// by (1, 0, -1) in its own local space.
							button.Transform *= new GlmSharp.mat4(
									1f, 0f, 0f, 0f,
									0f, 1f, 0f, 0f,
									0f, 0f, 1f, 0f,
									1f, 0f, -1f, 1f
							);
							// Centres the button at the midpoint between start and end, inside a
							// billboard oriented along start - end, and keeps it hidden initially.
							RelativeScale scale = new RelativeScale(1f / 40f, 1000f, 2000 * 5.25f * 1);
							scale.SetPosition((start + end) / 2);
							scale.Children.Add(button);
							Billboard bb = new Billboard(start - end, (start + end) * 0.5f);
							bb.Children.Add(scale);
							bb.Visible = false;
							sBlock.Children.Add(bb);
						}
					}
					// Draws the angle annotation. v1 is the corner point, v2 a horizontal
					// reference point, and v3 the point one Width along the diagonal from v1. The
					// arc is then swept around v1 from the direction in dir.
					if ((block is PB023)||(block is PB024))
					{
						double angle;
						ParametricObjectDimension angleDim;
						Vect3F v1, v2, v3, dir;
						if (block is PB023)
						{
							PB023 natural = block as PB023;
							angle = natural.Alpha;
							angleDim = natural.AngleDimension;
							v1 = new Vect3F((Vect2F)natural.Transform(new Vect2(-natural.Width, -natural.D1)), 0f);
							v2 = new Vect3F((Vect2F)natural.Transform(new Vect2(-(natural.Width) * 2, -(natural.D1 + natural.Width / 3))), 0f);
							double height = -natural.D1 + natural.Depth;
							double c = -natural.Width * height / -natural.Width;
							v3 = new Vect3F((Vect2F)natural.Transform(new Vect2(-natural.Width * 2, c)), 0f);
							v3 = v1 + (float)natural.Width * (v3 - v1).Normalized;
							// For PB023 the arc starts from the diagonal v3 - v1; for PB024 it
							// starts from the horizontal v2 - v1.
							dir = v3 - v1;
						}
						else
						{
							PB024 inverse = block as PB024;
							angle = inverse.Alpha;
							angleDim = inverse.AngleDimension;
							v1 = new Vect3F((Vect2F)inverse.Transform(new Vect2(inverse.Width, -inverse.D1)), 0f);
							v2 = new Vect3F((Vect2F)inverse.Transform(new Vect2(inverse.Width * 2, -(inverse.D1 + inverse.Width / 3))), 0f);
							double height = -inverse.D1 + inverse.Depth;
							double c = -inverse.Width * height / -inverse.Width;
							v3 = new Vect3F((Vect2F)inverse.Transform(new Vect2(inverse.Width * 2, c)), 0f);
							v3 = v1 + (float)inverse.Width * (v3 - v1).Normalized;
							dir = v2 - v1;
						}

						SGLineGroup lineGroup = new SGLineGroup();
						GlmSharp.vec3 v1_ = new GlmSharp.vec3(v1.x, v1.y, v1.z);
						GlmSharp.vec3 v2_ = new GlmSharp.vec3(v2.x, v2.y, v2.z);
						GlmSharp.vec3 v3_ = new GlmSharp.vec3(v3.x, v3.y, v3.z);
						// horizontal line label: 
						Kernel.dotnet.SceneGraph.Line gl_h = new Kernel.dotnet.SceneGraph.Line(v1_, v2_);
						lineGroup.AddLine(gl_h);
						// start of diagonal label: 
						Kernel.dotnet.SceneGraph.Line gl_d1 = new Kernel.dotnet.SceneGraph.Line(v1_, v3_);
						lineGroup.AddLine(gl_d1);
						
						// Create Arc
						Vect3F x_achse = new Vect3F(1f, 0f, 0f);
						// Acos gives only the unsigned angle between dir and the X axis (0 to π),
						// so the sign is taken from the Z component of their cross product. For
						// example, dir (0,-1,0) gives acos(0) = π/2, and X × dir = (0,0,-1), which
						// flips it to -π/2.
						double angle_diag_x = Math.Acos(Vect3F.Dot(dir, x_achse) / (Vect3F.GetLength(dir) * Vect3F.GetLength(x_achse)));
						dir.Normalize(); x_achse.Normalize();
						Vect3F y = x_achse.Cross(dir);
						if (y.z < 0f)
							angle_diag_x = -angle_diag_x;
						// Rotates the arc into the start direction, and the translation row then
						// places its centre at v1.
						Matrix4x4 matrix = Matrix4x4.CreateRotationZ(angle_diag_x);
						matrix.m41 = v1_.x;
						matrix.m42 = v1_.y;
						matrix.m43 = v1_.z;
						// Converts degrees to radians and draws one-degree chords of radius 300
						// from 0 up to alpha. For example, 45° gives 45 segments. An angle below
						// 1° yields no segments.
						float alpha = (float)(angle * Math.PI / 180f);
						for (double position = (2f * Math.PI / 360f); position <= alpha; position += 2f * Math.PI / 360f)
						{
							double d1x = 300 * Math.Cos(position - (2f * Math.PI / 360f));
							double d1y = 300 * Math.Sin(position - (2f * Math.PI / 360f));
							double d2x = 300 * Math.Cos(position);
							double d2y = 300 * Math.Sin(position);
							Vect3F p1 = (Vect3F)matrix.HomogeneTransform((Vect)new Vect3F(d1x, d1y, 0));
							Vect3F p2 = (Vect3F)matrix.HomogeneTransform((Vect)new Vect3F(d2x, d2y, 0));

							Kernel.dotnet.SceneGraph.Line gl_arc = new Kernel.dotnet.SceneGraph.Line(new GlmSharp.vec3(p1.x, p1.y, p1.z), new GlmSharp.vec3(p2.x, p2.y, p2.z));
							lineGroup.AddLine(gl_arc);
						}
						lineGroup.Visible = false;
						sBlock.Children.Add(lineGroup);

						// Angle Label: 
						string angleText = Math.Round(angle).ToString();
						AngleDimLabel dimAngleLabel = new AngleDimLabel(angleText, angleDim);
						RelativeScale scaleAngle = new RelativeScale(1f / 1000f, 100, 20000);
						scaleAngle.Children.Add(dimAngleLabel);
						// The angle label sits halfway between the horizontal reference point and
						// the diagonal point, inside a vertical billboard.
						VerticalBillboard billboard = new VerticalBillboard((v2_ + v3_) / 2);
						billboard.Children.Add(scaleAngle);
						billboard.Visible = false;
						sBlock.Children.Add(billboard);
					}
					// The block is added with all its children in place, so one Invalidate covers
					// the whole subtree.
					this.RootModel.Children.Add(sBlock);
					Invalidate(sBlock);
				}
			}
		}
		/// <summary>
		/// Rebuilds dimension overlays for plain structures. Old Blocks and Dimensions under
		/// RootModel are removed, then each object's dimensions are added directly to RootModel and
		/// shown immediately.
		/// </summary>
		private void UpdateStructureObjects()
		{
			Structure structure = this.Structure;
			// Delete old blocks
			if (structure == null || this.SceneUpdater.AreObjectsValid) return;
			for (int i = (this.RootModel.Children.Count - 1); i >= 0; i--)
			{
				GraphElement child = this.RootModel.Children[i];
				if (child is Block)
				{
					if (child != null)
					{
						child.Postrender();
						this.RootModel.Children.RemoveAt(i);
					}
				} else if (child is Dimension) {
					if (child != null)
					{
						child.Postrender();
						this.RootModel.Children.RemoveAt(i);
					}
				}
			}
			GlmSharp.mat4 invertMat = GlmSharp.mat4.Identity;
			invertMat[3, 2] = 2f;
			GlmSharp.vec3 dimColor = new GlmSharp.vec3(0, 0, 0);
			foreach (ParametricObject obj in this.Structure.Objects)
			{
				List<List<GlmSharp.vec2>> faces = new List<List<GlmSharp.vec2>>();
				List<GlmSharp.mat4> transforms = new List<GlmSharp.mat4>();
				obj.CreateDimensions();
				foreach (ParametricObjectDimension dim in obj.Dimensions)
				{
					GlmSharp.vec3 start = new GlmSharp.vec3((float)dim.Start.x, (float)dim.Start.y, (float)dim.Start.z);
					GlmSharp.vec3 startRef = new GlmSharp.vec3((float)dim.StartRef.x, (float)dim.StartRef.y, (float)dim.StartRef.z);
					GlmSharp.vec3 end = new GlmSharp.vec3((float)dim.End.x, (float)dim.End.y, (float)dim.End.z);
					GlmSharp.vec3 endRef = new GlmSharp.vec3((float)dim.EndRef.x, (float)dim.EndRef.y, (float)dim.EndRef.z);
					GlmSharp.vec3 sp = start - startRef;
					Dimension sDim = new Dimension(dim, (GlmSharp.dvec3)startRef, (GlmSharp.dvec3)endRef, (GlmSharp.dvec3)sp.Normalized, sp.Length);
					sDim.Visible = true;
					sDim.RecursiveColor(dimColor);
					sDim.MaxSize = 3.0;
					this.RootModel.Children.Add(sDim);
					if (dim.IsLockable)
					{
						// Here the callback only records the lock state and does not rebuild
						// anything.
						TextureButton button = new TextureButton(this.mLockClosedTex, this.mLockOpenTex, delegate(bool state)
							{
								dim.IsLocked = state;
							}, dim.IsLocked);
						button.Transform *= new GlmSharp.mat4(
								1f, 0f, 0f, 0f,
								0f, 1f, 0f, 0f,
								0f, 0f, 1f, 0f,
								1f, 0f, -1f, 1f
						);
						// Same placement as the block lock buttons, but with a smaller 1/70
						// relative scale.
						RelativeScale scale = new RelativeScale(1f / 70f, 1000f, 2000 * 5.25f * 1);
						scale.SetPosition((start + end) / 2);
						scale.Children.Add(button);
						Billboard bb = new Billboard(start - end, (start + end) * 0.5f);
						bb.Children.Add(scale);
						bb.Visible = false;
						this.RootModel.Children.Add(bb);
					}
				}
			}
		}
		/// <summary>
		/// True when the values differ by strictly less than epsilon; for example, 1.0005 and 1.0
		/// are about equal with the default 0.001.
		/// </summary>
		private bool aboutEqual(float f1, float f2, float epsilon = 0.001F) => f1 < f2 + epsilon && f1 > f2 - epsilon;
		/// <summary>
		/// Affects edges only; other element types are ignored. Selection uses the green material,
		/// and otherwise the same default rule as UpdateMaterial applies.
		/// </summary>
		public void UpdateMaterialGreen(WireframeElement element, bool isSelected)
		{
			WireframeEdge edge = element as WireframeEdge;
			if (edge != null)
			{
				(element as WireframeEdge).SceneEdge?.SetMaterial(isSelected ? this.mGreenSelectedMat: edge.EdgeType == null ? this.mDefaultEmptyEdgeMat : this.mDefaultEdgeMat);
			}
		}
		/// <summary>
		/// Selection overrides everything. When not selected, an edge without a type and a face
		/// without an infill type get their fallback materials, and a vertex gets the joint or
		/// plain node material. A face with a non-empty InfillGrid is coloured through its grid
		/// instead of its own infill.
		/// </summary>
		public void UpdateMaterial(WireframeElement element, bool isSelected)
		{
			WireframeEdge edge = element as WireframeEdge;
			if (edge != null)
			{
				edge.SceneEdge?.SetMaterial(isSelected ? this.mSelectedMat: edge.EdgeType == null ? this.mDefaultEmptyEdgeMat : this.mDefaultEdgeMat);
			}
			else if (element is WireframeFace)
			{
				WireframeFace face = element as WireframeFace;
				if (face.InfillGrid.IsEmpty)
				{
					face.SceneInfill?.SetMaterial(isSelected ? this.mSelectedMat : face.InfillType == null ? this.mTypelessMat : this.mDefaultInfillMat);
				}
				else
				{
					this.UpdateMaterial(face.InfillGrid, isSelected);
				}
			}
			else if (element is WireframeVertex)
			{
				(element as WireframeVertex).SceneNode?.SetMaterial(isSelected ? this.mSelectedNodeMat : ((WireframeVertex)element).IsJointNode ? this.mJointNodeMat : this.mDefaultNodeMat);
			}
			else if (element is WireframeAddonInfill)
			{
				WireframeAddonInfill addonInfill = element as WireframeAddonInfill;
				addonInfill.SceneElement?.SetMaterial(isSelected ? this.mSelectedMat : this.mAddonInfillMat);
			}
		}
		/// <summary>
		/// Recursively colours the edges and empty-grid faces of a group and all its subgroups.
		/// Other element types are ignored, and selected faces here use mSelectedNodeMat.
		/// </summary>
		private void UpdateMaterial(WireframeGroup group, bool isSelected)
		{
			foreach (WireframeElement child in group.Elements)
			{
				WireframeEdge edge = child as WireframeEdge;
				if (edge != null)
				{
					edge.SceneEdge?.SetMaterial(isSelected ? this.mSelectedMat: edge.EdgeType == null ? this.mDefaultEmptyEdgeMat : this.mDefaultEdgeMat);
				}
				else if (child is WireframeFace)
				{
					WireframeFace face = child as WireframeFace;
					if (face.InfillGrid.IsEmpty)
					{
						face.SceneInfill?.SetMaterial(isSelected ? this.mSelectedNodeMat : face.InfillType == null ? this.mTypelessMat : this.mDefaultInfillMat);
					}
				}
			}
			foreach (WireframeGroup subGroup in group.SubGroups)
			{
				this.UpdateMaterial(subGroup, isSelected);
			}
		}
		/// <summary>
		/// Postrenders and detaches each label pair from its holder and then forgets the face. Each
		/// pair is tested through its front label only, because setInfillInfo always creates front
		/// and back together.
		/// </summary>
		private void removeInfillInfo(WireframeFace face)
		{
			if (this.mInfillInfos.ContainsKey(face))
			{
				if (this.mInfillInfos[face].FrontID != null)
				{
					this.mInfillInfos[face].FrontID.Postrender();
					this.mInfillInfos[face].BackID.Postrender();
					this.mInfillIDRoot.Children.Remove(this.mInfillInfos[face].FrontID);
					this.mInfillIDRoot.Children.Remove(this.mInfillInfos[face].BackID);
				}
				if (this.mInfillInfos[face].FrontThickness != null)
				{
					this.mInfillInfos[face].FrontThickness.Postrender();
					this.mInfillInfos[face].BackThickness.Postrender();
					this.mInfillThicknessRoot.Children.Remove(this.mInfillInfos[face].FrontThickness);
					this.mInfillThicknessRoot.Children.Remove(this.mInfillInfos[face].BackThickness);
				}
				if (this.mInfillInfos[face].FrontComp != null)
				{
					this.mInfillInfos[face].FrontComp.Postrender();
					this.mInfillInfos[face].BackComp.Postrender();
					this.mInfillCompRoot.Children.Remove(this.mInfillInfos[face].FrontComp);
					this.mInfillCompRoot.Children.Remove(this.mInfillInfos[face].BackComp);
				}
				this.mInfillInfos.Remove(face);
			}
		}
		/// <summary>
		/// Sets visibility on the face's own labels; the holder nodes toggled by the display
		/// properties are not touched.
		/// </summary>
		public void setInfillInfoVisibility(WireframeFace face, bool visible)
		{
			if (this.mInfillInfos.ContainsKey(face))
			{
				if (this.mInfillInfos[face].FrontID != null)
				{
					this.mInfillInfos[face].FrontID.Visible = visible;
					this.mInfillInfos[face].BackID.Visible = visible;
				}
				if (this.mInfillInfos[face].FrontThickness != null)
				{
					this.mInfillInfos[face].FrontThickness.Visible = visible;
					this.mInfillInfos[face].BackThickness.Visible = visible;
				}
				if (this.mInfillInfos[face].FrontComp != null)
				{
					this.mInfillInfos[face].FrontComp.Visible = visible;
					this.mInfillInfos[face].BackComp.Visible = visible;
				}
			}
		}
		/// <summary>
		/// Rebuilds the face's labels from scratch and positions them on both sides of the infill.
		/// It also pushes the edge indicator data to the scene infill, so face.SceneInfill must
		/// already exist.
		/// </summary>
		private void setInfillInfo(WireframeFace face) {
			removeInfillInfo(face);
			// A face without an infill type, with a non-empty grid, or with an empty code name
			// gets labels only when IsLastShowableFace is true.
			if (face.InfillType == null ||
				!face.InfillGrid.IsEmpty || face.CodeName.Length == 0)              // Empty infill doesn't
			{                                                                       // get a label
				if (!face.IsLastShowableFace()) return;
			}
			Label frontID = new Label(face.CodeName);
			Label frontThickness = new Label(face.Thickness);
			Label frontComp = new Label(face.Composition);
			Label backID = new Label(face.CodeName);
			Label backThickness = new Label(face.Thickness);
			Label backComp = new Label(face.Composition);
			GlmSharp.vec3 color = new GlmSharp.vec3(0, 0, 0);
			frontID.RecursiveColor(color);
			frontThickness.RecursiveColor(color);
			frontComp.RecursiveColor(color);
			backID.RecursiveColor(color);
			backThickness.RecursiveColor(color);
			backComp.RecursiveColor(color);
			InfillInfo info = new InfillInfo();
			info.FrontID = frontID;
			info.BackID = backID;
			info.FrontThickness = frontThickness;
			info.BackThickness = backThickness;
			info.FrontComp = frontComp;
			info.BackComp = backComp;
			this.mInfillInfos.Add(face, info);
			this.mInfillIDRoot.Children.Add(frontID);
			this.mInfillIDRoot.Children.Add(backID);
			this.mInfillThicknessRoot.Children.Add(frontThickness);
			this.mInfillThicknessRoot.Children.Add(backThickness);
			this.mInfillCompRoot.Children.Add(frontComp);
			this.mInfillCompRoot.Children.Add(backComp);
			// One (direction, width) entry is built per face edge, in the order of face.Edges. The
			// direction runs along the edge in the covering face's 2D plane, and its orientation
			// flips with the side the face lies on XOR the edge's mirroring. The width is the
			// larger of the two widths on that side.
			face.SceneInfill.Indicators = (byte)face.Indicators;
			List<System.Tuple<GlmSharp.vec2, float>> indicatorsOffset = new List<System.Tuple<GlmSharp.vec2, float>>();
			if (face.Indicators != Kernel.dotnet.Framework.InfillIndicatorsEnum.None && face.CoveringFace != null)
			{
				foreach (WireframeEdge edge in face.Edges)
				{
					Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 p1 = face.CoveringFace.Transform3Dto2D.AffineTransform(edge.StartVertex.Coords);
					Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 p2 = face.CoveringFace.Transform3Dto2D.AffineTransform(edge.EndVertex.Coords);
					GlmSharp.vec2 dir; float area;
					if (face.IsOnLeftOfEdge(edge) ^ edge.Mirrored)
					{
						dir = new GlmSharp.vec2(Kernel.dotnet.Wireframe.Utility.ToVec3((p2 - p1).Normalized));
						area = (float)Math.Max(edge.Abreite_L, edge.Owidth_L);
					}
					else
					{
						dir = new GlmSharp.vec2(Kernel.dotnet.Wireframe.Utility.ToVec3((p1 - p2).Normalized));
						area = (float)Math.Max(edge.Abreite_R, edge.Owidth_R);
					}
					indicatorsOffset.Add(new System.Tuple<GlmSharp.vec2, float>(dir, area));
				}
			}
			face.SceneInfill.IndicatorsOffset = indicatorsOffset;
			// Finds the face's 2D extents. lLeft and lRight become the minimum and maximum
			// corners, while uLeft and uRight become the lowest-leftmost and lowest-rightmost
			// vertices within tolerance. For example, the square (0,0),(100,0),(100,50),(0,50)
			// gives lLeft (0,0), lRight (100,50), uLeft (0,0) and uRight (100,0).
			List<GlmSharp.vec2> faceVertexCoords = getFaceVertexCoordinates(face);
			// The triangle test runs after collinear vertices are dropped, so a rectangle with an
			// extra point on one side still counts as four corners.
			bool isTriangle = getFaceNonColinearVertexCoordinates(face).Count == 3;
			// Find Max Sizes
			GlmSharp.vec3 center = new GlmSharp.vec3(getNoncolinearCenter(face), 0);
			GlmSharp.vec3 uLeft = new GlmSharp.vec3(faceVertexCoords[0], 0);
			GlmSharp.vec3 uRight = new GlmSharp.vec3(faceVertexCoords[0], 0);
			GlmSharp.vec3 lLeft = new GlmSharp.vec3(faceVertexCoords[0], 0);
			GlmSharp.vec3 lRight = new GlmSharp.vec3(faceVertexCoords[0], 0);
			int n = 1;
			for (int i = 1; i < faceVertexCoords.Count; i++)
			{
				if (faceVertexCoords[i].x <= uLeft.x || aboutEqual(faceVertexCoords[i].x, uLeft.x))
				{
					if (faceVertexCoords[i].y <= uLeft.y || aboutEqual(faceVertexCoords[i].y, uLeft.y))
					{
						uLeft = new GlmSharp.vec3(faceVertexCoords[i], 0);
					}
				}
				if (faceVertexCoords[i].x >= uRight.x || aboutEqual(faceVertexCoords[i].x, uRight.x))
				{
					if (faceVertexCoords[i].y <= uRight.y || aboutEqual(faceVertexCoords[i].y, uRight.y))
					{
						uRight = new GlmSharp.vec3(faceVertexCoords[i], 0);
					}
				}
				if (lLeft.x > faceVertexCoords[i].x)
				{
					lLeft.x = faceVertexCoords[i].x;
				}
				if (lLeft.y > faceVertexCoords[i].y)
				{
					lLeft.y = faceVertexCoords[i].y;
				}
				if (lRight.x < faceVertexCoords[i].x)
				{
					lRight.x = faceVertexCoords[i].x;
				}
				if (lRight.y < faceVertexCoords[i].y)
				{
					lRight.y = faceVertexCoords[i].y;
				}
				n++;
			}
			float maxL = lRight.x - lLeft.x;
			float maxH = lRight.y - lLeft.y;
			// A -90° rotation about X, applied to every label after its uniform scale.
			GlmSharp.mat4 tFaceRot = GlmSharp.mat4.Rotate((float)-Math.PI / 2, new GlmSharp.vec3(1, 0, 0));
			double m1, m2, m3, m4;
			// The four margins from GetAbreite each grow by 2% of the face's extent. m1 and m2
			// grow with width and are used as x insets, while m3 and m4 grow with height and are
			// used as y insets. For example, maxL 1000 adds 20 to m1 and m2.
			face.GetAbreite(out m1, out m2, out m3, out m4);
			m1 += maxL * 0.02f;
			m2 += maxL * 0.02f;
			m3 += maxH * 0.02f;
			m4 += maxH * 0.02f;
			// Front labels sit at +iosize along the face's local Z and back labels at ifsize. For
			// example, a thickness of 24 gives 27 and -37.
			float iosize = (float)face.EndInfillType.GetThickness() + 3f;
			float ifsize = (float)(-iosize - 10);
			GlmSharp.vec2 frontThickRect = frontThickness.BoundingRect;
			GlmSharp.vec2 frontCompRect = frontComp.BoundingRect;
			GlmSharp.vec3 transfToton;
			GlmSharp.vec3 tvorne;
			// Triangles anchor both label sets at the vertex centroid. Other faces anchor front
			// labels at the lower-left vertex and back labels at the lower-right vertex, each
			// inset by the margins.
			if (isTriangle)
			{
				transfToton = center + new GlmSharp.vec3(0, (float)(m3 - m4), iosize);
				tvorne = center + new GlmSharp.vec3(0, (float)(m3 - m4), ifsize);
			}
			else
			{
				transfToton = uLeft + new GlmSharp.vec3((float)m1, (float)m3, iosize);
				tvorne = uRight + new GlmSharp.vec3(-(float)m2, (float)m3, ifsize);
			}
			// Clamping the text size to at least 1 keeps the division below from blowing up for
			// empty text.
			GlmSharp.vec2 thickShape = new GlmSharp.vec2(frontThickRect);
			if (thickShape.x < 1)
				thickShape.x = 1;
			if (thickShape.y < 1)
				thickShape.y = 1;

			// The scale fits the text into the free width, and into a quarter of the free height.
			// It is then capped at 2.4 × InfillInfoSize and reduced by 20% on triangles. For
			// example, a free width of 960 over text width 80 gives 12, and (460/4) over text
			// height 10 gives 11.5. The minimum, 11.5, is then capped to 2.4.
			float thickScaleX = (float)Math.Min((maxL - ((float)m1 + (float)m2)) / (thickShape.x), (maxH - ((float)m3 + (float)m4)) / 4 / (thickShape.y));
			thickScaleX = (float)Math.Min(thickScaleX, 2.4 * InfillInfoSize);
			if (isTriangle)
				thickScaleX *= (float)0.8;
			GlmSharp.mat4 mScaleT = GlmSharp.mat4.Scale(new GlmSharp.vec3(thickScaleX));
			// mScaleT[0] is the uniform scale factor. Non-triangles shift the label by half its
			// scaled width, and triangles shift it down by 1.2 scaled heights; the back label uses
			// the opposite vertical shift.
			GlmSharp.vec3 vectorThickness = new GlmSharp.vec3(frontThickRect.x / 2f * mScaleT[0], 0f, 0f);
			if (isTriangle)
				vectorThickness = new GlmSharp.vec3(0, -1.2f * frontThickRect.y * mScaleT[0], 0);
			frontThickness.Transform = face.SceneInfill.Transform * GlmSharp.mat4.Translate(transfToton + vectorThickness) * tFaceRot * mScaleT;
			if (isTriangle)
				vectorThickness = -vectorThickness;
			// Back labels are turned 180° about Y, so they face the opposite side from the front
			// labels.
			backThickness.Transform = face.SceneInfill.Transform * GlmSharp.mat4.Translate(tvorne - vectorThickness) * GlmSharp.mat4.Rotate((float)Math.PI, new GlmSharp.vec3(0, 1, 0)) * tFaceRot * mScaleT;
			GlmSharp.vec2 compShape = new GlmSharp.vec2(frontCompRect);
			float compScale = (float)Math.Min((maxL - ((float)m1 + (float)m2)) / (compShape.x), (maxH - ((float)m3 + (float)m4)) / 4 / (compShape.y));
			compScale = (float)Math.Min(compScale, 2.4 * InfillInfoSize);
			if (isTriangle)
				compScale *= (float)0.8;
			GlmSharp.mat4 mScaleC = GlmSharp.mat4.Scale(new GlmSharp.vec3(compScale));
			GlmSharp.vec3 vectorComp = new GlmSharp.vec3(frontCompRect.x / 2f * mScaleC[0], 0f, 0f);
			if (isTriangle)
				vectorComp = new GlmSharp.vec3(0, -1.2f * frontCompRect.y * mScaleC[0], 0);
			frontComp.Transform = face.SceneInfill.Transform * GlmSharp.mat4.Translate(transfToton + vectorComp) * tFaceRot * mScaleC;
			if (isTriangle)
				vectorComp = -vectorComp;
			backComp.Transform = face.SceneInfill.Transform * GlmSharp.mat4.Translate(tvorne - vectorComp) * GlmSharp.mat4.Rotate((float)Math.PI, new GlmSharp.vec3(0, 1, 0)) * tFaceRot * mScaleC;
			GlmSharp.vec2 codenameRect = frontID.BoundingRect;
			if (codenameRect.x < 1)
				codenameRect.x = 1;
			if (codenameRect.y < 1)
				codenameRect.y = 1;
			float codeNameScaleX = (float)Math.Min((maxL - ((float)m1 + (float)m2)) / (codenameRect.x), (maxH - ((float)m3 + (float)m4)) / 4 / (codenameRect.y));
			codeNameScaleX = (float)Math.Min(codeNameScaleX, 2.4 * InfillInfoSize);
			if (isTriangle)
				codeNameScaleX *= (float)0.8;
			GlmSharp.mat4 mScaleN = GlmSharp.mat4.Scale(new GlmSharp.vec3(codeNameScaleX));
			// The ID label sits horizontally at the centroid, shifted by half the margin
			// difference. Vertically it goes midway between the centroid and the top edge less the
			// label height and m4. On triangles it goes 1.2 scaled label heights above the
			// centroid instead.
			GlmSharp.vec3 centerVector = center + new GlmSharp.vec3((float)m1 / 2 - (float)m2 / 2, 0, 0);
			centerVector.y = (center.y + lRight.y - codenameRect.y - (float)m4) / 2;
			if (isTriangle)
			{
				centerVector.y = center.y + (codeNameScaleX) * ((float)1.2) * codenameRect.y;
			}
			centerVector.z = iosize;
			frontID.Transform = face.SceneInfill.Transform * GlmSharp.mat4.Translate(centerVector) * tFaceRot * mScaleN;

			centerVector.z = ifsize;
			backID.Transform = face.SceneInfill.Transform * GlmSharp.mat4.Translate(centerVector) * GlmSharp.mat4.Rotate((float)Math.PI, new GlmSharp.vec3(0, 1, 0)) * tFaceRot * mScaleN;
		}
		/// <summary>
		/// Walks the subtree and reloads indicators on the first Infill or ExecutionInfill found on
		/// each branch, without descending below it.
		/// </summary>
		public void UpdateIndicators(GraphElement elem)
		{
			if (elem == null) return;
			Infill infill = elem as Infill;
			if (infill != null)
			{
				infill.LoadIndicators();
				infill.InvalidateWithoutScene();
				return;
			}
			ExecutionInfill execInfill = elem as ExecutionInfill;
			if (execInfill != null)
			{
				execInfill.LoadIndicators();
				execInfill.InvalidateWithoutScene();
				return;
			}
			foreach (GraphElement child in elem.Children) UpdateIndicators(child);
		}
		private void removeEdgeInfo(WireframeEdge edge)
		{
			if (this.mEdgeInfos.ContainsKey(edge))
			{
				this.mEdgeInfos[edge].Postrender();
				this.mEdgeIDRoot.Children.Remove(this.mEdgeInfos[edge]);
				this.mEdgeInfos.Remove(edge);
			}
		}
		public void setEdgeInfoVisibility(WireframeEdge edge, bool visible) {
			if (this.mEdgeInfos.ContainsKey(edge))
			{
				this.mEdgeInfos[edge].Visible = visible;
			}
		}
		/// <summary>
		/// Only edges with a non-empty complex contour get a label. SceneEdge must already exist,
		/// because its centre, mapped through the edge matrix, gives the label position.
		/// </summary>
		private void setEdgeInfo(WireframeEdge edge)
		{
			removeEdgeInfo(edge);
			if (edge.ComplexContour == null || edge.ComplexContour.Polys.Count == 0) return;
			GlmSharp.vec3 tedge = (this.getEdgeMatrix(edge) * new GlmSharp.vec4(edge.SceneEdge.Center(), 1f)).xyz;
			GlmSharp.vec3 edir = new GlmSharp.vec3((float)edge.Direction.x, (float)edge.Direction.y, (float)edge.Direction.z);
			Label label = new Label(edge.CodeName);
			label.Pickable = false;
			label.RecursiveColor(new GlmSharp.vec3(0, 0, 0));
			label.SetPosition(new GlmSharp.vec3(0, 0, -(label.Height / 2) - 2));
			// For example, a 1000-long edge with a label 47 wide gives (1000 - 60) / 47 × 1000 ≈
			// 20000, which the min below caps at 2800. A zero-width label falls back to 4000,
			// which is also capped to 2800.
			float scale = label.Width > 0 ? (this.getEdgeLength(edge) - 60) / label.Width * 1000 : 4000f;
			RelativeScale relScale = new RelativeScale(0.0008f, 1000, (float)Math.Min(scale, 2800));
			Billboard bb = new Billboard(edir, tedge, 200);
			this.mEdgeInfos.Add(edge, bb);
			relScale.Children.Add(label);
			bb.Children.Add(relScale);
			this.mEdgeIDRoot.Children.Add(bb);
		}

		/// <summary>
		/// Load nodes are removed even when the edge has no SceneEdge, and the list is cleared so
		/// that a later rebuild starts empty.
		/// </summary>
		public void RemoveGraphElement(WireframeEdge edge)
		{
			if (edge.SceneEdge != null)
			{
				this.removeEdgeInfo(edge);
				edge.SceneEdge.Postrender();
				this.RootModel.Children.Remove(edge.SceneEdge);
				edge.SceneEdge = null;
			}
			foreach (GraphElement load in edge.SceneLoads)
			{
				load.Postrender();
				this.RootModel.Children.Remove(load);
			}
			edge.SceneLoads.Clear();
		}
		public void RemoveGraphElement(WireframeFace face)
		{
			if (face.SceneInfill != null)
			{
				this.removeInfillInfo(face);
				face.SceneInfill.Postrender();
				this.RootModel.Children.Remove(face.SceneInfill);
				face.SceneInfill = null;
			}
		}

		public void RemoveGraphElement(WireframeAddonInfill addonInfill)
		{
			if (addonInfill.SceneElement != null)
			{
				addonInfill.SceneElement.Postrender();
				this.RootModel.Children.Remove(addonInfill.SceneElement);
				addonInfill.SceneElement = null;
			}
		}

		public void RemoveGraphElement(WireframeVertex vert)
		{
			if (vert.SceneNode != null)
			{
				vert.SceneNode.Postrender();
				this.RootModel.Children.Remove(vert.SceneNode);
				vert.SceneNode = null;
			}
			foreach (TelterelStaticSupport support in vert.SceneSupports)
			{
				support.Postrender();
				this.RootModel.Children.Remove(support);
			}
			vert.SceneSupports.Clear();
		}

		/// <summary>
		/// Does nothing if the edge already has a scene node, so a rebuild must call
		/// RemoveGraphElement first. Direction display, the code-name label and load nodes are
		/// attached here according to the current flags.
		/// </summary>
		public void AddGraphElement(WireframeEdge edge)
		{
			if (edge.SceneEdge != null) return;
			edge.SceneEdge = new Edge(edge, this.getEdgeCrossSection(edge), this.getEdgeMatrix(edge), this.getEdgeLength(edge), this.getEdgeStartCutPlaneList(edge), this.getEdgeEndCutPlaneList(edge), edge.IsStartRunningThrough, edge.IsEndRunningThrough);
			RootModel.Children.Add(edge.SceneEdge);
			// An existing contour with no polygons always gets the default material. Otherwise an
			// edge without a type gets the empty material. Edges without contour polygons are
			// drawn in basic mode.
			if (edge.ComplexContour != null && edge.ComplexContour.Polys.Count == 0) {
				edge.SceneEdge.SetMaterial(this.mDefaultEdgeMat);
			}
			else
			{
				edge.SceneEdge.SetMaterial(edge.EdgeType == null ? this.mDefaultEmptyEdgeMat : this.mDefaultEdgeMat);
			}
			if (edge.ComplexContour == null || edge.ComplexContour.Polys.Count == 0) {
				edge.SceneEdge.Basic(true);
			}
			if (this.mDisplayEdgeDir)
			{
				if (this.CurrentGroup.SubGroups.SelectMany(group => group.Edges).Contains(edge))
				{
					edge.SceneEdge.DisplayDir(true);
				}
			}
			this.setEdgeInfo(edge);
			// Loads are built only while ShowStatic is on; the ShowStatic setter calls
			// InvalidateGraphElement on edges with loads and runs Update.
			if (this.ShowStatic)
			{
				foreach (WireframeLoad load in edge.Loads)
				{
					GraphElement sLoad = load.CreateSceneLoad();
					edge.SceneLoads.Add(sLoad);
					RootModel.Children.Add(sLoad);
				}
			}
			Invalidate(edge.SceneEdge);
		}
		/// <summary>
		/// Builds the infill node from the face's local 2D polygon and transform, then attaches its
		/// labels, symbol lines and indicators. Returns at once when a node already exists.
		/// </summary>
		public void AddGraphElement(WireframeFace face)
		{
			if (face.SceneInfill != null) return;
			GlmSharp.mat4 tInfill = new GlmSharp.mat4(
				(float)face.Transform.m11, (float)face.Transform.m12, (float)face.Transform.m13, (float)face.Transform.m14,
				(float)face.Transform.m21, (float)face.Transform.m22, (float)face.Transform.m23, (float)face.Transform.m24,
				(float)face.Transform.m31, (float)face.Transform.m32, (float)face.Transform.m33, (float)face.Transform.m34,
				(float)face.Transform.m41, (float)face.Transform.m42, (float)face.Transform.m43, (float)face.Transform.m44
			);
			List<GlmSharp.vec2> faceVertexCoordinates = this.getFaceVertexCoordinates(face);
			if (face.SceneInfill == null)
			{
				face.SceneInfill = new Infill(face, faceVertexCoordinates);
				this.RootModel.Children.Add(face.SceneInfill);
			}
			else
			{
				face.SceneInfill.Polygon = faceVertexCoordinates;
			}
			// The last assignment wins. A face without an infill type always ends up typeless, and
			// a face with a grid is drawn transparent unless it is the last showable face.
			if (face.InfillGrid.IsEmpty)
			{
				face.SceneInfill.SetMaterial(this.mDefaultInfillMat);
			}
			else
			{
				face.SceneInfill.SetMaterial(face.IsLastShowableFace() ? this.mDefaultInfillMat : this.mTransparentMat);
			}
			if (face.InfillType == null) {
				face.SceneInfill.SetMaterial(this.mTypelessMat);
			}
			face.SceneInfill.Transform = tInfill;
			this.setInfillInfo(face);
			// Symbol points arrive in world space. They are mapped into the infill's local frame
			// with the inverse transform and then shifted by half the margin differences, so
			// margins t1 30 and t2 10 shift x by +10.
			List<List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>> symbols = new List<List<Kernel.dotnet.MathUtils.LinearAlgebra.Vect3>>();
			List<int> symbolLength = new List<int>();
			List<bool> symbolInfo = new List<bool>();
			face.GetInfillSymbollLines(symbols, symbolLength, symbolInfo);
			double t1, t2, t3, t4;
			face.GetAbreite(out t1, out t2, out t3, out t4);
			GlmSharp.mat4 invTInfill = face.SceneInfill.Transform.Inverse;
			List<List<GlmSharp.vec2>> newSymbols = new List<List<GlmSharp.vec2>>();
			for (int i = 0; i < symbols.Count; i++)
			{
				newSymbols.Add(new List<GlmSharp.vec2>());
				for (int j = 0; j < symbols[i].Count; j++)
				{
					GlmSharp.vec4 symbol = new GlmSharp.vec4((float)symbols[i][j].x, (float)symbols[i][j].y, (float)symbols[i][j].z, 1f);
					symbol = invTInfill * symbol;
					newSymbols[i].Add(new GlmSharp.vec2(symbol.x + ((float)t1 - (float)t2) / 2, symbol.y + ((float)t3 - (float)t4) / 2));
				}
			}
			face.SceneInfill.SetSymbolLines(newSymbols, symbolLength, symbolInfo);
			// The infill's own label flags are copied from the current display settings, so a
			// rebuilt face keeps the active mode.
			face.SceneInfill.ThicknessVisible = this.mDisplayInfillThickness;
			face.SceneInfill.CompositionVisible = this.mDisplayInfillComposition;
			face.SceneInfill.IDVisible = this.mDisplayInfillID;
			this.UpdateIndicators(face.SceneInfill);
			Invalidate(face.SceneInfill);
		}
		/// <summary>
		/// Projects the add-on infill's vertices into its local 2D frame. Clockwise outlines are
		/// reversed to counter-clockwise, and the node is then offset along local Z by Offset.
		/// </summary>
		public void AddGraphElement(WireframeAddonInfill addonInfill)
		{
			if (addonInfill.SceneElement != null) return;
			GlmSharp.mat4 invTInfill = addonInfill.Transform.Inverse;
			IEnumerable<GlmSharp.vec3> vertices = addonInfill.getVertices();
			List<GlmSharp.vec2> infillVerts = new List<GlmSharp.vec2>();
			foreach (GlmSharp.vec3 vertex in vertices) {
				infillVerts.Add((invTInfill * new GlmSharp.vec4(vertex, 1.0f)).xy);
			}
			if (Utility.IsClockwise(infillVerts))
				infillVerts.Reverse();

			addonInfill.SceneElement = new Infill(addonInfill, infillVerts);
			addonInfill.SceneElement.Tag = SelectionTag.MullionInfills;
			addonInfill.SceneElement.Transform = addonInfill.Transform * GlmSharp.mat4.Translate(0f, 0f, addonInfill.Offset);
			addonInfill.SceneElement.SetMaterial(this.mAddonInfillMat);
			addonInfill.SceneElement.Visible = this.displayAddonInfill;
			this.RootModel.Children.Add(addonInfill.SceneElement);
			Invalidate(addonInfill.SceneElement);
		}
		/// <summary>
		/// The node is visible only when nodes are displayed and the vertex's group is one of
		/// CurrentGroup's subgroups, the same rule CurrentVisibleVerts uses. Its EdgeIDRoot holds
		/// one numbered marker per attached end edge and a normal line.
		/// </summary>
		public void AddGraphElement(WireframeVertex vertex)
		{
			if (vertex.SceneNode != null) return;
			vertex.SceneNode = new Node(vertex, new GlmSharp.vec3((float)vertex.Coords.x, (float)vertex.Coords.y, (float)vertex.Coords.z));
			vertex.SceneNode.SetMaterial(vertex.IsJointNode ? this.mJointNodeMat : this.mDefaultNodeMat);
			vertex.SceneNode.Visible = this.mDisplayNodes && this.CurrentGroup.SubGroups.Contains(vertex.Group);

			vertex.SceneNode.EdgeIDRoot = new GraphElement();
			vertex.SceneNode.EdgeIDRoot.Visible = this.mDisplayNodeNumbers;
			vertex.SceneNode.Children.Add(vertex.SceneNode.EdgeIDRoot);

			RootModel.Children.Add(vertex.SceneNode);
			Invalidate(vertex.SceneNode);

			vertex.SceneNode.EdgeIDRoot.Postrender();
			vertex.SceneNode.EdgeIDRoot.Children.Clear();
			bool isValid = vertex.IsNumberingValid;
			foreach (WireframeEndEdge ee in vertex.EndEdges.EndEdges)
			{
				WireframeEdge edge = ee.Edge;
				if (edge != null)
				{
					// Numbers are shown 1-based. When the vertex's numbering is invalid, markers
					// use the invalid cylinder material and labels are darkened.
					Label label = new Label((ee.Number + 1).ToString());
					EndEdge cylinder = new EndEdge(ee);
					if (isValid)
					{
						cylinder.SetMaterial(this.mCylinderMat);
					}
					else
					{
						cylinder.SetMaterial(this.mInvalidCylinderMat);
						label.RecursiveColor(new GlmSharp.vec3(0.1f, 0.1f, 0.1f));
					}
					label.Transform = GlmSharp.mat4.Translate(new GlmSharp.vec3(0, -3 * label.Height / 2, 21)) * GlmSharp.mat4.RotateX((float)-Math.PI / 2) * GlmSharp.mat4.Scale(3f);
					cylinder.Transform = FrameworkScene.ComputeEndEdgeTransform(ee, this.mNodeNumbersSize);
					cylinder.Children.Add(label);
					vertex.SceneNode.EdgeIDRoot.Children.Add(cylinder);
				}
			}
			Vect normalVect = vertex.Normal;
			// Draws the vertex normal as a line running from 50 to 400 units along it.
			vertex.SceneNode.EdgeIDRoot.Children.Add(new Kernel.dotnet.SceneGraph.Line(Kernel.dotnet.Wireframe.Utility.ToVec3(normalVect * 50), Kernel.dotnet.Wireframe.Utility.ToVec3(normalVect * 400), new GlmSharp.vec4(0, 0, 0, 1)));

			// Support nodes are rebuilt only while ShowStatic is on.
			vertex.SceneSupports.Clear();
			if (this.ShowStatic)
			{
				foreach (TelterelStaticSupportProperties prop in vertex.SupportProperties)
				{
					TelterelStaticSupport support = new TelterelStaticSupport(prop, -1);
					vertex.SceneSupports.Add(support);
					RootModel.Children.Add(support);
				}
			}
		}
		public bool ShowInfillIndicators { get; set; }
		private bool mShowStatic;
		/// <summary>
		/// Calls InvalidateGraphElement on vertices with supports and edges with loads, since only
		/// these depend on the flag, then runs Update.
		/// </summary>
		public bool ShowStatic
		{
			get
			{
				return this.mShowStatic;
			}
			set
			{
				if (this.mShowStatic == value) return;
				this.mShowStatic = value;
				foreach (WireframeVertex vertex in this.Model.Verts)
				{
					if (vertex.SupportProperties.Count > 0) vertex.InvalidateGraphElement();
				}
				foreach (WireframeEdge edge in this.Model.Edges)
				{
					if (edge.Loads.Count > 0) edge.InvalidateGraphElement();
				}
				this.Update();
			}
		}
		/// <summary>
		/// Edges with a type and contour polygons use their profile. Otherwise they get an
		/// equilateral triangle of circumradius 17.5 with corners at 210°, 330° and 90°: about
		/// (-15.2,-8.75), (15.2,-8.75) and (0,17.5).
		/// </summary>
		private List<List<GlmSharp.vec2>> getEdgeCrossSection(WireframeEdge edge)
		{
			List<List<GlmSharp.vec2>> ret = new List<List<GlmSharp.vec2>>();
			if (edge.EdgeType != null && edge.ComplexContour != null && edge.ComplexContour.Polys.Count > 0)
			{
				ret = edge.ComplexContour.PolysGLM;
			}
			else
			{
				// Edges without a profile are shown as a small triangle
				double size = 35;
				ret = new List<List<GlmSharp.vec2>>();
				List<GlmSharp.vec2> triangle = new List<GlmSharp.vec2>();
				double angle1 = 7 * Math.PI / 6;
				double angle2 = 11 * Math.PI / 6;
				double angle3 = Math.PI / 2;
				triangle.Add(new GlmSharp.vec2((float)size / 2f * (float)Math.Cos(angle1), (float)size / 2f * (float)Math.Sin(angle1)));
				triangle.Add(new GlmSharp.vec2((float)size / 2f * (float)Math.Cos(angle2), (float)size / 2f * (float)Math.Sin(angle2)));
				triangle.Add(new GlmSharp.vec2((float)size / 2f * (float)Math.Cos(angle3), (float)size / 2f * (float)Math.Sin(angle3)));
				ret.Add(triangle);
			}
			return ret;
		}
		/// <summary>
		/// Builds a frame whose columns are the inner orientation, the side (dir × inner) and the
		/// edge direction, with its origin at the oriented start vertex. It then spins the frame
		/// about the edge axis by the contour's rotation. A zero-length edge normalises to NaN and
		/// gets a pure translation instead.
		/// </summary>
		private GlmSharp.mat4 getEdgeMatrix(WireframeEdge edge)
		{
			double rotation = 0;
			Vect direction = edge.OrientedEndVertex.Coords - edge.OrientedStartVertex.Coords;
			GlmSharp.vec3 dir = new GlmSharp.vec3((float)direction.x, (float)direction.y, (float)direction.z);
			dir = dir.Normalized;
			if (float.IsNaN(dir.x) || float.IsNaN(dir.y) || float.IsNaN(dir.z))
			{
				return GlmSharp.mat4.Translate((float)edge.OrientedStartVertex.Coords.x, (float)edge.OrientedStartVertex.Coords.y, (float)edge.OrientedStartVertex.Coords.z);
			}
			Vect innerOrientation = edge.GetInnerOrientation();
			GlmSharp.vec3 inner = new GlmSharp.vec3((float)innerOrientation.x, (float)innerOrientation.y, (float)innerOrientation.z);
			inner = inner.Normalized;
			GlmSharp.vec3 side = GlmSharp.vec3.Cross(dir, inner).Normalized;
			GlmSharp.mat4 transform = new GlmSharp.mat4(
				inner.x, inner.y, inner.z, 0f,
				side.x, side.y, side.z, 0f,
				dir.x, dir.y, dir.z, 0f,
				(float)edge.OrientedStartVertex.Coords.x, (float)edge.OrientedStartVertex.Coords.y, (float)edge.OrientedStartVertex.Coords.z, 1f
			);
			if (edge.ComplexContour != null)
			{
				rotation = edge.ComplexContour.Rotation;
			}
			return transform * GlmSharp.mat4.RotateZ((float)rotation);
		}
		private float getEdgeLength(WireframeEdge edge)
		{
			return (float)(edge.OrientedEndVertex.Coords - edge.OrientedStartVertex.Coords).Length;
		}
		private List<System.Tuple<GlmSharp.vec3, GlmSharp.vec3>> getPlaneList(List<EdgeCutPlane> list)
		{
			List<System.Tuple<GlmSharp.vec3, GlmSharp.vec3>> ret = new List<System.Tuple<GlmSharp.vec3, GlmSharp.vec3>>();
			foreach (EdgeCutPlane plane in list)
				ret.Add(new System.Tuple<GlmSharp.vec3, GlmSharp.vec3>(new GlmSharp.vec3((float)plane.Origin.x, (float)plane.Origin.y, (float)plane.Origin.z), new GlmSharp.vec3((float)plane.Normal.x, (float)plane.Normal.y, (float)plane.Normal.z)));
			return ret;
		}
		private List<System.Tuple<GlmSharp.vec3, GlmSharp.vec3>> getEdgeStartCutPlaneList(WireframeEdge edge)
		{
			return this.getPlaneList(edge.BeginEdgeCutPlaneList);
		}
		private List<System.Tuple<GlmSharp.vec3, GlmSharp.vec3>> getEdgeEndCutPlaneList(WireframeEdge edge)
		{
			return this.getPlaneList(edge.EndEdgeCutPlaneList);
		}
		/// <summary>
		/// Takes only the first VertexCountFirstNotRepeated vertices of the face's polygon, in its
		/// own inverse-transformed 2D frame.
		/// </summary>
		private List<GlmSharp.vec2> getFaceVertexCoordinates(WireframeFace face)
		{
			List<GlmSharp.vec2> ret = new List<GlmSharp.vec2>();
			SimplePolygon2 poly = face.GetPolygon2D(face.InverseTransform);
			for (int i = 0; i < poly.VertexCountFirstNotRepeated; i++)
			{
				ret.Add(new GlmSharp.vec2((float)poly.Vertices[i].x, (float)poly.Vertices[i].y));
			}
			return ret;
		}
		/// <summary>
		/// Drops a vertex when its incoming and outgoing directions match within 0.01, then checks
		/// the wrap-around at the first and last vertex. For example,
		/// (0,0),(50,0),(100,0),(100,100),(0,100) loses (50,0).
		/// </summary>
		private List<GlmSharp.vec2> getFaceNonColinearVertexCoordinates(WireframeFace face)
		{
			List<GlmSharp.vec2> ret = this.getFaceVertexCoordinates(face);
			int i = 1;
			while (i < ret.Count - 1)
			{
				if (GlmSharp.vec2.ApproxEqual((ret[i] - ret[i - 1]).Normalized, (ret[i + 1] - ret[i]).Normalized, 0.01f))
				{
					ret.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}
			if (ret.Count >= 3)
			{
				if (GlmSharp.vec2.ApproxEqual((ret[0] - ret[ret.Count - 1]).Normalized, (ret[1] - ret[0]).Normalized, 0.01f))
				{
					ret.RemoveAt(0);
				}
			}
			if (ret.Count >= 3)
			{
				if (GlmSharp.vec2.ApproxEqual((ret[ret.Count - 1] - ret[ret.Count - 2]).Normalized, (ret[0] - ret[ret.Count - 1]).Normalized, 0.01f))
				{
					ret.RemoveAt(ret.Count - 1);
				}
			}
			return ret;
		}
		/// <summary>
		/// Plain average of the non-collinear vertices rather than an area centroid; for example,
		/// (0,0),(90,0),(0,30) gives (30,10).
		/// </summary>
		private GlmSharp.vec2 getNoncolinearCenter(WireframeFace face)
		{
			GlmSharp.vec2 center = new GlmSharp.vec2(0, 0);
			List<GlmSharp.vec2> vertices = this.getFaceNonColinearVertexCoordinates(face);
			foreach (GlmSharp.vec2 vertex in vertices)
			{
				center += vertex;
			}
			return center / vertices.Count;
		}
		private static GlmSharp.mat4 GetMat4(Matrix4x4 mat)
		{
			return new GlmSharp.mat4(
				(float)mat.m11, (float)mat.m12, (float)mat.m13, (float)mat.m14,
				(float)mat.m21, (float)mat.m22, (float)mat.m23, (float)mat.m24,
				(float)mat.m31, (float)mat.m32, (float)mat.m33, (float)mat.m34,
				(float)mat.m41, (float)mat.m42, (float)mat.m43, (float)mat.m44
			);
		}
		/// <summary>
		/// Orients the marker with Z opposite the edge normal. X is Z × up, falling back to (0,1,0)
		/// when the two are parallel, and up is recomputed. The marker is placed 250 × scale along
		/// the normalised edge, ×√2 for numbers above 3, plus N × (200 × scale + 30). For example,
		/// number 5 at scale 1 sits about 353.6 along the edge and 230 along the normal.
		/// </summary>
		private static GlmSharp.mat4 ComputeEndEdgeTransform(WireframeEndEdge ee, float scale = 1f) {
			NormalizedEdge normalized = new NormalizedEdge(ee.Edge, ee.VertexParent);
			Vect N = ee.Edge.Normal;
			Vect Up = new Vect(0, 0, 1);
			Vect Z = -N;
			Vect X = Z.Cross(Up);
			if (X == new Vect(0, 0, 0))
			{
				X = new Vect(0, 1, 0);
			}
			X.Normalize();
			Up = X.Cross(Z);
			Matrix4x4 matrix = Matrix4x4.CreateTransform(X, Up, -Z);
			Vect start = normalized.m_normalizedEdge * 250;
			if (ee.Number > 3)
			{
				start *= (float)Math.Sqrt(2.0);
			}
			matrix = Matrix4x4.CreateScale(new Vect(scale)) * matrix * Matrix4x4.CreateTranslation(start * scale) * Matrix4x4.CreateTranslation(N * 200 * scale + N * 30);
			return FrameworkScene.GetMat4(matrix);
		}
	}
}
