/*
 * Builds and configures the 3D editor form: InitData creates the camera, scene, tools and LORRETOR
 * views, wires their callbacks to each other and to the form, and picks the starting tab, phase
 * and dimension group from the building type. Saved user settings and registry values are then
 * pushed onto splitters, display toggles and the cross-section tool, mostly only where they differ
 * from the current state. After any wireframe edit, OnWireframeChanged records an undo step,
 * autosaves, refreshes the scene and its dependent panels, and recomputes whether static
 * calculation is offered. A shared timer, restarted by CheckContextMenuStrip, hides an open
 * context menu once a mouse button is pressed outside it.
 */
using SolraVio.Properties;
using SolraVio.Tools;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Microsoft.Win32;
using Presentation.Winforms.GraphicPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Framework3D.SyrotecInterface;
using Framework3D.Static3D;
using Framework3D.VirtualDatabase;
using Point = System.Drawing.Point;

namespace SolraVio
{
    /// <summary>
    /// 3D Fwk Editor
    /// </summary>
    public partial class MainForm : UserControl
    {
        #region Variables
        #region persistence et settings
        /// <summary>
        /// Pushes stored user settings onto a form that is already built, so every field it touches
        /// (camera, Scene, tools, GridDimensionTool) must exist first. Most steps compare the
        /// setting with the live value and act only on a difference, which avoids needless
        /// refreshes. It ends by refocusing the camera on the scene root.
        /// </summary>
        private void ApplySavedSettingsData()
        {
            // A stored position of 0 or less means no position was saved, so the designer splitter
            // distance is kept.
            if (Settings.Default.SplitContainer2Position > 0)
            {
                splitContainer2.SplitterDistance = Settings.Default.SplitContainer2Position;
            }
            if (Settings.Default.SplitContainer3Position > 0)
            {
                splitContainer3.SplitterDistance = Settings.Default.SplitContainer3Position;
            }
            if (Settings.Default.SplitContainer6Position > 0)
            {
                splitContainer6.SplitterDistance = Settings.Default.SplitContainer6Position;
            }
            // ChangeCameraPerspective takes no argument, so it is called only on a mismatch:
            // calling it when the modes already agree would put the camera in the wrong mode.
            if (Settings.Default.CameraPerspective != mCamera.Perspective)
            {
                ChangeCameraPerspective();
            }
            Scene.DisplayEdgeDir = Settings.Default.EdgeOrientationDisplay;
            selectExecutionTool.ShowEdgeStart = Settings.Default.EdgeOriginDisplay;
            // The node panel re-reads both node settings itself; it is triggered when either the
            // number display or the number size differs.
            if (Settings.Default.NodeShowNumbers != DrawEndEdgeNumbers || Settings.Default.NodeNumberSize != EndEdgeNumbersScale)
            {
                TPFormNode.ApplySavedSettingsData();
            }

            if (Settings.Default.FloorDimension != floorDimensions)
            {
                verandaBlocksExpandablePanel.ApplySavedSettingsData();
            }
            // All three dimension flags are re-applied together when any one differs, followed by
            // invalidating, recomputing and repainting the dimension views.
            if (Settings.Default.ShowConstructionDimension != GridDimensionTool.ShowConstructionDimension || Settings.Default.ShowCoveringFaceDimension != GridDimensionTool.ShowCoveringFaceDimension || Settings.Default.ShowOverlapDimensions != GridDimensionTool.ShowOverlapDimensions)
            {
                GridDimensionTool.ShowConstructionDimension = Settings.Default.ShowConstructionDimension;
                // The covering-face dimension is shown only when both the saved setting and the
                // grid-dimension menu flag are on.
                GridDimensionTool.ShowCoveringFaceDimension = Settings.Default.ShowCoveringFaceDimension && tsmi_gridDimensionVisible;
                GridDimensionTool.ShowOverlapDimensions = Settings.Default.ShowOverlapDimensions;
                GridDimensionTool.InvalidateDimensions();
                GridDimensionTool.InvalidateViews();
                GridDimensionTool.UpdateViews(true);
                panel_3D1.Invalidate();
            }
            if (Settings.Default.EdgeIDsInExecDisplay != edgeIDsToolStripMenuItem.Checked)
            {
                edgeIDsToolStripMenuItem.Checked = Settings.Default.EdgeIDsInExecDisplay;
            }
            if (Settings.Default.NodeIDsInExecDisplay != nodeIDsToolStripMenuItem.Checked)
            {
                nodeIDsToolStripMenuItem.Checked = Settings.Default.NodeIDsInExecDisplay;
            }
            if (Settings.Default.InfillIDsInExecDisplay != infillIDsToolStripMenuItem.Checked)
            {
                infillIDsToolStripMenuItem.Checked = Settings.Default.InfillIDsInExecDisplay;
            }
            // The type clipboard state is restored only for users with special rights; other users
            // keep the current state.
            if (InterfClass.syrotecInterface.UserHasSpecialRights() && (Settings.Default.IsTypeClipboardCollapsed != IsTypeClipboardCollapsed))
            {
                IsTypeClipboardCollapsed = Settings.Default.IsTypeClipboardCollapsed;
                // The panels are only swapped in the Selection phase; in other phases just the
                // flag is stored.
                if (Phase == UIPhase.Selection)
                {
                    p_collapsedTypeClipboard.Visible = Settings.Default.IsTypeClipboardCollapsed;
                    p_expandedTypeClipboard.Visible = !Settings.Default.IsTypeClipboardCollapsed;
                }
            }
            showingLORRETOR = Settings.Default.IsShowingLORRETOR;

            // Settings in CAD display widow
            RegistryKey RecongiteCs = Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\ElevationDisplay");
            // The key is optional; without it the CAD display checkboxes keep their current
            // values.
            if (RecongiteCs != null)
            {
                cb_display_EdgeID.Checked = ((int)RecongiteCs.GetValue("EdgeID", 0)) != 0;
                cb_displayInfillID.Checked = ((int)RecongiteCs.GetValue("InfillID", 0)) != 0;
                // An unchecked infill-ID box gets the "no info" icon; a checked box keeps whatever
                // image it already has.
                if (!cb_displayInfillID.Checked)
                    cb_displayInfillID.Image = Resources.infillNoInfo_16;
                // InfillComposition acts as a toggle count rather than a boolean. For example, 0
                // leaves the thickness box unchanged, 1 flips it once, and 2 or more flips it
                // twice, which returns it to its starting state.
                if (((int)RecongiteCs.GetValue("InfillComposition", 0)) > 0)
                    cb_display_InfillThickness.Checked = !cb_display_InfillThickness.Checked;
                if (((int)RecongiteCs.GetValue("InfillComposition", 0)) > 1)
                    cb_display_InfillThickness.Checked = !cb_display_InfillThickness.Checked;

                cb_display_InfillIndicators.Checked = ((int)RecongiteCs.GetValue("InfillIndicators", 0)) != 0;
            }

            // Focusing on the root makes the camera frame the whole scene after the perspective
            // change above.
            mCamera.Focus(Scene, Scene.Root);
        }
        /// <summary>
        /// Restores cross-section options: shrink and dimension type come from user settings, with
        /// the stored int cast back to CrossSectionDimensionsTypeEnum. The label and plane
        /// positions are always copied from the framework's CFramework data.
        /// </summary>
        private void ApplySavedSettingsDataForCrossSection()
        {
            if (Settings.Default.IsCrossSectionShrink != crosssectionTool.Shrink) { crosssectionTool.Shrink = Settings.Default.IsCrossSectionShrink; }
            if (Settings.Default.CrossSectionDimensionsType != (int)crosssectionTool.DimensionType) { crosssectionTool.DimensionType = (CrossSectionDimensionsTypeEnum)Settings.Default.CrossSectionDimensionsType; }
            crosssectionTool.decimalVerticalPosition = Framework3D.CFramework.CrossSectionDecimalVerticalPosition;
            crosssectionTool.decimalHorizontalPosition = Framework3D.CFramework.CrossSectionDecimalHorizontalPosition;
            crosssectionTool.verticalPosition = Framework3D.CFramework.CrossSectionVerticalPosition;
            crosssectionTool.coveringFacePlaneNormalVector = Framework3D.CFramework.CrossSectionCovFacePlaneNormVect;
            crosssectionTool.coveringFacePlaneDistance = Framework3D.CFramework.CrossSectionCovFacePlaneDist;
        }
        #endregion

