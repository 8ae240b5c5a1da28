using Presentation.VisualDrawing.Elements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Presentation.VisualDrawing
{
    /// <summary>
    ///     Class representing collections of elements.
    /// </summary>
    public class VisualDrawingElementCollection : VisualDrawingElementList
    {
        private Dictionary<Guid, VisualDrawingElement> mElementDictionary;

        /// <summary>
        /// Return the element with the specified object id.
        /// </summary>
        /// <param name="index">The id identifying the element.</param>
        /// <returns>The element with the given id, or null if none is found.</returns>
        public VisualDrawingElement this[Guid index]
        {
            get
            {
                if (mElementDictionary.TryGetValue(index, out VisualDrawingElement element))
                    return element;

                // Falls back to a search inside each symbol's own collection, so nested ids are
                // found at the cost of a scan over the symbols.
                foreach (VisualSymbol symbol in mElementDictionary.Values.OfType<VisualSymbol>())
                {
                    element = symbol.Collection[index];

                    if (element != null)
                        return element;
                }

                return null;
            }
        }

        /// <summary>
        ///     Constructs a new collection with the given id.
        /// </summary>
        /// <param name="pId">Id of the collection.</param>
        public VisualDrawingElementCollection(Guid pId) : base(pId, true)
        {
            mElementDictionary = new Dictionary<Guid, VisualDrawingElement>();
        }

        /// <summary>
        ///     Constructs a new collection with the given id and list of elements.
        /// </summary>
        /// <param name="pId">Id of the collection.</param>
        /// <param name="pElements">Elements that constitute the collection.</param>
        public VisualDrawingElementCollection(Guid pId, List<VisualDrawingElement> pElements) : base(pId, pElements, true)
        {
            mElementDictionary = new Dictionary<Guid, VisualDrawingElement>();
            foreach (var element in pElements)
            {
                // Dictionary.Add throws on a repeated id, so duplicate ids in pElements fail the
                // construction.
                mElementDictionary.Add(element.Id, element);
            }
        }

        /// <summary>
        /// Checks whether the given id is contained by the collection.
        /// </summary>
        /// <param name="pId"> The id to check for.</param>
        /// <returns> True if the given id is contained, otherwise false.</returns>
        public bool Contains(Guid pId)
        {
            return mElementDictionary.ContainsKey(pId) || mElementDictionary.Values.OfType<VisualSymbol>().Any(symbol => symbol.ContainsElement(pId));
        }
        
        /// <summary>
        /// Adds a new element to the collection.
        /// </summary>
        /// <param name="pElement"> The element to add.</param>
        public override void AddElement(VisualDrawingElement pElement)
        {
            // The base add runs first; if the id is already in the dictionary, Add throws after
            // the element is already in the list.
            base.AddElement(pElement);
            mElementDictionary.Add(pElement.Id, pElement);
        }
        
        /// <summary>
        /// Removes an element from the collection.
        /// </summary>
        /// <param name="pElement"> The element to remove.</param>
        /// <returns> True if the removal was successful.</returns>
        public override bool RemoveElement(VisualDrawingElement pElement)
        {
            // Short-circuits, so the dictionary entry is only removed once the list removal has
            // succeeded.
            return base.RemoveElement(pElement) && mElementDictionary.Remove(pElement.Id);
        }
        
        /// <summary>
        ///     Merges the contents of another collection into this one.
        /// </summary>
        /// <param name="pCollection"> The collection to merge from.</param>
        public override void Merge(VisualDrawingElementCollection pCollection)
        {
            base.Merge(pCollection);
            // Adds only elements whose ids are not yet found, directly or inside a symbol, so
            // merged elements get dictionary entries without throwing on ids already present.
            foreach (VisualDrawingElement element in mElements.Where(element => !Contains(element.Id)))
            {
                mElementDictionary.Add(element.Id, element);
            }
        }
        
        /// <summary>
        ///     Clears the contents of this collection.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            mElementDictionary.Clear();
        }


        /// <summary>
        ///     Returns a deep copy of this collection.
        /// </summary>
        /// <returns> The deep copy of this collection.</returns>
        public override object DeepCopy()
        {
            VisualDrawingElementCollection temp = new VisualDrawingElementCollection(IdProvider.Provider.NewGuid());
            // DeepSet rebuilds the dictionary from the copied elements, so lookups return the
            // copies, not the source's elements.
            temp.DeepSet(this);
            return temp;
        }

        /// <summary>
        ///     Sets this collection to contain all elements from the given list in a deep copied manner.
        /// </summary>
        /// <param name="pList">The list to copy elements from.</param>
        public override void DeepSet(VisualDrawingElementList pList)
        {
            base.DeepSet(pList);
            // A fresh dictionary replaces the old one, because its entries pointed to elements
            // that DeepSet has just replaced.
            mElementDictionary = new Dictionary<Guid, VisualDrawingElement>();
            foreach (VisualDrawingElement element in mElements)
            {
                mElementDictionary.Add(element.Id, element);
            }
        }
    }
}
