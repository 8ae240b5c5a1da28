/*
 * Base for user-configuration wrappers. It stores the native HP_UserConfiguration pointer as
 * given, exposes it through the virtual ToPointer and compares two wrappers by address.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class UserConfigBase
    {
        unsafe protected HP_UserConfiguration* pointer;

        unsafe public virtual HP_UserConfiguration* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// 判断两个指针是否相等
        /// </summary>
        /// <param name="another"></param>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(UserConfigBase another)
        {
            bool aa = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ((aa) ? 1 : 0) != 0;
        }


        /// <summary>
        /// HN_UserConfiguration.GetInstance passes the result of GetUserPerferences here, and no
        /// null check is made.
        /// </summary>
        unsafe public UserConfigBase(HP_UserConfiguration* t)
        {
            pointer = t;
        }

    }
}
