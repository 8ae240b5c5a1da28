/*
 * Owns a native trims scene pointer and releases it on disposal, next to an accessor for the
 * parent scene and a refresh of all items. Dispose, Destroy and InternalDispose all end at the
 * same release step, which clears the pointer once it has been freed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Kernel.dotnet.Trigonometrie;
using Kernel.dotnet.Error;
using GlmSharp;
using static global::Module1;

namespace Kernel.dotnet.Trims
{
    public partial class HN_TrimsScene : IDisposable
    {
        // Scene
        private HN_Scene _scene;

        // Native scene of trims
        private unsafe std.NativeScene* _nativeScene;

        // Event used to report the progress of background work
        private unsafe H_K_BackgroundWorkerEvent* _event;

        private void Destroy()
        {
            InternalDispose();
        }

        private unsafe void InternalDispose()
        {
            // Nulling the pointer after deletion makes a later call, through Dispose or Destroy,
            // skip the delete.
            var ptr = _nativeScene;
            if (ptr != null)
            {
                Module1.H_TrimsScene_delete(ptr);
                Module1.delete((void*)ptr, 0x10uL);
                _nativeScene = null;
            }
            GC.KeepAlive(this);
        }

        public HN_Scene GetScene()
        {
            return _scene;
        }

        public void RefreshAll()
        {
            List<JALDENOR_TrimsGroupPtr> items = GetItems();
            RefreshList(items);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach InternalDispose; the disposing one goes through Destroy, which
            // adds nothing else.
            if (disposing)
                Destroy();
            else
                InternalDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
