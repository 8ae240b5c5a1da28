/*
 * Helpers for walking WPF element trees. TryFindParent climbs one parent at a time through
 * GetParentObject until an element of the requested type is found. TryFindFromPoint hit-tests a
 * point and returns the hit element or its nearest matching ancestor. UpdateBindingSources pushes
 * bound values to their sources across an element and all its visual descendants.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Presentation.WPF.Machine
{
    public static class UIHelpers
    {
        /// <summary>
        /// Recurses upward and returns null when the top of the tree is reached without a match;
        /// the child itself is never tested.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child)
        where T : DependencyObject
        {
            DependencyObject parentObject = GetParentObject(child);

            if (parentObject == null) return null;


            T parent = parentObject as T;
            if (parent != null)
                return parent;
            else
                return TryFindParent<T>(parentObject);
        }

        /// <summary>
        /// Content elements are not in the visual tree, so their parent comes from
        /// ContentOperations, falling back to the logical Parent of a FrameworkContentElement.
        /// Every other element uses VisualTreeHelper.
        /// </summary>
        public static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null) return null;
            ContentElement contentElement = child as ContentElement;

            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null)
                    return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce?.Parent;
            }

            return VisualTreeHelper.GetParent(child);
        }

        // Force update data bindings.
        public static void UpdateBindingSources(DependencyObject obj, params DependencyProperty[] properties)
        {
            // Properties with no binding on this element are skipped.
            foreach (DependencyProperty dp in properties)
            {
                BindingExpression binding = BindingOperations.GetBindingExpression(obj, dp);
                if (binding != null)
                {
                    binding.UpdateSource();
                }
            }

            // Recurses depth-first through visual children, so every descendant gets the same
            // properties updated.
            int childrenCount = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < childrenCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                UpdateBindingSources(child, properties);
            }
        }

        /// <summary>
        /// The point is relative to reference; a hit that is already a T is returned without
        /// climbing.
        /// </summary>
        public static T TryFindFromPoint<T>(UIElement reference, Point point)
        where T : DependencyObject
        {
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null) return null;
            else if (element is T) return (T)element;
            else return TryFindParent<T>(element);
        }
    }
}
