/*
 * Runs the construction and static calculations, switches the 3D view between the model, the
 * execution result and the static result, and renders report bitmaps off screen. ExecuteF40 and
 * ShowStaticResultView each hide Scene.RootModel and install a new tree as Scene.RootExecution;
 * fillExecutionMap then indexes that tree into selectExecutionTool's three maps, and
 * updateLORRETORVisibility reads those maps. The execute buttons map the pair (DetailedDrawing,
 * isForLorretor) to one of four modes and either swap the LORRETOR flag quickly or re-run from
 * edit mode. Phase, Scene.RootExecution and those two flags are the state shared by all of these
 * methods.
 */
using DevComponents.DotNetBar;
using SolraVio.Tools;
using SolraVio.Forms;
using SolraVio.Wireframe;
using Framework3D.VirtualDatabase.PartList;
using Framework3D.VirtualDatabase;
using Framework3D.VirtualDatabase.Windloads.Fillings;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Utils;
using Presentation.Winforms;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Framework;
using GlmSharp;
using Framework3D.VirtualDatabase.Dimensions;
using Framework3D.Static3D;
using Framework3D.SyrotecInterface;

namespace SolraVio
{
    public partial class MainForm : UserControl
    {
        /// <summary>
        /// Renders one report view into a new bitmap of the configured size. It returns a blank
        /// bitmap when the panel context is neither OpenGL nor DirectX, and null when an F40 run or
        /// the static result view leaves no execution root. The live scene is changed only for the
        /// duration of the call and is put back before returning.
        /// </summary>
        private Bitmap GenerateViewBmp(List<Tuple<List<WireframeEdge>, int>> edges, Static3DReportView view)
        {
            // Both sizes come from the STATICS section of the INI file and default to 650, giving
            // a 650x650 bitmap.
            int width = HN_ConfigurationFile.GetINIInt("STATICS", "BITMAP_WIDTH", 650);
            int height = HN_ConfigurationFile.GetINIInt("STATICS", "BITMAP_HEIGHT", 650);

            bool openGL = panel_3D1.Context is GlContext;
            bool directX = panel_3D1.Context is DxContext;

            // With no supported context nothing is rendered or changed, including Phase.
            if (!(openGL || directX))
            {
                return new Bitmap(width, height);
            }

            Phase = UIPhase.Static3DExecute;

            // ViewF40 wins over StaticResult, which wins over Factor, when choosing how to prepare
            // the scene. The later blocks test the flags again on their own, so a combined value
            // can still add labels or dimensions.
            if ((view & Static3DReportView.ViewF40) == Static3DReportView.ViewF40)
            {
                ExecuteF40();
                // ExecuteF40 clears RootExecution when no beams changed, so there is nothing to
                // capture.
                if (Scene.RootExecution == null)
                {
                    Phase = UIPhase.Static3DExecute;
                    return null;
                }
            }
            else if ((view & Static3DReportView.StaticResult) == Static3DReportView.StaticResult)
            {
                // Label size 2 is used here instead of the default 1.
                ShowStaticResultView(2.0f);
                if (Scene.RootExecution == null)
                {
                    Phase = UIPhase.Static3DExecute;
                    return null;
                }
            }
            else if ((view & Static3DReportView.Factor) == Static3DReportView.Factor)
            {
                foreach (var edge in Framework3D.Wireframe.Edges)
                {
                    Scene.UpdateMaterial(edge, false);
                }

                GridDimensionTool.CoveringFaceDimension.DisplayType = DimensionDisplayType.DimensionValue;
                GridDimensionTool.InvalidateDimensions();
                GridDimensionTool.InvalidateViews();
                GridDimensionTool.UpdateViews();
            }

            // save initial scene
            int initWidth = panel_3D1.Context.GetWidth();
            // The live panel context is resized to the report size for rendering and set back to
            // this size afterwards.
            int initHeight = panel_3D1.Context.GetHeight();
            panel_3D1.Context.SetSize(width, height);

            // generating scene for reportBmp drawing
            Scene scene = new Scene();
            // A separate scene keeps the live scene's root and camera untouched.
            scene.SetReflectSkybox(false);

            // extraRoot borrows nodes from the live graph. It is emptied with ExtractAt before the
            // temporary scene is cleared and released.
            GraphElement extraRoot = new GraphElement();
            scene.Root.Children.Add(extraRoot);

            GraphElement root = Scene.Root;

            if ((view & Static3DReportView.ViewF40) == Static3DReportView.ViewF40 ||
                (view & Static3DReportView.StaticResult) == Static3DReportView.StaticResult)
            {
                // F40 and static-result views take their content from the execution tree; other
                // views use the model root.
                root = Scene.RootExecution;
            }

            if ((view & Static3DReportView.ViewF40) == Static3DReportView.ViewF40)
            {
                // Top-level execution subtrees are added as they are, except billboards, which are
                // skipped. Subtrees with a billboard child go through GetViewBmpExecuteItems.
                foreach (GraphElement subtree in root.Children)
                {
                    if ((view & Static3DReportView.ViewF40) == Static3DReportView.ViewF40)
                    {
                        if (subtree is VerticalBillboard) continue; // ignore billboards
                        if (subtree.Children.FirstOrDefault(x => x is VerticalBillboard) != null) // search for altitude billboards
                        {
                            GetViewBmpExecuteItems(subtree, ref extraRoot);
                            continue;
                        }
                    }

                    extraRoot.Children.Add(subtree);
                }
            }
            else
            {
                // Supports are drawn as symbols only when the Supports flag is set; otherwise they
                // are left out of the bitmap.
                Static3DReportHelper.MaterialContext materialContext = null;

                if ((view & Static3DReportView.Supports) == Static3DReportView.Supports)
                {
                    materialContext = new Static3DReportHelper.MaterialContext();
                }

                // Only the visible grandchildren of the chosen root are added, two levels down.
                foreach (GraphElement subTree in root.Children)
                {
                    foreach (GraphElement element in subTree.Children)
                    {
                        if (element.Visible == false) continue;

                        if (element is TelterelStaticSupport)      // supports on ground or pivoting points, or hinges!
                        {
                            TelterelStaticSupport support = (TelterelStaticSupport)element;
                            if ((view & Static3DReportView.Supports) == Static3DReportView.Supports)
                            {
                                extraRoot.Children.Add(Static3DReportHelper.CreateSupportSymbol(support, materialContext));
                            }
                        }
                        else
                        {
                            extraRoot.Children.Add(element);
                        }
                    }
                }
            }

            // The camera keeps the live view's centre and distance but uses the report size, then
            // is refocused on the new content.
            scene.Camera = new Camera(width, height, Scene.Camera.VisionCenter, Scene.Camera.DistFromVisionCenter);
            scene.Camera.Focus(scene);

            // adding edge/beam lenght labels to final report bitmap
            if ((view & Static3DReportView.StaticResult) != Static3DReportView.StaticResult)
            {
                // Labels closer together than 1/30 of the camera distance count as overlapping; at
                // distance 30, offset is 1.
                double offset = scene.Camera.DistFromVisionCenter / 30;
                List<Vect3> addedPositions = new List<Vect3>();

                foreach (var tuple in edges)
                {
                    // Each label sits halfway between the first edge's start and the last edge's
                    // end of its chain. Its text is the tuple's integer.
                    Vect3 p0 = tuple.Item1.First().StartVertex.Coords;
                    Vect3 p1 = tuple.Item1.Last().EndVertex.Coords;

                    Vect3 pos = (p0 + p1) / 2;

                    // check if there is already a label in the same position and move it backwards in z axis
                    while (addedPositions.Count(x => (x - pos).Length < offset) > 0)
                    {
                        pos.z += offset;
                    }

                    addedPositions.Add(pos);

                    vec3 position = new vec3((float)pos.x, (float)pos.y, (float)pos.z);
                    // Labels go under scene.Root, not extraRoot, so the extract loop below leaves
                    // them and Children.Clear removes them.
                    scene.Root.Children.Add(Static3DUtilities.CreateTextLabel(tuple.Item2.ToString(), position, 2));
                }
            }

            if ((view & Static3DReportView.StaticResult) == Static3DReportView.StaticResult)
            {
                // The live root is attached only while the camera focuses, so framing covers the
                // whole model. It is then extracted and not rendered, while the dimension group
                // stays.
                extraRoot.Children.Add(GridDimensionTool.GridDimensionGroup);
                extraRoot.Children.Add(Scene.Root);
                scene.Camera.Focus(scene);
                extraRoot.Children.Extract(Scene.Root);
            }

            scene.Invalidate(scene.Root);
            scene.Postrender();

            Bitmap reportBmp = null;
            Action destroyWindow = null;

            if (openGL)
            {
                GlContext ctx = panel_3D1.Context as GlContext;
                // OpenGL renders through the panel's own device and render contexts.
                reportBmp = RenderUtil.RenderToBitmapGL(scene, ctx.mHDC, ctx.mHGLRC, width, height);
            }
            else if (directX)
            {
                // DirectX renders through a temporary window and context of the report size; a
                // rendering exception yields a blank bitmap.
                System.IntPtr hWnd = HN_Utils.CreateWindowHWND(width, height);

                DxContext context = new DxContext(hWnd, width, height, panel_3D1.AntiAliasing, true);
                try
                {
                    reportBmp = RenderUtil.RenderToBitmapDX(scene, context, width, height);
                }
                catch
                {
                    reportBmp = new Bitmap(width, height);
                }

                // Destroying the window is deferred until after the temporary scene has been
                // released.
                destroyWindow = () =>
                {
                    HN_Utils.DestroyWindowHWND(context, hWnd);
                };
            }
            else
            {
                reportBmp = new Bitmap(width, height);
            }

            // restoring initial scene
            panel_3D1.Context.SetSize(initWidth, initHeight);

            // ExtractAt(0) is repeated until the list is empty, so every borrowed node goes back
            // to the live graph.
            while (extraRoot.Children.Count > 0)
            {
                extraRoot.Children.ExtractAt(0);
            }

            scene.Postrender();

            scene.Root.Children.Clear();
            scene.Release();

            destroyWindow?.Invoke();

            // F40 and static-result views leave the form in Static3DExecute; the Factor view
            // instead undoes its colour and dimension changes.
            if ((view & Static3DReportView.ViewF40) == Static3DReportView.ViewF40 || (view & Static3DReportView.StaticResult) == Static3DReportView.StaticResult)
            {
                Phase = UIPhase.Static3DExecute;
            }
            else if ((view & Static3DReportView.Factor) == Static3DReportView.Factor)
            {
                Static3DCalculationHelper.ColorEdges(Framework3D.Wireframe);
                GridDimensionTool.CoveringFaceDimension.DisplayType = DimensionDisplayType.DimensionIcon;
                GridDimensionTool.InvalidateDimensions();
                GridDimensionTool.InvalidateViews();
                GridDimensionTool.UpdateViews();
            }

            // May be a blank bitmap when DirectX rendering failed.
            return reportBmp;
        }

