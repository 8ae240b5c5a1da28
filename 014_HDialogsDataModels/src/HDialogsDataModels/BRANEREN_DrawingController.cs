/*
 * Declares the contract between a drawing editor view and its controller. The view calls the
 * command methods (insert, export, snapping, mirroring, grouping, paste, copy) and subscribes to
 * the events. Property and selection updates come through the two Dlg_WU_DrawingEditor delegate
 * events. Properties pass as whole HN_Property lists through SetProperty and GetProperty. Native
 * access is exposed as a raw pointer from GetCaller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using HClipboard;
using HDrawingGeneratorContainer;
using HDrawingPicker;
using Kernel.dotnet;

namespace HDialogsDataModels
{
    public interface BRANEREN_DrawingController
    {
        void SetProperty(List<HN_Property> property);
        List<HN_Property> GetProperty();

        /// <summary>
        /// Each command event is a parameterless Action, so a subscriber learns only that the
        /// command was asked for; any position or selection has to come from other members.
        /// </summary>
        event Action insertDXF;
        event Action onMosueSceneClick;
        event Action insertText;
        event Action insertBitmap;
        event Action exportDWG;
        event Action exportDXF;
        event Action dwgParameters;
        event Action print;
        event Action addSnapPoints;
        event Action addVerticalSnapLines;
        event Action addHorizontalSnapLines;
        event Action callDeleteSnap;
        event Action callSnapMode;
        event Action callInsertSnappingGrid;
        event Action drawLine;
        event Action drawRectangle;
        event Action drawCircle;
        event Action onCreateGroupFromSelectedObjects;

        /// <summary>
        /// The insert point is boxed as ValueType, so the signature does not fix which struct is
        /// expected.
        /// </summary>
        void InsertDataType(HN_DrawingPickerItem item, ValueType insertPoint);
        void SetDrawingTypePickerView();
        void SetAdditionalTypePickerView();
        void InsertDxf();
        void MouseSceneClicked();
        void MouseButtonUp();
        void UpdatePopupMenuItemsVisibility();
        void CreateGroupFromSelectedObjects();
        void DisolveObjectsGroup();
        void InsertText();
        void InsertBitmap();
        void ExportDWG();
        void ExportDXF();
        void DWGparameters();
        void Print();
        void AddSnapPoints();
        void CallRemoveItem();
        void AddVerticalSnapLines();
        void AddHorizontalSnapLines();
        void CallDeleteSnap();
        void CallInsertSnappingGrid();
        void CallShowHideSnapLines(bool b);
        void CallShowHideSnapPoints(bool b);
        bool GetSnappingObjectShowLine();
        bool GetSnappingObjectShowPoints();
        bool CheckIfSomethingSelected();

        bool GetIsTitleBlockOrFrame();
        void RotateObject();
        void MirrorObject();
        void MirrorVertically();
        void MirrorHorizontally();
        void RefreshProperty();
        void PasteObjects(HN_ClipboardDrawingItems clipboardDrawingItems, ValueType mousePosition);
        void PasteFromFile(String pathToFile, ValueType mousePosition);

        /// <summary>
        /// A picture from the clipboard put into the drawing at the mouse position.
        /// </summary>
        void PasteImage(System.Drawing.Image image, ValueType mousePosition);
        /// <summary>
        /// Copied objects go out through addToClipboardAction, and invoker is an ISynchronizeInvoke
        /// that lets a call be marshalled to the thread owning it.
        /// </summary>
        void CopySelectedObjects(ISynchronizeInvoke invoker, Action<HN_CadClipboardObject> addToClipboardAction);
        void DeactivateTools();
        void SetSnapMode(bool active);
        bool SnapModeActive();

        /// <summary>
        /// Returns a raw native pointer, so it can only be called from an unsafe context.
        /// </summary>
        unsafe IH_DrawingGeneratorCaller* GetCaller();
        HN_DrawingPickerController GetDrawingPickerController();

        event Dlg_WU_DrawingEditor_SetProperty SetPropertyView;
        event Dlg_WU_DrawingEditor_SelectionWasChanged SelectionWasChanged;

        HN_HatchItem AppendHatchToDatabase(HN_HatchModel hatchModel);

        bool CreateDrawingFromSelectedGroup(String name);

        void RemoveLayerFromNative(HN_Scene dgScene);
        void DisableTitleBlocksProperties(bool disable);
        void SetIsTitleBlockOrFrame(bool isTitleBlockOrFrame);
    }
}
