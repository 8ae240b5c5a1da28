using Kernel.dotnet.Error;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_PrinterSetupConfigurationPtr : PrinterSetupConfigBase, IDisposable
    {
        public unsafe H_PrinterSetupConfigurationPtr(H_PrinterSetupConfiguration* t) : base(t) { }
        // Destructor
        private void FinalizerCode()
        {
            // This re-enters Dispose(true), so finalization and explicit disposal take the same
            // path.
            Dispose();
        }

        private unsafe void DestructorCode()
        {
            // This only clears the address; Release in the base class is what frees the native
            // block.
            pointer = null;
        }


        /// <summary>
        /// 选择单色、彩色打印
        /// </summary>
        public unsafe bool PrintInColor
        {
            // Colour versus monochrome is passed straight through to the native setter.
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool res = H_StaticUserConfiguration.GetPrintInColor(pointer);GC.KeepAlive(this);return res; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { H_StaticUserConfiguration.SetPrintInColor(pointer, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // Both branches converge on DestructorCode.
            if (disposing)
            {
                DestructorCode();
            }
            else
            {
                FinalizerCode();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }


    }
}
