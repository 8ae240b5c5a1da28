/*
 * Connects a hatch model to its editor view and redraws hatch lines on the model's scenes. The
 * constructor gives the view this controller and then binds the view to the model. The reload
 * methods choose the scene: the thumbnail scene at a given scale, followed by a preview, or the
 * main scene at scale 1. Disposing the controller also disposes the model and the view it was
 * given.
 */
using System;
using std;
using Kernel.dotnet;
using HDialogsDataModels;
using HDialogsRenderControl;
using HDialogsView;
using System.Runtime.ExceptionServices;

namespace HDialogsControllers
{
    public partial class HN_HatchController : BRANEREN_HatchController, IDisposable
    {
        readonly BRANEREN_HatchModel _model;
        readonly IDlg_WU_HatchEditor _view;

        public HN_HatchController(BRANEREN_HatchModel model, IDlg_WU_HatchEditor view)
        {
            _model = model;
            _view = view;

            // The view gets its controller before it binds to the model, so it can reach both once
            // the constructor returns.
            view.SetController(this);
            _view.BindToModel(_model);
        }

        private void DisposeManagedResources()
        {
            // The controller takes ownership of both objects it was given. Each one that
            // implements IDisposable is disposed here, so callers must not use them after the
            // controller is disposed.
            if (_model is IDisposable)
                ((IDisposable)_model).Dispose();
            if (_view is IDisposable)
                ((IDisposable)_view).Dispose();
        }

        private void DisposeUnmanagedResources()
        {
        }

        public virtual void SetView(IDlg_WU_HatchEditor view)
        {

        }

        public virtual Boolean ReloadThumbnailLines(int xSize, int ySize, Double scale)
        {
            // CreatePreview runs only when the reload succeeds; a false result skips the preview
            // and is passed back to the caller.
            Boolean result = ReloadLinesOnScene(_model.GetThumbnailScene(), xSize, ySize, scale);
            if (result)
                CreatePreview(xSize, ySize, scale);
            return result;
        }

        public virtual Boolean ReloadLines(int xSize, int ySize)
        {
            return ReloadLinesOnScene(_model.GetScene(), xSize, ySize, 1);
        }

        public void BindModelToView()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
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
