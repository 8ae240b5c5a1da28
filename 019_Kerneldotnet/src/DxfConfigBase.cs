/*
 * Holds a raw pointer to a native H_DxfConfig and lets wrappers compare themselves by address. The
 * pointer is stored as given and is never checked or freed in this class.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class DxfConfigBase
    {
        unsafe protected H_DxfConfig* pointer;

        unsafe public virtual H_DxfConfig* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// 判断两个指针是否相等
        /// </summary>
        /// <param name="another"></param>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(DxfConfigBase another)
        {
            // Compares addresses only, through the other wrapper's virtual ToPointer, so a null
            // argument throws.
            bool aa = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ((aa) ? 1 : 0) != 0;
        }


        unsafe public DxfConfigBase(H_DxfConfig* t)
        {
            pointer = t;
        }
    }
}
