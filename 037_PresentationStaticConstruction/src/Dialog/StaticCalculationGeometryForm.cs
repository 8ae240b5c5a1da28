using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Controller;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog
{
    /// <summary>
    /// Step dialog for shape geometry name entry
    /// </summary>
    public partial class StaticCalculationGeometryForm : UserControl, IWizardStepForm
    {
        private StaticConstructionGeometryController _geometryController;
        private bool _initialized;

        /// <summary>
        /// Initialize geometry form
        /// </summary>
        /// <param name="geometryController"></param>
        public StaticCalculationGeometryForm(StaticConstructionGeometryController geometryController)
        {
            InitializeComponent();

            _geometryController = geometryController;
        }

        /// <summary>
        /// Method called on the first time the step is opened
        /// </summary>
        public void InitializeWizardStep()
        {
            InitializeComponent();

            // The shape type is read from the main controller's model when the step is first
            // opened.
            _geometryController.SetGeometryForm(this, _geometryController.MainController.Model.ShapeModel.ShapeType);

            // The step starts hidden, and the wizard shows it through SetVisible. The flag lets
            // HasBeenInitialized report that this setup has already run.
            Visible = false;
            _initialized = true;
        }

        /// <summary>
        /// Get if the step has been already initialized
        /// </summary>
        /// <returns></returns>
        public bool HasBeenInitialized()
        {
            return _initialized;
        }

        /// <summary>
        /// Set the step visible
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        /// <summary>
        /// Update step from model
        /// </summary>
        /// <param name="model"></param>
        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Reading, writing, validation and reset of the step all go to the geometry
            // controller. Apart from the flag, this form keeps no step state.
            _geometryController.UpdateFromModel(model);
        }

        /// <summary>
        /// Update step to model
        /// </summary>
        /// <param name="model"></param>
        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            _geometryController.UpdateToModel(model);
        }

        /// <summary>
        /// Validate step model
        /// </summary>
        /// <returns></returns>
        public bool ModelIsValid()
        {
            return _geometryController.ModelIsValid();
        }

        /// <summary>
        /// Reset all step values
        /// </summary>
        public void ResetValues()
        {
            _geometryController.ResetValues();
        }
    }
}
