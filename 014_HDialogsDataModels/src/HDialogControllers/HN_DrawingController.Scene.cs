using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using HClipboard;
using HDialogsDataModels;
using HDrawingGeneratorContainer;
using Kernel.dotnet;

namespace HDialogControllers
{
	/// <summary>
	/// The drawing controller's work on the drawing's scene: the property list of the selection, the
	/// selection's group, rotate and mirror commands, snap lines and points, copy and paste, pickers'
	/// data and files put into the drawing, hatches and drawings made from it, and its title block
	/// state. The scene's objects are the kernel's; these members hand each command to it.
	/// </summary>
	public unsafe partial class HN_DrawingController
	{
		private List<HN_Property> _property;
		private bool _isTitleBlockOrFrame;
		private bool _titleBlocksPropertiesDisabled;

		private JALDENOR_Scene* Scene
		{
			get { return _model.GetScene() != null ? _model.GetScene().GetNativeScene() : null; }
		}

		private static void ToScenePoint(ValueType position, out bool given, out double x, out double y)
		{
			given = position is PointF;
			x = given ? ((PointF)position).X : 0.0;
			y = given ? ((PointF)position).Y : 0.0;
		}

		public virtual void SetProperty(List<HN_Property> property)
		{
			_property = property;
			raise_SetPropertyView(property);
		}

		public virtual List<HN_Property> GetProperty()
		{
			return _property;
		}

		public virtual void RefreshProperty()
		{
			raise_SetPropertyView(_property);
		}

		/// <summary>
		/// The picked record (length article, edge type, piece article or drawing) drawn into the
		/// scene at the point.
		/// </summary>
		public virtual void InsertDataType(HN_DrawingPickerItem item, ValueType insertPoint)
		{
			if (item == null)
				return;
			bool given;
			double x, y;
			ToScenePoint(insertPoint, out given, out x, out y);
			NativeApi.Scene_InsertRecord(Scene, item.Code, x, y);
			UpdatePopupMenuItemsVisibility();
		}

		/// <summary>
		/// Tells the view which commands the current selection allows.
		/// </summary>
		public virtual void UpdatePopupMenuItemsVisibility()
		{
			int selected = NativeApi.Scene_SelectedCount(Scene);
			bool isGroup = selected == 1 && NativeApi.Scene_SelectionIsGroup(Scene);
			raise_SelectionWasChanged(selected > 0, selected > 1, isGroup, selected > 0, selected > 0, selected > 0, selected > 0);
		}

		public virtual void CreateGroupFromSelectedObjects()
		{
			if (NativeApi.Scene_SelectedCount(Scene) < 2)
				return;
			NativeApi.Scene_GroupSelection(Scene);
			raise_onCreateGroupFromSelectedObjects();
			UpdatePopupMenuItemsVisibility();
		}

		public virtual void DisolveObjectsGroup()
		{
			NativeApi.Scene_UngroupSelection(Scene);
			UpdatePopupMenuItemsVisibility();
		}

		public virtual void CallShowHideSnapLines(bool b)
		{
			NativeApi.Scene_SetSnapLinesVisible(Scene, b);
		}

		public virtual void CallShowHideSnapPoints(bool b)
		{
			NativeApi.Scene_SetSnapPointsVisible(Scene, b);
		}

		public virtual bool GetSnappingObjectShowLine()
		{
			return NativeApi.Scene_GetSnapLinesVisible(Scene);
		}

		public virtual bool GetSnappingObjectShowPoints()
		{
			return NativeApi.Scene_GetSnapPointsVisible(Scene);
		}

		public virtual bool CheckIfSomethingSelected()
		{
			return NativeApi.Scene_SelectedCount(Scene) > 0;
		}

		public virtual bool GetIsTitleBlockOrFrame()
		{
			return _isTitleBlockOrFrame;
		}

		public virtual void SetIsTitleBlockOrFrame(bool isTitleBlockOrFrame)
		{
			_isTitleBlockOrFrame = isTitleBlockOrFrame;
		}

		/// <summary>
		/// A title block or frame drawing has no title block of its own; the flag is kept for the
		/// property view, which is shown again.
		/// </summary>
		public virtual void DisableTitleBlocksProperties(bool disable)
		{
			_titleBlocksPropertiesDisabled = disable;
			RefreshProperty();
		}

		public virtual bool TitleBlocksPropertiesDisabled()
		{
			return _titleBlocksPropertiesDisabled;
		}

