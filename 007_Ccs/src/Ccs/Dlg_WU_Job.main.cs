// Members of the job form that the main window calls and no file of the first commit holds: the
// quick pricing, price details and carbon footprint commands of the job ribbon (run as the other
// job commands are, through RunJobOutput), and the leaving of the job form (its controls written
// back once, the rests grid emptied).
using System;

namespace Ccs
{
    public partial class Dlg_WU_Job
    {
        private bool m_bJobLeaveCalled;

        public void BTN_QuickPricing_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.Calculation, true); }

        public void MI_JobPriceDetails_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CalculationPreview, true); }

        public void MI_JobCarbonFootprint_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.Epd, false); }

        public bool HasJobLeaveBeenCalled() { return m_bJobLeaveCalled; }

        public void SetJobLeaveHasBeenCalled(bool called) { m_bJobLeaveCalled = called; }

        /// <summary>Leaving the job form writes its controls back into the job.</summary>
        public void JobLeaveRoutine()
        {
            if (CurrentJob != null)
                SaveControlsToObjects();
            m_bJobLeaveCalled = true;
        }

        /// <summary>The rests of the last optimisation are no longer shown.</summary>
        public void ClearSourceRest()
        {
            bindingSourceRests.DataSource = null;
        }
    }
}
