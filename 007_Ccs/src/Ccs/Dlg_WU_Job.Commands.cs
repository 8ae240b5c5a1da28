using System;
using System.Windows.Forms;
using Kernel.dotnet;

namespace Ccs
{
    /// <summary>
    /// The job commands of the main window's ribbon (Dlg_WF_Main hands each click on to the
    /// embedded job form). A command first brings the job to the state its output needs, through
    /// ExecuteAndOptimise: the optimisation, and for the priced documents the calculation table
    /// and the unit prices; then the native kernel produces the document of the job.
    /// </summary>
    public partial class Dlg_WU_Job
    {
        /// <summary>The documents and exports of a job, in the order the kernel numbers them.</summary>
        public enum E_JOB_OUTPUT
        {
            Calculation, CalculationJobItem, CalculationPreview, CalculationPrint, CalculationExport,
            Estimate, PrintData, CostListSupplier, CostListSupplierPerItem, OutputDXF, OutputDrawing,
            OfferLevel, PartList, GlassPerItem, SumList, SumListsCustom, CuttingListSettings,
            CuttingList2D, CuttingList, SawExport, JobPartList, LorretorExport, LorretorResult,
            LorretorCreate, ProfileDrawings, LabelsMachiningData, MachineLabels, ErpSettings,
            ErpExport, ErpSqlExport, InstallationOverview, Epd, StaticsResult, Fwk3DStaticsResult,
            UVResult, CEDeclaration, CELabels, MachineManagement, OptimizeMachineManagement, CreateOrder,
            PriceDetails, CarbonFootprint
        }

        /// <summary>
        /// Runs one job command: an output that lists prices needs them calculated first (and the
        /// discounts and VAT rates to allow it); every output needs the job optimised.
        /// </summary>
        private unsafe bool RunJobOutput(E_JOB_OUTPUT output, bool bNeedsPrices)
        {
            if (CurrentJob == null)
                return false;
            SaveControlsToObjects();
            if (bNeedsPrices && !CheckDiscountAndMultiVatForExecution(CurrentJob.IsDiscountSpread))
                return false;
            // An already optimised job is taken as it is, unless prices are needed: the check of an
            // optimised job would skip the pricing.
            if (!ExecuteAndOptimise(CurrentJob.IsDiscountSpread, bNeedsPrices, !bNeedsPrices))
                return false;
            Manager.CursorWait();
            bool done;
            try
            {
                done = Module1.JobOutput(CurrentJob.GetJob(), (int)output);
            }
            finally
            {
                Manager.CursorDefault();
            }
            if (bNeedsPrices)
                RefreshPricingJobDialog();
            GC.KeepAlive(this);
            return done;
        }

        /// <summary>Optimises the job (cuts, pieces and parts of all its job items).</summary>
        private unsafe void MI_JobOptimization_DoClick()
        {
            Manager.CursorWait();
            try
            {
                Optimized = Module1.JobOptimize(CurrentJob.GetJob());
            }
            finally
            {
                Manager.CursorDefault();
            }
        }

        /// <summary>Calculates the job with its calculation table.</summary>
        private unsafe void JobCalculationTable()
        {
            SaveCalcTableToObjects();
            Manager.CursorWait();
            try
            {
                PricesCalculated = Module1.JobCalculate(CurrentJob.GetJob(), Module1.nru(CurrentJob.GetJob()));
            }
            finally
            {
                Manager.CursorDefault();
            }
        }

        /// <summary>
        /// A priced output needs a calculation table; with spread enforcement the discounts of
        /// the job must be spreadable, and with bSilent nothing is told.
        /// </summary>
        private bool CheckDiscountAndMultiVatForExecution(bool selectionDependsOnSpreadEnforcement, bool bSilent)
        {
            string message = null;
            if (!IsSetCalculationTable)
                message = HN_Localization.Translate("WU_JOB", 1069, "__The job has no calculation table.", new object[0]);
            else if (selectionDependsOnSpreadEnforcement && !CurrentJob.IsPossibleToApplyJobItemSpreading())
                message = HN_Localization.Translate("WU_JOB", 1070, "__The discount of the job cannot be spread over its job items.", new object[0]);
            if (message != null && !bSilent)
                MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return message == null;
        }

        /// <summary>
        /// Prints every document of the job in one go (the main window's print-all and the
        /// closing of a job); false when the job could not be brought to a priced state.
        /// </summary>
        public bool PrintAllDocumentsProcess(bool bFromMainDlg)
        {
            if (!CheckDiscountAndMultiVatForExecution(CurrentJob.IsDiscountSpread, !bFromMainDlg))
                return false;
            SaveControlsToObjects();
            if (!ExecuteAndOptimise(CurrentJob.IsDiscountSpread, true, false))
                return false;
            bool done = true;
            unsafe
            {
                foreach (E_JOB_OUTPUT output in new[] { E_JOB_OUTPUT.CalculationPrint, E_JOB_OUTPUT.Estimate, E_JOB_OUTPUT.PartList,
                                                        E_JOB_OUTPUT.GlassPerItem, E_JOB_OUTPUT.CuttingList, E_JOB_OUTPUT.SumList,
                                                        E_JOB_OUTPUT.CostListSupplier, E_JOB_OUTPUT.CostListSupplierPerItem })
                    done &= Module1.JobOutput(CurrentJob.GetJob(), (int)output);
            }
            RefreshPricingJobDialog();
            return done;
        }

