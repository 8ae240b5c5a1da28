/*
 * Defines the nine wizard steps in order, extension methods to move between them, and the cancel
 * handle that result view generation checks. Next and Previous stop at Report and Description.
 * IsSuccessor compares the underlying integers, so order is declaration order.
 */
namespace Presentation.StaticConstruction.Controller
{
   
    using Kernel.StaticConstruction.FrameworkHelper;

    /// <summary>
    /// Values run from 0 to 8 in declaration order. They are stored as a byte in Model.MaxStep and
    /// compared numerically by IsSuccessor, so reordering changes the meaning of both.
    /// </summary>
    public enum StaticConstructionWizardStep
    {
        Description,
        Shape,
        Geometry,
        Parameters,
        Elements,
        Calculation,
        Resources,
        Validation,
        Report
    };

    public static class StaticConstructionWizardStepHelper
    {
    /// <summary>
    /// Return next wizard step. 
    /// </summary>
    /// <param name="step">Curent step</param>
    /// <returns>Next step</returns>
    public static StaticConstructionWizardStep Next(this StaticConstructionWizardStep step)
    {
        // Each step maps to the one after it. Report and any value not listed fall through to
        // Report, so Next(Report) is Report.
        switch (step)
        {
            case StaticConstructionWizardStep.Description:
                return StaticConstructionWizardStep.Shape;
            case StaticConstructionWizardStep.Shape:
                return StaticConstructionWizardStep.Geometry;
            case StaticConstructionWizardStep.Geometry:
                return StaticConstructionWizardStep.Parameters;              
            case StaticConstructionWizardStep.Parameters:
                    return StaticConstructionWizardStep.Elements;               
            case StaticConstructionWizardStep.Elements:
                    return StaticConstructionWizardStep.Calculation;
            case StaticConstructionWizardStep.Calculation:
                    return StaticConstructionWizardStep.Resources;               
            case StaticConstructionWizardStep.Resources:
                return StaticConstructionWizardStep.Validation;
            case StaticConstructionWizardStep.Validation:
                return StaticConstructionWizardStep.Report;
        }
        return StaticConstructionWizardStep.Report; 
    }

    /// <summary>
    /// Return previous wizard step. 
    /// </summary>
    /// <param name="step">Curent step</param>
    /// <returns>Previous step</returns>
    public static StaticConstructionWizardStep Previous(this StaticConstructionWizardStep step)
    {
        // Description and any value not listed fall through to Description, so
        // Previous(Description) is Description.
        switch(step)
        {
            case StaticConstructionWizardStep.Shape:
                return StaticConstructionWizardStep.Description;
            case StaticConstructionWizardStep.Geometry:
                return StaticConstructionWizardStep.Shape;
            case StaticConstructionWizardStep.Parameters:
                return StaticConstructionWizardStep.Geometry;
            case StaticConstructionWizardStep.Elements:
                    return StaticConstructionWizardStep.Parameters;
            case StaticConstructionWizardStep.Calculation:
                return StaticConstructionWizardStep.Elements;                  
            case StaticConstructionWizardStep.Resources:
                    return StaticConstructionWizardStep.Calculation;                
            case StaticConstructionWizardStep.Validation:
                return StaticConstructionWizardStep.Resources;
            case StaticConstructionWizardStep.Report:
                return StaticConstructionWizardStep.Validation;
        }

        return StaticConstructionWizardStep.Description;
    }
    public static bool IsLast(this StaticConstructionWizardStep step)
    {
        // True only for Report.
        return (step == StaticConstructionWizardStep.Report);
    }
        /// <summary>
        /// Retrieves if the first values is after of the second
        /// </summary>
        public static bool IsSuccessor(this StaticConstructionWizardStep s1, StaticConstructionWizardStep s2)
        {
            // Strict comparison: IsSuccessor(Elements, Parameters) is 4 > 3, which is true, and
            // equal steps give false.
            return (int)s1 > ((int)s2);
        }


    }

    /// <summary>
    /// InitializeResultView reads this after verifying profiles and skips building the result view
    /// when it is set.
    /// </summary>
    public interface CancelRequestHandle
    {
        bool CancelRequested
        {
            get;
        }
    }
}
