/*
 * Refreshes the building model and the UI after each command-stack change, and runs the static
 * calculation and its report. After a command runs, the wireframe is re-analysed and retyped,
 * building-block chains are re-referenced and invalidated, and model objects are rebuilt.
 * Dimension tools, property tabs and scene caches are then refreshed, and block height updates are
 * queued on the UI thread. Phase enter/leave handlers show or hide tools and panels and save or
 * restore selection state. Camera, grid and dimension-mode buttons update the view, and the static
 * calculation feeds the error panel, a status event and the report generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.wrapper;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.EffectShaders.HatchPattern;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.ParametricBlocks.Commands;
using Command = Kernel.dotnet.Utils.Commands.Command;
using Infill = Kernel.dotnet.SceneGraph.Infill;

using Presentation.Winforms;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;

using Framework3D.VirtualDatabase;
using Framework3D.ModelImport;
using Framework3D.Geometry;
using SolraVio.Tools;
using SolraVio.Commands;
using SolraVio.Forms;
using SolraVio.Properties;
using SolraVio;
using Framework3D.Static3D;
using Kernel.dotnet.SceneGraph.Primitives;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        #region AUTRES

        #region Callback de modification effectuée par la commandStack

        /// <summary>
        /// Runs after the command stack executes. Order matters: each Apply*TypeFromClass call
        /// assigns types from the class results computed just before it. Blocks are re-referenced
        /// before their groups are invalidated and model objects rebuilt. Height parameters that
        /// need reapplying are collected during re-referencing and only posted at the end.
        /// </summary>
        public void CommandStack_AfterExecution(CommandStack commandStack, CommandStack.StateChangeTrigger trigger, params Command[] commands )
        {  
            // The wireframe's current operation group is popped before any analysis or retyping
            // below runs.
            Framework3D.Wireframe.PopOperationGroup();
            // Edge orientation is checked only for veranda buildings; other building types skip
            // it.
            if (Framework3D.BuildingType == BuildingTypeEnum.Veranda)
                EdgeOrientation.Check(Framework3D.Wireframe);
            
            // Classifies edges, vertices and faces for the current building type; the next three
            // calls read these classes to assign the matching types.
            EdgeClass.ModelAnalysis(framework3D.Wireframe.RootEdges, Framework3D.BuildingType);
            NodeClass.ModelAnalysis(framework3D.Wireframe.RootVerts, Framework3D.BuildingType);
            InfillClass.ModelAnalysis(Framework3D.Wireframe.RootFaces, Framework3D.BuildingType);

            Framework3D.ApplyEdgeTypeFromEdgeClass(framework3D.Wireframe.RootEdges, framework3D.EdgeTypes, true);
            Framework3D.ApplyNodeTypeFromNodeClass(framework3D.Wireframe.RootVerts, framework3D.NodeTypes, true);
            Framework3D.ApplyInfillTypeFromInfillClass(framework3D.Wireframe.RootFaces, framework3D.InfillTypes, true);
            // Block dimensions are initialised only after every element has received its type.
            Framework3D.InitBlocksDimensions();
            // Initialize block previous height parameters for manually typed height
            List<Tuple<BuildingBlock, Tuple<ObjectParameter, double, ObjectParameter, double>>> blockHeightUpdateList = new List<Tuple<BuildingBlock, Tuple<ObjectParameter, double, ObjectParameter, double>>>();
            // With no building-block structure, no chain is processed and blockHeightUpdateList
            // stays empty, so no height update is posted at the end.
            if (Framework3D.BuildingBlockStructure != null)
            {
                foreach (var chain in Framework3D.BuildingBlockStructure.Blocks.Chains)
                {
                    // The reference shape is read before and after UpdateShapeReference so
                    // GetParameterToReinject can compare the two. A non-null result holds two
                    // parameter/value pairs, which are stored with the block of the updated shape.
                    var blockFirst = BuildingBlockUtils.GetReferenceShape(chain);
                    BlockUpdater.UpdateShapeReference(chain);
                    var blockLast = BuildingBlockUtils.GetReferenceShape(chain);
                    var buildingBlockParameters = BuildingBlockUtils.GetParameterToReinject(blockFirst, blockLast);
                    if (buildingBlockParameters != null)
                        blockHeightUpdateList.Add(new Tuple<BuildingBlock, Tuple<ObjectParameter, double, ObjectParameter, double>>(blockLast.Block as BuildingBlock, buildingBlockParameters));
                }
            }

            // Update children with modified ancestors
            framework3D.Wireframe.RestoreFacesChildrenGroups();
            // Collects problems reported by UpdateWireframeModelObject; they are shown by
            // ShowErrors once the views are refreshed.
            M_Error error = new M_Error();
            if(Framework3D.BuildingBlockStructure != null)
            {
                // Invalidates every vertex, edge, face and addon infill in each chain's wireframe
                // group, so the following UpdateWireframeModelObject rebuilds them.
                foreach (var chain in Framework3D.BuildingBlockStructure.Blocks.Chains)
                {
                    var group = chain.WireframeGroup;
                    // Each loop walks a copy of the group's collection, so the loop is unaffected
                    // if invalidation changes the collection.
                    foreach (var vertex in new List<WireframeVertex>(group.Verts))
                    {
                        vertex.InvalidateModelObject();
                        vertex.InvalidateGeometry();
                    }
                    foreach (var edge in new List<WireframeEdge>(group.Edges))
                    {
                        edge.InvalidateModelObject();
                    }
                    foreach (var infill in new List<WireframeFace>(group.Faces))
                    {
                        infill.InvalidateModelObject(false);
                        infill.InvalidateGeometry(false);
                    }
                    foreach(var addonInfill in new List<WireframeAddonInfill>(group.AddonInfills))
                    {
                        addonInfill.InvalidateModelObject();
                    }
                }
            }

            M_Error err = new M_Error();
            // Covering faces are flagged for update before the model objects are rebuilt.
            Framework3D.Wireframe.SetNeedUpdateCoveringFaces(true);
            Framework3D.UpdateWireframeModelObject(error);

            // The Count check guards an empty params array. Global dimensions are cleared and
            // locked only when the first command adds, reparameterises or moves a building block.
            if (commands.Count() > 0 && (commands[0] is AddBuildingBlockCommand || commands[0] is UpdateBuildingBlockParametersCommand || commands[0] is MoveBuildingBlockCommand))
            { 
                ClearAndLockAllGlobalDimensions(); 
            }

            // Dimension data and views are invalidated and the dimension mode reapplied before the
            // property tabs are invalidated. The views are redrawn only after all of these steps.
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();
            UpdateDimensionsMode();

            TPFormEdge.InvalidateItems();
            TPFormNode.InvalidateItems();
            TPFormInfill.InvalidateItems();
            TPFormAddonInfill.InvalidateItems();
            
            GridDimensionTool.UpdateViews(true);
             
            ShowErrors(error);
            // Infill info labels are drawn at size 3.0 for external buildings and 1.0 for every
            // other type.
            if (Framework3D.BuildingType == BuildingTypeEnum.External)
                Scene.InfillInfoSize = 3.0f;
            else
                Scene.InfillInfoSize = 1.0f;
            Scene.SceneUpdater.InvalidateBlocks();   
            Scene.SceneUpdater.InvalidateObjects();
            OnWireframeChanged();
            UpdateStrap();
            // Each recorded block posts two UpdateHeights calls, one with the first
            // parameter/value pair and one with the second. BeginInvoke queues them on the
            // control's thread, so they run after this handler returns.
            foreach (var parameters in blockHeightUpdateList)
            {
                BeginInvoke(new UpdateHeightsDelegate(UpdateHeights), new Tuple<BuildingBlock, Tuple<ObjectParameter, double>>(parameters.Item1, new Tuple<ObjectParameter, double>(parameters.Item2.Item1, parameters.Item2.Item2)));
                BeginInvoke(new UpdateHeightsDelegate(UpdateHeights), new Tuple<BuildingBlock, Tuple<ObjectParameter, double>>(parameters.Item1, new Tuple<ObjectParameter, double>(parameters.Item2.Item3, parameters.Item2.Item4)));
            }
        }

        /// <summary>
        /// Signature used to post UpdateHeights through BeginInvoke with one block and one
        /// parameter/value pair.
        /// </summary>
        public delegate void UpdateHeightsDelegate(Tuple<BuildingBlock, Tuple<ObjectParameter, double>> parameter);

        public void UpdateHeights(Tuple<BuildingBlock, Tuple<ObjectParameter, double>> parameter)
        { 
        }

        #endregion

        #region Changement de Phase

        /// <summary>
        /// When a building-block structure exists, block add/select/deselect/chain-removed events
        /// are subscribed and the dimension mode is refreshed. Otherwise the parametric structure's
        /// object events are used. The block-dimension controls are shown either way.
        /// </summary>
        public void enterPanelBlock()
        {
            if (Framework3D.BuildingBlockStructure != null)
            {
                Framework3D.BuildingBlockStructure.Blocks.BuildingBlockAdded += OnBuildingBlockAdded;
                Framework3D.BuildingBlockStructure.Blocks.BuildingBlockSelected += new BuildingBlocks.BuildingBlockDelegate(OnBuildingBlockSelected);
                Framework3D.BuildingBlockStructure.Blocks.BuildingBlockDeselected += new BuildingBlocks.BuildingBlockDelegate(OnBuildingBlockDeselected);
                Framework3D.BuildingBlockStructure.Blocks.BuildingBlockChainRemoved += OnBuildingBlockChainRemoved;
                UpdateDimensionsMode();
            }
            else if (Framework3D.Structure != null)
            {
                Framework3D.Structure.ObjectAdded += OnObjectAdded;
                Framework3D.Structure.ObjectSelected += new Structure.ParametricObjectDelegate(OnObjectSelected);
                Framework3D.Structure.ObjectDeselected += new Structure.ParametricObjectDelegate(OnObjectDeselected);
            }
            if (cb_BlockDimensionCotationType != null)
                cb_BlockDimensionCotationType.Visible = true;
            if (lb_BlockDimensionType != null)
                lb_BlockDimensionType.Visible = true;
            // Activate global dimension
            if (!GridDimensionTool.ShowConstructionDimension)
            {
                // Selected dimension elements are cleared before switching to global dimensions,
                // which happens only when construction dimensions are hidden.
                GridDimensionTool.SelectedElement.Clear();
                SwitchModeDimensions(true);
            }
        }
        /// <summary>
        /// Hides the block-dimension controls and clears the active tool and any pending block. The
        /// main tab switches to the empty panel unless the next phase is static execution, which
        /// keeps the current tab.
        /// </summary>
        public void leavePanelBlock(UIPhase phase)            
        {
            if (cb_BlockDimensionCotationType != null)
                cb_BlockDimensionCotationType.Visible = false;
            if (lb_BlockDimensionType != null)
                lb_BlockDimensionType.Visible = false;
            UserTool = null;
            blockEditTool.BlockToAdd = null;
            if (phase != UIPhase.Static3DExecute)
                tc_main.SelectedTab = EmptyPanel;
        }

        private void enterTool()
        {
        }

        /// <summary>
        /// Resets the segment button colour and falls back to the selection tool.
        /// </summary>
        private void leaveTool()
        {
            setSegmentButtonColor(false);
            UserTool = selectTool;
        }

        /// <summary>
        /// Restores the selection mode and the collapsed or expanded clipboard panel state saved by
        /// leaveSelection, then re-enables the clipboard form.
        /// </summary>
        private void enterSelection()
        {
            UserTool = selectTool;
            SelectionMode = previousSelectionMode;
            p_collapsedTypeClipboard.Visible = IsTypeClipboardCollapsed;
            p_expandedTypeClipboard.Visible = !IsTypeClipboardCollapsed;
            typeClipboardForm.Enabled = true;
        }

        /// <summary>
        /// The collapsed state is read from the panel's visibility before both panels are hidden.
        /// Reversing that order would always save "not collapsed".
        /// </summary>
        private void leaveSelection()
        {
            SelectionMode = SelectionMode.None;
            typeClipboardForm.UpdateTypeListBox(ClipboardType.Undefined);
            typeClipboardForm.Enabled = false;
            IsTypeClipboardCollapsed = p_collapsedTypeClipboard.Visible;
            p_collapsedTypeClipboard.Visible = false;
            p_expandedTypeClipboard.Visible = false;
        }

        /// <summary>
        /// Disables the three cross-section buttons.
        /// </summary>
        private void hideCrossSectionTools()
        {
            btnCrossSectionStop.Enabled = false;
            btnCrossSectionComplete.Enabled = false;
            btnCrossSectionPartial.Enabled = false;
        }
        /// <summary>
        /// Enables the three cross-section buttons.
        /// </summary>
        private void showCrossSectionTools()
        {
            btnCrossSectionStop.Enabled = true;
            btnCrossSectionComplete.Enabled = true;
            btnCrossSectionPartial.Enabled = true;
        }
        #endregion

        #region OnClickEvents

        /// <summary>
        /// The clicked control's Tag holds the requested view. A right click selects the opposite
        /// view: Front becomes Back, Top becomes Bottom, Right becomes Left, Perspective becomes
        /// PerspectiveInversed. A left click applies the view as tagged. The camera is then fitted
        /// to the scene root and the 3D panel repainted.
        /// </summary>
        private void changeCameraView_Click(object sender, MouseEventArgs e)
        {
            CameraDefaultView camView = (CameraDefaultView)((Control)sender).Tag;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                switch (camView)
                {
                    case CameraDefaultView.Front: camView = CameraDefaultView.Back; mCamera.View = DefaultView.Back; break;
                    case CameraDefaultView.Top: camView = CameraDefaultView.Bottom; mCamera.View = DefaultView.Bottom; break;
                    case CameraDefaultView.Right: camView = CameraDefaultView.Left; mCamera.View = DefaultView.Left; break;
                    case CameraDefaultView.Perspective: camView = CameraDefaultView.PerspectiveInversed; mCamera.View = DefaultView.PerspectiveInversed; break;
                }
            }
            else
            {
                switch (camView)
                {
                    case CameraDefaultView.Front: mCamera.View = DefaultView.Front; break;
                    case CameraDefaultView.Top: mCamera.View = DefaultView.Top; break;
                    case CameraDefaultView.Right: mCamera.View = DefaultView.Right; break;
                    case CameraDefaultView.Perspective: mCamera.View = DefaultView.Perspective; break;
                }
            }
            // Receives the possibly swapped view, so the on-screen label matches the camera.
            MoveCameraToDefaultView(camView);
            mCamera.Focus(Scene, Scene.Root);
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Only updates the on-screen view information; the camera itself is moved by the callers.
        /// </summary>
        private void MoveCameraToDefaultView(CameraDefaultView viewType)
        {
            onScreenViewInfo.DisplayViewInformation(viewType);
        }

        /// <summary>
        /// Toggles camera navigation and shows the 3D icon when navigation is enabled or the
        /// rotation-lock icon when it is disabled.
        /// </summary>
        private void viewLockCamera_Click(object sender, EventArgs e)
        {
            navigationEnabled = !navigationEnabled;

            cb_LockCamera.Image = navigationEnabled ? Resources._3d_20 : Resources.LockRotation_20;

        }

        /// <summary>
        /// Floor, internal and wall buildings use the Front label and hide the grid once the
        /// model's recursive bounding box has a non-zero size. Other types use the Perspective
        /// label. Only the view label is changed here.
        /// </summary>
        public void UpdateCamera()
        { 
            CameraDefaultView camView = CameraDefaultView.Perspective;
            if (BuildingType == BuildingTypeEnum.Floor || BuildingType == BuildingTypeEnum.Internal || BuildingType == BuildingTypeEnum.Wall)
            {
                camView = CameraDefaultView.Front;
                if (!Framework3D.Wireframe.RootGroup.BoundingBoxRecursive.IsZeroSize)
                { 
                    Scene.Grid.Visible = false;
                    panel_3D1.Invalidate();
                }
            }
            MoveCameraToDefaultView(camView); 
        }

        /// <summary>
        /// For an infill, the camera looks along the infill's local Z axis and frames the infill
        /// together with the grid dimension group when it exists. Any other element is shown from
        /// the front view.
        /// </summary>
        public void FocusCameraOnElement(GraphElement element)
        {
            if(element is Infill)
            {
                // A w of 0 turns the vector into a direction, so only the rotation of the infill's
                // transform applies and its translation is ignored.
                GlmSharp.vec3 cameraDirection = new GlmSharp.vec3(((Infill)element).Transform * new GlmSharp.vec4(0, 0, 1, 0));
                mCamera.LookDirection = cameraDirection;
                var elements = new List<GraphElement>();
                elements.Add(element);
                if (GridDimensionTool.GridDimensionGroup != null)
                {
                    elements.Add(GridDimensionTool.GridDimensionGroup);
                }
                mCamera.Focus(Scene, elements);
            }
            else
            {
                mCamera.View = DefaultView.Front;
                mCamera.Focus(Scene, element);
            }
            panel_3D1.Invalidate();
        }

        private void PictureWorkPlane_Click(object sender, EventArgs e)
        {
            ChangePictureWorkPlane();
        }

        /// <summary>
        /// Toggles grid visibility and repaints the panel.
        /// </summary>
        private void ChangePictureWorkPlane()
        {
            Scene.Grid.Visible = !Scene.Grid.Visible;
            panel_3D1.Invalidate();
        }

        private void Perspective_Click(object sender, EventArgs e)
        {
            ChangeCameraPerspective();
        }

        /// <summary>
        /// The icon is picked from the value before the toggle. If the camera is currently in
        /// perspective, it gets the ortho icon and becomes orthographic, then is refitted to the
        /// scene root.
        /// </summary>
        private void ChangeCameraPerspective()
        {
            picturePerspective.Image = mCamera.Perspective ? Resources.Depth_24_Ortho : Resources.Depth_24;

            mCamera.Perspective = !mCamera.Perspective;

            mCamera.Focus(Scene, Scene.Root);

            panel_3D1.Invalidate();
        }
        #endregion

        #region OnChecked

        private void cb_display_EndEdgeNumbers_CheckedChanged(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// Stores the checkbox state as floor (checked) or roof (unchecked) dimensions and
        /// reapplies it.
        /// </summary>
        private void BlockDimentionCotationType_CheckedChanged(object sender, EventArgs e)
        {
            floorDimensions = cb_BlockDimensionCotationType.Checked; 
            UpdateDimensions();
        }

        public void UpdateDimensionsMode()
        {
            Framework3D.UpdateDimensionsMode(floorDimensions);
        }

        /// <summary>
        /// Reapplies the dimension mode and sets the label to translation 94 (floor) or 95 (roof),
        /// using the English text as fallback. It then refreshes the veranda blocks panel.
        /// </summary>
        public void UpdateDimensions()
        {
            UpdateDimensionsMode();
            if (lb_BlockDimensionType != null)
            {
                H_Translate translations = new H_Translate("FRMW3D");
                if (floorDimensions)
                {
                    lb_BlockDimensionType.Text = translations.Get(94, "Floor dimensions");
                }
                else
                {
                    lb_BlockDimensionType.Text = translations.Get(95, "Roof dimensions");
                }
            }
            verandaBlocksExpandablePanel.UpdateDialog();
        }

        #endregion

        #region Erreurs
        /// <summary>
        /// Empties the error panel and repaints it at once.
        /// </summary>
        public void clearErrors()
        {
            p_errors.Clear();
            p_errors.Update();
        }

        /// <summary>
        /// Returns false when static calculation is disabled or the calculation reports an error,
        /// and true otherwise. With calculateOnly true, the static tab is not left, the phase and
        /// error panel are untouched and no results are shown. Only the error panel contents and
        /// the status event are updated.
        /// </summary>
        private bool ExecuteStatic(bool calculateOnly)
        {
            if (!_staticCalcEnabled)
                return false;
            if (!calculateOnly)
            {
                TPFormStatic3D.OnLeave();
                Phase = UIPhase.Static3DExecute;
                p_errors.Clear();
            }
            global::Framework3D.ProgressBarThreadHandleData PBthreadHandleData = new global::Framework3D.ProgressBarThreadHandleData();
            var pBarThreadHandle = new ProgressBarThreadHandle(Parent, PBthreadHandleData);
            H_Translate translations = new H_Translate("FRMW3D");
            PBthreadHandleData.Title = translations.Get(210, "Execution...");
            PBthreadHandleData.Percentage = 0;

            Static3DError error = null;
            bool result = false;
            // result becomes true only when the calculation succeeds.
            pBarThreadHandle.DoWork(() =>
            {
                result = Static3DCalculationHelper.CalculateStatic(Framework3D.Wireframe, Framework3D.Static3DModel, p => PBthreadHandleData.Percentage = p, out error);
            });
            if (!result && error != null)
            {
                // When the error carries a list, a translated header line is followed by each
                // item's text, all tied to ObjectId 0. Otherwise a single error carries the
                // message and the failing element's id.
                var errors = new List<Error>();
                if (error.Errors != null)
                {
                    errors.Add(new Error(translations.Get(496, "__Errors during static3D calculation"), ErrorType.Error, null, new ObjectId(0)));
                    foreach (var err in error.Errors)
                    {
                        errors.Add(new Error(err.Item2, ErrorType.Error, null, new ObjectId(0)));
                    }
                }
                else
                {
                    errors.Add(new Error(error.ErrorMessage, ErrorType.Error, null, error.ElementId));
                }
                p_errors.AppendErrors(errors);
                tc_debug.SelectedTab = tp_errors;
                StaticsStatusChanged?.Invoke(StaticsStatus.CalculationError);
                return false;
            }
            if (error != null) {
                // Warnings and messages are appended with their element ids as Warning and Info
                // entries.
                p_errors.AppendErrors(error.Warnings.Select(x => new Error(x.Item2, ErrorType.Warning, null, x.Item1)).ToList());
                p_errors.AppendErrors(error.Messages.Select(x => new Error(x.Item2, ErrorType.Info, null, x.Item1)).ToList());
            }

            // An approved calculation reports analytical status, with warnings if any were
            // returned. An unapproved one reports a calculation error even though this method
            // still returns true.
            if (Framework3D.Static3DModel.CalculationApproved)
            {
                if (error != null && error.Warnings.Count > 0)
                {
                    StaticsStatusChanged?.Invoke(StaticsStatus.AnalyticalStatic_WithWarnings);
                }
                else
                {
                    StaticsStatusChanged?.Invoke(StaticsStatus.AnalyticalStatic);
                }
            }
            else
            {
                StaticsStatusChanged?.Invoke(StaticsStatus.CalculationError);
            }

            // A full run publishes the result summary for the fixed frame, colours the edges by
            // result and repaints the form and its children.
            if (!calculateOnly)
            {
                TPFormStatic3D.SetResults(Static3DCalculationHelper.GetResultsSummary(Framework3D.Wireframe, Framework3D.Static3DModel.FixedFrame));
                Static3DCalculationHelper.ColorEdges(Framework3D.Wireframe);
                Invalidate(true);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Holding Shift when this runs turns it into "save as": the user picks a report id,
        /// starting from the job's id, and cancelling aborts. When a static calculation is
        /// required, it runs first and a failure stops the report.
        /// </summary>
        private void GenerateReport()
        {
            var saveAs = ModifierKeys == Keys.Shift;

            if (Framework3D.Wireframe.StaticCalcRequired && !ExecuteStatic(false))
                return;

            string reportId = Framework3D.Static3DModel.PropertiesFromJob.ReportID;
            if (saveAs)
            {
                SelectIDForm selectIdForm = new SelectIDForm(ePermanentData.InputParametersReportId);
                selectIdForm.SetDefaultValue(reportId);
                selectIdForm.ShowDialog();
                if (selectIdForm.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return;
                reportId = selectIdForm.GetText();
            }

            // View images for the report are rendered through GenerateViewBmp. A null result means
            // no report data, so nothing is generated.
            var staticReportData = Static3DReportHelper.GetStaticReportData(Framework3D.Wireframe, Framework3D.Static3DModel,
                (vs, view) => { return GenerateViewBmp(vs, view); }, out List<Tuple<List<WireframeEdge>, int>> viewSegments);
            if (staticReportData == null) return;
            Framework3DStatic3D iFrameWork3D = staticReportData;
            // The report id pointer is created for the generator and released after the generator
            // is disposed.
            H_DbIdPtr IDReport = H_DbIdPtr.Create(reportId);
            var m_sp = new Presentation.Winforms.ReportGenerator.MainForm(IDReport);
            m_sp.AddObject("Framework3DStatic3D", iFrameWork3D);
            // The "Job" object is registered with a null value.
            m_sp.AddObject("Job", null);
            m_sp.GenerateReport();
            m_sp.Dispose();
            IDReport.Release();
        }

        /// <summary>
        /// Adds the children of a visible group to root, skipping VerticalBillboard elements. A
        /// child with a billboard among its direct children is descended into instead of added
        /// whole. For example, a group holding a billboard and a mesh contributes only the mesh.
        /// Hidden groups add nothing.
        /// </summary>
        private void GetViewBmpExecuteItems(GraphElement sourceGroup, ref GraphElement root)
        {
            if (!sourceGroup.Visible) 
                return;
            foreach(var element in sourceGroup.Children)
            {
                if (element is VerticalBillboard)
                    continue;
                // Only direct children are checked, so a child added whole may still contain
                // billboards deeper down.
                if (element.Children.FirstOrDefault(x => x is VerticalBillboard) != null)
                {
                    GetViewBmpExecuteItems(element, ref root);
                }
                else
                {
                    root.Children.Add(element);
                }
            }
        }
        #endregion
    }
}
