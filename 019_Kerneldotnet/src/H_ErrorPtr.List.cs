/*
 * Collects error, warning and info entries in a managed list, each tagged with an ObjectId.
 * Entries added without an explicit id take the id on top of a stack that PushId fills. Every
 * addition goes through the virtual Append, which M_Error overrides to raise Changed after each
 * entry. M_Error and M_NoError also allocate a zero-filled native H_Error block and free it in
 * their release methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Kernel.dotnet.Error;

namespace Kernel.dotnet
{
    /// <summary>
    /// The entries of an error list, and the stack of element ids that new entries are filed under.
    /// </summary>
    public partial class H_ErrorPtr
    {
        private readonly List<Error.Error> m_entries = new List<Error.Error>();
        private readonly Stack<ObjectId> m_ids = new Stack<ObjectId>();

        unsafe public H_ErrorPtr(H_Error* t) : base(t)
        {
        }

        public int Count
        {
            get { return m_entries.Count; }
        }

        /// <summary>
        /// ErrorCount and WarningCount each filter by type, so Info entries count only in Count:
        /// two errors, one warning and one info give Count 4, ErrorCount 2 and WarningCount 1.
        /// </summary>
        public int ErrorCount
        {
            get { return m_entries.Count(e => e.Type == ErrorType.Error); }
        }

        public int WarningCount
        {
            get { return m_entries.Count(e => e.Type == ErrorType.Warning); }
        }

        public List<Error.Error> GetErrors()
        {
            // Returns a copy, so adding to or clearing the result leaves the stored entries
            // untouched; the Error objects themselves are shared.
            return new List<Error.Error>(m_entries);
        }

        /// <summary>Files the next entries under this element until PopId.</summary>
        public void PushId(ObjectId id)
        {
            m_ids.Push(id);
        }

        private ObjectId CurrentId
        {
            // With nothing pushed, entries are filed under a default-constructed ObjectId.
            get { return m_ids.Count > 0 ? m_ids.Peek() : new ObjectId(); }
        }

        protected virtual void Append(Error.Error e)
        {
            m_entries.Add(e);
        }

        public void AppendError(string message)
        {
            Append(new Error.Error(message, ErrorType.Error, null, CurrentId));
        }

        public void AppendWarning(string message)
        {
            Append(new Error.Error(message, ErrorType.Warning, null, CurrentId));
        }

        public void AppendError(ObjectId id, string message)
        {
            Append(new Error.Error(message, ErrorType.Error, null, id));
        }

        public void AppendExtraWarning(ObjectId id, string message)
        {
            Append(new Error.Error(message, ErrorType.Warning, null, id));
        }

        public void AppendExtraInfo(ObjectId id, string message)
        {
            Append(new Error.Error(message, ErrorType.Info, null, id));
        }

        public void AppendExtraWarning(string message)
        {
            AppendExtraWarning(CurrentId, message);
        }

        public void AppendExtraInfo(string message)
        {
            AppendExtraInfo(CurrentId, message);
        }

        public void AppendErrors(List<Error.Error> errors)
        {
            // Each entry goes through Append separately, so in M_Error Changed is raised once per
            // entry.
            foreach (Error.Error e in errors)
                Append(e);
        }

        /// <summary>Removes every entry filed under the element.</summary>
        public void RemoveError(ObjectId id)
        {
            // Removes every entry whose OId equals id, whatever its type; with no match the list
            // stays unchanged.
            m_entries.RemoveAll(e => e.OId == id);
        }

        public void RemoveError(int id)
        {
            RemoveError(new ObjectId(id));
        }

        protected void ClearEntries()
        {
            m_entries.Clear();
        }
    }

    public partial class M_Error
    {
        /// <summary>A new, empty native error list that this wrapper owns.</summary>
        public unsafe M_Error() : base((H_Error*)Marshal.AllocHGlobal(sizeof(H_Error)))
        {
            // AllocHGlobal does not clear memory, so the block is zero-filled byte by byte before
            // use.
            for (int i = 0; i < sizeof(H_Error); i++)
                ((byte*)pointer)[i] = 0;
        }

        protected override void Append(Error.Error e)
        {
            // The entry is stored before Changed is raised, so handlers already see it in Count
            // and GetErrors.
            base.Append(e);
            raise_Changed(this, e);
        }

        public unsafe void Release()
        {
            // Frees the block and nulls the pointer, so a second call does nothing.
            if (pointer != null)
                Marshal.FreeHGlobal((IntPtr)pointer);
            pointer = null;
        }

        ~M_Error()
        {
            Dispose(false);
        }
    }

    public partial class M_NoError
    {
        public unsafe M_NoError() : base((H_Error*)Marshal.AllocHGlobal(sizeof(H_Error)))
        {
            for (int i = 0; i < sizeof(H_Error); i++)
                ((byte*)pointer)[i] = 0;
        }

        public unsafe void ReleaseNativeError()
        {
            if (pointer != null)
                Marshal.FreeHGlobal((IntPtr)pointer);
            pointer = null;
        }
    }
}
