/*
 * Organizes wireframe elements into a tree of groups. Each group owns a set of elements, an
 * ordered list of child groups and a query executor that indexes its vertices; adding or removing
 * a vertex element also updates that executor. Re-parenting goes through ParentGroup, which
 * records an inverse action in the model's undo/redo log and keeps both parents' child lists in
 * step. Recursive properties walk the subtree, and Write/Read persist a group's parent as an index
 * into the linker's group list. A segmented arc pairs an arc with the edges approximating it.
 */
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe.Queries;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeGroup : WireframeComponent, IWireframeElementSource
    {
        /// <summary>
        /// Kept ordered so that undo can reinsert a group at its former position among its
        /// siblings.
        /// </summary>
        OrderedSet<WireframeGroup> _subGroups = new OrderedSet<WireframeGroup>();
        protected WireframeModel mWireframe;
        public IWireframeQueryExecutor QueryExecutor { get; internal set; }
        public IdProvider IdProvider = new IdProvider();
        protected HashSet<WireframeElement> mElements = new HashSet<WireframeElement>();

        protected internal WireframeGroup()
        {
            // The executor snapshots Verts now, and vertices added later reach it through
            // AddElementImpl. Model stays null until it is assigned, as AddGroup does.
            QueryExecutor = new AdvancedQueryExecutor(this);
        }

        public WireframeGroup(WireframeModel wireframe)
        {
            QueryExecutor = new AdvancedQueryExecutor(this);
            Model = wireframe;
        }

        public WireframeModel Model
        {
            get { return mWireframe; }
            set { mWireframe = value; }
        }

        public WireframeGroup ParentGroup
        {
            get { return _parentGroup; }
            set
            {
                if (_parentGroup != value)
                {
                    // The inverse is registered before the lists change; it restores the old
                    // parent and the old sibling position.
                    Model.UndoRedo.AddInverseFunction(dc(_parentGroup, value), "ReversibleAction");

                    // Detaching from the old parent before attaching to the new one keeps the
                    // group only in its current parent's child list; null leaves it a root.
                    _parentGroup?._subGroups.Remove(this);
                    if (value != null)
                        value._subGroups.Add(this);
                    _parentGroup = value;
                }


            }
        }

        public IReadOnlyCollection<WireframeGroup> SubGroups { get { return _subGroups; } }
        /// <summary>
        /// Pre-order walk: the group itself comes first, then each child's subtree in sibling
        /// order.
        /// </summary>
        public IEnumerable<WireframeGroup> SubGroupsRecursive { get { return (new [] { this }).Concat(SubGroups.SelectMany(sg => sg.SubGroupsRecursive)); } }
        public bool IsEmpty { get { return mElements.Count == 0 && SubGroups.Count == 0; } }

        public virtual void AddGroup(WireframeGroup pGroup, bool updateId = true)
        {
            // Passing updateId false keeps the group's current IntID.
            if (updateId)
                pGroup.IntID = Model.GroupIdProvider.NewId();
            pGroup.Model = Model;
            // Assigned through the property so the move is undoable and the child lists are
            // updated.
            pGroup.ParentGroup = this;
            
        }

        public void RemoveGroup(WireframeGroup pGroup)
        {
            // Detaching through the property makes the removal undoable; the group's own elements
            // stay with it.
            pGroup.ParentGroup = null;
        }


        void UndoredoPostProcessParent()
        {
            if (this is WireframeSash)
            {
                foreach (WireframeFace f in this.Faces)
                {
                    f.InvalidateEdgesTypeAround();
                    f.InvalidateModelObject(false);
                    f.InvalidateGeometry(false);
                    f.InvalidateGraphElement();

                    foreach (WireframeEdge e in this.Edges)
                    {
                        e.InvalidateModelObject();
                        e.InvalidateGraphElement();
                    }
                    foreach (WireframeVertex v in this.Verts)
                    {
                        v.InvalidateModelObject();
                        v.InvalidateGeometry();
                        v.InvalidateGraphElement();
                    }
                }

            }
        }


        public bool IsAttached
        {
            get { return Model != null; }
        }

        public int IntID { get; set; }
        protected IEnumerable<WireframeElement> LocalElements
        {
            get { return mElements; }
        }

        protected IEnumerable<WireframeVertex> LocalVertices
        {
            get { return mElements.OfType<WireframeVertex>(); }
        }

        protected IEnumerable<WireframeEdge> LocalEdges
        {
            get { return mElements.OfType<WireframeEdge>(); }
        }

        protected IEnumerable<WireframeFace> LocalFaces
        {
            get { return mElements.OfType<WireframeFace>(); }
        }

        protected IEnumerable<WireframeAddonInfill> LocalAddonInfills
        {
            get { return mElements.OfType<WireframeAddonInfill>(); }
        }

        public AABB3 LocalBoundingBox
        {
            // Unions the boxes of this group's own elements only; subgroups are not included.
            get { return AABB3.Union(mElements.Select((element => element.BoundingBox))); }
        }

        public IEnumerable<WireframeElement> ElementsRecursive
        {
            // Union also drops duplicates, and the query is lazy, so it walks the tree again on
            // each enumeration.
            get { return LocalElements.Union(SubGroups.SelectMany(x => x.ElementsRecursive)); }
        }

        public IEnumerable<WireframeVertex> VerticesRecursive
        {
            get { return LocalVertices.Union(SubGroups.SelectMany(x => x.VerticesRecursive)); }
        }

        public IEnumerable<WireframeEdge> EdgesRecursive
        {
            get { return LocalEdges.Union(SubGroups.SelectMany(x => x.EdgesRecursive)); }
        }

        public IEnumerable<WireframeFace> FacesRecursive
        {
            get { return LocalFaces.Union(SubGroups.SelectMany(x => x.FacesRecursive)); }
        }

        public AABB3 BoundingBoxRecursive
        {
            // Covers the whole subtree and is built from vertex coordinates alone, unlike
            // LocalBoundingBox, which uses each element's own box.
            get { return new AABB3(VerticesRecursive.Select(v => v.Coords)); }
        }

        public ReadOnlyCollection<WireframeElement> Elements
        {
            // Returns a copied snapshot, so callers may keep it while the set changes.
            get { return mElements.ToList().AsReadOnly(); }
        }

        public virtual IEnumerable<WireframeVertex> Verts
        {
            get { return LocalVertices; }
        }


        public virtual IEnumerable<WireframeEdge> Edges
        {
            get { return LocalEdges; }
        }

        public virtual IEnumerable<WireframeFace> Faces
        {
            get { return LocalFaces; }
        }

        public virtual IEnumerable<WireframeAddonInfill> AddonInfills
        {
            get { return LocalAddonInfills; }
        }

        internal void AddElementImpl(WireframeElement pElement)
        {
            mElements.Add(pElement);
            // Vertices are also registered with the executor, so FindVertex can see them without a
            // rebuild.
            if (pElement is WireframeVertex )
                this.QueryExecutor.AddVertex(pElement as WireframeVertex);
        }

        internal void RemoveElementImpl(WireframeElement pElement)
        {
            mElements.Remove(pElement);
            // Removing a vertex clears the executor's map, and lookups fall back to a linear scan
            // until its Update is called.
            if (pElement is WireframeVertex )
                this.QueryExecutor.RemoveVertex(pElement as WireframeVertex);
        }

        public void RemoveElement(WireframeElement pElement)
        {
            RemoveElementImpl(pElement);
        }

     
        #region WireframeGroup Serialization and Deserialization

        public virtual bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            // Format version 0; Read consumes this byte without checking it.
            buffer.writeByte(0, "Version");
            // The parent is stored as its index in the linker's group list, so Read needs the same
            // list in the same order.
            buffer.writeInt32(linker.groupLink.IndexOf(ParentGroup), "mParent");
            return !buffer.error();
        }

        public virtual bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            buffer.readByte("Version");
            // Assigning through the setter re-links the child lists and registers an undo entry,
            // as any re-parenting does.
            ParentGroup = linker.groupLink[buffer.readInt32("mParent")];
            return !buffer.error();
        }

        WireframeGroup _parentGroup;

        /// <summary>
        /// Builds the undo action for a move from oldParent to newParent. The old sibling index is
        /// captured now, before the setter removes the group. When run, the action first registers
        /// its own inverse, the redo, then moves the group back. It writes _parentGroup directly,
        /// so the setter does not log a second entry.
        /// </summary>
        private Action dc(WireframeGroup oldParent, WireframeGroup newParent)
        {
            int indexParent = 0;
            // For a root group the index stays 0 and goes unused, since the reinsertion into a
            // null parent is skipped.
            if (oldParent != null) indexParent = oldParent._subGroups.IndexOf(this);

            return () =>
            {
                Model.UndoRedo.AddInverseFunction(dc(newParent, oldParent), "ReversibleAction");

                newParent?._subGroups.Remove(this);
                oldParent?._subGroups.Add(this, indexParent);
                _parentGroup = oldParent;
            };

        }



        #endregion
    }

    public class WireframeSegmentedArc : WireframeComponent
    {
        public Arc Arc { get; }
        protected List<WireframeEdge> _edges;

        public WireframeModel Wireframe { get; protected internal set; }

        public IEnumerable<WireframeEdge> Edges { get { return _edges; } }

        protected internal WireframeSegmentedArc() { }

        /// <summary>
        /// Copies the segments into a new list, so later changes to the passed sequence do not
        /// affect this arc.
        /// </summary>
        protected internal WireframeSegmentedArc(Arc arc, IEnumerable<WireframeEdge> segments)
        {
            Arc = arc;
            _edges = new List<WireframeEdge>(segments);
        }
    }
}
