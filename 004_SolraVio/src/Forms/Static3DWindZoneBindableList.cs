/*
 * Keeps Static3DWindZoneResult items in a list that raises the IBindable events Added, Removed and
 * Cleared when it is changed through its own Add, Insert, Remove, RemoveAt or Clear. These methods
 * hide the List versions with new rather than overriding them, so changes made through a List or
 * interface reference raise no event.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet;

namespace SolraVio.Forms
{
    public class Static3DWindZoneBindableList : List<Framework3D.Static3D.Static3DWindZoneResult>, IBindable
    {
        public event ItemAddedEventHandler Added;
        public event ItemRemovedEventHandler Removed;
        public event ListClearedEventHandler Cleared;

        /// <summary>
        /// Initial items go in through AddRange, which raises no events.
        /// </summary>
        public Static3DWindZoneBindableList(IEnumerable<Framework3D.Static3D.Static3DWindZoneResult> items = null)
        {
            if (items != null)
                AddRange(items);
        }

        public virtual new void Add(Framework3D.Static3D.Static3DWindZoneResult item)
        {
            base.Add(item);
            // The index reported is Count - 1, the slot the new item took at the end; adding to a
            // list of 3 items reports index 3.
            Added?.Invoke(this, new ArrayAddedEventArgs(Count - 1));
        }

        public virtual new void Clear()
        {
            base.Clear();
            Cleared?.Invoke(this, new EventArgs());
        }

        public virtual new void Insert(int index, Framework3D.Static3D.Static3DWindZoneResult item)
        {
            base.Insert(index, item);
            Added?.Invoke(this, new ArrayAddedEventArgs(index));
        }

        public virtual new void Remove(Framework3D.Static3D.Static3DWindZoneResult item)
        {
            // The index is taken before removal because the item cannot be found afterwards; if
            // the item is absent, IndexOf gives -1, nothing is removed, and Removed still fires
            // with -1.
            int index = IndexOf(item);
            base.Remove(item);
            Removed?.Invoke(this, new ArrayRemovedEventArgs(index));
        }

        public virtual new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            Removed?.Invoke(this, new ArrayRemovedEventArgs(index));
        }

    }
}
