/*
 * Hosts the static-construction ribbon tab and links its buttons to the wizard. Each step button's
 * click passes its step to the main controller's StepChange. The controller's caller can use
 * SetAvailableStep and SetActiveStep to update the buttons' enabled and checked states. The
 * new-construction button goes through the separate ICcsCaller instead. The constructor must build
 * the designer controls before it translates them and maps steps to buttons.
 */
namespace Presentation.StaticConstruction.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Kernel.StaticConstruction.FrameworkHelper;
    using DevComponents.DotNetBar;
    using HDialogs.Drawing;
    using Presentation.Winforms.Interface;
    using Presentation.Winforms.Translation;
    using Presentation.StaticConstruction.Controller;

    /// <summary>
    /// Static construction ribbon
    /// </summary>
    public partial class StaticConstructionRibbon : UserControl, IRibbonProvider, IRibbonTab
    {
        /// <summary>
        /// Name of the static construction ribbon tab
        /// </summary>
        public static readonly string RIBBON_TAB_NAME = "rtiStaticConstruction";

        /// <summary>
        /// Receives every step change requested from the ribbon.
        /// </summary>
        private StaticConstructionMainController _mainController;

        /// <summary>
        /// SetAvailableStep treats the enumeration order of this map as the wizard order.
        /// btnNewConstruction is not in it, so neither state method touches that button.
        /// </summary>
        private Dictionary<StaticConstructionWizardStep, ButtonItem> _buttons;
        /// <summary>
        /// Used only by the new-construction button.
        /// </summary>
        private ICcsCaller _ccsCaller;

        public StaticConstructionRibbon(StaticConstructionMainController mainController, ICcsCaller ccsCaller)
        {
            this._mainController = mainController;
            this._ccsCaller = ccsCaller;
            // Must run first, because Translate and the step map both read button fields that stay
            // null until the designer code creates them.
            this.InitializeComponent();
            this.Translate();

            this._buttons = new Dictionary<StaticConstructionWizardStep, ButtonItem>()
            {
                { StaticConstructionWizardStep.Description, this.btnDescription },
                { StaticConstructionWizardStep.Shape, this.btnShape },
                { StaticConstructionWizardStep.Geometry, this.btnGeometry },
                { StaticConstructionWizardStep.Parameters, this.btnParameters },
                { StaticConstructionWizardStep.Elements, this.btnElements },
                { StaticConstructionWizardStep.Calculation, this.btnCalculation },
                { StaticConstructionWizardStep.Resources, this.btnResources },
                { StaticConstructionWizardStep.Validation, this.btnValidation },
                { StaticConstructionWizardStep.Report, this.btnReport },
            };
        }

        /// <summary>
        /// Replaces the designer placeholder texts with texts from two translation sources, looked
        /// up by numeric key.
        /// </summary>
        private void Translate()
        {
            H_Translate hTranslate = new H_Translate("WF_MAIN");
            hTranslate.Translate(this.ribbonTabItem, 1481);

            hTranslate = new H_Translate("STT_CSR");
            // The control's current designer text is passed along with the key.
            this.ribbonControl1.Text = hTranslate.Get(62, this.ribbonControl1.Text);

            hTranslate.Translate(this.btnDescription, 62);
            hTranslate.Translate(this.btnShape, 63);
            hTranslate.Translate(this.btnGeometry, 64);
            hTranslate.Translate(this.btnParameters, 65);
            hTranslate.Translate(this.btnElements, 66);
            hTranslate.Translate(this.btnCalculation, 67);
            hTranslate.Translate(this.btnResources, 68);
            hTranslate.Translate(this.btnValidation, 69);
            hTranslate.Translate(this.btnReport, 70);
            hTranslate.Translate(this.btnNewConstruction, 212);
        }

        /// <summary>
        /// Returns the designer-built tab, whose panel holds the ribbon bar with every button.
        /// </summary>
        public RibbonTabItem GetRibbonTabItem()
        {
            return this.ribbonTabItem;
        }

        /// <summary>
        /// Only asks the controller to change step; this handler changes no enabled or checked
        /// state on the ribbon.
        /// </summary>
        private void btnDescription_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Description);
        }

        private void btnShape_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Shape);
        }

        private void btnGeometry_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Geometry);
        }

        private void btnParameters_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Parameters);
        }

        private void btnElements_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Elements);
        }

        private void btnCalculation_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Calculation);
        }

        private void btnResources_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Resources);
        }

        private void btnValidation_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Validation);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            this._mainController.StepChange(StaticConstructionWizardStep.Report);
        }

        /// <summary>
        /// Enables every step button up to and including the given step and disables the rest. For
        /// example, Geometry leaves Description, Shape and Geometry enabled and Parameters through
        /// Report disabled. If the step is not a key in the map, the loop never breaks and all nine
        /// buttons end up enabled.
        /// </summary>
        public void SetAvailableStep(StaticConstructionWizardStep step)
        {
            // Clears all buttons first, so a lower step than before also disables the later
            // buttons.
            foreach (var button in this._buttons.Values)
            {
                button.Enabled = false;
            }

            foreach (var button in this._buttons)
            {
                button.Value.Enabled = true;
                if (button.Key == step)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Select button by step.
        /// </summary>
        public void SetActiveStep(StaticConstructionWizardStep step)
        {
            // Checks exactly one button when the step is in the map and unchecks all of them
            // otherwise.
            foreach (var button in this._buttons)
            {
                button.Value.Checked = button.Key == step;
            }
        }

        /// <summary>
        /// Bypasses the main controller and is not disabled by SetAvailableStep, so it stays usable
        /// at every step.
        /// </summary>
        private void btnNewConstruction_Click(object sender, EventArgs e)
        {
            this._ccsCaller.CreateNewStaticConstruction();
        }
    }
}