        /// <summary>
        /// Shows static results as the execution tree, first recomputing them when the wireframe
        /// flags it. If that recomputation fails, it returns with nothing changed.
        /// </summary>
        private void ShowStaticResultView(float labelSize = 1.0f)
        {
            if (Framework3D.Wireframe.StaticCalcRequired && !ExecuteStatic(false))
            {
                return;
            }

            Phase = UIPhase.Static3DResultView;
            if (Scene.RootExecution != null)
            {
                // The previous execution tree is postrendered and dropped before the result view
                // takes its place.
                Scene.RootExecution.Postrender();
                Scene.RootExecution = null;
            }

            global::Framework3D.ProgressBarThreadHandleData PBthreadHandleData = new global::Framework3D.ProgressBarThreadHandleData();
            // The generation runs under a progress bar handle. The callback copies each reported
            // percentage into the shared progress data.
            ProgressBarThreadHandle PBthreadHandle = new ProgressBarThreadHandle(this.Parent, PBthreadHandleData);

            H_Translate trad1 = new H_Translate("FRMW3D");
            // Key 210 of the FRMW3D translation table, with an English fallback.
            PBthreadHandleData.Title = trad1.Get(210, "Execution...");
            PBthreadHandleData.Percentage = 0;

            global::Framework3D.Static3D.Static3DResultView view = new global::Framework3D.Static3D.Static3DResultView();
            PBthreadHandle.DoWork(() => { view.Generate(Framework3D.Wireframe.Verts, Framework3D.Wireframe.Edges, labelSize, (int p) => { PBthreadHandleData.Percentage = p; }, Framework3D.Static3DModel.Reactions); });

            Scene.RootModel.Visible = false;

            // The model stays hidden while the result group serves as RootExecution.
            Scene.RootExecution = view.MainGroup;

            // The Reactions checkbox keeps, in its Tag, a delegate bound to this view instance
            // that shows or hides its reaction group. Each call replaces the delegate.
            cb_Reactions.Tag = (bool e) =>
            {
                view.Reactions.Visible = e;
            };

            bt_backToEditMode.Visible = true;

            edgeIDsToolStripMenuItem.Visible = true;
            nodeIDsToolStripMenuItem.Visible = true;
            infillIDsToolStripMenuItem.Visible = true;

            Scene.updateBB();
            Invalidate(true);
        }

