/*
 * Holds a kernel drawing together with a native scene created from it and a managed HN_Scene. The
 * native scene is released through tortoise_modules.delete on either dispose path. The drawing
 * pointer is only stored and handed out, never deleted here.
 */
using System;
using HDialogsDataModels;
using std;
using Kernel.dotnet;
using System.Runtime.ExceptionServices;
using HC_BasicDataType;

namespace HDialogsDataModels
{
    public class HN_DrawingModel : BRANEREN_DrawingModel, IDisposable
    {
        private HN_Scene _scene;

        private unsafe NativeSceneHandle2* _nativeScene;

        private unsafe HP_Drawing* _drawing;

        private void DisposeManagedResources()
        {
            // Managed disposal has only the native scene to free, so both dispose paths end in the
            // same release.
            DisposeUnmanagedResources();
        }

        private unsafe void DisposeUnmanagedResources()
        {
            // The null check, together with resetting the pointer afterwards, makes a second
            // Dispose harmless. It also skips the case from the parameterless constructor, where
            // no scene was created.
            if (_nativeScene != null)
            {
                tortoise_modules.delete((NativeSceneBase*) _nativeScene);
                _nativeScene = null;
            }
        }

        /// <summary>
        /// A drawing of the kernel and the scene it is shown and edited in; the kernel puts the
        /// drawing's objects into the scene it makes for it.
        /// </summary>
        public unsafe HN_DrawingModel(HP_Drawing* drawing)
        {
            _drawing = drawing;
            _nativeScene = NativeApi.Drawing_CreateScene(drawing);
            _scene = new HN_Scene();
        }

        /// <summary>
        /// Leaves every field null, so GetDrawing and GetScene return null for an instance built
        /// this way.
        /// </summary>
        public HN_DrawingModel()
        {
        }

        public unsafe HP_Drawing* GetDrawing()
        {
            return _drawing;
        }

        public virtual HN_Scene GetScene()
        {
            return _scene;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
