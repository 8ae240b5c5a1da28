using System;
using System.Collections.Generic;
using System.ComponentModel;

using HComp;
using HDialogsDataModels;
using HDrawingGeneratorContainer;
using HDrawingPicker;
using HKernel_DotNetWrappers;
using HKernel_UnsafeWrappers;
using HVisu;

namespace HDialogControllers
{

	/// <summary>
	/// Class for HN_DrawingController
	/// </summary>
	public unsafe partial class HN_DrawingController : BRANEREN_DrawingController, IDisposable
	{

		/// <summary>
		/// Shared variables
		/// </summary>
		private BRANEREN_DrawingModel _model;
		private BRANEREN_DrawingTypesModel _drawingPickerModel;
		private HN_DrawingPickerController _drawingPickerController;
		private JALDENOR_Group* _copiedObject;
		private bool _snapMode;
		private IH_DrawingGeneratorCaller* _caller;

		#region constructor
		/// <summary>
		/// Constructor initialisation
		/// </summary>
		public HN_DrawingController(BRANEREN_DrawingModel model, IH_DrawingGeneratorCaller* caller)
		{

			// init
			_model = model;
			_drawingPickerModel = new HN_DrawingTypesModel();

			_drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Length article", 81), HGridTypeEnum.LengthArticle));
			_drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Edge type", 82), HGridTypeEnum.EdgeType));
			_drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Piece article", 83), HGridTypeEnum.PieceArticle));
			_drawingPickerModel.GetDataTypes().Add(new HN_DataType(GetTranslation("Drawing", 85), HGridTypeEnum.Drawing));
			_copiedObject = null;

			// The controller is created once and shared; both picker-view setters bind this same
			// instance.
			_drawingPickerController = new HN_DrawingPickerController(_drawingPickerModel);
			_snapMode = false;
			// The pointer is stored as given and handed back by GetCaller; the managed dispose
			// path never touches it.
			_caller = caller;
			// Subscribing the empty handlers keeps at least one handler on these events unless
			// they are removed, so the matching raise methods always find a handler.
			SetPropertyView += OnSetPropertyView;
			SelectionWasChanged += OnSelectionWasChanged;
		}
		#endregion

		#region Dispose management

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// With disposing true the managed path also releases unmanaged resources, so
			// DisposeUnmanagedResources runs on both paths and is the only step taken when
			// disposing is false.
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
			// Explicit cleanup has already run, so the runtime is told not to run a finalizer for
			// this object.
			GC.SuppressFinalize(this);
		}

		void DisposeManagedResources()
		{
			// Fields are nulled after release, so a second Dispose skips them;
			// GetDrawingPickerController returns null from then on.
			if (_drawingPickerModel != null)
			{
				// The model is only typed as BRANEREN_DrawingTypesModel, so it is disposed only when
				// the concrete instance also implements IDisposable.
				IDisposable d = _drawingPickerModel as IDisposable;
				if (d != null)
				{
					d.Dispose();
				}
				_drawingPickerModel = null;
			}
			if (_drawingPickerController != null)
			{
				_drawingPickerController.Dispose();
				_drawingPickerController = null;
			}
			// Runs after the picker model and controller are released, so explicit Dispose also
			// frees unmanaged resources and does not depend on any finalizer path.
			DisposeUnmanagedResources();
		}

		#endregion

		#region interface functions

		/// <summary>
		/// SetDrawingTypePickerView
		/// </summary>
		public virtual void SetDrawingTypePickerView()
		{

			// init
			_drawingPickerController.BindModelToView();
		}

		/// <summary>
		/// SetAdditionalTypePickerView
		/// </summary>
		public virtual void SetAdditionalTypePickerView()
		{

			// init
			_drawingPickerController.BindModelToView();
		}

		/// <summary>
		/// InsertDxf
		/// </summary>
		public virtual void InsertDxf()
		{

			// init
			raise_insertDXF();
		}

		/// <summary>
		/// MouseSceneClicked
		/// </summary>
		public virtual void MouseSceneClicked()
		{
			raise_onMosueSceneClick();
		}
		/// <summary>
		/// MouseButtonUp
		/// </summary>
		public virtual void MouseButtonUp()
		{
		}
		/// <summary>
		/// InsertText
		/// </summary>
		public virtual void InsertText()
		{

			// init
			raise_insertText();
		}

		/// <summary>
		/// Insert Bitmap
		/// </summary>
		public virtual void InsertBitmap()
		{

			// init
			raise_insertBitmap();
		}

		/// <summary>
		/// ExportDWG
		/// </summary>
		public virtual void ExportDWG()
		{

			// init
			raise_exportDWG();
		}

		/// <summary>
		/// ExportDXF
		/// </summary>
		public virtual void ExportDXF()
		{

			// init
			raise_exportDXF();
		}

		/// <summary>
		/// DWGparameters
		/// </summary>
		public virtual void DWGparameters()
		{

			// init
			raise_dwgParameters();
		}

