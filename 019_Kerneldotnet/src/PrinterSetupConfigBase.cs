/*
 * Base for printer-setup wrappers: keeps the native pointer, compares wrappers by address and can
 * release the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class PrinterSetupConfigBase
    {
        unsafe protected H_PrinterSetupConfiguration* pointer;

        unsafe public virtual H_PrinterSetupConfiguration* ToPointer()
        {
            return pointer;
        }


        /// <summary>
        /// Each class destructor need to release native ptr !!
        /// </summary>
        unsafe public virtual void Release()
        {
            H_PrinterSetupConfiguration* ptr = pointer;
            // The native Release runs before NativeHeap.Delete frees the memory, and the pointer
            // is nulled afterwards. A second call therefore skips both steps and only nulls the
            // field again.
            if (ptr != null)
            {
                H_StaticUserConfiguration_H_Printer_Setup_Configuration.Release(ptr);
                NativeHeap.Delete((void*)ptr, 16);
            }

            pointer = null;
        }


        /// <summary>
        /// 判断两个指针是否相等
        /// </summary>
        /// <param name="another"></param>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(PrinterSetupConfigBase another)
        {
            // Address comparison only; the contents of the native objects are not compared.
            bool aa = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ((aa) ? 1 : 0) != 0;
        }


        unsafe public PrinterSetupConfigBase(H_PrinterSetupConfiguration* t)
        {
            pointer = t;
        }
    }
}
