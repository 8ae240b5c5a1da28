/*
 * Builds the drawing-generator user control and connects it to its scene plugins, ribbon buttons,
 * page tabs and presenter. The constructor wires the tab strip, the viewer's mouse and drag-drop
 * events and the context menu. It then creates the plugins and finally translates the captions.
 * Each drawing plugin reports activation through OnPluginActiveStateChanged, which makes it the
 * only enabled plugin, keeps its ribbon button's check state in step and redraws. Page copy and
 * cut either run at once or wait for a running copy-paste task, and CleanUpScene tears the viewer
 * down.
 */
using Presentation.Winforms.Translation;
using System.Windows.Forms;
using HComp.cs.control;
using System.Drawing;
using HDialogsControllers;
using System;
using System.Timers;
using System.Collections.Generic;
using ScenePlugins;
using HDialogs.Utils;
using HDialogsDataModels;
using System.Reflection;
using System.Threading.Tasks;
using Presentation.Winforms.CadModule;
using Kernel.dotnet.Translation;
using HGraphicsViewer;
using DevComponents.DotNetBar;
using HDrawingGeneratorContainer;
using DevComponents.DotNetBar.Ribbon;
using DevComponents.AdvTree;
using DevComponents.Editors.DateTimeAdv;

namespace HDialogs
{
    public partial class GraphicsForm : UserControl, BRANEREN_DrawingGeneratorView
    {
        #region Members


        /// <summary>
        /// Plugin fields are all assigned in InitializePlugins, so they are null until the
        /// constructor reaches that call.
        /// </summary>
        ScenePlugins.ModificatorPlugin _modificatorPlugin;

        ScenePlugins.SelectionPlugin _selectionPlugin;

        ScenePlugins.SnapPlugin _snapPlugin;

        ScenePlugins.LineDistancePlugin _lineDistancePlugin;

        ScenePlugins.HatchPluginManaged _hatchPlugin;

        ScenePlugins.EditSketchPlugin _sketchPlugin;

        ScenePlugins.CreateCustomSnapPointPlugin _createCustomSnapPointPlugin;

        ScenePlugins.DrawLinePlugin _drawLinePlugin;

        ScenePlugins.DrawRectanglePlugin _drawRectanglePlugin;

        ScenePlugins.DrawCirclePlugin _drawCirclePlugin;

        ScenePlugins.DrawPolylinePlugin _drawPolylinePlugin;

        ScenePlugins.MoveWithSnapPointsPlugin _moveWithSnapPointsPlugin;

        ScenePlugins.SnapLineAndPointPlugin _snapLineAndPointPlugin;

        ScenePlugins.FilletPlugin _filletPlugin;

        ScenePlugins.DrawAluminiumSheetPlugin _aluminiumSheetPlugin;

        /// <summary>
        /// Scene-space mouse position, starting at the origin until a mouse-move update arrives.
        /// </summary>
        System.Drawing.PointF _currentMouseScenePosition = new System.Drawing.PointF(0, 0);

        System.Drawing.Point _imageLocation = new System.Drawing.Point(13, 5);

        System.Drawing.Point _imgHitArea = new System.Drawing.Point(13, 2);

        /// <summary>
        /// Starts at -1, which lies outside any valid list index, so it reads as "no drag in
        /// progress" until set.
        /// </summary>
        int dragIndex = -1;

        /// <summary>
        /// Remembers the splitter position; created in the constructor and used again by
        /// OnLayoutEnd and CleanUpScene.
        /// </summary>
        HDialogs.Utils.SpliterDistanceManager _spliterDistanceManager;

        /// <summary>
        /// Starts as an empty list rather than null, so code that iterates it works before any
        /// properties are loaded.
        /// </summary>
        List<HN_Property> _allProperties = new List<HN_Property>();
        #endregion

