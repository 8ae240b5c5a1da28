using System;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Dialog.Control;
using Presentation.StaticConstruction.View3d;
using Presentation.StaticConstruction.View3d.Tool;
using Presentation.Winforms.Translation;
using System.Drawing;
using Presentation.Winforms.Interface;

namespace Presentation.StaticConstruction.Dialog
{
    /// <summary>
    /// Wizard summary form.
    /// </summary>
    public partial class StaticCalculationMainForm : UserControl, IContentControlProvider
    {
        /// <summary>
        /// Deleagte for process key event
        /// </summary>
        /// <param name="m"></param>
        public delegate void FormProcessKeyPreview(ref Message m);

        /// <summary>
        /// Event used when key is pressed
        /// </summary>
        public event FormProcessKeyPreview OnProcessKeyPreview;

        internal StaticConstructionMainController _mainController;
        private StaticCalculation3DControl staticCalculation3DControl;

        /// <summary>
        /// Stays true until the edge edit manager has received the main controller.
        /// </summary>
        private bool _first3DFrameworkInitialization = true;

        /// <summary>
        /// Property for wizard content panel
        /// </summary>
        public virtual System.Windows.Forms.Control WizardContentPanel => contentPanel;

        /// <summary>
        /// Property for viewer ViewToolsManager
        /// </summary>
        public virtual ViewToolsManager ViewToolsManager => staticCalculation3DControl.ViewToolsManager;

        /// <summary>
        /// Property for 3DControl view mode
        /// </summary>
        public virtual ViewControlMode ViewerMode
        {
            get
            {
                return staticCalculation3DControl.ViewMode;
            }
            set
            {
                staticCalculation3DControl.ViewMode = value;
            }
        }

        /// <summary>
        /// Property for context menu manager of 3d viewer
        /// </summary>
        public virtual SceneContextMenuManager SceneContextMenuManager => staticCalculation3DControl.SceneContextMenuManager;

        /// <summary>
        /// Initialize the wizard main form.
        /// </summary>
        public StaticCalculationMainForm(StaticConstructionMainController mainController)
        {
            //Set main controller
            _mainController = mainController;

            InitializeComponent();

            //Initialize 3D
            InitializeStatic3DControl();

            //Attach change event to size event
            contentPanel.SizeChanged += ContentPanel_SizeChanged;

            // Runs after InitializeComponent so the buttons exist, and replaces their designer
            // texts.
            Translate();
        }

        /// <summary>
        /// Set 3D framework wrapper. Must be done before the control opening.
        /// </summary>
        /// <param name="framework"></param>
        public void SetStatic3DFramework(Static3DFramework framework)
        {
            staticCalculation3DControl.SetStatic3DFramework(framework);

            // The main controller is handed to the edge edit manager only once. If the manager is
            // still null, the flag stays set and a later call tries again. Later frameworks are
            // only passed on to the 3D control.
            if(_first3DFrameworkInitialization && staticCalculation3DControl.EdgeEditManager != null)
            {
                _first3DFrameworkInitialization = false;
                staticCalculation3DControl.EdgeEditManager.SetMainController(_mainController);
            }
        }

        /// <summary>
        /// Call to update 3D framework wapper to native
        /// </summary>
        public void Static3DFrameworkToNative(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            staticCalculation3DControl.UpdateNative(model);
        }

        /// <summary>
        /// Create result 3D view
        /// </summary>
        /// <param name="cancelHandle"></param>
        /// <param name="beams"></param>
        public void CreateNewResultView(CancelRequestHandle cancelHandle = null, System.Collections.Generic.List<StaticBeamResult> beams = null)
        {
            staticCalculation3DControl.CreateNewResultView(cancelHandle, beams);
        }

        /// <summary>
        /// Call to centeralign the 3D contruction scene
        /// </summary>
        public void CenterSceneOnConstruction()
        {
            staticCalculation3DControl.CenterSceneOnConstruction();
        }

        /// <summary>
        /// Call to udpdate end step to model
        /// </summary>
        /// <param name="model"></param>
        public void UpdateToModel(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.StaticConstruction model)
        {
            staticCalculation3DControl.UpdateToModel(model);
        }

        /// <summary>
        /// Call to close application
        /// </summary>
        public void CloseApplication()
        {
            staticCalculation3DControl.CloseApplication();
        }

        /// <summary>
        /// Wait while result view image is generated (if in process) and release action handler
        /// </summary>
        public void ResultViewGenerateCancelWait()
        {
            staticCalculation3DControl.ResultViewGenerateCancelWait();
        }

