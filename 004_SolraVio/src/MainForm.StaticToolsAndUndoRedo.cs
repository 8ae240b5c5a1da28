/*
 * Switches the 3D view between its interactive editing tools (joint node, support row, static
 * load, diagonal) and handles the execute, numbering, infill copy/paste, mirror, undo/redo, edge
 * movement and LORRETOR commands around them. Each tool is built on demand, stored in UserTool,
 * and handed a snapshot of the selected edges as its SelectionRestriction. Its Applyed, Detached
 * and Exit events report back to the form, which resets its active flags, button colours and the
 * UI Phase. Load and support tools open property forms: applying marks static results as stale,
 * and cancelling takes the created objects back out of the model. Undo, redo and mirror clear the
 * current edit state before they change the wireframe, then refresh views through OnToolApplyed or
 * OnWireframeChanged.
 */
using Framework3D;
using Framework3D.SyrotecInterface;
using Framework3D.Geometry;
using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.Common;
using H_Error_utility_computefwk_controlleur;
using SolraVio.Controls;
using SolraVio.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.cli.ReportGenerator.Model;
using HLicenseManager;
using Kernel.dotnet.PinvokeUtils;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Utils;
using DevComponents.DotNetBar2;
using SolraVio.App;
using Kernel.dotnet.Wireframe;
using SolraVio.Forms;
using HColorSetting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using SolraVio.Criterias;
using SolraVio.Forms.ReportGenerator;
using SolraVio.Forms.ReportGenerator.Plugins;
using SolraVio.Tools;
using Kernel.dotnet.Error;
using static Kernel.dotnet.Wireframe.StaticNumberers;
using Kernel.dotnet.Models;
using SharpDX;
using SharpDX.DXGI;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Vector2 = SharpDX.Vector2;
using SolraVio.Infos;
using static System.Net.Mime.MediaTypeNames;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Wireframe.CoveringTreatment.Edit;
using HWindLoad;
using Kernel.dotnet.ParametricBlocks;

namespace SolraVio
{      
    #region MainForm
    public partial class MainForm : UserControl
    {
        private void changeJointNodeToolState(bool newState)
        {
            // Returning on an unchanged state keeps a second joint node tool from being created on
            // top of the active one.
            if (newState == jointNodeToolActive) return;
            if (newState)
            {
                jointNodeToolActive = true;
                bt_JointNode.Checked = true;
                bt_JointNode.BackColor = SystemColors.ButtonShadow;

                // The multi-node menu item decides the starting mode; the one/multi menu handlers
                // can change ToolMode later on the live tool.
                var mode = multiJointNodesToolStripMenuItem.Checked ?
                    JointNodeTool.Mode.MultiNode : JointNodeTool.Mode.SingleNode;

                var jointNodeTool = new JointNodeTool(
                    Framework3D,
                    Scene,
                    mCamera,
                    mode
                    );
                jointNodeTool.Applyed += o => OnToolApplyed(o);
                // The active flag is cleared only here, so it stays true until the tool is
                // actually detached, whichever way it ends.
                jointNodeTool.Detached += obj =>
                {
                    bt_JointNode.Checked = false;
                    bt_JointNode.BackColor = Color.Transparent;
                    Scene.DisplayNodes = false;
                    jointNodeToolActive = false;
                };
                jointNodeTool.Exit += objSender => Phase = UIPhase.Selection;
                // The restriction is a copy of the edges selected right now. Later selection
                // changes reach the tool only through UpdateJointNodeToolAfterBackOut.
                jointNodeTool.SelectionRestriction = new HashSet<WireframeEdge>(selectTool.SelectionGroup.Edges);
                Phase = UIPhase.Tool;
                UserTool = jointNodeTool;
                // Nodes are drawn only while the tool runs, and the Detached handler hides them
                // again.
                Scene.DisplayNodes = true;

            }
            else
            {
                // Turning the tool off goes through the tool's own exit path rather than clearing
                // state here, so the Detached and Exit handlers above run the cleanup.
                UserTool.OnExit();
            }
        }