		/// <summary>
		/// Print
		/// </summary>
		public virtual void Print()
		{

			// init
			raise_print();
		}

		/// <summary>
		/// AddSnapPoints
		/// </summary>
		public virtual void AddSnapPoints()
		{

			// init
			raise_addSnapPoints();
		}

		/// <summary>
		/// CallRemoveItem
		/// </summary>
		public virtual void CallRemoveItem()
		{
			// Removal here only calls SetProperty(null); it raises no event.
			SetProperty(null);
		}

		/// <summary>
		/// AddVerticalSnapLines
		/// </summary>
		public virtual void AddVerticalSnapLines()
		{

			raise_addVerticalSnapLines();
		}

		/// <summary>
		/// AddHorizontalSnapLines
		/// </summary>
		public virtual void AddHorizontalSnapLines()
		{

			raise_addHorizontalSnapLines();
		}


		/// <summary>
		/// DeleteSnapPoints
		/// </summary>
		public virtual void CallDeleteSnap()
		{

			raise_callDeleteSnap();
		}


		public virtual void CallInsertSnappingGrid()
		{

			raise_callInsertSnappingGrid();
		}


		/// <summary>
		/// PasteObjects
		/// </summary>
		public virtual void PasteObjects(HClipboard.HN_ClipboardDrawingItems clipboardDrawingItems, ValueType mousePosition)
		{
			// A null clipboard is a no-op. The mouse position is passed on as given, with no check
			// here.
			if (clipboardDrawingItems != null)
			{
				HClipboard.CadClipboardHelper.PasteObjects(clipboardDrawingItems, _model.GetScene(), mousePosition);
			}
		}

		/// <summary>
		/// DeactivateTools
		/// </summary>
		public virtual void DeactivateTools()
		{
			// Unlike SetSnapMode(false), this clears the flag without calling SetProperty(null).
			_snapMode = false;
		}

		public virtual void SetSnapMode(bool active)
		{
			// Repeating the current value does nothing, so SetProperty(null) runs only on a real
			// toggle.
			if (_snapMode != active)
			{
				_snapMode = active;
				SetProperty(null);
			}
		}

		public virtual bool SnapModeActive()
		{
			return _snapMode;
		}

