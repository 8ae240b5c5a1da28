/*
 * EdgeTypePtrBase holds a raw native edge-type pointer and compares wrappers by address.
 * HP_EdgeTypePtr adds opening an edge type by reference and releasing it through the kernel.
 * Dispose(true) and Dispose(false) reach only the empty finalize and finalizeNative, so disposing
 * never calls Release; only an explicit Release passes the pointer to the kernel, and it leaves
 * the pointer set.
 */
using Kernel.dotnet.Trims;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class EdgeTypePtrBase
    {
        protected unsafe HP_EdgeType* pointer;

        public unsafe EdgeTypePtrBase(HP_EdgeType* t)
        {
            pointer = t;
        }
        public virtual unsafe HP_EdgeType* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe bool PointersAreEquals(EdgeTypePtrBase another)
        {
            // another must not be null: calling ToPointer on null throws NullReferenceException.
            bool RV_ = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return RV_;
        }
    }
}
namespace Kernel.dotnet.Trims {
    public class HP_EdgeTypePtr : EdgeTypePtrBase, IDisposable
    {
        public unsafe HP_EdgeTypePtr(HP_EdgeType* t) : base(t) { }

        /// <summary>
        /// Opens the edge type of the permanent data by its reference; null when there is none.
        /// </summary>
        public static unsafe HP_EdgeTypePtr OpenHP(string reference)
        {
            HP_EdgeType* edge = Module1.HP_EdgeType_Open(reference);
            // A null native result gives null, not a wrapper around a null pointer.
            return edge != null ? new HP_EdgeTypePtr(edge) : null;
        }
        void finalize()
        {
        }
        void finalizeNative()
        {
        }
        public unsafe void Release()
        {
            Module1.fzf((PtObject*)pointer, 0);
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // IDisposible::Dispose
                finalize();
            }
            else
            {
                // Finalizer
                finalizeNative();
            }
}
public void Dispose()
        {
            // Both Dispose paths reach empty methods, so this only suppresses finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
