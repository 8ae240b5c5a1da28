/*
 * Base for wrappers of a native H_OtherConfiguration. It stores the pointer given to the
 * constructor, returns it through the virtual ToPointer and compares two wrappers by address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class OtherConfigBase
    {
        /// <summary>
        /// pointer to inner class
        /// </summary>
        unsafe protected H_OtherConfiguration* pointer;

        unsafe public virtual H_OtherConfiguration* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// 判断两个指针是否相等
        /// </summary>
        /// <param name="another"></param>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(OtherConfigBase another)
        {
            // Equal only when both hold the same address; a null argument throws.
            bool aa = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ((aa) ? 1 : 0) != 0;
        }


        unsafe public OtherConfigBase(H_OtherConfiguration* t)
        {
            pointer = t;
        }
    }
}