        public void MI_JobPriceDetails_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.PriceDetails, true); }
        public void MI_JobCarbonFootprint_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CarbonFootprint, false); }

        /// <summary>The quick pricing of the job: calculated again and its pricing shown.</summary>
        public void BTN_QuickPricing_Click(object sender, EventArgs e)
        {
            MI_JobCalculationJob_Click(sender, e);
        }

        private bool m_bJobLeaveHasBeenCalled;

        /// <summary>Leaving the job's form: what is typed goes into the job and its record, and the form's data counts as validated.</summary>
        public void JobLeaveRoutine()
        {
            if (CurrentJob == null)
                return;
            SaveControlsToObjects();
            CurrentJob.WritePropertyToCCSObject();
            Manager.IsEmbededFormDataValidated = CheckValidityOfDialogInputData();
        }

        public bool HasJobLeaveBeenCalled() { return m_bJobLeaveHasBeenCalled; }
        public void SetJobLeaveHasBeenCalled(bool value) { m_bJobLeaveHasBeenCalled = value; }

        // The form runs the leave routine itself when the focus leaves it; the main window then
        // skips its own call once (PreventInterCallsWith_Dlg_WU_Leave).
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            JobLeaveRoutine();
            SetJobLeaveHasBeenCalled(true);
        }

        /// <summary>The rests of the optimisation are shown again only once the job is optimised anew.</summary>
        public void ClearSourceRest()
        {
            bindingSourceRests.DataSource = null;
        }

        public void MI_JobOptimization_Click(object sender, EventArgs e)
        {
            if (CurrentJob != null)
                ExecuteAndOptimise(CurrentJob.IsDiscountSpread, false, false);
        }

        public void MI_JobCalculationJob_Click(object sender, EventArgs e)
        {
            if (CurrentJob != null && CheckDiscountAndMultiVatForExecution(CurrentJob.IsDiscountSpread))
            {
                PricesCalculated = false;
                ExecuteAndOptimise(CurrentJob.IsDiscountSpread, true, false);
                RefreshPricingJobDialog();
            }
        }

        public void MI_JobSpreadingEnforcement_Click(object sender, EventArgs e)
        {
            if (CurrentJob == null || !ExecuteAndOptimise(true, true, false))
                return;
            using (var dlg = new Dlg_WF_SpreadEnforcement(Manager, CurrentJob))
                dlg.ShowDialog(this);
            RefreshPricingJobDialog();
        }

        public void MI_JobEstimate_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.Estimate, true); }
        public void MI_JobPrintData_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.PrintData, false); }
        public void MI_JobCostListSupplier_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CostListSupplier, true); }
        public void MI_JobCostListSupplierPerItem_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CostListSupplierPerItem, true); }
        public void MI_JobOutputDXF_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.OutputDXF, false); }
        public void MI_JobCalculationJobItem_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CalculationJobItem, true); }
        public void MI_JobCreateOrder_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CreateOrder, false); }
        public void MI_JobOutputDrawing_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.OutputDrawing, false); }
        public void MI_JobOfferLevel_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.OfferLevel, true); }
        public void MI_JobCalculationPreview_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CalculationPreview, true); }
        public void MI_JobCalculationPrint_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CalculationPrint, true); }
        public void MI_JobCalculationExport_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CalculationExport, true); }
        public void MI_JobPartList_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.PartList, false); }
        public void MI_JobGlassPerItem_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.GlassPerItem, false); }
        public void MI_JobPrintSumList_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.SumList, false); }
        public void MI_JobSumListsCustom_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.SumListsCustom, false); }
        public void MI_JobCuttingListSettings_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CuttingListSettings, false); }
        public void MI_Job2DCuttingListPrint_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CuttingList2D, false); }
        public void MI_JobCuttingListPrint_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CuttingList, false); }
        public void MI_JobSawExport_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.SawExport, false); }
        public void MI_JobJobPartList_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.JobPartList, false); }
        public void MI_JobLORRETORExport_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.LorretorExport, false); }
        public void MI_JobLORRETORResult_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.LorretorResult, false); }
        public void MI_JobLORRETORCreate_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.LorretorCreate, false); }
        public void MI_JobProfileDrawings_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.ProfileDrawings, false); }
        public void MI_JobLabelsMachiningData_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.LabelsMachiningData, false); }
        public void MI_JobMachineLabels_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.MachineLabels, false); }
        public void MI_JobERPSettings_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.ErpSettings, false); }
        public void MI_JobERPExport_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.ErpExport, true); }
        public void MI_Erp_Sql_Export_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.ErpSqlExport, true); }
        public void MI_JobInstallationOverview_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.InstallationOverview, false); }
        public void MI_JobEPD_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.Epd, false); }
        public void MI_JobStaticsResult_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.StaticsResult, false); }
        public void MI_JobFwk3DStaticsResult_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.Fwk3DStaticsResult, false); }
        public void MI_JobUVResult_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.UVResult, false); }
        public void MI_JobCEDeclaration_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CEDeclaration, false); }
        public void MI_JobCELabels_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.CELabels, false); }
        public void MI_JobMachineManagement_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.MachineManagement, false); }
        public void MI_JobOptimizeMachineManagement_Click(object sender, EventArgs e) { RunJobOutput(E_JOB_OUTPUT.OptimizeMachineManagement, false); }
    }
}
