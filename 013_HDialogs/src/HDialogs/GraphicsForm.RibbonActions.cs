/*
 * Handles the drawing editor's user actions: copying, pasting and deleting drawing objects,
 * keyboard shortcuts, ribbon clicks for inserting, printing and export, and switching between
 * scene tool plugins. All clipboard work goes through one shared CopyPasteTask. While that task is
 * running, new work is chained to run when it finishes instead of starting in parallel. Plugin
 * OnActiveStateChanged handlers sync ribbon check states through ButtonCheckChange and then either
 * disable every other plugin or restore the enabled set saved in UpdateTab, with
 * _pluginsDuringUpdate blocking re-entrant reconfiguration. _pluginToDeactivate remembers the
 * single tool started from the ribbon, and two timer callbacks poll the cursor to close menus and
 * popups it has left.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using Presentation.Winforms.CadModule;
using Presentation.Winforms.Translation;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using UtilsTools;

using HClipboard;

using HComp.HN_FillData;
using HComp.HN_SecondaryClasses;

using HDialogsControllers;

using HDialogsControllers.HN_ClampTemplates;
using HDialogsControllers.HN_PartsListExport;
using HDialogsControllers.HN_PartsListExport.Dtos;
using HDialogsControllers.HN_PartsListExport.Entities;
using HDialogsControllers.HN_PartsListExport.Entities.Cells;
using HDialogsControllers.HN_PartsListExport.Entities.Sections;
using HDialogsControllers.Utils;

using HDialogsDataModels;

using HDialogs.Utils;
using HDialogs.Properties;
using HCadModulePlugins;
using HDrawingGeneratorContainer;
using HGeometriesCrossSectionDrawingPlugins;

using ScenePlugins;
using static HGeometriesCrossSectionDrawingPlugins.HN_DrawingVisitor;
using HDialogsControllers.HN_ProjectController;
using HGeometryBase;
using HGeometries;
using HDialogsControllers.Utils.Services;
using HResultReport.Dtos;

namespace HDialogs
{
    public partial class GraphicsForm : UserControl, BRANEREN_DrawingGeneratorView
    {
        /// <summary>
        /// Runs the action through the shared copy/paste task. If a task is still running, the
        /// action is chained with SetActionOnFinish so the two never run at once.
        /// </summary>
        private void PasteMultiplePages(Action action)
        {
            // Only a Running status counts as busy. A task in any other status is replaced by a
            // newly started one.
            if (_copyPasteTask != null && _copyPasteTask.Status == TaskStatus.Running)
            {
                _copyPasteTask.SetActionOnFinish(action, this);
                return;
            }

            _copyPasteTask = new CopyPasteTask(action, this);
            _copyPasteTask.Start();
        }

        private void biCopyMultiple_Click(object sender, EventArgs e)
        {
        }

        private void PasteTabClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the viewer's context menu as soon as the mouse leaves the viewer control.
        /// </summary>
        private void hGraphicsViewerControl_onMouseLeaveChanged()
        {
            if (hGraphicsViewerControl.ContextMenuStrip != null)
            {
                hGraphicsViewerControl.ContextMenuStrip.Hide();
            }
        }

        /// <summary>
        /// This callback comes from a System.Timers timer, so all control access is marshalled to
        /// the UI thread with Invoke. Invoke needs a window handle, so nothing is done until the
        /// viewer's handle exists.
        /// </summary>
        private void GraphicsViewerTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (hGraphicsViewerControl.IsHandleCreated)
            {
                hGraphicsViewerControl.Invoke(new MethodInvoker(() =>
                {
                    var pt = hGraphicsViewerControl.ContextMenuStrip.PointToClient(Cursor.Position);
                    // The cursor is taken in the menu's client coordinates and checked against the
                    // viewer's size with a 10-pixel margin. For example, with a viewer 800 wide
                    // and pt.X = 795, 795 + 10 > 800, so the cursor counts as outside.
                    if (pt.X < -10 || pt.Y < -10 || pt.X + 10 > hGraphicsViewerControl.Width
                        || pt.Y + 10 > hGraphicsViewerControl.Height)
                    {
                        // When a window of another process is in the foreground, the menu is
                        // hidden at once, whatever the cursor position.
                        if (!ApplicationIsActivated())
                        {
                            hGraphicsViewerControl.ContextMenuStrip.Hide();
                            return;
                        }

                        // Otherwise the cursor is rechecked in the viewer's own coordinates. The
                        // menu stays open while the pointer is still over the viewer and closes
                        // only once it leaves the viewer's bounds as well.
                        pt = hGraphicsViewerControl.PointToClient(Cursor.Position);
                        if (pt.X < 0 || pt.Y < 0 || pt.X > hGraphicsViewerControl.Width
                            || pt.Y > hGraphicsViewerControl.Height)
                        {
                            hGraphicsViewerControl.ContextMenuStrip.Hide();
                        }
                    }
                }));
            }
        }

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// Returns true only when the foreground window belongs to this process. Only the process
        /// id from the out parameter is compared; the thread id that GetWindowThreadProcessId
        /// returns is ignored.
        /// </summary>
        [SecurityCritical]
        public static bool ApplicationIsActivated()
        {
            IntPtr activatedHandle = GetForegroundWindow();
            if (activatedHandle == IntPtr.Zero)
            {
                return false;       // No window is currently activated
            }

            var procId = Process.GetCurrentProcess().Id;
            int activeProcId;
            GetWindowThreadProcessId(activatedHandle, out activeProcId);

            return activeProcId == procId;
        }

        /// <summary>
        /// Copies only when _taskSelectionChanged is set. CopySelectedObjectAction clears that
        /// flag, so pressing Ctrl+C again on the same selection does nothing.
        /// </summary>
        private void CopySelectedObject()
        {
            if (_taskSelectionChanged == false)
                return;

            // A running paste or copy task makes the copy wait until that task finishes.
            if (_copyPasteTask != null && _copyPasteTask.Status == TaskStatus.Running)
            {
                _copyPasteTask.SetActionOnFinish(() =>
                {
                    CopySelectedObjectAction();
                }, this);
                return;
            }

            CopySelectedObjectAction();
        }

        /// <summary>
        /// Clears the clipboard and the selection-changed flag, then runs the presenter's copy
        /// inside a modal progress dialog. The selected tab's Tag is expected to hold an
        /// HN_DrawingGeneratorScene. CopyPasteTask.GetClipboardInsertAction is handed over as the
        /// step that puts the copied items on the clipboard.
        /// </summary>
        private void CopySelectedObjectAction()
        {
            Clipboard.Clear();
            _taskSelectionChanged = false;

            var copyForm = new Dlg_WF_CopyingProgress(() =>
            {
                _presenter.CopySelectedObjects((mainTabStrip.SelectedTab.Tag as
                    HN_DrawingGeneratorScene).GetManageScene(), this, CopyPasteTask.GetClipboardInsertAction());
            });
            
            // ShowDialog blocks until the copy finishes and the dialog closes. A form shown
            // modally is not disposed when it closes, so it is disposed explicitly here.
            copyForm.ShowDialog();
            copyForm.Dispose();
        }

        /// <summary>
        /// The target depends on focus. With the pages tree focused, the selected pages are removed
        /// after a Yes/No confirmation. Otherwise the selection plugin deletes the selected scene
        /// objects and the property panel is refreshed.
        /// </summary>
        private void RemoveSelectedObject()
        {
            if (atPages.Focused)
            {
                string msg = _deleteMessageBoxContent;
                // When more than one page node is selected, the plural confirmation text is shown.
                if (atPages.SelectedNodes.Count > 1)
                {
                    msg = _deleteFewMessageBoxContent;
                }

                if (MessageBox.Show(msg, 
                    _deleteMessageBoxTitle,
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    RemoveSelectedPages();
                }

                // Returning here keeps a page deletion from also deleting scene objects.
                return;
            }                       

            if (_selectionPlugin != null)
            {
                _selectionPlugin.DeleteSelected(_presenter.GetAdditionalPickerController());
            }            

            SetProperty(_presenter.GetProperty());
        }

        /// <summary>
        /// Tries clipboard sources in a fixed order: the native drawing-items format, then a DWG
        /// file name, then a bitmap image. position is the scene point to paste at. Both branches
        /// run the same body; one is chained behind a running task, the other starts a new task.
        /// </summary>
        private void PasteObject(PointF? position)
        {
            if (_copyPasteTask != null && _copyPasteTask.Status == TaskStatus.Running)
            {
                _copyPasteTask.SetActionOnFinish(() =>
                {
                    // The clipboard is read only when the chained action runs, so it reflects the
                    // clipboard's contents after the earlier task finished.
                    if (Clipboard.ContainsData(HN_ClipboardDrawingItems.GetKey()))
                    {
                        _presenter.PasteObjects((mainTabStrip.SelectedTab.Tag as 
                            HN_DrawingGeneratorScene).GetManageScene(), 
                            Clipboard.GetData(HN_ClipboardDrawingItems.GetKey()) as HN_ClipboardDrawingItems,
                            position);
                    }
                    else
                    {
                        var fileName = CadClipboardUtils.GetDwgFileNameFromCLipboard();
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            _presenter.PasteFromFile((mainTabStrip.SelectedTab.Tag as 
                                HN_DrawingGeneratorScene).GetManageScene(), 
                                fileName, position);
                        }
                        else
                        {
                            if(Clipboard.ContainsImage())
                            {
                                _presenter.PasteImage((mainTabStrip.SelectedTab.Tag as
                                    HN_DrawingGeneratorScene).GetManageScene(), 
                                    Clipboard.GetImage(), position);
                                // Textures are reloaded after an image paste so the new image can
                                // be rendered.
                                LoadTextures();
                            }
                        }
                    }

                    // The scene is redrawn even when no clipboard format matched.
                    hGraphicsViewerControl.RefreshScene();
                }, this);

                return;
            }

            // No task is running, so the paste gets its own new task.
            _copyPasteTask = new CopyPasteTask(() =>
            {
                if (Clipboard.ContainsData(HN_ClipboardDrawingItems.GetKey()))
                {
                    _presenter.PasteObjects((mainTabStrip.SelectedTab.Tag as HN_DrawingGeneratorScene).GetManageScene(), Clipboard.GetData(HN_ClipboardDrawingItems.GetKey()) as HN_ClipboardDrawingItems, position);
                }
                else
                {
                    var fileName = CadClipboardUtils.GetDwgFileNameFromCLipboard();
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        _presenter.PasteFromFile((mainTabStrip.SelectedTab.Tag as HN_DrawingGeneratorScene).GetManageScene(), fileName, position);
                    }
                    else
                    {
                        if (Clipboard.ContainsImage())
                        {
                            _presenter.PasteImage((mainTabStrip.SelectedTab.Tag as HN_DrawingGeneratorScene).GetManageScene(), Clipboard.GetImage(), position);
                            LoadTextures();
                        }
                    }
                }

                hGraphicsViewerControl.RefreshScene();
            }, this);
            _copyPasteTask.Start();
        }

        /// <summary>
        /// Shortcuts apply only while the viewer has focus and no active plugin takes text input,
        /// so typing into a plugin does not fire commands. Handled keys return false, which tells
        /// WinForms the key was not consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (hGraphicsViewerControl.Focused)
            {
                if (hGraphicsViewerControl.PluginManager == null || !hGraphicsViewerControl.PluginManager.ActivePluginsUseTextInput)
                {
                    // keyData includes the modifier flags, so V, Ctrl+V and Alt+F6 each match
                    // their own case.
                    switch (keyData)
                    {
                        // These three combinations are matched and do nothing, which keeps them
                        // away from base processing while still updating lastKey.
                        case Keys.A:
                            break;
                        case Keys.K | Keys.Shift:
                            break;
                        case Keys.X | Keys.Control:
                            break;
                        case Keys.Delete:
                            biRemove_Click(null, null);
                            break;
                        case Keys.C | Keys.Control:
                            CopySelectedObject();                           
                            break;
                        case Keys.V | Keys.Control:
                            PasteObject(_currentMouseScenePosition);
                            break;
                        // V acts as the second key of an M, V chord: it mirrors vertically when
                        // the previous key was M. For example, pressing M records lastKey = M,
                        // then V sees it and mirrors. Any other V inserts a view at the mouse's
                        // scene position.
                        case Keys.V:
                            if (lastKey == Keys.M)
                            {
                                _presenter.MirrorVertically();
                            }
                            else
                            {
                                _presenter.CallInsertView(_currentMouseScenePosition);
                            }
                            break;
                        // H does something only as the second key of the M, H chord.
                        case Keys.H:
                            if(lastKey == Keys.M)
                            {
                                _presenter.MirrorHorizontally();
                            }
                            break;
                        case Keys.D:
                            _presenter.CallInsertDxf(_currentMouseScenePosition);
                            break;
                        case Keys.B:
                            _presenter.CallInsertImage(_currentMouseScenePosition);
                            break;
                        case Keys.T:
                            _presenter.CallInsertText(_currentMouseScenePosition);
                            break;
                        case Keys.P:
                            _presenter.CallInsertPartsList(_currentMouseScenePosition);
                            break;
                        case Keys.X:
                            _presenter.CallDWGExport();
                            break;
                        case Keys.O:
                            biRenderMode_Click(null, null);
                            break;
                        case Keys.P | Keys.Control:
                            _presenter.CallPrint();
                            break;
                        case Keys.R:
                            _presenter.RotateObject();
                            break; 
                        // M only starts the M then V and M then H chords.
                        case Keys.M:
                            break;
                        case Keys.C:
                            _presenter.CallInsertCrossSection(_currentMouseScenePosition);
                            break;
                        case Keys.N:
                            superTabItem1_DoubleClick(null, null);
                            break;
                        case Keys.PageUp:
                        case Keys.F5:
                        case Keys.I | Keys.Control:
                            _presenter.CallZoomIn();
                            break;
                        case Keys.PageDown:
                        case Keys.F6:
                        case Keys.O | Keys.Control:
                            _presenter.CallZoomOut();
                            break;
                        case Keys.Home:
                        // Alt+F6 is a separate value from plain F6, so it zooms to fit all instead
                        // of zooming out.
                        case Keys.F6 | Keys.Alt:
                            _presenter.CallZoomAll();
                            break;
                        // Undo returns true when something was undone. Textures are reloaded
                        // because the restored state may contain images.
                        case Keys.Z | Keys.Control:
                            if(hGraphicsViewerControl.Undo())
                            {
                                LoadTextures();
                                hGraphicsViewerControl.RefreshScene();
                            }
                            break;
                        case Keys.Y | Keys.Control:
                            if (hGraphicsViewerControl.Redo())
                            {
                                LoadTextures();
                                hGraphicsViewerControl.RefreshScene();
                            }
                            break;
                        // The sign is opposite to the arrow horizontally: Ctrl+Left passes +10 in
                        // x and Ctrl+Right passes -10. Ctrl+Up passes +10 in y and Ctrl+Down
                        // passes -10.
                        case Keys.Left | Keys.Control:
                            {
                                hGraphicsViewerControl.MoveScene(10, 0);
                                hGraphicsViewerControl.RefreshScene();
                            }
                            break;
                        case Keys.Right | Keys.Control:
                            {
                                hGraphicsViewerControl.MoveScene(-10, 0);
                                hGraphicsViewerControl.RefreshScene();
                            }
                            break;
                        case Keys.Up | Keys.Control:
                            {
                                hGraphicsViewerControl.MoveScene(0, 10);
                                hGraphicsViewerControl.RefreshScene();
                            }
                            break;
                        case Keys.Down | Keys.Control:
                            {
                                hGraphicsViewerControl.MoveScene(0, -10);
                                hGraphicsViewerControl.RefreshScene();
                            }
                            break;
                        // Unhandled keys still become lastKey, so any other key pressed between M
                        // and V breaks the chord.
                        default:
                            lastKey = keyData;
                            return base.ProcessCmdKey(ref msg, keyData);
                    }

                    lastKey = keyData;
                    return false;
                }
            }

            // Keys pressed while the viewer is unfocused, or while a plugin takes text, also
            // replace lastKey.
            lastKey = keyData;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Stores the cursor's scene position, which the keyboard insert and paste commands use,
        /// and shows it in the status bar. The "#.00" format drops the leading zero, so 0.5 shows
        /// as "x=.50" and 0 as "x=.00".
        /// </summary>
        private void hGraphicsViewerControl_onMouseMoveChanged(int x, int y, double xscene, double yscene)
        {
            _currentMouseScenePosition.X = (float)xscene;
            _currentMouseScenePosition.Y = (float)yscene;

            tssXCoord.Text = "x=" + xscene.ToString("#.00");
            tssYCoord.Text = "y=" + yscene.ToString("#.00");
        }

        private void GraphicsForm_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        public void SetScene(IntPtr scenePointer)
        {
        }

        public System.Windows.Forms.Timer HoribleTimerByFred { get => horibleTimerByFred; }

        /// <summary>
        /// Walks up the parent chain to the enclosing GraphicsForm and does nothing if there is
        /// none. Otherwise it restarts the form's popup timer with the ribbon bar in its Tag, so
        /// the tick handler watches that popup.
        /// </summary>
        static public void CheckRibbonPopupShouldBeOpen(Control control, RibbonBar menu)
        {
            while (control != null && !(control is GraphicsForm))
            {
                control = control.Parent;
            }

            GraphicsForm that = control as GraphicsForm;

            if (that != null)
            {
                // Stopping before starting resets the interval, so the first check comes one full
                // interval after the latest call.
                that.HoribleTimerByFred.Stop();
                that.HoribleTimerByFred.Tag = menu;
                that.HoribleTimerByFred.Start();
            }
        }

        /// <summary>
        /// Closes the ribbon popup once the cursor leaves a zone measured from the ribbon bar: x
        /// from -180 to 299 and y from 0 to 199, minus the block where x &lt; 0 and y &lt; 66. For
        /// example, (-50, 30) closes the popup while (-50, 100) keeps it open. The timer stops only
        /// after the popup is closed.
        /// </summary>
        private void horibleTimerByFred_Tick(object sender, EventArgs e)
        {
            RibbonBar selectedMenu = horibleTimerByFred.Tag as RibbonBar;       
            if (selectedMenu != null)
            {
                Point point = selectedMenu.PointToClient(Cursor.Position);                
                if (point.X < -180 || point.Y < 0 || point.X >= 300 || point.Y >= 200 || 
                    point.X < 0 && point.Y < 66)                    
                {
                    CloseSelectedRibbonPopup(selectedMenu);
                    horibleTimerByFred.Stop();
                }
            }

            
            // Separately closes the pages tree's context menu when the cursor is more than 10
            // pixels outside the tree. Because && binds tighter than ||, the menu is also closed
            // and the flag cleared on every tick in which the tree lacks focus, whether or not the
            // flag was set.
            var pointAtPages = atPages.PointToClient(Cursor.Position);
            if (isAtPagesContextMenuOpened && (
                pointAtPages.X < -10
                || pointAtPages.Y < -10
                || pointAtPages.X + 10 > atPages.Width
                || pointAtPages.Y + 10 > atPages.Height)
                || !atPages.Focused)
            {
                atPagesContextMenu.Close();
                isAtPagesContextMenuOpened = false;
            }
        }

        /// <summary>
        /// Clicking an object in the viewer reloads the property panel from the presenter's current
        /// property.
        /// </summary>
        private void hGraphicsViewerControl_ClickedObject()
        {
            SetProperty(_presenter.GetProperty());
        }

        /// <summary>
        /// Has the same effect as Ctrl+Z: textures are reloaded and the scene redrawn only when
        /// Undo reports a change.
        /// </summary>
        private void biUndo_Click(object sender, EventArgs e)
        {
            if (hGraphicsViewerControl.Undo())
            {
                LoadTextures();
                hGraphicsViewerControl.RefreshScene();
            }
        }

        private void biRedo_Click(object sender, EventArgs e)
        {
            if (hGraphicsViewerControl.Redo())
            {
                LoadTextures();
                hGraphicsViewerControl.RefreshScene();
            }
        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Rebinds the viewer to the scene of the selected tab. It completes the scene through the
        /// presenter, sets it on the viewer and rebuilds the plugin list. It then binds the layer
        /// control, pushes the snap mode and active scene to the presenter, syncs the snapping
        /// display toggles and applies the coordinate system.
        /// </summary>
        private void UpdateTab()
        {
            if (mainTabStrip.SelectedTab == null)
                return;

            var tabData = (HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag;

            _presenter.CompleteDrawingScene(tabData);

            hGraphicsViewerControl.SetScene(((HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag).GetManageScene());
            // The plugin list is cleared and rebuilt, so each scene switch ends with the same
            // plugins in the same order.
            hGraphicsViewerControl.PluginManager.Clear();
            hGraphicsViewerControl.PluginManager.Add(_sketchPlugin);
            hGraphicsViewerControl.PluginManager.Add(_selectionPlugin);
            hGraphicsViewerControl.PluginManager.Add(_hatchPlugin);
            hGraphicsViewerControl.PluginManager.Add(_lineDistancePlugin);
            hGraphicsViewerControl.PluginManager.Add(_createCustomSnapPointPlugin);
            hGraphicsViewerControl.PluginManager.Add(_moveWithSnapPointsPlugin);
            hGraphicsViewerControl.PluginManager.Add(_editObjectPlugin);
            hGraphicsViewerControl.PluginManager.Add(_drawLinePlugin);
            hGraphicsViewerControl.PluginManager.Add(_drawRectanglePlugin);
            hGraphicsViewerControl.PluginManager.Add(_drawCirclePlugin);
            hGraphicsViewerControl.PluginManager.Add(_drawPolylinePlugin);
            hGraphicsViewerControl.PluginManager.Add(_modificatorPlugin);
            hGraphicsViewerControl.PluginManager.Add(_snapPlugin);
            hGraphicsViewerControl.PluginManager.Add(_snapLineAndPointPlugin);
            hGraphicsViewerControl.PluginManager.Add(_filletPlugin);
            hGraphicsViewerControl.PluginManager.Add(_aluminiumSheetPlugin);

            // Saves the enabled states as the baseline that SetDefaultPluginStates and
            // RestorePluginsEnabled go back to. It has to run after all the Add calls.
            hGraphicsViewerControl.PluginManager.SavePluginsEnabled();
            
            biLayer.BindData(tabData.GetManageScene());

            _presenter.SetSnapMode(GetSnapMode());
            _presenter.SetActiveScene((mainTabStrip.SelectedTab.Tag as 
                HN_DrawingGeneratorScene));

            biShowLines.Checked = _presenter.GetSnappingObjectShowLine();
            biShowPoints.Checked = _presenter.GetSnappingObjectShowPoints();

            SetCoordSystem(_presenter.GetCoordSystem());

            // Re-raises the click of the first checked tool button, in this order, so that tool's
            // handler runs again against the new scene. At most one button is re-raised.
            if (biInsertPoint.Checked) 
            {
                biInsertPoint.RaiseClick();
            }
            else if (biInsertSnapVertical.Checked)
            {
                biInsertSnapVertical.RaiseClick();
            }
            else if (biInsertSnapHorizontal.Checked)
            {
                biInsertSnapHorizontal.RaiseClick();
            }
            else if (biRemoveSnap.Checked)
            {
                biRemoveSnap.RaiseClick();
            }
            else if (biSnapMode.Checked)
            {
                biSnapMode.RaiseClick();
            }
            else if (biLinearDistance.Checked)
            {
                biLinearDistance.RaiseClick();
            }

            SetProperty(_presenter.GetProperty());
        }

        /// <summary>
        /// _insertInProgress ignores a second click that arrives while the presenter's insert call
        /// is still running. Ribbon inserts use the scene origin (0, 0); the keyboard shortcuts use
        /// the mouse position.
        /// </summary>
        private void biInsertCS_Click(object sender, EventArgs e)
        {
            if (_insertInProgress)
                return;

            _insertInProgress = true;
            _presenter.CallInsertCrossSection(new PointF(0, 0));
            _insertInProgress = false;
        }

        private void biInsertView_Click(object sender, EventArgs e)
        {
            if (_insertInProgress)
                return;

            _insertInProgress = true;
            _presenter.CallInsertView(new PointF(0, 0));
            _insertInProgress = false;
        }

        private void biInsertText_Click(object sender, EventArgs e)
        {
            if (_insertInProgress)
                return;

            _insertInProgress = true;
            _presenter.CallInsertText(new PointF(0, 0));
            _insertInProgress = false;
        }

        private void biInsertDxF_Click(object sender, EventArgs e)
        {
            if (_insertInProgress)
                return;

            _insertInProgress = true;
            _presenter.CallInsertDxf(new PointF(0, 0));
            _insertInProgress = false;
        }

        private void biInsertPL_Click(object sender, EventArgs e)
        {
            if (_insertInProgress)
                return;

            _insertInProgress = true;
            _presenter.CallInsertPartsList(new PointF(0, 0));
            _insertInProgress = false;
        }

        /// <summary>
        /// Unlike the other ribbon inserts, the image goes to the last mouse scene position.
        /// </summary>
        private void biInsertImage_Click(object sender, EventArgs e)
        {
            if (_insertInProgress)
            {
                return;
            }

            _insertInProgress = true;
            _presenter.CallInsertImage(_currentMouseScenePosition);
            _insertInProgress = false;
        }

        private void biPrint_Click(object sender, EventArgs e)
        {
            _presenter.CallPrint();
        }

        private void biPrintRG_Click(object sender, EventArgs e)
        {
            _presenter.CallPrintRG();
        }

        /// <summary>
        /// Shared by the ribbon button and the Delete key, which passes null arguments. The scene
        /// is redrawn after every removal.
        /// </summary>
        private void biRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedObject();
            hGraphicsViewerControl.RefreshScene();
        }

        private void biExportDWG_Click(object sender, EventArgs e)
        {
            _presenter.CallDWGExport();
        }

        private void biDWGParameters_Click(object sender, EventArgs e)
        {
            _presenter.CallDWGParams();
        }

        private void biExportDXF_Click(object sender, EventArgs e)
        {
            _presenter.CallDXFExport();
        }

        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Greys out both ribbon history buttons; EnableUndoRedo turns them back on.
        /// </summary>
        private void DisableUndoRedo()
        {
            biUndo.Enabled = false;
            biRedo.Enabled = false;
        }

        private void EnableUndoRedo()
        {
            biUndo.Enabled = true;
            biRedo.Enabled = true;
        }        

        /// <summary>
        /// Returns every plugin to the enabled set saved in UpdateTab and redraws.
        /// </summary>
        private void SetDefaultPluginStates()
        {
            hGraphicsViewerControl.PluginManager.RestorePluginsEnabled();

            hGraphicsViewerControl.RefreshScene();
        }

        /// <summary>
        /// Sets the button's check state, marshalling to the UI thread when needed. Returns false
        /// when the state was already equal, and also false during a plugin reconfiguration even
        /// though the check changed. For example, with biDrawLine unchecked, active = true and
        /// _pluginsDuringUpdate false, the button is checked and the call returns true.
        /// </summary>
        private bool ButtonCheckChange(ButtonItem button, bool isChecked)
        {
            if (button.Checked == isChecked)
            {
                return false;
            }

            if (button.InvokeRequired)
            {
                button.Invoke(new MethodInvoker(() => 
                {
                    button.Checked = isChecked;
                }));
            }
            else
            {
                button.Checked = isChecked;
            }

            return !_pluginsDuringUpdate;
        }        

        /// <summary>
        /// Syncs biLinearDistance with the line distance plugin. On activation every other plugin
        /// is disabled; on deactivation snap mode is turned off and the default plugin states are
        /// restored.
        /// </summary>
        private void _distancePlugin_OnActiveStateChanged(bool active, ScenePlugins.ScenePlugin sender)
        {
            bool result = false;
            DISTANCE_MODE mode = DISTANCE_MODE.DM_NORMAL;

            if (mode == DISTANCE_MODE.DM_NORMAL)
            {                
                result = ButtonCheckChange(biLinearDistance, active);
            }
            
            if (!result)
            {
                return;
            }

            // While this flag is set, state-change handlers that run during the reconfiguration
            // get false from ButtonCheckChange and do not reconfigure the plugins again.
            _pluginsDuringUpdate = true;

            if (active)
            {
                hGraphicsViewerControl.PluginManager.DisableAllPluginsExcept(_lineDistancePlugin);
            }
            else
            {
                _presenter.SetSnapMode(false);
                SetDefaultPluginStates();
            }

            _pluginsDuringUpdate = false;
        }

        /// <summary>
        /// One edit-object plugin backs both the snap-mode and the selection-mode buttons. The
        /// presenter's snap flag decides which button follows the plugin's state.
        /// </summary>
        private void _editObjectPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if (_presenter.SnapModeActive())
            {
                _editObjectPluginSnapMode(active);
            }
            else
            {
                _editObjectPluginSelectionMode(active);
            }
        }

        /// <summary>
        /// In snap mode the selection button is always unchecked first. Snap mode in the presenter
        /// is switched off only when the check change really went through and the plugin became
        /// inactive.
        /// </summary>
        private void _editObjectPluginSnapMode(bool active)
        {
            ButtonCheckChange(biSelectionMode, false);

            if (!ButtonCheckChange(biSnapMode, active))
            {
                return;
            }

            if (!active)
            {
                _presenter.SetSnapMode(false);
            }
        }

        /// <summary>
        /// In selection mode the snap button is unchecked. Activation restores the default plugin
        /// states, with the update flag set around that call.
        /// </summary>
        private void _editObjectPluginSelectionMode(bool active)
        {
            ButtonCheckChange(biSnapMode, false);

            if (!ButtonCheckChange(biSelectionMode, active))
            {
                return;
            }

            if (active)
            {
                _pluginsDuringUpdate = true;
                SetDefaultPluginStates();
                _pluginsDuringUpdate = false;
            }
        }
        /// <summary>
        /// Syncs biDrawLine. Activation makes line drawing the only enabled plugin, and
        /// deactivation restores the saved defaults.
        /// </summary>
        private void _drawLinePlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if (!ButtonCheckChange(biDrawLine, active))
            {
                return;
            }

            _pluginsDuringUpdate = true;

            if (active)
            {
                hGraphicsViewerControl.PluginManager.DisableAllPluginsExcept(_drawLinePlugin);
            }
            else
            {
                SetDefaultPluginStates();
            }

            _pluginsDuringUpdate = false;
        }

        /// <summary>
        /// Follows the same exclusive-activation pattern for the fillet plugin.
        /// </summary>
        private void _filletPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if (!ButtonCheckChange(biDrawLine, active))
            {
                return;
            }

            _pluginsDuringUpdate = true;

            if (active)
            {
                hGraphicsViewerControl.PluginManager.DisableAllPluginsExcept(_filletPlugin);
            }
            else
            {
                SetDefaultPluginStates();
            }

            _pluginsDuringUpdate = false;
        }

        /// <summary>
        /// Follows the same pattern for the rectangle plugin and its button.
        /// </summary>
        private void _drawRectanglePlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if (!ButtonCheckChange(biDrawRectangle, active))
            {
                return;
            }

            _pluginsDuringUpdate = true;

            if (active)
            {
                hGraphicsViewerControl.PluginManager.DisableAllPluginsExcept(_drawRectanglePlugin);
            }
            else
            {
                SetDefaultPluginStates();
            }

            _pluginsDuringUpdate = false;
        }

        /// <summary>
        /// Toggles the tracked tool. Passing the currently tracked plugin deactivates it and clears
        /// the field. Passing another plugin first deactivates the previous one, so at most one
        /// tool started this way stays active.
        /// </summary>
        private void ActivateOrDeactivatePlugin(ScenePlugin plugin)
        {
            if (_pluginToDeactivate == plugin)
            {
                _pluginToDeactivate = null;
                plugin.SetActive(false);
            }
            else
            {
                if(_pluginToDeactivate != null)
                {
                    _pluginToDeactivate.SetActive(false);
                }

                _pluginToDeactivate = plugin;
                plugin.SetActive(true);
            }
        }

        /// <summary>
        /// The two modes share the edit-object plugin and differ only in the presenter's snap flag.
        /// </summary>
        private bool CurrentlyInSnapMode()
        {
            return _editObjectPlugin.IsActive() && _presenter.SnapModeActive();
        }

        private bool CurrentlyInSelectionMode()
        {
            return _editObjectPlugin.IsActive() && !_presenter.SnapModeActive();
        }

        /// <summary>
        /// Only activates the move-with-snap-points plugin; the check states are updated by the
        /// plugin state handlers.
        /// </summary>
        private void biSnapMode_Click(object sender, EventArgs e)
        {
            _moveWithSnapPointsPlugin.SetActive(true);
        }

        /// <summary>
        /// Shared by the distance menu items. A checked button means the tool is running, so the
        /// tracked plugin is deactivated and forgotten. Otherwise the line distance plugin becomes
        /// the tracked tool, replacing and deactivating any other. The saved plugin states are
        /// restored first if snap mode is on, and then the tool is activated.
        /// </summary>
        private void DistancePluginClick(object sender, DISTANCE_MODE mode)
        {
            ButtonItem buttonItem = sender as ButtonItem;

            if (buttonItem == null)
            {
                return;
            }

            if (buttonItem.Checked)
            {
                _pluginToDeactivate.SetActive(false);
                _pluginToDeactivate = null;
            }
            else
            {
                if(_pluginToDeactivate != _lineDistancePlugin)
                {
                    if (_pluginToDeactivate != null)
                    {
                        _pluginToDeactivate.SetActive(false);
                    }

                    _pluginToDeactivate = _lineDistancePlugin;
                }

                if (CurrentlyInSnapMode())
                {
                    hGraphicsViewerControl.PluginManager.RestorePluginsEnabled();
                }

                _lineDistancePlugin.SetActive(true);
            }
        }

        private void linearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_NORMAL);
        }

        private void angleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_ANGLE);
        }

        private void radiusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_RADIUS);
        }

        private void diameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_DIAMETER);
        }
        /// <summary>
        /// A checked point-snap button deactivates the snap plugin. Otherwise the snap plugin
        /// replaces the tracked tool and is set up for points, not lines and not deletion, before
        /// activation.
        /// </summary>
        private void biSnapPoints_Click(object sender, EventArgs e)
        {
            if (biInsertPoint.Checked)
            {
                _snapLineAndPointPlugin.SetIsLine(false);
                _snapLineAndPointPlugin.SetActive(false);
            }
            else
            {
                if (_pluginToDeactivate != null)
                {
                    _pluginToDeactivate.SetActive(false);
                }

                _pluginToDeactivate = _snapLineAndPointPlugin;

                _snapLineAndPointPlugin.SetIsLine(false);
                _snapLineAndPointPlugin.SetDeleteMode(false);
                _snapLineAndPointPlugin.SetActive(true);
            }
        }

        /// <summary>
        /// Works like biSnapPoints_Click but sets the snap plugin up for vertical lines.
        /// </summary>
        private void biSnapVLines_Click(object sender, EventArgs e)
        {
            if (biInsertSnapVertical.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
            }
            else
            {
                if (_pluginToDeactivate != null)
                {
                    _pluginToDeactivate.SetActive(false);
                }

                _pluginToDeactivate = _snapLineAndPointPlugin;

                _snapLineAndPointPlugin.SetIsLine(true);
                _snapLineAndPointPlugin.SetVertical(true);
                _snapLineAndPointPlugin.SetDeleteMode(false);
                _snapLineAndPointPlugin.SetActive(true);
            }
        }

        /// <summary>
        /// Starts zoom-to-window through the presenter.
        /// </summary>
        private void biZoomWindow_Click(object sender, EventArgs e)
        {
            _presenter.CallZoomWindow();
        }
    }
}
