using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    //!  Base of the marshalling context nodes
    internal class context_node_base
    {
        /// <summary>
        /// Marks the node types as needing a marshal_context to own their native memory.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    //!  Context node owning a native narrow string buffer
    internal unsafe class NativeStringBuffer : context_node_base, IDisposable
    {
        private sbyte* _ptr;

        //!  void
        //!  Destroy
        private void Destroy()
        {
            // Frees the narrow string buffer with array delete; the buffer must have been
            // allocated as a native array.
            Module1.DeleteArray(_ptr);
        }

        //!  void
        //!  Release
        private void Release()
        {
            Module1.DeleteArray(_ptr);
        }

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
            else
            {
                Release();
            }
        }

        //!  void
        //!  Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NativeStringBuffer()
        {
            Dispose(false);
        }
    }

    //!  Context node owning a native wide string copied from a managed string
    internal class UnicodeStringMarshal : context_node_base, IDisposable
    {
        private IntPtr _ip;

        //!  UnicodeStringMarshal
        //!  constructor
        public unsafe UnicodeStringMarshal(char** _to_object, string _from_object)
        {
            // Allocates a native UTF-16 copy of the string and writes its address to the caller's
            // pointer; the pointer is valid only until this node is disposed.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        //!  void
        //!  Destroy
        private void Destroy()
        {
            Release();
        }

        //!  void
        //!  Release
        private void Release()
        {
            // A zero handle means nothing was allocated, so there is nothing to free.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            // Frees the native copy whether called from Dispose or the finalizer.
            Release();
        }

        //!  void
        //!  Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~UnicodeStringMarshal()
        {
            Dispose(false);
        }
    }

    //!  Keeps the marshalled objects alive and releases them together
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Holds the nodes created while marshalling, so their native memory lives as long as this
        /// context.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        //!  void
        //!  CleanUp
        private void CleanUp()
        {
            foreach (var item in _clean_up_list)
            {
                var disposable = item as IDisposable;
                // Entries that are not IDisposable are kept alive but not released.
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        //!  void
        //!  Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Frees every node on explicit dispose only; with no finalizer here, each node's
                // own finalizer is the fallback.
                CleanUp();
            }
        }

        //!  void
        //!  Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
