/*
 * Base for static-configuration wrappers. It stores an IH_StaticsGlobalConfig pointer as given and
 * compares wrappers by address through the virtual ToPointer, so overrides are honored.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class StaticConfigBase
    {

        unsafe protected IH_StaticsGlobalConfig* pointer;

        unsafe public virtual IH_StaticsGlobalConfig* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// 判断两个指针是否相等
        /// </summary>
        /// <param name="another"></param>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(StaticConfigBase another)
        {
            // A null argument throws when ToPointer is called on it.
            bool aa = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ((aa) ? 1 : 0) != 0;
        }


        unsafe public StaticConfigBase(IH_StaticsGlobalConfig* t)
        {
            pointer = t;
        }
    }
}
