using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing.Events;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.VisualDrawing
{
    /// <summary>
    ///     Class representing lists of elements.
    /// </summary>
    public class VisualDrawingElementList : IEnumerable<VisualDrawingElement>
    {
        protected Guid mId;
        protected bool mIsSorted;
        protected List<VisualDrawingElement> mElements;
        /// <summary>
        /// Kept in step by hand with mElements in every add, remove, clear and deep set; Count
        /// reads this field, not the list.
        /// </summary>
        protected int mCount;
        /// <summary>
        /// Kept current only through the ElementAdded and ElementRemoved handlers; selection
        /// changes made on an element after it is added are not seen here.
        /// </summary>
        protected List<VisualDrawingElement> mSelectedElements = new List<VisualDrawingElement>();

        /// <summary>
        /// Raised when an element is added to the collection.
        /// </summary>
        public event VisualElementEventHandler ElementAdded;

        /// <summary>
        /// Raised when an element is removed from the collection.
        /// </summary>
        public event VisualElementEventHandler ElementRemoved;

        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        /// <param name="index">The index of the desired element.</param>
        /// <returns> The element at the specified index.</returns>
        public VisualDrawingElement this[int index] => mElements[index];

        /// <summary>
        /// Returns the element at the specified position.
        /// </summary>
        /// <param name="pIndex">Index of the element in the collection.</param>
        /// <returns>The searched element.</returns>
        public VisualDrawingElement GetElement(int pIndex)
        {
            return mElements[pIndex];
        }

        /// <summary>
        /// Gets the number of elements in the collection.
        /// </summary>
        public int Count => mCount;

        /// <summary>
        ///     Gets the number of selected elements.
        /// </summary>
        public int SelectedCount => mSelectedElements.Count;

        /// <summary>
        /// Returns the enumerator for the collection of selected element references.
        /// </summary>
        public IEnumerable<VisualDrawingElement> SelectedElements => mSelectedElements;

        /// <summary>
        /// Gets an independent list of references to the selected elements in this collection.
        /// </summary>
        [Obsolete("Use the member 'SelectedElements' if you can, because this one needlessly copies the list. Make sure, however, that during enumerating through it, you do not modify the selection list!", false)]
        public List<VisualDrawingElement> SelectedElementsCopy => new List<VisualDrawingElement>(mSelectedElements);

        /// <summary>
        /// Gets an independent list of references to the selected elements in this collection.
        /// </summary>
        [Obsolete("Use the member 'SelectedElements' if you can, because this one needlessly copies the list. Make sure, however, that during enumerating through it, you do not modify the selection list!", false)]
        public VisualDrawingElementList SelectedElementsList => new VisualDrawingElementList(SelectedElementsCopy);

        /// <summary>
        /// Gets a list ids of selected elements in this collection.
        /// </summary>
        public List<Guid> SelectedElementsById => mElements.Where(element => element.IsSelected).Select(element => element.Id).ToList();

        #region Constructors
        /// <summary>
        /// Creates an instance of VisualElementList with given identifier.
        /// </summary>
        /// <param name="pId"> The identifier to use.</param>
        protected VisualDrawingElementList(Guid pId)
        {
            // Subscribing the own handlers here guarantees every constructor path has them, which
            // AddElement relies on by raising ElementAdded without a null check.
            Validator.Check(pId, "pId");
            mId = pId;
            mCount = 0;
            ElementAdded += VisualDrawingElementList_ElementAdded;
            ElementRemoved += VisualDrawingElementList_ElementRemoved;
        }

        /// <summary>
        /// Creates an instance of VisualElementList with given identifier and specifies whether the elements should be sorted or not.
        /// </summary>
        /// <param name="pId"> The identifier to use.</param>
        /// <param name="pIsSorted"> Specifies whether to sort the elements or not.</param>
        public VisualDrawingElementList(Guid pId, bool pIsSorted) : this(pId)
        {
            mIsSorted = pIsSorted;
            mElements = new List<VisualDrawingElement>();
        }

        /// <summary>
        ///     Creates an instance of VisualElementList.
        /// </summary>
        /// <param name="pIsSorted"> Specifies whether to sort the elements or not.</param>
        public VisualDrawingElementList(bool pIsSorted) : this(Guid.NewGuid(), pIsSorted) { }

        /// <summary>
        /// Creates an instance of VisualElementList using a given enumerator for its elements.
        /// </summary>
        /// <param name="pElements"> The elements.</param>
        public VisualDrawingElementList(IEnumerable<VisualDrawingElement> pElements) : this(Guid.NewGuid(), pElements, false) { }

        /// <summary>
        /// Creates an instance of VisualElementList with given identifier and elements and specifies whether the elements should be sorted or not..
        /// </summary>
        /// <param name="pId"> The identifier to use.</param>
        /// <param name="pElements"> The elements.</param>
        /// <param name="pIsSorted"> Specifies whether to sort the elements or not.</param>
        public VisualDrawingElementList(Guid pId, IEnumerable<VisualDrawingElement> pElements, bool pIsSorted) : this(pId, pIsSorted)
        {
            foreach (VisualDrawingElement element in pElements)
            {
                // Goes through the virtual AddElement, so a subclass override runs before the
                // subclass constructor body has set up its own fields.
                AddElement(element);
            }
        }
        #endregion

        /// <summary>
        /// Adds the specified element to collection.
        /// </summary>
        /// <param name="pElement"> The element to add.</param>
        public virtual void AddElement(VisualDrawingElement pElement)
        {
            Validator.Check(pElement, "pElement");
            if (mIsSorted)
            {
                // With equal priorities, BinarySearch may land on any of them; the loop then steps
                // past all equal entries so a new element goes after its peers, e.g. priorities
                // 1,2,2,3 and a new 2 lands at index 3.
                int i = mElements.BinarySearch(pElement, DrawingPriorityComparer.Comparer);
                if (i < 0)
                    i = ~i;
                else
                {
                    while (++i < mElements.Count && mElements[i].DrawingPriority <= mElements[i - 1].DrawingPriority) ;
                }

                mElements.Insert(i, pElement);
            }
            else
                mElements.Add(pElement);

            // Raised before mCount is increased, so handlers see the old Count.
            ElementAdded(pElement);
            mCount++;
        }

        /// <summary>
        /// Adds elements from a given list to the collection. 
        /// </summary>
        /// <param name="pList"> The enumerator for list of element to add.</param>
        public void AddElements(IEnumerable<VisualDrawingElement> pList)
        {
            foreach (VisualDrawingElement element in pList)
            {
                AddElement(element);
            }
        }

        /// <summary>
        /// Removes the specified elements from the collection.
        /// </summary>
        /// <param name="pElements"> The enumerator for list of elements to remove.</param>
        public void RemoveElements(IEnumerable<VisualDrawingElement> pElements)
        {
            foreach (VisualDrawingElement element in pElements)
            {
                RemoveElement(element);
            }
        }

        /// <summary>
        /// Removes the specified element from collection.
        /// </summary>
        /// <param name="pElement"> The element to remove from the collection.</param>
        /// <returns> True if the element was sucessfully removed, false otherwise.</returns>
        public virtual bool RemoveElement(VisualDrawingElement pElement)
        {
            Validator.Check(pElement, "pElement");
            // Sorted lists use the priority search in FastRemove, which returns false when the
            // element is absent.
            bool success = mIsSorted ? FastRemove(pElement, mElements) : mElements.Remove(pElement);

            if (success)
            {
                ElementRemoved?.Invoke(pElement);
                mCount--;
            }

            return success;
        }

        /// <summary>
        /// Clears all elements from the collection.
        /// </summary>
        public virtual void Clear()
        {
            // The list is copied and cleared before events fire, so handlers see an empty list and
            // cannot disturb the enumeration.
            if (ElementRemoved != null)
            {
                var list = mElements.ToList();
                mElements.Clear();
                foreach (var element in list)
                {
                    ElementRemoved(element);
                }
            }
            else
            {
                mElements.Clear();
            }

            // The base handler removes each element from mSelectedElements, but only when
            // ElementRemoved has subscribers, which the constructor always adds.
            mCount = 0;
        }

        /// <summary>
        /// Merges the other collections contents to this collection.
        /// </summary>
        /// <param name="pCollection"> The other collection to merge with this.</param>
        public virtual void Merge(VisualDrawingElementCollection pCollection)
        {
            Validator.Check(pCollection, "pCollection");
            foreach (VisualDrawingElement element in pCollection)
            {
                AddElement(element);
            }
        }

        private void VisualDrawingElementList_ElementAdded(VisualDrawingElement pElement)
        {
            if (pElement.IsSelected && !mSelectedElements.Contains(pElement))
                mSelectedElements.Add(pElement);
        }

        private void VisualDrawingElementList_ElementRemoved(VisualDrawingElement pElement)
        {
            mSelectedElements.Remove(pElement);
        }

        /// <summary>
        /// Returns a deep copy of this VisualElementList instance.
        /// </summary>
        /// <returns> A deep copy of collection.</returns>
        public virtual object DeepCopy()
        {
            // Uses the protected id-only constructor, which leaves mElements null; DeepSet must
            // assign it before the copy is usable.
            VisualDrawingElementList list = new VisualDrawingElementList(IdProvider.Provider.NewGuid());
            list.DeepSet(this);
            return list;
        }

        /// <summary>
        /// Sets this collection's elements with a deep copy of elements from the given collection.
        /// </summary>
        /// <param name="pList"> The other collection to set this collection's elements to.</param>
        public virtual void DeepSet(VisualDrawingElementList pList)
        {
            mCount = pList.mCount;
            // The selection list is not copied, so a deep copy starts with no tracked selected
            // elements.
            mElements = VisualUtilities.DeepCopy(pList.mElements);
            mIsSorted = pList.mIsSorted;
        }


        #region IEnumerable<VisualDrawingElement> Members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return mElements.GetEnumerator();
        }

        /// <summary>
        /// Returns the enumerator for the collection of elements contained in this instance.
        /// </summary>
        /// <returns>The enumerator for the collection.</returns>
        public IEnumerator<VisualDrawingElement> GetEnumerator()
        {
            return mElements.GetEnumerator();
        }

        #endregion IEnumerable<VisualDrawingElement> Members

        /// <summary>
        /// Selects or unselects all the elements in the collection.
        /// </summary>
        /// <param name="pVal"> True if the elements are to be selected, otherwise false.</param>
        public virtual void SelectAll(bool pVal)
        {
            // Only selectable elements change; others keep their selection state.
            foreach (VisualDrawingElement element in mElements.Where(e => e.IsSelectable))
            {
                element.Select(pVal);
            }
        }

        /// <summary>
        /// Selects all elements from layer with given Id and  selection state
        /// </summary> 
        /// <param name="selected"> True if the elements need to select otherwise false.</param>
        /// <param name="layerId">The layer Id.</param>
        public virtual void SelectAll(bool selected, Guid layerId)
        {
            foreach (VisualDrawingElement element in mElements.Where(e => e.IsSelectable && e.LayerId == layerId))
            {
                element.Select(selected);
            }
        }

        /// <summary>
        /// Highlights or remove the highlight all elemens in collection.
        /// </summary>
        /// <param name="pVal"> True if the elements are to be highlighted, otherwise false.</param>
        public virtual void HoverAll(bool pVal)
        {
            foreach (VisualDrawingElement element in mElements.Where(element => element.IsSelectable))
            {
                element.Hover(pVal);
            }
        }

        /// <summary>
        /// Check is selected element with id
        /// </summary>
        /// <param name="elementID">element ID </param>
        /// <returns>true if selected</returns>
        public bool IsElementSelected(Guid elementID)
        {
            return mSelectedElements.Any(e => e.Id == elementID);
        }

        #region Geometric operations and picking

        /// <summary>
        /// Checks if the given point hits an element belonging to this collection.
        /// </summary>
        /// <param name="pP"> The point to check for intersection.</param>
        /// <param name="pDevice">The drawing device currently used for drawing.</param>
        /// <returns>The first matching element.</returns>
        public Hit PickFirst(Vect2 pP, VisualDrawingDevice pDevice)
        {
            // Walks from last to first, since later elements have higher drawing priority and are
            // drawn on top, so the topmost hit wins.
            for (int i = mElements.Count - 1; i >= 0; i--)
            {
                var hit = mElements[i].Pick(pP, pDevice);
                // Whether a hit counts is decided by the outermost element of its trace, not the
                // primitive itself.
                if (hit != null && hit.Top.IsSelectable)
                    return hit;
            }

            return null;
        }

        /// <summary>
        /// Checks if the given point hits an element belonging to this collection.
        /// </summary>
        /// <param name="pP"> The point to check for intersection.</param>
        /// <param name="pDevice">The drawing device currently used for drawing.</param>
        /// <returns>List of intersection hits.</returns>
        public List<Hit> Pick(Vect2 pP, VisualDrawingDevice pDevice)
        {
            List<Hit> hits = new List<Hit>();
            for (int i = mElements.Count - 1; i >= 0; i--)
            {
                Hit hit = mElements[i].Pick(pP, pDevice);
                if (hit != null && hit.Top.IsSelectable)
                    hits.Add(hit);
            }
            return hits;
        }

        /// <summary>
        /// Checks if the given rectangle hits an element belonging to this collection.
        /// </summary>
        /// <param name="pRect"> The rectangle to check for intersection.</param>
        /// <param name="pStrict"> Specifies if we are checking for crossing elements or just those that are completely inside the rectangle.</param>
        /// <param name="pDevice">The drawing device currently used for drawing.</param>
        /// <returns>List of intersection hits.</returns>
        public List<Hit> Pick(Rectangle pRect, bool pStrict, VisualDrawingDevice pDevice)
        {
            List<Hit> hits = new List<Hit>();
            for (int i = mElements.Count - 1; i >= 0; i--)
            {
                Hit hit = mElements[i].Pick(pRect, pStrict, pDevice);
                if (hit != null && hit.Top.IsSelectable)
                    hits.Add(hit);
            }
            return hits;
        }

        /// <summary>
        /// The selectable elements the polygon (device coordinates) touches.
        /// </summary>
        public List<Hit> Pick(List<Vect2> pPolyVertices, VisualDrawingDevice pDevice)
        {
            List<Hit> hits = new List<Hit>();
            for (int i = mElements.Count - 1; i >= 0; i--)
            {
                Hit hit = mElements[i].Pick(pPolyVertices, pDevice);
                if (hit != null && hit.Top.IsSelectable)
                    hits.Add(hit);
            }
            return hits;
        }

        /// <summary>
        /// Draws all elements in this collection.
        /// </summary>
        /// <param name="pDevice">The drawing device currently used for drawing.</param>
        public void Draw(VisualDrawingDevice pDevice)
        {
            foreach (var element in mElements)
            {
                element.Draw(pDevice);
            }
        }

        /// <summary>
        /// Snaps a point to the edges of elements in this collection.
        /// </summary>
        /// <param name="pPoint">The location of the cursor.</param>
        /// <param name="pSnapRange">The snapping range.</param>
        /// <param name="pDevice">The drawing device currently used for drawing.</param>
        /// <returns>The snap result.</returns>
        public SnapResult Snap(Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice)
        {
            // Goes front to back and stops at the first non-empty result, so it returns the first
            // match in list order, not the nearest one.
            foreach (var element in mElements)
            {
                var result = element.Snap(pPoint, pSnapRange, pDevice);
                if (result.IsNotNull)
                    return result;
            }
            return SnapResult.Null;
        }

        /// <summary>
        /// Snaps a point to the hot spots of elements in the collection.
        /// </summary>
        /// <param name="pPoint">The location of the cursor.</param>
        /// <param name="pSnapRange">The snapping range.</param>
        /// <param name="pDevice">The drawing device currently used for drawing.</param>
        /// <returns>The snap result.</returns>
        public SnapResult SnapHotSpots(Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice)
        {
            foreach (var element in mElements)
            {
                var result = element.SnapHotSpots(pPoint, pSnapRange, pDevice);
                if (result.IsNotNull)
                    return result;
            }
            return SnapResult.Null;
        }

        /// <summary>
        /// Gets the collection's extent.
        /// </summary>
        /// <returns> The collection's extent.</returns>
        public AABB2 GetExtent()
        {
            // An empty list yields a zero-sized box at the origin rather than an empty extent, so
            // unions with it include the origin.
            if (mElements.Count == 0)
                return new AABB2(new Vect2(0, 0), new Vect2(0, 0));
            AABB2[] bbs = new AABB2[mElements.Count];
            for (int i = 0; i < mElements.Count; i++)
            {
                bbs[i] = mElements[i].BoundingBox;
            }
            return AABB2.Union(bbs);
        }

        /// <summary>
        /// Moves the local origin of the drawing by the proposed offset.
        /// </summary>
        /// <param name="pOriginOffset">The offset to move the origin by.</param>
        public void MoveLocalOrigin(Vect2 pOriginOffset)
        {
            foreach (var element in mElements)
            {
                // Negated because moving the origin by +d shifts every element's coordinates by
                // -d, e.g. origin offset (5,0) moves a point at (7,2) to (2,2).
                element.ExecuteTransform(Matrix3x3.CreateTranslation(-pOriginOffset));
            }
        }

        #endregion

        #region Auxiliary

        private bool FastRemove(VisualDrawingElement pElement, List<VisualDrawingElement> mList)
        {
            // The search only finds a slot with the same priority, not necessarily this element; a
            // negative result means no equal priority exists, so the element is absent.
            var elementIndex = mElements.BinarySearch(pElement, DrawingPriorityComparer.Comparer);
            if (elementIndex < 0)
                return false;

            if (mElements[elementIndex] == pElement)
            {
                mElements.RemoveAt(elementIndex);
                return true;
            }

            // Scans forward and then backward through the run of equal priority, stopping once
            // priorities leave that run.
            for (int i = elementIndex; i < mList.Count; i++)
            {
                if (mElements[i] == pElement)
                {
                    mElements.RemoveAt(i);
                    return true;
                }

                if (mElements[i].DrawingPriority > pElement.DrawingPriority)
                    break;
            }

            for (int i = elementIndex - 1; i >= 0; i--)
            {
                if (mElements[i] == pElement)
                {
                    mElements.RemoveAt(i);
                    return true;
                }

                if ((mElements[i].DrawingPriority < pElement.DrawingPriority))
                    break;
            }

            return false;
        }

        #endregion
    }
}
