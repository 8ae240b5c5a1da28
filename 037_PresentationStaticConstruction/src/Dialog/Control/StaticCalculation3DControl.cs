/*
 * Hosts a 3D panel that draws a static construction framework with its supports, point and line
 * loads, edge measurements, window infills and calculated results, and keeps which of these are
 * shown in line with the current view mode. A framework arrives through SetStatic3DFramework,
 * which builds the editing tools once, attaches the long-lived scene groups to the scene root and
 * refills them from the framework's lists. Result views are built in two stages:
 * CreateNewResultView prepares the view on the calling thread, and a background task then
 * calculates it and marshals the redraw back to the UI thread with BeginInvoke. The same scene
 * groups are also rendered off-screen into bitmaps for reports, and the camera state is copied to
 * and from the model so it survives between sessions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

using GlmSharp;

using Kernel.dotnet.SceneGraph;

using Presentation.Winforms.GraphicPanel;

using Presentation.StaticConstruction.View3d;
using Presentation.StaticConstruction.View3d.Tool;

using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Kernel.StaticConstruction.FrameworkHelper;

namespace Presentation.StaticConstruction.Dialog.Control
{
    public class StaticCalculation3DControl : Panel_3D
    {
        /// <summary>
        /// When false, SetFocus only moves focus to the hidden text box if the caller forces it.
        /// </summary>
        public bool CatchFocus { get; set; } = true;

        /// <summary>
        /// Holds the MultiTools registered in InitializeScene under their ViewToolType keys;
        /// SetStatic3DFramework looks them up here to wire them to each new framework.
        /// </summary>
        public ViewToolsManager ViewToolsManager { get; private set; }
        public virtual PointsLoadView3dGroup PointLoadsGroup
        {
            get { return _pointLoadsGroup; }
        }

        public virtual EdgeEditManager EdgeEditManager
        {
            get { return _edgeEditManager; }
        }

        public TextViewManager TextViewManager { get; private set; }
        /// <summary>
        /// Reads the shape type live from the main controller's model, so it reflects the current
        /// model rather than a cached value.
        /// </summary>
        public virtual ShapeType ShapeType { get { return MainForm._mainController.Model.ShapeModel.ShapeType; } }
        public StaticCalculationPropertyControl Properties { get; private set; }

        public SceneContextMenuManager SceneContextMenuManager { get; private set; }
        public StaticMaterialContext MaterialContext { get; private set; }

        /// <summary>
        /// The setter goes through ChangeViewMode, which does nothing when the value is unchanged;
        /// callers that need the current mode re-applied first set the backing field to None.
        /// </summary>
        public virtual ViewControlMode ViewMode
        {
            get { return _viewMode; }
            set { ChangeViewMode(value); }
        }

        /// <summary>
        /// Index 0 of Tools always holds the NavigateTool added in InitializeControl, so the user
        /// tool lives only in slot 1 and this returns null when only navigation is present.
        /// </summary>
        public virtual Tool UserTool
        {
            get
            {
                if (Tools.Count > 1)
                    return Tools[1];
                return null;
            }

            set
            {
                // Removes every tool after the navigation tool, so at most one user tool is ever
                // active alongside it.
                while (Tools.Count > 1)
                    Tools.RemoveAt(1);

                // Assigning null leaves only the navigation tool in place.
                if (value == null)
                    return;

                Tools.Add(value);
            }
        }

        public StaticCalculationMainForm MainForm { get; private set; }

        /// <summary>
        /// These groups and managers are created once and outlive any single framework;
        /// SetStatic3DFramework clears and refills them instead of replacing them.
        /// </summary>
        SupportView3dGroup _supportsGroup = new SupportView3dGroup();
        PointsLoadView3dGroup _pointLoadsGroup = new PointsLoadView3dGroup();
        LineLoadView3dGroup _lineLoadGroup = new LineLoadView3dGroup();
        EdgeMeasurmentGroup _edgeMeasurmentGroup = new EdgeMeasurmentGroup();
        ConstructionResultView _constructionResultView = new ConstructionResultView();
        EdgeEditManager _edgeEditManager = new EdgeEditManager();
        WindowInfillManager _windowInfillManager = new WindowInfillManager();

        /// <summary>
        /// Shared by the point-load and line-load groups so that both scale their load symbols
        /// against the same framework.
        /// </summary>
        StaticLoadToSizeManager _loadToSizeManager = new StaticLoadToSizeManager();

        /// <summary>
        /// InitializeControl runs first because it creates the camera and the navigation tool that
        /// the rest of the control relies on.
        /// </summary>
        public StaticCalculation3DControl(StaticCalculationMainForm mainForm)
: base()
        {
            InitializeControl();
            GraphicsAPI = GraphicsAPI.DIRECTX;
            this.AntiAliasing = AALevel._16Samples;
            MaterialContext = new StaticMaterialContext();
            TextViewManager = new TextViewManager(MaterialContext);
            ViewToolsManager = new ViewToolsManager(this);
            _viewMode = ViewControlMode.None;
            this.MainForm = mainForm;
            // Subscribes to the main form's key preview so that Home, Apps and F1 reach this
            // control; CloseApplication removes this subscription.
            mainForm.OnProcessKeyPreview += OnProcessKeyPreview;
            SceneContextMenuManager = new SceneContextMenuManager(ViewToolsManager, this);

            MouseDown += StaticCalculation3DControl_MouseDown;
            MouseUp += StaticCalculation3DControl_MouseUp;
            MouseMove += StaticCalculation3DControl_MouseMove;
            Resize += StaticCalculation3DControl_Resize;
            Render += StaticCalculation3DControl_Render;
        }

        /// <summary>
        /// Chooses the render path by context type, and the null-conditional calls mean nothing is
        /// drawn until a framework has been set.
        /// </summary>
        private void StaticCalculation3DControl_Render(object sender, RenderEventArgs e)
        {
            if (e.Context is GlContext)
            {
                this._framework3D?.Scene.PrerenderGL();
                this._framework3D?.Scene.RenderGL();
            }
            else if (e.Context is DxContext dxCtx)
            {
                // The DirectX device pointer is handed to the scene before every prerender, so the
                // scene always draws with the current device.
                this._framework3D?.Scene.SetDevicePtr(dxCtx.Device);
                this._framework3D?.Scene.PrerenderDX();
                this._framework3D?.Scene.RenderDX(dxCtx.DeviceContext);
            }
        }

        private void StaticCalculation3DControl_Resize(object sender, EventArgs e)
        {
            if (_framework3D == null)
                return;

            // Keeps the camera projection matched to the control's new width and height.
            _framework3D.Scene.Camera.UpdateProjection(Width, Height);
        }
        /// <summary>
        /// Rebuilds what is visible for a view mode by hiding every group and then showing only
        /// those the mode needs; when no scene exists yet, it only stores the mode so
        /// SetStatic3DFramework can apply it later.
        /// </summary>
        private void ChangeViewMode(ViewControlMode value)
        {
            if (value == _viewMode)
                return;

            if (_framework3D != null && _framework3D.Scene != null)
            {
                this.CommitChanges();

                // Hides every group and detaches the result view, so each case below starts from
                // nothing visible.
                ClearSceneRoot();

                switch (value)
                {
                    case ViewControlMode.Framework:
                    case ViewControlMode.FrameworkWithoutSupports:
                        if (_framework3D != null)
                        {
                            _pointLoadsGroup.IsVisible = true;
                            _lineLoadGroup.IsVisible = true;
                            _edgeMeasurmentGroup.IsVisible = true;
                            // FrameworkWithoutSupports shares this branch and differs only in
                            // leaving the supports hidden.
                            _supportsGroup.IsVisible = value != ViewControlMode.FrameworkWithoutSupports;
                            _windowInfillManager.IsVisible = true;
                            _framework3D.WireframeModelSceneGroup.Visible = true;
                        }
                        break;
                    case ViewControlMode.Results:
                    case ViewControlMode.ResultsWithoutSupports:
                    case ViewControlMode.ResultsWithoutValues:
                    case ViewControlMode.ResultsWithoutValuesAndSupports:
                        // Once a result view has been generated it replaces the wireframe, and the
                        // loads and infills stay hidden; until then the results modes fall back to
                        // showing the framework with its loads.
                        if (_constructionResultView.IsViewGenerated)
                        {
                            ChangeResultViewVisibility(true);
                            _edgeMeasurmentGroup.IsVisible = true;
                            _framework3D.WireframeModelSceneGroup.Visible = false;
                        }
                        else if (_framework3D != null)
                        {
                            _pointLoadsGroup.IsVisible = true;
                            _lineLoadGroup.IsVisible = true;
                            _edgeMeasurmentGroup.IsVisible = true;
                            _windowInfillManager.IsVisible = true;
                            _framework3D.WireframeModelSceneGroup.Visible = true;
                        }

                        // Supports stay hidden only in the two results modes whose names end in
                        // WithoutSupports.
                        if (value != ViewControlMode.ResultsWithoutSupports && value != ViewControlMode.ResultsWithoutValuesAndSupports)
                            _supportsGroup.IsVisible = true;

                        if (value == ViewControlMode.ResultsWithoutValues || value == ViewControlMode.ResultsWithoutValuesAndSupports)
                            _constructionResultView.ShowValues = false;
                        else
                            _constructionResultView.ShowValues = true;
                        break;
                    // Raw results show only the result view without values, with no supports,
                    // loads or measurements, because ClearSceneRoot hid them all.
                    case ViewControlMode.ResultsRaw:
                        ChangeResultViewVisibility(true);
                        _constructionResultView.ShowValues = false;
                        _framework3D.WireframeModelSceneGroup.Visible = false;
                        break;
                }

                CommitChanges();
            }

            _viewMode = value;
        }

        /// <summary>
        /// Adds or detaches the result view on the scene root, checking membership first so it is
        /// never added twice or extracted when absent.
        /// </summary>
        private void ChangeResultViewVisibility(bool visible)
        {
            if (visible)
            {
                if (!_framework3D.Scene.Root.Children.Contains(_constructionResultView))
                    _framework3D.Scene.Root.Children.Add(_constructionResultView);
            }
            else
            {
                if (_framework3D.Scene.Root.Children.Contains(_constructionResultView))
                    _framework3D.Scene.Root.Children.Extract(_constructionResultView);
            }
        }

        /// <summary>
        /// Copies the camera position stored in the model, as a tuple of vision centre, look
        /// direction and distance, onto the control's camera; with no stored position the camera
        /// keeps its current values but is still assigned to the scene.
        /// </summary>
        public void UpdateCameraByModel()
        {
            var pos = MainForm._mainController.Model.CameraPosition;
            if (pos != null)
            {
                _camera.VisionCenter = pos.Item1;
                _camera.LookDirection = pos.Item2;
                _camera.DistFromVisionCenter = pos.Item3;

                CommitChanges();
            }
            _framework3D.Scene.Camera = _camera;
        }

        /// <summary>
        /// Builds the three MultiTools once, when the first framework arrives; SetStatic3DFramework
        /// wires them to framework data later.
        /// </summary>
        private void InitializeScene()
        {
            if (_framework3D == null)
                return;

            UpdateCameraByModel();

            MultiTool pointAndLineLoadTool = new MultiTool(_framework3D.Scene, this);
            pointAndLineLoadTool.Tools.TryAdd(MultiToolElementType.PointLoad, new PointLoadTool(pointAndLineLoadTool));
            pointAndLineLoadTool.Tools.TryAdd(MultiToolElementType.LineLoad, new LineLoadTool(pointAndLineLoadTool));
            ViewToolsManager.AddTool(ViewToolType.PointLineLoad, pointAndLineLoadTool);

            MultiTool geometryEdit = new MultiTool(_framework3D.Scene, this);
            geometryEdit.Tools.TryAdd(MultiToolElementType.EdgeSelect, new EdgeSelectTool(geometryEdit));

            var edgeMeasurementTool = new EdgeMeasurementTool(geometryEdit);

            // Any edge edit made through this tool resets calculations from the Parameters wizard
            // step, because the geometry those results came from has changed.
            edgeMeasurementTool.EdgeModified += () => { MainForm._mainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false); };
            geometryEdit.Tools.TryAdd(MultiToolElementType.EdgeMeasurment, edgeMeasurementTool);

            geometryEdit.Tools.TryAdd(MultiToolElementType.MeasurmentEdit, new MeasurmentEditTool(geometryEdit));
            geometryEdit.Tools.TryAdd(MultiToolElementType.SupportsEdit, new SupportEditTool(geometryEdit));
            ViewToolsManager.AddTool(ViewToolType.geometryEdit, geometryEdit);

            MultiTool supportsEditOneBeam = new MultiTool(_framework3D.Scene, this);
            SupportEditTool supportEditToolOneBeam = new SupportEditTool(supportsEditOneBeam);
            // The one-beam support editor shows measurements and cannot remove supports, unlike
            // the supports editor in the geometry-edit MultiTool.
            supportEditToolOneBeam.ShowMeasurements = true;
            supportEditToolOneBeam.SupportsRemoveEnabled = false;
            supportsEditOneBeam.Tools.TryAdd(MultiToolElementType.SupportsEdit, supportEditToolOneBeam);
            ViewToolsManager.AddTool(ViewToolType.oneBeamEdit, supportsEditOneBeam);

            // This nested SetStatic3DFramework call runs after _framework3D is set, so it takes
            // the branch for a different framework instead of initialising the scene again.
            if (_frameworkToSet != null)
            {
                SetStatic3DFramework(_frameworkToSet);
                _frameworkToSet = null;
            }
        }

        /// <summary>
        /// Null until SetStatic3DFramework is first called; most methods return early or skip work
        /// while it is null.
        /// </summary>
        Static3DFramework _framework3D;
        bool _mouseMove;

        /// <summary>
        /// Requires a framework to have been set, since it reads the scene directly from it.
        /// </summary>
        internal Scene Scene { get { return _framework3D.Scene; } }

        /// <summary>
        /// Attaches a framework to the control and rebuilds everything drawn from it: scene groups,
        /// tool bindings, window infills and any result view that was waiting for the scene.
        /// </summary>
        internal void SetStatic3DFramework(Static3DFramework static3DFramework)
        {
            if (_framework3D == null)
            {
                _framework3D = static3DFramework;
                InitializeScene();
                // _viewMode is reset to None because ChangeViewMode ignores an unchanged value, so
                // this forces the stored mode to be applied to the new scene.
                ViewControlMode viewModeStored = _viewMode;
                _viewMode = ViewControlMode.None;
                ViewMode = viewModeStored;
            }
            else if (_framework3D != static3DFramework)
            {
                _framework3D = static3DFramework;
                // The new framework's scene takes over the control's existing camera, so the view
                // does not jump when the framework is swapped.
                _framework3D.Scene.Camera = _camera;

                ViewControlMode newViewMode = _viewMode;
                _viewMode = ViewControlMode.None; // to mark change of the mode
                ViewMode = newViewMode;
            }

            // These membership checks let the same groups be attached to each new scene only once,
            // whichever framework is current.
            if (!_framework3D.Scene.Root.Children.Contains(_supportsGroup))
                _framework3D.Scene.Root.Children.Add(_supportsGroup);

            if (!_framework3D.Scene.Root.Children.Contains(_edgeMeasurmentGroup))
            {
                _framework3D.Scene.Root.Children.Add(_edgeMeasurmentGroup);
            }

            if (!_framework3D.Scene.Root.Children.Contains(_pointLoadsGroup))
                _framework3D.Scene.Root.Children.Add(_pointLoadsGroup);
            if (!_framework3D.Scene.Root.Children.Contains(_lineLoadGroup)) // below _pointLoadsGroup because of zDeph
                _framework3D.Scene.Root.Children.Add(_lineLoadGroup);
            if (!_framework3D.Scene.Root.Children.Contains(_windowInfillManager))
                _framework3D.Scene.Root.Children.Add(_windowInfillManager);

            // Cleanup comes before FromList so that supports from an earlier framework do not
            // remain alongside the new ones.
            _supportsGroup.Cleanup();

            // supports modification
            _supportsGroup.FromList(static3DFramework.Supports, MaterialContext);

            _pointLoadsGroup.Cleanup();
            // The size manager must be set before FromList so that the new point loads are sized
            // against it.
            _pointLoadsGroup.SetSizeManager(_loadToSizeManager);
            _pointLoadsGroup.FromList(static3DFramework.PointLoads, static3DFramework.Wireframe, _framework3D, MaterialContext);

            var pointLoadTool = MultiToolHelper.GetPointLoadTool(ViewToolsManager);
            if (pointLoadTool != null)
                pointLoadTool.Initialize(_pointLoadsGroup, static3DFramework, MaterialContext);

            _lineLoadGroup.Cleanup();
            _lineLoadGroup.Initialize(_loadToSizeManager, MaterialContext);
            // The size manager gets the framework before the line loads are read in, and
            // UpdateSize runs only after both load groups are filled, so both are scaled against
            // the same framework.
            _loadToSizeManager.SetFramework(static3DFramework);
            _lineLoadGroup.FromList(static3DFramework.LineLoads);

            var lineLoadTool = MultiToolHelper.GetLineLoadTool(ViewToolsManager);
            if (lineLoadTool != null)
                lineLoadTool.Initialize(_lineLoadGroup, static3DFramework);

            _loadToSizeManager.UpdateSize(false);

            // Each sub-tool is looked up and type-checked on its own; a missing or mistyped entry
            // is simply skipped, and later tools then receive null for the tools they depend on.
            MultiTool geometryEditTools = ViewToolsManager.GetTool(ViewToolType.geometryEdit) as MultiTool;
            if (geometryEditTools != null)
            {
                MultiToolElement subTool;
                EdgeSelectTool edgeSelectTool = null;
                if (geometryEditTools.Tools.TryGetValue(MultiToolElementType.EdgeSelect, out subTool))
                {
                    edgeSelectTool = subTool as EdgeSelectTool;
                    if (edgeSelectTool != null)
                    {
                        edgeSelectTool.Initialize(static3DFramework, _edgeMeasurmentGroup, MaterialContext);
                        // The edit manager is given both the select tool and the measurement tool,
                        // so that ApplyChanges in UpdateNative can reach the edits made through
                        // them.
                        if (_edgeEditManager != null)
                            _edgeEditManager.SetEdgeSelectTool(edgeSelectTool);
                    }
                }

                EdgeMeasurementTool edgeMeasurementTool = null;
                if (geometryEditTools.Tools.TryGetValue(MultiToolElementType.EdgeMeasurment, out subTool))
                {
                    edgeMeasurementTool = subTool as EdgeMeasurementTool;
                    if (edgeMeasurementTool != null)
                    {
                        if (_edgeEditManager != null)
                        {
                            _edgeEditManager.SetEdgeMeasurementTool(edgeMeasurementTool);
                        }

                        edgeMeasurementTool.Initialize(_edgeEditManager, static3DFramework, _edgeMeasurmentGroup, MaterialContext);
                        edgeMeasurementTool.SetEdgeSelectTool(edgeSelectTool);
                        // Dimensions are rebuilt for the new framework right after the tool is
                        // wired up.
                        edgeMeasurementTool.RefreshDimensions(false);
                    }
                }

                if (geometryEditTools.Tools.TryGetValue(MultiToolElementType.MeasurmentEdit, out subTool))
                {
                    MeasurmentEditTool measurmentEditTool = subTool as MeasurmentEditTool;
                    if (measurmentEditTool != null)
                    {
                        // The measurement edit tool receives the measurement tool and the select
                        // tool found above, either of which may be null.
                        measurmentEditTool.Initialize(static3DFramework, _edgeMeasurmentGroup, edgeMeasurementTool, edgeSelectTool);
                    }
                }

                if (geometryEditTools.Tools.TryGetValue(MultiToolElementType.SupportsEdit, out subTool))
                {
                    SupportEditTool supportEditTool = subTool as SupportEditTool;
                    if (supportEditTool != null)
                    {
                        supportEditTool.Initialize(_supportsGroup, static3DFramework);
                    }
                }
            }

            // The one-beam editor is separate from the geometry-edit supports tool but edits the
            // same supports group.
            MultiTool supportEditToolOneBeam = ViewToolsManager.GetTool(ViewToolType.oneBeamEdit) as MultiTool;
            MultiToolElement element;
            if (supportEditToolOneBeam != null && supportEditToolOneBeam.Tools.TryGetValue(MultiToolElementType.SupportsEdit, out element))
            {
                SupportEditTool supportEditTool = element as SupportEditTool;
                if (supportEditTool != null)
                {
                    supportEditTool.Initialize(_supportsGroup, static3DFramework);
                }
            }

            SceneContextMenuManager.Initialize(_edgeEditManager);

            _windowInfillManager.Initialize(static3DFramework, MainForm._mainController.Model.ShapeModel);
            // Infills are recreated from the framework and the current shape model each time a
            // framework is attached.
            _windowInfillManager.CreateInfils();

            _framework3D.Update();

            CommitChanges();

            // A result view requested while no scene existed is built now that the scene is ready,
            // and it is built only once.
            if (_pendingResultViewBeams != null)
            {
                CreateNewResultView(_pendingResultViewBeams);
                _pendingResultViewBeams = null;
            }
        }
        /// <summary>
        /// Sets up docking and the background colour, creates the camera with GridSlide turned off,
        /// and replaces the tool list with a NavigateTool bound to that camera, which becomes the
        /// fixed first tool.
        /// </summary>
        private void InitializeControl()
        {
            SuspendLayout();
            this.BackColor = System.Drawing.Color.White;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StaticCalculation3DControl";

            _camera = new Camera(Width, Height, new vec3(0f, 0f, 0f), 6000f, 0f, 2.3561945f);
            _camera.GridSlide = false;

            Tools.Clear();
            Tools.Add(new Presentation.StaticConstruction.View3d.Tool.NavigateTool(_camera));

            ResumeLayout();
        }

        /// <summary>
        /// Hides every scene group and detaches the result view; the groups themselves stay
        /// attached to the scene root.
        /// </summary>
        private void ClearSceneRoot()
        {
            if (_framework3D == null)
            {
                return;
            }

            _pointLoadsGroup.IsVisible = false;
            _lineLoadGroup.IsVisible = false;
            _edgeMeasurmentGroup.IsVisible = false;
            _supportsGroup.IsVisible = false;
            _windowInfillManager.IsVisible = false;
            ChangeResultViewVisibility(false);
        }

        /// <summary>
        /// Applies pending edge edits to the framework before converting the model, so the
        /// conversion sees the edited geometry.
        /// </summary>
        public void UpdateNative(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            if (_framework3D == null)
                return;

            if (_edgeEditManager != null)
                _edgeEditManager.ApplyChanges(_framework3D);

            ShapeGeometryHelper.Internal3DFrameworkToNative(model);

        }

        /// <summary>
        /// Mirror of UpdateCameraByModel: stores the scene camera's centre, direction and distance
        /// in the model as a tuple so the view can be restored later.
        /// </summary>
        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            vec3 visionCenter = _framework3D.Scene.Camera.VisionCenter;
            vec3 lookDirection = _framework3D.Scene.Camera.LookDirection;
            float distFromVisionCenter = _framework3D.Scene.Camera.DistFromVisionCenter;

            model.CameraPosition = new System.Tuple<vec3, vec3, float>(visionCenter, lookDirection, distFromVisionCenter);
        }

        /// <summary>
        /// Tears the control down in order: background result generation is cancelled and awaited
        /// first so it cannot touch the result view after release, then the edit manager and
        /// measurements are cleaned up, the key hook is removed, and the result view and scene are
        /// released before the control is disposed.
        /// </summary>
        public void CloseApplication()
        {
            this.ResultViewGenerateCancelWait();

            if (_edgeEditManager != null)
                _edgeEditManager.Dispose();

            _edgeMeasurmentGroup.Cleanup();

            this.MainForm.OnProcessKeyPreview -= OnProcessKeyPreview;

            MultiToolElement selectTool;
            if ((this.ViewToolsManager.GetTool(ViewToolType.geometryEdit) as MultiTool).Tools.TryGetValue(MultiToolElementType.EdgeMeasurment, out selectTool) && selectTool is EdgeMeasurementTool)
            {
                (selectTool as EdgeMeasurementTool).EdgeModified -= () => { this.MainForm._mainController.ResetAvailableStep(StaticConstructionWizardStep.Geometry); };
            }

            this.ChangeResultViewVisibility(false);
            _constructionResultView.Postrender();
            _constructionResultView.Release();

            this._framework3D.Scene.Postrender();
            this._framework3D.Scene.Release();

            this.Dispose();
        }

        public void CreateNewResultView(CancelRequestHandle cancelHandle)
        {
            CreateNewResultView(cancelHandle, null);
        }

        public void CreateNewResultView(List<StaticBeamResult> beams)
        {
            CreateNewResultView(null, beams);
        }

        /// <summary>
        /// Prepares a result view for the given beams and starts its calculation on a background
        /// task; if the scene is not ready, the beams are kept and SetStatic3DFramework builds the
        /// view later.
        /// </summary>
        public void CreateNewResultView(CancelRequestHandle cancelHandle, List<StaticBeamResult> beams)
        {
            if (_framework3D != null && _framework3D.Scene == null)
            {
                _pendingResultViewBeams = beams;
                return;
            }

            var min = vec3.Zero;
            var max = vec3.Zero;
            _framework3D.SceneNodesMinMax(ref min, ref max);
            // The construction size is the length of the bounding-box diagonal; for example, min
            // (0,0,0) and max (3000,4000,0) give 5000.
            float constructionSize = (min - max).Length;

            // Any generation still running is cancelled and awaited before the shared result view
            // is reinitialised.
            this.ResultViewGenerateCancelWait();

            if (cancelHandle != null && cancelHandle.CancelRequested)
            {
                return;
            }

            _constructionResultView.Initialize(beams, MaterialContext);

            // Re-applies the current results mode so ChangeViewMode picks up the newly initialised
            // view.
            if (ViewMode == ViewControlMode.Results || ViewMode == ViewControlMode.ResultsWithoutSupports
                || ViewMode == ViewControlMode.ResultsWithoutValues || ViewMode == ViewControlMode.ResultsWithoutValuesAndSupports)
            {
                ViewControlMode modeStored = ViewMode;
                _viewMode = ViewControlMode.None;
                ViewMode = modeStored;
            }

            if (cancelHandle != null && cancelHandle.CancelRequested)
            {
                return;
            }

            _resultViewGenerate = new Task(() =>
            {
                try
                {
                    // The result view itself is passed as the cancel handle, and if the
                    // calculation throws, the view is marked terminated instead of the exception
                    // escaping the task.
                    ResultViewGenerationTask(_constructionResultView, constructionSize);
                }
                catch
                {
                    _constructionResultView.SetTerminated();
                }
            });

            _resultViewGenerate.Start();
        }
        /// <summary>
        /// Runs on the worker thread and calculates the result view, reporting progress to the main
        /// controller; all scene and view-mode changes afterwards are posted to the UI thread.
        /// </summary>
        void ResultViewGenerationTask(CancelRequestHandle cancelHandle, float constructionSize)
        {

            _constructionResultView.Calculate(constructionSize, this.TextViewManager, cancelHandle, this.MainForm._mainController.ReportValidationProgress);

            // After a cancelled run no redraw is posted.
            if (cancelHandle != null && cancelHandle.CancelRequested)
            {
                return;
            }

            BeginInvoke((MethodInvoker)(() =>
            {
                // The control may have been closed while the calculation ran, so the posted work
                // stops if it was disposed.
                if (IsDisposed)
                    return;

                if (ViewMode == ViewControlMode.Results || ViewMode == ViewControlMode.ResultsWithoutSupports
                    || ViewMode == ViewControlMode.ResultsWithoutValues || ViewMode == ViewControlMode.ResultsWithoutValuesAndSupports)
                {
                    ViewControlMode modeStored = ViewMode;
                    _viewMode = ViewControlMode.None;
                    ViewMode = modeStored;
                }

                this.CommitChanges();
            }));


        }

        /// <summary>
        /// A right press clears the drag flag, and a right-button move sets it, so MouseUp can tell
        /// a click from a drag.
        /// </summary>
        private void StaticCalculation3DControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                _mouseMove = false;
        }

        private void StaticCalculation3DControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                _mouseMove = true;
        }

        private void StaticCalculation3DControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The context menu opens only for a right click with no movement in between; every
            // button release then moves focus.
            if (e.Button == MouseButtons.Right)
            {
                if (!_mouseMove)
                    SceneContextMenuManager.Show();
            }
            SetFocus();
        }

        /// <summary>
        /// Keeps keyboard focus in a hidden text box that is created on first use and added to the
        /// parent, so the parent must exist by the first call.
        /// </summary>
        public void SetFocus(bool forceSetFocus = false)
        {
            if (_focusContainer == null)
            {
                _focusContainer = new TextBox();
                _focusContainer.Visible = false;
                this.Parent.Controls.Add(_focusContainer);
                _focusContainer.SendToBack();
            }

            // Focus is taken when CatchFocus is set or when the caller forces it, and ResetText
            // first clears anything typed into the box.
            if (this.CatchFocus | forceSetFocus == true)
            {
                _focusContainer.ResetText();
                _focusContainer.Select();
            }
        }

        Task _resultViewGenerate;

        /// <summary>
        /// Returns at once when no generation is running; otherwise it asks the result view to
        /// cancel, blocks until the task ends, and then waits for the form to finish initialising.
        /// </summary>
        public void ResultViewGenerateCancelWait()
        {
            if (_resultViewGenerate == null || _resultViewGenerate.IsCompleted)
                return;


            this._constructionResultView.RequestCancel();
            _resultViewGenerate.Wait();

            MainForm._mainController.WaitForFormInitialization();
        }

        private void OnProcessKeyPreview(ref Message m)
        {
            // The key code is read from WParam: Home recentres the camera on the construction, and
            // the Apps key or F1 opens the scene context menu.
            switch ((Keys)m.WParam)
            {
                case Keys.Home:
                    this.CenterSceneOnConstruction();
                    break;

                case Keys.Apps:
                case Keys.F1:
                    this.SceneContextMenuManager.Show();
                    break;
            }
        }

        /// <summary>
        /// Marks the whole scene for update and repaints the control, so every change to the scene
        /// or camera ends with this call.
        /// </summary>
        private void CommitChanges()
        {
            if (_framework3D != null)
            {
                _framework3D.Scene.Invalidate(_framework3D.Scene.Root);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Fits the camera to the scene root, doing nothing until a framework with a scene, root
        /// and camera exists.
        /// </summary>
        public void CenterSceneOnConstruction()
        {
            if (_framework3D == null || _framework3D.Scene == null || _framework3D.Scene.Root == null || _framework3D.Scene.Camera == null)
                return;

            _framework3D.Scene.Camera.Focus(_framework3D.Scene, _framework3D.Scene.Root);

            this.CommitChanges();
        }

        Camera _camera;

        /// <summary>
        /// Generates wiframe and result view bitmaps for report generation
        /// </summary>
        public void GenerateReportSceneViews(out System.Drawing.Bitmap constructionView, out System.Drawing.Bitmap resultView, out System.Drawing.Bitmap resultWithoutValuesView)
        {
            // wait for form initialization
            MainForm._mainController.WaitForFormInitialization();

            // construction view
            var elements = new List<GraphElement>();

            // add all construction elements
            elements.AddRange(_pointLoadsGroup.Children);
            // The list starts with the construction elements: loads, measurements, infills and the
            // wireframe.
            elements.AddRange(_lineLoadGroup.Children);
            elements.AddRange(_edgeMeasurmentGroup.Children);
            elements.AddRange(_windowInfillManager.Children);
            elements.AddRange(_framework3D.WireframeModelSceneGroup.Children);

            // Supports are left out of report images for rectangle and circle shapes.
            if (ShapeType != ShapeType.Rectangle
              && ShapeType != ShapeType.Circle)
                elements.AddRange(_supportsGroup.Children);

            constructionView = this.ElementsToBitmap(elements);

            // wait for a result view generation complete
            _resultViewGenerate?.Wait();

            // without values
            elements.Clear();
            elements.AddRange(_edgeMeasurmentGroup.Children);
            // The bitmap without values uses the result view's main group; the values group is
            // then appended to the same list to produce the full result bitmap.
            elements.Add(_constructionResultView.MainGroup);

            if (ShapeType != ShapeType.Rectangle
              && ShapeType != ShapeType.Circle)
                elements.AddRange(_supportsGroup.Children);

            resultWithoutValuesView = this.ElementsToBitmap(elements);

            elements.Add(_constructionResultView.ValuesGroup);
            resultView = this.ElementsToBitmap(elements);
        }
        /// <summary>
        /// Renders the given elements off-screen into a bitmap whose size is read from the STATICS
        /// section of the configuration, 650 by 650 pixels by default.
        /// </summary>
        private System.Drawing.Bitmap ElementsToBitmap(List<GraphElement> elements)
        {
            int bitmapWidth = Kernel.dotnet.HN_ConfigurationFile.GetINIInt("STATICS", "BITMAP_WIDTH", 650);
            int bitmapHeight = Kernel.dotnet.HN_ConfigurationFile.GetINIInt("STATICS", "BITMAP_HEIGHT", 650);

            bool isOpenGL = base.Context is GlContext;
            bool isDirectX = base.Context is DxContext;

            // Without an OpenGL or DirectX context, a blank bitmap of the configured size is
            // returned.
            if (!isOpenGL && !isDirectX)
            {
                return new System.Drawing.Bitmap(bitmapWidth, bitmapHeight);
            }

            Context ctx = base.Context;

            int orgWidth = ctx.GetWidth();
            int orgHeight = ctx.GetHeight();

            // The context is resized to the bitmap size only for this render and restored to its
            // original size afterwards.
            ctx.SetSize(bitmapWidth, bitmapHeight);

            // construct a new scene
            Scene scene = new Scene();
            // A temporary scene borrows the live elements, and they are extracted again before
            // that scene is released so they remain usable in the live view.
            foreach (var element in elements)
            {
                scene.Root.Children.Add(element);
            }

            // initialize the scene properly
            scene.Camera = new Camera(bitmapWidth, bitmapHeight,
                _camera.VisionCenter, _camera.DistFromVisionCenter, 0, 0);
            // The temporary camera copies the live camera's centre, distance and look direction,
            // and then Focus fits it to the borrowed elements.
            scene.Camera.LookDirection = _camera.LookDirection;

            scene.Camera.Focus(scene, scene.Root);
            scene.Invalidate(scene.Root);

            System.Drawing.Bitmap bitmap = null;

            if (isOpenGL)
            {
                GlContext ogl = base.Context as GlContext;
                bitmap = RenderUtil.RenderToBitmapGL(scene, ogl.mHDC, ogl.mHGLRC, bitmapWidth, bitmapHeight, 100000000);
            }
            else if (isDirectX)
            {
                DxContext ctxDx = base.Context as DxContext;
                bitmap = RenderUtil.RenderToBitmapDX(scene, ctxDx, bitmapWidth, bitmapHeight);
            }
            else
                bitmap = new System.Drawing.Bitmap(bitmapWidth, bitmapHeight);

            ctx.SetSize(orgWidth, orgHeight);

            // Extracting the elements, rather than releasing them, leaves them owned by the live
            // groups.
            while (scene.Root.Children.Count > 0)
                scene.Root.Children.ExtractAt(0);

            scene.Postrender();
            scene.Release();
            return bitmap;
        }

        /// <summary>
        /// Reports whether any pixel in a 5-pixel band along each edge differs from the control's
        /// background colour; a 650 by 650 bitmap, for example, checks rows 0 to 4 and 645 to 649
        /// and the matching columns.
        /// </summary>
        private bool HaveBorder(ref System.Drawing.Bitmap bmp)
        {
            System.Drawing.Color c = this.BackColor;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < 5; y++)
                {
                    if (!ArePixelsIdentical(ref bmp, x, y, ref c))
                        return true;

                    if (!ArePixelsIdentical(ref bmp, x, bmp.Height - 1 - y, ref c))
                        return true;
                }
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < 5; x++)
                {
                    if (!ArePixelsIdentical(ref bmp, x, y, ref c))
                        return true;

                    if (!ArePixelsIdentical(ref bmp, bmp.Width - 1 - x, y, ref c))
                        return true;
                }

            return false;
        }

        /// <summary>
        /// Compares all four ARGB channels, so a pixel matches only if its alpha also matches the
        /// colour.
        /// </summary>
        private bool ArePixelsIdentical(ref System.Drawing.Bitmap bmp, int x, int y, ref System.Drawing.Color c)
        {
            System.Drawing.Color pixC = bmp.GetPixel(x, y);
            return pixC.R == c.R && pixC.B == c.B && pixC.G == c.G && pixC.A == c.A;
        }

        Static3DFramework _frameworkToSet;
        System.Windows.Forms.Control _focusContainer;
        private ViewControlMode _viewMode;
        /// <summary>
        /// Holds the beams that CreateNewResultView received before a scene existed;
        /// SetStatic3DFramework builds their view and clears this field.
        /// </summary>
        List<StaticBeamResult> _pendingResultViewBeams;
    }
}
