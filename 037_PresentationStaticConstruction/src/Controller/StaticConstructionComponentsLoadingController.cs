/*
 * Loads the wizard step forms on a background task and adds them to the main form's wizard panel
 * on the UI thread, with one Invoke per step. The task first waits until the main form reports
 * InvokeRequired. For each step it then initializes the step, docks and adds it when it is a
 * UserControl, and fills it from the model; after the first step it shows the wizard, and after
 * the last it asks the main controller to build the result view. Cancellation is cooperative,
 * through a flag checked between steps, and an AutoResetEvent signals completion. RunAsync and
 * Dispose both cancel and then wait for any running load.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Presentation.StaticConstruction.Dialog;

namespace Presentation.StaticConstruction.Controller
{
    public class StaticConstructionComponentsLoadingController : IDisposable, CancelRequestHandle
    {
        private Task _componentsLoader;
        private bool _componentsLoaderFinished = false;
        private bool _componentsLoaderCancel = false;
        private AutoResetEvent _componentsLoaderFinishedHandle;
        private StaticConstructionMainController _mainController;

        private System.Collections.Generic.List<IWizardStepForm> _forms;

        public virtual bool WorkFinished
        {
            // Before the first RunAsync the handle is null, so the work counts as finished and
            // Wait returns at once.
            get { return _componentsLoaderFinished || _componentsLoaderFinishedHandle == null; }
        }
        public virtual bool CancelRequested
        {
            get { return _componentsLoaderCancel; }
        }

        // methods
        public StaticConstructionComponentsLoadingController(StaticConstructionMainController mainControler, System.Collections.Generic.List<IWizardStepForm> forms)
        {
            _mainController = mainControler;
            _forms = forms;
        }

        public void RunAsync()
        {
            // Cancelling and waiting first lets an earlier loader stop at its next flag check
            // before its flags and handle are replaced.
            RequestCancel();
            Wait();

            _componentsLoaderFinished = false;
            _componentsLoaderCancel = false;
            _componentsLoaderFinishedHandle = new AutoResetEvent(false);

            _componentsLoader = new Task(Execute);
            _componentsLoader.Start();
        }

        public void RequestCancel()
        {
            _componentsLoaderCancel = true;
        }

        public void Wait()
        {
            if (_componentsLoaderFinishedHandle == null) return;
            // The finished flag lets Wait return without touching the handle once the loader is
            // done.
            if (_componentsLoaderFinished) return;
            // Waits in 20 ms slices, so the UI-thread check below can run between waits; on other
            // threads this is a plain poll.
            while (!_componentsLoaderFinishedHandle.WaitOne(20)) {
                // On the UI thread, pending Invoke calls from the loader must still run.
                if (_mainController._mainForm.IsHandleCreated && !_mainController._mainForm.InvokeRequired) {
                    Application.DoEvents();
                }
            }
        }

        public void Dispose()
        {
            RequestCancel();
            Wait();
        }

        // impl
        private void Execute()
        {
            // The catch swallows every exception, including one thrown by an invoked step, so the
            // flag and event at the end are still set and Wait can return.
            try {
                // wait for main form to create its handles on its thread: until then (under Mono
                // while the handle is being made) Invoke runs the step here, beside that thread
                while (!_mainController._mainForm.InvokeRequired) {
                    if (_componentsLoaderCancel) {
                        break;
                    }
                    System.Threading.Thread.Sleep(20);
                }

                if (!_componentsLoaderCancel) {
                    // The delegate captures this local, and Invoke runs each delegate to
                    // completion before the loop continues, so only the first loaded step shows
                    // the wizard.
                    bool showFirstStep = true;

                    foreach (var wsf in _forms) {
                        if (_componentsLoaderCancel) {
                            break;
                        }

                        var ctr = wsf as System.Windows.Forms.UserControl;

                        _mainController._mainForm.Invoke((MethodInvoker)(delegate
                        {
                            wsf.InitializeWizardStep();
                            if (ctr != null) {
                                ctr.Dock = DockStyle.Top;
                                _mainController._mainForm.WizardContentPanel.Controls.Add(ctr);
                            }

                            wsf.UpdateFromModel(_mainController.Model);

                            // The resources form writes its values back into the model straight
                            // after it has loaded them.
                            if (wsf is StaticCalculationResourcesForm) {
                                wsf.UpdateToModel(_mainController.Model);
                            }

                            if (showFirstStep) {
                                showFirstStep = false;
                                _mainController.ShowWizardStep();
                            }
                        }));
                    }

                    // The result view is built only when no cancel was requested by the time the
                    // loop ends.
                    if (!_componentsLoaderCancel) {
                        _mainController.InitializeResultView(this);
                    }
                }
            } catch {
                // prevent unhandled exception
            }

            // finished
            _componentsLoaderFinished = true;
            // The flag is set before the event, so a Wait that wakes on the event, and any later
            // Wait that checks the flag, both see the load as finished.
            _componentsLoaderFinishedHandle.Set();
        }
    }
}