        #region attributs
        /// <summary>
        /// Central refresh after any wireframe edit: it records the change for undo/redo,
        /// autosaves, rebuilds the scene, and updates cross-section, infill, type-icon and static
        /// views. Tools call it through their Applyed/ParametricObjectChanged callbacks.
        /// </summary>
        public void OnWireframeChanged()
        {
            // This check runs before Scene.Update below, so it still sees the pending change and
            // drops a selection that the rebuild would invalidate.
            if (Scene.NeedsUpdate())
                ClearSelection();
            // The current difference is pushed onto the undo stack before the buttons are
            // refreshed, so their enabled state reflects the new entry.
            Framework3D.Wireframe.UndoRedo.StackCurrentDiff();
            UpdateUndoRedoButtons();

            // In Dalrilio mode editing panel8 is disabled and the warning button is shown;
            // InitData applies the same rule at startup.
            var xq = Framework3D.Wireframe.DalrilioMode;
            panel8.Enabled = !xq;
            btWarning.Visible = xq;

            HN_AutoSave.TryToSaveJobItem();
            Scene.Update();
            Scene.UpdateIndicators(Scene.Root);

            // Marks the cross-section as stale so the cross-section tool recomputes it even when
            // it is not redrawn right away.
            crosssectionTool.ConstructionChanged = true;

            

            // The cross-section panels are redrawn only while the first debug tab is selected; in
            // other cases only the flag above is set.
            if (tc_debug.SelectedIndex == 0)
            {
                PrepareAndDisplayCrossSectionOnPanels();
                ShowCrossSectionIndicators(true);
            }

            UpdateUsedTypesIcons();
            updateInfillSymbolDisplay();
            selectTool.UpdateInfillIndicators();

            panel_3D1.Invalidate();
            // The static 3D panel may be null, so altitude and limits are refreshed only when it
            // exists.
            TPFormStatic3D?.UpdateAltitude();
            TPFormStatic3D?.UpdateLimits();
            UpdateStaticEnabled();
        }

