/*
 * ErrorBase holds a raw native error pointer and compares by address. H_ErrorPtr can pop an id and
 * merge another error into this one, and keeps a managed id stack in step with the native side.
 */
using System;

namespace Kernel.dotnet
{
    public class ErrorBase
    {
        unsafe protected H_Error* pointer;

        public unsafe virtual H_Error* ToPointer()
        {
            return pointer;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(ErrorBase another)
        {
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
        unsafe public ErrorBase(H_Error* t)
        {
            pointer = t;
        }
    }

    public partial class H_ErrorPtr : ErrorBase
    {

        unsafe public virtual void PopId()
        {
            Module1.gnk(pointer);
            // The native pop always runs. The managed stack is popped only when it holds any ids,
            // so an empty one is left alone.
            if (m_ids.Count > 0) m_ids.Pop();
            GC.KeepAlive(this);
        }

        unsafe public void Merge(H_ErrorPtr e)
        {
            Module1.hzm(pointer, e.pointer);
            GC.KeepAlive(this);
        }
    }
}
