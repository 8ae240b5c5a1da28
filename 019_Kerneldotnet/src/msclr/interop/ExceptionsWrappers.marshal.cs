/*
 * Holds helpers for handing managed strings to native code. UnicodeStringMarshaler copies a string
 * into unmanaged UTF-16 memory, writes that pointer into the caller's slot and frees it on
 * Dispose. marshal_context keeps objects in _clean_up_list and disposes each disposable one when
 * it is disposed. The written pointer is valid only until its marshaler, or the context holding
 * it, is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using std;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static Boolean _Needs_Context = true;

        public context_node_base() { }
    }
}

namespace msclr.interop
{
    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            // A null string gives IntPtr.Zero, so the caller's slot receives a null pointer.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            this._ip = ip;
            *_to_object = (char*)this._ip.ToPointer();
            GC.KeepAlive(this);
        }

        private void FreeString()
        {
            // A zero handle, from a null string, has nothing to free.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            FreeString();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<Object> _clean_up_list = new LinkedList<Object>();

        public marshal_context() { }

        private void CleanUp()
        {
            // Entries are disposed in list order; entries that are not IDisposable are skipped.
            LinkedList<Object>.Enumerator enumtor = this._clean_up_list.GetEnumerator();
            while (enumtor.MoveNext())
            {
                IDisposable i = enumtor.Current as IDisposable;
                if (i != null)
                {
                    i.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The list is cleaned only by an explicit Dispose call.
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public class UnusedMarker
        {
            public UnusedMarker() { }
        }
    }
}