        #region Constructors
        public GraphicsForm()
        {
            // Designer-created tabs are removed right away, so the strip starts empty and pages
            // appear only when scenes are added.
            InitializeComponent();
            mainTabStrip.Tabs.Clear();
            mainTabStrip.ControlBox.MenuBox.Visible = false;

            // The extra control-box button creates a new scene through AddTabClick; the built-in
            // menu box is hidden just above it.
            ButtonItem addButton = new ButtonItem();
            addButton.Image = Properties.Resources.AddTab;
            addButton.ImageFixedSize = new System.Drawing.Size(16, 16);
            addButton.ColorTable = eButtonColor.Blue;
            addButton.Click += new EventHandler(AddTabClick);

            mainTabStrip.ControlBox.SubItems.Add(addButton);

            // The wheel is hooked on the whole user control, not only on the viewer.
            this.MouseWheel += new MouseEventHandler(GraphicsForm_MouseWheel);
            // AllowDrop must be true for the viewer to raise DragEnter and DragDrop at all, so the
            // two handlers below depend on it.
            hGraphicsViewerControl.AllowDrop = true;
            hGraphicsViewerControl.onMouseMoveChanged += hGraphicsViewerControl_onMouseMoveChanged;
            hGraphicsViewerControl.DragDrop += GraphicsViewer_DragDrop;
            hGraphicsViewerControl.DragEnter += GraphicsViewer_DragEnter;


            InitializeContextMenu();

            // All object-edit capabilities start disabled until a selection enables them.
            _canRemove = false;
            _canGroup = false;
            _canDisolveGroup = false;
            _canRotate = false;
            _canMirrorHorizontally = false;
            _canMirrorVertically = false;

            // The string is the key under which the splitter position is stored. AutoSaveOnMove
            // persists each move as it happens rather than waiting for CleanUpScene.
            _spliterDistanceManager = new HDialogs.Utils.SpliterDistanceManager(this.splitContainer1, "Dlg_WU_DrawingGenerator", null);
            _spliterDistanceManager.AutoSaveOnMove = true;
            // Plugins are created before Translate, so every ribbon button they refer to already
            // exists and has its designer text.
            InitializePlugins();

            Translate();
        }