        /// <summary>
        /// Returns the maximum Ix, Iy, Wx and Wy over the given edges. The edges hold them in cm4 and
        /// cm3 (IncreaseInertiaPrecision converts them), and they are returned in m4 and m3. All
        /// outputs stay at -1 and false is returned when the list is empty or a required
        /// calculation fails.
        /// </summary>
        public bool GetStaticCalcResults(List<WireframeEdge> edges, out double ix, out double iy, out double wx, out double wy)
        {
            // -1 is the starting value for the maxima.
            ix = iy = wx = wy = -1.0;

            if (edges.Count == 0) return false;

            // Static results are recomputed only when the wireframe flags them as required.
            if (Framework3D.Wireframe.StaticCalcRequired && !ExecuteStatic(true))
            {
                return false;
            }

            foreach (var edge in edges)
            {
                // Edges with null or empty results are skipped. When none has results, true is
                // still returned with ix = iy = -1e-8 and wx = wy = -1e-6, the scaled sentinels.
                if (edge.Static3DResults != null && edge.Static3DResults.IsEmpty == false)
                {
                    ix = Math.Max(ix, edge.Static3DResults.Ix);
                    iy = Math.Max(iy, edge.Static3DResults.Iy);
                    wx = Math.Max(wx, edge.Static3DResults.Wx);
                    wy = Math.Max(wy, edge.Static3DResults.Wy);
                }
            }

            // de cm4 a m4 (Ix i Iy)
            ix /= 100000000.0;
            // 1 m = 100 cm, so 1 m4 = 1e8 cm4; an Ix of 25000 cm4 becomes 0.00025 m4.
            iy /= 100000000.0;

            // de cm3 a m3 (Wx i Wy)
            wx /= 1000000.0;
            // 1 m3 = 1e6 cm3; a Wx of 500 cm3 becomes 0.0005 m3.
            wy /= 1000000.0;

            return true;
        }

