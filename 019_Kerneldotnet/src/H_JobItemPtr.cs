/*
 * JobItemBase holds a raw pointer to a native job item and compares by address. H_JobItemPtr reads
 * and writes the item's QR code id as ANSI text and gives access to its parent job. Each accessor
 * calls GC.KeepAlive after the native call so the wrapper outlives it.
 */
using System;

namespace Kernel.dotnet
{
    public class JobItemBase
    {
        unsafe protected H_JobItem* pointer;

        public unsafe JobItemBase(H_JobItem* t)
        {
            pointer = t;
        }
        public unsafe virtual H_JobItem* ToPointer()
        {
            return pointer;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool PointersAreEquals(JobItemBase another)
        {
            bool ret_ = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return ret_;
        }
    }

    public partial class H_JobItemPtr:JobItemBase
    {
        public unsafe H_JobItemPtr(H_JobItem* t) : base(t) { }

        /// <summary>
        /// The id under which the item's files are stored in the cloud (empty when it has none).
        /// </summary>
        unsafe public string QRCodeID
        {
            get
            {
                string id = new string(Module1.H_JobItem_GetQRCodeID(pointer));
                GC.KeepAlive(this);
                return id;
            }
            set
            {
                // A null value is sent as an empty string. The buffer is freed right after the
                // call, so the native side keeps only its own copy.
                IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value ?? "");
                Module1.H_JobItem_SetQRCodeID(pointer, (sbyte*)text);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
                GC.KeepAlive(this);
            }
        }
        unsafe public HN_JobPtr Job
        {
            get
            {
                HN_JobPtr ret_;
                // gfc is called once to test for null and again to wrap, and a null job gives a
                // null wrapper. Each access builds a new HN_JobPtr.
                if (Module1.gfc(pointer) != null)
                    ret_ = new HN_JobPtr(Module1.gfc(pointer));
                
                else
                    ret_ = null;

                GC.KeepAlive(this);
                return ret_;
            }
        }
    }
}
