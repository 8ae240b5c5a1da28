/*
 * Keeps one calculation form per shape type and shows the one for the current shape inside the
 * parameters form. SetParametersForm has to run before Initialize, which hooks every form's
 * OnValueChanged to the parameters form's ResetCalculations and installs and fills the form for
 * the model's shape. After that, ChangeForm swaps the displayed form when the shape changes.
 */
using System.Collections.Generic;

using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Loader;

using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Dialog.Calculation;

namespace Presentation.StaticConstruction.Controller
{
    public class StaticConstructionCalculationController
    {
        private StaticCalculationParametersForm _parametersForm;
        private Dictionary<ShapeType, CalculationForm> _forms;
        private ShapeType _currentShape;
        private bool _initialized;

        public void SetParametersForm(StaticCalculationParametersForm parametersForm)
        {
            _parametersForm = parametersForm;
        }

        public void Initialize(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            _forms = new Dictionary<ShapeType, CalculationForm>()
            {
                { ShapeType.Windows, new CalculationWindowForm() },
                { ShapeType.CompositeConstruction, new CalculationCompositeConstructionForm() },            
                { ShapeType.OnePane, new CalculationOnePaneForm() },
                { ShapeType.TwoPanesRoof, new CalculationTwoPanesForm() },
                { ShapeType.Facade, new CalculationFacadeForm() },
                { ShapeType.SlopedFacade, new CalculationSlopedFacadeForm() },
                { ShapeType.Veranda, new CalculationVerandaForm() },
                { ShapeType.Beam, new CalculationBeamForm() },
            };

            foreach (var form in _forms.Values)
            {
                form.OnValueChanged += _parametersForm.ResetCalculations;
            }

            // Indexing throws if the model's shape type is not one of the eight keys registered
            // above.
            var activeForm = _forms[model.ShapeModel.ShapeType];

            if (activeForm != null)
            {
                _parametersForm.SetCalculationForm(activeForm);

                // The flag is true only while the model values are copied in and is cleared
                // straight after, so later edits in the form run with it false.
                activeForm.DisableOnValueChanged = true;
                activeForm.UpdateFromModel(model);
                activeForm.DisableOnValueChanged = false;
            }

            // Recording the shape lets ChangeForm skip a switch to the form already shown.
            _currentShape = model.ShapeModel.ShapeType;

            _initialized = true;
        }

        public void ChangeForm(ShapeType type)
        {
            // Returns early when the shape is unchanged, or before Initialize has built _forms.
            // ChangeForm only swaps the displayed form and does not refill it from the model.
            if (_currentShape == type || !_initialized) {
                return;
            }

            _parametersForm.SetCalculationForm(_forms[type]);

            _currentShape = type;
        }
    }
}
