/*
 * A disposable holder of a native scene weak pointer, null after construction, and a public
 * selection-changed callback. Dispose(true) goes through finalize and Dispose(false) calls Release
 * directly, so both paths end in Release; Dispose() then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Kernel.dotnet
{
    public partial class HN_SelectionManager : IDisposable
    {
        public unsafe HN_SelectionManager()
        {
            _scene = null;
        }
        unsafe JALDENOR_SceneWeakPtr* _scene;
        /// <summary>
        /// A public field, so any caller can replace or clear the callback directly.
        /// </summary>
        public Action OnSelectionChanged;

        void finalize()
        {
            Release();
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                finalize();
            }
            else
            {
                Release();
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