        private void ButtonExecute_Click(object sender, EventArgs e)
        {
            // The execute button acts like a push button, so its checked look is cleared on each
            // click.
            buttonExecute.Checked = false;

            // Once the model is executed, further clicks do nothing.
            if (Phase == UIPhase.Executed) return;

            // The mode buttons are checked in this order, so any of the four F40-family options
            // wins over the static calculation or result options.
            if (buttonXF40.Checked || buttonXF40HD.Checked
                || buttonExecLORRETOR.Checked || buttonExecPMCHD.Checked)
            {
                ExecuteF40();
            }
            else if (buttonExecCalcStatic.Checked)
            {
                Phase = UIPhase.Static3DExecute;
                ExecuteStatic(false);
            }
            else if (buttonExecResultStatic.Checked)
            {
                // Shows the static result view with a factor of 2.
                ShowStaticResultView(2f);
            }
        }

        private void ButtonSupportRow_Click(object sender, EventArgs e)
        {
            // If a support row tool is already active, the call returns early and only
            // SingleSupport on the existing tool is updated.
            changeSupportRowToolState(true);
            (UserTool as SupportRowTool).SingleSupport = oneSupportToolToolStripMenuItem.Checked;
        }

        private void ButtonStaticLoads_Click(object sender, EventArgs e)
        {
            changeStaticLoadToolState(true);
        }

        private void oneSupportToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oneSupportToolToolStripMenuItem.Checked = true;
            multiSupportToolToolStripMenuItem.Checked = false;

            // Picking a menu mode starts the support row tool when another tool, or none, is
            // active, so the cast below has a tool to act on.
            if (!(UserTool is SupportRowTool)) changeSupportRowToolState(true);

            (UserTool as SupportRowTool).SingleSupport = true;
        }