		public virtual void RotateObject()
		{
			NativeApi.Scene_RotateSelection(Scene, 90.0);
		}

		public virtual void MirrorObject()
		{
			MirrorHorizontally();
		}

		public virtual void MirrorVertically()
		{
			NativeApi.Scene_MirrorSelection(Scene, false);
		}

		public virtual void MirrorHorizontally()
		{
			NativeApi.Scene_MirrorSelection(Scene, true);
		}

		/// <summary>
		/// A DXF/DWG file's objects put into the drawing at the mouse position.
		/// </summary>
		public virtual void PasteFromFile(String pathToFile, ValueType mousePosition)
		{
			if (string.IsNullOrEmpty(pathToFile) || !System.IO.File.Exists(pathToFile))
				return;
			bool given;
			double x, y;
			ToScenePoint(mousePosition, out given, out x, out y);
			NativeApi.Scene_ImportFile(Scene, pathToFile, given, x, y);
		}

		public virtual void PasteImage(Image image, ValueType mousePosition)
		{
			if (image == null)
				return;
			bool given;
			double x, y;
			ToScenePoint(mousePosition, out given, out x, out y);
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
			image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
			NativeApi.Scene_InsertBitmap(Scene, file, x, y);
		}

		/// <summary>
		/// The selected objects, copied by the kernel, handed to the clipboard on the invoker's
		/// thread.
		/// </summary>
		public virtual void CopySelectedObjects(ISynchronizeInvoke invoker, Action<HN_CadClipboardObject> addToClipboardAction)
		{
			if (!CheckIfSomethingSelected() || addToClipboardAction == null)
				return;
			NativeApi.Scene_CopySelection(Scene);
			var copied = new HN_CadClipboardObject();
			if (invoker != null && invoker.InvokeRequired)
				invoker.BeginInvoke(addToClipboardAction, new object[] { copied });
			else
				addToClipboardAction(copied);
			raise_copyToClipboard(invoker);
		}

		/// <summary>
		/// The hatch saved as a new hatch record; its id, description and preview for the picker.
		/// </summary>
		public virtual HN_HatchItem AppendHatchToDatabase(HN_HatchModel hatchModel)
		{
			if (hatchModel == null || !NativeApi.Hatch_SaveToDatabase(hatchModel.GetNativeHatch()))
				return null;
			string description = hatchModel.Description != null ? hatchModel.Description.GetTextInCurrentLanguage(hatchModel.DBFabricatorIsK) : "";
			return new HN_HatchItem(hatchModel.Fabricator + "/" + hatchModel.Code, description, null);
		}

		/// <summary>
		/// The selected group saved as a new drawing record of the name.
		/// </summary>
		public virtual bool CreateDrawingFromSelectedGroup(String name)
		{
			if (string.IsNullOrEmpty(name) || NativeApi.Scene_SelectedCount(Scene) != 1 || !NativeApi.Scene_SelectionIsGroup(Scene))
				return false;
			return NativeApi.Scene_SaveSelectionAsDrawing(Scene, name);
		}

		public virtual void RemoveLayerFromNative(HN_Scene dgScene)
		{
			if (dgScene != null)
				NativeApi.Scene_RemoveCurrentLayer(dgScene.GetNativeScene());
		}
	}
}

namespace HDialogControllers
{
	/// <summary>
	/// The kinds of records a drawing takes from the drawing picker (the kernel's drawing types).
	/// </summary>
	public static class HGridTypeEnum
	{
		public const int LengthArticle = (int)H_DRAWING_TYPES.H_LENGTH_ARTICLE;
		public const int EdgeType = (int)H_DRAWING_TYPES.H_EDGE;
		public const int PieceArticle = (int)H_DRAWING_TYPES.H_SURFACE;
		public const int Drawing = (int)H_DRAWING_TYPES.H_DRAWING;
	}

	public unsafe partial class HN_DrawingController
	{
		/// <summary>
		/// The drawing editor's text of the id (its default when there is none).
		/// </summary>
		private static string GetTranslation(string defaultText, int id)
		{
			return new global::Presentation.Winforms.Translation.H_Translate("DRAWING_GENERATOR").Get(id, defaultText);
		}

		/// <summary>
		/// The kernel's copy of the objects last copied is let go.
		/// </summary>
		private void DisposeUnmanagedResources()
		{
			if (_copiedObject != null)
			{
				NativeApi.Group_Delete(_copiedObject);
				_copiedObject = null;
			}
		}
	}
}