        /// <summary>
        /// Full rebuild path: the structure model is regenerated from its objects, edge types are
        /// re-applied from their classes to the root edges, and the wireframe model object is
        /// updated with a non-throwing error sink. Block and object caches are then invalidated
        /// before the scene update, and OnWireframeChanged does the common follow-up work.
        /// </summary>
        public void UpdateAllForFullAccess()
        {
            Framework3D.Structure.UpdateModelFromObjects();
            Framework3D.ApplyEdgeTypeFromEdgeClass(Framework3D.Wireframe.RootEdges, framework3D.EdgeTypes, false);
            Framework3D.UpdateWireframeModelObject(new M_NoError());

            Scene.SceneUpdater.InvalidateBlocks();
            Scene.SceneUpdater.InvalidateObjects();
            Scene.Update();
            OnWireframeChanged();
        }


        /// <summary>
        /// Exposes the menu-watch timer so the static CheckContextMenuStrip can restart it on
        /// whichever MainForm owns a control.
        /// </summary>
        public System.Windows.Forms.Timer HoribleTimerBySolrenia { get { return horibleTimerBySolrenia; } }

        /// <summary>
        /// Registers a freshly opened context menu for auto-hide. The control's parent chain is
        /// walked up to the owning MainForm, and the timer Tag receives either [menu] or [menu,
        /// stripMenuButton]. CheckIfHideContextMenuStrip reads that list shape.
        /// </summary>
        public static void CheckContextMenuStrip(Control control, ContextMenuStrip menu, MelneRen.CcsMenuStripButton stripMenuButton)
        {
            while (control != null && !(control is MainForm))
            {
                control = control.Parent;
            }
            MainForm mForm = control as MainForm;

            List<object> objectsForTimer = new List<object>();
            objectsForTimer.Add(menu);
            if (stripMenuButton != null)
            {
                objectsForTimer.Add(stripMenuButton);
            }

            // With no MainForm among the ancestors, nothing is registered and the menu will not
            // auto-hide.
            if (mForm != null)
            {
                // Stop followed by Start restarts the interval and replaces any previously watched
                // menu.
                mForm.HoribleTimerBySolrenia.Stop();
                mForm.HoribleTimerBySolrenia.Tag = objectsForTimer;
                mForm.HoribleTimerBySolrenia.Start();
            }
        }

