/*
 * Builds the whole static-construction interface around one model: a main controller, its main
 * form and ribbon, helper controllers and one wizard panel per step, and then exposes the ribbon
 * and main form through the provider properties. The constructor's order matters. The geometry
 * controller is attached and the controller is initialized with the form and ribbon before any
 * panel is registered. The components loader is started only after every panel exists. ReloadModel
 * and SaveToModel forward to the main controller, and CloseApplication tears everything down once
 * and leaves the factory without a controller.
 */
using System.Collections.Generic;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Ribbon;
using Presentation.Winforms.Interface;
using Presentation.StaticConstruction.Controller;

namespace Presentation.StaticConstruction
{
    public class StaticConstructionInterfaceFactory : IInterfaceFactory
    {
        private IRibbonProvider _ribbonProvider;
        /// <summary>
        /// Set as the last step of the constructor and cleared by CloseApplication; the finalizer
        /// treats null here as nothing to shut down.
        /// </summary>
        private IContentControlProvider _contentProvider;
        public IRibbonProvider RibbonProvider => _ribbonProvider;
        public IContentControlProvider ContentControlProvider => _contentProvider;
        /// <summary>
        /// Becomes null after CloseApplication, which is why SaveToModel uses a null-conditional
        /// call.
        /// </summary>
        public StaticConstructionMainController MainController { get; private set; }

        private StaticConstructionComponentsLoadingController _componentsLoader;


        public StaticConstructionInterfaceFactory(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model, ICcsCaller ccsCaller)
        {
            MainController = new StaticConstructionMainController(model);

            var controlForm = new StaticCalculationMainForm(MainController);
            var ribbon = new StaticConstructionRibbon(MainController, ccsCaller);
            var resourcesController = new StaticConstructionResourcesController(MainController, ccsCaller);
            var parametersController = new StaticConstructionCalculationController();
            var geometryController = new StaticConstructionGeometryController(MainController, parametersController);
            MainController.StaticConstructionGeometryController = geometryController;

            MainController.Initialize(controlForm, ribbon);

            var stepDesc = new StaticCalculationDescriptionForm();
            MainController.AddWizardPanel(StaticConstructionWizardStep.Description, stepDesc);

            var stepShape = new StaticCalculationShapeForm(geometryController, MainController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Shape, stepShape);

            var stepGeom = new StaticCalculationGeometryForm(geometryController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Geometry, stepGeom);

            var stepParam = new StaticCalculationParametersForm(MainController, parametersController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Parameters, stepParam);

            var stepElems = new StaticCalculationElementsForm(MainController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Elements, stepElems);

            var stepCalc = new StaticCalculationCalculationForm(MainController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Calculation, stepCalc);

            var stepResources = new StaticCalculationResourcesForm(resourcesController, MainController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Resources, stepResources);

            var stepValidation = new StaticCalculationValidationForm(MainController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Validation, stepValidation);

            var stepReport = new StaticCalculationReportForm(MainController);
            MainController.AddWizardPanel(StaticConstructionWizardStep.Report, stepReport);

            // The geometry controller sits in this list beside the forms, right after the
            // description step, so the loader handles it as one more wizard component.
            var wizardPanels = new List<IWizardStepForm>()
            {
                stepDesc,
                geometryController,
                stepShape,
                stepGeom,
                stepParam,
                stepElems,
                stepCalc,
                stepResources,
                stepValidation,
                stepReport
            };
            _componentsLoader = new StaticConstructionComponentsLoadingController(MainController, wizardPanels);
            // RunAsync is called before the main controller receives the loader and before the
            // parameters form is linked to its controller.
            _componentsLoader.RunAsync();
            MainController.SetComponentsLoadingController(_componentsLoader);

            parametersController.SetParametersForm(stepParam);

            MainController.UpdateViewFromNative(true);

            // These are the final steps, so both provider properties are non-null only for a fully
            // built interface.
            _ribbonProvider = ribbon;
            _contentProvider = controlForm;
        }

        /// <summary>
        /// Requires a factory that has not been closed, because CloseApplication sets
        /// MainController to null.
        /// </summary>
        public void ReloadModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            MainController.ReloadModel(model);
        }

        /// <summary>
        /// The finalizer also shuts down, so an undisposed factory still stops its loader; a
        /// factory whose constructor failed (no content yet) has nothing to shut down.
        /// </summary>
        ~StaticConstructionInterfaceFactory()
        {
            if (_contentProvider != null)
                CloseApplication();
        }

        public void SaveToModel()
        {
            MainController?.SaveToModel();
        }

        public bool Disposed { get; private set; } = false;

        /// <summary>
        /// Runs at most once. The loader is disposed before the controller closes. Disposed is set
        /// before MainController.CloseApplication, so a repeated call returns at once, including
        /// one from the finalizer. Clearing _contentProvider also keeps the finalizer from calling
        /// in again.
        /// </summary>
        public void CloseApplication()
        {
            if (!Disposed)
            {
                _componentsLoader.Dispose();
                Disposed = true;
                MainController.CloseApplication();
                _contentProvider = null;
                MainController = null;
            }
        }
    }
}
