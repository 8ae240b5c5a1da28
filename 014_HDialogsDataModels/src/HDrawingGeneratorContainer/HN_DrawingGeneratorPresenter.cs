/*
 * Presents a drawing generator: it keeps the native model, the view and the caller it was given.
 * It also builds two independent type pickers, a main one and an additional one, each a model with
 * the same four translated drawing types wrapped in its own controller. Zoom requests are
 * forwarded to the view, and snap line and point visibility go to the active scene's snap creator.
 * Explicit disposal releases both picker models and both controllers before the native cleanup.
 * The finalizer runs only the native cleanup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using HDialogControllers;
using HDrawingGenerator;
using Kernel.dotnet;
using HSceneTools;
using HSceneObjectModel;
using HDialogsDataModels;
using HPersistentHelpers;
using HClipboard;
using HLayerManager;
using HDrawingPicker;

namespace HDrawingGeneratorContainer
{
    public partial class HN_DrawingGeneratorPresenter : BRANEREN_DrawingGeneratorPresenter, IDisposable
    {
        private HN_DrawingController _currentScene;
        private List<HN_DrawingController> _scenes;
        private BRANEREN_DrawingTypesModel _drawingPickerModel;
        private BRANEREN_DrawingTypesModel _additionalPickerModel;
        private HN_DrawingPickerController _drawingPickerController;
        private HN_DrawingPickerController _additionalPickerController;
        /// <summary>
        /// Stored as the concrete type cast from the interface pointer the constructor receives;
        /// GetDrawingModel casts it back.
        /// </summary>
        private unsafe H_DrawingGeneratorModel* _drawingGenModel;
        private BRANEREN_DrawingGeneratorView _drawingGenView;
        private unsafe IH_DrawingGeneratorCaller* _drawingGenCaller;
        private unsafe H_DrawingInformation* _copyOfCurrentScene;
        private HN_Property _prop;
        /// <summary>
        /// Set to false by the constructor and by DeactivateTools; SnapModeActive reports it.
        /// </summary>
        private bool _snapMode;
        private unsafe JALDENOR_Group* _copiedObject;

        /// <summary>
        /// Only forwards the flag to the scene's axes object; no other scene state changes.
        /// </summary>
        private unsafe void DisplayCoordSystemOnScene(H_DrawingGeneratorScene* scene, bool coordSystem)
        {
            scene->SetIsAxesObjectVisible(coordSystem);
        }

        /// <summary>
        /// Both picker models are filled with their types before the controllers are built around
        /// them.
        /// </summary>
        public unsafe HN_DrawingGeneratorPresenter(IH_DrawingGeneratorModel* model, BRANEREN_DrawingGeneratorView view, IH_DrawingGeneratorCaller* dgCaller)
        {
            _currentScene = null;
            _copyOfCurrentScene = null;

            _drawingGenModel = (H_DrawingGeneratorModel*)model;
            _drawingGenView = view;
            _drawingGenCaller = dgCaller;

            _drawingPickerModel = new HN_DrawingTypesModel();
            // Each entry pairs a translated label with a drawing-type enum value cast to int,
            // which serves as the type's id.
            _drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Length article", 81), (int)H_DRAWING_TYPES.H_LENGTH_ARTICLE));
            _drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Edge type", 82), (int)H_DRAWING_TYPES.H_EDGE));
            _drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Piece article", 83), (int)H_DRAWING_TYPES.H_SURFACE));
            _drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Drawing", 85), (int)H_DRAWING_TYPES.H_DRAWING));


            // A separate instance with the same four types in the same order, so the two pickers
            // keep independent selections and ids.
            _additionalPickerModel = new HN_DrawingTypesModel();
            _additionalPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Length article", 81), (int)H_DRAWING_TYPES.H_LENGTH_ARTICLE));
            _additionalPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Edge type", 82), (int)H_DRAWING_TYPES.H_EDGE));
            _additionalPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Piece article", 83), (int)H_DRAWING_TYPES.H_SURFACE));
            _additionalPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Drawing", 85), (int)H_DRAWING_TYPES.H_DRAWING));

            _copiedObject = null;

            _drawingPickerController = new HN_DrawingPickerController(_drawingPickerModel);
            _additionalPickerController = new HN_DrawingPickerController(_additionalPickerModel);

            _snapMode = false;
        }

        ~HN_DrawingGeneratorPresenter()
        {
            Dispose(false);
        }

        private void OnAfterManagedDispose()
        {
            // The field is typed as the base model, so disposal goes through an as-cast. A model
            // that does not implement IDisposable is skipped; an HN_DrawingTypesModel frees its
            // native scene handle here.
            IDisposable drawingPickerModel = _drawingPickerModel as IDisposable;
            if (drawingPickerModel != null)
                drawingPickerModel.Dispose();

            IDisposable additionalPickerModel = _additionalPickerModel as IDisposable;
            if (additionalPickerModel != null)
                additionalPickerModel.Dispose();

            if (_drawingPickerController != null)
                _drawingPickerController.Dispose();

            if (_additionalPickerController != null)
                _additionalPickerController.Dispose();

            // The native cleanup comes last, after all managed members have been disposed.
            OnAfterNativeDispose();
        }

        public unsafe IH_DrawingGeneratorModel* GetDrawingModel()
        {
            return (IH_DrawingGeneratorModel*)_drawingGenModel;
        }

        public virtual void SetDrawingTypePickerView()
        {
            _drawingPickerController.BindModelToView();
        }

        public virtual void SetAdditionalTypePickerView()
        {
            // The flag is set on this picker's model before binding; the main picker never sets
            // it.
            _additionalPickerModel.SetAdditionalViewer(true);
            _additionalPickerController.BindModelToView();
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer. The attribute lets
        /// corrupted-state exceptions reach handlers in this method under .NET Framework 4.x.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both paths end in OnAfterNativeDispose: the explicit one reaches it through
            // OnAfterManagedDispose, and the finalizer calls it directly, leaving the managed
            // models to their own finalizers.
            if (disposing)
            {
                OnAfterManagedDispose();
                return;
            }
            OnAfterNativeDispose();
        }

        public virtual bool CallDelete()
        {
            return true;
        }

        public virtual void PasteObjects(HN_Scene scene, HN_ClipboardDrawingItems clipboardDrawingItems, ValueType mousePosition)
        {
            // Null clipboard items make this a no-op; otherwise the helper places the items into
            // the given scene at the mouse position.
            if (clipboardDrawingItems != null)
            {
                CadClipboardHelper.PasteObjects(clipboardDrawingItems, scene, mousePosition);
            }
        }

        public virtual void CallZoomWindow()
        {
            _drawingGenView.ZoomWindow();
        }

        public virtual void CallZoomAll()
        {
            _drawingGenView.ZoomAll();
        }

        public virtual void CallZoomIn()
        {
            _drawingGenView.ZoomIn();
        }

        public virtual void CallZoomOut()
        {
            _drawingGenView.ZoomOut();
        }

        public virtual void CreateGroupFromSelectedObjects()
        {

        }

        public virtual void DisolveObjectsGroup()
        {

        }

        public virtual void DeactivateTools()
        {
            // Only clears the snap flag, so SnapModeActive returns false afterwards.
            _snapMode = false;
        }

        public virtual unsafe void CallShowHideSnapLines(bool b)
        {
            // Dereferences the active scene and its snap creator without null checks, so an active
            // scene must exist before this is called.
            GetActiveScene()->GetSnapCreator()->ShowHideSnapLines(b);
        }

        public virtual unsafe void CallShowHideSnapPoints(bool b)
        {
            GetActiveScene()->GetSnapCreator()->ShowHideSnapPoints(b);
        }

        public virtual bool SnapModeActive()
        {
            return _snapMode;
        }

        public virtual unsafe IH_DrawingGeneratorCaller* GetCaller()
        {
            return _drawingGenCaller;
        }
        public virtual HN_DrawingPickerController GetDrawingPickerController()
        {
            return _drawingPickerController;
        }

        public virtual HN_DrawingPickerController GetAdditionalPickerController()
        {
            return _additionalPickerController;
        }

        public virtual void AppendMissingLayersToNative(HN_DrawingGeneratorScene dgScene)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already done the native cleanup, so suppressing the finalizer
            // keeps it from running again.
            GC.SuppressFinalize(this);
        }
    }    
}