        /// <summary>
        /// Hides the watched menu and stops the timer when the cursor is outside the allowed area
        /// or Escape is passed in. A null Tag means no menu is being watched.
        /// </summary>
        private void CheckIfHideContextMenuStrip(Keys keyData = Keys.None)
        {
            List<object> ls = (List<object>)horibleTimerBySolrenia.Tag;
            if (ls == null) { return; }
            ContextMenuStrip menu = ls.ElementAt(0) as ContextMenuStrip;

            // A one-item list holds only a menu, so the allowed area is the menu's own client
            // rectangle.
            if (ls.Count == 1)
            {
                if (menu != null)
                {
                    Point mousePos = menu.PointToClient(Cursor.Position);
                    if (mousePos.X < 0 || mousePos.Y < 0 || mousePos.X >= menu.Size.Width || mousePos.Y >= menu.Size.Height || keyData == Keys.Escape)
                    {
                        menu.Visible = false;
                        horibleTimerBySolrenia.Stop();
                    }
                }

                return;
            }

            // With a strip button, the cursor also counts as inside when it is over the button
            // area above the menu: Y from -MenuAreaWidth up to, but not including, 0, and X from 0
            // to below the button width. For example, with MenuAreaWidth 24 and a button 40 wide,
            // a cursor at (5, -10) keeps the menu open, while (5, -30) closes it.
            MelneRen.CcsMenuStripButton stripButton = ls.ElementAt(1) as MelneRen.CcsMenuStripButton;
            Point mousePosInMenu = menu.PointToClient(Cursor.Position);
            if ((mousePosInMenu.X < 0 || mousePosInMenu.Y < 0 || mousePosInMenu.X >= menu.Size.Width || mousePosInMenu.Y >= menu.Size.Height)
                && (mousePosInMenu.Y < (-stripButton.MenuAreaWidth) || mousePosInMenu.Y >= 0 || mousePosInMenu.X < 0 || mousePosInMenu.X >= stripButton.Width) || keyData == Keys.Escape)
            {
                menu.Visible = false;
                horibleTimerBySolrenia.Stop();
            }
        }

        /// <summary>
        /// The hide check runs only while a mouse button is held, so moving the cursor away without
        /// clicking leaves the menu open.
        /// </summary>
        private void horibleTimerBySolrenia_Tick(object sender, EventArgs e)
        {
            if (MouseButtons != MouseButtons.None)
            {
                CheckIfHideContextMenuStrip();
            }
        }

        /// <summary>
        /// Creates the debug variables view and docks it to fill the variables tab page.
        /// </summary>
        private void inspire_a_new_debug()
        {
            debugVariablesTypeReference = new SolraVio.Forms.DebugVariablesTypeReference();
            debugVariablesTypeReference.Dock = DockStyle.Fill;
            tcp_variables.Controls.Add(debugVariablesTypeReference);
        }

        /// <summary>
        /// Adds the debug view and reveals the end-edge-number and block dimension type controls,
        /// which are otherwise left at their designer visibility.
        /// </summary>
        private void inspire_a_new_world()
        {
            inspire_a_new_debug();
            cb_display_EndEdgeNumbers.Visible = true;

            cb_BlockDimensionCotationType.Visible = true;
            lb_BlockDimensionType.Visible = true;
        }