        /// <summary>
        /// Generate 3D views for report 
        /// </summary>
        /// <param name="constructionView"></param>
        /// <param name="resultView"></param>
        /// <param name="resultWithoutValuesView"></param>
        public void GenerateReportSceneViews(out Bitmap constructionView, out Bitmap resultView, out Bitmap resultWithoutValuesView)
        {
            staticCalculation3DControl.GenerateReportSceneViews(out constructionView, out resultView, out resultWithoutValuesView);
        }

        private void Translate()
        {
            H_Translate lTranslate = new H_Translate("STT_CSR");

            lTranslate.Translate(btnNext, 193);
            lTranslate.Translate(btnPrev, 194);
        }

        /// <summary>
        /// Get main from element as Control
        /// </summary>
        /// <returns></returns>
        public UserControl GetControl()
        {
            return this;
        }

        /// <summary>
        /// Set next step button state
        /// </summary>
        /// <param name="enabled"></param>
        public void SetNextButtonEnabled(bool enabled)
        {
            btnNext.Enabled = enabled;
        }

        /// <summary>
        /// Set previous step button state
        /// </summary>
        /// <param name="enabled"></param>
        public void SetPrevButtonEnabled(bool enabled)
        {
            btnPrev.Enabled = enabled;
        }

        /// <summary>
        /// Begin to suspend layouts on step changing
        /// </summary>
        public void BeginStepChange()
        {
            // Each suspend here is paired with a resume in EndStepChange. A control left unmatched
            // stops laying out.
            SuspendLayout();
            contentPanel.SuspendLayout();
            viewPanel.SuspendLayout();
            splitContainer1.SuspendLayout();
            viewPanel.SuspendLayout();
        }

        /// <summary>
        /// End suspend layouts on step changing
        /// </summary>
        public void EndStepChange()
        {
            // Resumes the controls suspended in BeginStepChange, so call it only after that
            // method.
            ResumeLayout();
            contentPanel.ResumeLayout();
            viewPanel.ResumeLayout();
            splitContainer1.ResumeLayout();
            viewPanel.ResumeLayout();
        }

        /// <summary>
        /// Force consntent panel update
        /// </summary>
        public void RefreshContentPanel()
        {
        }

        //next button click
        private void btnNext_Click(object sender, EventArgs e)
        {
            _mainController.NextStep();
        }

        //previous button click
        private void btnPrev_Click(object sender, EventArgs e)
        {
            _mainController.PrevStep();
        }

        private bool _manualSizeChange = false;

        //handler for ProcessKeyPreview
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Subscribers get the key message by reference before base processing, so they may
            // change it. The base result is returned either way.
            OnProcessKeyPreview?.Invoke(ref m);

            return base.ProcessKeyPreview(ref m);
        }

        //handler for content panel size changed event
        private void ContentPanel_SizeChanged(object sender, EventArgs e)
        {
            // Setting contentPanel.Height below raises SizeChanged again, and this flag stops that
            // nested call.
            if (_manualSizeChange)
            {
                return;
            }

            var lCurrentControl = _mainController.GetActiveControl();

            // With no active step control there is nothing to fit or scroll.
            if (lCurrentControl == null)
            {
                return;
            }

            _manualSizeChange = true;

            //if window is bigger than max size, set it to max size
            if (contentPanel.Height + stepChangePanel.Height > splitContainer1.Panel1.Height)
            {
                contentPanel.Height = splitContainer1.Panel1.Height - stepChangePanel.Height;
            }

            // Scrolling is on only when the clamped panel is shorter than the step control it
            // shows.
            contentPanel.AutoScroll = contentPanel.Height < lCurrentControl.Height;

            _manualSizeChange = false;
        }

        //Initialize the 3D viewer.
        private void InitializeStatic3DControl()
        {
            // Layout stays suspended while the control is set up and added, so it is laid out at
            // ResumeLayout.
            SuspendLayout();

            staticCalculation3DControl = new StaticCalculation3DControl(this);
            staticCalculation3DControl.BackColor = Color.White;
            // With Dock Fill the control takes the whole viewPanel, so docking overrides the
            // Location and Size set below.
            staticCalculation3DControl.Dock = DockStyle.Fill;
            staticCalculation3DControl.Location = new Point(273, 3);
            staticCalculation3DControl.Name = "staticCalculation3DControl";
            staticCalculation3DControl.Size = new Size(666, 534);
            staticCalculation3DControl.TabIndex = 2;
            staticCalculation3DControl.Text = "staticCalculation3DControl1";
            viewPanel.Controls.Add(staticCalculation3DControl);

            ResumeLayout();
        }
    }
}
