/*
 * Keeps the model's vertices, edges, faces, add-on infills and covering faces in observable sets.
 * Each set has a Changing handler, and that handler is detached from the old set and attached to
 * the new one whenever a set is replaced. Groups form a tree under a root group that is created on
 * first access, and the constructor starts the operation-group stack with the default group.
 * CopyFrom, Write and Read depend on ContextLinker lists whose index positions pair elements with
 * their copies or stream order. They handle items in a fixed order: groups, covering faces,
 * vertices, edges, end-edge linking, faces, add-on infills, then group contents. The creation
 * helpers at the end reuse existing vertices and edges before they create new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe.Exceptions;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe.Resources;

namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Represents wireframe model and contains all edges, vertices and faces.
    /// </summary>
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {
        public UndoRedo UndoRedo;

        private bool bCuttingErrorRisk = false;

        public const double Epsilon = 0.01;

        /// <summary>
        /// Maps string keys to elements. The constructor subscribes ElementLookup_Changing to it,
        /// and the ElementLookup setter moves that subscription to any replacement dictionary.
        /// </summary>
        private ObservableDictonary<string, WireframeElement> _elementLookup;
        protected WireframeGroup mRootGroup;
        protected OperationStates mOperationState;
        protected WireframeGroup mOperationGroup;
        protected WireframeGroup mDefaultOperationGroup;
        private bool mCommandExecutionInProgress;
        private EndOperationTasks endOperationTasks;
        private WireframeEdge mSearchEdge;
        private WireframeVertex mSource;
        private WireframeVertex mTarget;
        private Plane3 mSearchPlane;
        private Matrix4x4 mSearchPlaneTransform;
        private const double IgnoreNeighbour = -double.MaxValue;
        public Dictionary<WireframeFace, bool> mIsSet;

        public SceneUpdater SceneUpdater { get; set; }

        /// <summary>
        /// The constructor subscribes a Changing handler to each of these sets. The property
        /// setters below keep that handler attached when a set is swapped.
        /// </summary>
        protected ObservableSet<WireframeVertex> mVerts = new ObservableSet<WireframeVertex>();
        protected ObservableSet<WireframeFace> mFaces = new ObservableSet<WireframeFace>();
        protected ObservableSet<WireframeEdge> mEdges = new ObservableSet<WireframeEdge>();
        protected ObservableSet<WireframeAddonInfill> mAddonInfills = new ObservableSet<WireframeAddonInfill>();
        public ObservableSet<WireframeCoveringFace> _coveringFaces = new ObservableSet<WireframeCoveringFace>();

        public IdProvider IdProvider = new IdProvider();
        public IdProvider GroupIdProvider = new IdProvider();

        protected Stack<WireframeGroup> mOperationGroups = new Stack<WireframeGroup>();
        private Dictionary<string, WireframeInfillGroup> mGroupCollection = new Dictionary<string, WireframeInfillGroup>();

        #region Support Edges

        /// <summary>
        /// Backs the edgeGutterReference, edgeRidgeReference and edgeRidgeSymetricalReference
        /// properties, which read and write straight through to this object.
        /// </summary>
        private EdgesReferences mEdgesReferences = new EdgesReferences();

        #endregion

        /// <summary>
        /// Starts as true, so a new model needs a static calculation until something clears the
        /// flag.
        /// </summary>
        private bool _staticCalcRequired = true;

        public HashSet<WireframeEdge> NewEdgesInCurrentOperation { get; protected set; } = new HashSet<WireframeEdge>();

        public HashSet<WireframeEdge> ReplacedEdgesInCurrentOperation { get; private set; } = new HashSet<WireframeEdge>();

        public HashSet<WireframeEdge> RemovedEdgesInCurrentOperation { get; private set; } = new HashSet<WireframeEdge>();

        public HashSet<WireframeFace> RemovedFacesInCurrentOperation { get; private set; } = new HashSet<WireframeFace>();
        /// <summary>
        /// The attribute keeps this stack out of runtime serialization. The model's own Write and
        /// Read never touch it.
        /// </summary>
        [NonSerialized]
        private readonly Stack<bool> wasAlreadyOpen = new Stack<bool>();
        private Stack<WireframeGroup> OperationGroups = new Stack<WireframeGroup>();
        private readonly List<Plane3> mSearchPlanesVisited = new List<Plane3>();
        private readonly List<WireframeFace> mExistingSearchPlaneFaces = new List<WireframeFace>();

        /// <summary>
        /// Attaches every change handler before any element is added, so the first additions
        /// already raise notifications.
        /// </summary>
        public WireframeModel ()
        {
            _elementLookup = new ObservableDictonary<string, WireframeElement>();
            _elementLookup.Changing += ElementLookup_Changing;

            UndoRedo = new UndoRedo();

            CoveringFaces.Changing += CoveringFaces_Changing;
            mVerts.Changing += Verts_Changing;
            mEdges.Changing += AllEdges_Changing;
            mFaces.Changing += AllFaces_Changing;
            mAddonInfills.Changing += AllAddonInfills_Changing;

            // Pushed last, after the collections are wired, so the operation-group stack is not
            // empty once construction finishes.
            PushOperationGroup(DefaultOperationGroup);
        }

        public bool StaticCalcRequired {
            get {
                return _staticCalcRequired;
            }
            // Setting the flag to true also raises WindSnowCalcRequired. Setting it to false
            // leaves WindSnowCalcRequired as it was, so a static result never clears a pending
            // wind and snow calculation.
            set {
                _staticCalcRequired = value;
                if (value)
                    WindSnowCalcRequired = true;
            }
        }


        public bool WindSnowCalcRequired { get; set; } = true;

        /// <summary>
        /// Defaults to 3. CopyFrom copies this value, and Write and Read carry it in the stream.
        /// </summary>
        public int StrapN = 3;
        #region Lookup and Query Methods

        public IEnumerable<WireframeVertex> Verts {
            get { return mVerts; }
            // The handler runs before the swap, so listeners are notified while the old set is
            // still in place. The value must be a non-null ObservableSet: any other type fails the
            // cast, and null fails when the handler is attached.
            protected set {
                Verts_Changing();
                mVerts.Changing -= Verts_Changing;
                mVerts = (ObservableSet<WireframeVertex>)value;
                mVerts.Changing += Verts_Changing;
            }
        }

        public IEnumerable<WireframeEdge> Edges {
            get { return mEdges; }
            protected set {
                // This setter follows the same steps as Verts: notify, detach from the old set,
                // cast, then attach to the new set.
                AllEdges_Changing();

                mEdges.Changing -= AllEdges_Changing;
                mEdges = (ObservableSet<WireframeEdge>)value;
                mEdges.Changing += AllEdges_Changing;
            }
        }

        public IEnumerable<WireframeFace> Faces {
            get { return mFaces; }
            protected set {
                AllFaces_Changing();

                mFaces.Changing -= AllFaces_Changing;
                mFaces = (ObservableSet<WireframeFace>)value;
                mFaces.Changing += AllFaces_Changing;
            }
        }

        public IEnumerable<WireframeAddonInfill> AddonInfills {
            get { return mAddonInfills; }
            protected set {
                AllAddonInfills_Changing();

                mAddonInfills.Changing -= AllAddonInfills_Changing;
                mAddonInfills = (ObservableSet<WireframeAddonInfill>)value;
                mAddonInfills.Changing += AllAddonInfills_Changing;
            }
        }

        /// <summary>
        /// Reads mRootGroup directly instead of RootGroup, so the root must already have been
        /// created through RootGroup before this is enumerated.
        /// </summary>
        public IEnumerable<WireframeGroup> AllGroups => this.mRootGroup.SubGroupsRecursive;

        /// <summary>
        /// Builds a new list on every call, in the order vertices, edges, faces. Add-on infills and
        /// covering faces are not included, and later changes to the model do not show up in a list
        /// already returned.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<WireframeElement> Elements {
            get {
                List<WireframeElement> elements = new List<WireframeElement>();
                elements.AddRange(mVerts);
                elements.AddRange(mEdges);
                elements.AddRange(mFaces);
                return elements.AsReadOnly();
            }
        }

        public ObservableSet<WireframeCoveringFace> CoveringFaces {
            get { return _coveringFaces; }
            set {
                // Assigning the set already in use does nothing. Unlike the other setters, this
                // one raises no notification in that case.
                if (!object.ReferenceEquals(_coveringFaces, value)) {
                    CoveringFaces_Changing();
                    _coveringFaces.Changing -= CoveringFaces_Changing;
                    _coveringFaces = value;
                    _coveringFaces.Changing += CoveringFaces_Changing;
                }
            }
        }

        public int VertCount => mVerts.Count;

        public int EdgeCount => mEdges.Count;

        public int FaceCount => mFaces.Count;

        #endregion

        #region Element lookup

        public ObservableDictonary<string, WireframeElement> ElementLookup {
            get { return _elementLookup; }
            protected set {
                ElementLookup_Changing();
                _elementLookup.Changing -= ElementLookup_Changing;
                _elementLookup = value;
                _elementLookup.Changing += ElementLookup_Changing;
            }
        }

        #endregion
        #region RootGroup
        public WireframeGroup RootGroup {
            get {
                // Created on first read with the next id from GroupIdProvider and a back-reference
                // to this model. Later reads return the same instance.
                if (mRootGroup == null)
                    mRootGroup = new WireframeGroup() { IntID = GroupIdProvider.NewId(), Model = this};

                return mRootGroup;
            }
            protected set {
                if (value != mRootGroup)
                    mRootGroup = value;
            }
        }
        #endregion

        /// <summary>
        /// The element must be removed from its old group before SetGroupImpl overwrites
        /// pElement.Group. Otherwise the old group could no longer be reached and would keep a
        /// stale entry. A null old or new group skips the remove or add step. Afterwards only the
        /// change event that matches the element's runtime type is raised.
        /// </summary>
        protected internal void SetGroupImpl(WireframeElement pElement, WireframeGroup pGroup)
        {
            if (pElement.Group != null)
                pElement.Group.RemoveElementImpl(pElement);

            pElement.SetGroupImpl(pGroup);

            if (pElement.Group != null)
                pElement.Group.AddElementImpl(pElement);

            (pElement as WireframeEdge)?.InvalidateCategory();

            if (VertexChanged != null && pElement is WireframeVertex)
                VertexChanged(pElement as WireframeVertex);

            if (EdgeChanged != null && pElement is WireframeEdge)
                EdgeChanged(pElement as WireframeEdge);

            if (FaceChanged != null && pElement is WireframeFace)
                FaceChanged(pElement as WireframeFace);
        }

        /// <summary>
        /// A null group throws. A group with no elements returns without opening an operation.
        /// Vertices are copied into a list first because RemoveVertex changes the group while the
        /// loop runs. Removal is wrapped in PreOperation and PostOperation.
        /// </summary>
        public void RemoveGroupLocalElements(WireframeGroup pGroup)
        {
            if (pGroup == null)
                throw new WireframeArgumentException("pGroup is null");

            if (!pGroup.Elements.Any())
                return;

            PreOperation(pGroup);
            foreach (var vert in new List<WireframeVertex>(pGroup.Verts))
                RemoveVertex(vert);
            PostOperation();
        }

        /// <summary>
        /// linker holds the source model's elements and locallinker collects their copies at the
        /// same indices. Every lookup here finds a source item's index in linker and reads the same
        /// index in locallinker. Index 0 of each groupLink list is the root group, so the root is
        /// paired with this model's own root and only groups from index 1 on are recreated.
        /// </summary>
        public virtual void CopyFrom(WireframeModel wireframe, ContextLinker locallinker, ContextLinker linker)
        {
            // Counted before any group is added, and used by the initFrom loop at the end. For
            // example, a count of 4 runs initFrom for indices 1, 2 and 3.
            var numgroups = linker.groupLink.Count();
            locallinker.groupLink.Add(RootGroup);
            foreach (WireframeGroup grp in linker.groupLink.Skip(1))
            {
                WireframeGroup g1 = this.CreateWireframeGroup(grp);
                locallinker.groupLink.Add(g1);
            }
            StrapN = wireframe.StrapN;
            this.CommandExecutionInProgress = wireframe.CommandExecutionInProgress;
            foreach (WireframeCoveringFace cover in wireframe.CoveringFaces)
            {
                WireframeCoveringFace g = new WireframeCoveringFace(cover, this);
                this.CoveringFaces.Add(g);
                locallinker.covfaceLink.Add(g);
            }
            // Vertices are added in the order the source model enumerates them. Edge endpoints are
            // then found through linker.vertexLink, so that list must hold the source vertices in
            // the same order as wireframe.Verts.
            foreach (var v in wireframe.Verts)
            {
                WireframeVertex g1 = new WireframeVertex(v, this);
                var group = v.Group;
                var index = linker.groupLink.IndexOf(group);
                g1.Group = locallinker.groupLink[index];
                this.AddVertex(g1, g1.Group);
                locallinker.vertexLink.Add(g1);
            }
            foreach (var e in wireframe.Edges)
            {
                var startvert = locallinker.vertexLink[linker.vertexLink.IndexOf(e.StartVertex)];
                var endvert = locallinker.vertexLink[linker.vertexLink.IndexOf(e.EndVertex)];
                WireframeEdge g1 = new WireframeEdge(startvert, endvert, e, this);
                var group = e.Group;
                var index = linker.groupLink.IndexOf(group);
                g1.Group = locallinker.groupLink[index];
                this.AddEdge(g1, g1.Group);
                locallinker.edgeLink.Add(g1);
            }
            // Copied vertices still point their end edges at source edges. This loop redirects
            // each one to the copied edge with the same CustomId.Id, using a linear scan of every
            // copied edge for each end edge.
            foreach (var v in locallinker.vertexLink)
            {
                foreach (var ee in v.EndEdges.EndEdges)
                {
                    if (ee.Edge != null)
                    {
                        foreach (var ll in locallinker.edgeLink)
                        {
                            if (ll.CustomId.Id == ee.Edge.CustomId.Id)
                            {
                                ee.Edge = ll;
                                break;
                            }
                        }
                    }
                }
            }
            // Runs only after every copied edge exists and the end edges point at copies.
            locallinker.LinkEndEdgeToEdge();

            foreach (var s in wireframe.Faces)
            {
                List<WireframeVertex> vv = new List<WireframeVertex>();

                foreach (var v in s.Verts)
                {
                    vv.Add(locallinker.vertexLink[linker.vertexLink.IndexOf(v)]);
                }
                List<WireframeEdge> ee = new List<WireframeEdge>();
                foreach (var e in s.Edges)
                {
                    ee.Add(locallinker.edgeLink[linker.edgeLink.IndexOf(e)]);
                }
                WireframeFace f;
                f = this.CreateFace(vv, ee);
                // The infill group is mapped by index. Unlike the covering face below, it has no
                // check for -1, so the source face's InfillGrid must be listed in
                // linker.groupLink. A mapped group that is not a WireframeInfillGroup becomes
                // null.
                f.InfillGrid = locallinker.groupLink[linker.groupLink.IndexOf(s.InfillGrid)] as WireframeInfillGroup;
                f.Resource = s.Resource.Clone() as WireframeFaceResource;
                f.InfillClass = s.InfillClass;
                f.BlockFaceID = s.BlockFaceID;
                f.ForceEqualSash = s.ForceEqualSash;
                var group = s.Group;
                var index = linker.groupLink.IndexOf(group);
                f.Group = locallinker.groupLink[index];
                // A face without a covering face, or with one that linker does not know, gets
                // IndexOf -1 and is left with no covering face.
                int i = linker.covfaceLink.IndexOf(s.CoveringFace);
                f.CoveringFace = (i == -1) ? null : locallinker.covfaceLink[i];
                this.AddFace(f, f.Group);
                // Derived data is invalidated after AddFace, once the face's group and grid are
                // assigned.
                f.InvalidateDerivedData();
                locallinker.faceLink.Add(f);
            }

            // Covering faces are updated only after all faces exist, so each update sees the full
            // copied geometry.
            foreach (var cover in this.CoveringFaces)
            {
                cover.Update();
            }

            // Group contents are initialised last, once every element they might refer to has been
            // copied.
            for (int i = 1; i < numgroups; i++)
            {
                initFrom(i, locallinker, linker);
            }
        }      

        public virtual bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            // Stream layout: version 2; the number of non-root groups; one type code per group (2
            // infill, 3 construction, 4 sash, 0 other); StrapN; the command flag; covering faces,
            // vertices, edges, faces and add-on infills, each preceded by a count; then each
            // group's body in the same order as the type codes.
            buffer.writeByte(2, "Version");
            buffer.writeInt32(linker.groupLink.Count() - 1, "GroupCount");
            foreach (var grp in linker.groupLink.Skip(1))
            {
                // The order of these type checks must match Read's. A group matching an earlier
                // test always gets that code.
                if (grp is WireframeInfillGroup)
                {
                    buffer.writeByte(2, "groupType");
                }
                else if (grp is WireframeConstructionGroup)
                {
                    buffer.writeByte(3, "groupType");
                } 
                else if (grp is WireframeSash)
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
            foreach (var v in linker.covfaceLink)
            {
                v.Write(buffer);
            }
            // The count comes from the model, but the items come from the linker. The reader reads
            // exactly count items, so linker.vertexLink must hold exactly the model's vertices.
            // The same rule applies to edges, faces and add-on infills.
            buffer.writeInt32(VertCount, "VertCount");
            foreach (var v in linker.vertexLink)
            {
                v.Write(buffer, linker);
            }
            buffer.writeInt32(EdgeCount, "EdgeCount");
            foreach (var v in linker.edgeLink)
            {
                v.Write(buffer, linker);
            }
            buffer.writeInt32(FaceCount, "FaceCount");
            foreach (var v in linker.faceLink)
            {
                v.Write(buffer, linker);
            }
            buffer.writeInt32(mAddonInfills.Count, "AddonInfillCount");
            foreach (var v in linker.addonInfillLink)
            {
                v.Write(buffer, linker);
            }
            foreach (var grp in linker.groupLink.Skip(1))
            {
                if(grp is WireframeInfillGroup)
                {
                    (grp as WireframeInfillGroup).Write(buffer, linker);
                }
                else if (grp is WireframeConstructionGroup)
                {
                    (grp as WireframeConstructionGroup).Write(buffer, linker);
                }
                else if (grp is WireframeSash)
                {
                    (grp as WireframeSash).Write(ref buffer, ref linker);
                }
                else
                {
                    grp.Write(buffer, linker);
                }
            }
            // Reports success only when the buffer recorded no error during any of the writes
            // above.
            return !buffer.error();
        }
        
        public virtual bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            byte version = buffer.readByte("Version");
            int numgroups = buffer.readInt32("GroupCount");
            // The root group takes index 0 and is not in the stream. Non-root groups are read into
            // indices 1 through numgroups. For example, a count of 3 fills indices 1 to 3.
            linker.groupLink.Add(RootGroup);
            // Empty groups are created first, so every group already sits in linker.groupLink at
            // its stream index while the vertices, edges and faces below are read.
            for (int i = 1; i < numgroups+1; i++)
            {
                byte grouptype = buffer.readByte("groupType");
                if(grouptype == 2)
                {
                    WireframeInfillGroup gg = new WireframeInfillGroup(linker.model, null);
                    linker.groupLink.Add(gg);
                }
                else if(grouptype == 3)
                {
                    WireframeConstructionGroup gg = new WireframeConstructionGroup(linker.model);
                    linker.groupLink.Add(gg);
                }
                else if (grouptype == 4)
                {
                    WireframeSash gg = new WireframeSash(linker.model);
                    linker.groupLink.Add(gg);
                }
                else
                {
                    var gg = this.CreateWireframeGroup();
                    gg.Model = linker.model;
                    linker.groupLink.Add(gg);
                }
            }
            StrapN = buffer.readInt32("StrapN");
            // Version 0 streams carry an extra flag here. It is read only to keep the stream
            // aligned and is then discarded.
            if (version == 0)
            {
                var lazyCoveringPlaneEvaluation = buffer.readBool("LazyCoveringPlaneEvaluation");
            }
            this.CommandExecutionInProgress = buffer.readBool("CommandExecutionInProgress");
            var coveringFaceCount = buffer.readInt32("CoveringFaceCount");
            for (int i = 0; i < coveringFaceCount; ++i)
            {
                WireframeCoveringFace tmp = new WireframeCoveringFace(this);
                tmp.Read(buffer);
                this.CoveringFaces.Add(tmp);
                linker.covfaceLink.Add(tmp);
            }
            var count = buffer.readInt32("VertCount");
            for (int i = 0; i < count; ++i)
            {
                WireframeVertex v = new WireframeVertex(this);
                v.Read(buffer, linker);
                AddVertex(v, v.Group);
                linker.vertexLink.Add(v);
            }
            count = buffer.readInt32("EdgeCount");
            for (int i = 0; i < count; ++i)
            {
                WireframeEdge e = new WireframeEdge(this);
                e.Read(buffer, linker);
                AddEdge(e, e.Group);
                linker.edgeLink.Add(e);
            }
            // Edges have to be complete before end edges are linked. Faces are read only after
            // that linking.
            linker.LinkEndEdgeToEdge();
            count = buffer.readInt32("FaceCount");
            for (int i = 0; i < count; ++i)
            {
                WireframeFace f = new WireframeFace();
                f.Read(buffer, linker);
                AddFace(f, f.Group);
                linker.faceLink.Add(f);
            }
            // Streams older than version 2 contain no add-on infill section. A version 1 stream
            // therefore skips both this block and the version 0 flag.
            if (version >= 2)
            {
                var acount = buffer.readInt32("AddonInfillCount");
                for (int i = 0; i < acount; ++i)
                {
                    WireframeAddonInfill ctl = new WireframeAddonInfill();
                    ctl.Read(buffer, linker);
                    AddAddonInfill(ctl, ctl.Group);
                    linker.addonInfillLink.Add(ctl);
                }
            }
            // Covering faces are updated once all elements exist, matching the order CopyFrom
            // uses.
            foreach (var cover in linker.covfaceLink)
            {
                cover.Update();
            }
            for (int i = 1; i < numgroups+1; i++)
            {
                if(linker.groupLink[i] is WireframeInfillGroup)
                {
                    (linker.groupLink[i] as WireframeInfillGroup).Read(buffer, linker);
                }
                else if(linker.groupLink[i] is WireframeConstructionGroup)
                {
                    // Construction groups are attached to the root group only after their content
                    // has been read.
                    WireframeConstructionGroup g = (linker.groupLink[i] as WireframeConstructionGroup);
                    g.Read(buffer, linker);
                    linker.model.RootGroup.AddGroup(g, true);
                }
                else if (linker.groupLink[i] is WireframeSash)
                {
                    (linker.groupLink[i] as WireframeSash).Read(ref buffer, ref linker);
                }
                else
                {
                    linker.groupLink[i].Read(buffer, linker);
                }
            }
            return !buffer.error();
        }

        /// <summary>
        /// Matches edges whose group is the root or a direct child of the root. Edges in deeper
        /// subgroups are left out.
        /// </summary>
        public virtual IEnumerable<WireframeEdge> RootEdges => mEdges.Where(edge => (edge.Group == RootGroup) || (edge.Group.ParentGroup == this.RootGroup));

        public virtual IEnumerable<WireframeFace> RootFaces => mFaces.Where(face => (face.Group == RootGroup) || (face.Group.ParentGroup == this.RootGroup));

        public virtual IEnumerable<WireframeVertex> RootVerts => mVerts.Where(vert => (vert.Group == RootGroup) || (vert.Group.ParentGroup == this.RootGroup));

        /// <summary>
        /// Checks only direct subgroups of the root and builds a new set on every access.
        /// </summary>
        public IEnumerable<WireframeSash> RootSashes
        {
            get
            {
                HashSet<WireframeSash> sashes = new HashSet<WireframeSash>();
                foreach(var g in this.RootGroup.SubGroups)
                {
                    if(g is WireframeSash)
                    {
                        sashes.Add(g as WireframeSash);
                    }
                }
                return sashes;
            }
        }

        /// <summary>
        /// Like RootSashes, this looks only at direct subgroups of the root, and returns a new list
        /// on every access.
        /// </summary>
        public List<WireframeConstructionGroup> RootConstructions {
            get
            {
                List<WireframeConstructionGroup> constructions = new List<WireframeConstructionGroup>();
                foreach (var g in this.RootGroup.SubGroups)
                {
                    if (g is WireframeConstructionGroup)
                    {
                        constructions.Add(g as WireframeConstructionGroup);
                    }
                }
                return constructions;
            }
        }

        public bool CuttingErrorRisk
        {
            get => bCuttingErrorRisk;
            set => bCuttingErrorRisk = value;
        }
        public WireframeEdge edgeGutterReference
        {
            get => mEdgesReferences.edgeGutterReference;
            set => mEdgesReferences.edgeGutterReference = value;
        }
        public WireframeEdge edgeRidgeReference
        {
            get => mEdgesReferences.edgeRidgeReference;
            set => mEdgesReferences.edgeRidgeReference = value;
        }
        public WireframeEdge edgeRidgeSymetricalReference
        {
            get => mEdgesReferences.edgeRidgeSymetricalReference;
            set => mEdgesReferences.edgeRidgeSymetricalReference = value;
        }
        public Dictionary<string, WireframeInfillGroup> GroupCollection => mGroupCollection;

        /// <summary>
        /// Covers only vertices, edges and faces. Add-on infills and covering faces are left
        /// untouched.
        /// </summary>
        public void InitProjectElementData()
        {
            foreach (WireframeVertex vert in mVerts) vert.InitProjectElementData();
            foreach (WireframeEdge edg in mEdges) edg.InitProjectElementData();
            foreach (WireframeFace face in mFaces) face.InitProjectElementData();
        }

        /// <summary>
        /// The old face is given a new empty infill group before RemoveFaceCore, so the removal
        /// acts on that temporary group and not on the saved one. The saved group is assigned to
        /// the new face only after AddFace. Only InfillClass, InfillType, BlockFaceID and
        /// CoveringFace are carried over.
        /// </summary>
        public WireframeFace ReplaceFace(WireframeFace oldFace, IEnumerable<WireframeVertex> vertices, IEnumerable<WireframeEdge> edges)
        {
            var oldInfillGrdp = oldFace.InfillGrid;
            oldFace.InfillGrid = new WireframeInfillGroup();
            var newFace = CreateFace(vertices, edges);
            newFace.InfillClass = oldFace.InfillClass;
            newFace.InfillType = oldFace.InfillType;
            newFace.BlockFaceID = oldFace.BlockFaceID;
            newFace.CoveringFace = oldFace.CoveringFace;
            RemoveFaceCore(oldFace);
            AddFace(newFace);
            newFace.InfillGrid = oldInfillGrdp;
            return newFace;
        }

        /// <summary>
        /// These factory methods only build elements. The caller must still add them to the model
        /// through AddVertex or AddEdge.
        /// </summary>
        public virtual WireframeVertex CreateVertex(Vect3 pCoords, string pCustomId = null) => new WireframeVertex(pCoords, this, pCustomId);

        public virtual WireframeVertex CreateVertex(Vect3 pCoords, NodeClassEnum nodeClass, string pCustomId = null) => new WireframeVertex(pCoords, this, pCustomId)
        {
            NodeClass = nodeClass
        };

        public virtual WireframeEdge CreateEdge(WireframeVertex pStart, WireframeVertex pEnd, string pCustomId = null) => new WireframeEdge(pStart, pEnd, this, pCustomId);

        /// <summary>
        /// Create new or return existing vertex.
        /// </summary>
        public WireframeVertex CreateOrGetVertex(Vect3 coord)
        {
            var vert = FindVertex(coord);
            if (vert == null)
            {
                vert = CreateVertexAndSplitExistingEdge(coord, OperationGroup.Edges);
                if (vert == null)
                {
                    vert = this.CreateVertex(coord);
                    AddVertex(vert);
                }
            }

            return vert;
        }

        /// <summary>
        /// Returns every edge that forms the walk from start to end, whether each edge was reused
        /// or newly created.
        /// </summary>
        public HashSet<WireframeEdge> CreateOrGetEdges(WireframeVertex start, WireframeVertex end)
        {
            var result = new HashSet<WireframeEdge>();
            this.CreateOrGetEdges(start, end, ref result);
            
            return result;
        }

        /// <summary>
        /// Creates new or returns existing edge.
        /// </summary>
        private void CreateOrGetEdges(WireframeVertex start, WireframeVertex end, ref HashSet<WireframeEdge> listEdges)
        {
            // Coincident endpoints end the recursion and add nothing. This is also how the walk
            // stops once it reaches end through existing edges.
            if (start.Coords.ApproximateEquals(end.Coords)) return;

            // Takes the first edge at start whose segment meets the start–end segment in a
            // point-type intersection.
            var edge = start.Edges.FirstOrDefault(edg => IntersectionUtil.Intersect(edg.Segment, new LineSegment3(start.Coords, end.Coords)).IntersectionType == IntersectionType.Point);
            if (edge != null)
            {
                // The walk continues only if this edge, compared by endpoint coordinates in either
                // direction, is not already in the result. An edge met a second time stops the
                // walk and creates nothing, which prevents endless recursion.
                if(listEdges.FirstOrDefault(edg => edg.EqualsUndirected(edge.StartVertex.Coords, edge.EndVertex.Coords))==null)
                {
                    listEdges.Add(edge);
                    // Continues from the far end of the reused edge. For example, from A toward C,
                    // if edge A–B qualifies it is added and the walk resumes at B. If no edge at B
                    // qualifies, a new edge B–C is created, giving {A–B, B–C}.
                    CreateOrGetEdges(edge.OppositeVertex(start), end, ref listEdges);
                }
            }
            else
            {
                // No qualifying edge exists at start, so a direct edge is created, added to the
                // model and recorded.
                var newEdge = CreateEdge(start, end);
                AddEdge(newEdge);
                listEdges.Add(newEdge);
            }
        }
    }
}