        /// <summary>
        /// Initializes the whole editor for one framework. The order matters: the camera and scene
        /// come first, then data is loaded, then the tools that reference the scene are created and
        /// cross-wired. Building-type-specific setup follows, then the LORRETOR views, and finally
        /// saved cross-section settings. E receives load errors; propFromJob may be null, in which
        /// case no job properties are given to the static model.
        /// </summary>
        public void InitData(H_ErrorPtr E, FrameworkPtr framework, IntPtr parentHWND, Static3DPropertiesFromJob propFromJob = null)
        {
            ParentHWND = parentHWND;
            framework3D = new global::Framework3D.VirtualDatabase.Framework(framework);
            
            this.SuspendLayout();
            // The camera is sized to the 3D panel and starts at height 1000 on the Z axis.
            mCamera = new Camera(panel_3D1.Width, panel_3D1.Height, new vec3(0, 0, 1000), 6000f, -0.7853982f, 0.7853982f);
            mCamera.GridSlide = false;

            Scene = new FrameworkScene(this.framework3D.Structure);
            Scene.SetReflectSkybox(true);
            // The wireframe shares the scene's updater, so wireframe edits reach the scene that is
            // drawn.
            Framework3D.Wireframe.SceneUpdater = Scene.SceneUpdater;
            Scene.Camera = mCamera;
            Scene.Invalidate(Scene.Root);

            LoadFromSyrotec(E);
            blockEditTool = new SolraVio.Tools.BlockEditTool();
            // A plain SelectTool is made for every building type; FullAccess replaces it below
            // with a window-edit tool, so all later wiring applies to the replacement.
            selectTool = new SelectTool(Scene);

            if (framework3D.BuildingType == BuildingTypeEnum.FullAccess)
            {
                selectTool = new FullAccessWindowEditTool(this, Scene);
                (selectTool as FullAccessWindowEditTool).ParametricObjectChanged = () =>
                {
                    OnWireframeChanged();
                };
            }

            selectExecutionTool = new SelectExecutionTool(Scene);
            navTool = new NavigateTool(Scene);
            navTool.LassoZoomApplied = EndLassoZoom;

            InitView();

            // The dimension tool's initial visibility flags are copied into the menu flags, which
            // ApplySavedSettingsData later compares against.
            GridDimensionTool = new Tools.DimensionEditTool(Scene, this, true);
            tsmi_calcDimVisible = GridDimensionTool.ShowConstructionDimension;
            tsmi_gridDimensionVisible = GridDimensionTool.ShowCoveringFaceDimension;

            InfillEqTool = new InfillEqualTool(this);

            Vect3 vectCamera = new Vect3(framework3D.CFramework.Camera.X, framework3D.CFramework.Camera.Y, framework3D.CFramework.Camera.Z);

            this.ResumeLayout(false);
            // Selection callbacks connect the dimension tool and the select tool in both
            // directions: dimensions highlight elements, and clicks on dimensions go back to the
            // dimension tool.
            GridDimensionTool.SelectElements = (elements, refresh) =>
            {
                selectTool.Highlight(elements);
            };

            GridDimensionTool.DeselectAllElements = () =>
            {
                selectTool.DeselectAll();
            };

            GridDimensionTool.AddSelectElementsGreen = (elements, refresh) =>
            {
                selectTool.AddGreenHighlight(elements);
            };

            GridDimensionTool.DeselectGreenElements = () =>
            {
                selectTool.DeselectAllGreen();
            };

            selectTool.LockDimensionClicked = (lockableDim) =>
            {
                GridDimensionTool.setDimensionLock(lockableDim);
            };
            selectTool.DimensionClicked = (dim, mousePos, parentRect) =>
            {
                GridDimensionTool.OnDimensionClicked(dim, mousePos, parentRect);
            };
            selectTool.DoubleclickOnNothing = OnDoubleClickOnNothing;
            selectTool.SelectAction = (elem) =>
            {
                Scene.UpdateMaterial(elem, true);
            };
            selectTool.DeselectAction = (elem) =>
            {
                Scene.UpdateMaterial(elem, false);
            };

            selectTool.SelectGreen = (elem) =>
            {
                Scene.UpdateMaterialGreen(elem, true);
            };

            selectTool.DeselectGreenAction = (elem) =>
            {
                Scene.UpdateMaterialGreen(elem, false);
            };

            selectTool.MainForm = this;
            selectTool.ElementsDeleted += OnElementsDeleted;
            // The three Applyed handlers run in subscription order: first sash vertices are sorted
            // when the operation group is an infill group, then OnToolApplyed runs, then blocks
            // left empty are deleted.
            selectTool.Applyed += sender =>
            {
                if (GridDimensionTool.OperationGroup is WireframeInfillGroup operationGroup)
                {
                    foreach (var sash in operationGroup.Sashes)
                        sash.SortVertices();
                }
            };
            selectTool.Applyed += sender =>
            {
                OnToolApplyed(sender);
            };
            selectTool.Applyed += sender => { blockEditTool.DeleteEmptyBlocks(); };
            selectTool.ElementsSelected += OnElementsSelected;
            selectTool.ElementsDeselected += OnElementsDeselected;
            selectTool.SelectionChanged += OnSelectionChanged;
            selectTool.ChangeToDragEdgeTool = (sender, e, element) => { OnChangeToDragEdgeTool(sender, e, element); };
            // Job properties are attached before SetValuesFromJob, which applies them only when
            // the model reports it comes from a job.
            Framework3D.Static3DModel.PropertiesFromJob = propFromJob;
            if (Framework3D.Static3DModel.FromJob) 
                Framework3D.Static3DModel.SetValuesFromJob();
            TPFormStatic3D.SetParent(this);
            TPFormStatic3D.Model = Framework3D.Static3DModel;
            UpdateStaticEnabled();


            // The building type decides the starting tab, UI phase and the group that dimensions
            // operate on. Block-style types (VerandaBlock, PergolaBlock, FullAccess) clear and
            // lock global dimensions.
            switch (framework3D.BuildingType)
            {
                case BuildingTypeEnum.VerandaBlock:
                    tc_main.SelectedTab = verandaBlocksExpandablePanel;
                    Phase = UIPhase.VerandaBlock;
                    GridDimensionTool.OperationGroup = framework3D.Wireframe.RootGroup;
                    ClearAndLockAllGlobalDimensions();
                    break;
                case BuildingTypeEnum.Veranda:
                case BuildingTypeEnum.Awning:
                    mCamera.View = DefaultView.Perspective;
                    tc_main.SelectedTab = TPFormEdge;
                    Phase = UIPhase.Selection;
                    SelectionMode = SelectionMode.Edge;
                    // FirstOrDefault gives null when there are no root constructions, and that
                    // null becomes the operation group.
                    var firstCons = framework3D.Wireframe.RootConstructions.FirstOrDefault();
                    // A covering face is preselected only when there is exactly one, since
                    // otherwise the choice would be ambiguous.
                    if (framework3D.Wireframe.CoveringFaces.Count() == 1)
                    {
                        GridDimensionTool.SelectedCoveringFace = framework3D.Wireframe.CoveringFaces.First();
                    }
                    GridDimensionTool.OperationGroup = firstCons;

                    break;
                case BuildingTypeEnum.Machinery:
                    mCamera.View = DefaultView.Perspective;
                    tc_main.SelectedTab = TPFormEdge;
                    Phase = UIPhase.Selection;
                    SelectionMode = SelectionMode.Edge;
                    GridDimensionTool.OperationGroup = framework3D.Wireframe.RootGroup;
                    // Machinery turns off every dimension display and hides the dimensions button,
                    // keeping the menu flags in step with the tool.
                    GridDimensionTool.ShowConstructionDimension = tsmi_calcDimVisible = false;
                    GridDimensionTool.ShowCoveringFaceDimension = tsmi_gridDimensionVisible = false;
                    GridDimensionTool.ShowOverlapDimensions = false;
                    bt_dimensions.Visible = false;
                    break;
                case BuildingTypeEnum.PergolaBlock:
                    tc_main.SelectedTab = pergolaBlockPanel;
                    Phase = UIPhase.PergolaBlock;
                    GridDimensionTool.OperationGroup = framework3D.Wireframe.RootGroup;
                    ClearAndLockAllGlobalDimensions();
                    break;
                case BuildingTypeEnum.FullAccess:
                    // Client users do not get the galandage panel selected; the rest of the
                    // FullAccess setup applies to everyone.
                    if (!HN_UserConfiguration.GetInstance().IsClient())
                    {
                        tc_main.SelectedTab = galandageBlockPanel;
                    }
                    Phase = UIPhase.FullAccessWindow;
                    GridDimensionTool.OperationGroup = framework3D.Wireframe.RootGroup;
                    ClearAndLockAllGlobalDimensions();
                    mCamera.View = DefaultView.Perspective;
                    bt_dimensions.Visible = false;
                    break;
            }

            GridDimensionTool.RefreshScene = () =>
            {
                panel_3D1.Invalidate();
            };
            // UpdateViews runs after the switch because the operation group and dimension flags it
            // uses are set there.
            GridDimensionTool.UpdateViews(true);

            navTool.Camera = mCamera;
            navTool.MainForm = this;
            selectExecutionTool.DoubleclickOnNothing = OnDoubleClickOnNothing;
            selectExecutionTool.SelectPartList = elements =>
            {
                SelectPartList(elements);
            };
            selectExecutionTool.DeselectPartList = elements =>
            {
                DeselectPartList(elements);
            };
            InfillEqTool.Scene = Scene;

            blockEditTool.Framework = framework3D;
            blockEditTool.Scene = Scene;
            blockEditTool.CommandStack.AfterExecution += CommandStack_AfterExecution;
            blockEditTool.BlocksChanged = () => { updateInfillSymbolDisplay(); };

            // The segment tool starts in horizontal orientation on the current group; when it is
            // detached, the segment button colour is reset.
            singleSegmentTool = new Tools.Modeler.SingleSegmentTool(this, CurrentGroup, Scene, mCamera, Tools.Modeler.ModelerSegmentOrientation.Horizontal, true);
            singleSegmentTool.Applyed += sender =>
            {
                OnToolApplyed(sender);
            };
            singleSegmentTool.DoubleclickOnNothing = OnDoubleClickOnNothing;
            singleSegmentTool.ChangeToSelectTool = (sender, e, element) => { OnChangeToSelectTool(sender, e, element); };
            singleSegmentTool.Detached += (sender) => { setSegmentButtonColor(false); };

            edgeMovementTool = new Tools.Modeler.EdgeMovementTool(framework3D, Scene);
            // After an edge move, all groups are shown again and control returns to the select
            // tool.
            edgeMovementTool.Applyed += (sender) =>
            {
                ShowGroup(null, true);
                UserTool = selectTool;
            };
            edgeMovementTool.RefreshScene = () =>
            {
                panel_3D1.Invalidate();
            };

            // Only the navigation tool is attached to the 3D panel here; other tools are switched
            // in through UserTool.
            panel_3D1.AddTool(navTool);
            updateInfillSymbolDisplay();
            crosssectionTool = new SolraVio.Tools.CrossSectionTool(Scene);
            crosssectionTool.Framework = framework3D;
            crosssectionTool.CrossSectionEnd += onCrossSectionEnd;
            // Both selection tools share the single cross-section tool created just above, so they
            // must be wired after it exists.
            selectExecutionTool.csTool = crosssectionTool;
            selectTool.csTool = crosssectionTool;

            crosssectionManualTool = new CrossSectionManualTool(Scene);
            crosssectionManualTool.Framework = framework3D;

            _zoomToolHorizontal = new SolraVio.Tools.ZoomTool();
            _zoomToolVertical = new SolraVio.Tools.ZoomTool();

            panel_CrossSection.AddTool(_zoomToolHorizontal);
            panel_VerticalCrossSection.AddTool(_zoomToolVertical);

            UpdateFrameworkStatus();

            buttonTrims.Enabled = InterfClass.syrotecInterface.isTrimsEnabled(Framework3D);

            p_NodeTranslation.Apply += ApplyNodeTranslation;
            p_NodeTranslation.UpdateCamera += p_NodeTranslation_UpdateCamera;
            // Undo, redo and lasso zoom-out start disabled because no history exists yet;
            // OnWireframeChanged enables undo and redo later.
            bt_undo.Enabled = false;
            bt_redo.Enabled = false;
            zoomWithLassoOutToolStripMenuItem.Enabled = false;

            // Window-dependent saved settings are applied before the LORRETOR cameras are created.
            ApplySavedSettingsAfterWindowLoading();
            // The LORRETOR camera is orthographic and placed on the X axis, 1000 units away.
            cameraLORRETOR = new Kernel.dotnet.SceneGraph.Camera(panel_3D_LORRETOR.Width, panel_3D_LORRETOR.Height, new vec3(1000, 0, 0), 1000f, 0f, 0f);
            sceneLORRETOR.Camera = cameraLORRETOR;
            cameraLORRETOR.Perspective = false;
            cameraLORRETOR.Speed = 2;
            cameraLORRETOR.PitchLocked = false;
            LORRETORCamTool = new LORRETORCameraTool(cameraLORRETOR, sceneLORRETOR);
            LORRETORCamTool.TreatmentSelected = (ID) => TPFormLORRETORTreatmentList.SelectTreatmentByID(ID);
            panel_3D_LORRETOR.AddTool(LORRETORCamTool);

            MouseCoordTool coordTool = new MouseCoordTool(cameraLORRETOR);
            coordTool.CoordsChanged += (x, y, z) =>
            {
                // The label remaps axes for display: shown x is -y, shown y is z, shown z is x.
                // For example, world (5, 2, 3) reads "x=-2.0 y=3.0 z=5.0".
                labelCoordLORRETOR.Text = "x=" + (-y).ToString("F1") + " y=" + z.ToString("F1") + " z=" + (x).ToString("F1");
            };
            // Clearing the text on mouse leave stops a stale coordinate from remaining visible.
            coordTool.MouseLeft += () =>
            {
                labelCoordLORRETOR.Text = "";
            };
            panel_3D_LORRETOR.AddTool(coordTool);

            // The front LORRETOR camera is orthographic too, but placed at the origin, with the
            // same speed and unlocked pitch as the main LORRETOR camera.
            cameraLORRETORFront = new Kernel.dotnet.SceneGraph.Camera(panel_3D_LORRETORFront.Width, panel_3D_LORRETORFront.Height, new vec3(0, 0, 0), 1000f, 0f, 0);
            sceneLORRETORFront.Camera = cameraLORRETORFront;
            cameraLORRETORFront.Perspective = false;
            cameraLORRETORFront.Speed = 2;
            cameraLORRETORFront.PitchLocked = false;
            var cameraLORRETORTool = new LORRETORCameraTool(cameraLORRETORFront, sceneLORRETORFront);
            // The front LORRETOR view only pans and zooms; rotation is turned off.
            cameraLORRETORTool.allowRotation = false;
            cameraLORRETORTool.TreatmentSelected = (ID) => TPFormLORRETORTreatmentList.SelectTreatmentByID(ID);
            panel_3D_LORRETORFront.AddTool(cameraLORRETORTool);
            panel_3D_LORRETOR.AntiAliasing = AALevel.x8;
            panel_3D_LORRETORFront.AntiAliasing = AALevel.x8;

            // Cross-section settings are applied only after crosssectionTool exists, and before
            // the shrink icon and panel layout are derived from them.
            ApplySavedSettingsDataForCrossSection();
            CrossSectionShrinkIcon();
            ShowHideCrossSectionVerticalPanelOrCsButtons();

            var xq = Framework3D.Wireframe.DalrilioMode;
            panel8.Enabled = !xq;
            btWarning.Visible = xq;
        }

