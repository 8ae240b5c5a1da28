/*
 * Wraps one native H_SumListCategory pointer, which Release frees and clears and PointersAreEquals
 * compares by address.
 */
using System;
using System.Runtime.CompilerServices;
namespace Kernel.dotnet
{    
    public class NativeHandle
    {
        #region Internal implementation

        // some interesting read about memory management => http://msdn.microsoft.com/en-us/library/y7f5zaaa(v=vs.90).aspx
        // DllImport : calls the static/static unmanaged => http://msdn.microsoft.com/en-us/library/z6cy5s4d(v=vs.90).aspx

        unsafe protected H_SumListCategory* pointer = null;

        public unsafe NativeHandle(H_SumListCategory* t)
        {
            this.pointer = t;
        }

        public virtual unsafe H_SumListCategory* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe void Release()
        {
            // A null pointer is skipped, and the field is set to null afterwards, so calling
            // Release again frees nothing twice.
            if (this.pointer != (void*)0)
            {
                Module1.itb(this.pointer);
                Module1.delete(this.pointer, 200UL);
            }
            this.pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(NativeHandle another)
        {
            bool ispointerequ = this.pointer == another.ToPointer();
            // Keeps this object reachable until the comparison finishes; a null another throws
            // NullReferenceException.
            GC.KeepAlive(this);
            return ispointerequ;
        }
        #endregion
    }
}