		/// <summary>
		/// insertDXF
		/// </summary>
		public virtual event Action insertDXF;
		/// <summary>
		/// Method raising the insertDXF event.
		/// </summary>
		protected virtual void raise_insertDXF()
		{
			// The delegate is copied to a local first, so a handler removed between the null check
			// and the call cannot make the call hit null. Every raise method below follows this
			// pattern.
			Action ev = insertDXF;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// OnMouseSceneClick
		/// </summary>
		public virtual event Action onMosueSceneClick;
		/// <summary>
		/// Method raising the onMouseSceneClick event.
		/// </summary>
		protected virtual void raise_onMosueSceneClick()
		{
			Action ev = onMosueSceneClick;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// insertText
		/// </summary>
		public virtual event Action insertText;
		/// <summary>
		/// Method raising the insertText event.
		/// </summary>
		protected virtual void raise_insertText()
		{
			Action ev = insertText;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// Event for insert Bitmap
		/// </summary>
		public virtual event Action insertBitmap;


		/// <summary>
		/// Method raising the insertBitmap event.
		/// </summary>
		protected virtual void raise_insertBitmap()
		{
			Action ev = insertBitmap;
			if (ev != null)
			{
				ev();
			}
		}


		/// <summary>
		/// exportDWG
		/// </summary>
		public virtual event Action exportDWG;
		/// <summary>
		/// Method raising the exportDWG event.
		/// </summary>
		protected virtual void raise_exportDWG()
		{
			Action ev = exportDWG;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// exportDXF
		/// </summary>
		public virtual event Action exportDXF;

		/// <summary>
		/// Method raising the exportDXF event.
		/// </summary>
		protected virtual void raise_exportDXF()
		{
			Action ev = exportDXF;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// dwgParameters
		/// </summary>
		public virtual event Action dwgParameters;
		/// <summary>
		/// Method raising the dwgParameters event.
		/// </summary>
		protected virtual void raise_dwgParameters()
		{
			Action ev = dwgParameters;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// print
		/// </summary>
		public virtual event Action print;
		/// <summary>
		/// Method raising the print event.
		/// </summary>
		protected virtual void raise_print()
		{
			Action ev = print;
			if (ev != null)
			{
				ev();
			}
		}


		/// <summary>
		/// addSnapPoints
		/// </summary>
		public virtual event Action addSnapPoints;
		/// <summary>
		/// Method raising the addSnapPoints event.
		/// </summary>
		protected virtual void raise_addSnapPoints()
		{
			Action ev = addSnapPoints;
			if (ev != null)
			{
				ev();
			}
		}


		/// <summary>
		/// callMoveObjects
		/// </summary>
		public virtual event Action callMoveObjects;
		/// <summary>
		/// Method raising the callMoveObjects event.
		/// </summary>
		protected virtual void raise_callMoveObjects()
		{
			Action ev = callMoveObjects;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// addVerticalSnapLines
		/// </summary>
		public virtual event Action addVerticalSnapLines;
		/// <summary>
		/// Method raising the addVerticalSnapLines event.
		/// </summary>
		protected virtual void raise_addVerticalSnapLines()
		{
			Action ev = addVerticalSnapLines;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// addHorizontalSnapLines
		/// </summary>
		public virtual event Action addHorizontalSnapLines;
		/// <summary>
		/// Method raising the addHorizontalSnapLines event.
		/// </summary>
		protected virtual void raise_addHorizontalSnapLines()
		{
			Action ev = addHorizontalSnapLines;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// callDeleteSnap
		/// </summary>
		public virtual event Action callDeleteSnap;
		/// <summary>
		/// Method raising the callDeleteSnap event.
		/// </summary>
		protected virtual void raise_callDeleteSnap()
		{
			Action ev = callDeleteSnap;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// callSnapMode
		/// </summary>
		public virtual event Action callSnapMode;
		/// <summary>
		/// Method raising the callSnapMode event.
		/// </summary>
		protected virtual void raise_callSnapMode()
		{
			Action ev = callSnapMode;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// callInsertSnappingGrid
		/// </summary>
		public virtual event Action callInsertSnappingGrid;
		/// <summary>
		/// Method raising the callInsertSnappingGrid event.
		/// </summary>
		protected virtual void raise_callInsertSnappingGrid()
		{
			Action ev = callInsertSnappingGrid;
			if (ev != null)
			{
				ev();
			}
		}

		public virtual event Action drawLine;
		protected virtual void raise_drawLine()
		{
			Action ev = drawLine;
			if (ev != null)
			{
				ev();
			}
		}

		public virtual event Action drawRectangle;
		protected virtual void raise_drawRectangle()
		{
			Action ev = drawRectangle;
			if (ev != null)
			{
				ev();
			}
		}

		public virtual event Action drawCircle;
		protected virtual void raise_drawCircle()
		{
			Action ev = drawCircle;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// raise_OnCreateGroupFromSelectedObjects
		/// </summary>
		public virtual event Action onCreateGroupFromSelectedObjects;
		protected virtual void raise_onCreateGroupFromSelectedObjects()
		{
			Action ev = onCreateGroupFromSelectedObjects;
			if (ev != null)
			{
				ev();
			}
		}

		public virtual event Action<ISynchronizeInvoke> copyToClipboard;
		/// <summary>
		/// The ISynchronizeInvoke argument is passed through unchanged, so handlers can marshal
		/// their work onto the thread that owns it.
		/// </summary>
		protected virtual void raise_copyToClipboard(ISynchronizeInvoke value0)
		{
			Action<ISynchronizeInvoke> ev = copyToClipboard;
			if (ev != null)
			{
				ev(value0);
			}
		}

		public virtual event Action insertDwgDxfFromClipboard;
		protected virtual void raise_insertDwgDxfFromClipboard()
		{
			Action ev = insertDwgDxfFromClipboard;
			if (ev != null)
			{
				ev();
			}
		}

		/// <summary>
		/// Returns the same pointer passed to the constructor, or null if null was passed.
		/// </summary>
		public virtual IH_DrawingGeneratorCaller* GetCaller()
		{
			return _caller;
		}

		public virtual HN_DrawingPickerController GetDrawingPickerController()
		{
			return _drawingPickerController;
		}

		#endregion

		public virtual event Dlg_WU_DrawingEditor_SetProperty SetPropertyView;
		protected virtual void raise_SetPropertyView(List<HDrawingGeneratorContainer.HN_Property> value0)
		{
			Dlg_WU_DrawingEditor_SetProperty ev = SetPropertyView;
			if (ev != null)
			{
				ev(value0);
			}
		}

		public virtual event Dlg_WU_DrawingEditor_SelectionWasChanged SelectionWasChanged;
		/// <summary>
		/// The seven flags come in the order of OnSelectionWasChanged's parameters: remove, group,
		/// dissolve group, rotate, mirror, mirror vertically, mirror horizontally; the views take
		/// the two mirror directions, not the general mirror flag.
		/// </summary>
		protected virtual void raise_SelectionWasChanged(bool value0, bool value1, bool value2, bool value3, bool value4, bool value5, bool value6)
		{
			Dlg_WU_DrawingEditor_SelectionWasChanged ev = SelectionWasChanged;
			if (ev != null)
			{
				ev(value0, value1, value2, value3, value5, value6);
			}
		}

		void OnSetPropertyView(List<HDrawingGeneratorContainer.HN_Property> prop)
		{
		}

		void OnSelectionWasChanged(bool canRemove, bool canGroup, bool canDisolveGroup, bool canRotate, bool canMirrorVertically, bool canMirrorHorizontally)
		{
		}
	}
}
