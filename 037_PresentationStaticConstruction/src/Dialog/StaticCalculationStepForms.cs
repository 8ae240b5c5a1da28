/*
 * Builds the static calculation wizard's steps as user controls that the wizard shows one at a
 * time. Each step must go through InitializeWizardStep before any other call, because the step's
 * controls exist only after BuildControls has run. The resources step lists the sections that the
 * calculation needs and then the chosen profiles, and passes a selected row's profile text to the
 * resources controller. The validation step copies the dialog into the model, converts the
 * framework, runs the profile check and shows its RTF report. The report step renders the scene
 * pictures only while it is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Controller;

namespace Presentation.StaticConstruction.Dialog
{
    /// <summary>
    /// A wizard step in its plainest form: its controls are made when the step is initialized,
    /// it is hidden until the wizard shows it, and it fills the content panel.
    /// </summary>
    public abstract class StaticCalculationStepForm : UserControl, IWizardStepForm
    {
        /// <summary>
        /// Set only at the end of InitializeWizardStep, so HasBeenInitialized stays false if
        /// BuildControls throws.
        /// </summary>
        private bool _initialized;

        public void InitializeWizardStep()
        {
            Dock = DockStyle.Fill;
            BuildControls();
            // The step is hidden after its controls are built, and it stays hidden until the
            // wizard calls SetVisible(true).
            Visible = false;
            _initialized = true;
        }

        protected abstract void BuildControls();

        public bool HasBeenInitialized()
        {
            return _initialized;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        /// <summary>
        /// The model hooks do nothing by default and the step counts as always valid; a step
        /// overrides only the hooks it needs.
        /// </summary>
        public virtual void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model) { }

        public virtual void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model) { }

        public virtual bool ModelIsValid() { return true; }

        public virtual void ResetValues() { }
    }

    /// <summary>
    /// The first step: what the wizard does, step by step.
    /// </summary>
    public class StaticCalculationDescriptionForm : StaticCalculationStepForm
    {
        protected override void BuildControls()
        {
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = "Static calculation of a construction: choose its shape, give its geometry, its loads and its elements, "
                     + "calculate it, choose its profiles, check them and print the report.",
            });
        }
    }

    /// <summary>
    /// The section each kind of member needs, as the calculation gave it (the least inertias and
    /// section moduli), and the profiles chosen for each kind of member (rafters, mullions, facade
    /// and roof transoms, purlins), as the construction's static resources hold them.
    /// </summary>
    public class StaticCalculationResourcesForm : StaticCalculationStepForm
    {
        private readonly StaticConstructionResourcesController _resourcesController;
        private readonly StaticConstructionMainController _mainController;
        private ListView _profiles;

        public StaticCalculationResourcesForm(StaticConstructionResourcesController resourcesController, StaticConstructionMainController mainController)
        {
            _resourcesController = resourcesController;
            _mainController = mainController;
        }

        protected override void BuildControls()
        {
            _profiles = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            _profiles.Columns.Add("Member", 120);
            _profiles.Columns.Add("Profile", 160);
            _profiles.Columns.Add("Ix", 80);
            _profiles.Columns.Add("Iy", 80);
            _profiles.Columns.Add("Wx", 80);
            _profiles.Columns.Add("Wy", 80);
            _profiles.SelectedIndexChanged += (s, e) =>
            {
                // The event also fires when a row is deselected or when several rows are selected,
                // so only a single selection reaches the controller. SubItems[1] is the Profile
                // column, which reads "(needed)" on a needed-section row.
                if (_profiles.SelectedItems.Count == 1)
                    _resourcesController.UpdateSceneByLengthArticle(_profiles.SelectedItems[0].SubItems[1].Text);
            };
            Controls.Add(_profiles);
        }

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            StaticResources resources = model.GetStaticResource();
            _profiles.Items.Clear();
            // A null list is treated as empty. Each needed row shows its id as a name from the
            // StaticSectionMinMaxValuesTypes enum, and its values use two decimals, for example
            // 12.3456 becomes "12.35".
            foreach (StaticSectionMinMaxValues needed in model.SectionMinMaxValuesList ?? new List<StaticSectionMinMaxValues>())
                _profiles.Items.Add(new ListViewItem(new[] { ((StaticSectionMinMaxValuesTypes)needed.GetID()).ToString(), "(needed)", needed.GetMaxIX().ToString("F2"),
                    needed.GetMaxIY().ToString("F2"), needed.GetMaxWX().ToString("F2"), needed.GetMaxWY().ToString("F2") }));
            // With no resources, only the needed rows stay in the list, because it was already
            // cleared.
            if (resources == null)
                return;
            Add("Rafters", resources.GetRafters());
            Add("Mullions", resources.GetMullions());
            Add("Facade transoms", resources.GetTransomsFasade());
            Add("Roof transoms", resources.GetTransomsRoof());
            Add("Purlins", resources.GetPurlins());
        }

        private void Add(string member, List<StaticResourcesProfileData> profiles)
        {
            // Profile values use the default ToString, so they are not rounded to two decimals
            // like the needed rows.
            foreach (StaticResourcesProfileData profile in profiles)
                _profiles.Items.Add(new ListViewItem(new[] { member, profile.GetDestignation(), profile.GetIx().ToString(), profile.GetIy().ToString(), profile.GetWx().ToString(), profile.GetWy().ToString() }));
        }

        public override void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Resources that are null skip the conversion.
            model.GetStaticResource()?.ToNative();
        }
    }

    /// <summary>
    /// The check of the chosen profiles against the calculation, with its progress and report.
    /// </summary>
    public class StaticCalculationValidationForm : StaticCalculationStepForm
    {
        private readonly StaticConstructionMainController _mainController;
        private ProgressBar _progress;
        private RichTextBox _result;

        public StaticCalculationValidationForm(StaticConstructionMainController mainController)
        {
            _mainController = mainController;
        }

        protected override void BuildControls()
        {
            _result = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
            _progress = new ProgressBar { Dock = DockStyle.Top, Minimum = 0, Maximum = 100 };
            Button validate = new Button { Dock = DockStyle.Top, Text = "Validate" };
            validate.Click += (s, e) => Validate();
            // WinForms docks the control added last first, so the button takes the top edge, the
            // progress bar sits below it and the text box fills what is left.
            Controls.Add(_result);
            Controls.Add(_progress);
            Controls.Add(validate);
        }

        private void Validate()
        {
            // The dialog values go into the model and the framework is converted before the check,
            // so the check reads the current input.
            _mainController.UpdateToModel();
            _mainController.Static3DFrameworkToNative();
            // VerificateProfiles fills this string by ref with RTF, which replaces the box's whole
            // content.
            string results = string.Empty;
            new StaticCalculationHelper(_mainController.Model).VerificateProfiles(true, ref results);
            _result.Rtf = results;
        }

        public int GetValidationProgress()
        {
            return _progress.Value;
        }

        public void SetValidationProgress(int progress)
        {
            // Clamps the value into the bar's range, since ProgressBar.Value throws outside it.
            // For example, 130 gives 100 and -5 gives 0.
            _progress.Value = Math.Max(_progress.Minimum, Math.Min(_progress.Maximum, progress));
        }

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Shows the results stored in the model, without running the check again.
            _result.Rtf = model.ValidationResults;
        }

        public override bool ModelIsValid()
        {
            // Reads the controller's model, not a model passed in by the wizard.
            return _mainController.Model.ValidationSuccess;
        }
    }

    /// <summary>
    /// The last step: the pictures of the construction and of its results that go into the report.
    /// </summary>
    public class StaticCalculationReportForm : StaticCalculationStepForm
    {
        private readonly StaticConstructionMainController _mainController;
        private PictureBox _construction;
        private PictureBox _result;

        public StaticCalculationReportForm(StaticConstructionMainController mainController)
        {
            _mainController = mainController;
        }

        protected override void BuildControls()
        {
            _construction = new PictureBox { Dock = DockStyle.Left, Width = 300, SizeMode = PictureBoxSizeMode.Zoom };
            _result = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            // The picture added last is docked first, so _construction takes the left 300 pixels
            // and _result fills the rest.
            Controls.Add(_result);
            Controls.Add(_construction);
        }

        public override void UpdateFromModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            // Rendering is skipped while the step is hidden or when no framework exists, so the
            // pictures are made only for the step on screen.
            if (model.Framework == null || !Visible)
                return;
            System.Drawing.Bitmap construction, result, resultWithoutValues;
            // The picture without values is produced but not shown.
            _mainController.GenerateReportSceneViews(out construction, out result, out resultWithoutValues);
            _construction.Image = construction;
            _result.Image = result;
        }
    }
}
