/*
 * Lets the user pick one of eight construction shapes through button-style radio buttons and
 * passes the choice to the geometry controller. InitializeWizardStep must run before the other
 * members, since it builds the controls, the shape-to-button map and the translated confirmation
 * text. UpdateFromModel checks the button stored in the model while a flag silences the change
 * handler. A user click goes through CheckedChanged, which first restores the previously accepted
 * button and switches to the new one only if the wizard is still at the shape step or the user
 * confirms a reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.ViewController;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog
{
    public partial class StaticCalculationShapeForm : UserControl, IWizardStepForm
    {
        private StaticConstructionGeometryController _geometryController;
        private StaticConstructionMainController _mainController;

        private ErrorProvider errorProvider;

        private bool _updateFromModel;
        private bool _initialized;

        /// <summary>
        /// Maps each shape to its button; GetActiveShape looks up by button state and
        /// CheckedChanged by button, so each button must appear exactly once.
        /// </summary>
        private Dictionary<ShapeType, RadioButton> _radioButtons;
        /// <summary>
        /// Last accepted selection, which CheckedChanged restores before deciding; UpdateFromModel
        /// must set it before the user can click.
        /// </summary>
        private RadioButton _lastRadioButton;
        /// <summary>
        /// True while CheckedChanged changes Checked itself, so the events those changes raise
        /// return at once instead of re-entering the handler.
        /// </summary>
        private bool _reversingButtonsState;

        /// <summary>
        /// English defaults that Translate replaces, passing them as the fallback text.
        /// </summary>
        private string _confirmMessage;
        private string _confirmTitle;

        public StaticCalculationShapeForm(
            StaticConstructionGeometryController geometryController,
            StaticConstructionMainController mainController)
        {
            _geometryController = geometryController;
            _mainController = mainController;
        }

        /// <summary>
        /// The constructor only stores the controllers; this builds the controls and leaves the
        /// step hidden until SetVisible is called.
        /// </summary>
        public void InitializeWizardStep()
        {
            InitializeComponent();

            errorProvider = new ErrorProvider();
            errorProvider.BlinkRate = 100;

            _radioButtons = new Dictionary<ShapeType, RadioButton>
            {
                { ShapeType.Window, cbWindow },
                { ShapeType.CompositeConstruction, cbCompositeConstruction },
                { ShapeType.Pane1, cb1Pane },
                { ShapeType.Pane2, cb2Panes },
                { ShapeType.Facade, cbFacade },
                { ShapeType.SlopedFacade, cbSloppedFacade },
                { ShapeType.Veranda, cbVeranda },
                { ShapeType.Beam, cbBeam }
            };

            _confirmMessage = "By changing shape whole construction will be reset. Do you want to continue?";
            _confirmTitle = "Shape change";

            Translate();

            this.Visible = false;
            _initialized = true;
        }

        public bool HasBeenInitialized()
        {
            return _initialized;
        }

        public void SetVisible(bool visible)
        {
            this.Visible = visible;
            // The drawing is refreshed only once the step is initialized and the framework has no
            // nodes yet.
            if (visible
                && HasBeenInitialized()
                && _mainController.Model.Framework.Nodes.Count == 0)
            {
                _geometryController.UpdateDrawing();
            }
        }

        private void Translate()
        {
            H_Translate translate = new H_Translate("STT_CSR");

            translate.Translate(lDesc, 2);

            translate.Translate(lWindow, 3);
            translate.Translate(lCompConstr, 4);

            translate.Translate(l1Pane, 5);
            translate.Translate(l2Panes, 6);

            translate.Translate(lFacade, 7);
            translate.Translate(lSlopFacade, 8);

            translate.Translate(lVeranda, 9);
            translate.Translate(lBeam, 10);

            _confirmMessage = translate.Get(37, _confirmMessage);
            _confirmTitle = translate.Get(38, _confirmTitle);
        }


        public void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Setting Checked raises CheckedChanged; this flag makes the handler ignore it, so
            // loading a model never prompts or resets anything.
            _updateFromModel = true;

            _radioButtons[model.ShapeModel.ShapeType].Checked = true;
            _lastRadioButton = _radioButtons[model.ShapeModel.ShapeType];

            // The shape is pushed to the geometry controller only while the wizard has not moved
            // past the shape step.
            if (_mainController._maxActiveStep == StaticConstructionWizardStep.Shape)
            {
                _geometryController.ChangeShape(model.ShapeModel.ShapeType, false, true);
            }

            _updateFromModel = false;
        }

        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            if (_geometryController.HasBeenInitialized())
            {
                _geometryController.UpdateToModel(model);
            }
        }

        public bool ModelIsValid()
        {
            errorProvider.Clear();
            return true;
        }

        public void ResetValues()
        {
        }

        public ShapeType GetActiveShape()
        {
            // Single throws unless exactly one button is checked; cbWindow starts checked.
            return _radioButtons.Single(x => x.Value.Checked).Key;
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            // Returning here skips every event raised by UpdateFromModel and by this handler's own
            // Checked changes.
            if (_updateFromModel || _reversingButtonsState)
            {
                return;
            }

            var button = sender as RadioButton;

            // Unchecking the old button also raises this event; only the newly checked button is
            // handled.
            if (button.Checked)
            {
                _reversingButtonsState = true;
                // Re-checking the previous button unchecks the clicked one, so a declined change
                // leaves the old selection in place.
                _lastRadioButton.Checked = true;

                // While still at the shape step, the change is applied without asking for
                // confirmation.
                if (_mainController._maxActiveStep == StaticConstructionWizardStep.Shape)
                {
                    _mainController.PrepareForConstructionChange();

                    button.Checked = true;
                    _lastRadioButton = button;
                    _geometryController.ChangeShape(_radioButtons.Single(x => x.Value == sender).Key, true, false);

                    _mainController.UpdateViewControlMode();
                    _mainController.CenterSceneOnConstruction();
                }
                else if (MessageBox.Show(_confirmMessage, _confirmTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // After a Yes, the available steps and the geometry calculations are reset
                    // before the new shape is applied.
                    _mainController.PrepareForConstructionChange();

                    button.Checked = true;
                    _lastRadioButton = button;
                    _mainController.ResetAvailableStep(StaticConstructionWizardStep.Shape);
                    _mainController.ResetCalculations(StaticConstructionWizardStep.Geometry, true, false);
                    _geometryController.ChangeShape(_radioButtons.Single(x => x.Value == sender).Key, true, false);

                    _mainController.UpdateViewControlMode();
                    _mainController.CenterSceneOnConstruction();
                }

                // Cleared on every path, including a declined change, so later clicks are handled
                // again.
                _reversingButtonsState = false;
            }
        }

    }
}
