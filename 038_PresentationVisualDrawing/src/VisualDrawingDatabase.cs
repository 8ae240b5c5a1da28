/*
 * Keeps a drawing's elements in one list ordered by drawing priority, together with a layer
 * dictionary, a group dictionary, a list of visible layer ids and a registry of reference-counted
 * graphics resources, and keeps these in step as elements are added, moved, grouped or removed.
 * Mutating methods wrap their work in PreDrawingOperation and PostDrawingOperation. Only the
 * outermost pair ends the operation, which re-sorts the element list, invalidates the cached
 * extent and raises Changed once. Selection lives in the inherited mSelectedElements and is
 * maintained by the database's own handlers on ElementSelected and ElementDeselected. Picking,
 * snapping, extents and most drawing calls choose their elements by layer, and drawing puts
 * selected and hovering elements in later passes.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing.Events;
using Presentation.VisualDrawing.Graphics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Presentation.VisualDrawing
{
    // 2022->NEW
    public sealed class VisualDrawingDatabase : VisualDrawingElementCollection, IDisposable
    {
        // Data members

        // Elements related

        [NonSerialized]
        private readonly Stack<bool> wasAlreadyOpen = new Stack<bool>();

        // 2022->NEW
        private Dictionary<Guid, VisualGraphicsResource> mResources;

        // Events

        // 2022->NEW
        public event VisualElementEventHandler ElementSelected;

        // 2022->NEW
        public event VisualElementEventHandler ElementDeselected;

        // 2022->NEW
        public event VisualLayerEventHandler LayerAdded;

        // 2022->NEW
        public event VisualLayerEventHandler LayerDeleted;

        // 2022->NEW
        public event DatabaseChangedEventHandler Changed;

        // Visualization related

        // 2022->NEW
        public TransformationStack2d RenderStack { get; private set; }

        // 2022->NEW
        public TransformationStack2d PickStack { get; private set; }

        // 2022->NEW
        public OperationStates OperationState { get; private set; } = OperationStates.StandBy;

        /// <summary>
        /// StandBy means no operation is open. ReceivingOperations means BeginDrawingOperation has
        /// run, so sorting, extent invalidation and the Changed event wait for EndDrawingOperation.
        /// ChangeDrawingPriority(VisualDrawingElement, int) also reads this state to decide whether
        /// to sort at once.
        /// </summary>
        public enum OperationStates : int
        {
            StandBy = 0,
            ReceivingOperations = 1
        }

        // "BoundingBox" related

        // 2022->NEW
        // 2022-12-27 Applikation->Presentation.Applications
        private List<Guid> mVisibleLayers;

        // 2022->NEW
        public Guid ActualLayer { get; set; }

        // 2022->NEW
        public int ActualDrawingPriority { get; set; }

        // 2022->NEW
        private bool mBoundingBoxIsValid = false;

        // 2022->NEW
        public VisualDrawingFactory Factory { get; private set; }

        // 2022->NEW
        private AABB2 mBoundingBox;
        
        // 2022->NEW
        internal IEnumerable<Guid> AllLayerIds 
        { 
            // Exposes the live key collection of Layers, in the dictionary's enumeration order.
            // DefaultLayerID takes the first key of that same order.
            get 
            { 
                return Layers.Keys; 
            } 
        }

        // 2022->NEW
        public IEnumerable<VisualGraphicsResource> Resources => mResources.Values;


        // 2022-12-27 IdentifiableList->VisualDrawingElementList
        // 2022->NEW
        private Dictionary<Guid, VisualDrawingLayer> Layers { get; set; }


        // 2022->NEW
        internal Dictionary<Guid, VisualDrawingGroup> Groups { get; private set; }
        
        // 2022-12-28
        private int HighestDrawingPriority 
        {
            // Treats the last element of mElements as the highest priority, so the value is only
            // meaningful while the list is in DrawingPriorityComparer order. For priorities 2, 5,
            // 9 it gives 9. An empty drawing gives 0.
            get
            {
                if (mElements.Count != 0)
                {
                    return mElements[mElements.Count - 1].DrawingPriority;
                }
                else
                {
                    return 0;
                }
            }
        }

        // 2022-12-28
        private int LowestDrawingPriority 
        {
            // Mirrors HighestDrawingPriority by reading the first element. For priorities 2, 5, 9
            // it gives 2, and an empty list gives 0.
            get
            {
                if (mElements.Count != 0)
                {
                    return mElements[0].DrawingPriority;
                }
                else
                {
                    return 0;
                }
            }
        }

        // 2022->NEW
        public Guid DefaultLayerID { get { return Layers.Keys.First(); } }

        // 2022->NEW
        public List<Guid> VisibleLayers { get { return new List<Guid>(mVisibleLayers); } }

        // 2022->NEW
        public bool HasVisibleLayer { get { return mVisibleLayers.Count > 0; } }

        // 2022->NEW
        public int LayerCount { get { return Layers.Count; } }


        // 2022->NEW
        public delegate void DatabaseChangedEventHandler();

        
        // 2022-12-28
        internal void PreDrawingOperation()
        {
            // Pushes whether an operation was already open, so the matching PostDrawingOperation
            // knows whether this call opened it. Example: AddElementsAndCreateLayer pushes false
            // and begins an operation. Each inner AddElement then pushes true, and their Post
            // calls pop true and end nothing. The outer Post pops false with an empty stack and
            // ends the operation once.
            wasAlreadyOpen.Push(OperationState == OperationStates.ReceivingOperations);
            if (!wasAlreadyOpen.Peek())
                BeginDrawingOperation();
        }

        // 2022-12-28
        internal void PostDrawingOperation()
        {
            // Pop first, then test the remaining depth. Only a pair that opened the operation,
            // with no outer pair still open, ends it. If a caller opened the operation with
            // BeginDrawingOperation, every pushed value is true, so that caller must call
            // EndDrawingOperation itself.
            bool doEndOperation = wasAlreadyOpen.Pop(); 
            if (wasAlreadyOpen.Count == 0 && !doEndOperation)
                EndDrawingOperation();
        }

        // 2022-12-28
        public void BeginDrawingOperation()
        {
            // A second Begin throws. PreDrawingOperation avoids this by checking the state first,
            // but direct callers must pair Begin and End themselves.
            if (OperationState == OperationStates.ReceivingOperations)
            {
                throw new Exception("Operation already began.");
            }
            OperationState = OperationStates.ReceivingOperations;
        }


        // 2022-12-28
        public void EndDrawingOperation()
        {
            if (OperationState == OperationStates.StandBy)
            {
                throw new Exception("Operation already ended.");
            }
            OperationState = OperationStates.StandBy;
            // Additions, layer moves and priority changes made during the operation are not sorted
            // as they happen. This sort restores the order that HighestDrawingPriority,
            // LowestDrawingPriority, the BinarySearch in ChangeDrawingPriority and RenderSvg
            // depend on.
            mElements.Sort(DrawingPriorityComparer.Comparer);
            // The cached extent depends on both the elements and the visible layers, and either
            // may have changed during the operation.
            mBoundingBoxIsValid = false;
            // Subscribers are notified once per outermost operation, after the list is sorted.
            Changed?.Invoke();
            return;
        }

        // --------

        // Constructors and destructor

        // 2022->NEW
        public VisualDrawingDatabase(VisualDrawingFactory pFactory)
        :
            base(IdProvider.Provider.NewGuid())
        {
            // Both the database id and the first layer id come from IdProvider. Initialize then
            // creates that layer as the only, visible and actual layer.
            Initialize(IdProvider.Provider.NewGuid(), pFactory);
        }

        // 2022->NEW
        public VisualDrawingDatabase(Guid pId, Guid pFirstLayerId, VisualDrawingFactory pFactory)
        :
            base(pId)
        {
            // The caller supplies both ids. pFirstLayerId becomes the first visible layer and
            // ActualLayer.
            Initialize(pFirstLayerId, pFactory);
        }


        // 2022->NEW
        public VisualDrawingDatabase(Guid pId, Guid pFirstLayerId, VisualDrawingFactory pFactory, List<VisualDrawingElement> pElements)
        :
            base(pId, pElements)
        {
            // The elements go to the base collection first. Initialize creates only the first
            // empty layer, so here the elements get their OwnerDrawing set but are not put into a
            // layer or group, and their resources are not counted.
            Initialize(pFirstLayerId, pFactory);
            foreach (VisualDrawingElement element in pElements)
                element.OwnerDrawing = this;
        }

        
        // 2022->NEW
        private void Initialize(Guid pFirstLayerId, VisualDrawingFactory pFactory)
        {
            // the drawing's factory must exist
            Validator.Check(pFactory, nameof(pFactory));
            // the first layer id must be valid
            Validator.Check(pFirstLayerId, nameof(pFirstLayerId));


            // Two separate stacks, one for rendering and one for picking. DeepSet replaces them
            // with copies of another database's stacks.
            RenderStack = new TransformationStack2d(TransformationStack2d.TransformationType.Render);
            PickStack = new TransformationStack2d(TransformationStack2d.TransformationType.Pick);


            // These collections must exist before CreateEmptyLayer runs, because it writes to
            // Layers and mVisibleLayers and runs its own Pre/Post pair. During construction nobody
            // has subscribed to LayerAdded or Changed yet.
            Groups = new Dictionary<Guid, VisualDrawingGroup>();
            mResources = new Dictionary<Guid, VisualGraphicsResource>();

            Layers = new Dictionary<Guid, VisualDrawingLayer>();
            mVisibleLayers = new List<Guid>();

            // create the first layer
            CreateEmptyLayer(pFirstLayerId);
            // New elements that are added without an explicit layer choice can use this id. Clear
            // recreates a layer with this id.
            ActualLayer = pFirstLayerId;

            // Uses the elements already handed to the base constructor. For an empty drawing this
            // is 0.
            ActualDrawingPriority = HighestDrawingPriority;

            // set factory of the drawing
            Factory = pFactory;
            // The factory gets a back-reference to this database. A factory shared by several
            // databases points at whichever one was constructed or deep-set most recently.
            Factory.Drawing = this;

            // These handlers keep mSelectedElements in step with selection events. They were added
            // first, so handlers that subscribe later run after them.
            ElementSelected += VisualDrawingDatabase_ElementSelected;
            ElementDeselected += VisualDrawingDatabase_ElementDeselected;

        }


        // 2022->NEW
        public override void AddElement(VisualDrawingElement pElement)
        {
            // prepare for an operation
            PreDrawingOperation();
            // set the drawing database as owner drawing of the new element 
            pElement.OwnerDrawing = this;
            // Whatever base.AddElement does to mIsSorted is undone here, because the database
            // re-sorts mElements itself when the outermost operation ends. The element's LayerId
            // must already name a key in Layers. AddElementAndCreateLayer creates the missing
            // layer first.
            bool old = mIsSorted;
            // add the element to general list
            base.AddElement(pElement);
            // setting IsSorted to the state before processing the element
            mIsSorted = old;

            // add the element to its layer
            Layers[pElement.LayerId].AddElement(pElement);

            // Counts resource use for the element and, through recursion, for every element inside
            // a symbol.
            IncreaseResourceCounterOnAdd(pElement);
            // the operation is finished
            PostDrawingOperation();
        }

        // 2022-12-28 pElementList: IList<VisualDrawingElement>->VisualDrawingElementList 
        private void IncreaseResourceCounterOnAdd(VisualDrawingElement element)
        {
            // A resource seen for the first time is registered here, so the registry also holds
            // resources that were never passed to AddResource.
            if (element.GraphicsResource != null)
            {
                if (!mResources.ContainsKey(element.GraphicsResource.Id))
                    // first element added to this resource; this is unusual, but can happen...
                    mResources.Add(element.GraphicsResource.Id, element.GraphicsResource);
                element.GraphicsResource.IncRefCounter();
            }
            // Recursion into symbols. Example: a symbol using resource R, whose two children also
            // use R, raises R's counter by three.
            if (element is VisualSymbol)
            {
                foreach (VisualDrawingElement e in (element as VisualSymbol).Collection)
                {
                    IncreaseResourceCounterOnAdd(e);
                }
            }
        }
        private void DecreaseResourceCounterOnRemove(VisualDrawingElement element)
        {
            if (element.GraphicsResource != null)
            {
                // A counter that is already zero is left as it is, so repeated removals cannot
                // push it below zero.
                if (element.GraphicsResource.RefCount != 0)
                    element.GraphicsResource.DecRefCounter();
                // A resource that no remaining element uses stays in the dictionary until
                // RemoveResource drops it, matching SetResource.

            }
            // Matches the recursion on add, so removing a symbol takes back the increments made
            // for its children.
            if (element is VisualSymbol)
            {
                foreach (VisualDrawingElement e in (element as VisualSymbol).Collection)
                {
                    DecreaseResourceCounterOnRemove(e);
                }
            }
        }

        // 2022->NEW, added because element.LayerId must be set correctly (AddElement was formerly calling GuessLayerId)
        public void AddElementToLayer(VisualDrawingElement pElement, Guid pTargetLayer)
        {
            // The layer id must be set before AddElement, which looks up Layers[pElement.LayerId].
            // The target layer must therefore exist.
            pElement.SetLayerId(pTargetLayer);
            AddElement(pElement);
        }

        // 2022->NEW
        public void AddElementsToLayer(VisualDrawingElementList pElements, Guid pTargetLayer)
        {
            // All LayerIds are set before any element is added. Called in standby, the whole batch
            // ends with one sort and one Changed event.
            PreDrawingOperation();
            // set the LayerId for all the new VisualDrawingElements to the target layer's Id
            foreach (VisualDrawingElement element in pElements)
            {
                element.SetLayerId(pTargetLayer);
            }
            // do the adding
            AddElements(pElements);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void AddElementAndCreateLayer(VisualDrawingElement pElement)
        {
            // A missing layer is created visible and raises LayerAdded before the element is added
            // to it.
            if (!Layers.ContainsKey(pElement.LayerId))
            {
                CreateEmptyLayer(pElement.LayerId);
            }
            AddElement(pElement);
        }

        // 2022->NEW
        public void AddElementsAndCreateLayer(IEnumerable<VisualDrawingElement> pElements)
        {
            // Elements that share a new layer id create that layer only once, because later calls
            // find it in Layers. Example: ids L, L, M create L and M.
            PreDrawingOperation();
            foreach (VisualDrawingElement element in pElements)
                AddElementAndCreateLayer(element);
            PostDrawingOperation();
        }


        // 2022->NEW
        public override bool RemoveElement(VisualDrawingElement pElement)
        {
            // if the element doesn't exist, there's nothing to do
            if (!Contains(pElement.Id))
                throw new ArgumentOutOfRangeException(nameof(pElement), string.Format("Element {0} is not contained in the visual drawing database", pElement.Id));

            // the layer id of this element must be valid
            Validator.ContainsKey(pElement.LayerId, "pElement.LayerId", Layers, "mLayers");
            // prepared for an operation
            PreDrawingOperation();

            // Removal order: group, layer, resource counters, selection, main list, owner.
            bool success = true;
            // remove from the element collection this element belongs to
            if (pElement.IsGrouped)
                success = Groups[pElement.GroupId].RemoveElement(pElement);
            // Because of &&, a false result from the group removal skips the layer removal here
            // and the base removal further down.
            success = success && Layers[pElement.LayerId].RemoveElement(pElement);

            // Counters are decremented whatever the removals returned.
            DecreaseResourceCounterOnRemove(pElement);
                               
            // Deselection runs before the element leaves the main list, because SelectElement
            // looks the element up by id and throws when it is no longer contained.
            if (pElement.IsSelectable && pElement.IsSelected)
                SelectElement(pElement, false);

            // remove the element from general list
            success = success && base.RemoveElement(pElement);

            // remove the drawing database as owner drawing of the element 
            pElement.OwnerDrawing = null;

            // the operation is finished
            PostDrawingOperation();

            // True only when each removal step that ran reported success.
            return success;
        }

        // 2022->NEW
        public VisualDrawingElement RemoveElement(Guid pId)
        {
            // get the element
            VisualDrawingElement element = this[pId];
            // The Guid overload looks the element up and throws the same exception type for an
            // unknown id. The element overload then repeats its own containment check.
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(pId), string.Format("Element {0} is not contained in the visual drawing database", pId));
            // remove the element
            RemoveElement(element);
            // return the removed element
            return element;
        }


        // 2022->NEW
        public void RemoveAllElements()
        {
            // Removes every element through RemoveElement, layer by layer. The layers themselves,
            // including their visibility, are kept.
            ClearAllLayers();
        }

        // 2022->NEW
        public void RemoveAllElements(Guid pLayerId)
        {
            // An unknown layer id throws from the dictionary lookup inside ClearLayer.
            ClearLayer(pLayerId);
        }


        // 2022-12-28
        public void Merge(VisualDrawingDatabase pDrawing)
        {
            // One operation around the base merge, so the merged elements are sorted and announced
            // once.
            Validator.Check(pDrawing, nameof(pDrawing));
            PreDrawingOperation();
            base.Merge(pDrawing);
            PostDrawingOperation();
        }


        // --------

        // 2022->NEW
        public override void Clear()
        {
            // Clear empties elements, groups and layers, then recreates ActualLayer as the single
            // empty visible layer, so the database never ends up with no layers.
            PreDrawingOperation();
            // The database's own deselect handler removes items from mSelectedElements. Detaching
            // it lets the loop notify the other subscribers for each selected element while that
            // list is being enumerated.
            ElementDeselected -= VisualDrawingDatabase_ElementDeselected;
            if (ElementDeselected != null)
            {
                foreach (VisualDrawingElement element in mSelectedElements)
                    ElementDeselected.Invoke(element);
            }
            else
            {
                // With no other subscribers there is nobody to notify, so the list is simply
                // emptied.
                mSelectedElements.Clear();
            }
            // The handler is reattached before base.Clear, so later deselections are tracked
            // again.
            ElementDeselected += VisualDrawingDatabase_ElementDeselected;
            base.Clear();
            Groups.Clear();
            // The ids are copied before Layers is emptied, so LayerDeleted can still report each
            // removed layer.
            List<Guid> keyList = Layers.Keys.ToList();
            Layers.Clear();
            foreach (var key in keyList)
                LayerDeleted?.Invoke(key);
            // Visibility is reset, then CreateEmptyLayer adds ActualLayer back to both Layers and
            // mVisibleLayers and raises LayerAdded.
            mVisibleLayers.Clear();
            // create the first layer
            CreateEmptyLayer(ActualLayer);
            PostDrawingOperation();
        }

        // 2022->NEW
        // Supports Undo for Symbol Editor
        // attention: resources arent setted correctly, also layer arent, but its has no effect in sym editor
        public override void DeepSet(VisualDrawingElementList pList)
        {
            // Replaces this database's contents with a deep copy of pList. pList must be a
            // VisualDrawingDatabase, because of the cast below.
            PreDrawingOperation();
            base.DeepSet(pList);
            // set the properties of the visual drawing
            VisualDrawingDatabase drawing = (VisualDrawingDatabase)pList;
            // The factory is shared with the source, not copied.
            Factory = drawing.Factory;
            // The transformation stacks are copied, so later pushes on either database do not
            // affect the other.
            RenderStack = drawing.RenderStack.Copy();
            PickStack = drawing.PickStack.Copy();
            ActualLayer = drawing.ActualLayer;
            ActualDrawingPriority = drawing.ActualDrawingPriority;

            // Maps each source element to its copy by position. This relies on base.DeepSet
            // leaving mElements in the same order and with the same count as the source's list.
            Dictionary<VisualDrawingElement, VisualDrawingElement> elementAssingments = new Dictionary<VisualDrawingElement, VisualDrawingElement>();

            for (int i = 0; i < mElements.Count; i++)
                elementAssingments.Add(drawing.mElements[i], mElements[i]);

            // set layers
            List<Guid> keyList = Layers.Keys.ToList();
            // A fresh dictionary replaces the old one. Each old id is reported through
            // LayerDeleted before the source's layers are added again and reported through
            // LayerAdded.
            Layers = new Dictionary<Guid, VisualDrawingLayer>();
            foreach (var key in keyList)
                LayerDeleted?.Invoke(key);
            mVisibleLayers = new List<Guid>();
            foreach (VisualDrawingLayer layer in drawing.Layers.Values)
            {
                VisualDrawingLayer newLayer = new VisualDrawingLayer(layer.Id, true);
                // Visibility is copied layer by layer from the source.
                if (drawing.IsLayerVisible(layer.Id))
                    mVisibleLayers.Add(newLayer.Id);
                foreach (VisualDrawingElement element in layer)
                {
                    // Every element of a source layer must be in the source's main list, or this
                    // lookup throws KeyNotFoundException.
                    VisualDrawingElement newElement = elementAssingments[element];
                    newElement.OwnerDrawing = this;
                    newLayer.AddElement(newElement);
                }
                Layers.Add(newLayer.Id, newLayer);
                LayerAdded?.Invoke(newLayer.Id);
            }

            // set groups
            Groups = new Dictionary<Guid, VisualDrawingGroup>();
            // Groups are rebuilt with the same ids over the copied elements, so a group never
            // refers to the source's objects.
            foreach (VisualDrawingGroup group in drawing.Groups.Values)
            {
                VisualDrawingElementList list = new VisualDrawingElementList(group.Id, true);
                foreach (VisualDrawingElement element in group.Elements)
                {
                    VisualDrawingElement newElement = elementAssingments[element];
                    list.AddElement(newElement);
                }
                VisualDrawingGroup newGroup = new VisualDrawingGroup(group.Id, list);
                Groups.Add(newGroup.Id, newGroup);
            }


            Dictionary<VisualGraphicsResource, VisualGraphicsResource> resourceAssignments;
            // Resources are deep-copied too. resourceAssignments maps each source resource to its
            // copy.
            mResources = VisualUtilities.DeepCopy(drawing.mResources, out resourceAssignments);
            foreach (VisualDrawingElement element in mElements)
            {
                // Each copied element is pointed at the copied resources, using the map from the
                // line above.
                element.SwitchResources(resourceAssignments);
            }

            PostDrawingOperation();
        }

        // 2022->NEW
        public override object DeepCopy()
        {
            // The new database gets a fresh id and a first layer that DeepSet then replaces.
            // Because the constructor reassigns Factory.Drawing, the shared factory afterwards
            // refers to the copy.
            VisualDrawingDatabase result = new VisualDrawingDatabase(Factory);
            result.DeepSet(this);
            return result;
        }


        // --------

        // 2022->NEW
        public void AddGroup(Guid pGroupId, VisualDrawingGroup pGroup)
        {
            // A group id that is already in use is rejected before any operation is opened.
            if (Groups.ContainsKey(pGroupId))
                throw new ArgumentException("This group already exists.");
            PreDrawingOperation();
            Groups.Add(pGroupId, pGroup);
            foreach (VisualDrawingElement element in pGroup.Elements)
            {
                // Each group element joins the database through AddElement, so its LayerId must
                // name an existing layer.
                AddElement(element);
            }
            // Elements marked as selected in the group's own list are selected again through
            // SelectElement, which may extend the selection to the whole group. Iterating a copy
            // keeps the loop stable while the selection changes.
            foreach (VisualDrawingElement e in pGroup.Elements.SelectedElementsCopy)
            {
                SelectElement(e, true);
            }
            PostDrawingOperation();
        }

        // 2022->NEW
        public void AddGroup(Guid pGroupId, List<Guid> pElementIds)
        {
            // checking pre-conditions
            // valid group id?
            Validator.Check(pGroupId, nameof(pGroupId));
            // valid element ids list?
            Validator.Check(pElementIds, nameof(pElementIds));
            // can't add group because this group id is already in use
            if (Groups.ContainsKey(pGroupId))
                throw new ArgumentException("This group already exists.");

            PreDrawingOperation();

            // create the element list for the new group
            VisualDrawingElementList list = new VisualDrawingElementList(pGroupId, false);
            // Unlike the group overload, this one expects the elements to be in the database
            // already. It collects the existing objects into a new list and throws on the first
            // unknown id.
            foreach (Guid elementId in pElementIds)
            {
                VisualDrawingElement element = this[elementId];
                if (element == null)
                    throw new ArgumentOutOfRangeException(nameof(pElementIds), string.Format("An element ({0}) is not contained in the visual drawing database", elementId));
                list.AddElement(element);
            }
            // create the new group
            VisualDrawingGroup group = new VisualDrawingGroup(pGroupId, list);
            // add the new group to the visual drawing
            Groups.Add(pGroupId, group);

            PostDrawingOperation();
        }

        // 2022->NEW
        internal void AddGroup(Guid pGroupId, VisualDrawingElementList pList)
        {
            // checking pre-conditions
            // valid group id?
            Validator.Check(pGroupId, nameof(pGroupId));
            // valid element ids list?
            Validator.Check(pList, nameof(pList));
            // can't add group because this group id is already in use
            if (Groups.ContainsKey(pGroupId))
                throw new ArgumentException("This group already exists.");

            // Takes pList as it is: this overload neither checks that its elements are contained
            // nor adds them.
            PreDrawingOperation();

            // create the new group
            VisualDrawingGroup group = new VisualDrawingGroup(pGroupId, pList);
            // add the new group to the visual drawing
            Groups.Add(pGroupId, group);

            PostDrawingOperation();
        }


        // 2022->NEW
        public bool RemoveGroup(Guid pGroupId)
        {
            // Drops only the group entry. Its elements stay in the database and in their layers.
            PreDrawingOperation();
            Validator.ContainsKey(pGroupId, nameof(pGroupId), Groups, "mGroups");
            bool b = Groups.Remove(pGroupId);
            PostDrawingOperation();
            return b;
        }

        // 2022->NEW
        public void RemoveGroupWithElements(Guid pGroupId)
        {
            PreDrawingOperation();
            Validator.ContainsKey(pGroupId, nameof(pGroupId), Groups, "mGroups");
            // UnGroup runs before RemoveElement because RemoveElement checks element.IsGrouped to
            // decide whether to remove the element from a group.
            foreach (VisualDrawingElement element in Groups[pGroupId].Elements)
            {
                element.UnGroup();
                RemoveElement(element);
            }
            Groups.Remove(pGroupId);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void DefineGroupOnSelectedElements(Guid pGroupId)
        {
            // Builds a group from the ids of the currently selected elements through
            // AddGroup(Guid, List<Guid>), so all of them must be contained.
            AddGroup(pGroupId, SelectedElementsById);
        }

        // 2022->NEW
        public void RemoveFromGroup(Guid pElementId, Guid pGroupId)
        {
            PreDrawingOperation();

            // get the element
            VisualDrawingElement element = this[pElementId];
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(pElementId), string.Format("Element {0} is not contained in the visual drawing database", pElementId));
            // the group has to exist
            Validator.ContainsKey(pGroupId, nameof(pGroupId), Groups, "mGroups");

            // remove the element from group
            element.UnGroup();
            // Both sides are updated: the element's own group state and the group's element list.
            Groups[pGroupId].RemoveElement(element);

            PostDrawingOperation();
        }


        // --------

        // 2022->NEW
        public Guid CreateEmptyLayer()
        {
            // The id comes from Guid.NewGuid rather than from IdProvider. The new layer starts
            // empty and visible.
            PreDrawingOperation();
            Guid id = Guid.NewGuid();
            CreateEmptyLayer(id);
            PostDrawingOperation();
            return id;
        }
        
        // 2022->NEW
        public void CreateEmptyLayer(Guid pLayerId)
        {
            // A duplicate id is rejected before any operation opens. Each new layer is visible at
            // once and is announced through LayerAdded.
            Validator.DoesntContainKey(pLayerId, nameof(pLayerId), Layers, "mLayers");
            PreDrawingOperation();
            Layers.Add(pLayerId, new VisualDrawingLayer(pLayerId, true));
            mVisibleLayers.Add(pLayerId);
            LayerAdded?.Invoke(pLayerId);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void CreateEmptyLayers(IEnumerable<Guid> pLayerIds)
        {
            // An id that is already present, or repeated in pLayerIds, makes CreateEmptyLayer
            // throw partway through the loop.
            PreDrawingOperation();
            foreach (Guid id in pLayerIds)
                CreateEmptyLayer(id);
            PostDrawingOperation();
        }
        
        // 2022->NEW
        public void EnsureLayersExist(IEnumerable<Guid> pLayerIds)
        {
            PreDrawingOperation();
            // Except yields a distinct set difference. Example: with layers {A} and input [A, B,
            // B], only B is created, and only once.
            foreach (Guid layerId in pLayerIds.Except(Layers.Keys))
                CreateEmptyLayer(layerId);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void CreateLayer(Guid pLayerId, List<Guid> pElementIds)
        {
            // check the validity of the parameters
            // the guid value can't be null
            Validator.Check(pLayerId, nameof(pLayerId));
            // the parameter value of layer id can't be already used, so can't create a new layer with this id
            Validator.DoesntContainKey(pLayerId, nameof(pLayerId), Layers, "mLayers");
            // the element id list should at least contain the id of one element
            Validator.Check(pElementIds, nameof(pElementIds));

            // Moves the listed elements out of their current layers into a new layer and gives
            // them the new layer id.
            PreDrawingOperation();

            // create the new empty layer
            VisualDrawingLayer layer = new VisualDrawingLayer(pLayerId, true);
            // move each specified element into the new layer
            foreach (Guid elementId in pElementIds)
            {
                // An unknown element id throws partway through, after earlier elements have
                // already been moved into the new layer object.
                VisualDrawingElement element = this[elementId];
                if (element == null)
                    throw new ArgumentOutOfRangeException(nameof(pElementIds), string.Format("An element ({0}) is not contained in the visual drawing database", elementId));
                // remove the element from its previous layer
                Layers[element.LayerId].RemoveElement(element);
                // add the new element
                layer.AddElement(element);
                // set property layer_id of the element
                element.SetLayerId(pLayerId);
            }

            // Add the new layer to the list of existing layers
            Layers.Add(pLayerId, layer);
            // The new layer becomes visible, and LayerAdded fires only after all its elements are
            // in place.
            mVisibleLayers.Add(pLayerId);
            LayerAdded?.Invoke(pLayerId);

            PostDrawingOperation();
        }

        // 2022->NEW
        public bool RemoveLayer(Guid pLayerId)
        {
            // at least one layer has to exist in a VisualDrawingDatabase
            if (Layers.Count == 1)
                throw new Exception("Layer can't be removed. There always has to be at least one layer in a VisualDrawingDatabase.");

            // check if the layer id is valid
            Validator.ContainsKey(pLayerId, nameof(pLayerId), Layers, "mLayers");

            // prepare for an operation
            PreDrawingOperation();

            // remove all elements of this layer
            while (Layers[pLayerId].Count > 0)
            {
                // Each element goes through the full RemoveElement bookkeeping. The index is
                // always 0 because every removal shrinks the layer.
                this.RemoveElement(Layers[pLayerId].Elements[0]);
            }

            // The layer is removed from Layers and from the visible list.
            bool result = Layers.Remove(pLayerId);
            mVisibleLayers.Remove(pLayerId);
            LayerDeleted?.Invoke(pLayerId);

            // If the actual layer was removed, ActualLayer moves to the first remaining key in
            // dictionary order. At least one key remains, because a single layer is never removed.
            if (ActualLayer == pLayerId)
            {
                foreach (var entry in Layers)
                {
                    ActualLayer = entry.Key;
                    break;
                }
            }

            // the operation is done
            PostDrawingOperation();
            return result;
        }

        // 2022->NEW
        public void RemoveLayer(Guid pLayerId, Guid pDestLayerId)
        {
            // at least one layer has to exist in a VisualDrawingDatabase
            if (Layers.Count == 1)
                throw new InvalidOperationException("A single existing layer can't be removed.");

            // check if the layer id is valid
            Validator.ContainsKey(pLayerId, nameof(pLayerId), Layers, "mLayers");

            // check if the destination layer id is valid
            Validator.ContainsKey(pDestLayerId, nameof(pDestLayerId), Layers, "mLayers");

            // prepare for an operation
            PreDrawingOperation();

            // move all elements of this layer; iterate over a copy, because elements are removed in iteration
            foreach (VisualDrawingElement element in Layers[pLayerId].ToList())
            {
                // A plain move between layers. Group membership, resource counters and selection
                // are left untouched.
                Layers[pLayerId].RemoveElement(element);
                element.SetLayerId(pDestLayerId);
                Layers[pDestLayerId].AddElement(element);
            }
            Layers.Remove(pLayerId);
            mVisibleLayers.Remove(pLayerId);
            LayerDeleted?.Invoke(pLayerId);

            // If the actual layer was removed, ActualLayer moves to the first remaining key, as in
            // the single-argument overload.
            if (ActualLayer == pLayerId)
            {
                foreach (var entry in Layers)
                {
                    ActualLayer = entry.Key;
                    break;
                }
            }

            // the operation is done
            PostDrawingOperation();
        }


        // 2022->NEW
        public void MoveOntoLayers(Guid pElementId, Guid pDestLayerId)
        {
            // the element id can't be null
            VisualDrawingElement element = this[pElementId];
            // Moves one element between layers without touching groups, resources or selection.
            // Its index in mElements does not change.
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(pElementId), string.Format("Element {0} is not contained in the visual drawing database", pElementId));
            // the destination layer id must be in the list of layers
            Validator.ContainsKey(pDestLayerId, nameof(pDestLayerId), this.Layers, "mLayers");
            // moving elements is a compound operation
            PreDrawingOperation();
            // remove the new element from its actual layer
            Layers[element.LayerId].RemoveElement(element);
            // set the new value of property layer id
            element.SetLayerId(pDestLayerId);
            // add the element to the new layer
            Layers[pDestLayerId].AddElement(element);
            // the compound operation is done
            PostDrawingOperation();
        }

        // 2022->NEW
        public bool ExistsLayer(Guid pId)
        {
            // Unlike ContainsLayer, this runs Validator.Check on the id before the lookup.
            Validator.Check(pId, nameof(pId));
            return Layers.ContainsKey(pId);
        }


        // 2022->NEW
        public void ClearLayer(Guid pLayerId)
        {
            // The layer stays in Layers and keeps its visibility. Only its elements are removed,
            // each through RemoveElement.
            PreDrawingOperation();

            // have to iterate over a copy of the list, because elements are removed in iteration
            foreach (VisualDrawingElement element in Layers[pLayerId].ToList())
                RemoveElement(element);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void ClearAllLayers()
        {
            PreDrawingOperation();
            // ClearLayer removes elements but never keys, so Layers.Keys is not modified while it
            // is being enumerated.
            foreach (var layerId in Layers.Keys)
            {
                ClearLayer(layerId);
            }
            PostDrawingOperation();
        }

        // 2022->NEW
        public void RemoveAllLayers()
        {
            // The same as Clear: every layer goes, and ActualLayer is recreated as the single
            // empty layer.
            this.Clear();
        }

        // 2022->NEW
        public bool IsLayerEmpty(Guid pLayerId)
        {
            // An unknown id throws KeyNotFoundException from the dictionary.
            return Layers[pLayerId].Count == 0;
        }

        // 2022->NEW
        public bool IsLayerNotEmpty(Guid pLayerId)
        {
            return Layers[pLayerId].Count > 0;
        }


        // 2022->NEW
        public bool IsLayerVisible(Guid pLayerId)
        {
            // A layer is visible when its id is in mVisibleLayers. The id is not checked against
            // Layers.
            return mVisibleLayers.Contains(pLayerId);
        }

        // 2022->NEW
        public void ShowAllLayers()
        {
            // Clearing first keeps mVisibleLayers free of duplicates. The Pre/Post pair
            // invalidates the extent, which depends on visibility, and raises Changed.
            PreDrawingOperation();
            mVisibleLayers.Clear();
            mVisibleLayers.AddRange(Layers.Keys);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void HideAllLayers()
        {
            // Hides every layer. Afterwards HasVisibleLayer is false, and the PickVisible methods
            // return null.
            PreDrawingOperation();
            mVisibleLayers.Clear();
            PostDrawingOperation();
        }

        // 2022->NEW
        public void ShowLayer(Guid pLayerId)
        {
            PreDrawingOperation();
            // Duplicates are prevented, but the id is not checked against Layers. The picking and
            // snapping methods validate each id later.
            if (!mVisibleLayers.Contains(pLayerId)) mVisibleLayers.Add(pLayerId);
            PostDrawingOperation();
        }

        // 2022->NEW
        public void ShowLayers(IEnumerable<Guid> pLayerIds)
        {
            PreDrawingOperation();
            foreach (Guid layerId in pLayerIds) ShowLayer(layerId);
            PostDrawingOperation();
        }

        // 2022->NEW
        public bool HideLayer(Guid pLayerId)
        {
            bool result = false;
            PreDrawingOperation();
            // Returns false when the layer was not visible.
            if (mVisibleLayers.Contains(pLayerId)) result = mVisibleLayers.Remove(pLayerId);
            PostDrawingOperation();
            return result;
        }

        // 2022->NEW
        public void HideLayers(IEnumerable<Guid> pLayerIds)
        {
            PreDrawingOperation();
            // One outer operation, so hiding several layers raises Changed once.
            foreach (Guid layerId in pLayerIds) HideLayer(layerId);
            PostDrawingOperation();
        }

        // 2022->NEW
        public bool ContainsLayer(Guid pLayerId)
        {
            return Layers.ContainsKey(pLayerId);
        }


        // 2022->NEW
        public bool RemoveLayerIfEmpty(Guid pLayerId)
        {
            VisualDrawingLayer layer;
            // Requiring two or more layers means RemoveLayer's single-layer check can never throw
            // here. An unknown id returns false rather than throwing.
            if (Layers.Count >= 2 && Layers.TryGetValue(pLayerId, out layer) && layer.Count == 0)
            {
                RemoveLayer(pLayerId);
                return true;
            }
            else return false;
        }

        // 2022->NEW
        public int RemoveEmptyLayers()
        {
            PreDrawingOperation();
            int result = 0;
            // Works on a snapshot, because RemoveLayer changes Layers. Example: three empty layers
            // give two removals and a result of 2. With one non-empty layer, every empty layer is
            // removed.
            foreach (var entry in Layers.Where(kvp => kvp.Value.Count == 0).ToList())
            {
                // can't delete all layers, at least one layer has to remain
                if (Layers.Count == 1)
                    break;
                RemoveLayer(entry.Key);
                ++result;
            }
            PostDrawingOperation();
            return result;
        }

        // 2022->NEW
        public IEnumerable<Guid> LayerIDsExcept(IEnumerable<Guid> exceptions)
        {
            // Deferred and distinct. The result reflects Layers as it is when enumerated, not when
            // this is called.
            return Layers.Keys.Except(exceptions);
        }


        // 2022->NEW
        // Creates new resource entry in Dictionary
        public void AddResource(VisualGraphicsResource pRsc)
        {
            // An id that is already registered keeps its first object. Adding a resource never
            // changes its counter.
            Validator.Check(pRsc, nameof(pRsc));
            if (!mResources.ContainsKey(pRsc.Id))
                mResources.Add(pRsc.Id, pRsc);
        }

        // 2022->NEW
        // Removes resource entry from Dictionary
        public bool RemoveResource(Guid pId)
        {
            //parameter check:
            Validator.ContainsKey(pId, nameof(pId), mResources, nameof(mResources));
            // A resource still referenced by any element cannot be removed.
            if (mResources[pId].RefCount > 0)
            {
                throw new Exception("This resource is currently in use.");
            }
            return mResources.Remove(pId);
        }

        // 2022->NEW
        // Checks if the Resource manager contains the resource (Id is key)
        public bool ContainsResource(Guid pId)
        {
            return (mResources.ContainsKey(pId));
        }


        // 2022->NEW
        public VisualGraphicsResource GetResource(Guid pId)
        {
            //parameter check:
            Validator.ContainsKey(pId, nameof(pId), mResources, nameof(mResources));

            return mResources[pId];
        }


        // 2022->NEW
        public void SetResource(Guid pElementId, Guid pRscId)
        {
            // Resolves the element by id and always reaches the VisualDrawingElement overload,
            // even when the element is a symbol.
            SetResource(this[pElementId], pRscId);
        }

        // 2022->NEW
        public void SetResource(VisualDrawingElement element, Guid pRscId)
        {
            Validator.Check(element, nameof(element));
            Validator.ContainsKey(pRscId, nameof(pRscId), mResources, nameof(mResources));
            VisualGraphicsResource rsc = mResources[pRscId];
            // The old resource is decremented before the new one is assigned. Assigning the same
            // resource again leaves its counter unchanged. No Pre/Post pair runs, so Changed is
            // not raised.
            if (element.GraphicsResource != null)
                element.GraphicsResource.DecRefCounter();
            element.GraphicsResource = rsc;
            rsc.IncRefCounter();
        }

        // 2022->NEW
        public void SetResource(VisualSymbol symbol, Guid pRscId)
        {
            // set resource for symbol itself
            SetResource(symbol as VisualDrawingElement, pRscId);

            // Overloads are chosen at compile time, so this symbol version runs only when the
            // caller's argument is statically typed as VisualSymbol.
            foreach (VisualDrawingElement element in symbol.Collection)
                // recursive call for elements that are part of symbol
                SetResource(element, pRscId);
        }

        // 2022->NEW
        public void SetResourceForLayer(Guid pLayerId, Guid pRscId)
        {
            // Every element of the layer gets the resource, through the id-based overload.
            foreach(VisualDrawingElement element in Layers[pLayerId])
            {
                SetResource(element.Id, pRscId);
            }
        }

        // 2022->NEW
        public void SetResourceForLayer(List<Guid> pLayerIds, Guid pRscId)
        {
            // SelectMany is lazy. An unknown layer id throws only when it is reached, after
            // earlier layers have already been updated.
            foreach(VisualDrawingElement element in pLayerIds.SelectMany((id)=>Layers[id]))
            {
                SetResource(element.Id, pRscId);
            }
        }

        // 2022->NEW
        public void SetResourceForAll(Guid pRscId)
        {
            // Covers every element in the main list, whatever its layer or visibility.
            foreach (VisualDrawingElement element in mElements)
            {
                SetResource(element.Id, pRscId);
            }
        }

        // --------

        // 2022->NEW
        public enum DrawingPriorityChangeTypes
        {
            /// <summary>
            /// BringToTop and SendToBottom go one step beyond the current extreme. BringToFront and
            /// SendToBack take the extreme value itself. BringForward and SendBackward copy a
            /// neighbour's priority. Increment and Decrement add or subtract one.
            /// </summary>
            BringToTop,
            BringToFront,
            BringForward,
            Increment,
            SendToBottom,
            SendToBack,
            SendBackward,
            Decrement
        }

        // 2022->NEW
        public void ChangeDrawingPriority(Guid pElementId, DrawingPriorityChangeTypes pType)
        {
            // Moves one element within mElements without a full sort. No Pre/Post pair runs, so
            // Changed is not raised and the extent flag stays as it was.
            VisualDrawingElement element = this[pElementId];
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(pElementId), string.Format("Element {0} is not contained in the visual drawing database", pElementId));
            int oldIndex = mElements.IndexOf(element);
            // The element leaves the list first, so the highest, lowest and neighbour lookups
            // below refer only to the other elements.
            mElements.Remove(element);
            switch (pType)
            {
                case DrawingPriorityChangeTypes.BringToTop:
                    // Example: with priorities [1, 3, 5, 7], the element at 3 is removed, leaving
                    // [1, 5, 7], and it gets 8. A lone element gets 1, because the empty list
                    // yields 0.
                    element.SetDrawingPriority(HighestDrawingPriority + 1);
                    break;
                case DrawingPriorityChangeTypes.BringToFront:
                    element.SetDrawingPriority(HighestDrawingPriority);
                    break;
                case DrawingPriorityChangeTypes.BringForward:
                    // Example: the element at 3 leaves [1, 5, 7]. mElements[oldIndex] is now the
                    // next higher neighbour, 5, so the element takes priority 5. The top element
                    // keeps its priority, because after removal its value is not below the new
                    // highest.
                    if (element.DrawingPriority < HighestDrawingPriority)
                        element.SetDrawingPriority(mElements[oldIndex].DrawingPriority);
                    break;
                case DrawingPriorityChangeTypes.Increment:
                    element.SetDrawingPriority(element.DrawingPriority + 1);
                    break;
                case DrawingPriorityChangeTypes.SendToBottom:
                    element.SetDrawingPriority(LowestDrawingPriority - 1);
                    break;
                case DrawingPriorityChangeTypes.SendToBack:
                    element.SetDrawingPriority(LowestDrawingPriority);
                    break;
                case DrawingPriorityChangeTypes.SendBackward:
                    // Example: the element at 5 leaves [1, 3, 7]. mElements[oldIndex - 1] is the
                    // next lower neighbour, 3, so the element takes priority 3.
                    if (element.DrawingPriority > LowestDrawingPriority)
                        element.SetDrawingPriority(mElements[oldIndex - 1].DrawingPriority);
                    break;
                case DrawingPriorityChangeTypes.Decrement:
                    element.SetDrawingPriority(element.DrawingPriority - 1);
                    break;
            }
            // BinarySearch needs the rest of the list in comparer order. A negative result is the
            // bitwise complement of the insertion point. A non-negative result means an equal
            // element was found, and the element is inserted at that position.
            int index = mElements.BinarySearch(element, DrawingPriorityComparer.Comparer);
            mElements.Insert(index < 0 ? ~index : index, element);
        }

        // 2022->NEW
        public void ChangeDrawingPriority(VisualDrawingElement pElement, int newPriority)
        {
            pElement.SetDrawingPriority(newPriority);
            // Sorts at once only in standby. During an open operation, EndDrawingOperation sorts
            // instead.
            if (OperationState == OperationStates.StandBy)
                mElements.Sort(DrawingPriorityComparer.Comparer);
        }

        // 2022->NEW
        public void ChangeDrawingPriority(Guid pElementId, int newPriority)
        {
            VisualDrawingElement element = this[pElementId];
            // An unknown id reaches the other overload as null.
            this.ChangeDrawingPriority(element, newPriority);
        }

        /// <summary>
        /// Picks the first visible element that intersects with the given point 
        /// </summary>
        /// <param name="pP">2D point where picking should be done</param>
        /// <param name="pDevice">drawing device</param>
        /// <returns>hit data object</returns>
        // 2022->NEW
        public Hit PickVisibleFirst(Vect2 pP, VisualDrawingDevice pDevice)
        {
            // Returns null, not an empty result, when no layer is visible.
            if (mVisibleLayers.Count <= 0)
            {
                return null;
            }
            return PickFirst(pP, mVisibleLayers, pDevice);
        }

        /// <summary>
        /// Picks the first element of layer with pLayerId that intersects with the given point 
        /// </summary>
        /// <param name="pP">2D point where picking should be done</param>
        /// <param name="pLayerId">layer id</param>
        /// <param name="pDevice">drawing device</param>
        /// <returns>hit data object</returns>        
        // 2022->NEW
        public Hit PickFirst(Vect2 pP, Guid pLayerId, VisualDrawingDevice pDevice)
        {
            return PickFirst(pP, new Guid[] { pLayerId }, pDevice);
        }

        // 2022->NEW
        public Hit PickFirst(Vect2 pP, IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            Validator.Check(pLayerIds, nameof(pLayerIds));
            Hit hit = null;
            bool first = true;
            foreach (Guid id in pLayerIds)
            {
                // Each layer id must exist, or validation fails before that layer is searched.
                Validator.ContainsKey(id, "id", Layers, "mLayers");
                Hit hitFromLayer = Layers[id].Elements.PickFirst(pP, pDevice);
                if (hitFromLayer != null)
                {
                    // Keeps the hit whose top element has the highest priority. Ties keep the
                    // earlier layer. Example: layer A hits at priority 4 and layer B at 4, so A's
                    // hit stays. If B hits at 6, B wins.
                    if (first || hitFromLayer.Top.DrawingPriority > hit.Top.DrawingPriority)
                    {
                        hit = hitFromLayer;
                        first = false;
                    }
                }
            }
            return hit;
        }

        // 2022->NEW
        public List<Hit> PickVisible(Vect2 pP, VisualDrawingDevice pDevice)
        {
            // Null when nothing is visible, as opposed to an empty list when visible layers yield
            // no hits.
            if (mVisibleLayers.Count <= 0)
            {
                return null;
            }
            return Pick(pP, mVisibleLayers, pDevice);
        }

        // 2022->NEW
        public List<Hit> Pick(Vect2 pP, Guid pLayerId, VisualDrawingDevice pDevice)
        {
            return Pick(pP, new Guid[] { pLayerId }, pDevice);
        }

        // 2022->NEW
        public List<Hit> Pick(Vect2 pP, IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            Validator.Check(pLayerIds, nameof(pLayerIds));
            List<Hit> hitList = new List<Hit>();
            foreach (Guid id in pLayerIds)
            {
                Validator.ContainsKey(id, "id", Layers, nameof(Layers));
                hitList.AddRange(Layers[id].Elements.Pick(pP, pDevice));
            }
            // The point pick sorts the combined hits with HitDrawingPriorityComparer. The
            // rectangle and polygon picks below keep layer order instead.
            hitList.Sort(HitDrawingPriorityComparer.Comparer);
            return hitList;
        }

        // 2022->NEW
        public List<Hit> PickVisible(Rectangle pRect, bool pStrict, VisualDrawingDevice pDevice)
        {
            if (mVisibleLayers.Count <= 0)
            {
                return null;
            }
            return Pick(pRect, pStrict, mVisibleLayers, pDevice);
        }

        // 2022->NEW
        public List<Hit> Pick(Rectangle pRect, bool pStrict, Guid pLayerId, VisualDrawingDevice pDevice)
        {
            return Pick(pRect, pStrict, new Guid[] { pLayerId }, pDevice);
        }

        // 2022->NEW
        public List<Hit> Pick(Rectangle pRect, bool pStrict, IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            Validator.Check(pLayerIds, nameof(pLayerIds));
            List<Hit> hitList = new List<Hit>();
            foreach (Guid id in pLayerIds)
            {
                Validator.ContainsKey(id, "id", Layers, "mLayers");
                // pStrict is passed on to each layer's pick unchanged. The hits are concatenated
                // in the order of pLayerIds.
                hitList.AddRange(Layers[id].Elements.Pick(pRect, pStrict, pDevice));
            }
            return hitList;
        }

        public List<Hit> Pick(List<Vect2> pPolyVertices, IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            Validator.Check(pLayerIds, nameof(pLayerIds));
            List<Hit> hitList = new List<Hit>();
            foreach (Guid id in pLayerIds)
            {
                Validator.ContainsKey(id, "id", Layers, "mLayers");
                // Polygon picking per layer. The results are concatenated in the order of
                // pLayerIds and are not sorted.
                hitList.AddRange(Layers[id].Elements.Pick(pPolyVertices, pDevice));
            }
            return hitList;
        }

        // 2022->NEW
        public void HoverElement(Hit pHit, bool pVal)
        {
            Validator.Check(pHit, nameof(pHit));
            // Hovers the top element of the hit.
            HoverElement(pHit.Top.Id, pVal);
        }

        // 2022->NEW
        public void HoverElement(Guid pElementId, bool pVal)
        {
            VisualDrawingElement element = this[pElementId];
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(pElementId), string.Format("Element {0} is not contained in the visual drawing database", pElementId));
            // A grouped element hovers its whole group. Unlike selection, this does not check
            // whether the group is suspended.
            if (element.IsGrouped)
                Groups[element.GroupId].HoverAll(pVal);
            else
                element.Hover(pVal);
        }

        // 2022->NEW
        public void HoverElements(List<Guid> pElementIds, bool pVal)
        {
            Validator.Check(pElementIds, nameof(pElementIds));
            foreach (Guid id in pElementIds)
                HoverElement(id, pVal);
        }

        // 2022->NEW
        public void HoverElements(List<Hit> pHits, bool pVal)
        {
            Validator.Check(pHits, nameof(pHits));
            foreach (var hit in pHits)
                HoverElement(hit, pVal);
        }

        // 2022->NEW
        public void HoverLayer(Guid pLayerId, bool pValue)
        {
            Validator.ContainsKey(pLayerId, nameof(pLayerId), Layers, "mLayers");
            // Hovers every element of the layer, whether or not the layer is visible.
            Layers[pLayerId].Elements.HoverAll(pValue);
        }

        // 2022->NEW
        internal void RaiseElementSelectionEvent(VisualDrawingElement pElement, bool pSelected)
        {
            // Fires ElementSelected or ElementDeselected. The database's own handlers are attached
            // in Initialize, so mSelectedElements is updated before later subscribers run.
            if (pSelected)
                ElementSelected?.Invoke(pElement);
            else
                ElementDeselected?.Invoke(pElement);
        }

        // 2022->NEW
        private void VisualDrawingDatabase_ElementSelected(VisualDrawingElement pElement)
        {
            // Null elements and elements already in the list are ignored, so the selection list
            // holds each element at most once.
            if ((pElement != null) && (!mSelectedElements.Contains(pElement)))
                mSelectedElements.Add(pElement);
        }

        // 2022->NEW
        private void VisualDrawingDatabase_ElementDeselected(VisualDrawingElement pElement)
        {
            // Removal is by reference. An element that is not in the list is ignored.
            if (pElement != null)
                mSelectedElements.Remove(pElement);
        }

        // 2022->NEW
        public void SelectElement(Hit pHit, bool pValue)
        {
            Validator.Check(pHit, nameof(pHit));
            // Selects the hit's top element, with the same group handling as the id overload.
            SelectElement(pHit.Top.Id, pValue);
        }

        // 2022->NEW
        public void SelectElement(VisualDrawingElement pElement, bool pValue)
        {
            Validator.Check(pElement, nameof(pElement));
            SelectElement(pElement.Id, pValue);
        }

        // 2022->NEW
        public void SelectElement(Guid pElementId, bool pValue)
        {
            VisualDrawingElement element = this[pElementId];
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(pElementId), string.Format("Element {0} is not contained in the visual drawing database", pElementId));
            // A grouped element selects or deselects its whole group unless the group is
            // suspended. A suspended group lets members be selected one at a time.
            if (element.IsGrouped && (!Groups[element.GroupId].IsSuspended))
                Groups[element.GroupId].SelectAll(pValue);
            else
                element.Select(pValue);
        }

        // 2022->NEW
        public void SelectElements(List<Guid> pElementIds, bool pVal)
        {
            // Each id goes through SelectElement, so one grouped id can select its whole group,
            // and an unknown id throws.
            foreach (Guid id in pElementIds)
                SelectElement(id, pVal);
        }

        // 2022->NEW
        public void SelectElements(List<Hit> pHits, bool pVal)
        {
            foreach (var hit in pHits)
                SelectElement(hit.Top.Id, pVal);
        }

        // 2022->NEW
        public void SelectLayer(Guid pLayerId, bool pValue)
        {
            Validator.ContainsKey(pLayerId, nameof(pLayerId), Layers, "mLayers");
            // Selects every element of the layer, whether or not the layer is visible.
            Layers[pLayerId].Elements.SelectAll(pValue);
        }

        // 2022->NEW
        public void SelectLayers(IEnumerable<Guid> pLayerIds, bool pValue)
        {
            foreach (Guid id in pLayerIds)
                SelectLayer(id, pValue);
        }

        // 2022->NEW
        public void SelectVisibleLayers(bool pValue)
        {
            // Iterates mVisibleLayers directly, so the selection follows the current visibility.
            foreach (Guid id in mVisibleLayers)
                SelectLayer(id, pValue);
        }

        // 2022->NEW
        public void SelectPickedAtFirst(Vect2 pP, VisualDrawingDevice pDevice)
        {
            // Selects whatever PickFirst returns, using the same group handling as SelectElement.
            SelectElement(PickFirst(pP, pDevice), true);
        }

        // 2022->NEW
        public void SuspendGroups(bool pVal)
        {
            // Suspends or resumes every group at once.
            foreach (VisualDrawingGroup group in Groups.Values)
                group.IsSuspended = pVal;
            if (!pVal)
            {
                // After resuming, each selected element is selected again, which extends a partial
                // selection to the whole group. The copy keeps the loop stable while the selection
                // grows.
                foreach (VisualDrawingElement element in SelectedElementsCopy)
                {
                    SelectElement(element, true);
                }
            }
        }

        // 2022-12-27 name collision with class Element: DrawElement->ElementDrawing
        public void DrawAllLayers(VisualDrawingDevice pDevice)
        {
            // first draw the deselected and un-hovering elements
            foreach (VisualDrawingElement element in mElements)
                if (!element.IsSelected && !element.Hovering)
                    element.Draw(pDevice);

            // then draw the selected elements
            foreach (VisualDrawingElement element in from element in mElements where element.IsSelected select element)
                element.Draw(pDevice);

            // then draw the hovering elements
            foreach (VisualDrawingElement element in from element in mElements where element.Hovering select element)
                element.Draw(pDevice);
        }

        // 2022->NEW
        public void DrawVisibleLayers(VisualDrawingDevice pDevice)
        {
            // Draws only the visible layers, in the priority-merged order of DrawLayers.
            DrawLayers(mVisibleLayers, pDevice);
        }

        // 2022->NEW
        public void DrawLayer(Guid pLayerId, VisualDrawingDevice pDevice)
        {
            // A one-layer list sent through the same merge and passes.
            DrawLayers(new List<Guid> { pLayerId }, pDevice);
        }

        // 2022->NEW
        public void DrawLayers2(IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            // Draws layer after layer in the order given, without merging priorities and without
            // separate passes for selected or hovering elements.
            foreach (VisualDrawingElement element in pLayerIds.SelectMany(layerId => Layers[layerId].Elements))
                element.Draw(pDevice);
        }

        // 2022->NEW
        public void DrawLayers(IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            // Merge the layers and sort them into 3 lists (not selected, selected, hovering), then render. 
            // Doing this efficiently is not that easy.
            List<VisualDrawingElement> elementsToDraw = new List<VisualDrawingElement>();
            List<VisualDrawingLayer> layersToDraw = new List<VisualDrawingLayer>();
            // Empty layers are skipped. Each remaining layer's Index cursor is reset, because the
            // cursor is stored on the layer object and keeps its value from the previous draw.
            foreach (VisualDrawingLayer layer in pLayerIds.Select(layerId => Layers[layerId]).Where(layer => layer.Count > 0))
            {
                layersToDraw.Add(layer);
                layer.Index = 0;
            }
            VisualDrawingLayer currentIndexedLayer;
            // A k-way merge: each step takes the lowest-priority element among the layers' current
            // positions. If each layer's list is in ascending order, so is the result. Example: A
            // [1, 4] and B [2, 3] give 1, 2, 3, 4. Ties go to the earlier layer.
            while (NextElementInDrawingOrder(layersToDraw, out currentIndexedLayer))
            {
                // After the merge, the elements are drawn in three passes. A selected element that
                // also hovers is drawn in the selected pass, so the hovering pass takes only
                // unselected elements.
                elementsToDraw.Add(currentIndexedLayer.IndexedElement);
                ++currentIndexedLayer.Index;
            }
            // First draw the non-selected elements.
            foreach (var vde in from element in elementsToDraw where (!element.IsSelected) && (!element.Hovering) select element)
                vde.Draw(pDevice);
            // Then draw the selected elements.
            foreach (var vde in from element in elementsToDraw where (element.IsSelected) select element)
                vde.Draw(pDevice);
            // Finally draw the hovering elements.
            foreach (var vde in from element in elementsToDraw where (!element.IsSelected) && (element.Hovering) select element)
                vde.Draw(pDevice);
        }

        // 2022->NEW
        private static bool NextElementInDrawingOrder(IEnumerable<VisualDrawingLayer> pLayers, out VisualDrawingLayer minLayer)
        {
            // Finds the layer whose current element has the lowest priority, considering only
            // layers with elements left. minLayer stays null when every layer is exhausted.
            int minPriority = 0;
            minLayer = null;
            bool first = true;
            bool returnValue = true;
            foreach (VisualDrawingLayer layer in pLayers.Where(layer => layer.Index < layer.Elements.Count))
            {
                // returnValue turns false once any layer still has an element, so the negation
                // returned below means that a candidate was found.
                returnValue = false;
                int priority = layer.IndexedElement.DrawingPriority;
                if (first || priority < minPriority)
                {
                    minLayer = layer;
                    minPriority = priority;
                    first = false;
                }
            }
            return !returnValue;
        }

        // 2022->NEW
        public XmlNode RenderSvg(XmlDocument pDocument)
        {
            // Builds an svg element carrying the SVG namespace and gives it one child per element,
            // in mElements order. Later children paint over earlier ones. Layer visibility is not
            // consulted.
            XmlElement svg = pDocument.CreateElement("svg");
            VisualUtilities.AddAttribute(svg, "xmlns", "http://www.w3.org/2000/svg");
            foreach (VisualDrawingElement element in mElements)
            {
                XmlNode svgElement = element.RenderSvg(pDocument);
                // Elements that render nothing to SVG are skipped.
                if (svgElement != null)
                    svg.AppendChild(svgElement);
            }
            return svg;
        }


        // 2022-12-27 related to SnapResult, probably never used
        public string RenderSvgToString()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(RenderSvg(doc));
            string str;
            // Writes with the invariant culture, so numbers keep a culture-independent format.
            using (StringWriter sw = new StringWriter(System.Globalization.CultureInfo.InvariantCulture))
            {
                doc.Save(sw);
                // Drops the first character of the saved text. When the output starts with an XML
                // declaration, that character is the declaration's opening bracket.
                str = sw.ToString().Substring(1);
            }
            // Cuts everything before the next '<'. For output such as <?xml ...?> followed by <svg
            // ...>, this leaves the text from <svg onward.
            return str.Substring(str.IndexOf('<'));
        }

        #region BoundingBox Helpers

        // 2022->NEW
        public AABB2 GetBoundingBox()
        {
            // The same as GetExtent, so it covers only the visible layers.
            return GetExtent();
        }

        // 2022->NEW
        public AABB2 GetBoundingBox(Guid pLayerId)
        {
            return GetExtent(pLayerId);
        }

        // 2022->NEW
        public AABB2 GetBoundingBox(IEnumerable<Guid> pLayerIds)
        {
            return GetExtent(pLayerIds);
        }

        // 2022->NEW
        // 2022-12-28 Renamed CalculateExtend->GetExtend
        public AABB2 GetExtent()
        {
            // The stored box is recomputed from the visible layers whenever mBoundingBoxIsValid is
            // false. EndDrawingOperation clears that flag after each outermost operation.
            if (!mBoundingBoxIsValid)
            {
                mBoundingBox = GetExtent(mVisibleLayers);
            }
            return mBoundingBox;
        }

        // 2022->NEW
        // 2022-12-28 Renamed CalculateExtend->GetExtend
        public AABB2 GetExtent(Guid pLayerId)
        {
            // The extent of a single layer, whether or not it is visible.
            return GetExtent(new Guid[] { pLayerId });
        }

        // 2022->NEW
        // 2022-12-28 Renamed CalculateExtend->GetExtend
        public AABB2 GetExtent(IEnumerable<Guid> pLayerIds)
        {
            // Unions the bounding boxes of every element in the given layers. An unknown layer id
            // throws KeyNotFoundException when it is reached.
            return (AABB2.Union(pLayerIds.SelectMany((id) => Layers[id], (id, element) => element.BoundingBox)));
        }

        #endregion


        #region Snap Helpers

        // 2022->NEW
        public SnapResult Snap(Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice)
        {
            // Searches every layer, not only the visible ones, in dictionary order.
            return Snap(pPoint, pSnapRange, Layers.Keys, pDevice);
        }

        // 2022->NEW
        public SnapResult Snap(Vect2 pPoint, double pSnapRange, Guid pLayerId, VisualDrawingDevice pDevice)
        {
            return Snap(pPoint, pSnapRange, new Guid[] { pLayerId }, pDevice);
        }

        // 2022->NEW
        public SnapResult Snap(Vect2 pPoint, double pSnapRange, IEnumerable<Guid> pLayerIds, VisualDrawingDevice pDevice)
        {
            Validator.Check(pLayerIds, nameof(pLayerIds));
            // Turns the input into an array once, because the layer ids are enumerated in two
            // passes. An input that is already an array is used as it is.
            Guid[] layerIds = pLayerIds as Guid[] ?? pLayerIds.ToArray();
            // first search for hot spots
            foreach (Guid id in layerIds)
            {
                Validator.ContainsKey(id, "id", Layers, "mLayers");
                // Hot spots win over all other points. Example: a hot spot in the second layer
                // beats a peripheral point in the first layer, because the peripheral pass never
                // runs.
                SnapResult result = Layers[id].Elements.SnapHotSpots(pPoint, pSnapRange, pDevice);
                if (result.IsNotNull) return result;
            }
            // only if no hot spot was found, search for peripheral points
            foreach (Guid id in layerIds)
            {
                Validator.ContainsKey(id, "id", Layers, "mLayers");
                // Peripheral points are searched only after no layer yielded a hot spot. The first
                // layer with a result wins.
                SnapResult result = Layers[id].Elements.Snap(pPoint, pSnapRange, pDevice);
                if (result.IsNotNull) return result;
            }
            // SnapResult.Null, not null, means that nothing was in range.
            return SnapResult.Null;
        }

        #endregion


        // 2022->NEW
        public void Dispose()
        {
            // Only resources still registered are disposed; resources stay registered at zero
            // references until RemoveResource drops them.
            foreach(var resource in mResources.Values)
            {
                // Disposes each registered resource whatever its counter, including resources that
                // elements still reference.
                resource.Dispose();
            }
        }


    }
}