        private void InitializePlugins()
        {

            // Selection, snap and sketch plugins are constructed with true and all others with
            // false.
            _modificatorPlugin = new ScenePlugins.ModificatorPlugin(false);

            _selectionPlugin = new ScenePlugins.SelectionPlugin(true);
            // Selection is the only plugin whose OnSelected event is handled here; it refreshes
            // the popup menu and the property panel.
            _selectionPlugin.OnSelected += _selectionPlugin_OnSelected;

            _snapPlugin = new ScenePlugins.SnapPlugin(true);

            _lineDistancePlugin = new ScenePlugins.LineDistancePlugin(false);

            _hatchPlugin = new ScenePlugins.HatchPluginManaged(false);

            _sketchPlugin = new ScenePlugins.EditSketchPlugin(true);

            _createCustomSnapPointPlugin = new ScenePlugins.CreateCustomSnapPointPlugin(false);

            _drawLinePlugin = new ScenePlugins.DrawLinePlugin(false);

            _drawRectanglePlugin = new ScenePlugins.DrawRectanglePlugin(false);

            _drawCirclePlugin = new ScenePlugins.DrawCirclePlugin(false);

            _drawPolylinePlugin = new DrawPolylinePlugin(false);

            _moveWithSnapPointsPlugin = new ScenePlugins.MoveWithSnapPointsPlugin(false);

            _snapLineAndPointPlugin = new ScenePlugins.SnapLineAndPointPlugin(false);

            _filletPlugin = new ScenePlugins.FilletPlugin(false);

            _aluminiumSheetPlugin = new ScenePlugins.DrawAluminiumSheetPlugin(false);

            // The hatch gallery is filled once, from the global tool's hatch list, when the
            // plugins are set up.
            biHatchMode.AddHatchesToGallery(HN_GlobalTool.GetInstance().CreateListOfHatches());

            // Each drawing plugin is paired with the ribbon button that shows its state, so
            // activating a tool from code also checks its button.
            _drawCirclePlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biDrawCircle);
            });

            _drawRectanglePlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biDrawRectangle);
            });

            _drawLinePlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biDrawLine);
            });

            _lineDistancePlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biLinearDistance);
            });

            // This plugin passes no button, so only the enabling of plugins changes when it
            // toggles.
            _snapLineAndPointPlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, null);
            });

            _drawPolylinePlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biDrawPolyline);
            });

            _hatchPlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biHatchMode);
            });
            
            _filletPlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biFillet);
            });

            _aluminiumSheetPlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biAluminiumSheet);
            });

            // The move-with-snap-points plugin is tied to the snap-mode button, not to a button of
            // its own name.
            _moveWithSnapPointsPlugin.OnActiveStateChanged += ((bool state, ScenePlugin sender) =>
            {
                OnPluginActiveStateChanged(state, sender, biSnapMode);
            });

        }

        /// <summary>
        /// Enforces one active tool at a time: on activation every other plugin is disabled through
        /// the viewer's plugin manager, and on deactivation the previous enabled states are
        /// restored. It then mirrors the state onto the ribbon button.
        /// </summary>
        private void OnPluginActiveStateChanged(bool active, ScenePlugin sender, ButtonItem button)
        {
            if (active == true)
            {
                this.hGraphicsViewerControl.PluginManager.DisableAllPluginsExcept(sender);
                // SetActive(true) is called after the disable pass so that the sender itself ends
                // up active.
                sender.SetActive(true);
            }
            else
            {
                this.hGraphicsViewerControl.PluginManager.RestorePluginsEnabled();
            }

            // A null button returns here, which also skips the RefreshScene call at the end.
            if(button == null)
            {
                return;
            }

            // The event may come from a thread other than the UI thread, so the check-state change
            // is marshalled with Invoke when required.
            if (button.InvokeRequired == true)
            {
                button.Invoke(new MethodInvoker(() =>
                {
                    // Checked is written only when it differs, so a button that already matches is
                    // left untouched.
                    if (button.Checked != active)
                    {
                        button.Checked = active;
                    }
                }));
            }
            else
            {
                if (button.Checked != active)
                {
                    button.Checked = active;
                }
            }

            // Redraw so the scene reflects the new plugin state.
            this.hGraphicsViewerControl.RefreshScene();
        }

        /// <summary>
        /// The presenter is asked for both the menu visibility and the current property, so
        /// selection changes flow through it rather than through the plugin.
        /// </summary>
        private void _selectionPlugin_OnSelected(object sender, EventArgs e)
        {
            _presenter.UpdatePopupMenuItemsVisibility();
            SetProperty(_presenter.GetProperty());
        }

        #endregion

        #region Events
        private void OnStatusMessageChange(string message)
        {
            this.tsslMessage.Text = message;
        }

        /// <summary>
        /// The plugin name is not used; any plugin status change deactivates all tools through the
        /// presenter.
        /// </summary>
        private void OnPluginStatusChange(string pluginName)
        {
            this._presenter.DeactivateTools();
        }

        private void OnMouseButtonUp()
        {
            // After a mouse release the article picker is resynchronized with whatever the
            // presenter now reports as current.
            dlg_WU_AdditionalArticlesPicker1.SetCurrentAdditionalArticle(_presenter.GetCurrentAdditionalArticle());
        }

        private void OnMouseSceneClick()
        {
            // A scene click clears the remembered key and closes the viewer's context menu.
            this.lastKey = Keys.None;
            this.hGraphicsViewerControl.ContextMenuStrip.Hide();
        }
        private void AddTabClick(object sender, EventArgs e)
        {
            // The presenter creates the scene; the viewer is repainted afterwards so the new page
            // shows at once.
            _presenter.CreateNewScene();
            this.hGraphicsViewerControl.Refresh();
        }

        private void CloseSelectedRibbonPopup(RibbonBar ribbonBar) 
        {
            ribbonBar.CloseOverflowPopup();
        }

        /// <summary>
        /// Closes the overflow popups of the modes, draw, zoom and output bars except the one
        /// passed in. Any other bar, such as the actions bar, leads to all four being closed.
        /// </summary>
        private void CloseAllRibbonPopupsExeptOne(RibbonBar ribbonBar) 
        {
            if (ribbonBar != rbModes) {
                rbModes.CloseOverflowPopup();
            }
            if (ribbonBar != rbDraw) {
                rbDraw.CloseOverflowPopup();
            }
            if (ribbonBar != rbZoom) {
                rbZoom.CloseOverflowPopup();
            }
            if (ribbonBar != rbOutput) {
                rbOutput.CloseOverflowPopup();
            }
        }

        void OnRightSceneClick()
        {
        }

        #endregion

        #region Copy pages
        /// <summary>
        /// Performs the copy inside a modal progress dialog and, for a cut, removes the copied
        /// pages' tabs afterwards. It expects each page node's Tag to hold its SuperTabItem.
        /// </summary>
        private void CopyMultiplePagesAction(List<HN_DrawingGeneratorScene> scenes, List<Node> pages, bool isCut)
        {
            // The clipboard is emptied first so an aborted copy does not leave older content that
            // looks like these pages.
            Clipboard.Clear();
            _taskSelectionChanged = true;

            // The copy action runs inside the progress dialog; ShowDialog blocks until it finishes
            // or is aborted, and the dialog is disposed right after.
            Dlg_WF_CopyingProgress progressDialog = new Dlg_WF_CopyingProgress(new Action(() =>
            {
                _presenter.CopyTabsToClipboard(this, CopyPasteTask.GetClipboardInsertAction(), scenes);
            }));
            DialogResult copyResult = progressDialog.ShowDialog();
            progressDialog.Dispose();

            // Tabs are removed only after the progress dialog has returned, so the scenes are
            // already on the clipboard before their pages disappear from the strip; a failed copy
            // removes none.
            if (isCut && copyResult != DialogResult.Abort)
            {
                foreach (Node page in pages)
                {
                    // A page whose Tag is not a SuperTabItem makes this cast throw before any
                    // remaining tabs are removed.
                    SuperTabItem tab = (SuperTabItem)page.Tag;
                    mainTabStrip.Tabs.Remove(tab);
                }
            }
        }

        private void CopyMultiplePages()
        {
            // The cut flag is captured now, so a deferred run uses the value from the moment the
            // command was given even if _isCut changes meanwhile.
            bool isCut = _isCut;
            List<Node> pages = GetSelectedPages();
            List<HN_DrawingGeneratorScene> scenes = new List<HN_DrawingGeneratorScene>();

            // Scenes are resolved from each page node's tab Tag; with no selected pages both lists
            // stay empty and the action copies nothing.
            foreach (Node page in pages)
            {
                SuperTabItem tab = (SuperTabItem)page.Tag;
                scenes.Add((HN_DrawingGeneratorScene)tab.Tag);
            }

            // Only a task in Running status defers the copy. A task in any other status, or no
            // task, lets the copy run immediately.
            if (_copyPasteTask != null && _copyPasteTask.Status == System.Threading.Tasks.TaskStatus.Running)
            {
                // The closure holds the already-built lists, so the copy uses the pages selected
                // when the command was given, not when the task ends.
                _copyPasteTask.SetActionOnFinish(new Action(() =>
                {
                    CopyMultiplePagesAction(scenes, pages, isCut);
                }), this);
                return;
            }

            CopyMultiplePagesAction(scenes, pages, isCut);
        }
        #endregion

        #region hGraphicsViewerControl overriden methods
        /// <summary>
        /// When the requested tab is already selected, the current tab is refreshed and the page
        /// list is pointed at the given index.
        /// </summary>
        public void SetActiveTab(int index)
        {
            if (mainTabStrip.SelectedTabIndex == index) 
            {
                UpdateTab();
                atPages.SelectedIndex = index;
            }
            else
            {
                // Both controls receive the same index, so tab order in the strip and entry order
                // in the page list must match.
                mainTabStrip.SelectedTabIndex = index;
                atPages.SelectedIndex = index;
            }
        }
        /// <summary>
        /// Only shows the control; the return adds nothing.
        /// </summary>
        public void OpenView() 
        {
            Show();
            return;
        }

        /// <summary>
        /// Zoom commands forward directly to the viewer and fail once CleanUpScene has set it to
        /// null.
        /// </summary>
        public void ZoomWindow()
        {
            hGraphicsViewerControl.ZoomWindowMode();
        }
        public void ZoomAll()
        {
            hGraphicsViewerControl.ZoomAll();
        }
        public void ZoomIn()
        {
            hGraphicsViewerControl.ZoomIn();
        }
        public void ZoomOut()
        {
            hGraphicsViewerControl.ZoomOut();
        }

        /// <summary>
        /// Requires a selected tab whose Tag holds a drawing-generator scene; with no tab selected
        /// the SelectedTab access throws.
        /// </summary>
        public void LoadTextures()
        {
            this.hGraphicsViewerControl.LoadTextures(((HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag).GetManageScene());
        }

        /// <summary>
        /// Tears down the view: clears the tabs, stops the timer, disposes the viewer and releases
        /// the pickers' scenes. Call it last, because the viewer field is null afterwards and any
        /// zoom, refresh or plugin callback that touches it will throw.
        /// </summary>
        public void CleanUpScene()
        {
            // The flag is raised only for the duration of the clear so handlers that check it can
            // skip per-tab work while every tab is removed.
            _blockEvents = true;
            this.mainTabStrip.Tabs.Clear();
            _blockEvents = false;

            _sketchPlugin = null;

            // The timer may never have been created, hence the null check.
            if (_graphicsViewerTimer != null)
            {
                _graphicsViewerTimer.Stop();
            }

            this.hGraphicsViewerControl.Dispose();
            this.hGraphicsViewerControl = null;

            DrawingTypePicker.ReleaseScene();
            dlg_WU_AdditionalArticlesPicker1.ReleaseScene();
            // The splitter position is saved as the final step of teardown.
            _spliterDistanceManager.SaveWindowSettings();

        }
        #endregion

        #region BRANEREN_DrawingGeneratorView Members



        /// <summary>
        /// Restoring the splitter first lets ZoomAll fit the scene to the viewer's final size.
        /// </summary>
        public void OnLayoutEnd()
        {
            _spliterDistanceManager.RestoreWindowSettings();
            ZoomAll();
        }
        #endregion

        #region private
        void Translate()
        {
            // Every caption is looked up in the CADMODULE set by numeric id, passing the control's
            // current text as the second argument.
            H_Translate translate = new H_Translate("CADMODULE");

            mnuZoomWindow.Text = translate.Get(25, this.mnuZoomWindow.Text);
            mnuZoomAll.Text = translate.Get(23, this.mnuZoomAll.Text);
            mnuCalculator.Text = translate.Get(43, this.mnuCalculator.Text);

            // Several ids are shared, such as 6 for the cross-section menu item and ribbon button,
            // so one translation serves both.
            mnuInsertCrossSection.Text = translate.Get(6, this.mnuInsertCrossSection.Text);
            mnuInsertView.Text = translate.Get(7, this.mnuInsertView.Text);
            mnuInsertDXF.Text = translate.Get(10, this.mnuInsertDXF.Text);
            mnuInsertText.Text = translate.Get(11, this.mnuInsertText.Text);
            mnuInsertPartsList.Text = translate.Get(8, this.mnuInsertPartsList.Text);
            mnuInsertImage.Text = translate.Get(9, this.mnuInsertImage.Text);
            mnuRotateObject.Text = translate.Get(45, mnuRotateObject.Text);
            mnuMirrorVerticallyObject.Text = translate.Get(117, mnuMirrorVerticallyObject.Text);
            mnuMirrorHorizontallyObject.Text = translate.Get(118, mnuMirrorHorizontallyObject.Text);
            mnuInsertSnapPnt.Text = translate.Get(18, this.mnuInsertSnapPnt.Text);
            mnuInsertVerticalSnapLines.Text = translate.Get(17, this.mnuInsertVerticalSnapLines.Text);
            mnuInsertHorizontalSnapLines.Text = translate.Get(16, this.mnuInsertHorizontalSnapLines.Text);
            mnuDeleteSnapObjects.Text = translate.Get(19, this.mnuDeleteSnapObjects.Text);

            mnuDeleteObject.Text = translate.Get(2, this.mnuDeleteObject.Text);

            biUndo.Text = translate.Get(0, this.biUndo.Text);
            biRedo.Text = translate.Get(1, this.biRedo.Text);
            biCopy.Text = translate.Get(3, this.biCopy.Text);
            biCut.Text = translate.Get(5, this.biCut.Text);
            biPaste.Text = translate.Get(4, this.biPaste.Text);
            biInsertCS.Text = translate.Get(6, this.biInsertCS.Text);
            // Tooltips use their own ids here, while the DXF, text, print and export buttons below
            // reuse the caption id for the tooltip.
            biInsertCS.Tooltip = translate.Get(104, this.biInsertCS.Tooltip);
            biInsertView.Text = translate.Get(7, this.biInsertView.Text);
            biInsertView.Tooltip = translate.Get(105, this.biInsertView.Tooltip);
            biInsertImage.Text = translate.Get(9, this.biInsertImage.Text);
            biInsertImage.Tooltip = translate.Get(107, this.biInsertImage.Tooltip);
            biInsertDxf.Text = translate.Get(10, this.biInsertDxf.Text);
            biInsertDxf.Tooltip = translate.Get(10, this.biInsertDxf.Tooltip);
            biInsertText.Text = translate.Get(11, this.biInsertText.Text);
            biInsertText.Tooltip = translate.Get(11, this.biInsertText.Tooltip);
            biRemove.Text = translate.Get(2, this.biRemove.Text);
            biInsertPoint.Text = translate.Get(18, this.biInsertPoint.Text);
            biInsertPL.Text = translate.Get(8, this.biInsertPL.Text);
            biInsertPL.Tooltip = translate.Get(106, this.biInsertPL.Tooltip);
            biPrint.Text = translate.Get(12, this.biPrint.Text);
            biPrint.Tooltip = translate.Get(12, this.biPrint.Tooltip);
            biPrintRG.Text = translate.Get(185, this.biPrintRG.Text);
            biPrintRG.Tooltip = translate.Get(185, this.biPrintRG.Tooltip);
            biExportDwg.Text = translate.Get(14, this.biExportDwg.Text);
            biExportDwg.Tooltip = translate.Get(14, this.biExportDwg.Tooltip);
            biDwgParamters.Text = translate.Get(13, this.biDwgParamters.Text);
            biDwgParamters.Tooltip = translate.Get(13, this.biDwgParamters.Tooltip);
            biExportDxf.Text = translate.Get(15, this.biExportDxf.Text);
            biExportDxf.Tooltip = translate.Get(15, this.biExportDxf.Tooltip);
            biInsertSnapVertical.Text = translate.Get(17, this.biInsertSnapVertical.Text);
            biInsertSnapHorizontal.Text = translate.Get(16, this.biInsertSnapHorizontal.Text);
            biContructionLines.Text = translate.Get(20, this.biContructionLines.Text);
            biZoomAll.Text = translate.Get(23, this.biZoomAll.Text);
            biZoomIn.Text = translate.Get(47, this.biZoomIn.Text);
            biZoomOut.Text = translate.Get(48, this.biZoomOut.Text);
            biShowLines.Text = translate.Get(21, this.biShowLines.Text);
            biShowLines.Tooltip = translate.Get(21, this.biShowLines.Tooltip);
            biShowPoints.Text = translate.Get(22, this.biShowPoints.Text);
            biShowPoints.Tooltip = translate.Get(22, this.biShowPoints.Tooltip);
            rbActions.Text = translate.Get(36, this.rbActions.Text);
            rbInsert.Text = translate.Get(37, this.rbInsert.Text);
            rbOutput.Text = translate.Get(38, this.rbOutput.Text);
            rbZoom.Text = translate.Get(40, this.rbZoom.Text);
            rbModes.Text = translate.Get(41, this.rbModes.Text);
            rbDraw.Text = translate.Get(42, this.rbDraw.Text);
            biRemoveSnap.Text = translate.Get(19, this.biRemoveSnap.Text);
            biSnapMode.Text = translate.Get(26, this.biSnapMode.Text);
            biLinearDistance.Text = translate.Get(28, this.biLinearDistance.Text);
            biDrawLine.Text = translate.Get(33, this.biDrawLine.Text);
            biDrawRectangle.Text = translate.Get(34, this.biDrawRectangle.Text);
            biDrawCircle.Text = translate.Get(35, this.biDrawCircle.Text);
            biDrawPolyline.Text = translate.Get(128, this.biDrawPolyline.Text);
            biSelectionMode.Text = translate.Get(32, this.biSelectionMode.Text);
            biRenderMode.Text = translate.Get(24, this.biRenderMode.Text);
            biZoomWindow.Text = translate.Get(25, this.biZoomWindow.Text);

            tpDataTypes.Text = translate.Get(79, this.tpDataTypes.Text);
            tpProperties.Text = translate.Get(80, this.tpProperties.Text);
            tpPages.Text = translate.Get(87, this.tpPages.Text);
            lPages.Text = translate.Get(88, this.lPages.Text);
            bNewPage.Text = translate.Get(89, this.bNewPage.Text);

            biCoordinateSystem.Text = translate.Get(116, this.biCoordinateSystem.Text);
            biLayer.Text = translate.Get(129, this.biLayer.Text);

            biHatchMode.Text = translate.Get(130, this.biHatchMode.Text);
            biFillet.Text = translate.Get(131, this.biFillet.Text);

            contextMnAtPagesCopy.Text = translate.Get(3, this.contextMnAtPagesCopy.Text);
            contextMnAtPagesPaste.Text = translate.Get(4, this.contextMnAtPagesPaste.Text);
            contextMnAtPagesDelete.Text = translate.Get(2, this.contextMnAtPagesDelete.Text);
            contextMnAtPagesInsert.Text = translate.Get(37, this.contextMnAtPagesInsert.Text);
            contextMnAtPagesCut.Text = translate.Get(5, this.contextMnAtPagesCut.Text);

            mnuAddSnapToObject.Text = translate.Get(114, mnuAddSnapToObject.Text);
            mnuRemoveSnap.Text = translate.Get(115, mnuRemoveSnap.Text);

            // The delete-confirmation texts are stored in fields for later message boxes instead
            // of being applied to a control.
            _deleteMessageBoxTitle = translate.Get(109, "_Delete");
            _deleteMessageBoxContent = translate.Get(110, "_Are you sure you want to delete this drawing");
            _deleteFewMessageBoxContent = translate.Get(111, "_Are you sure you want to delete selected drawings");

            biSnapTools.Text = translate.Get(122, biSnapTools.Text);

            biAluminiumSheet.Text = translate.Get(135, this.biAluminiumSheet.Text);

            this.tpAdditional.Text = translate.Get(150, this.tpAdditional.Text);

        }
        #endregion

    }

}
