/*
 * Contract for each step form. The controller loads, saves and resets a form only once
 * HasBeenInitialized is true, and ModelIsValid gates forward steps.
 */
using ModelWrapper = Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Dialog
{
    public interface IWizardStepForm
    {
        void UpdateFromModel(ModelWrapper.StaticConstruction model);
        void UpdateToModel(ModelWrapper.StaticConstruction model);
        bool ModelIsValid();
        void ResetValues();
        bool HasBeenInitialized();
        void InitializeWizardStep();
        void SetVisible(bool visible);
    }
}