        /// <summary>
        /// Rebuilds the three execution lookup maps from scratch, so it must follow every
        /// replacement of Scene.RootExecution. RootExecution must not be null, since the walk reads
        /// its Tag first.
        /// </summary>
        private void fillExecutionMap()
        {
            selectExecutionTool.executionEdgesMap.Clear();
            selectExecutionTool.executionInfillsMap.Clear();
            selectExecutionTool.executionLORRETORMap.Clear();

            fillEdgeAndInfillExecutionMap(Scene.RootExecution);
        }

        /// <summary>
        /// Walks the tree recursively. Execution edges and infills are grouped by ID and then by
        /// sub-ID, and LORRETOR-tagged elements are grouped by SelectionID. A LORRETOR-tagged edge lands in
        /// both maps.
        /// </summary>
        private void fillEdgeAndInfillExecutionMap(GraphElement element)
        {
            // This tag test is independent of the type checks below, which is how one element can
            // be in two maps.
            if (element.Tag == SelectionTag.LORRETOR)
            {
                // Elements sharing a SelectionID collect in one list in visit order.
                if (selectExecutionTool.executionLORRETORMap.TryGetValue(element.SelectionID, out List<GraphElement> value))
                {
                    value.Add(element);
                }
                else
                {
                    selectExecutionTool.executionLORRETORMap.Add(element.SelectionID, new List<GraphElement>() { element });
                }
            }

            if (element is ExecutionEdge)
            {
                ExecutionEdge edge = (ExecutionEdge)element;
                uint id = edge.getID();
                uint subId = edge.getSubID();

                // Inner dictionaries and lists are created on first use. Edges with ID 7 and
                // sub-IDs 2 and 3 give map[7] the keys 2 and 3. A repeated ID and sub-ID pair is
                // appended to the same list.
                if (!selectExecutionTool.executionEdgesMap.ContainsKey(id))
                {
                    selectExecutionTool.executionEdgesMap.Add(id, new Dictionary<uint, List<ExecutionEdge>>());
                }

                if (!selectExecutionTool.executionEdgesMap[id].ContainsKey(subId))
                {
                    selectExecutionTool.executionEdgesMap[id].Add(subId, new List<ExecutionEdge>());
                }

                selectExecutionTool.executionEdgesMap[id][subId].Add(edge);
            }
            else if (element is ExecutionInfill)
            {
                ExecutionInfill infill = (ExecutionInfill)element;
                uint id = infill.getID();
                uint subId = infill.getSubID();

                if (!selectExecutionTool.executionInfillsMap.ContainsKey(id))
                {
                    selectExecutionTool.executionInfillsMap.Add(id, new Dictionary<uint, List<ExecutionInfill>>());
                }

                if (!selectExecutionTool.executionInfillsMap[id].ContainsKey(subId))
                {
                    selectExecutionTool.executionInfillsMap[id].Add(subId, new List<ExecutionInfill>());
                }

                selectExecutionTool.executionInfillsMap[id][subId].Add(infill);
            }

            // Depth-first, with a parent recorded before its children; the recursion is one call
            // deep per tree level.
            foreach (var subTree in element.Children)
            {
                fillEdgeAndInfillExecutionMap(subTree);
            }
        }

