/*
 * Groups the sashes that fill a wireframe face and gathers their faces, edges and vertices. It
 * keeps the sashes in an observable list alongside the base group's children. Before that list
 * changes, a copy of it is recorded in the model's undo/redo system. Sash widths are set through
 * lock-dimension roots: SetSashDimension works out new widths, and SetSashDimensions turns them
 * into polygons via ParentFace and stretches each sash to fit. Serialization writes a version
 * byte, then the parent face index, then the base data, and Read consumes them in the same order.
 */
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Utils.Helper;
using Kernel.dotnet.Wireframe.LockDimension;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Gruppe für Verglasungen und Füllungen unter Berücksichtigung der Rahmen.
    /// </summary>
    public class WireframeInfillGroup : WireframeGroup
    {
        /// <summary>
        /// Die übergeordnete Fläche zu der dieses Füllungsgitter gehört.
        /// </summary>
        public WireframeFace ParentFace { get; set; }

        /// <summary>
        /// Only the constructor that takes a model hooks the undo handler to this list. With the
        /// default constructor, changes are recorded only after the Sashes setter has swapped in a
        /// list.
        /// </summary>
        private ObservableList<WireframeSash> _sashes
            = new ObservableList<WireframeSash>();

        /// <summary>
        /// Liste aller zu dieser Fläche zugehörigen Flügel.
        /// </summary>
        public IEnumerable<WireframeSash> Sashes
        {
            get { return _sashes; }
            // Records the current list in undo/redo before swapping it, then moves the Changing
            // subscription from the old list to the new one. The value must really be an
            // ObservableList<WireframeSash>, or the cast throws. Model must be set, because the
            // handler uses Model.UndoRedo.
            protected set
            {
                if (_sashes != value)
                {
                    _sashes_CollectionChanging();
                    _sashes.Changing -= _sashes_CollectionChanging;
                    _sashes = (ObservableList<WireframeSash>)value;
                    _sashes.Changing += _sashes_CollectionChanging;
                }
            }
        }

        public int SashesCount
        {
            get
            {
                return _sashes.Count;
            }
        }


        /// <summary>
        /// Liste aller zu dieser Fläche zugehörigen Flügel, sortiert nach ihrer x-Position.
        /// </summary>
        public List<WireframeSash> OrderedSashes
        {
            // Insertion sort by the x coordinate of each sash's bounding-box minimum, mapped into
            // the covering face's 2D frame. Example with x values 50, 10, 30: the list starts as
            // [50]; 10 goes in before 50, giving [10,50]; 30 passes 10 and stops at 50, giving
            // [10,30,50]. A tie goes after the existing entry, because only a strictly smaller x
            // stops the scan.
            get
            {
                List<WireframeSash> newSashes = new List<WireframeSash>();
                if (SashesCount == 0)
                    return newSashes;

                // Needs ParentFace and its CoveringFace to be set once at least one sash exists.
                Matrix4x4 cover = ParentFace.CoveringFace.Transform3Dto2D;

                var origSashes = Sashes;
                var first = origSashes.First();
                newSashes.Add(first);
                foreach (var sash in origSashes.Skip(1))
                {
                    var p = Utility.HomogeneTransform(sash.LocalBoundingBox.Min, cover);
                    int i = 0;
                    foreach (var pSash in newSashes)
                    {
                        var pSashPosition = Utility.HomogeneTransform(pSash.LocalBoundingBox.Min, cover);
                        if (p.x < pSashPosition.x)
                            break;
                        i++;
                    }
                    newSashes.Insert(i, sash);
                }
                return newSashes;
            }
        }

        /// <summary>
        /// Fügt die Gruppe hinzu; Flügel werden zusätzlich in die Flügelliste aufgenommen.
        /// </summary>
        public override void AddGroup(WireframeGroup pGroup, bool updateId = true)
        {
            // A sash is added to both the sash list and the base group; any other group goes only
            // to the base. Adding a sash fires Changing first, so the undo copy still holds the
            // list without it.
            if (pGroup is WireframeSash)
                _sashes.Add(pGroup as WireframeSash);

            base.AddGroup(pGroup, updateId);
        }

        /// <summary>
        /// Default-Konstruktor.
        /// </summary>
        public WireframeInfillGroup()
        {
        }

        /// <summary>
        /// Konstruktor mit Initalisierung des Modells und der Fläche zu der dies hier gehört.
        /// </summary>
        /// <param name="wireframe">Gehört zum Modell.</param>
        /// <param name="parentFace">Gehört zur Fläche.</param>
        public WireframeInfillGroup(WireframeModel wireframe,
            WireframeFace parentFace = null)
        {
            // Model is assigned before the handler is subscribed, because the handler reads
            // Model.UndoRedo.
            Model = wireframe;
            ParentFace = parentFace;

            //IntID wird nur in bestimmten Gruppen benötigt weshalb die Id-Instanz hier direkt erstellt wird
            IntID = wireframe.GroupIdProvider.NewId();

            //Änderungen an der Collection der Sash's werden in das Undo/Redo System aufgenommen.
            _sashes.Changing += _sashes_CollectionChanging;
        }

        /// <summary>
        /// Stops at once if the buffer already reports an error. Otherwise it writes version 0,
        /// then ParentFace's position in the linker's face list, then the base group data.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            //Version
            buffer.writeByte(0, "Version");

            // ParentFace must be in linker.faceLink for Read to resolve this index back to the
            // same face.
            buffer.writeInt32(linker.faceLink.IndexOf(ParentFace), "ParentFace");

            base.Write(buffer, linker);

            return !buffer.error();
        }

        public override bool Read(BRANEREN_MemoryReader buffer,
            ContextLinker linker)
        {
            if (buffer.error())
                return false;

            //Version
            buffer.readByte("Version");

            // The version byte above is read only to advance the stream; its value is not
            // evaluated. The stored index is then used directly to look up the face in the
            // linker's list.
            ParentFace = linker.faceLink[buffer.readInt32("ParentFace")];

            base.Read(buffer, linker);

            return !buffer.error();
        }

        /// <summary>
        /// Wird benachrichtigt bevor eine Änderung an _sashes stattfindet.
        /// Nimmt die dazugehörigen Änderungen im Undo/Redo-System auf.
        /// </summary>
        private void _sashes_CollectionChanging()
        {
            // The copy is taken before the change, so the undo entry holds the old contents under
            // the name of the Sashes property.
            ObservableList<WireframeSash> arrSashCopy =
                new ObservableList<WireframeSash>(_sashes);
            Model.UndoRedo.AddChangedProperty(this, "Sashes", arrSashCopy);
        }

        /// <summary>
        /// Liste aller zu den Flügeln gehörigen Flächen.
        /// </summary>
        public override IEnumerable<WireframeFace> Faces
        {
            // Builds a new list on each call by adding each sash's faces in sash order. Nothing is
            // filtered, so a face reported by two sashes appears twice. Edges and Verts below work
            // the same way.
            get
            {
                List<WireframeFace> liRet = new List<WireframeFace>();

                foreach (WireframeSash s in Sashes)
                    liRet.AddRange(s.Faces);

                return liRet;
            }
        }

        /// <summary>
        /// Liste aller zu den Flügeln gehörigen Kanten.
        /// </summary>
        public override IEnumerable<WireframeEdge> Edges
        {
            get
            {
                List<WireframeEdge> liRet = new List<WireframeEdge>();

                foreach (WireframeSash s in Sashes)
                    liRet.AddRange(s.Edges);

                return liRet;
            }
        }

        /// <summary>
        /// Liste aller zu den Flügeln gehörigen Knoten.
        /// </summary>
        public override IEnumerable<WireframeVertex> Verts
        {
            get
            {
                List<WireframeVertex> liRet = new List<WireframeVertex>();

                foreach (WireframeSash s in Sashes)
                    liRet.AddRange(s.Verts);

                return liRet;
            }
        }

        /// <summary>
        /// Löscht das gesamte Füllungsgitter samt Inhalt.
        /// </summary>
        public void Clear()
        {
            // Each sash is emptied first, then the list itself is cleared, which fires Changing
            // and records the full list for undo.
            foreach (WireframeSash s in _sashes)
                s.Clear();

            _sashes.Clear();
        }


        /// <summary>
        /// Klont das FG mit allen Knoten, Kanten, Flächen.
        /// </summary>
        public WireframeInfillGroup Clone(ObjectId FaceId)
        {
            // The new group is made the model's current operation group while each sash is cloned
            // with FaceId, and Pop must follow the Push. The returned group has ParentFace null,
            // so the caller has to set it.
            WireframeInfillGroup newInfillGroup =
                new WireframeInfillGroup(Model, null);
            Model.PushOperationGroup(newInfillGroup);

            foreach (WireframeSash s in Sashes)
                s.Clone(Model, FaceId);

            Model.PopOperationGroup();

            return newInfillGroup;
        }

        /// <summary>
        /// Invalidiert das ModelObject für diese Group.
        /// </summary>
        /// <param name="invalidateChildren">Sollen die Children auch invalidiert werden.</param>
        public void InvalidateModelObject(bool invalidateChildren = false)
        {
            // Vertices get both model-object and geometry invalidation, and edges get model-object
            // invalidation only. Faces also drop their derived data. The invalidateChildren flag
            // is passed on only to the faces.
            foreach (WireframeSash s in Sashes)
            {
                //Vertex
                foreach (WireframeVertex v in s.Verts)
                {
                    v.InvalidateModelObject();
                    v.InvalidateGeometry();
                }

                //Edge
                foreach (WireframeEdge e in s.Edges)
                {
                    e.InvalidateModelObject();
                }

                //Face
                foreach (WireframeFace f in s.Faces)
                {
                    f.InvalidateModelObject(invalidateChildren);
                    f.InvalidateDerivedData();
                }
            }
        }

        /// <summary>
        /// Invalidiert die Geometrie
        /// </summary>
        /// <param name="invalidateChildren">Sollen die Children auch invalidiert werden.</param>
        public void InvalidateGeometry(bool invalidateChildren = false)
        {
            // Passes invalidateChildren through to each sash.
            foreach (WireframeSash s in Sashes)
            {
                s.InvalidateGeometry(invalidateChildren);
            }
        }

        /// <summary>
        /// ResetLockTree
        /// </summary>
        public void ResetLockTree()
        {
            // Skipped when the group is empty. Otherwise each sash's lock tree is reset, and then
            // the infill grid of each of its faces, which therefore must be non-null.
            if (!IsEmpty)
            {
                foreach (WireframeSash wfSash in Sashes)
                {
                    wfSash.ResetLockTree();
                    foreach (WireframeFace wfFace in wfSash.Faces)
                    {
                        wfFace.InfillGrid.ResetLockTree();
                    }
                }
            }
        }

        /// <summary>
        /// Setzt den Abstand der Flügel.
        /// </summary>
        public void SetSashDimensions(List<double> dimensions)
        {
            // One polygon is expected per sash, and they are matched by position in insertion
            // order, not in OrderedSashes order. Geometry is invalidated only where
            // StretchSashGrid reports a change. ForceEqualSash is cleared even if no sash changed.
            List<List<Vect3>> newSashes = ParentFace.DefineSashPolygonsWithDimensions(dimensions);
            int i = 0;
            foreach (var s in Sashes)
            {
                if (s.StretchSashGrid(newSashes[i]))
                    s.InvalidateGeometry(true);

                i++;
            }
            //Gleichförmigkeit aufheben
            ParentFace.ForceEqualSash = false;
        }

        /// <summary>
        /// Parameter eine gesperrten Bemassung eines Flügels anpassen. Die anderen anpassen.
        /// </summary>
        public bool SetSashDimension(int sashIndex, double sash1Width, LockDimension.LockOrientation orientation)
        {
            // The space to share out is the width of every unlocked sash plus the target sash,
            // each minus its SASH_HCORR. Widths of other locked sashes stay outside this total.
            double overallWidth = 0;

            List<LockDimension.SashInfo> info = SashesInfos(orientation);
            List<WireframeSash> sashes = Sashes.ToList();

            for (int i = 0; i < info.Count; i++)
            {
                if (info[i].Locked)
                {
                    if (i == sashIndex)
                    {
                        overallWidth += info[i].Width;
                        overallWidth -= sashes[i].Offsets.SASH_HCORR;
                    }
                }
                else
                {
                    overallWidth += info[i].Width;
                    overallWidth -= sashes[i].Offsets.SASH_HCORR;
                }
            }

            // Scales the other unlocked sashes so the total stays about the same. Example with no
            // HCORR and two unlocked sashes of 1000 each: setting sash 0 to 800 gives factor
            // (2000-800)/(2000-1000) = 1.2, so sash 1 becomes 1200.
            double factor = (overallWidth - sash1Width) / (overallWidth - info[sashIndex].Width);

            var widthes = new List<double>();
            double minOverlapSum = 0;
            List<System.Tuple<SashInfo, int>> adapatableSashes = new List<System.Tuple<SashInfo, int>>();
            for (int i = 0; i < info.Count; i++)
            {
                double width = 0;
                if (i == sashIndex)
                {
                    width = sash1Width;
                }
                else if (info[i].Locked)
                {
                    width = info[i].Width;
                }
                else
                {
                    // Only the part without SASH_HCORR is scaled, and the correction is added back
                    // afterwards. A result below MinWidth is clamped to MinWidth, and the
                    // shortfall is added to minOverlapSum. Such a sash is then left out of later
                    // redistribution.
                    double tempWidth = (info[i].Width - sashes[i].Offsets.SASH_HCORR) * factor;
                    if (tempWidth + sashes[i].Offsets.SASH_HCORR < info[i].MinWidth)
                    {
                        width = info[i].MinWidth;
                        minOverlapSum += info[i].MinWidth - (tempWidth + sashes[i].Offsets.SASH_HCORR);
                    }
                    else
                    {
                        width = tempWidth + sashes[i].Offsets.SASH_HCORR;
                        adapatableSashes.Add(new System.Tuple<SashInfo, int>(info[i], i));
                    }
                }

                // Any width of zero or less aborts with false before anything is applied.
                if (width <= 0)
                    return false;
                widthes.Add(width);
            }

            // The clamping shortfall is taken back from the sashes that were scaled without
            // clamping. Capacity is the sum of each one's new width above its minimum. If the
            // capacity is below the shortfall, the method returns false and nothing changes.
            if (minOverlapSum > 0)
            {
                Dictionary<System.Tuple<SashInfo, int>, double> adapatebleWidths = new Dictionary<System.Tuple<SashInfo, int>, double>();
                double sumMaximalPossibleSpaces = 0;
                foreach (var adapate in adapatableSashes)
                {
                    if (adapate.Item1.Locked || adapate.Item2 == sashIndex)
                        continue;

                    sumMaximalPossibleSpaces += (widthes[adapate.Item2] - adapate.Item1.MinWidth);
                    // The weight is the sash's width above its minimum before the change, while
                    // the capacity above uses the new width.
                    adapatebleWidths.Add(adapate, (adapate.Item1.Width - adapate.Item1.MinWidth));
                }
                if (sumMaximalPossibleSpaces < minOverlapSum)
                    return false;

                foreach (var key in adapatebleWidths.Keys)
                {
                    // Subtracts the weighted share of minOverlapSum from each adaptable width. Example:
                    // shortfall 30, capacity 300, weight 100 gives -10.
                    widthes[key.Item2] = widthes[key.Item2] - (minOverlapSum * (adapatebleWidths[key] / sumMaximalPossibleSpaces));
                }
            }
            // Applies all widths at once, which also clears ForceEqualSash.
            SetSashDimensions(widthes);

            return true;
        }

        /// <summary>
        /// Gesamtbreite
        /// </summary>
        public double Width
        {
            // Sum of each sash's horizontal root distance; 0 when there are no sashes.
            get
            {
                double d = 0;
                foreach (WireframeSash s in Sashes)
                    d += s.HorizontalRoot.Distance;
                return d;
            }
        }

        /// <summary>
        /// Länge
        /// </summary>
        public double Length(LockDimension.LockOrientation orientation)
        {
            // Same as Width, but for the chosen orientation's lock root.
            double d = 0;
            foreach (WireframeSash s in Sashes)
                d += s.LockRoot(orientation).Distance;
            return d;
        }

        /// <summary>
        /// A locked sash counts with its lock distance, and an unlocked one with GetSumAbreite for
        /// the orientation.
        /// </summary>
        public double GetSumOfFixedSashWidths(LockDimension.LockOrientation orientation)
        {
            double d = 0;
            foreach (WireframeSash s in Sashes)
                d += (s.LockRoot(orientation).Locked ? s.LockRoot(orientation).Distance : s.GetSumAbreite(orientation));
            return d;
        }

        /// <summary>
        /// Alle gesperrten Flügel.
        /// </summary>
        public List<LockDimension.LockDimensionRoot> LockedSashes(LockDimension.LockOrientation orientation)
        {
            // Includes only roots whose own Locked flag is set; sashes locked only through
            // children are not included, unlike in SashesInfos.
            List<LockDimension.LockDimensionRoot> l = new List<LockDimension.LockDimensionRoot>();
            foreach (WireframeSash s in Sashes)
                if (s.LockRoot(orientation).Locked)
                    l.Add(s.LockRoot(orientation));
            return l;
        }

        /// <summary>
        /// Informationen zu allen Flügeln.
        /// </summary>
        public List<SashInfo> SashesInfos(LockDimension.LockOrientation orientation)
        {
            List<SashInfo> l = new List<SashInfo>();
            foreach (WireframeSash s in Sashes)
            {
                // A sash counts as locked if its root is locked or if it is locked through its
                // children.
                bool locked = s.LockRoot(orientation).Locked || s.LockRoot(orientation).IsLockedByChildren();
                SashInfo info = new SashInfo(
                    s.LockRoot(orientation).Distance,
                    s.GetMinSize(orientation),
                    s.GetSumAbreite(orientation),
                    locked);
                l.Add(info);
            }
            return l;
        }

        /// <summary>
        /// HomogenTransform
        /// </summary>
        public void HomogenTransform(Matrix4x4 matSource)
        {
            // Only the horizontal lock roots are transformed.
            foreach (WireframeSash s in Sashes)
                s.LockRoot(LockOrientation.Horizontal).HomogenTransform(matSource);
        }

        /// <summary>
        /// Direction
        /// </summary>
        public Vect3 Direction()
        {
            // Uses the first sash's horizontal root, so First throws InvalidOperationException
            // when there are no sashes.
            return Sashes.First().LockRoot(LockOrientation.Horizontal).Direction();
        }

        /// <summary>
        /// getEqualNode
        /// </summary>
        public LockDimension.LockDimensionNode getEqualNode(LockDimension.LockDimensionNode node)
        {
            // Returns the first match in sash order, or null if no sash has one.
            foreach (WireframeSash s in Sashes)
            {
                LockDimension.LockDimensionNode lockDimensionNode = s.LockRoot(LockOrientation.Horizontal).getEqualNode(node);
                if (lockDimensionNode != null)
                    return lockDimensionNode;
            }
            return null;
        }

        /// <summary>
        /// IsResizable
        /// </summary>
        public bool IsResizable(SceneGraph.Dimension dim)
        {
            // An index of -1 means the dimension belongs to no sash, and the result is false.
            // Otherwise the sash must not be locked through its children, and at least one other
            // sash must be unlocked in the same orientation. Example: three sashes with both
            // others locked gives false.
            bool retVal = false;
            if (dim.SashIndex != -1)
            {
                LockDimension.LockOrientation orientation = dim.IsVertical ? LockOrientation.Vertical : LockOrientation.Horizontal;
                WireframeSash sash = Sashes.ElementAt(dim.SashIndex);
                if (!sash.LockRoot(orientation).IsLockedByChildren())
                {
                    foreach (WireframeSash s in Sashes)
                    {
                        if (s.Equals(sash) || s.LockRoot(orientation).IsLocked())
                            continue;
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }

        public void LockGlobalDimension(bool isLocked, int sashIndex)
        {
            var sashes = Sashes.ToList();
            if (sashes.Count > 0)
            {
                // Unlocking a locked sash is always allowed. Locking is allowed only while fewer
                // than count-1 sashes are locked. Example with 3 sashes: when 1 is locked, a
                // second may be locked; when 2 are locked, the last one may not.
                if ((!Sashes.ElementAt(sashIndex).LockRoot(LockOrientation.Horizontal).Locked && (LockedSashes(LockOrientation.Horizontal).Count < Sashes.Count() - 1)) || Sashes.ElementAt(sashIndex).LockRoot(LockOrientation.Horizontal).Locked)
                    Sashes.ElementAt(sashIndex).LockRoot(LockOrientation.Horizontal).Locked = isLocked;
            }

        }

        /// <summary>
        /// LockDimension
        /// </summary>
        public void LockDimension(LockDimension.LockDimensionNode node, bool isLocked)
        {
            // Nodes that are not parallel to the group's direction are ignored.
            if (!Direction().IsParallelTo(node.Direction()))
                return;

            foreach (WireframeSash s in Sashes)
            {
                // In a sash whose horizontal root contains the node, a matching node with the same
                // planes as the root toggles the root's lock, and one without them is removed;
                // either ends the call. Where there is no match, the node is added, and the search
                // goes on through the following sashes.
                if (s.LockRoot(LockOrientation.Horizontal).contains(node))
                {
                    LockDimension.LockDimensionNode equalNode =
                        s.LockRoot(LockOrientation.Horizontal).getEqualNode(node);
                    if (equalNode != null && equalNode.EqualsPlanes(s.LockRoot(LockOrientation.Horizontal)))
                    {
                        s.LockRoot(LockOrientation.Horizontal).Locked = isLocked;
                        return;
                    }

                    if (equalNode != null)
                    {
                        s.LockRoot(LockOrientation.Horizontal).removeNode(node);
                        return;
                    }
                    s.LockRoot(LockOrientation.Horizontal).addNode(node);
                }
            }
        }


        /// <summary>
        /// Returns one entry per sash, in insertion order, with each sash's Dimensions list.
        /// </summary>
        public List<List<double>> GetSashDimensions()
        {
            List<List<double>> info = new List<List<double>>();
            foreach (WireframeSash s in Sashes)
            {
                info.Add(s.Dimensions);
            }
            return info;
        }
    }
}
