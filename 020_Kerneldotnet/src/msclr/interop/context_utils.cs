/*
 * Supplies marshalling nodes derived from context_node_base, whose static _Needs_Context flag is
 * true here and false in NoContextNode. Disposable nodes such as NativeBuffer and
 * UnicodeStringMarshaler hold unmanaged memory until they are disposed. marshal_context disposes
 * whatever IDisposable nodes sit in its clean-up list. UnicodeStringMarshaler copies a managed
 * string into HGlobal memory and hands the address back through an out-pointer, so that address
 * stays valid only until the node is disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;

        public context_node_base()
        {
        }
    }

    internal class NativeBuffer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeBuffer()
        {
            Module1.uxp(_ptr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches end in Module1.uxp on _ptr; the false branch reaches it through
        /// FreeBuffer.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                Module1.uxp(_ptr);
                GC.KeepAlive(this);
            }
            else
            {
                FreeBuffer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni allocates a null-terminated UTF-16 copy and returns IntPtr.Zero
            // for a null string, which is why FreeString checks for Zero.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            _ip = ip;
            *_to_object = (char*)_ip.ToPointer();
            GC.KeepAlive(this);
        }

        private void FreeString()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            FreeString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    // carries out the bulk of marshalling operations for one instance of marshal_as function call
    internal class marshal_context : IDisposable
    {
        // the clean up list stores the marshal context nodes, each added when a marshal_as call occurs
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        /// <summary>
        /// Disposes entries in insertion order and skips any that are not IDisposable.
        /// </summary>
        private void DisposeCleanUpList()
        {
            foreach (object _obj in _clean_up_list)
            {
                IDisposable d = _obj as IDisposable;
                if (d != null)
                {
                    d.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A call with disposing false frees nothing.
            if (disposing)
            {
                DisposeCleanUpList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public class ContextMarker
        {
            public ContextMarker()
            {
            }
        }
    }

    internal class NoContextNode : context_node_base
    {
        /// <summary>
        /// The new modifier hides the base flag, so NoContextNode._Needs_Context reads false while
        /// context_node_base._Needs_Context stays true. The lookup is resolved statically by type
        /// name, not virtually.
        /// </summary>
        public new static bool _Needs_Context = false;

        public NoContextNode()
        {
        }
    }
}
