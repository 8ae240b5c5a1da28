/*
 * Owns a native scene pointer alongside a managed HN_Scene and releases the native scene when
 * disposed. Release hands the pointer to Module1.ReleaseNativeScene, frees its 16 bytes and clears
 * the field. The non-disposing path routes back through the public Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace HDrawingGeneratorContainer
{
    #region Class - HN_DrawingGeneratorScene
    public class HN_DrawingGeneratorScene : IDisposable
    {
        #region Private Member Variables
        private unsafe NativeScene* _nativeScene;
        private Kernel.dotnet.HN_Scene _scene;
        #endregion

        #region Dispose method
        // FUNCTION : Dispose
        // ------------------------------------------------------------------------------
        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">disposing</param>
        // ------------------------------------------------------------------------------
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyDrawingGeneratorScene();
            }
            else
            {
                FinalizeDrawingGeneratorScene();
            }
        }
        private unsafe void DestroyDrawingGeneratorScene()
        {
            NativeScene* presult = _nativeScene;

            // Because the field is set to null after freeing, a second Dispose finds null and does
            // nothing.
            if (presult != null)
            {
                Module1.ReleaseNativeScene((NativeSceneHandle*)presult);
                Module1.delete((void*)presult, 16ul);
                _nativeScene = null;
            }
        }

        /// <summary>
        /// Calls the public Dispose, which runs Dispose(true), so this path frees the native scene
        /// the same way as an explicit Dispose.
        /// </summary>
        private void FinalizeDrawingGeneratorScene()
        {
            ((IDisposable)this).Dispose();
        }

        public Kernel.dotnet.HN_Scene GetManageScene()
        {
            // Returns the managed scene as stored; disposal here does not touch it.
            return _scene;
        }
        #endregion
        #region IDisposable.Dispose method
        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization because the native scene is already released.
            GC.SuppressFinalize(this);
        }
        #endregion

    }
    #endregion
}
