/*
 * Handles the aftermath of modeler tools on the wireframe, display toggles for the 3D scene, and
 * moving into and out of nested infill grids. After a tool is applied, the callbacks clear the
 * dimension tool's selection, run gd over the covering faces, rebuild the wireframe model through
 * Framework3D and call OnWireframeChanged. Depending on how the edit ended, they then either pass
 * control to dimension editing between two edges or select the new elements. enterInfill and
 * backOutInfill keep several stacks in step: selection groups, the three type forms, the operation
 * group, the frame lock, camera positions and syrotec variables. Other handlers reclassify the
 * model, reset node edge modes, change annotation visibility and delete supports.
 */
using EditorModeler;
using Framework3D;
using Framework3D.SyrotecInterface;
using Framework3D.Geometry;
using Framework3D.Tools;
using SolraVio.Controler;
using SolraVio.Forms;
using SolraVio.Properties;
using SolraVio.Tools;
using SolraVio.Tools.Modeler;
using Kernel.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Parametrics;
using Kernel.dotnet.Wireframe.Treatment.TelterelSlamming;
using Kernel.dotnet.Wireframe.Treatment.TelterelStatic;
using Kernel.dotnet.Wireframe.Treatment.TelterelStatic.Force;
using Kernel.dotnet.Wireframe.Treatment.TelterelVibration.Load;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.ReportGenerator;
using Presentation.Winforms.Translation;
using Rapid.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        /// <summary>
        /// Applies gd to every covering face of the wireframe. Both tool callbacks here call it
        /// before they rebuild the wireframe model.
        /// </summary>
        public void updateLockDimensionTrees()
        {
            // ToList materializes the faces so List.ForEach can be used, and iteration then runs
            // over that snapshot.
            Framework3D.Wireframe.CoveringFaces.ToList().ForEach(gd);
        }
        /// <summary>
        /// Runs when an edge drag finishes. It removes the replaced edges, warns if infill content
        /// may be lost, collects the new segment edges and returns to the select tool. After
        /// rebuilding the model it either starts dimension editing or selects the new edges.
        /// </summary>
        private void OnDragEdgeToolApplyed(Object Sender)
        {
            GridDimensionTool.SelectedElement.Clear();
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();

            DragEdgeTool DragTool = Sender as DragEdgeTool;
            // Must be computed before RemoveEdges, because it inspects the faces of the edges
            // about to be removed. For example, if the tool reports no lost edit but one removed
            // edge borders a face with user edits, the warning is still shown.
            bool displayInfillDeleted = DragTool.LikelyLostUserEdit || DragTool.ElementsToRemove.SelectMany(edge => edge.Faces).Any(face => face.LikelyContainsUserEdits());
            selectTool.DeselectAll();

            // Selection was cleared just before, so no selected element refers to an edge removed
            // here.
            Framework3D.Wireframe.RemoveEdges(DragTool.ElementsToRemove);
            if (displayInfillDeleted)
            {
                H_Translate T = new H_Translate("FRMW3D");
                // Each message is fetched by id together with an English text.
                String Q = T.Get(0x297, "__Some infill elements might have been lost during the edge movement.");
                String W = T.Get(0x296, "__Edge Movement");

                MessageBox.Show(Q, W, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


            // Only segments with an Edge contribute. Their graph elements are invalidated so they
            // redraw, and they become the selection at the end if selection goes ahead.
            var NewEdges = new List<WireframeEdge>();
            foreach (AbsModelerTool.SplittingEdgeInformation segment in DragTool.Segments)
            {
                if (segment.Edge != null)
                {
                    segment.Edge.InvalidateGraphElement();
                    NewEdges.Add(segment.Edge);
                }
            }

            // Clearing EdgeDrag and making selectTool the user tool ends the drag interaction
            // before the model is rebuilt.
            selectTool.EdgeDrag = null;
            UserTool = selectTool;
            Phase = UIPhase.Tool;
            updateLockDimensionTrees();

            M_Error M = new M_Error();
            Framework3D.UpdateWireframeModelObject(M);
            // Indexes the first segment, so Segments must not be empty at this point.
            DragTool.UpdateAppliedEdgePair(DragTool.Segments[0].Edge);
            GridDimensionTool.UpdateViews(true);

            // When the sender is also an UndoRedo, its current diff is cleared only after the
            // model has been rebuilt.
            if (Sender is UndoRedo)
            {
                (Sender as UndoRedo).ClearCurrentDiff();
            }
            OnWireframeChanged();

            // Dimension editing starts only when the drag was not fully snapped and all segments
            // lie on one line, and its result decides whether the new edges get selected. A drag
            // that ends off-grid on a straight run opens dimension editing, while a snapped drag
            // goes straight to selecting the new edges.
            bool shouldSelectNewEdges = true;
            if (!DragTool.AreAllSegmentsSnapped && DragTool.AreAllSegmentsColinear)
            {
                shouldSelectNewEdges = EditNodeDimBetweenEdgesFromTool(DragTool);
            }


            panel_3D1.Invalidate();
            if (shouldSelectNewEdges)
            {
                selectTool.DeselectAll();
                // Selection works on scene objects, so each new wireframe edge is mapped to its
                // SceneEdge.
                selectTool.Select(NewEdges.ConvertAll(edge => edge.SceneEdge));

                // If the new selection can be aligned, the alignment form opens at the current
                // mouse position.
                if (CanAlignEdges())
                {
                    Phase = UIPhase.Tool;
                    enterEdgeAlignementForm(MousePosition);
                }
            }
        }

        /// <summary>
        /// Shows the dimension between the tool's applied edge pair and selects the applied nodes.
        /// It then asks GridDimensionTool to edit the distance from the first applied node, passing
        /// every segment edge as the edges to move. It returns that edit's result. If the edit
        /// moved the selected covering face onto a different face inside an infill grid, it
        /// switches from the select tool to the single segment tool.
        /// </summary>
        private bool EditNodeDimBetweenEdgesFromTool(AbsModelerTool tool)
        {
            // Captured before the edit because EditNodeDimBetweenEdges can change
            // SelectedCoveringFace, and the later check compares against this value.
            WireframeCoveringFace faceToSelect = GridDimensionTool.SelectedCoveringFace;

            GridDimensionTool.SetEdgesDimensionToDisplay(new List<WireframeEdge>() { tool.AppliedEdgePair.Item1, tool.AppliedEdgePair.Item2 });
            selectTool.DeselectAll();
            selectTool.Select(tool.AppliedNodes.Select((vertex, index) => vertex.SceneNode).ToList());

            //use this for multipe segment case
            List<WireframeEdge> edgesToMove = new List<WireframeEdge>();
            tool.Segments.ForEach(seg => edgesToMove.Add(seg.Edge));
            // Horizontal orientation maps to Direction.Horizontal and any other orientation to
            // Direction.Vertical. AppliedNodes must have at least one entry.
            bool ret = GridDimensionTool.EditNodeDimBetweenEdges(tool.AppliedNodes[0], tool.AppliedEdgePair.Item1, tool.AppliedEdgePair.Item2, (tool.Orientation == ModelerSegmentOrientation.Horizontal) ? Direction.Horizontal : Direction.Vertical, edgesToMove);

            if (GridDimensionTool.SelectedCoveringFace.IsIntoInfillGrid() && !GridDimensionTool.SelectedCoveringFace.Equals(faceToSelect))
            {
                selectTool.Select(faceToSelect.Faces.First().SceneInfill);
                selectTool.DeselectAll();
                // The tool change happens only when the select tool is active, so any other active
                // tool is left in place.
                if (UserTool is SelectTool)
                {
                    Phase = UIPhase.Tool;
                    UserTool = singleSegmentTool;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs after any other tool is applied. It rebuilds the model with error handling and, for
        /// modeler tools, reselects the covering face around the edited nodes. It clears undo/redo
        /// state. Except for GV and RECT buildings, it then follows up with dimension editing or
        /// joint node handling.
        /// </summary>
        private void OnToolApplyed(Object Sender)
        {
            GridDimensionTool.SelectedElement.Clear();
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();

            updateLockDimensionTrees();
            M_Error M = new M_Error();
            UpdateWireframeModelObjectWithErrorHandler(M);
            
            AbsModelerTool modifTool = Sender as AbsModelerTool;
            if (modifTool != null)
            {
                if (GridDimensionTool.SelectedCoveringFace != null)
                {
                    if (GridDimensionTool.OperationGroup is WireframeInfillGroup || GridDimensionTool.SelectedCoveringFace.Faces.Count == 0)
                    {
                        // Picks the first face shared by the first two applied nodes, so at least
                        // two applied nodes are needed and First throws if they share no face. For
                        // example, if nodes A and B both lie on face F, F is chosen.
                        var face = modifTool.AppliedNodes.ElementAt(0).Faces.First(candidate => modifTool.AppliedNodes.ElementAt(1).Faces.Contains(candidate));
                        // If the shared face sits directly under the face currently entered, its
                        // own covering face is selected; otherwise its parent's covering face is
                        // selected.
                        if (face.ParentFace == CurrentFace)
                        {
                            GridDimensionTool.SelectedCoveringFace = face.CoveringFace;
                        }
                        else
                        {
                            GridDimensionTool.SelectedCoveringFace = face.ParentFace.CoveringFace;
                        }
                    }
                }
            }

            GridDimensionTool.UpdateViews(true);

            // After undo or redo, the diff is cleared and an active single segment tool is pointed
            // back at the current group.
            if (Sender is UndoRedo)
            {
                (Sender as UndoRedo).ClearCurrentDiff();
                if(UserTool is SingleSegmentTool)
                {
                    (UserTool as SingleSegmentTool).WorkingGroup = CurrentGroup;
                }
            }
            OnWireframeChanged();

            // GV and RECT buildings skip both follow-up edits below.
            if (BuildingType != BuildingTypeEnum.GV && BuildingType != BuildingTypeEnum.RECT)
            {
                if (Sender is AbsModelerTool)
                {
                    var modifierTool = Sender as AbsModelerTool;
                    // Unlike the drag callback, colinearity is not checked here and the result of
                    // the dimension edit is ignored.
                    if (!modifierTool.AreAllSegmentsSnapped)
                    {
                        EditNodeDimBetweenEdgesFromTool(modifierTool);
                        singleSegmentTool.WorkingGroup = CurrentGroup;
                    }
                }
                else if (Sender is JointNodeTool)
                {
                    var tool = Sender as JointNodeTool;
                    // With an undefined direction no dimension edit starts, but the UI still
                    // switches to node selection with the select tool.
                    if (tool.AppliedDirection != JointNodeTool.NodeDirection.Undefined)
                    {
                        selectTool.DeselectAll();
                        selectTool.Select(tool.AppliedNodes.Select((vertex, index) => vertex.SceneNode).ToList());
                        GridDimensionTool.EditNodeDimBetweenEdgesFromJointNodeTool(tool.AppliedNodes.ElementAt(0), tool.AppliedEdgePair.Item1, tool.AppliedEdgePair.Item2);
                    }
                    UserTool = selectTool;
                    Phase = UIPhase.Selection;
                    SelectionMode = SelectionMode.Node;
                }
            }
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Reclassifies all root edges, nodes and faces for the building type, then applies the
        /// matching types from the framework's type lists. It rebuilds the model, clears the old
        /// errors and shows only those from this rebuild.
        /// </summary>
        private void bt_classAnalysis_Click(object sender, EventArgs e)
        {
            EdgeClass.ModelAnalysis(Framework3D.Wireframe.RootEdges, BuildingType);
            NodeClass.ModelAnalysis(Framework3D.Wireframe.RootVerts, BuildingType);
            InfillClass.ModelAnalysis(Framework3D.Wireframe.RootFaces, Framework3D.BuildingType);

            Framework3D.ApplyEdgeTypeFromEdgeClass(Framework3D.Wireframe.RootEdges, Framework3D.EdgeTypes, true);

            Framework3D.ApplyNodeTypeFromNodeClass(Framework3D.Wireframe.RootVerts, framework3D.NodeTypes, true);

            Framework3D.ApplyInfillTypeFromInfillClass(Framework3D.Wireframe.RootFaces, framework3D.InfillTypes, true);
            M_Error localError = new M_Error();
            Framework3D.UpdateWireframeModelObject(localError);
            clearErrors();
            ShowErrors(localError);
            OnWireframeChanged();
        }

        /// <summary>
        /// Switches every root vertex's EndEdges to AutomaticMode and invalidates its geometry and
        /// graphics, so the following model rebuild recomputes them.
        /// </summary>
        private void bt_reset_numbering_MouseClick(object sender, MouseEventArgs e)
        {
            foreach (var node in Framework3D.Wireframe.RootVerts)
            {
                node.EndEdges.AutomaticMode = true;
                node.InvalidateGeometry();
                node.InvalidateGraphElement();
            }
            Framework3D.UpdateWireframeModelObject(new M_NoError());
            OnWireframeChanged();
        }

        /// <summary>
        /// In the executed phase, the execution tree's infill text tags follow the checkbox as
        /// well. The scene flag always follows it.
        /// </summary>
        private void cb_displayInfillID_CheckedChanged(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            if (Phase == UIPhase.Executed)
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.Text_Infill, cb_displayInfillID.Checked);
            }
            Scene.DisplayInfillID = cb_displayInfillID.Checked;
            if (cb_displayInfillID.Checked)
            {
                // The checked icon comes from the form's designer resources and the unchecked one
                // from the project resources.
                cb_displayInfillID.Image = (Image)resources.GetObject("cb_displayInfillID.Image");
            }
            else
            {
                cb_displayInfillID.Image = Resources.infillNoInfo_16;
            }
            panel_3D1.Invalidate();
        }

        private void cb_display_InfillThickness_CheckedChanged(object sender, EventArgs e)
        {
            // The returned state selects the change. State 0 hides thickness tags, state 1 shows
            // composition tags, and state 2 swaps composition for thickness. Tags change only in
            // the executed phase, while the icon changes in every phase. Any other value changes
            // nothing but the repaint.
            switch (Scene.CycleDisplayInfillThickness())
            {
                case 0:
                    if (Phase == UIPhase.Executed)
                    {
                        Scene.RootExecution.SetTagVisibility(SelectionTag.Infill_Thickness, false);
                    }
                    cb_display_InfillThickness.Image = Resources.infillNoInfo_16;
                    break;
                case 1:
                    if (Phase == UIPhase.Executed)
                    {
                        Scene.RootExecution.SetTagVisibility(SelectionTag.Infill_Thickness_Composition, true);
                    }
                    cb_display_InfillThickness.Image = Resources.infillThickness_16;
                    break;
                case 2:
                    if (Phase == UIPhase.Executed)
                    {
                        Scene.RootExecution.SetTagVisibility(SelectionTag.Infill_Thickness_Composition, false);
                        Scene.RootExecution.SetTagVisibility(SelectionTag.Infill_Thickness, true);
                    }
                    cb_display_InfillThickness.Image = Resources.infillComposition_16;
                    break;
            }
            panel_3D1.Invalidate();
        }

        private void cb_display_InfillIndicators_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_display_InfillIndicators.Checked)
            {
                cb_display_InfillIndicators.Image = Resources.infillIndicators_16;
            }
            else
            {
                cb_display_InfillIndicators.Image = Resources.infillNoInfo_16;
            }
            // Indicator visibility is handled by the select tool rather than by a scene flag.
            selectTool.ShowInfillIndicators(cb_display_InfillIndicators.Checked);
            panel_3D1.Invalidate();
        }

        private void cb_display_EdgeID_CheckedChanged(object sender, EventArgs e)
        {
            if (Phase == UIPhase.Executed)
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.Text_Edge, cb_display_EdgeID.Checked);
            }
            Scene.DisplayEdgeID = cb_display_EdgeID.Checked;
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Toggles the current value instead of copying the checkbox. In the executed phase the
        /// execution tool's edge start flag flips; otherwise the scene's edge direction flag flips.
        /// </summary>
        private void cb_display_EdgeOrientation_CheckedChanged(object sender, EventArgs e)
        {
            if (phase == UIPhase.Executed)
            {
                selectExecutionTool.ShowEdgeStart = !selectExecutionTool.ShowEdgeStart;
            }
            else
            {
                Scene.DisplayEdgeDir = !Scene.DisplayEdgeDir;
            }
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Stores DisplayEdgeDir and turns it off, and RestoreDisplaySettings puts it back. Calls
        /// must come in pairs: a second save before a restore would store false and lose the
        /// earlier value.
        /// </summary>
        public void SaveAndResetDisplaySettings()
        {
            displayEdgeDir = Scene.DisplayEdgeDir;
            Scene.DisplayEdgeDir = false;
        }

        public void RestoreDisplaySettings()
        {
            Scene.DisplayEdgeDir = displayEdgeDir;
            displayEdgeDir = false;
        }

        /// <summary>
        /// Steps into the infill grid of a face. Every push here (selection group, type forms,
        /// operation group, frame lock, camera, syrotec variables) is matched by a pop in
        /// backOutInfill, so the order of these stacks must stay aligned.
        /// </summary>
        public void enterInfill(WireframeFace face)
        {
            // Edge direction display is switched off while the selection and operation groups
            // change, and restored before the type forms are updated.
            SaveAndResetDisplaySettings();
            selectTool.DeselectAll();
            CurrentFace = face;
            GridDimensionTool.CoveringFaceDimension.globalDimensionLockable = false;
            GridDimensionTool.CoveringFaceDimension.globalDimensionLockedDefaultState = true;
            GridDimensionTool.OperationGroup = face.InfillGrid;

            // Above two stacked selection groups, the top group and the top entry of each type
            // form are dropped before the new ones are pushed, so those four stacks keep their
            // depth. For example, a count of 3 becomes 2 after the pop and 3 again after the push.
            if (selectTool.selectionGroupStack.Count > 2)
            {
                selectTool.selectionGroupStack.Pop();
                TPFormEdge.Pop();
                TPFormNode.Pop();
                TPFormInfill.Pop();
            }
            selectTool.ShowInfillSymbol(false);
            selectTool.selectionGroupStack.Push(new SelectionGroup(face.InfillGrid.Sashes));
            selectTool.ShowInfillSymbol(true);
            Scene.DisplayNodes = false;

            Framework3D.Wireframe.PushOperationGroup(face.InfillGrid);

            RestoreDisplaySettings();
            // Pushes the syrotec variables for this face's infill type; backOutInfill pops them
            // with PopVariables1.
            InterfClass.syrotecInterface.PushVariables1(this.Framework3D.CFramework, face.InfillType);
            updateButtons();

            List<WireframeElement> listElements = new List<WireframeElement>();
            // Every edge of every sash in the grid is passed to the dimension tool as its
            // selection.
            face.InfillGrid.Sashes.ToList().ForEach(sash => listElements.AddRange(sash.Edges));
            GridDimensionTool.OnSelectionChanged(listElements);

            ShowGroup(face.InfillGrid, false);
            TPFormEdge.Push(face.InfillType.EdgeTypes);
            TPFormNode.Push(face.InfillType.NodeTypes);
            TPFormInfill.Push(face.InfillType.InfillTypes);

            Framework3D.FrameLockedPush(face.InfillType.FrameLocked);

            GridDimensionTool.SelectedElement.Clear();

            // The null-conditionals leave SelectedCoveringFace unchanged when there is no first
            // sash or it has no faces.
            var pFace = face.InfillGrid.Sashes?.FirstOrDefault()?.Faces.ToList();
            if (pFace != null && pFace.Count > 0)
            {
                GridDimensionTool.SelectedCoveringFace = pFace.First().CoveringFace;
            }


            // For GV, RECT and WASABE, covering face dimensions are shown and construction
            // dimensions hidden inside an infill. backOutInfill reverses this only when the
            // operation group steps up a single level.
            if (BuildingType == BuildingTypeEnum.GV || BuildingType == BuildingTypeEnum.RECT || framework3D.BuildingType == BuildingTypeEnum.WASABE)
            {
                tsmi_gridDimensionVisible = true;
                GridDimensionTool.ShowCoveringFaceDimension = true;
                tsmi_calcDimVisible = false;
                GridDimensionTool.ShowConstructionDimension = false;
            }

            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();

            // The camera is saved before it is refocused; backOutInfill restores it with Peek and
            // then Pop.
            cameraPositions.Push(mCamera.CompletePosition);
            FocusCameraOnElement(face.SceneInfill);

            // Inside an infill the back button appears and grid creation, support rows and static
            // loads are disabled.
            bt_back.Visible = true;
            bt_CreateGrid.Enabled = false;
            buttonSupportRow.Enabled = false;
            buttonStaticLoads.Enabled = false;

            FaceClipBoard = null;
        }

        /// <summary>
        /// Calls backOutInfill once per level until the surface level is reached.
        /// </summary>
        public void backOutAllInfills()
        {
            // pop until reach the Covering Faces Grid (aka first surface)
            while (!CurrentDepthLevelIsSurface)
                backOutInfill();
        }

        public void backOutInfill()
        {
            
            // At the surface there is no level to pop, so returning early keeps every stack
            // unchanged.
            if (CurrentDepthLevelIsSurface)
            {
                return;
            }
            SaveAndResetDisplaySettings();
            Phase = UIPhase.Selection;
            selectTool.DeselectAll();
            if (SelectionMode == SelectionMode.Node)
            {
                Scene.DisplayNodes = false;
            }

            // Finds the face to reselect before the pop. If the top group's first group has a
            // parent group, that parent is cast to WireframeInfillGroup and its ParentFace is
            // used; the cast throws for any other type. Otherwise the first face of the group
            // exposed by the pop is used.
            WireframeFace outgoingfaceToSelect = null;
            bool found = false;
            if (selectTool.SelectionGroup.Groups[0].ParentGroup != null)
            {
                found = true;
                outgoingfaceToSelect = ((WireframeInfillGroup)selectTool.SelectionGroup.Groups[0].ParentGroup).ParentFace;
            }
            selectTool.ShowInfillSymbol(false);
            selectTool.selectionGroupStack.Pop();
            if (!found)
            {
                outgoingfaceToSelect = selectTool.SelectionGroup.Groups[0].Faces.First();
            }
            WireframeCoveringFace oldGridDimToSelect = outgoingfaceToSelect.CoveringFace;
            // Back at the surface, the whole model is shown; otherwise the parent group of the
            // face being left is shown.
            if (CurrentDepthLevelIsSurface)
            {
                ShowGroup(null, true);
            }
            else
            {
                ShowGroup(outgoingfaceToSelect.Group.ParentGroup, false);
            }
            selectTool.ShowInfillSymbol(true);
            InterfClass.syrotecInterface.PopVariables1(Framework3D.CFramework);

            GridDimensionTool.CoveringFaceDimension.globalDimensionLockable = true;
            GridDimensionTool.CoveringFaceDimension.globalDimensionLockedDefaultState = false;

            // When the operation group's parent is a sash, the operation group steps up two
            // levels, past the sash. Otherwise it steps up one level, and only in that case are
            // the GV, RECT and WASABE dimension settings reversed.
            if(GridDimensionTool.OperationGroup.ParentGroup is WireframeSash)
            {
                GridDimensionTool.OperationGroup = GridDimensionTool.OperationGroup.ParentGroup.ParentGroup;

            }
            else
            {
                GridDimensionTool.OperationGroup = GridDimensionTool.OperationGroup.ParentGroup;
                if (BuildingType == BuildingTypeEnum.GV || BuildingType == BuildingTypeEnum.RECT || framework3D.BuildingType == BuildingTypeEnum.WASABE)
                {
                    tsmi_gridDimensionVisible = false;
                    GridDimensionTool.ShowCoveringFaceDimension = false;
                    tsmi_calcDimVisible = true;
                    GridDimensionTool.ShowConstructionDimension = true;
                }
            }

            // Matches PushOperationGroup in enterInfill.
            framework3D.Wireframe.PopOperationGroup();

            GridDimensionTool.SelectedElement.Clear();
            GridDimensionTool.DefaultSelectedElement.Clear();
            GridDimensionTool.SelectedCoveringFace = oldGridDimToSelect;

            GridDimensionTool.SetEdgeContour(oldGridDimToSelect);

            framework3D.FrameLockedPop();
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();

            GridDimensionTool.UpdateViews(false);
            // Restores the camera saved on entry, then discards it.
            mCamera.CompletePosition = cameraPositions.Peek();
            cameraPositions.Pop();
            TPFormEdge.Pop();
            TPFormNode.Pop();
            TPFormInfill.Pop();
            // The back button is shown only below the surface, and grid creation is enabled
            // exactly when it is hidden. Support rows and static loads are enabled only at the
            // surface.
            bt_back.Visible = !CurrentDepthLevelIsSurface;
            bt_CreateGrid.Enabled = !bt_back.Visible;
            buttonSupportRow.Enabled = CurrentDepthLevelIsSurface;
            buttonStaticLoads.Enabled = CurrentDepthLevelIsSurface;

            // CurrentFace moves up to the face that owns the enclosing infill group, or becomes
            // null when the parent group is not an infill group.
            var parentWireframeInfillGroup = CurrentFace.Group.ParentGroup as WireframeInfillGroup;
            if(parentWireframeInfillGroup != null)
            {
                CurrentFace = parentWireframeInfillGroup.ParentFace;
            }
            else
            {
                CurrentFace = null;
            }


            if (SelectionMode == SelectionMode.Node)
            {
                Scene.DisplayNodes = true;
            }
            RestoreDisplaySettings();
            updateButtons();
            UpdateJointNodeToolAfterBackOut();
            FaceClipBoard = null;
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            backOutInfill();
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// On OK, replaces the whole wireframe with generated sashes and then classifies and types
        /// the new model, computes its values and refreshes forms, views and camera. Cancelling
        /// changes nothing.
        /// </summary>
        private void bt_CreateSash_Click(object sender, EventArgs e)
        {
            CreateSashForm createSash = new CreateSashForm();

            if (createSash.ShowDialog() == DialogResult.OK)
            {
                WireframeGenerator wGenerator = new WireframeGenerator(framework3D.Wireframe);
                // The existing wireframe is cleared before the generator adds sashes, so the old
                // model is discarded.
                framework3D.Wireframe.Clear();
                wGenerator.AddSash(createSash.SashCount, createSash.SashWidth, createSash.SashHeight);

                EdgeClass.ModelAnalysis(Framework3D.Wireframe.RootEdges, Framework3D.BuildingType);
                NodeClass.ModelAnalysis(Framework3D.Wireframe.RootVerts, Framework3D.BuildingType);
                InfillClass.ModelAnalysis(Framework3D.Wireframe.RootFaces, Framework3D.BuildingType);

                Framework3D.ApplyEdgeTypeFromEdgeClass(Framework3D.Wireframe.RootEdges, Framework3D.EdgeTypes, true);

                Framework3D.ApplyNodeTypeFromNodeClass(Framework3D.Wireframe.RootVerts, Framework3D.NodeTypes, true);

                Framework3D.ApplyInfillTypeFromInfillClass(Framework3D.Wireframe.RootFaces, Framework3D.InfillTypes, true);

                // The edge contour is set only when exactly one covering face exists.
                if (Framework3D.Wireframe.CoveringFaces.Count() == 1)
                {
                    GridDimensionTool.SetEdgeContour(Framework3D.Wireframe.CoveringFaces.First());
                }
                GridDimensionTool.InvalidateDimensions();
                GridDimensionTool.InvalidateViews();

                M_Error e1 = new M_Error();
                // Values are computed for the whole model before CheckIsUsed and before the type
                // forms refresh their items.
                Framework3D.MakeValuesAll(e1);
                Framework3D.CheckIsUsed();

                TPFormEdge.InvalidateItems();
                TPFormNode.InvalidateItems();
                TPFormInfill.InvalidateItems();

                GridDimensionTool.UpdateViews(true);

                UpdateCamera();


                OnWireframeChanged();

                mCamera.Focus(Scene, Scene.Root);
            }
        }

        /// <summary>
        /// Only checking the button moves to Static3DExecute; unchecking it leaves the phase
        /// unchanged here.
        /// </summary>
        private void cbtnStatic_CheckedChanged(object sender, EventArgs e)
        {
            if (cbtnStatic.Checked)
            {
                Phase = UIPhase.Static3DExecute;
            }
        }
        /// <summary>
        /// Asks for confirmation, and any answer other than Yes cancels. It then detaches each
        /// selected support's properties from its vertex, invalidates that vertex's graphics and
        /// resets the static results.
        /// </summary>
        private void SupportRemoveToolStripItem_Click(object sender, EventArgs e)
        {
            H_Translate Translation = new H_Translate("FRMW3D");
            DialogResult dialogResult = MessageBox.Show(Translation.Get(307, "__Changes will be permanent. Delete anyway?"), Translation.Get(308, "__Delete element"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            // The loop reads selectTool.SelectedSupports, so DeselectAll must come after it.
            foreach (TelterelStaticSupport support in selectTool.SelectedSupports)
            {
                support.Properties.Vertex.SupportProperties.Remove(support.Properties);
                support.Properties.Vertex.InvalidateGraphElement();
            }
            selectTool.DeselectAll();
            ResetStaticResults(true);
            Scene.Update();
            Invalidate(true);
        }

        private void gridDimensionsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
