/*
 * Gathers objects created during marshalling in a list so they can be released together. Dispose
 * walks the list in insertion order and calls Dispose on each entry that implements IDisposable.
 * Entries that are not disposable are skipped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        private void DisposeAll()
        {
            LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
            // An empty list returns immediately without disposing anything.
            if (!enumerator.MoveNext())
            {
                return;
            }
            do
            {
                IDisposable current = enumerator.Current as IDisposable;
                if (current != null)
                {
                    // Entries stay in the list after being disposed.
                    current.Dispose();
                }
            }
            while (enumerator.MoveNext());
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases the entries.
            if (disposing)
            {
                DisposeAll();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public class EmptyScope
        {
        }
    }
}
