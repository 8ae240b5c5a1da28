/*
 * Runs a step-by-step wizard. It tracks the current step and the furthest step reached, moves
 * model data into and out of the form registered for each step, and drives the main form, ribbon
 * and 3D view tools. Initialize must be called with the form and ribbon before any step change,
 * and SetComponentsLoadingController must be called before the wait methods. StepChange saves the
 * current form to the model, switches step, loads the new form from the model, shows it, then
 * updates buttons, viewer mode and enabled tools. ResetCalculations clears model data owned by a
 * step and, if asked, by every later step, lowering the furthest reachable step.
 */
using System;
using Kernel.dotnet;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Ribbon;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.StaticConstruction.View3d.Tool;
using HN_Scene = Kernel.dotnet.HN_Scene;
using ModelWrapper = Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Controller
{
    public class StaticConstructionMainController
    {
        //gui stuff
        private Dictionary<StaticConstructionWizardStep, IWizardStepForm> _controls;
        private StaticConstructionRibbon _ribbon;
        #region UI Access Properties
        // all variables should be controlled by controller
        // this is the only way for controller to interact with IU
        internal StaticCalculationMainForm _mainForm { get; private set; }
        /// <summary>
        /// Starts at Description and is changed only by StepChange.
        /// </summary>
        internal StaticConstructionWizardStep _currentStep { get; private set; }
        /// <summary>
        /// The furthest step the ribbon lets the user reach. Every change is copied as a byte into
        /// Model.MaxStep. ShowWizardStep raises it, while ResetAvailableStep and ResetCalculations
        /// can lower it.
        /// </summary>
        internal StaticConstructionWizardStep _maxActiveStep { get; private set; }

        public HN_Scene Scene { get; private set; }

        public StaticConstructionGeometryController StaticConstructionGeometryController { get; internal set; }
        #endregion

        //model
        internal ModelWrapper.StaticConstruction Model { get; private set; }
        /// <summary>
        /// Forwards to the main form, so reading it before Initialize dereferences a null form.
        /// </summary>
        public virtual ViewToolsManager ViewToolsManager
        {
            get { return _mainForm.ViewToolsManager; }
        }

        //UI
        public delegate void FormProcessKeyPreview(ref Message m);
        /// <summary>
        /// Subscribers get the same message reference the main form passes in, so they can change
        /// the message in place.
        /// </summary>
        public event FormProcessKeyPreview OnProcessKeyPreview;

        #region init

        /// <summary>
        /// Create main controller for Static application
        /// </summary>
        /// <param name="model">Model must be already load from file</param>
        public StaticConstructionMainController(ModelWrapper.StaticConstruction model)
        {
            Model = model;
            _controls = new Dictionary<StaticConstructionWizardStep, IWizardStepForm>();
            _currentStep = StaticConstructionWizardStep.Description;
            // The stored byte is cast straight to the enum, so 0 is Description and 8 is Report.
            _maxActiveStep = (StaticConstructionWizardStep) Model.MaxStep;

            Scene = new HN_Scene();
            Scene.OnMouseClickAction += () =>
            {

            };
        }

        public void Initialize(StaticCalculationMainForm mainForm, StaticConstructionRibbon ribbon)
        {
            _mainForm = mainForm;
            _ribbon = ribbon;

            // A viewer mode is picked only when geometry is already loaded. The two rectangle
            // shapes get the mode without supports and every other shape gets the plain framework
            // mode, the same rule UpdateViewControlMode uses outside the result steps.
            if (Model.GeometryLoaded)
            {
                switch (Model.ShapeModel.ShapeType)
                {
                    case ShapeType.SHAPE_TYPE_RECTANGLE_WITHOUT_ARCH:
                    case ShapeType.SHAPE_TYPE_RECTANGLE_WITH_FULL_ARCH:
                        _mainForm.ViewerMode = ViewControlMode.FrameworkWithoutSupports;
                        break;
                    default:
                        _mainForm.ViewerMode = ViewControlMode.Framework;
                        break;
                }
            }

            // CloseApplication removes this handler again.
            _mainForm.OnProcessKeyPreview += _mainForm_OnProcessKeyPreview;
        }

        /// <summary>
        /// Never cleared in this class once set. ShowWizardStep waits on it before showing
        /// Validation or Report.
        /// </summary>
        private bool _resultViewInitialized;
        public void InitializeResultView(CancelRequestHandle cancelHandle = null)
        {
            // Set before any check, so ShowWizardStep stops waiting even when the material check
            // or a cancel ends this method early.
            _resultViewInitialized = true;

            if (!Model.GetStaticResource().ValidateAluMaterial())
            {
                //reset validation result, report step, so when a result view fails, GUI won't display last results
                _mainForm.Invoke((System.Delegate) new System.Windows.Forms.MethodInvoker(() => {
                    // Resets Validation and then Report and lowers the max step to Resources.
                    // Because ifIsSuccessor is true, nothing happens while the max step is still
                    // before Validation. Invoke runs this on the form's thread and blocks until it
                    // finishes.
                    ResetCalculations(StaticConstructionWizardStep.Validation, /*setMaxStep*/ true, true);
                }));
                return;
            }

            if (Model.ValidationSuccess)
            {
                Static3DFrameworkToNative();
                StaticCalculationHelper helper = new StaticCalculationHelper(Model);
                string results = "";
                helper.VerificateProfiles(false, ref results);

                // Profiles are verified before this check, so a cancel only skips building the
                // result view.
                if (cancelHandle != null && cancelHandle.CancelRequested)
                    return;
                
                SetResultView(cancelHandle);
            }
        }

        private StaticConstructionComponentsLoadingController _componentsLoadingController;

        internal void SetComponentsLoadingController(StaticConstructionComponentsLoadingController ctr)
        {
            _componentsLoadingController = ctr;
        }

        public bool IsDuringFormInitialization()
        {
            // Throws if SetComponentsLoadingController was never called.
            return !_componentsLoadingController.WorkFinished;
        }

        public void WaitForFormInitialization()
        {
            _componentsLoadingController.Wait();
        }

        /// <summary>
        /// Blocks until component loading is finished, then asks the form to cancel any result view
        /// generation and wait for it.
        /// </summary>
        public void PrepareForConstructionChange()
        {
            WaitForFormInitialization();
            
            _mainForm.ResultViewGenerateCancelWait();
        }

        void _mainForm_OnProcessKeyPreview(ref Message m)
        {
            if (OnProcessKeyPreview != null)
            {
                OnProcessKeyPreview(ref m);
            }
        }
        #endregion
        #region model stuff
        public void UpdateStatic3DFramework()
        {
            _mainForm.SetStatic3DFramework(Model.Framework);
        }

        public void UpdateGeometryModel()
        {
            ShapeGeometryHelper helper = new ShapeGeometryHelper();
            helper.UpdateGeometry(Model);
        }

        /// <summary>
        /// Rebuilds Model.Framework from native data and displays it. On the Geometry step it also
        /// hands the new panels to the active geometry form.
        /// </summary>
        public void UpdateViewFromNative(bool withDimensions = false)
        {
            ShapeGeometryHelper.UpdateInternal3DFramework(Model);
            _mainForm.SetStatic3DFramework(Model.Framework);
            if (_currentStep == StaticConstructionWizardStep.Geometry)
            {
                var currentForm = StaticConstructionGeometryController.GetActiveForm();
                currentForm.SetPanels(Model.Framework.Panels);
            }

            // Dimensions are refreshed only when the geometry edit tool is a MultiTool holding an
            // EdgeMeasurment element that is an EdgeMeasurementTool. Otherwise this is skipped
            // without error.
            if (withDimensions)
            {
                var geometryEditTool = ViewToolsManager.GetTool(ViewToolType.geometryEdit) as MultiTool;
                MultiToolElement measurementEditTool;
                if (geometryEditTool != null && geometryEditTool.Tools.TryGetValue(MultiToolElementType.EdgeMeasurment, out measurementEditTool))
                {
                    var tool = measurementEditTool as EdgeMeasurementTool;
                    if (tool != null)
                        tool.RefreshDimensions(true);
                }
            }
        }

        /// <summary>
        /// Works in the direction opposite to UpdateViewFromNative: the wireframe is rebuilt from
        /// the managed framework before display.
        /// </summary>
        public void UpdateView()
        {
            //called from geometry tool.
            Model.Framework.UpdateWireframeModel();
            _mainForm.SetStatic3DFramework(Model.Framework);

            if (_currentStep == StaticConstructionWizardStep.Geometry)
            {
                var form = StaticConstructionGeometryController.GetActiveForm();
                // The shape model is replaced only by a model the form reports as valid, so an
                // invalid edit leaves the previous shape in place.
                if (form.ModelIsValid())
                    Model.ShapeModel = form.GetModel();
            }
        }
        
        /// <summary>
        /// Blocks the calling thread, polling every 20 ms, until the current step's form is
        /// initialized. For Validation and Report it also waits until InitializeResultView has
        /// started. Other forms are hidden only once initialized, and all visibility changes sit
        /// between BeginStepChange and EndStepChange.
        /// </summary>
        public void ShowWizardStep()
        {
            _mainForm.BeginStepChange();
            _ribbon.SetActiveStep(_currentStep);
            foreach (KeyValuePair<StaticConstructionWizardStep, IWizardStepForm> x in _controls)
            {
                if (x.Key == _currentStep)
                {
                    while(!x.Value.HasBeenInitialized())
                        Thread.Sleep(20);
                    
                    if (StaticConstructionWizardStepHelper.IsSuccessor(x.Key, StaticConstructionWizardStep.Resources))
                    {
                        while (!_resultViewInitialized)
                            Thread.Sleep(20);
                    }

                    x.Value.SetVisible(true);
                }
                else
                {
                    if (x.Value.HasBeenInitialized())
                        x.Value.SetVisible(false);
                }
                
            }
            _mainForm.EndStepChange();

            // Raises the max step only. For example, with max Parameters and current Elements, it
            // becomes Elements and Model.MaxStep becomes 4.
            if (StaticConstructionWizardStepHelper.IsSuccessor(_currentStep, _maxActiveStep))
            {
                _maxActiveStep = _currentStep;
                Model.MaxStep = (byte)_maxActiveStep;
            }
            _ribbon.SetAvailableStep(_maxActiveStep);
        }

        /// <summary>
        /// Sets the max step unconditionally, so it can raise it as well as lower it.
        /// </summary>
        public void ResetAvailableStep(StaticConstructionWizardStep step)
        {
            _maxActiveStep = step;
            Model.MaxStep = (byte)_maxActiveStep;
            _ribbon.SetAvailableStep(_maxActiveStep);
        }

        public void AddWizardPanel(StaticConstructionWizardStep step, IWizardStepForm control)
        {
            _controls.Add(step, control);
        }
        #endregion
        public void ResetCalculations(StaticConstructionWizardStep step, bool setMaxStep = false, bool ifIsSuccessor = false)
        {
            // With ifIsSuccessor, a step beyond the furthest reached step is left alone. For
            // example, resetting Validation while the max is Calculation does nothing, but
            // resetting Validation while the max is Validation does run.
            if (ifIsSuccessor && step != _maxActiveStep && StaticConstructionWizardStepHelper.IsSuccessor(step, _maxActiveStep))
                return;

            // The form's values are reset only when it is registered and initialized. The model
            // fields below are cleared either way.
            if (_controls.ContainsKey(step) && _controls[step].HasBeenInitialized()) 
                _controls[step].ResetValues();
            
            switch (step)
            {
                case StaticConstructionWizardStep.Geometry:
                    Model.DivideMullionsInsteadTransoms = false;
                    break;

                // Puts parameter data back to defaults: empty wind results and settings, highest
                // loads of -1, empty load arrays, safety factors of 1.5, an absolute glazing block
                // distance of 150.0, and displacement limits enabled.
                case StaticConstructionWizardStep.Parameters:
                    Model.WindLoadResults = "";
                    Model.WindLoadSettings = "";

                    Model.HighestWindLoad = -1;
                    Model.HighestSnowLoad = -1;
                    Model.WindLoads = new double[0];
                    Model.SnowLoads = new double[0];

                    Model.LimitChannelDisplacements = new StaticLimitChannelDisplacement();
                    Model.SafetyFactWind = 1.5;
                    Model.SafetyFactSnow = 1.5;

                    // For the one-beam shape it also clears supports, loads and load cases and
                    // sets both end supports back to Type1.
                    if (Model.ShapeModel.ShapeType == ShapeType.SHAPE_TYPE_ONE_BEAM)
                    {                        
                        var oneBeamModel = Model.ShapeModel as BeamModel;
                        oneBeamModel.Supports = new List<double>();
                        oneBeamModel.Loads = new List<StaticBeamLoad>();
                        oneBeamModel.LoadCases = new List<StaticBeamLoadCase>();

                        oneBeamModel.BeginSupportType = BeamLoadSupportType.Type1;
                        oneBeamModel.EndSupportType = BeamLoadSupportType.Type1;
                    }

                    Model.GlazingBlockIsRelative = false;
                    Model.GlazingBlockDistance = 150.0;
                    Model.DisplacementLimitsEnabled = true;

                    break;

                case StaticConstructionWizardStep.Calculation:
                    Model.SectionMinMaxValuesList = null;
                    Model.CalculationResults = "";
                    Model.CalculationSuccess = false;
                    break;

                case StaticConstructionWizardStep.Resources:
                   // Selected profile lists are cleared, and the emptied resource pushed to
                   // native, only when the current step is Shape. On any other step a Resources
                   // reset leaves the model untouched.
                   if (_currentStep == StaticConstructionWizardStep.Shape) //On Shape wizard step, delete all selected profiles
                   {
                       Model.GetStaticResource().GetRafters().Clear();
                       Model.GetStaticResource().GetMullions().Clear();
                       Model.GetStaticResource().GetTransomsFasade().Clear();
                       Model.GetStaticResource().GetTransomsRoof().Clear();
                       Model.GetStaticResource().GetPurlins().Clear();
                       Model.GetStaticResource().ToNative();
                   }
                    break;

                case StaticConstructionWizardStep.Validation:
                    Model.ValidationResults = "";
                    // Also replaces the result view with an empty one, with no beam results
                    // passed.
                    _mainForm.CreateNewResultView();
                    Model.ValidationSuccess = false;
                    break;
            }

            // Lowers the max step to the step before the one reset, but only when the max is
            // currently after it. It then resets each later step in order through Report, without
            // setMaxStep, so recursion goes one level deep. For example,
            // ResetCalculations(Calculation, true) with max Report sets max to Elements, then
            // resets Resources, Validation and Report.
            if (setMaxStep)
            {
                StaticConstructionWizardStep prevStep = StaticConstructionWizardStepHelper.Previous(step);
                if (StaticConstructionWizardStepHelper.IsSuccessor(_maxActiveStep, prevStep))
                {
                    _maxActiveStep = prevStep;
                    Model.MaxStep = (byte)_maxActiveStep;
                    _ribbon.SetAvailableStep(_maxActiveStep);
                }

                while (!StaticConstructionWizardStepHelper.IsLast(step))
                    ResetCalculations(step = StaticConstructionWizardStepHelper.Next(step));
            }
        }

        public void ReloadModel(ModelWrapper.StaticConstruction model)
        {
        }

        #region change steps
        public void NextStep()
        {
            // Next(Report) is Report, so StepChange returns at once on the last step.
            var nextStep = StaticConstructionWizardStepHelper.Next(_currentStep);
            StepChange(nextStep);
        }

        public void PrevStep()
        {
            // Previous(Description) is Description, so this does nothing on the first step.
            var prevStep = StaticConstructionWizardStepHelper.Previous(_currentStep);
            StepChange(prevStep);
        }
        /// <summary>
        /// Forward moves are refused while the current form reports an invalid model, and backward
        /// moves skip that check. The current form saves to the model before _currentStep changes,
        /// and the new form loads after it changes. Swapping that order would make a form read or
        /// write the wrong step's data.
        /// </summary>
        public void StepChange(StaticConstructionWizardStep step)
        {
            if (_currentStep == step)
                return;

            //if new step is successor of current step, current model must be valid
            if (StaticConstructionWizardStepHelper.IsSuccessor(step, _currentStep) && !_controls[_currentStep].ModelIsValid())
                return;

            //update step
            UpdateToModel();
            ExecuteBeforeStepChange(step);

            _currentStep = step;
            UpdateFromModel();
            ShowWizardStep();

            EndMainFormUpdate();
            SetEnabledViewTools();
        }
        #endregion

        /// <summary>
        /// Disables the active tool before saving, then writes the current form and the framework,
        /// and finally lets the main form write its own state.
        /// </summary>
        public void SaveToModel()
        {
            ViewToolsManager.DisableTool();
            UpdateToModel();
            _mainForm.UpdateToModel(Model);
        }

        internal void UpdateToModel()
        {
            // Returns at once after CloseApplication has cleared Model.
            if (Model == null)
                return;

            var current = _controls[_currentStep];
            // A form not yet initialized is skipped, but the framework is still pushed to native.
            if (current.HasBeenInitialized())
            {
                current.UpdateToModel(Model);
            }

            Static3DFrameworkToNative();
        }

        internal void UpdateFromModel()
        {
            if (Model == null)
                return;

            var current = _controls[_currentStep];
            if (current.HasBeenInitialized())
            {
                current.UpdateFromModel(Model);
            }
        }

        void ExecuteBeforeStepChange(StaticConstructionWizardStep nextStep)
        {
        }
        #region app
        public void CloseApplication()
        {
            ViewToolsManager.DisableTool();
            _mainForm.CloseApplication();
            _mainForm.OnProcessKeyPreview -= _mainForm_OnProcessKeyPreview;
            // After this, UpdateToModel and UpdateFromModel return at once, while members that
            // read Model directly would throw.
            Model = null;
        }
        #endregion

        void EndMainFormUpdate()
        {
            _mainForm.SceneContextMenuManager.UpdateContextMenu(_currentStep);

            // Prev is disabled only on Description and Next only on Report.
            _mainForm.SetPrevButtonEnabled(_currentStep != StaticConstructionWizardStep.Description);
            _mainForm.SetNextButtonEnabled(_currentStep != StaticConstructionWizardStep.Report);

            UpdateViewControlMode();
        }

        /// <summary>
        /// Validation and Report show results and every other step shows the framework. The two
        /// rectangle shapes use the variant without supports in both cases.
        /// </summary>
        public void UpdateViewControlMode()
        {
            ShapeType shapeType = Model.ShapeModel.ShapeType;

            if (_currentStep == StaticConstructionWizardStep.Validation || _currentStep == StaticConstructionWizardStep.Report)
            { 
                if (shapeType == ShapeType.SHAPE_TYPE_RECTANGLE_WITHOUT_ARCH || shapeType == ShapeType.SHAPE_TYPE_RECTANGLE_WITH_FULL_ARCH)
                    _mainForm.ViewerMode = ViewControlMode.ResultsWithoutSupports;
                else
                    _mainForm.ViewerMode = ViewControlMode.Results;
            }
            else
            {
                if (shapeType == ShapeType.SHAPE_TYPE_RECTANGLE_WITHOUT_ARCH || shapeType == ShapeType.SHAPE_TYPE_RECTANGLE_WITH_FULL_ARCH)
                    _mainForm.ViewerMode = ViewControlMode.FrameworkWithoutSupports;
                else
                    _mainForm.ViewerMode = ViewControlMode.Framework;
            }
        }

        /// <summary>
        /// Geometry enables the geometry editor. Elements enables the point and line load tool in
        /// selection rather than add mode, except for one-beam shapes, which get no tool.
        /// Parameters enables the one-beam editor only for one-beam shapes. Every other step
        /// disables tools.
        /// </summary>
        void SetEnabledViewTools() 
        {
            switch (_currentStep)
            {
                case StaticConstructionWizardStep.Geometry:
                    ViewToolsManager.EnableTool(ViewToolType.geometryEdit);
                    break;
                case StaticConstructionWizardStep.Elements:
                    if (Model.ShapeModel.ShapeType == ShapeType.SHAPE_TYPE_ONE_BEAM)
                        ViewToolsManager.DisableTool();
                    else
                    {
                        ViewToolsManager.EnableTool(ViewToolType.PointLineLoad);
                        var pointTool = ViewToolsManager.GetPointLoadTool();
                        if (pointTool != null)
                        {
                            pointTool.AddPointLoadMode = false;
                            pointTool.SelectPointLoad = true;
                            
                        }
                    }
                    break;
                case StaticConstructionWizardStep.Parameters:
                    if (Model.ShapeModel.ShapeType == ShapeType.SHAPE_TYPE_ONE_BEAM)
                        ViewToolsManager.EnableTool(ViewToolType.oneBeamEdit);
                    else
                        ViewToolsManager.DisableTool();
                    break;
                default:
                    ViewToolsManager.DisableTool();
                    break;
            }
        }

        public void RefreshLayout()
        {
            _mainForm.RefreshContentPanel();
        }

        public void Static3DFrameworkToNative()
        {
            _mainForm.Static3DFrameworkToNative(Model);
        }

        public void SetResultView(CancelRequestHandle cancelHandle = null)
        {
            // Beam results are passed only when there are any, so an empty list builds the same
            // view as the no-results overload.
            if (Model.Framework.BeamResults.Count > 0)
            {
                _mainForm.CreateNewResultView(cancelHandle, Model.Framework.BeamResults);
            }
            else
            {
                _mainForm.CreateNewResultView(cancelHandle);
            }
        }

        public void CenterSceneOnConstruction()
        {
            _mainForm.CenterSceneOnConstruction();
        }

        public void GenerateReportSceneViews(out System.Drawing.Bitmap constructionView, out System.Drawing.Bitmap resultView,
            out System.Drawing.Bitmap resultWithoutValuesView)
        {
            _mainForm.GenerateReportSceneViews(out constructionView, out resultView, out resultWithoutValuesView);
        }

        public void SetSuspendLayout(bool suspend)
        {
            if (suspend)
            {
                _mainForm.SuspendLayout();
            }
            else
            {
                // Passing true makes the form lay itself out at once on resume.
                _mainForm.ResumeLayout(true);
            }
        }

        public System.Windows.Forms.UserControl GetActiveControl()
        {
            // Returns null when no form is registered for the current step, and the cast also
            // gives null when that form is not a UserControl.
            if (!_controls.ContainsKey(_currentStep))
                return null;

            return _controls[_currentStep] as System.Windows.Forms.UserControl;
        }

        public IWizardStepForm GetActiveWizardStepForm()
        {
            if (!_controls.ContainsKey(_currentStep))
                return null;

            return _controls[_currentStep];
        }

        public void ReportValidationProgress(int progress)
        {
            // The indexer throws if no Validation form was registered. The method returns without
            // work when the form is not a StaticCalculationValidationForm, already shows this
            // value, or is not initialized.
            var form = _controls[StaticConstructionWizardStep.Validation] as StaticCalculationValidationForm;
            if (form == null || form.GetValidationProgress() == progress || !form.HasBeenInitialized())
                return;

            // Off the UI thread, BeginInvoke queues the update without waiting for it.
            if (form.InvokeRequired)
                form.BeginInvoke(new Action(() => form.SetValidationProgress(progress)));
            else
                form.SetValidationProgress(progress);
        }
    }
}