        /// <summary>
        /// Offers static calculation only when the job enables it, the building is not Machinery,
        /// and every covering face is parallel to a first face whose vertical direction is +Z. Each
        /// comparison uses a tolerance of 1e-5 on the vector difference length. For example, a
        /// single flat face enables the buttons, while a second face whose normal differs by 0.01
        /// disables them.
        /// </summary>
        private void UpdateStaticEnabled()
        {
            // The flag is reset first, so any failed condition leaves the static buttons hidden.
            _staticCalcEnabled = false;
            if(
                framework3D != null && 
                framework3D.Static3DModel != null && 
                framework3D.Static3DModel.PropertiesFromJob != null &&
                framework3D.Static3DModel.PropertiesFromJob.CalculationEnabled &&
                Framework3D.BuildingType != BuildingTypeEnum.Machinery &&
                framework3D.Wireframe.CoveringFaces.Count > 0)
            {
                var first = framework3D.Wireframe.CoveringFaces.First();
                if((first.VerticalDir - new Vect3(0,0,1)).Length < 1e-5)
                {
                    _staticCalcEnabled = true;
                    // Cover is flat support Calcs for now.
                    foreach (var face in framework3D.Wireframe.CoveringFaces)
                    {
                        if(face != first && ((first.Plane.Normal - face.Plane.Normal).Length) > 1e-5)
                        {
                            _staticCalcEnabled = false;
                            break;
                        }
                    }
                }
            }
            // All three static controls follow the same flag, so they are always shown or hidden
            // together.
            cbtnStatic.Visible = _staticCalcEnabled;
            buttonExecCalcStatic.Visible = _staticCalcEnabled;
            buttonExecResultStatic.Visible = _staticCalcEnabled;
        }

        #endregion
        #endregion
    }
}
