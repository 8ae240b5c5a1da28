/*
 * CostBase owns a raw pointer to a native cost. Release runs a native teardown, frees the memory
 * and nulls the pointer. HN_CostPtr adds ID and Name, each read from native memory and copied into
 * a new managed string on every access.
 */
using System;

namespace Kernel.dotnet
{
    public class CostBase
    {
        unsafe protected H_Cost* pointer;
        public unsafe virtual H_Cost* ToPointer()
        {
            return pointer;
        }
        public unsafe virtual void Release()
        {
            // The pointer is read once into a local. After the teardown and delete it is set to
            // null, so a second Release finds null and does nothing.
            H_Cost* ptr = pointer;
            if (ptr != null)
            {
                Module1.fye(ptr);
                Module1.delete(ptr, (ulong)376);
            }
            pointer = (H_Cost*)IntPtr.Zero;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(CostBase another)
        {
            // This compares addresses only, so two wrappers of distinct native costs with equal
            // content are not equal. A null argument throws.
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
        unsafe public CostBase(H_Cost* t)
        {
            pointer = t;
        }
    }

    public partial class HN_CostPtr : CostBase
    {
        public unsafe HN_CostPtr(H_Cost* t) : base(t) { }

        unsafe public string ID
        {
            get
            {
                // fyn gets a value from the cost and fyo turns it into a null-terminated ANSI
                // string, which is copied into a managed string.
                string ret_ = new string(Module1.fyo(Module1.fyn(this.ToPointer())));
                GC.KeepAlive(this);
                return ret_;
            }
        }

        /// <summary>The cost's name, read from the native cost on each call.</summary>
        unsafe public string Name
        {
            get
            {
                string ret_ = new string(Module1.Cost_GetName(this.ToPointer()));
                GC.KeepAlive(this);
                return ret_;
            }
        }
    }
}
