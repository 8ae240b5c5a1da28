/*
 * Base for title-block wrappers: keeps the native pointer, compares wrappers by address and can
 * release the native object it points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class TitleBlockConfigBase
    {

        unsafe protected H_TitleBlockConfiguration* pointer;

        unsafe public virtual H_TitleBlockConfiguration* ToPointer()
        {
            return pointer;
        }


        /// <summary>
        /// Each class destructor need to release native ptr !!
        /// </summary>
        unsafe public virtual void Release()
        {
            H_TitleBlockConfiguration* ptr = pointer;
            // Only a non-null pointer is released. Its native Release runs first, then
            // NativeHeap.Delete frees it, and the field is nulled so repeated calls skip both
            // steps.
            if (ptr != null)
            {
                H_StaticUserConfiguration_H_Title_Block_Configuration.Release(ptr);
                NativeHeap.Delete((void*)ptr, 192);
            }

            pointer = null;
        }


        /// <summary>
        /// 判断两个指针是否相等
        /// </summary>
        /// <param name="another"></param>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(TitleBlockConfigBase another)
        {
            // Same address check as the other configuration bases.
            bool aa = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ((aa) ? 1 : 0) != 0;
        }


        unsafe public TitleBlockConfigBase(H_TitleBlockConfiguration* t)
        {
            pointer = t;
        }
    }
}
