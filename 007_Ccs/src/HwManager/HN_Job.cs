/*
 * Keeps a job of the edit tree in sync with its native H_Job and HP_Job objects. It mirrors the
 * job's texts, dates, addresses and pricing-display values in managed fields, and holds the flat
 * child list of phases and job items. Phases and items are addressed by top-level index: a phase
 * and the job items after it whose Phase is set count as one child, and GetChild, GetChildIndex,
 * GetLastChildIndex, Append and Insert all walk the list by that rule. The spreading and
 * enforcement members read the job's flags and totals from the native job, share spread prices and
 * enforced amounts out over the items, recompute the totals without and with VAT through
 * GetVatValues, and write everything back to the job and every child. Native buffers (four 32-byte
 * text buffers and two lazily built 168-byte prices) belong to the object and are released in
 * Dispose. GC.KeepAlive(this) after native calls keeps the object reachable until those calls have
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;

namespace Ccs
{
    public partial class HN_Job : HN_EditedObject
    {

        /// <summary>
        /// Built and filled on the first CurrencyList get, then reused; disposed in Dispose(true)
        /// when it exists.
        /// </summary>
        private HN_SelectItemList lCurrencyList;
        /// <summary>
        /// Built on the first JobItemCompletionSurfaceFinish get from the job's DefaultSettings at
        /// that moment; disposed in Dispose(true).
        /// </summary>
        private HN_CompletionListSurfaceFinishList m_JobItemCompletionSurfaceFinish;
        /// <summary>
        /// Built on the first JobItemCompletionGlassTable get, like the surface-finish list;
        /// disposed in Dispose(true).
        /// </summary>
        private HN_CompletionList m_JobItemCompletionGlassTable;
        /// <summary>
        /// Guard for ReadFromCCS: InitData clears it, and ReadFromCCS sets it before loading, so
        /// the items are loaded from the native job at most once per object.
        /// </summary>
        private bool m_bReadFromCCSDone;

        /// <summary>
        /// Native job used by the calculation, DXF, flag and enforcement members. InitData sets it
        /// to null; Job, SetSPLCreationInfo and GetSPLCreationInfo replace it. The flag properties
        /// check it for null, while several other members pass it on as it is.
        /// </summary>
        private unsafe H_Job * m_pJob;

        /// <summary>
        /// Assigns each job item's IsSpread to itself, so the setter runs again with the value the
        /// item already has; phases are skipped. ResetSpreading calls it after the spreading
        /// amounts are cleared.
        /// </summary>
        unsafe private void ResetSpreadValues()
        {
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                    item.IsSpread = item.IsSpread;
                }
            }
        }

        /// <summary>
        /// Same self-assignment for IsForced, on job items and on phases, so both setters run again
        /// with their current values. ResetEnforcement calls it once the enforced prices have been
        /// reset.
        /// </summary>
        unsafe private void ResetEnforcementValues()
        {

            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                    item.IsForced = item.IsForced;
                }
                else if (JobItemList.op_Subscript(i).TypeObject == H_Constant.PHASE_PT_TYPE)
                {
                    HN_Phase phase = (HN_Phase) JobItemList.op_Subscript(i);
                    phase.IsForced = phase.IsForced;
                }
            }
        }

        /// <summary>
        /// Permanent-data object of the job. SetHPObject stores it and GetHPObject and HPJob hand
        /// it back; SetSPLCreationInfo and GetSPLCreationInfo pass it to native calls together with
        /// the job.
        /// </summary>
        private unsafe HP_Job * m_pPJob;

        private string m_sResponsible;
        /// <summary>
        /// The four rich-text fields are stored as given by their setters and passed through
        /// ConvertOldRtf on every get.
        /// </summary>
        private string m_sAccLetter;
        private string m_sCommBefore;
        private string m_sCommAfter;
        private string m_sRemarks;
        /// <summary>
        /// InitData sets the creation and last-modification dates to DateTime.Now; the other three
        /// dates stay default(DateTime) until they are set.
        /// </summary>
        private DateTime m_fCreationDate;
        private DateTime m_fInProdDate;
        private DateTime m_fOfferDate;
        private DateTime m_fCustomDate;
        private string customDateName;
        private DateTime m_fLastModificationDate;
        private string m_JobCustomerID;

        /// <summary>
        /// The six addresses are created together by CreateObjectFields with the job's manager and
        /// disposed in Dispose(true).
        /// </summary>
        private HN_Address m_rJobAddress;
        private HN_Address m_rBuildingOwnerAddress;
        private HN_Address m_rArchitectAddress;
        private HN_Address m_rCustomerAddress;
        private HN_Address m_rResponsibleAddress;
        private HN_Address m_rSalesmanAddress;


        /// <summary>
        /// Flat child list: phases, the job items of each phase right after it, and top-level job
        /// items. It is created by the JobItemList getter on first use, and the indexer reads this
        /// field directly.
        /// </summary>
        private HN_ItemList m_rJobItemList;

        /// <summary>
        /// Native text buffers of 32 bytes each, made by InitData and owned by the job;
        /// ReleaseNativeTexts deletes them and sets them to null, so a second release does nothing.
        /// </summary>
        private unsafe std.da* m_sAccLetterMFC;
        private unsafe std.da* m_sCommBeforeMFC;
        private unsafe std.da* m_sCommAfterMFC;
        private unsafe std.da* m_sRemarksMFC;

        private string m_sSalesMan;
        /// <summary>
        /// Pricing display values: the full constructor copies them in, and the properties below
        /// only store and return them.
        /// </summary>
        private string m_sPricePricingDisplay;
        private bool m_bSpreadingEnforcementPricingDisplay;
        private E_JOB_EXECUTION m_uExecutionPricingDisplay;
        private ushort m_uStatusPricingDisplay;
        private bool m_bPadLockPricingDisplay;

        //New Spreading and Enforcement Variable
        private bool m_bDiscountSpread;
        /// <summary>
        /// Job-level spreading and enforcement state, read from the native job by the
        /// ReadEnforcement members and written back by WriteEnforcementPropertyToCCSObject.
        /// </summary>
        private ENFORCEMENT_LEVEL m_bEnforcementLevel;
        private JOB_ENFORCED_PRICE m_bEnforcedPrice;
        /// <summary>
        /// Native prices of 168 bytes, allocated by the TotalPrice getters on first use and deleted
        /// with that size in Dispose(true). A pointer handed to a setter is held and deleted the
        /// same way.
        /// </summary>
        private unsafe H_Price * m_pTotalPriceWithoutVAT;
        private unsafe H_Price * m_pTotalPriceIncludingVAT;
        /// <summary>
        /// Spreading and enforcement dialog reference; the property below stores and returns it as
        /// given.
        /// </summary>
        private IDlg_WU_SpreadEnforcementAncestor m_SpreadEnforcementDlg;

        /// <summary>
        /// Shared set-up of both constructors, which run it after the base constructor, so
        /// m_pManager is ready for CreateObjectFields. It resets every field it touches, so any
        /// constructor argument must be stored after it.
        /// </summary>
        private unsafe void InitData()
        {
            // Each buffer is 32 bytes from Module1.@new and goes through Module1.gqs, whose result
            // is kept. A null allocation leaves its field null, and ReleaseNativeTexts skips null
            // fields.
            std.da * accLetterBuffer = (std.da *) Module1.@new(32);
            if (accLetterBuffer != null)
            {
                m_sAccLetterMFC = Module1.gqs(accLetterBuffer);
            }
            else
            {
                m_sAccLetterMFC = null;
            }
            std.da * commBeforeBuffer = (std.da *) Module1.@new(32);
            if (commBeforeBuffer != null)
            {
                m_sCommBeforeMFC = Module1.gqs(commBeforeBuffer);
            }
            else
            {
                m_sCommBeforeMFC = null;
            }
            std.da * commAfterBuffer = (std.da *) Module1.@new(32);
            if (commAfterBuffer != null)
            {
                m_sCommAfterMFC = Module1.gqs(commAfterBuffer);
            }
            else
            {
                m_sCommAfterMFC = null;
            }
            std.da * remarksBuffer = (std.da *) Module1.@new(32);
            if (remarksBuffer != null)
            {
                m_sRemarksMFC = Module1.gqs(remarksBuffer);
            }
            else
            {
                m_sRemarksMFC = null;
            }
            m_sResponsible = "";
            m_sAccLetter = "";
            m_sCommBefore = "";
            m_sCommAfter = "";
            m_sRemarks = "";
            // Both dates start at the current time; the full constructor overwrites them with its
            // arguments.
            m_fCreationDate = DateTime.Now;
            m_fLastModificationDate = DateTime.Now;
            // The addresses must exist before the full constructor writes the customer address
            // code.
            CreateObjectFields();
            // Lets ReadFromCCS load the children from the native job the next time it is called.
            m_bReadFromCCSDone = false;
            m_pTotalPriceWithoutVAT = null;
            m_pTotalPriceIncludingVAT = null;
            m_sPricePricingDisplay = "";
            m_bSpreadingEnforcementPricingDisplay = false;
            m_uExecutionPricingDisplay = E_JOB_EXECUTION.E_JOB_EXECUTION_NOT_STARTED;
            m_uStatusPricingDisplay = 0;
            m_bPadLockPricingDisplay = false;
            m_JobCustomerID = "";
            m_pJob = null;
            lCurrencyList = null;
            m_JobItemCompletionSurfaceFinish = null;
            m_JobItemCompletionGlassTable = null;
        }

        /// <summary>The six addresses of the job (job, building owner, architect, customer, responsible, salesman).</summary>
        private void CreateObjectFields()
        {
            m_rJobAddress = new HN_Address(m_pManager);
            m_rBuildingOwnerAddress = new HN_Address(m_pManager);
            m_rArchitectAddress = new HN_Address(m_pManager);
            m_rCustomerAddress = new HN_Address(m_pManager);
            m_rResponsibleAddress = new HN_Address(m_pManager);
            m_rSalesmanAddress = new HN_Address(m_pManager);
        }

        /// <summary>
        /// Runs the base set-up, then selects the general tab of the job's dialog; LocalForm
        /// creates a Dlg_WU_Job when none exists yet, so the cast holds.
        /// </summary>
        protected override void InitLocalForm()
        {
            base.InitLocalForm();
            ((Dlg_WU_Job) LocalForm).SetGeneralTab();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rebuilds a job from stored values. InitData first sets every field to its default, then
        /// the arguments overwrite them. The execution byte is cast straight to E_JOB_EXECUTION, so
        /// a byte with no named member is kept as its number.
        /// </summary>
        public unsafe HN_Job(string aCode, string aDescription, string aResponsible, DateTime aCreationDate, DateTime aLastModificationDate, DateTime aOfferDate, DateTime AFabricationDate, string ARemarks, string sCustomerAddress, string sPricePricingDisplay, [MarshalAs(UnmanagedType.U1)] bool bSpreadingEnforcementPricingDisplay, byte uExecutionPricingDisplay, ushort uStatusPricingDisplay, [MarshalAs(UnmanagedType.U1)] bool bPadLockPricingDisplay, string sJobCustomerID, HN_Manager aManager)
            : base(aCode, null, aDescription, H_Constant.JOB_PT_TYPE, aManager)
        {
            // The flag turns true only after the last assignment; if any step throws, the finally
            // disposes the base object before the exception leaves the constructor.
            bool disposing = false;
            try
            {
                InitData();
                m_sResponsible = aResponsible;
                m_sRemarks = ARemarks;
                m_fLastModificationDate = aLastModificationDate;
                DateTime creationDate = aCreationDate;
                m_fCreationDate = creationDate;
                DateTime offerDate = aOfferDate;
                m_fOfferDate = offerDate;
                DateTime fabricationDate = AFabricationDate;
                m_fCustomDate = fabricationDate;
                // Only the code of the customer address is set here; its other fields keep what
                // HN_Address was created with.
                m_rCustomerAddress.Code = sCustomerAddress;
                m_sPricePricingDisplay = sPricePricingDisplay;
                m_bSpreadingEnforcementPricingDisplay = bSpreadingEnforcementPricingDisplay;
                m_uExecutionPricingDisplay = (E_JOB_EXECUTION) uExecutionPricingDisplay;
                m_uStatusPricingDisplay = uStatusPricingDisplay;
                m_bPadLockPricingDisplay = bPadLockPricingDisplay;
                m_JobCustomerID = sJobCustomerID;
                disposing = true;
            }
            finally
            {
                if (!disposing)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same guarded set-up with InitData alone, so the texts, the offer, production and custom
        /// dates and the pricing display values keep their defaults.
        /// </summary>
        public unsafe HN_Job(string aCode, string aDescription, HN_Manager aManager)
            : base(aCode, null, aDescription, H_Constant.JOB_PT_TYPE, aManager)
        {
            bool disposing = false;
            try
            {
                InitData();
                disposing = true;
            }
            finally
            {
                if (!disposing)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// With disposing true, the lazy lists, the child list and the six addresses are disposed,
        /// then both native prices and the text buffers are freed, and base.Dispose(true) runs in
        /// the finally even if a step throws. On the finalizer path (false), only the native text
        /// buffers are released before base.Dispose(false), and the managed members are left alone.
        /// </summary>
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            H_Price * priceIncludingVAT;
            H_Price * priceWithoutVAT;
            HN_Address salesmanAddress;
            HN_Address responsibleAddress;
            HN_Address architectAddress;
            HN_Address buildingOwnerAddress;
            HN_Address jobAddress;
            HN_Address customerAddress;
            HN_ItemList jobItemList;
            HN_CompletionListSurfaceFinishList surfaceFinishList;
            HN_CompletionList glassTableList;
            HN_SelectItemList currencyList;
            if (disposing)
            {
                try
                {
                    // A lazy member is null when it was never requested, so each dispose is
                    // guarded.
                    currencyList = lCurrencyList;
                    if (currencyList != null)
                    {
                        currencyList.Dispose();
                    }
                    glassTableList = m_JobItemCompletionGlassTable;
                    if (glassTableList != null)
                    {
                        glassTableList.Dispose();
                    }
                    surfaceFinishList = m_JobItemCompletionSurfaceFinish;
                    if (surfaceFinishList != null)
                    {
                        surfaceFinishList.Dispose();
                    }
                    jobItemList = m_rJobItemList;
                    if (jobItemList != null)
                    {
                        jobItemList.Dispose();
                    }
                    customerAddress = m_rCustomerAddress;
                    if (customerAddress != null)
                    {
                        customerAddress.Dispose();
                    }
                    jobAddress = m_rJobAddress;
                    if (jobAddress != null)
                    {
                        jobAddress.Dispose();
                    }
                    buildingOwnerAddress = m_rBuildingOwnerAddress;
                    if (buildingOwnerAddress != null)
                    {
                        buildingOwnerAddress.Dispose();
                    }
                    architectAddress = m_rArchitectAddress;
                    if (architectAddress != null)
                    {
                        architectAddress.Dispose();
                    }
                    responsibleAddress = m_rResponsibleAddress;
                    if (responsibleAddress != null)
                    {
                        responsibleAddress.Dispose();
                    }
                    salesmanAddress = m_rSalesmanAddress;
                    if (salesmanAddress != null)
                    {
                        salesmanAddress.Dispose();
                    }
                    // Size 168 matches the allocation made in the TotalPrice getters.
                    priceWithoutVAT = m_pTotalPriceWithoutVAT;
                    if (priceWithoutVAT != null)
                    {
                        Module1.delete(priceWithoutVAT, 168);
                    }
                    priceIncludingVAT = m_pTotalPriceIncludingVAT;
                    if (priceIncludingVAT != null)
                    {
                        Module1.delete(priceIncludingVAT, 168);
                    }
                    // Runs after the managed members, so the text buffers are the last native
                    // memory freed before the base dispose.
                    ReleaseNativeTexts();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // Only native memory is released here; the managed members may already be
                    // finalized on this path.
                    ReleaseNativeTexts();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        public unsafe H_Job * GetJob()
        {
            return m_pJob;
        }

        /// <summary>
        /// Reads the field and not LocalForm, so asking does not create the dialog.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isLocalFormInitialized()
        {
            return m_LocalForm != null;
        }

        /// <summary>
        /// Hands the native job to Module1.ndh; the completion lists are filled from this when they
        /// are first built.
        /// </summary>
        public unsafe H_VariableExpressionList * DefaultSettings()
        {
            return Module1.ndh(m_pJob);
        }

        public unsafe H_CalculationSelection * CalcTable()
        {
            return Module1.nru(m_pJob);
        }

        public string SalesMan
        {
            get
            {
                return m_sSalesMan;
            }
            set
            {
                m_sSalesMan = value;
            }
        }

        /// <summary>
        /// Setting replaces only the native job pointer; m_pPJob and the old pointer are left as
        /// they are.
        /// </summary>
        public unsafe H_Job * Job
        {
            get
            {
                return GetJob();
            }
            set
            {
                m_pJob = value;
            }
        }

        public unsafe HP_Job * HPJob
        {
            get
            {
                return m_pPJob;
            }
        }

        /// <summary>
        /// The list is stored, then filled with PopulateWithCurrencies; later gets return the same
        /// instance without filling it again.
        /// </summary>
        public HN_SelectItemList CurrencyList
        {
            get
            {
                if (lCurrencyList == null)
                {
                    HN_SelectItemList currencyList = new HN_SelectItemList();
                    lCurrencyList = currencyList;
                    currencyList.PopulateWithCurrencies();
                }
                GC.KeepAlive(this);
                return lCurrencyList;
            }
        }

        /// <summary>
        /// Built for SURFACE_FINISH_PT_TYPE and filled from DefaultSettings of the native job as it
        /// is at first access; the cached list is not refilled if the job changes later.
        /// </summary>
        public unsafe HN_CompletionListSurfaceFinishList JobItemCompletionSurfaceFinish
        {
            get
            {
                if (m_JobItemCompletionSurfaceFinish == null)
                {
                    m_JobItemCompletionSurfaceFinish = new HN_CompletionListSurfaceFinishList(H_Constant.SURFACE_FINISH_PT_TYPE, m_pManager);
                    m_JobItemCompletionSurfaceFinish.InitializeDataList(DefaultSettings());
                }
                GC.KeepAlive(this);
                return m_JobItemCompletionSurfaceFinish;
            }
        }

        /// <summary>
        /// Same lazy pattern for GLASS_TABLE_PT_TYPE, also filled once from DefaultSettings.
        /// </summary>
        public unsafe HN_CompletionList JobItemCompletionGlassTable
        {
            get
            {
                if (m_JobItemCompletionGlassTable == null)
                {
                    m_JobItemCompletionGlassTable = new HN_CompletionList(H_Constant.GLASS_TABLE_PT_TYPE, m_pManager);
                    m_JobItemCompletionGlassTable.InitializeDataList(DefaultSettings());
                }
                GC.KeepAlive(this);
                return m_JobItemCompletionGlassTable;
            }
        }



        /// <summary>
        /// Without a native job the getter gives false and the setter does nothing; otherwise they
        /// go to Module1.odc and Module1.noz.
        /// </summary>
        public unsafe bool Optimized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retval;
                H_Job * job = m_pJob;
                if (job != null)
                {
                    retval = Module1.odc(job);
                }
                else
                {
                    retval = false;
                }
                GC.KeepAlive(this);
                return retval;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                H_Job * job = m_pJob;
                if (job != null)
                {
                    Module1.noz(job, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Without a native job the getter gives false and the setter does nothing, as for
        /// Optimized.
        /// </summary>
        public unsafe bool PricesCalculated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retval;
                H_Job * job = m_pJob;
                if (job != null)
                {
                    retval = Module1.ojm(job);
                }
                else
                {
                    retval = false;
                }
                GC.KeepAlive(this);
                return retval;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pJob != null)
                {
                    // Clearing the job's flag through this setter clears
                    // JobItemUnitPricesCalculated first; setting it true leaves the items' flag as
                    // it is.
                    if (!value)
                    {
                        JobItemUnitPricesCalculated = false;
                    }
                    Module1.ojl(m_pJob, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to Module1.ojk and Module1.ojj, with false and no change when there is no
        /// native job.
        /// </summary>
        public unsafe bool JobItemUnitPricesCalculated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retval;
                H_Job * job = m_pJob;
                if (job != null)
                {
                    retval = Module1.ojk(job);
                }
                else
                {
                    retval = false;
                }
                GC.KeepAlive(this);
                return retval;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                H_Job * job = m_pJob;
                if (job != null)
                {
                    Module1.ojj(job, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passes m_pJob to Module1.oji as it is, with no null branch like the flag properties
        /// above.
        /// </summary>
        public unsafe H_CalculationItemList * CalcItemList
        {
            get
            {
                return Module1.oji(m_pJob);
            }
        }

        /// <summary>
        /// True only when Module1.ogf returns exactly 1; any other value counts as unchanged.
        /// </summary>
        public unsafe bool SelectStateChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool changed = Module1.ogf(m_pJob) == 1;
                GC.KeepAlive(this);
                return changed;
            }
        }

        /// <summary>
        /// When Module1.oal holds for Module1.neo(), an item is edited instead of the job. The item
        /// is found at the index that Module1.ojb gives, made the manager's current edited object,
        /// and its tree node is searched so the dialogs can be synchronized before
        /// EditCurrentObject runs. When the test fails, nothing happens.
        /// </summary>
        public override unsafe void Edited()
        {
            if (Module1.oal(Module1.neo()))
            {
                HN_TreeNode node;
                HN_Item item;
                int index = Module1.ojb(Module1.neo());
                // Goes through this[], which looks the item up by its key as text, not by
                // position.
                item = this[index];
                m_pManager.CurrentEditedObject = item;
                node = m_pManager.SearchNode(m_pManager.TreeViewGroup.Nodes, item, null);
                // A missing node skips only the synchronizing; EditCurrentObject still runs.
                if (node != null)
                {
                    m_pManager.SynchronizeDialogs(node);
                }
                m_pManager.EditCurrentObject();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Module1.oja runs on the native job before the base shrink, whose result is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool ShrinkBeforeSave()
        {
            Module1.oja(m_pJob);
            GC.KeepAlive(this);
            return base.ShrinkBeforeSave();
        }

        /// <summary>
        /// Opens the stored job, for edit unless viewMode is set. Any result other than
        /// E_DB_ACCESS_OK is returned with nothing else done. In edit mode the native job is linked
        /// to Module1.neo() before its properties are read, then passed through ojf, oje and ojd
        /// and added to the history. In view mode the object is closed right after reading, and the
        /// global current job and job item are cleared.
        /// </summary>
        public override unsafe E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.U1)] bool viewMode)
        {
            H_Job * job;
            E_DB_ACCESS access;
            bool openForEdit = !viewMode;
            access = OpenCCSObjectFromDB(openForEdit);
            if (access == E_DB_ACCESS.E_DB_ACCESS_OK)
            {
                if (!viewMode)
                {
                    // Chooses one of two linking paths by Module1.oal on Module1.neo(); the second
                    // path first calls Module1.ojh with 0, then Module1.ojg.
                    if (Module1.oal(Module1.neo()))
                    {
                        Module1.ocy(Module1.neo(), m_pJob);
                    }
                    else
                    {
                        Module1.ojh(m_pJob, 0);
                        Module1.ojg(Module1.neo(), m_pJob);
                    }
                }
                // Reads while the object is still open; in view mode it is closed just after this.
                ReadPropertyFromCCSObject();
                if (!viewMode)
                {
                    Module1.ojf(m_pJob, true);
                    job = m_pJob;
                    // Module1.oje and Module1.ojd run only with a native job, while Module1.ojf
                    // above is called without that check.
                    if (job != null)
                    {
                        Module1.oje(job);
                        Module1.ojd(m_pJob);
                    }
                    AddMfcObjectInHistory();
                }
                else
                {
                    // Both imported globals are written as 8-byte zeros, so no current job or job
                    // item is left set after viewing.
                    CloseCCSObject();
                    *(long*) Module1.__imp_CurrentJob = 0;
                    *(long*) Module1.__imp_CurrentJobItem = 0;
                }
            }
            return access;
        }

        /// <summary>
        /// Builds the form if needed. Enabled is written only when it differs, but
        /// EnabledDisabledControls always runs, so the controls follow enable even when the form
        /// already had that state.
        /// </summary>
        public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.U1)] bool enable)
        {

            InitLocalForm();
            Dlg_WU_Job form = (Dlg_WU_Job) LocalForm;
            if (form.Enabled != enable)
            {
                form.Enabled = enable;
            }
            form.EnabledDisabledControls(enable);
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Returns the pointer stored by SetHPObject, cast back to PermanentData*.
        /// </summary>
        public override unsafe PermanentData * GetHPObject()
        {
            return (PermanentData *) m_pPJob;
        }

        /// <summary>
        /// Stores the given pointer cast to HP_Job*; HPJob and GetHPObject both return it.
        /// </summary>
        public override unsafe void SetHPObject(PermanentData * ccs)
        {
            m_pPJob = (HP_Job *) ccs;
        }

        /// <summary>
        /// Delegates to the typed helper with the same compare flag.
        /// </summary>
        public override unsafe H_MemoryBufferWriter * GenerateMemoryBuffer([MarshalAs(UnmanagedType.U1)] bool useCompare)
        {
            return GenerateTypedMemoryBuffer(useCompare);
        }

        /// <summary>
        /// Delegates to the typed helper with the same error object.
        /// </summary>
        public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error * A_Error)
        {
            return OpenTypedCCSObjectFromMemory(A_Error);
        }

        public unsafe string Responsible
        {
            get
            {
                return m_sResponsible;
            }
            set
            {
                m_sResponsible = value;
            }
        }

        /// <summary>
        /// The getter converts with ConvertOldRtf on every read, while the setter stores the raw
        /// value, so a get followed by a set stores the converted text. CommBefore, CommAfter and
        /// Remarks work the same way.
        /// </summary>
        public unsafe string AccLetter
        {
            get
            {
                return ConvertOldRtf(m_sAccLetter);
            }
            set
            {
                m_sAccLetter = value;
            }
        }

        public unsafe string CommBefore
        {
            get
            {
                return ConvertOldRtf(m_sCommBefore);
            }
            set
            {
                m_sCommBefore = value;
            }
        }

        public unsafe string CommAfter
        {
            get
            {
                return ConvertOldRtf(m_sCommAfter);
            }
            set
            {
                m_sCommAfter = value;
            }
        }

        public unsafe string Remarks
        {
            get
            {
                return ConvertOldRtf(m_sRemarks);
            }
            set
            {
                m_sRemarks = value;
            }
        }

        public unsafe DateTime CreationDate
        {
            get
            {
                return m_fCreationDate;
            }
            set
            {
                 m_fCreationDate = value;
            }
        }

        /// <summary>
        /// Read-only here: InitData and the full constructor set the value.
        /// </summary>
        public unsafe DateTime LastModificationDate
        {
            get
            {
                return m_fLastModificationDate;
            }
        }

        public unsafe string JobCustomerID
        {
            get
            {
                return m_JobCustomerID;
            }
            set
            {
                m_JobCustomerID = value;
            }
        }

        public unsafe DateTime InProdDate
        {
            get
            {
                return m_fInProdDate;
            }
            set
            {
                m_fInProdDate = value;
            }
        }

        public unsafe DateTime OfferDate
        {
            get
            {
                return m_fOfferDate;
            }
            set
            {
                m_fOfferDate = value;
            }
        }
        public unsafe DateTime CustomDate
        {
            get
            {
                return m_fCustomDate;
            }
            set
            {
                m_fCustomDate = value;
            }
        }

        public unsafe string CustomDateName
        {
            get
            {
                return customDateName;
            }
            set
            {
                customDateName = value;
            }
        }

        /// <summary>
        /// Short date string in the current culture.
        /// </summary>
        public unsafe string CreationDateString
        {
            get
            {
                string retval = m_fCreationDate.ToShortDateString();
                GC.KeepAlive(this);
                return retval;
            }
        }

        public unsafe string LastModificationDateString
        {
            get
            {
                string retval = m_fLastModificationDate.ToShortDateString();
                GC.KeepAlive(this);
                return retval;
            }
        }

        public unsafe string InProdDateString
        {
            get
            {
                // A date never set, or cleared by ClearDates, formats as DateTime.MinValue; the
                // same holds for the offer and custom date strings.
                string retval = m_fInProdDate.ToShortDateString();
                GC.KeepAlive(this);
                return retval;
            }
        }

        public unsafe string OfferDateString
        {
            get
            {
                string retval = m_fOfferDate.ToShortDateString();
                GC.KeepAlive(this);
                return retval;
            }
        }
        public unsafe string CustomDateDateString
        {
            get
            {
                string retval = m_fCustomDate.ToShortDateString();
                GC.KeepAlive(this);
                return retval;
            }
        }

        /// <summary>
        /// The address objects exist from construction on, so these getters return the same
        /// instances until the job is disposed.
        /// </summary>
        public unsafe HN_Address CustomerAddress
        {
            get
            {
                return m_rCustomerAddress;
            }
        }

        public unsafe HN_Address BuildingOwnerAddress
        {
            get
            {
                return m_rBuildingOwnerAddress;
            }
        }

        public unsafe HN_Address ArchitectAddress
        {
            get
            {
                return m_rArchitectAddress;
            }
        }

        public unsafe HN_Address JobAddress
        {
            get
            {
                return m_rJobAddress;
            }
        }

        /// <summary>
        /// Reads and writes the Name of the customer address object itself, so the change is also
        /// seen through CustomerAddress.
        /// </summary>
        public unsafe string CustomerAddressName
        {
            get
            {
                string retval = m_rCustomerAddress.Name;
                GC.KeepAlive(this);
                return retval;
            }
            set
            {
                m_rCustomerAddress.Name = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe HN_Address ResponsibleAddress
        {
            get
            {
                return m_rResponsibleAddress;
            }
        }

        public unsafe HN_Address SalesmanAddress
        {
            get
            {
                return m_rSalesmanAddress;
            }
        }

        /// <summary>
        /// Created on first get. JobParent is set to this job on every get, so the list points back
        /// to the job that hands it out.
        /// </summary>
        public unsafe HN_ItemList JobItemList
        {
            get
            {
                if (m_rJobItemList == null)
                {
                    m_rJobItemList = new HN_ItemList(m_pManager);
                }
                m_rJobItemList.JobParent = this;
                return m_rJobItemList;
            }
        }

        /// <summary>
        /// Looks the item up by the key i.ToString(), not by position: this[3] asks the list for
        /// key "3". It reads the field, so with no list created yet it returns null instead of
        /// creating one.
        /// </summary>
        public unsafe HN_Item this[int i]
        {
            get
            {
                if (m_rJobItemList != null)
                {
                    int index = i;
                    HN_Item item = m_rJobItemList[index.ToString()];
                    GC.KeepAlive(this);
                    return item;
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Creates the job's Dlg_WU_Job on first get; InitLocalForm, PrintAllDocumentsProcess and
        /// View cast this value to Dlg_WU_Job.
        /// </summary>
        public override IDlg_WU_ManagedAncestor LocalForm
        {
            get
            {
                if (m_LocalForm == null)
                {
                    m_LocalForm = new Dlg_WU_Job(this, m_pManager);
                }
                return m_LocalForm;
            }
        }

        public IDlg_WU_SpreadEnforcementAncestor SpreadEnforcementDlg
        {
            get
            {
                return m_SpreadEnforcementDlg;
            }
            set
            {
                m_SpreadEnforcementDlg = value;
            }
        }

        public bool IsDiscountSpread
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bDiscountSpread;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bDiscountSpread = value;
            }
        }

        public ENFORCEMENT_LEVEL EnforcementLevel
        {
            get
            {
                return m_bEnforcementLevel;
            }
            set
            {
                m_bEnforcementLevel = value;
            }
        }

        public JOB_ENFORCED_PRICE EnforcedPrice
        {
            get
            {
                return m_bEnforcedPrice;
            }
            set
            {
                m_bEnforcedPrice = value;
            }
        }

        /// <summary>
        /// The first get allocates 168 bytes and builds the price in them with Module1.ldx. If ldx
        /// throws, the finally deletes the memory and the exception leaves with the field still
        /// null. A null allocation also leaves the field null, so this get returns null and the
        /// next get tries again.
        /// </summary>
        public unsafe H_Price * TotalPriceWithoutVAT
        {
            get
            {
                if (m_pTotalPriceWithoutVAT == null)
                {
                    H_Price * memory = (H_Price *) Module1.@new(168);
                    H_Price * price;
                    bool constructed = false;
                    try
                    {
                        if (memory != null)
                        {
                            price = Module1.ldx(memory);
                        }
                        else
                        {
                            price = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            Module1.delete(memory, 168);
                        }
                    }
                    m_pTotalPriceWithoutVAT = price;
                }
                GC.KeepAlive(this);
                return m_pTotalPriceWithoutVAT;
            }
            // Replaces the held pointer without deleting the previous one; Dispose(true) deletes
            // whatever is held with size 168.
            set
            {
                m_pTotalPriceWithoutVAT = value;
            }
        }

        public unsafe H_Price * TotalPriceIncludingVAT
        {
            get
            {
                // Same lazy allocation as TotalPriceWithoutVAT, with its own 168-byte block.
                if (m_pTotalPriceIncludingVAT == null)
                {
                    H_Price * memory = (H_Price *) Module1.@new(168);
                    H_Price * price;
                    bool constructed = false;
                    try
                    {
                        if (memory != null)
                        {
                            price = Module1.ldx(memory);
                        }
                        else
                        {
                            price = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            Module1.delete(memory, 168);
                        }
                    }
                    m_pTotalPriceIncludingVAT = price;
                }
                GC.KeepAlive(this);
                return m_pTotalPriceIncludingVAT;
            }
            // Same as the other price setter: the pointer is held and later deleted with size 168.
            set
            {
                m_pTotalPriceIncludingVAT = value;
            }
        }

        public string PricePricingDisplay
        {
            get
            {
                return m_sPricePricingDisplay;
            }
            set
            {
                m_sPricePricingDisplay = value;
            }
        }

        public bool SpreadingEnforcementPricingDisplay
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bSpreadingEnforcementPricingDisplay;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bSpreadingEnforcementPricingDisplay = value;
            }
        }

        public E_JOB_EXECUTION ExecutionPricingDisplay
        {
            get
            {
                return m_uExecutionPricingDisplay;
            }
            set
            {
                m_uExecutionPricingDisplay = value;
            }
        }

        public ushort StatusPricingDisplay
        {
            get
            {
                return m_uStatusPricingDisplay;
            }
            set
            {
                m_uStatusPricingDisplay = value;
            }
        }

        public bool PadLockPricingDisplay
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bPadLockPricingDisplay;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bPadLockPricingDisplay = value;
            }
        }

        /// <summary>The job's items that the kernel's job holds, once (a job read from a file again), each numbered in turn.</summary>
        public unsafe void ReadFromCCS()
        {
            // No native job means nothing to read; the flag is not set then, so a later call with
            // a job still loads the items.
            if (m_bReadFromCCSDone || m_pJob == null)
                return;
            // Set before loading, so a call made during the loading returns at once.
            m_bReadFromCCSDone = true;
            JobItemList.Clear(false);
            // all read first: each item appended writes the job's item list again
            HN_Item[] items = new HN_Item[Module1.H_Job_getJobItemCount(m_pJob)];
            for (int i = 0; i < items.Length; i++)
                items[i] = new HN_Item(Module1.H_Job_getJobItem(m_pJob, i), this, m_pManager);
            foreach (HN_Item item in items)
            {
                item.ReadPropertyFromCCSObject();
                // Each item takes the number GetMaxJobItemNumber gives for the items appended so
                // far, before it is appended itself.
                item.ItemNumber = JobItemList.GetMaxJobItemNumber();
                // GetLastChildIndex is the count of top-level children, so each item goes after
                // the last one and the native order is kept.
                Append(item, GetLastChildIndex());
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public bool PrintAllDocumentsProcess([MarshalAs(UnmanagedType.U1)] bool bFromMainDlg)
        {
            // Goes through LocalForm, so the job's dialog is created if it does not exist yet.
            bool retval = ((Dlg_WU_Job)LocalForm).PrintAllDocumentsProcess(bFromMainDlg);
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Offer, production and custom dates go back to default(DateTime), that is
        /// DateTime.MinValue; the creation and last-modification dates stay.
        /// </summary>
        public unsafe void ClearDates()
        {
            DateTime emptyDate = default(DateTime);
            m_fOfferDate = emptyDate;
            m_fInProdDate = emptyDate;
            m_fCustomDate = emptyDate;
        }

        /// <summary>
        /// Only job items take the value; phases in the list are skipped.
        /// </summary>
        public unsafe void SetJobItemsPartialExecutionDone([MarshalAs(UnmanagedType.U1)] bool value)
        {
            for (int i = 0; i < JobItemList.Count; i++)
            {
                HN_EditedObject child = JobItemList.op_Subscript(i);
                if (child.TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    ((HN_Item) child).PartialExecutionDone = value;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Walks the flat list counting top-level children: a phase counts as one, together with
        /// the job items after it whose Phase is set, and a top-level item counts as one. With [P,
        /// a(P), b(P), J, K], GetChild(1) passes P, skips a and b, and stops at J; GetChild(2)
        /// gives K. An empty list gives null, and an i of 0 or less gives the first entry.
        /// </summary>
        public unsafe HN_EditedObject GetChild(int i)
        {
            if (JobItemList.Count == 0)
            {
                GC.KeepAlive(this);
                return null;
            }
            int position;
            int childCount = 0;
            position = 0;
            if (0 < i)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE)
                    {
                        childCount = childCount + 1;
                        position = position + 1;
                        // The bounds use Count - 1, so position never passes the last index and
                        // the final subscript stays in range; an i past the last child returns the
                        // last entry of the list.
                        if (position < JobItemList.Count - 1)
                        {
                            do
                            {
                                // The inner loop stops at the first entry that is not a job item
                                // with a phase, which is the next top-level child.
                                if ((JobItemList.op_Subscript(position).TypeObject != H_Constant.JOBITEM_PT_TYPE) || (((HN_Item) JobItemList.op_Subscript(position)).Phase == null))
                                {
                                    break;
                                }
                                position = position + 1;
                            }
                            while (position < JobItemList.Count - 1);
                        }
                    }
                    else
                    {
                        // A job item with Phase set, met at top level, ends the walk at that
                        // entry, as does reaching the last index.
                        if ((position >= JobItemList.Count - 1) || (((HN_Item) JobItemList.op_Subscript(position)).Phase != null))
                        {
                            break;
                        }
                        childCount = childCount + 1;
                        position = position + 1;
                    }
                }
                while (childCount < i);
            }
            HN_EditedObject retval = JobItemList.op_Subscript(position);
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Same walk as GetChild, comparing each top-level child by reference; it returns the count
        /// reached at the match, or -1 when there is none. Items inside a phase are skipped by the
        /// inner loop, so they are never matched and give -1. With [P, a(P), b(P), J, K], J gives 1
        /// and a gives -1.
        /// </summary>
        public unsafe int GetChildIndex(HN_EditedObject child)
        {
            int position;
            int childCount = 0;
            position = 0;
            bool found = false;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (object.ReferenceEquals(JobItemList.op_Subscript(position), child))
                    {
                        found = true;
                        break;
                    }
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE)
                    {
                        childCount = childCount + 1;
                        position = position + 1;
                        if (position < JobItemList.Count)
                        {
                            do
                            {
                                if ((JobItemList.op_Subscript(position).TypeObject != H_Constant.JOBITEM_PT_TYPE) || (((HN_Item) JobItemList.op_Subscript(position)).Phase == null))
                                {
                                    break;
                                }
                                position = position + 1;
                            }
                            while (position < JobItemList.Count);
                        }
                    }
                    else
                    {
                        // A job item with Phase set, met at top level, stops the walk, and the
                        // result is -1.
                        if (((HN_Item) JobItemList.op_Subscript(position)).Phase != null)
                        {
                            break;
                        }
                        childCount = childCount + 1;
                        position = position + 1;
                    }
                }
                while (position < JobItemList.Count);
            }
            GC.KeepAlive(this);
            int retval;
            if (!found)
            {
                retval = -1;
            }
            else
            {
                retval = childCount;
            }
            return retval;
        }

        /// <summary>
        /// Same walk to the end of the list. It returns the number of top-level children: 3 for [P,
        /// a(P), b(P), J, K] and 0 for an empty list. Append with this value puts the new child
        /// after the last one.
        /// </summary>
        public unsafe int GetLastChildIndex()
        {
            int position;
            int childCount = 0;
            position = 0;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE)
                    {
                        childCount = childCount + 1;
                        position = position + 1;
                        if (position < JobItemList.Count)
                        {
                            do
                            {
                                if ((JobItemList.op_Subscript(position).TypeObject != H_Constant.JOBITEM_PT_TYPE) || (((HN_Item) JobItemList.op_Subscript(position)).Phase == null))
                                {
                                    break;
                                }
                                position = position + 1;
                            }
                            while (position < JobItemList.Count);
                        }
                    }
                    else
                    {
                        if (((HN_Item) JobItemList.op_Subscript(position)).Phase != null)
                        {
                            break;
                        }
                        childCount = childCount + 1;
                        position = position + 1;
                    }
                }
                while (position < JobItemList.Count);
            }
            int retval = childCount;
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Removal is left to the list; the top-level numbering then follows from the new list
        /// contents.
        /// </summary>
        public unsafe void Extract(HN_Phase phase)
        {
            JobItemList.Extract(phase);
            GC.KeepAlive(this);
        }

        public unsafe void Extract(HN_Item item)
        {
            JobItemList.Extract(item);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Anchors the new phase to the entry before slot i: GetChild(i - 1) itself, or, when that
        /// child is a phase, the last item of that phase, so the new entry never separates a phase
        /// from its items. With [J, P, a(P)] and i = 2, GetChild(1) is P, the scan passes a and
        /// reaches the end, and the step back anchors the phase on a.
        /// </summary>
        public unsafe void Append(HN_Phase phase, int i)
        {
            int position;
            HN_EditedObject previous = GetChild(i - 1);
            position = JobItemList.IndexOf(previous);
            if ((previous != null) && (previous.TypeObject == H_Constant.PHASE_PT_TYPE))
            {
                position = position + 1;
                if (position < JobItemList.Count)
                {
                    while ((JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE) && (((HN_Item) JobItemList.op_Subscript(position)).Phase != null))
                    {
                        position = position + 1;
                        if (position >= JobItemList.Count)
                        {
                            break;
                        }
                    }
                }
                // The scan stops one past the phase's last item (or at Count), so one step back
                // lands on that item.
                position = position + -1;
            }
            // When the previous child was not found (-1), the list's Append gets null as its
            // anchor.
            if ((position < JobItemList.Count) && (position != -1))
            {
                JobItemList.Append(phase, JobItemList.op_Subscript(position));
            }
            else
            {
                JobItemList.Append(phase, null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finds the slot after child i-1 the same way, including the step back. Phase is then
        /// cleared so the item is stored as a top-level child.
        /// </summary>
        public unsafe void Append(HN_Item item, int i)
        {
            int position;
            HN_EditedObject previous = GetChild(i - 1);
            position = JobItemList.IndexOf(previous);
            if ((previous != null) && (previous.TypeObject == H_Constant.PHASE_PT_TYPE))
            {
                position = position + 1;
                if (position < JobItemList.Count)
                {
                    while ((JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE) && (((HN_Item) JobItemList.op_Subscript(position)).Phase != null))
                    {
                        position = position + 1;
                        if (position >= JobItemList.Count)
                        {
                            break;
                        }
                    }
                }
                position = position + -1;
            }
            // Cleared before appending; the slot search above does not depend on the item.
            item.Phase = null;
            if ((position < JobItemList.Count) && (position != -1))
            {
                JobItemList.Append(item, JobItemList.op_Subscript(position));
            }
            else
            {
                JobItemList.Append(item, null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Anchors on child i itself through the list's Add, where Append anchors on the child
        /// before i.
        /// </summary>
        public unsafe void Insert(HN_Phase phase, int i)
        {
            JobItemList.Add(phase, GetChild(i));
            GC.KeepAlive(this);
        }

        public unsafe void Insert(HN_Item item, int i)
        {
            // Cleared first, so the item is added as a top-level child.
            item.Phase = null;
            JobItemList.Add(item, GetChild(i));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the native job's DXF configuration through Module1.ofd; setDxfConfig hands a new
        /// one to Module1.ogu.
        /// </summary>
        public unsafe H_DxfConfig * getDxfConfig()
        {
            H_DxfConfig * retval = Module1.ofd(m_pJob);
            GC.KeepAlive(this);
            return retval;
        }

        public unsafe void setDxfConfig(H_DxfConfig * dxfConfig)
        {
            Module1.ogu(m_pJob, dxfConfig);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the job's discount spread, level and enforced price from the native job. Under
        /// TOTAL_OFFER both totals are copied from the native job into the managed prices, which
        /// the getters allocate when needed. Otherwise the totals are recomputed from the items.
        /// </summary>
        public unsafe void ReadEnforcementPropertyFromCCSObject()
        {
            string vatText = null;
            // The discount counts as spread only when Module1.kum gives exactly 1 for the value
            // from Module1.ofw.
            m_bDiscountSpread = Module1.kum(Module1.ofw(m_pJob)) == 1;
            m_bEnforcementLevel = Module1.ofv(m_pJob);
            m_bEnforcedPrice = Module1.ofu(m_pJob);
            if (m_bEnforcementLevel == ENFORCEMENT_LEVEL.TOTAL_OFFER)
            {
                Module1.mhb(TotalPriceWithoutVAT, Module1.ldi(Module1.oft(m_pJob)));
                Module1.mhb(TotalPriceIncludingVAT, Module1.ldi(Module1.ofs(m_pJob)));
            }
            else
            {
                double firstAmount = 0;
                double secondAmount = 0;
                double thirdAmount = 0;
                double fourthAmount = 0;
                bool firstFlag = false;
                bool secondFlag = false;
                bool thirdFlag = false;
                vatText = "";
                // updateTotals is true, so both totals are rewritten from GetTotalFinalPrice with
                // the job's discount and the items' VAT.
                GetVatValues(GetTotalFinalPrice(), ref firstAmount, ref secondAmount, ref firstFlag, ref thirdAmount, ref fourthAmount, ref secondFlag, ref vatText, ref thirdFlag, true);
            }
        }

        /// <summary>
        /// Writes the discount flag as 1 or 0 and both enums as bytes. The TotalPrice getters
        /// allocate the prices if none exist yet, so the two native calls receive freshly built
        /// prices in that case.
        /// </summary>
        public unsafe void WriteEnforcementPropertyToCCSObject()
        {
            Module1.ogb(m_pJob, m_bDiscountSpread ? 1 : 0);
            Module1.oga(m_pJob, (byte) m_bEnforcementLevel);
            Module1.ofz(m_pJob, (byte) m_bEnforcedPrice);
            Module1.ofy(m_pJob, TotalPriceWithoutVAT);
            Module1.ofx(m_pJob, TotalPriceIncludingVAT);
            GC.KeepAlive(this);
        }

        //New spreading enforcement
        public void WriteEnforcementPropertyToCCSObjectForAll()
        {
            // The job goes first, then each child; any entry that is not a job item is cast to
            // HN_Phase.
            this.WriteEnforcementPropertyToCCSObject();
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    ((HN_Item) JobItemList.op_Subscript(i)).WriteEnforcementPropertyToCCSObject();
                }
                else
                {
                    ((HN_Phase) JobItemList.op_Subscript(i)).WriteEnforcementPropertyToCCSObject();
                }
            }
        }

        /// <summary>
        /// Counts candidates until two are found. A job item is a candidate when Module1.obl gives
        /// 0, it is not spread and Module1.obo gives nonzero; a phase is one when
        /// IsPossibleToApplySpreadingOnPhase holds. At least two are needed, so one candidate or an
        /// empty list gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPossibleToApplyJobItemSpreading()
        {
            int position;
            int possibleCount = 0;
            position = 0;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                    {
                        HN_Item item = (HN_Item) JobItemList.op_Subscript(position);
                        if ((Module1.obl(item.JobItem) == 0) && (!item.IsSpread) && (Module1.obo(item.JobItem) != 0))
                        {
                            possibleCount = possibleCount + 1;
                        }
                    }
                    else if ((JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE) && (((HN_Phase) JobItemList.op_Subscript(position)).IsPossibleToApplySpreadingOnPhase()))
                    {
                        possibleCount = possibleCount + 1;
                    }
                    if (possibleCount >= 2)
                    {
                        break;
                    }
                    position = position + 1;
                }
                while (position < JobItemList.Count);
            }
            GC.KeepAlive(this);
            return possibleCount >= 2;
        }

        /// <summary>
        /// Same item test, but one candidate, item or phase (through
        /// IsPossibleToAdjustJobItemPrices), is enough; an empty list gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPossibleToApplyAdjustmentPrice()
        {
            int position;
            HN_Item item;
            bool retval = false;
            position = 0;
            while (position < JobItemList.Count)
            {
                if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    item = (HN_Item) JobItemList.op_Subscript(position);
                    if ((Module1.obl(item.JobItem) == 0) && (!item.IsSpread) && (Module1.obo(item.JobItem) != 0))
                    {
                        retval = true;
                        break;
                    }
                }
                else if ((JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE) && (((HN_Phase) JobItemList.op_Subscript(position)).IsPossibleToAdjustJobItemPrices()))
                {
                    retval = true;
                    break;
                }
                position = position + 1;
            }
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Sums unit final price times quantity (Module1.oct) over job items for which Module1.ofm
        /// is nonzero; phases add nothing themselves. Items of 50 × 20 and 30 × 10 give 1300.
        /// </summary>
        public unsafe double GetTotalFinalPrice()
        {
            int position;
            HN_Item item;
            double retval = 0;
            position = 0;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                    {
                        item = (HN_Item) JobItemList.op_Subscript(position);
                        if (Module1.ofm(item.JobItem) != 0)
                        {
                            double quantity = Module1.oct(item.JobItem);
                            retval = item.GetUnitFinalPrice() * quantity + retval;
                        }
                    }
                    position = position + 1;
                }
                while (position < JobItemList.Count);
            }
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Only TOTAL_OFFER has an adjustment; every other level gives 0. The adjustment is the
        /// job's total without VAT minus the Module1.ofp value less the cost-list percentage. With
        /// ofp 1000, a rate of 10 and a total of 850: reduction 100, so 850 − 900 = −50. Without a
        /// cost list the rate is 0.
        /// </summary>
        public unsafe double GetAdjustmentAmount()
        {
            H_CostList * costList;
            double percentage = 0;
            costList = Module1.nrr(Module1.nru(m_pJob));
            if (m_bEnforcementLevel != ENFORCEMENT_LEVEL.TOTAL_OFFER)
            {
                return 0;
            }
            if (costList != null)
            {
                percentage = Module1.ofl(costList);
            }
            double adjustment;
            double reduction = Module1.ofp(m_pJob) * percentage / 100;
            adjustment = Module1.ldi(TotalPriceWithoutVAT) - (Module1.ofp(m_pJob) - reduction);
            GC.KeepAlive(this);
            return adjustment;
        }

        /// <summary>
        /// Adds, for each forced entry, its enforced price minus its base price with spreading. For
        /// an item the difference is multiplied by its quantity; for a phase it is taken once. An
        /// item forced to 120, with base 100, spreading 10 and quantity 3, adds (120 − 110) × 3 =
        /// 30.
        /// </summary>
        public unsafe double TotalEnforcement()
        {
            int position;
            HN_Item item;
            double retval = 0;
            position = 0;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE)
                    {
                        HN_Phase phase = (HN_Phase) JobItemList.op_Subscript(position);
                        if (phase.IsForced)
                        {
                            retval = Module1.ldi(phase.EnforcedPrice) - (Module1.ofo(phase.GetPhaseItem()) + phase.SpreadingAmount) + retval;
                        }
                    }
                    else if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                    {
                        item = (HN_Item) JobItemList.op_Subscript(position);
                        if (item.IsForced)
                        {
                            double unitEnforcement = Module1.ldi(item.EnforcedPrice) - (Module1.obo(item.JobItem) + item.SpreadingAmount);
                            retval = Module1.oct(item.JobItem) * unitEnforcement + retval;
                        }
                    }
                    position = position + 1;
                }
                while (position < JobItemList.Count);
            }
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// True when any job item or phase is forced; the search stops at the first one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsThereOneJobItemOrPhaseWithAdjustedPrice()
        {
            int position;
            bool retval = false;
            position = 0;
            while (position < JobItemList.Count)
            {
                if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    if (((HN_Item) JobItemList.op_Subscript(position)).IsForced)
                    {
                        retval = true;
                        break;
                    }
                }
                else if ((JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE) && (((HN_Phase) JobItemList.op_Subscript(position)).IsForced))
                {
                    retval = true;
                    break;
                }
                position = position + 1;
            }
            // The job's level follows the answer: any forced child sets SEE_JOBITEMDETAILS; none
            // turns SEE_JOBITEMDETAILS back to NO_ENFORCEMENT, while TOTAL_OFFER and
            // NO_ENFORCEMENT stay as they are.
            if ((m_bEnforcementLevel == ENFORCEMENT_LEVEL.SEE_JOBITEMDETAILS) && (!retval))
            {
                m_bEnforcementLevel = ENFORCEMENT_LEVEL.NO_ENFORCEMENT;
            }
            else if (retval)
            {
                m_bEnforcementLevel = ENFORCEMENT_LEVEL.SEE_JOBITEMDETAILS;
            }
            return retval;
        }

        /// <summary>
        /// Only job items are checked; the search stops at the first spread one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsThereOneSpreadJobItem()
        {
            int position;
            bool retval = false;
            position = 0;
            while (position < JobItemList.Count)
            {
                if ((JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE) && (((HN_Item) JobItemList.op_Subscript(position)).IsSpread))
                {
                    retval = true;
                    break;
                }
                position = position + 1;
            }
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Under TOTAL_OFFER the totals come from the native job (see
        /// ReadEnforcementPropertyFromCCSObject) and are left as they are; otherwise GetVatValues
        /// rewrites both from GetTotalFinalPrice, and its other outputs are not kept.
        /// </summary>
        public void UpdateTotalPrices()
        {
            if (m_bEnforcementLevel != ENFORCEMENT_LEVEL.TOTAL_OFFER)
            {
                double firstAmount = 0;
                double secondAmount = 0;
                double thirdAmount = 0;
                double fourthAmount = 0;
                bool firstFlag = false;
                bool secondFlag = false;
                bool thirdFlag = false;
                string vatText = "";
                GetVatValues(GetTotalFinalPrice(), ref firstAmount, ref secondAmount, ref firstFlag, ref thirdAmount, ref fourthAmount, ref secondFlag, ref vatText, ref thirdFlag, true);
            }
        }

        /// <summary>
        /// Reads the job's three enforcement values as ReadEnforcementPropertyFromCCSObject does,
        /// but leaves the totals alone, then has each job item and phase read its own; entries of
        /// other types are skipped.
        /// </summary>
        public unsafe void ReadEnforcementPropertyFromCCSObjectForAllJob()
        {
            int position;
            m_bDiscountSpread = Module1.kum(Module1.ofw(m_pJob)) == 1;
            m_bEnforcementLevel = Module1.ofv(m_pJob);
            m_bEnforcedPrice = Module1.ofu(m_pJob);
            position = 0;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                    {
                        ((HN_Item) JobItemList.op_Subscript(position)).ReadEnforcementPropertyFromCCSObject();
                    }
                    else if (JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE)
                    {
                        ((HN_Phase) JobItemList.op_Subscript(position)).ReadEnforcementPropertyFromCCSObject();
                    }
                    position = position + 1;
                }
                while (position < JobItemList.Count);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// SEE_JOBITEMDETAILS is kept as set. Otherwise the level becomes NO_ENFORCEMENT only when
        /// the enforced price is DONT_FORCE_INCL_VAT and the discount is not spread, and
        /// TOTAL_OFFER in every other case.
        /// </summary>
        public unsafe void EvalEnforcementJobProperty()
        {
            if (m_bEnforcementLevel != ENFORCEMENT_LEVEL.SEE_JOBITEMDETAILS)
            {
                if ((m_bEnforcedPrice == JOB_ENFORCED_PRICE.DONT_FORCE_INCL_VAT) && (!m_bDiscountSpread))
                {
                    m_bEnforcementLevel = ENFORCEMENT_LEVEL.NO_ENFORCEMENT;
                }
                else
                {
                    m_bEnforcementLevel = ENFORCEMENT_LEVEL.TOTAL_OFFER;
                }
            }
        }

        /// <summary>
        /// Stops at the first job item whose quantity from Module1.oct equals 0: spreading and
        /// enforcement are reset (with a warning when they are in use) and false is returned. It
        /// returns true when no item has a zero quantity, including for an empty list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CheckJobItemQuantityGreaterThanZero()
        {
            int position;
            position = 0;
            while (position < JobItemList.Count)
            {
                if ((JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE) && (Module1.oct(((HN_Item) JobItemList.op_Subscript(position)).JobItem) == 0))
                {
                    ResetAllSpreadingEnforcement();
                    return false;
                }
                position = position + 1;
            }
            return true;
        }

        public unsafe void ResetAllSpreadingEnforcement()
        {
            // Nothing changes unless spreading or enforcement is in use. The warning has only an
            // OK button, so the reset always follows it.
            if (UseSpreadingAndEnforcement())
            {
                int position;
                HN_Item item;
                HN_Phase phase;
                HN_Translation translation = new HN_Translation("SPREADENFO");
                MessageBox.Show(translation.Get(33, "__Because at least one job item has a quantity equal to 0, the spreading and enforcement data will be removed."), translation.Get(34, "__Spreading and Enforcement"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The job and child values are first read back from the native objects, then every
                // item and phase is cleared below.
                ReadEnforcementPropertyFromCCSObjectForAllJob();
                position = 0;
                if (0 < JobItemList.Count)
                {
                    do
                    {
                        if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                        {
                            item = (HN_Item) JobItemList.op_Subscript(position);
                            item.IsSpread = false;
                            item.IsForced = false;
                            // The enforced price goes back to the item's own price without
                            // spreading, which is cleared on the next line.
                            Module1.mhb(item.EnforcedPrice, Module1.obo(item.JobItem));
                            item.SpreadingAmount = 0;
                            item.EnforcementAmount = 0;
                        }
                        else if (JobItemList.op_Subscript(position).TypeObject == H_Constant.PHASE_PT_TYPE)
                        {
                            phase = (HN_Phase) JobItemList.op_Subscript(position);
                            phase.IsForced = false;
                            // A phase's enforced price goes back to the value Module1.ofo gives
                            // for its phase item.
                            Module1.mhb(phase.EnforcedPrice, Module1.ofo(phase.GetPhaseItem()));
                            phase.SpreadingAmount = 0;
                            phase.EnforcementAmount = 0;
                        }
                        position = position + 1;
                    }
                    while (position < JobItemList.Count);
                }
                // The job's three values go to their off state, the same state ResetSpreading and
                // ResetEnforcement leave.
                m_bDiscountSpread = false;
                m_bEnforcementLevel = ENFORCEMENT_LEVEL.NO_ENFORCEMENT;
                m_bEnforcedPrice = JOB_ENFORCED_PRICE.DONT_FORCE_INCL_VAT;
                // Totals are recomputed under NO_ENFORCEMENT; then the job and all children are
                // written, and the manager resets the job's pricing label.
                UpdateTotalPrices();
                WriteEnforcementPropertyToCCSObjectForAll();
                m_pManager.ResetJobPricingLabelForList(m_pJob);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sums, over job items that are not spread, price plus spreading, times quantity, times (1
        /// + rate / 100) with the rate from Module1.ofj. A price of 100, spreading 10, quantity 2
        /// and rate 20 add 220 × 1.2 = 264. Unlike GetTotalFinalPrice, there is no Module1.ofm test
        /// here, and GetUnitFinalPrice is not used.
        /// </summary>
        public unsafe double TotalCalculatedIncludingVat()
        {
            HN_Item item;
            int position;
            double retval = 0;
            position = 0;
            if (0 < JobItemList.Count)
            {
                do
                {
                    if (JobItemList.op_Subscript(position).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                    {
                        item = (HN_Item) JobItemList.op_Subscript(position);
                        if (!item.IsSpread)
                        {
                            double totalPrice;
                            double unitPrice = Module1.obo(item.JobItem) + item.SpreadingAmount;
                            totalPrice = Module1.oct(item.JobItem) * unitPrice;
                            retval = (Module1.ofj(item.JobItem) / 100 + 1) * totalPrice + retval;
                        }
                    }
                    position = position + 1;
                }
                while (position < JobItemList.Count);
            }
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Makes jerry the native job, links it to m_pPJob through Module1.oiq, then calls
        /// Module1.oej with 1.
        /// </summary>
        public unsafe void SetSPLCreationInfo(H_Job * jerry)
        {
            m_pJob = jerry;
            Module1.oiq(m_pPJob, jerry);
            Module1.oej(m_pPJob, 1);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Also replaces m_pJob and relinks through Module1.oiq before reading Module1.oei, so
        /// reading has the same side effects as SetSPLCreationInfo apart from the oej call.
        /// </summary>
        public unsafe int GetSPLCreationInfo(H_Job * jerry)
        {
            m_pJob = jerry;
            Module1.oiq(m_pPJob, jerry);
            int retval = Module1.oei(m_pPJob);
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Order matters: ResetSpreading zeroes the spreading amounts before ResetEnforcement sets
        /// each enforced price to base plus spreading, so the prices end at the bare base price;
        /// then everything is written to the native objects.
        /// </summary>
        public unsafe void ResetPricingLabelAndSpreadingAndEnforcement()
        {
            m_pManager.ResetJobPricingLabelForList(m_pJob);
            ResetSpreading();
            ResetEnforcement();
            WriteEnforcementPropertyToCCSObjectForAll();
        }

        /// <summary>
        /// Opens the stored job read-only, reads its properties and closes it at once, then shows
        /// the form disabled and clears the global current job and job item. On a failed open, the
        /// result is returned and nothing else happens.
        /// </summary>
        public override unsafe E_DB_ACCESS View()
        {
            E_DB_ACCESS access = OpenCCSObjectFromDB(false);
            if (access == E_DB_ACCESS.E_DB_ACCESS_OK)
            {
                ReadPropertyFromCCSObject();
                CloseCCSObject();
                // The form is disabled before InitLocalForm runs, and its controls are disabled
                // after it.
                if (((UserControl) LocalForm).Enabled)
                {
                    ((UserControl) LocalForm).Enabled = false;
                }
                InitLocalForm();
                ((Dlg_WU_Job) LocalForm).EnabledDisabledControls(false);
                *(long*) Module1.__imp_CurrentJob = 0;
                *(long*) Module1.__imp_CurrentJobItem = 0;
                GC.KeepAlive(this);
                return access;
            }
            return access;
        }

        /// <summary>The four native text buffers that InitData allocates (32 bytes each).</summary>
        private unsafe void ReleaseNativeTexts()
        {
            // Size 32 matches the allocation in InitData.
            if (m_sAccLetterMFC != null) Module1.delete(m_sAccLetterMFC, 32);
            if (m_sCommBeforeMFC != null) Module1.delete(m_sCommBeforeMFC, 32);
            if (m_sCommAfterMFC != null) Module1.delete(m_sCommAfterMFC, 32);
            if (m_sRemarksMFC != null) Module1.delete(m_sRemarksMFC, 32);
            // Setting the fields to null makes a second call, as from Dispose(true) followed by
            // the finalizer, skip every delete.
            m_sAccLetterMFC = m_sCommBeforeMFC = m_sCommAfterMFC = m_sRemarksMFC = null;
        }

        /// <summary>The job's spreading or enforcement is in use: a spread discount, an enforced level or a spread item.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UseSpreadingAndEnforcement()
        {
            // IsThereOneSpreadJobItem is evaluated last, and only when both job flags give no.
            return m_bDiscountSpread || m_bEnforcementLevel != ENFORCEMENT_LEVEL.NO_ENFORCEMENT || IsThereOneSpreadJobItem();
        }

        /// <summary>Takes the spreading off every job item and phase and off the job's discount.</summary>
        public unsafe void ResetSpreading()
        {
            // Phases only lose their amount; job items also lose IsSpread.
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                    item.IsSpread = false;
                    item.SpreadingAmount = 0;
                }
                else if (JobItemList.op_Subscript(i).TypeObject == H_Constant.PHASE_PT_TYPE)
                {
                    ((HN_Phase) JobItemList.op_Subscript(i)).SpreadingAmount = 0;
                }
            }
            m_bDiscountSpread = false;
            // Runs after the amounts are zero, so the IsSpread setters run again on the cleared
            // state before the totals are recomputed.
            ResetSpreadValues();
            UpdateTotalPrices();
        }

        /// <summary>Takes the enforced prices off every job item and phase (each falls back to its base price) and off the job.</summary>
        public unsafe void ResetEnforcement()
        {
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject == H_Constant.JOBITEM_PT_TYPE)
                {
                    HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                    item.IsForced = false;
                    // The enforced price returns to price plus the current spreading amount, so
                    // spreading still on the item stays in it.
                    Module1.mhb(item.EnforcedPrice, Module1.obo(item.JobItem) + item.SpreadingAmount);
                    item.EnforcementAmount = 0;
                }
                else if (JobItemList.op_Subscript(i).TypeObject == H_Constant.PHASE_PT_TYPE)
                {
                    HN_Phase phase = (HN_Phase) JobItemList.op_Subscript(i);
                    phase.IsForced = false;
                    Module1.mhb(phase.EnforcedPrice, Module1.ofo(phase.GetPhaseItem()) + phase.SpreadingAmount);
                    phase.EnforcementAmount = 0;
                }
            }
            m_bEnforcementLevel = ENFORCEMENT_LEVEL.NO_ENFORCEMENT;
            m_bEnforcedPrice = JOB_ENFORCED_PRICE.DONT_FORCE_INCL_VAT;
            // The level is already NO_ENFORCEMENT here, so UpdateTotalPrices recomputes the totals
            // from the items.
            ResetEnforcementValues();
            UpdateTotalPrices();
        }

        /// <summary>
        /// The discount and the VAT of the job for a total price: the discount rate of the job's cost
        /// list and its amount on the total, the VAT rate of the job items (multiVatRate when they
        /// differ) and its amount on the discounted prices. With updateTotals the job's totals without
        /// and with VAT follow.
        /// </summary>
        public unsafe void GetVatValues(double totalPrice, ref double discount, ref double discountAmount, ref bool discountExist, ref double vat, ref double vatAmount, ref bool multiVatRate, ref string vatLabel, ref bool vatExist, [MarshalAs(UnmanagedType.U1)] bool updateTotals)
        {
            // The discount rate comes from the cost list of the job's calculation selection, or 0
            // without one. A rate of 10 on a total of 1000 gives a discount amount of 100.
            H_CostList * costList = Module1.nrr(Module1.nru(m_pJob));
            discount = costList != null ? Module1.ofl(costList) : 0;
            discountExist = discount != 0;
            discountAmount = totalPrice * discount / 100;
            vatAmount = 0;
            vatExist = false;
            multiVatRate = false;
            for (int i = 0; i < JobItemList.Count; i++)
            {
                // Phases add no VAT themselves, and job items for which Module1.ofm gives 0 are
                // skipped, matching GetTotalFinalPrice.
                if (JobItemList.op_Subscript(i).TypeObject != H_Constant.JOBITEM_PT_TYPE)
                    continue;
                HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                if (Module1.ofm(item.JobItem) == 0)
                    continue;
                double rate = Module1.ofj(item.JobItem);
                // VAT is taken per item on its discounted total, so each item pays at its own
                // rate: a price of 50, quantity 20, discount 10 and rate 20 give 50 × 20 × 0.9 ×
                // 0.20 = 180.
                vatAmount += item.GetUnitFinalPrice() * Module1.oct(item.JobItem) * (1 - discount / 100) * rate / 100;
                // Zero-rate items add nothing and are not counted as a rate, so they never set
                // multiVatRate.
                if (rate == 0)
                    continue;
                // vat ends as the last nonzero rate seen; multiVatRate turns true once two nonzero
                // rates differ.
                if (vatExist && rate != vat)
                    multiVatRate = true;
                vat = rate;
                vatExist = true;
            }
            if (vatExist && costList != null)
                vatLabel = Module1.CostList_GetVatLabel(costList) ?? vatLabel;
            if (updateTotals)
            {
                // With the figures above: 1000 − 100 = 900 without VAT and 900 + 180 = 1080 with
                // VAT.
                Module1.mhb(TotalPriceWithoutVAT, totalPrice - discountAmount);
                Module1.mhb(TotalPriceIncludingVAT, totalPrice - discountAmount + vatAmount);
            }
        }

        /// <summary>
        /// With the job's discount spread, the gap between the job's total without VAT and the total
        /// of its priced items (price and spreading, times quantity) is shared out over those items in
        /// proportion to their totals, as enforcement amount per unit; otherwise the gap stays on the
        /// job and the items carry none. Spread items (whose price is carried by others) take no share.
        /// </summary>
        public unsafe void Spread_EnforcedAmount_OnJobItems()
        {
            // Example: item A with price 100 and quantity 2 totals 200; item B with price 50 and
            // quantity 4 totals 200; so the total is 400. With the discount spread and a job total
            // of 360, the difference is −40: A gets 100 × −40 / 400 = −10 per unit, B gets −5 per
            // unit, and the two quantities bring back −40.
            List<HN_Item> items = PricedItems();
            double total = 0;
            foreach (HN_Item item in items)
                total += (Module1.obo(item.JobItem) + item.SpreadingAmount) * Module1.oct(item.JobItem);
            // Without a discount spread the difference is 0, so every priced item's enforcement
            // amount becomes 0.
            double difference = m_bDiscountSpread ? Module1.ldi(TotalPriceWithoutVAT) - total : 0;
            foreach (HN_Item item in items)
            {
                // A total of 0 gives each item 0 instead of dividing by zero; each item writes its
                // own values to its native object at once.
                item.EnforcementAmount = total != 0 ? (Module1.obo(item.JobItem) + item.SpreadingAmount) * difference / total : 0;
                item.WriteEnforcementPropertyToCCSObject();
            }
        }

        /// <summary>
        /// As Spread_EnforcedAmount_OnJobItems, from an entered total with VAT: every priced item's
        /// price with spreading is scaled by one factor so that, with the VAT of each item at its own
        /// rate, the job comes to that total; the total without VAT follows.
        /// </summary>
        public unsafe void Spread_EnforcedAmount_OnJobItemsCalculatedOnTotalIncludingVat(double totalIncludingVat)
        {
            // One item with price 100, no spreading, quantity 1 and rate 20 gives 120. An entered
            // 108 gives a factor of 0.9 and a total without VAT of 90, so the share-out spreads a
            // difference of −10.
            double calculated = TotalCalculatedIncludingVat();
            // A calculated total of 0 gives a factor of 1 instead of dividing by zero.
            double factor = calculated != 0 ? totalIncludingVat / calculated : 1;
            double withoutVat = 0;
            foreach (HN_Item item in PricedItems())
                withoutVat += (Module1.obo(item.JobItem) + item.SpreadingAmount) * Module1.oct(item.JobItem) * factor;
            // Both totals are set before the share-out, which reads the total without VAT.
            Module1.mhb(TotalPriceWithoutVAT, withoutVat);
            Module1.mhb(TotalPriceIncludingVAT, totalIncludingVat);
            // The share-out uses the job's discount-spread flag; with it off, the items get no
            // enforcement amount, while the totals set above stay.
            Spread_EnforcedAmount_OnJobItems();
        }

        /// <summary>
        /// The price of the job's spread items that are in no phase is shared out over its other
        /// priced items in no phase, in proportion to their totals: each gets its share per unit as
        /// spreading amount (a phase shares out its own items). The job's totals follow.
        /// </summary>
        public unsafe void SpreadOnJobItems()
        {
            // Example: a spread item with price 30 and quantity 2 gives a spread total of 60.
            // Items A (100 × 1) and B (50 × 2) give a base total of 200. A gets 100 × 60 / 200 =
            // 30 per unit, B gets 15 per unit, and both quantities bring back 60.
            double spreadTotal = 0;
            double baseTotal = 0;
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject != H_Constant.JOBITEM_PT_TYPE || ((HN_Item) JobItemList.op_Subscript(i)).Phase != null)
                    continue;
                HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                // Totals use the item's price alone, not price plus spreading, so running this
                // again gives the same shares instead of adding to the previous ones.
                double total = Module1.obo(item.JobItem) * Module1.oct(item.JobItem);
                if (item.IsSpread)
                    spreadTotal += total;
                else if (Module1.obo(item.JobItem) != 0)
                    baseTotal += total;
            }
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject != H_Constant.JOBITEM_PT_TYPE || ((HN_Item) JobItemList.op_Subscript(i)).Phase != null)
                    continue;
                HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                if (item.IsSpread || Module1.obo(item.JobItem) == 0)
                    continue;
                // A base total of 0 gives each item 0; each item writes its values to its native
                // object at once.
                item.SpreadingAmount = baseTotal != 0 ? Module1.obo(item.JobItem) * spreadTotal / baseTotal : 0;
                item.WriteEnforcementPropertyToCCSObject();
            }
            // Runs under the job's current level, so under TOTAL_OFFER the totals stay as they
            // are.
            UpdateTotalPrices();
        }

        /// <summary>The job items that keep a price of their own: not spread, with a price.</summary>
        private unsafe List<HN_Item> PricedItems()
        {
            // Phase membership is not checked, so items inside phases are included as well.
            List<HN_Item> items = new List<HN_Item>();
            for (int i = 0; i < JobItemList.Count; i++)
            {
                if (JobItemList.op_Subscript(i).TypeObject != H_Constant.JOBITEM_PT_TYPE)
                    continue;
                HN_Item item = (HN_Item) JobItemList.op_Subscript(i);
                if (!item.IsSpread && Module1.obo(item.JobItem) != 0)
                    items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// After the enforcement dialog: when the job's total without VAT falls below its reference
        /// price, the checking dialog shows the totals and lets the user reset the enforcement.
        /// </summary>
        public unsafe void CheckJobTotalPriceOnEnforcement()
        {
            // Both sides go through Module1.round with 2 before the comparison, and the check runs
            // only while spreading or enforcement is in use; the using block disposes the dialog
            // after ShowDialog returns.
            if (UseSpreadingAndEnforcement() && Module1.round(Module1.ldi(TotalPriceWithoutVAT), 2) < Module1.round(Module1.ofp(m_pJob), 2))
            {
                using (Dlg_WF_SpreadCheckJobEnforcement dlg = new Dlg_WF_SpreadCheckJobEnforcement(m_pManager, this))
                    dlg.ShowDialog();
            }
        }

        /// <summary>The job calculation takes the spreading and enforcement in: the spread is spread again and the totals written to the kernel's job.</summary>
        public void ApplySpreadingEnforcementForJobCalculation()
        {
            // Without spreading or enforcement in use, nothing is read or written.
            if (!UseSpreadingAndEnforcement())
                return;
            ReadEnforcementPropertyFromCCSObjectForAllJob();
            // A zero quantity makes CheckJobItemQuantityGreaterThanZero reset all spreading and
            // enforcement and return false, and the recalculation below is skipped.
            if (CheckJobItemQuantityGreaterThanZero())
            {
                // the prices are new: the spread items are shared out again (the job's, then each
                // phase's), then the enforced prices of the phases and the job
                SpreadOnJobItems();
                // Each phase shares out its own spread items, then its enforced amount, before the
                // job's share-out below.
                for (int i = 0; i < JobItemList.Count; i++)
                {
                    if (JobItemList.op_Subscript(i).TypeObject == H_Constant.PHASE_PT_TYPE)
                    {
                        ((HN_Phase) JobItemList.op_Subscript(i)).SpreadOnJobItems();
                        ((HN_Phase) JobItemList.op_Subscript(i)).Spread_EnforcedAmount_OnJobItems();
                    }
                }
                // The job's share-out comes last, over all priced items of the job, followed by
                // the totals and the write to the job and every child.
                Spread_EnforcedAmount_OnJobItems();
                UpdateTotalPrices();
                WriteEnforcementPropertyToCCSObjectForAll();
            }
        }

        /// <summary>The customer address chosen on the job's form goes into the kernel's job.</summary>
        public unsafe void WriteCustomerAddressToCCSObject()
        {
            // Skipped without a native job; the address is fetched again through GetAddressFromDb
            // on each call.
            if (m_pJob != null)
                m_pJob->customerAddress = m_rCustomerAddress.GetAddressFromDb();
        }

        public unsafe void WriteJobCustomerIDToCCSObject()
        {
            // Skipped without a native job; the managed ID is passed as stored, which may be
            // empty.
            if (m_pJob != null)
                Module1.Job_SetCustomerID(m_pJob, m_JobCustomerID);
        }
    }
}
