using Presentation.VisualDrawing.Elements;
using System;

namespace Presentation.VisualDrawing
{
    /// <summary>
    ///     Class representing an element 'group', which allows for easy selection and manipulation of grouped elements.
    /// </summary>
    public class VisualDrawingGroup
    {
        /// <summary>
        /// Get the UID of this group.
        /// </summary>
        public Guid Id { get; }

        /// <summary>
        ///     Gets or sets whether this group is suspended.
        /// </summary>
        public bool IsSuspended { get; set; }

        /// <summary>
        /// Get the contained elements of this group.
        /// </summary>
        public VisualDrawingElementList Elements { get; private set; }

        /// <summary>
        /// Only Id is set here; Elements stays null until the internal constructor assigns a list,
        /// so every member below depends on that constructor.
        /// </summary>
        private VisualDrawingGroup(Guid pId)
        {
            Id = pId;
        }

        internal VisualDrawingGroup(Guid pId, VisualDrawingElementList pList) : this(pId)
        {
            Elements = pList;
        }

        /// <summary>
        /// Returns false when the element is not in the group's list, as reported by the list's own
        /// removal.
        /// </summary>
        internal bool RemoveElement(VisualDrawingElement pElement)
        {
            return Elements.RemoveElement(pElement);
        }

        internal void AddElement(VisualDrawingElement pElement)
        {
            Elements.AddElement(pElement);
        }

        internal void SelectAll(bool pVal)
        {
            Elements.SelectAll(pVal);
        }

        internal void HoverAll(bool pVal)
        {
            Elements.HoverAll(pVal);
        }
    }
}