        private void pointLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pointLoadToolStripMenuItem.Checked = true;
            lineLoadToolStripMenuItem.Checked = false;
            // Passing true while a load tool is already active rebuilds it, so the newly checked
            // point or line choice takes effect.
            changeStaticLoadToolState(true);
        }

        private void lineLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pointLoadToolStripMenuItem.Checked = false;
            lineLoadToolStripMenuItem.Checked = true;
            changeStaticLoadToolState(true);
        }

        private void multiSupportToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            multiSupportToolToolStripMenuItem.Checked = true;
            oneSupportToolToolStripMenuItem.Checked = false;

            if (!(UserTool is SupportRowTool)) changeSupportRowToolState(true);

            (UserTool as SupportRowTool).SingleSupport = false;
        }

        private void changeSupportRowToolState(bool newState)
        {
            // Returns on an unchanged state, so repeated activation keeps the same tool instance.
            if (newState == _supportRowToolActive)
                return;
            _supportRowToolActive = newState;

            if (newState)
            {
                // Records whether static results were valid when the tool started. Only then do
                // the follow-up edits need to invalidate them.
                var staticCalculated = !Framework3D.Wireframe.StaticCalcRequired;
                var supportRowTool = new SupportRowTool(Framework3D, Scene, mCamera);
                supportRowTool.OnSupportsCreated = supports =>
                {
                    // The created supports go straight to the properties form, with the flag
                    // telling it whether to reset the static results.
                    EditSupportsRow(supports, staticCalculated);
                };
                supportRowTool.Applyed += o =>
                {
                    OnToolApplyed(o);
                    // After applying, the tool switches itself off, which returns the phase to
                    // Static3DExecute.
                    changeSupportRowToolState(false);
                };
                supportRowTool.SelectionRestriction = new HashSet<WireframeEdge>(selectTool.SelectionGroup.Edges);
                supportRowTool.Detached += obj =>
                {
                    _supportRowToolActive = false;
                };
                UserTool = supportRowTool;
            }
            else
            {
                leaveTool();
                Phase = UIPhase.Static3DExecute;
            }
        }

        private void changeStaticLoadToolState(bool newState)
        {
            // When called with the current state, the opposite transition runs first. True while
            // active therefore tears down the old tool and builds a fresh one, and false while
            // inactive builds a tool and then leaves it.
            if (_staticLoadToolActive == newState) changeStaticLoadToolState(!newState);
            _staticLoadToolActive = newState;

            if (_staticLoadToolActive)
            {
                var staticCalculated = !Framework3D.Wireframe.StaticCalcRequired;

                // Only the line load item is tested; any other state of the two menu items builds
                // the point load tool.
                if (lineLoadToolStripMenuItem.Checked)
                {
                    var tool = new LineLoadTool(Framework3D, Scene, mCamera);
                    // Only the first created line load is edited; FirstOrDefault yields null on an
                    // empty list, which EditLineLoad ignores.
                    tool.OnLineLoadsCreated = lineLoads => EditLineLoad(lineLoads.FirstOrDefault(), staticCalculated);
                    tool.Applyed += o =>
                    {
                        // Loads change the structure, so results are reset with force even when
                        // they were already flagged as stale.
                        ResetStaticResults(forceReset: true);
                        OnToolApplyed(o);
                        changeStaticLoadToolState(false);
                    };
                    tool.SelectionRestriction = new HashSet<WireframeEdge>(selectTool.SelectionGroup.Edges);
                    tool.Detached += obj =>
                    {
                        _staticLoadToolActive = false;
                    };
                    UserTool = tool;
                }
                else // pointLoadToolStripMenuItem.Checked
                {
                    var tool = new PointLoadTool(Framework3D, Scene, mCamera);
                    // As with line loads, only the first point load gets a properties form, and an
                    // empty result is ignored.
                    tool.OnPointLoadsCreated = pointLoads => EditPointLoad(pointLoads.FirstOrDefault(), staticCalculated);
                    tool.Applyed += o =>
                    {
                        ResetStaticResults(forceReset: true);
                        OnToolApplyed(o);
                        changeStaticLoadToolState(false);
                    };
                    tool.SelectionRestriction = new HashSet<WireframeEdge>(selectTool.SelectionGroup.Edges);
                    tool.Detached += obj =>
                    {
                        _staticLoadToolActive = false;
                    };
                    UserTool = tool;
                }
            }
            else
            {
                // Leaving either load tool puts the UI back into the static execution phase.
                leaveTool();
                Phase = UIPhase.Static3DExecute;
            }
        }

        /// <summary>
        /// Marks the static calculation as stale and clears the displayed results. Without
        /// forceReset, nothing happens when results are already flagged stale.
        /// </summary>
        public void ResetStaticResults(bool forceReset = false)
        {
            if (Framework3D.Wireframe.StaticCalcRequired && !forceReset)
                return;
            Framework3D.Wireframe.StaticCalcRequired = true;
            // The results panel is refreshed after the flag is set, so it reflects the stale
            // state.
            TPFormStatic3D.UpdateResults();
            // Leaving the result view goes back to the execute phase. Otherwise every edge's
            // material is redrawn with false and the whole control is repainted.
            if (Phase == UIPhase.Static3DResultView)
                Phase = UIPhase.Static3DExecute;
            else
            {
                foreach (var edge in Framework3D.Wireframe.Edges)
                    Scene.UpdateMaterial(edge, false);
                this.Invalidate(true);
            }
        }

        private void EditPointLoad(WireframePointLoad pointLoad, bool resetStaticResults)
        {
            // A null load, such as when a tool created none, opens no form.
            if (pointLoad == null)
                return;
            var pointLoadsForm = new EditPointLoadsForm();
            pointLoadsForm.Init(pointLoad, Framework3D.Wireframe);
            // Live edits in the form redraw the scene at once, before the user applies or cancels.
            pointLoadsForm.OnValueChanged = () =>
            {
                Scene.Update();
                this.Invalidate(true);
            };
            pointLoadsForm.Exit = apply =>
            {
                // Results are reset only when the user applies and they were valid when the tool
                // started.
                if (apply && resetStaticResults)
                    ResetStaticResults(forceReset: true);
                // On cancel the load's Edge is set to null and the scene redrawn.
                if (!apply)
                {
                    pointLoad.Edge = null;
                    Scene.Update();
                    this.Invalidate(true);
                }
            };
            pointLoadsForm.Show();
        }

        private void EditLineLoad(WireframeLineLoad lineLoad, bool resetStaticResults)
        {
            if (lineLoad == null)
                return;
            var lineLoadsForm = new EditLineLoadsForm();
            lineLoadsForm.Init(lineLoad, Framework3D.Wireframe);
            lineLoadsForm.OnValueChanged = () =>
            {
                Scene.Update();
                this.Invalidate(true);
            };
            lineLoadsForm.Exit = apply =>
            {
                // Same apply and cancel rules as for point loads: a forced reset only if results
                // were valid, and the Edge is cleared on cancel.
                if (apply && resetStaticResults)
                    ResetStaticResults(forceReset: true);
                if (!apply)
                {
                    lineLoad.Edge = null;
                    Scene.Update();
                    this.Invalidate(true);
                }
            };
            lineLoadsForm.Show();
        }

        private void EditSupportsRow(List<TelterelStaticSupportProperties> supports, bool resetStaticResults)
        {
            // The flag stays true while the form is open, so a new support row tool is not started
            // before the form closes.
            _supportRowToolActive = true;
            if (supports.Count == 0)
                return;

            // Unlike the load forms, results are reset here before the form opens, not on apply.
            if (resetStaticResults)
                ResetStaticResults(forceReset: true);
            var supportsForm = new EditSupportsForm(Scene, () => this.Invalidate(true), supports);
            supportsForm.Exit = apply =>
            {
                if (apply)
                {
                    BeginEditSupportsRowMeasurement(supports);
                    _supportRowToolActive = false;
                }
                else
                {
                    foreach (var prop in supports)
                    {
                        // On cancel, each created entry is removed from its vertex: the first
                        // equal item in the vertex's SupportProperties list.
                        prop.Vertex.SupportProperties.Remove(prop.Vertex.SupportProperties.First(x => x.Equals(prop)));
                        prop.Vertex.InvalidateGraphElement();
                    }
                    Scene.Update();
                    this.Invalidate(true);
                    // Dimensions and grid views are rebuilt after the removal, so they no longer
                    // show the cancelled supports.
                    GridDimensionTool.InvalidateDimensions();
                    GridDimensionTool.InvalidateViews();
                    GridDimensionTool.UpdateViews();
                    _supportRowToolActive = false;
                }
            };
            supportsForm.Show();
        }

        /// <summary>
        /// Opens the support measurement editor only when all supports share a covering face with
        /// the first one.
        /// </summary>
        private void BeginEditSupportsRowMeasurement(List<TelterelStaticSupportProperties> supports)
        {
            IEnumerable<WireframeCoveringFace> facesToCompare = null;
            WireframeCoveringFace commonFace = null;
            // Each later support is compared against the first support's covering faces, and
            // commonFace keeps the last match. For example, with faces A{F1,F2}, B{F2} and C{F3},
            // B matches F2 but C matches nothing, so the method returns.
            foreach (var support in supports)
            {
                if (facesToCompare == null)
                    facesToCompare = support.Vertex.CoveringFaces;
                else
                {
                    commonFace = support.Vertex.CoveringFaces.FirstOrDefault(x => facesToCompare.Contains(x));
                    if (commonFace == null)
                        return;
                }
            }
            // A single support skips the comparison and leaves commonFace null, so it passes this
            // check; two or more supports need a match.
            if (supports.Count > 1 && commonFace == null)
                return;

            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();
            GridDimensionTool.UpdateViews();
            // BeginInvoke queues the editor to open after the current handler, here the form's
            // Exit callback, has returned.
            BeginInvoke((MethodInvoker)(() => GridDimensionTool.EditSupport(supports.First())));
        }

        private void UpdateJointNodeToolAfterBackOut()
        {
            // Refreshes the active joint node tool's restriction from the current selection's
            // edges.
            if (jointNodeToolActive)
                (UserTool as JointNodeTool).SelectionRestriction = new HashSet<WireframeEdge>(selectTool.SelectionGroup.Edges);
        }

        private void bt_JointNode_Click(object sender, EventArgs e)
        {
            changeJointNodeToolState(!jointNodeToolActive);
        }

        private void oneJointNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oneJointNodeToolStripMenuItem.Checked = true;
            multiJointNodesToolStripMenuItem.Checked = false;

            // If the tool is already running, only its mode changes; otherwise it is started, and
            // it reads the mode from the menu items just set.
            if (jointNodeToolActive)
                (UserTool as JointNodeTool).ToolMode = JointNodeTool.Mode.SingleNode;
            else changeJointNodeToolState(true);
        }

        private void multiJointNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oneJointNodeToolStripMenuItem.Checked = false;
            multiJointNodesToolStripMenuItem.Checked = true;
            if (jointNodeToolActive)
                (UserTool as JointNodeTool).ToolMode = JointNodeTool.Mode.MultiNode;
            else changeJointNodeToolState(true);
        }

        private void JointNodeMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            CheckContextMenuStrip(this, JointNodeMenuStrip, bt_JointNode);
        }

        private void SupportRowMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            CheckContextMenuStrip(this, SupportRowMenuStrip, buttonSupportRow);
        }

        private void StaticLoadsMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            CheckContextMenuStrip(this, StaticLoadsMenuStrip, buttonStaticLoads);
        }

        private void ExecuteMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The execute menu's items are brought up to date before the shared context-menu check
            // runs.
            CheckExecuteMenu();
            CheckContextMenuStrip(this, ExecuteMenuStrip, buttonExecute);
        }

        private void Panel3DContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // The infill equalising tool is given the faces selected at the moment the menu opens.
            InfillEqTool.FacesSelected = selectTool.SelectedFaces;
            CheckContextMenuStrip(this, Panel3DContextMenu, null);
        }

        private void Panel3DContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Panel3DContextMenuJustClosed = true;
            click = true;
        }

        private void horizontalRunningEdgeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Numbers the selected nodes row by row horizontally, then updates the model and the
            // display.
            var nodes = selectTool.SelectedNodes;
            nodes.SimpleNumberer(NumbererOrientation.Horizontal);
            foreach (var node in nodes)
            {
                // Both the model object and the graph element of each node are invalidated, so
                // both are rebuilt by the model update below.
                node.InvalidateModelObject();
                node.InvalidateGraphElement();
            }
            selectTool.DeselectAll();
            Framework3D.UpdateWireframeModelObject(new M_NoError());
            OnWireframeChanged();
            // After the rebuild the same nodes are selected again through their scene nodes.
            selectTool.Select(nodes.ConvertAll(node => (GraphElement)node.SceneNode));
        }

        private void verticalRunningEdgeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as horizontal numbering, but in vertical order.
            var nodes = selectTool.SelectedNodes;
            nodes.SimpleNumberer(NumbererOrientation.Vertical);
            foreach (var node in nodes)
            {
                node.InvalidateModelObject();
                node.InvalidateGraphElement();
            }
            selectTool.DeselectAll();
            Framework3D.UpdateWireframeModelObject(new M_NoError());
            OnWireframeChanged();
            selectTool.Select(nodes.ConvertAll(node => (GraphElement)node.SceneNode));
        }

        private void InfillCopyMenuItem_Click(object sender, EventArgs e)
        {
            // Copying needs exactly one selected face, and it stores the face itself, not a copy
            // of its infill.
            if (selectTool.SelectedFaces.Count() == 1)
            {
                FaceClipBoard = selectTool.SelectedFaces.First();
            }
        }

        private void InfillPasteMenuItem_Click(object sender, EventArgs e)
        {
            InfillPaste();
        }

        private bool InfillPaste()
        {
            var selectedFaces = this.selectTool.SelectedFaces;
            // The source face is removed from the targets so it is not pasted onto itself.
            selectedFaces.Remove(FaceClipBoard);

            // Pasting requires a clipboard face that has an infill grid and at least one other
            // selected face. The method returns false otherwise.
            if (FaceClipBoard != null && selectedFaces.Count() > 0 && FaceClipBoard?.InfillGrid != null)
            {
                foreach (var face in selectedFaces)
                    Framework3D.InfillPaste(faceClipBoard, face);
                // After every target is filled, covering faces, the model object, the infill panel
                // and listeners are refreshed once.
                Framework3D.Wireframe.InvalidateInfillGridsCoveringFaces();
                Framework3D.UpdateWireframeModelObject(new M_NoError());
                TPFormInfill.InvalidateItems();
                OnWireframeChanged();
                return true;
            }
            return false;
        }

        #region InnerWidth
        private void bt_AddDiagonal_Click(object sender, EventArgs e)
        {
            // The button toggles: a second click while the diagonal tool is active exits it.
            if (UserTool is Tools.Modeler.DiagonalTool)
                UserTool.OnExit();
            else
            {
                var diagTool = new Tools.Modeler.DiagonalTool(Framework3D, Scene);
                diagTool.Applyed += OnToolApplyed;
                diagTool.Detached += DiagTool_Detached;
                diagTool.Exit += objSender => { Phase = UIPhase.Selection; };
                Phase = UIPhase.Tool;
                UserTool = diagTool;
                Scene.DisplayNodes = true;
                // The button stays tinted until DiagTool_Detached restores it and hides the nodes.
                bt_AddDiagonal.BackColor = SystemColors.ScrollBar;
            }
        }

        private void DiagTool_Detached(object obj)
        {
            bt_AddDiagonal.BackColor = Color.Transparent;
            Scene.DisplayNodes = false;
        }

        private void depth_level_mouse_enter(object sender, EventArgs e)
        {
            pictureBoxDepthLevel.BackColor = SystemColors.ControlLight;
        }

        private void depth_level_mouse_leave(object sender, EventArgs e)
        {
            pictureBoxDepthLevel.BackColor = Color.Transparent;
        }

        private void rafterToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenRafterForm();
        }

        private void p_NodeTranslation_UpdateCamera()
        {
            // The grid tool follows the face chosen in the node translation panel.
            GridDimensionTool.SelectedCoveringFace = p_NodeTranslation.CurrentCoveringFace;
            // A face lying on the ground is viewed from above; any other face is viewed along its
            // plane normal.
            if (p_NodeTranslation.CurrentCoveringFace.Faces.First().LiesOnGround)
                mCamera.View = DefaultView.Above;
            else
                mCamera.LookDirection = GridDimensionTool.SelectedCoveringFace.Plane.Normal.ToVec3();
            mCamera.Focus(Scene, Scene.Root);
            panel_3D1.Invalidate();
            GridDimensionTool.InvalidateViews();
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.UpdateViews(false);
        }
        #endregion

        private void bt_Mirror_Click(object sender, EventArgs e)
        {
            DisplayEditObjects();
            ResetStaticResults();
            // An empty wireframe is left unchanged, though the edit objects are shown and results
            // reset first.
            if (framework3D.Wireframe.VertCount == 0) return;
            // The mirror runs between a push and pop of the root group as the operation group.
            framework3D.Wireframe.PushOperationGroup(framework3D.Wireframe.RootGroup);
            framework3D.Wireframe.MirrorWithoutCheck();
            framework3D.Wireframe.PopOperationGroup();
            GridDimensionTool.InvalidateDimensions();
            GridDimensionTool.InvalidateViews();
            // Covering faces are recomputed before the edge and node classification that runs on
            // the mirrored model.
            framework3D.Wireframe.UpdateCoveringFaces();
            EdgeClass.ModelAnalysis(framework3D.Wireframe.RootEdges, BuildingType);
            NodeClass.ModelAnalysis(framework3D.Wireframe.RootVerts, BuildingType);
            framework3D.UpdateWireframeModelObject(new M_Error());
            // Struct angles of every root edge are inverted after the model object is rebuilt.
            framework3D.Wireframe.RootEdges.ToList().ForEach(edg => edg.InvertStructAngles());
            GridDimensionTool.UpdateViews();
            OnWireframeChanged();
            mCamera.Focus(Scene, Scene.Root);
        }

        #region New Button

        /// <summary>
        /// Enables each button from the wireframe's undo stack; call it after any change that can
        /// alter that stack.
        /// </summary>
        internal void UpdateUndoRedoButtons()
        {
            bt_undo.Enabled = Framework3D.Wireframe.UndoRedo.CanUndo;
            bt_redo.Enabled = Framework3D.Wireframe.UndoRedo.CanRedo;
        }

        private void bt_undo_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void bt_redo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// Returns false and does nothing when there is no step to undo.
        /// </summary>
        public bool Undo()
        {
            if (Framework3D.Wireframe.UndoRedo.CanUndo)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Edit objects are shown, the selection cleared and infills backed out before the
                // undo, so the step works on the plain wireframe.
                DisplayEditObjects();
                ClearSelection();
                backOutAllInfills();

                Framework3D.Wireframe.UndoRedo.Undo();

                // The undo stack is passed as the applied source, so undo reuses the same refresh
                // path as a finished tool.
                OnToolApplyed(Framework3D.Wireframe.UndoRedo);

                Cursor.Current = Cursors.Default;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors Undo in the other direction, with the same preparation and refresh, and returns
        /// false when there is nothing to redo.
        /// </summary>
        private bool Redo()
        {
            if (Framework3D.Wireframe.UndoRedo.CanRedo)
            {
                Cursor.Current = Cursors.WaitCursor;

                DisplayEditObjects();
                ClearSelection();
                backOutAllInfills();

                Framework3D.Wireframe.UndoRedo.Redo();

                OnToolApplyed(Framework3D.Wireframe.UndoRedo);

                Cursor.Current = Cursors.Default;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Undoes one step and then drops the redo history, so that step cannot be redone.
        /// </summary>
        public bool UndoAndClearRedo()
        {
            if (Framework3D.Wireframe.UndoRedo.CanUndo)
            {
                Cursor.Current = Cursors.WaitCursor;
                DisplayEditObjects();
                ClearSelection();
                backOutAllInfills();

                Framework3D.Wireframe.UndoRedo.Undo();
                Framework3D.Wireframe.UndoRedo.ClearRedo();

                OnToolApplyed(Framework3D.Wireframe.UndoRedo);

                Cursor.Current = Cursors.Default;
                return true;
            }
            return false;
        }

        #endregion

        private void bt_EdgeMovement_Click(object sender, EventArgs e)
        {
            // Selected edges are stored for the movement tool before the selection is cleared.
            previouslySelectedElements = new List<WireframeElement>(selectTool.SelectedEdges);
            selectTool.DeselectAll();
            WireframeEdge firstEdge = (WireframeEdge)previouslySelectedElements.FirstOrDefault();
            // With no selected edge, nothing is opened.
            if (firstEdge != null)
            {
                var panelRect = panel_3D1.RectangleToScreen(panel_3D1.ClientRectangle);
                var center = Scene.Camera.ProjectToViewport(firstEdge.Center.ToVec3());
                // The first edge's centre is projected into the panel and moved to screen
                // coordinates plus 2 pixels. For example, a panel at (100,50) with the centre at
                // (200,150) gives (302,202).
                enterEdgeMovementTool(new System.Drawing.Point(2 + panelRect.X + (int)center.x, 2 + panelRect.Y + (int)center.y));
            }
        }

        private void edgeMovementMenuItem_Click(object sender, EventArgs e)
        {
            previouslySelectedElements = new List<WireframeElement>(selectTool.SelectedEdges);
            selectTool.DeselectAll();
            // The menu variant opens at the mouse and does not require a selected edge.
            enterEdgeMovementTool(Control.MousePosition);
        }

        private void edgeAlignementMenuItem_Click(object sender, EventArgs e)
        {
            enterEdgeAlignementForm(Control.MousePosition);
        }

        private void QuickExecuteLORRETORSwap()
        {
            Cursor.Current = Cursors.WaitCursor;
            TPFormPartList.ResetNodeSelection();
            // Each call flips between LORRETOR and normal part lists, and the list is regenerated
            // for the new mode.
            isForLorretor = !isForLorretor;
            InterfClass.syrotecInterface.RegenPartsList(Framework3D, isForLorretor);
            if (isForLorretor)
            {
                // In LORRETOR mode, length articles and the simplified treatment tree are built
                // from the new list.
                GetAllLengthArticles(Framework3D.PartList);
                TPFormLORRETORTreatmentList.UpdateTreeViewSimplified();
                showPMCtab = true;
            }
            TPFormPartList.UpdateTreeView();
            RefreshExecutedScene();
            // The LORRETOR tab, checkbox and side panels appear only in LORRETOR mode.
            if (isForLorretor)
            {
                checkBoxLORRETORVisible.Visible = true;
                splitContainer6.Panel2Collapsed = false;
                tc_debug.Controls.Add(tabLORRETOR);
                tc_debug.SelectTab(tabLORRETOR);
                splitContainerLeft.Panel2Collapsed = false;
            }
            else
            {
                checkBoxLORRETORVisible.Visible = false;
                splitContainer6.Panel2Collapsed = true;
                tc_debug.Controls.Remove(tabLORRETOR);
                splitContainerLeft.Panel2Collapsed = true;
                // Leaving the mode hides the panels, sets the displayed edge ID to uint.MaxValue
                // and empties the LORRETOR scene.
                displayedLORRETOREdgeID = uint.MaxValue;
                sceneLORRETOR.Root.Children.Clear();
            }
            // Both branches end with the wireframe overlay turned off.
            showWireframe = false;
            Cursor.Current = Cursors.Default;
        }
    }
    #endregion //MainForm
}