        /// <summary>
        /// Carries the current UI toggles onto a freshly built execution tree. Only switched-on
        /// options are applied, so unchecked ones keep the tree's default visibility.
        /// </summary>
        private void InitExecutedSceneVisibilities()
        {
            if (cb_display_EdgeID.Checked)
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.EdgeID, cb_display_EdgeID.Checked);
            }

            if (cb_displayInfillID.Checked)
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.InfillID, cb_displayInfillID.Checked);
            }

            // Thickness mode 1 shows InfillWire and mode 2 shows InfillWireOverlap; any other
            // value shows neither.
            if (Scene.GetDisplayInfillThickness() == 1) // only using the outide faces
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.InfillWire, true);
            }
            else if (Scene.GetDisplayInfillThickness() == 2) // overlapping wireframe
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.InfillWireOverlap, true);
            }

            if (edgeIDsToolStripMenuItem.Checked)
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.EdgeIndex, edgeIDsToolStripMenuItem.Checked);
            }

            if (nodeIDsToolStripMenuItem.Checked)
            {
                Scene.RootExecution.SetTagVisibility(SelectionTag.NodeIndex, nodeIDsToolStripMenuItem.Checked);
            }

            if (infillIDsToolStripMenuItem.Checked)
            {
                // The infill ID menu item controls both the infill and the dynamic index labels.
                Scene.RootExecution.SetTagVisibility(SelectionTag.InfillIndex, infillIDsToolStripMenuItem.Checked);
                Scene.RootExecution.SetTagVisibility(SelectionTag.DynamicIndex, infillIDsToolStripMenuItem.Checked);
            }
        }

        /// <summary>
        /// Asks the syrotec interface to update the execution tree in place and reapplies
        /// visibilities, the cross-section root and the lookup maps. It does nothing outside the
        /// Executed phase.
        /// </summary>
        public void RefreshExecutedScene()
        {
            if (Phase != UIPhase.Executed)
            {
                return;
            }

            // The part-list selection is copied before ClearSelection and added back at the end,
            // so it survives the refresh.
            List<DevComponents.AdvTree.Node> selectedNodes = new List<DevComponents.AdvTree.Node>();
            foreach (DevComponents.AdvTree.Node node in PartListSelectedNodes)
            {
                selectedNodes.Add(node);
            }

            ClearSelection();
            ExecutedSceneElements elems = new ExecutedSceneElements();
            elems.Root = Scene.RootExecution;

            // The interface receives the current root through elems and may set elems.Root. The
            // cross-section tool takes elems.Root, while invalidation and the maps use
            // Scene.RootExecution.
            InterfClass.syrotecInterface.UpdateExecutedScene(Framework3D, DetailedDrawing, ref elems, isForLorretor);

            Scene.Invalidate(Scene.RootExecution);
            InitExecutedSceneVisibilities();

            crosssectionTool.Root = elems.Root;

            fillExecutionMap();

            foreach (var node in selectedNodes)
            {
                PartListSelectedNodes.Add(node);
            }
            panel_3D1.Invalidate();
        }

        /// <summary>
        /// Runs the construction and swaps the model view for the execution result. isForLorretor is
        /// read once at the start and that value is used for the whole run.
        /// </summary>
        private void ExecuteF40()
        {
            // The flag is copied once, so changes made while the run is in progress do not affect
            // it.
            bool lorretor = isForLorretor;
            ClearSelection();
            TryExitCrossSection();
            Phase = UIPhase.Executed;
            buttonTrims.Visible = false;


            p_errors.Clear();
            // Update repaints the cleared error panel before the long run blocks this thread.
            p_errors.Update();
            // Paired with PopVariables1 at the end of this method; both branches below reach it.
            InterfClass.syrotecInterface.PushRootVariables1(Framework3D.CFramework);
            Framework3D.SaveWireframeToSyrotec();

            p_errors.Objects = Framework3D.GetObjectsIds();

            global::Framework3D.ProgressBarThreadHandleData PBthreadHandleData = new global::Framework3D.ProgressBarThreadHandleData();
            ProgressBarThreadHandle PBthreadHandle = new ProgressBarThreadHandle(this.Parent, PBthreadHandleData);
            // The progress dialog runs on its own STA thread, which a WinForms window needs. The
            // construction itself runs on the calling thread and starts the bar at 10 percent.
            var myThread = new System.Threading.Thread(PBthreadHandle.DoWork);
            myThread.SetApartmentState(System.Threading.ApartmentState.STA);

            H_Translate trad1 = new H_Translate("FRMW3D");
            PBthreadHandleData.Title = trad1.Get(210, "Execution...");
            PBthreadHandleData.Percentage = 10;

            myThread.Start();

            ExecutedSceneElements elems = null;
            List<Error> syrotec_errors = new List<Error>();
            // elems is filled by reference. A returned count of zero or less is treated as "no
            // execution result" below.
            int numberOfBeamsChanged = InterfClass.syrotecInterface.ExecuteConstructionF40(Framework3D, DetailedDrawing, ref elems, syrotec_errors, PBthreadHandleData, ParentHWND, lorretor, true);

            // The LORRETOR tab only appears when the run changed beams.
            if (numberOfBeamsChanged > 0 & lorretor)
            {
                GetAllLengthArticles(framework3D.PartList);
                TPFormLORRETORTreatmentList.UpdateTreeViewSimplified();
                splitContainer6.Panel2Collapsed = false;
                showPMCtab = true;
                checkBoxLORRETORVisible.Visible = true;
                tc_debug.Controls.Add(tabLORRETOR);
                tc_debug.SelectTab(tabLORRETOR);
                splitContainerLeft.Panel2Collapsed = false;
            }

            // The dialog is closed through Invoke on this control's thread; Join then waits for
            // the progress thread to end.
            this.Invoke((MethodInvoker)delegate ()
            {
                PBthreadHandle.Close();
            });
            myThread.Join();

            Framework3D.UpdateTypeReferenceModelObject(new M_Error(), false);
            p_errors.AppendErrors(syrotec_errors);
            // Infill types that this run left unused have their model objects invalidated.
            foreach (InfillTypeReferencePtr infillType in framework3D.InfillTypes)
            {
                if (infillType.IsUsed == false)
                {
                    infillType.InvalidateModelObject();
                }
            }

            // With no changed beams the form goes back to the model view in the Selection phase
            // and shows the errors tab.
            if (numberOfBeamsChanged <= 0)
            {
                Scene.RootModel.Visible = true;
                Scene.RootExecution = null;
                buttonTrims.Visible = true;
                Phase = UIPhase.Selection;
                tc_debug.SelectTab(tp_errors);
            }
            else
            {
                cb_Wireframe.Visible = true;
                bt_backToEditMode.Visible = true;
                btnAdditionalDimensions.Visible = true;
                edgeIDsToolStripMenuItem.Visible = true;
                nodeIDsToolStripMenuItem.Visible = true;
                infillIDsToolStripMenuItem.Visible = true;

                Scene.RootModel.Visible = false;

                if (Scene.RootExecution != null)
                {
                    // The old execution tree is postrendered before it is replaced.
                    Scene.RootExecution.Postrender();
                }

                Scene.RootExecution = elems.Root;

                InitExecutedSceneVisibilities();

                Scene.UpdateIndicators(Scene.RootExecution);
                selectTool.UpdateInfillIndicators();
                // Validation icons are added into the new tree only when static calculation is
                // enabled, after recomputing when needed.
                if (_staticCalcEnabled)
                {
                     if (Framework3D.Wireframe.StaticCalcRequired)
                    {
                        ExecuteStatic(true);
                    }
                    Static3DCalculationHelper.AddValidationResultsIcons(Framework3D.Wireframe, Scene.RootExecution);
                }

                Scene.updateBB();

                // Both cross-section tools and the lookup maps are pointed at the new tree after
                // RootExecution is set.
                crosssectionManualTool.Root = elems.Root;
                crosssectionTool.Root = elems.Root;

                fillExecutionMap();

                TPFormPartList.UpdateTreeView();

            }

            selectExecutionTool.csTool.ConstructionChanged = true;

            if (lorretor)
            {
                // When LORRETOR is not being shown, an empty list is passed. With showingLORRETOR
                // false, edges are not drawn as background and their LORRETOR children are hidden,
                // while the LORRETOR scenes show everything.
                updateLORRETORVisibility(showingLORRETOR ? TPFormLORRETORTreatmentList.GetBewerkingsIDs() : new List<uint>());
            }


            // Cross-section panels are refreshed only when the first debug tab is the one
            // selected.
            if (tc_debug.SelectedIndex == 0)
            {
                PrepareAndDisplayCrossSectionOnPanels();
                ShowCrossSectionIndicators(true);
            }

            panel_3D1.Invalidate();
            panel_3D1.Focus();

            UpdateFrameworkStatus();
            InterfClass.syrotecInterface.PopVariables1(Framework3D.CFramework);

        }

        /// <summary>
        /// Checks exactly the given item and unchecks every other one.
        /// </summary>
        private void CheckExecutionButton(ToolStripMenuItem buttonToCheck)
        {
            foreach (ToolStripMenuItem button in ExecuteMenuStrip.Items)
            {
                button.Checked = button == buttonToCheck;
            }
        }

        /// <summary>
        /// Clicking the mode that is already executed does nothing. When only the LORRETOR flag differs,
        /// QuickExecuteLORRETORSwap is used instead of a full re-execution.
        /// </summary>
        private void btnF40_Click(object sender, EventArgs e)
        {
            // The four buttons stand for (DetailedDrawing, isForLorretor): F40 is (false, false),
            // F40HD (true, false), LORRETOR (false, true) and PMCHD (true, true). Each returns
            // early when its own mode is already executed.
            if (Phase == UIPhase.Executed)
            {
                if (!DetailedDrawing && !isForLorretor)
                    return;
            }

            CheckExecutionButton(buttonXF40);

            // Same detail level with only the LORRETOR flag different takes the quick swap. Any
            // other case leaves the executed view and re-runs with this mode's flags.
            if (Phase == UIPhase.Executed && !DetailedDrawing && isForLorretor)
            {
                QuickExecuteLORRETORSwap();
            }
            else
            {
                if (Phase == UIPhase.Executed)
                {
                    DisplayEditObjects();
                }

                DetailedDrawing = false;
                isForLorretor = false;
                showPMCtab = false;
                ExecuteF40();
            }
        }

        /// <summary>
        /// Detailed counterpart of btnF40_Click, for the (true, false) pair.
        /// </summary>
        private void btnF40HD_Click(object sender, EventArgs e)
        {
            if (Phase == UIPhase.Executed)
            {
                if (DetailedDrawing && !isForLorretor)
                    return;
            }

            CheckExecutionButton(buttonXF40HD);

            if (Phase == UIPhase.Executed && DetailedDrawing && isForLorretor)
            {
                QuickExecuteLORRETORSwap();
            }
            else
            {

                if (Phase == UIPhase.Executed)
                {
                    DisplayEditObjects();
                }

                DetailedDrawing = true;
                isForLorretor = false;
                showPMCtab = false;
                ExecuteF40();
            }
        }

        /// <summary>
        /// LORRETOR mode without detail, for the (false, true) pair; showPMCtab is set only for the
        /// two LORRETOR modes.
        /// </summary>
        private void buttonExecLORRETOR_Click(object sender, EventArgs e)
        {
            if (Phase == UIPhase.Executed)
            {
                if (!DetailedDrawing && isForLorretor)
                    return;
            }

            CheckExecutionButton(buttonExecLORRETOR);

            if (Phase == UIPhase.Executed && !DetailedDrawing && !isForLorretor)
            {
                QuickExecuteLORRETORSwap();
            }
            else
            {
                if (Phase == UIPhase.Executed)
                {
                    DisplayEditObjects();
                }

                DetailedDrawing = false;
                isForLorretor = true;
                showPMCtab = true;
                ExecuteF40();
            }

        }

        /// <summary>
        /// Detailed LORRETOR mode, for the (true, true) pair. When executed without detail, it
        /// re-runs in full.
        /// </summary>
        private void buttonExecPMCHD_Click(object sender, EventArgs e)
        {
            if (Phase == UIPhase.Executed)
            {
                if (DetailedDrawing && isForLorretor)
                    return;
            }

            CheckExecutionButton(buttonExecPMCHD);

            // The case where both flags are already set returned above, so this only swaps away
            // from the detailed run without LORRETOR.
            if (Phase == UIPhase.Executed && DetailedDrawing)
            {
                QuickExecuteLORRETORSwap();
            }
            else
            {

                if (Phase == UIPhase.Executed)
                {
                    DisplayEditObjects();
                }

                DetailedDrawing = true;
                isForLorretor = true;
                showPMCtab = true;
                ExecuteF40();
            }

        }

        /// <summary>
        /// Leaves any executed view and runs the static calculation. Its success flag is not
        /// checked here.
        /// </summary>
        private void buttonExecCalcStatic_Click(object sender, EventArgs e)
        {
            CheckExecutionButton(buttonExecCalcStatic);
            DisplayEditObjects();
            Phase = UIPhase.Static3DExecute;
            ExecuteStatic(false);
        }

        /// <summary>
        /// Leaves any executed view and shows the static results with label size 2.
        /// </summary>
        private void buttonExecResultStatic_Click(object sender, EventArgs e)
        {
            CheckExecutionButton(buttonExecResultStatic);
            DisplayEditObjects();
            ShowStaticResultView(2.0f);
        }

        /// <summary>
        /// Filters LORRETOR items by SelectionID across the execution edges and both LORRETOR
        /// scenes. An empty list means "show all" unless showAllIfEmptyList is false.
        /// </summary>
        public void updateLORRETORVisibility(IEnumerable<uint> displayedIDs, bool showAllIfEmptyList = true)
        {
            bool showAll = showAllIfEmptyList && displayedIDs.Count() == 0;
            foreach (var edgeMap in selectExecutionTool.executionEdgesMap)
            {
                foreach (var subedgeMap in edgeMap.Value)
                {
                    foreach (var edge in subedgeMap.Value)
                    {
                        // Edges are drawn as background while LORRETOR is being shown, so the listed
                        // items stand out.
                        edge.IsBackground = showingLORRETOR;
                        foreach (GraphElement internalElement in edge.Children)
                        {
                            if (internalElement.Tag == SelectionTag.LORRETOR || internalElement.Tag == SelectionTag.Symbol)
                            {
                                // Children of an execution edge are shown only while LORRETOR is
                                // being shown. With IDs {5}, only children with SelectionID 5 are
                                // shown. With an empty list, all LORRETOR children are shown and
                                // Symbol children stay hidden.
                                internalElement.Visible = showingLORRETOR && (showAll && internalElement.Tag != SelectionTag.Symbol || displayedIDs.Contains(internalElement.SelectionID));
                            }
                        }
                    }
                }
            }

            // The LORRETOR scenes ignore showingLORRETOR. The main one also filters InfillHoriz
            // and Symbol items, and here symbols are shown under showAll.
            foreach (var subtree in sceneLORRETOR.Root.DeepEnumerator)
            {
                if (subtree.Tag == SelectionTag.LORRETOR || subtree.Tag == SelectionTag.InfillHoriz || subtree.Tag == SelectionTag.Symbol)
                {
                    subtree.Visible = showAll || displayedIDs.Contains(subtree.SelectionID);
                }
            }

            foreach (var subtree in sceneLORRETORFront.Root.DeepEnumerator)
            {
                // The front scene filters only LORRETOR-tagged items.
                if (subtree.Tag == SelectionTag.LORRETOR)
                {
                    subtree.Visible = showAll || displayedIDs.Contains(subtree.SelectionID);
                }
            }

            // All three panels that can show these elements are repainted.
            panel_3D1.Invalidate();
            panel_3D_LORRETOR.Invalidate();
            panel_3D_LORRETORFront.Invalidate();
        }
    }
}
