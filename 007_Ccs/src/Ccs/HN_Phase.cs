/*
 * Wraps one phase of a job: a managed object holding the phase's texts and pricing state,
 * alongside native blocks for its remark string, phase item and enforced price, which it allocates
 * lazily and frees through syd on Dispose. The phase keeps no list of its own items; every count,
 * lookup and sum rescans the parent job's JobItemList for entries whose Phase is this phase, and
 * Add, Append and Insert place items by offsets from the phase's own position in that list.
 * Enforcement state moves between memory and the native phase item through the Read/Write pair.
 * Spread_EnforcedAmount_OnJobItems reads the spreading amounts that SpreadOnJobItems writes, so
 * its result reflects whatever spreading was last written. GC.KeepAlive(this) closes most methods
 * so the object stays reachable until the native calls on its pointers finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;

namespace Ccs
{
    public partial class HN_Phase : HN_EditedObject
    {
        #region member variables

        /// <summary>
        /// Raw remark text; the Remarks getter passes it through ConvertOldRtf on every read, while
        /// the setter and CopyFrom store it unchanged.
        /// </summary>
        private string m_sRemarks;
        /// <summary>
        /// The owning job. Count, the indexer, PhaseId and the reporting methods check it for null,
        /// while Add, Append, Insert, IsForced and the consistency tests need it set.
        /// </summary>
        private HN_Job m_rJobParent;
        /// <summary>
        /// Null until CreatePhaseItem makes it; while it is null PhaseId reads 0 and ignores
        /// writes, and syd frees it on disposal.
        /// </summary>
        private unsafe H_PhaseItem* m_pPhaseItem;

        private String m_sPhaseDescriptionText;
        private String m_sPhaseIdText;
        /// <summary>
        /// Allocated in the constructor and freed in syd; RemarkMFC hands out this raw pointer, so
        /// callers must not keep it past Dispose.
        /// </summary>
        unsafe private std.da* m_sRemarkMFC;
        private String m_sPhaseNumber;

        //debut for scenario: apply block price
        private bool m_bIsForced;
        /// <summary>
        /// Added to the phase item's ofo() value to rebuild the enforced price when the phase is
        /// not forced.
        /// </summary>
        private double m_dSpreadingAmount;
        /// <summary>
        /// Set by Spread_EnforcedAmount_OnJobItems to the gap between the enforced price and the
        /// items' total; setting IsForced to true zeroes it.
        /// </summary>
        private double m_dEnforcementAmount;
        /// <summary>
        /// Created on first read of EnforcedPrice, so that property returns null only if the
        /// allocation itself does.
        /// </summary>
        private unsafe H_Price* m_pEnforcedPrice;
        private IDlg_WU_SpreadEnforcementAncestor m_SpreadEnforcementDlg;
        //fin

        //Modifications suite a l'insertion de PLM
        private String m_sPricePricingDisplay;
        /// <summary>
        /// Only read through its getter; the constructor clears it and CopyFrom is the only other
        /// writer.
        /// </summary>
        private Boolean m_bPadLockPricingDisplay;
        private String m_sPriceTextLabel;
        //Stockage des items de phase
        private List<HN_Item> m_lUnsavedJobItems;

        #endregion member variables

        /// <summary>
        /// Passes null as the second base argument, along with the phase type. Only the remark
        /// block is allocated here; the phase item and the enforced price wait until first use.
        /// </summary>
        unsafe public HN_Phase(
            string aCode,
            string aDescription,
            string aRemaks,
            string aPhaseNumber,
            HN_Job aJobParent,
            HN_Manager aManager)
            : base(aCode, null, aDescription, CCS_pt_type.C_pt_phase, aManager)
        {
            // Becomes true only after every field is set; if any step throws first, the finally
            // block disposes the base before the exception leaves the constructor.
            bool _dispose = false;
            try
            {
                m_sPhaseNumber = aPhaseNumber;

                m_sRemarks = aRemaks;
                m_rJobParent = aJobParent;      // parent

                m_pPhaseItem = null;

                // The 32 must match the size syd passes to deleteGlobal; a null allocation leaves
                // RemarkMFC null instead of initializing it with Module1.gqs.
                std.da* _d = (std.da*)operatorIndirect.@new(32);
                m_sRemarkMFC = (_d != null) ? Module1.gqs(_d) : null;
                InitText();

                //debut for scenario apply block price
                m_pEnforcedPrice = null;
                m_bIsForced = false;
                //fin

                //Modifications suite a l'insertion de PLM
                m_sPricePricingDisplay = "";
                m_bPadLockPricingDisplay = false;

                //Creation de la liste des items de phase lorsqu'ils sont en attente de sauvegarde
                List<HN_Item> zz = new List<HN_Item>();
                m_lUnsavedJobItems = zz;
                _dispose = true;
            }
            finally
            {
                if (!_dispose)
                    base.Dispose(true);
            }
        }

        #region dispose

        /// <summary>
        /// Used by the disposing path; it only frees the native blocks through syd.
        /// </summary>
        private void Destroy()
        {
            syd();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both paths free the native blocks, which are unmanaged and must go whether or not
            // managed disposal was requested; the finally lets base Dispose run even if freeing
            // throws.
            if (disposing) try { Destroy(); }
                finally { base.Dispose(true); }
            else try { syd(); }
                finally { base.Dispose(false); }
        }

        #endregion

        /// <summary>
        /// Can be called again to reload the three labels by translation id; NodeText reads the
        /// cached m_sPhaseIdText rather than the translation.
        /// </summary>
        public void InitText()
        {
            m_sPhaseDescriptionText = m_pManager.Translation.Get(21, "Desc:");
            m_sPhaseIdText = m_pManager.Translation.Get(22, "Phase:");

            //Modifications suite a l'insertion de PLM
            m_sPriceTextLabel = m_pManager.Translation.Get(26, "__Px:");

            GC.KeepAlive(this);
        }

        #region accessors
        /// <summary>
        /// Returns null until CreatePhaseItem has run.
        /// </summary>
        unsafe public H_PhaseItem* GetPhaseItem()
        {
            return m_pPhaseItem;
        }

        unsafe public H_PhaseItem* CreatePhaseItem()
        {
            // A second call returns the existing item, so the job passed to mig is the parent's
            // job at first creation; 384 matches the size syd frees.
            if (m_pPhaseItem == null)
            {
                H_PhaseItem* _p = (H_PhaseItem*)operatorIndirect.@new(384);
                m_pPhaseItem = (_p != null) ? _p->mig(m_rJobParent.GetJob()) : null;
            }

            GC.KeepAlive(this);
            return m_pPhaseItem;
        }

        // The native remark string that the phase form's text editor writes into.
        unsafe public std.da* RemarkMFC
        {
            get { return m_sRemarkMFC; }
        }

        public String Remarks
        {
            get { return ConvertOldRtf(m_sRemarks); }
            set { m_sRemarks = value; }
        }

        public HN_Job JobParent
        {
            get { return m_rJobParent; }
            set { m_rJobParent = value; }
        }

        unsafe public int PhaseId
        {
            get
            {
                if (m_pPhaseItem != null)
                {
                    // oef() yields a short that is widened to int on return.
                    short _s = m_pPhaseItem->oef();
                    GC.KeepAlive(this);
                    return _s;
                }

                GC.KeepAlive(this);
                return 0;
            }
            set
            {
                if (m_pPhaseItem != null)
                {
                    // In the default unchecked context the cast keeps only the low 16 bits, so
                    // 40000 becomes -25536.
                    short _s = (short)value;
                    m_pPhaseItem->pee(_s);

                    // Each item of this phase in the job gets the same id through ocl, keeping
                    // items and phase in step; without a parent only the phase item changes.
                    if (m_rJobParent != null)
                    {
                        for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
                        {
                            if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                            {
                                HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                                if (item.Phase == this)
                                    item.JobItem->ocl(_s);
                            }
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public String PhaseNumber
        {
            get { return m_sPhaseNumber; }
            set { m_sPhaseNumber = value; }

        }

        #endregion accessors

        #region form

        public override IDlg_WU_ManagedAncestor LocalForm
        {
            get
            {
                // Built once and cached, so later reads return the same form.
                if (m_LocalForm == null)
                    m_LocalForm = new Dlg_WU_Phase(this, m_pManager);
                return m_LocalForm;
            }
        }

        #endregion form

        // these functions will return the number of HN_Item in the phase
        public int Count
        {
            // Scans the whole job list on each read, so the cost grows with the size of the job,
            // not of the phase.
            get
            {
                if (m_rJobParent != null)
                {
                    int act = 0;
                    int count = 0;
                    int _c = m_rJobParent.JobItemList.Count;
                    while (act < _c)
                    {
                        // Entries of other types, such as phases, are skipped before the cast to
                        // HN_Item.
                        if ((m_rJobParent.JobItemList[act].TypeObject == CCS_pt_type.C_pt_item) && (((HN_Item)m_rJobParent.JobItemList[act]).Phase == this))
                        {
                            count++;
                        }
                        act++;
                    }
                    return count;
                }
                return 0;
            }
        }
        // this function will try to return HN_Item at index, return null if index is invalid
        public HN_Item this[int index]
        {
            // The index counts only this phase's items in job order: with its items at list
            // positions 5 and 7, index 1 returns the one at 7. Negative or too-large values fall
            // through to null.
            get
            {
                if (m_rJobParent != null)
                {
                    int item = 0;
                    int act = 0;
                    int _c = m_rJobParent.JobItemList.Count; ;
                    while (act < _c)
                    {
                        if (m_rJobParent.JobItemList[act].TypeObject == CCS_pt_type.C_pt_item)
                        {
                            HN_Item ai = (HN_Item)m_rJobParent.JobItemList[act];
                            if (ai.Phase == this)
                            {
                                if (item == index)
                                {
                                    return ai;
                                }
                                else
                                {
                                    item++;
                                }
                            }
                        }
                        act++;
                    }
                }
                return null;
            }
        }

        #region  block price management methods

        public IDlg_WU_SpreadEnforcementAncestor SpreadEnforcementDlg
        {
            get { return m_SpreadEnforcementDlg; }
            set { m_SpreadEnforcementDlg = value; }
        }

        unsafe public bool IsForced
        {
            get { return m_bIsForced; }
            set
            {
                m_bIsForced = value;
                // Forcing zeroes the enforcement amount and moves the job's enforcement level to
                // phase, so a parent job is required.
                if (value == true)
                {
                    m_dEnforcementAmount = 0.0;
                    m_rJobParent.EnforcementLevel = ENFORCEMENT_LEVEL.E_Phase;
                }
                else
                {
                    // Unforcing calls the job's IsThereOneJobItemOrPhaseWithAdjustedPrice, then
                    // resets the enforced price to the phase item's ofo() plus the spreading
                    // amount (120 plus 30 gives 150); the phase item must already exist.
                    m_rJobParent.IsThereOneJobItemOrPhaseWithAdjustedPrice();
                    double d = m_dSpreadingAmount;
                    EnforcedPrice->mhb(m_pPhaseItem->ofo() + d);
                }
                GC.KeepAlive(this);
            }
        }

        unsafe public H_Price* EnforcedPrice
        {
            get
            {
                if (m_pEnforcedPrice == null)
                {
                    // Initialized by ldx; 168 matches the size syd frees.
                    H_Price* _p = (H_Price*)operatorIndirect.@new(168);
                    m_pEnforcedPrice = (_p != null) ? _p->ldx() : null;
                }
                GC.KeepAlive(this);
                return m_pEnforcedPrice;
            }
            set
            {
                // An assigned pointer is owned from then on, because syd frees whatever this field
                // holds with the 168-byte size.
                m_pEnforcedPrice = value;
            }
        }

        public double SpreadingAmount
        {
            get { return m_dSpreadingAmount; }
            set { m_dSpreadingAmount = value; }
        }

        public double EnforcementAmount
        {
            get { return m_dEnforcementAmount; }
            set { m_dEnforcementAmount = value; }
        }

        #endregion

        #region Accesseurs pour le prix et le verrouillage

        public String PricePricingDisplay
        {
            get { return m_sPricePricingDisplay; }
            set { m_sPricePricingDisplay = value; }
        }

        public Boolean PadLockPricingDisplay
        {
            get { return m_bPadLockPricingDisplay; }
        }

        public String PhaseIdText
        {
            get { return m_sPhaseIdText; }
        }

        /// <summary>The phase's text in its job's tree: its number and description.</summary>
        public override string NodeText()
        {
            // With the default label and phase number "3", the text begins "Phase: 3" followed by
            // two spaces and then ShortNodeText().
            return m_sPhaseIdText + " " + m_sPhaseNumber + "  " + ShortNodeText();
        }
        #endregion

        #region Accesseur pour les items de phase en attente de sauvegarde

        public List<HN_Item> UnsavedJobItemss
        {
            // Starts as the empty list made in the constructor; the setter can replace it with any
            // list, null included.
            get { return m_lUnsavedJobItems; }
            set { m_lUnsavedJobItems = value; }
        }

        #endregion

        #region database management

        unsafe public override E_DB_ACCESS Edit()
        {
            // Properties are loaded from the native object before the form is prepared, then the
            // form and its controls are enabled; View does the same steps but does not enable
            // anything.
            ReadPropertyFromCCSObject();
            InitLocalForm();
            ((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
            ((Dlg_WU_Phase)LocalForm).EnabledDisabledControls(true);
            GC.KeepAlive(this);
            return E_DB_ACCESS.EDITED;
        }

        public override bool Delete()
        {
            // With DoNotAskToDelete set, deletion is accepted without a dialog; otherwise only a
            // Yes answer allows it.
            if (DoNotAskToDelete) return true;
            return (AskToDelete() == System.Windows.Forms.DialogResult.Yes);
        }

        public override System.Windows.Forms.DialogResult AskToDelete()
        {
            // The message joins the question, the phase number and the description with single
            // spaces.
            string s = " ";
            string phaseNumber = m_sPhaseNumber;

            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
                Translation.Get(14, "Are you sure to delete this phase and all job item childs from this job?") + s + phaseNumber + s + Description,
                Translation.Get(13, "Delete phase"),
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Warning
            );
            GC.KeepAlive(this);
            return result;
        }

        public override void Save()
        {

            base.Save();
        }

        public override void Close()
        {
            base.Close();
        }

        public override E_EDIT_VALID Exit(bool save)
        {
            // Saves and closes whatever the save argument is, and reports VALID every time.
            Save();
            Close();
            return E_EDIT_VALID.VALID;
        }

        unsafe public override E_DB_ACCESS View()
        {
            ReadPropertyFromCCSObject();
            InitLocalForm();
            return E_DB_ACCESS.EDITED;
        }

        public override bool DeleteDatabase()
        {
            // Only removes this phase from the job's list; the Phase references of its items are
            // not touched here.
            m_rJobParent.JobItemList.Remove(this);
            return true;
        }

        #endregion database management

        #region features on list

        //  Exctract an item to the phase
        public void Extract(HN_Item item)
        {
            // The item leaves the job list before its Phase is cleared.
            m_rJobParent.JobItemList.Extract(item);
            item.Phase = null;
            GC.KeepAlive(this);
        }

        //  Addition of an item at the END of the phase
        public void Add(HN_Item item)
        {
            item.Phase = this;

            //Check if it is the last phase or not
            int ind = m_rJobParent.JobItemList.IndexOf(this);
            // The slot just past the phase's items, when they follow it directly: a phase at 4
            // with 2 items gives 7. The entry at 7 is passed as the reference, or null when 7 is
            // past the end.
            int next_ind = ind + Count + 1;

            if (next_ind < m_rJobParent.JobItemList.Count)
            {
                m_rJobParent.JobItemList.Add(item, m_rJobParent.JobItemList[next_ind]);
            }
            else
            {
                m_rJobParent.JobItemList.Add(item, null);
            }

            GC.KeepAlive(this);
        }
        //  Append item at (this.index + 1) 
        public void Append(HN_Item item, int index)
        {
            item.Phase = this;
            // Unlike Insert, there is no +1 here: a phase at 4 with index 1 gives position 5, the
            // entry right after the phase, which is passed to the list's Append, or null past the
            // end.
            index = index + m_rJobParent.JobItemList.IndexOf(this);
            if (index < m_rJobParent.JobItemList.Count)
            {
                m_rJobParent.JobItemList.Append(item, m_rJobParent.JobItemList[index]);
            }
            else
            {
                m_rJobParent.JobItemList.Append(item, null);
            }
            GC.KeepAlive(this);
        }
        //  Insert item at (this.index + index +1)
        public void Insert(HN_Item item, int index)
        {
            item.Phase = this;
            int phase_ind = m_rJobParent.JobItemList.IndexOf(this);
            // The index counts from just past the phase: a phase at 4 with index 0 gives 5.
            int x = phase_ind + index + 1;
            if (x < m_rJobParent.JobItemList.Count)
            {
                m_rJobParent.JobItemList.Add(item, m_rJobParent.JobItemList[x]);
            }
            else
            {
                m_rJobParent.JobItemList.Add(item, null);
            }

            GC.KeepAlive(this);
        }
        #endregion features

        unsafe public bool IsValidPhaseNumber(String j)
        {
            // The job list makes the check and is given this phase along with the number.
            return m_rJobParent.JobItemList.IsValidPhaseNumber(j, this);
        }

        unsafe public void ReadEnforcementPropertyFromCCSObject()
        {
            // Reads the forced flag byte through the phase item's pdz(); only 1 counts as forced.
            byte _forced = m_pPhaseItem->pdz()->kum();

            // Assigned through the property, so its side effects run: forcing zeroes
            // m_dEnforcementAmount and sets the job's level, and unforcing rebuilds the price from
            // the old m_dSpreadingAmount. The stored amounts are read only afterwards, so these
            // resets are overwritten.
            IsForced = (_forced == 1);

            if (m_bIsForced == true)
            {
                // A forced phase takes its price from pdy()->ldi() on the phase item.
                EnforcedPrice->mhb(m_pPhaseItem->pdy()->ldi());
            }
            else
            {
                // Uses the stored spreading amount, which is copied into memory further down.
                double d = m_pPhaseItem->pdx();
                EnforcedPrice->mhb(m_pPhaseItem->ofo() + d);
            }

            // Copied into memory after the price is set.
            m_dSpreadingAmount = m_pPhaseItem->pdx();
            m_dEnforcementAmount = m_pPhaseItem->pdw();
            GC.KeepAlive(this);
        }

        unsafe public void WriteEnforcementPropertyToCCSObject()
        {
            // Needs the phase item; reading EnforcedPrice creates a price block if none exists, so
            // pec always receives a price.
            m_pPhaseItem->ped(m_bIsForced ? 1 : 0);
            m_pPhaseItem->pec(EnforcedPrice);
            m_pPhaseItem->peb(m_dSpreadingAmount);
            m_pPhaseItem->pea(m_dEnforcementAmount);
            GC.KeepAlive(this);
        }

        #region copy and release

        /// <summary>
        /// Makes this phase a copy of the source: its texts, number, forced state, price and
        /// amounts; the phase item is made for this phase's job.
        /// </summary>
        unsafe public void CopyFrom(HN_Phase source)
        {
            Description = source.Description;
            m_sRemarks = source.m_sRemarks;
            m_sPhaseNumber = source.m_sPhaseNumber;
            // Fields are set directly rather than through IsForced, so copying leaves the job's
            // enforcement level alone and does not rebuild the price.
            m_bIsForced = source.m_bIsForced;
            m_dSpreadingAmount = source.m_dSpreadingAmount;
            m_dEnforcementAmount = source.m_dEnforcementAmount;
            // Reading source.EnforcedPrice creates a block on the source if it had none; this
            // phase's own block receives the value, and the source pointer is not shared.
            EnforcedPrice->mhb(source.EnforcedPrice->ofk());
            m_sPricePricingDisplay = source.m_sPricePricingDisplay;
            m_bPadLockPricingDisplay = source.m_bPadLockPricingDisplay;
            // CreatePhaseItem needs the job to pass to mig, so without a parent the phase item and
            // its enforcement fields wait; the phase id and RemarkMFC are not copied.
            if (m_rJobParent != null)
            {
                CreatePhaseItem();
                WriteEnforcementPropertyToCCSObject();
            }
            GC.KeepAlive(this);
        }

        // Frees the native remark string, phase item and enforced price that this phase made.
        unsafe private void syd()
        {
            // Each block is freed with the size it was allocated with, and the pointers are then
            // nulled so a repeated call frees nothing twice.
            if (m_sRemarkMFC != null) operatorIndirect.deleteGlobal(m_sRemarkMFC, 32u);
            if (m_pPhaseItem != null) operatorIndirect.deleteGlobal(m_pPhaseItem, 384u);
            if (m_pEnforcedPrice != null) operatorIndirect.deleteGlobal(m_pEnforcedPrice, 168u);
            m_sRemarkMFC = null;
            m_pPhaseItem = null;
            m_pEnforcedPrice = null;
        }

        #endregion

        #region spreading and enforcement

        // The job items of this phase, in the job's order.
        private List<HN_Item> ItemsOfPhase()
        {
            List<HN_Item> items = new List<HN_Item>();
            // A phase with no job yields an empty list, so both spreading methods then write
            // nothing to any item.
            if (m_rJobParent != null)
            {
                for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
                {
                    if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                    {
                        HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                        if (item.Phase == this)
                            items.Add(item);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// The price of the phase's spread items is shared out over its other priced items, in
        /// proportion to their totals: each gets its share per unit as spreading amount.
        /// </summary>
        unsafe public void SpreadOnJobItems()
        {
            List<HN_Item> items = ItemsOfPhase();
            double spreadTotal = 0.0;
            double baseTotal = 0.0;
            foreach (HN_Item item in items)
            {
                // The totals of spread items make up the amount to share, and only non-spread
                // items with a non-zero obo() form the base.
                double total = item.JobItem->obo() * item.JobItem->oct();
                if (item.IsSpread)
                    spreadTotal += total;
                else if (item.JobItem->obo() != 0)
                    baseTotal += total;
            }
            foreach (HN_Item item in items)
            {
                if (item.IsSpread || item.JobItem->obo() == 0)
                    continue;
                // With A (obo 10, oct 2) and B (obo 5, oct 4) giving a base of 40, and a spread
                // item giving 30: A gets 10×30/40 = 7.5, B gets 3.75, and 7.5×2 + 3.75×4 restores
                // 30.
                item.SpreadingAmount = (baseTotal != 0.0) ? item.JobItem->obo() * spreadTotal / baseTotal : 0.0;
                item.WriteEnforcementPropertyToCCSObject();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A forced phase shares the difference between its enforced price and the total of its
        /// priced items (with their spreading) out over those items, in proportion to their
        /// totals, as enforcement amount per unit; a phase that is not forced clears them.
        /// </summary>
        unsafe public void Spread_EnforcedAmount_OnJobItems()
        {
            List<HN_Item> items = ItemsOfPhase();
            double total = 0.0;
            foreach (HN_Item item in items)
            {
                if (!item.IsSpread && item.JobItem->obo() != 0)
                    total += (item.JobItem->obo() + item.SpreadingAmount) * item.JobItem->oct();
            }
            // A phase that is not forced gives a difference of 0, so every priced item's
            // enforcement amount is cleared to 0.
            double difference = m_bIsForced ? EnforcedPrice->ofk() - total : 0.0;
            foreach (HN_Item item in items)
            {
                if (item.IsSpread || item.JobItem->obo() == 0)
                    continue;
                // Continuing the spreading example, A adds 17.5×2 and B adds 8.75×4, for a total
                // of 70; an enforced price of 100 leaves 30, so A gets 17.5×30/70 = 7.5 and B gets
                // 3.75.
                item.EnforcementAmount = (total != 0.0) ? (item.JobItem->obo() + item.SpreadingAmount) * difference / total : 0.0;
                item.WriteEnforcementPropertyToCCSObject();
            }
            // The phase keeps the whole difference, while each item holds a per-unit share.
            m_dEnforcementAmount = difference;
            if (m_pPhaseItem != null)
                WriteEnforcementPropertyToCCSObject();
            GC.KeepAlive(this);
        }

        #endregion

        #region methods used to test project consistency
        public bool IsPossibleToEnforcePhasePrice()
        {
            // Job-level enforcement, or any forced item in this phase, rules out forcing the
            // phase; otherwise at least one priced, non-spread item is needed.
            if (m_rJobParent.EnforcementLevel == ENFORCEMENT_LEVEL.E_Job)
                return false;

            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
            {
                if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                {
                    HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                    if ((item.Phase == this) && (item.IsForced == true))
                        return false;
                }
            }

            return IsPossibleToAdjustJobItemPrices();
        }

        unsafe public bool IsPossibleToAdjustJobItemPrices()
        {
            // Stops at the first item of this phase that is not spread and has a non-zero obo().
            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
            {
                if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                {
                    HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                    if ((item.Phase == this) && (item.IsSpread == false) && (item.JobItem->obo() != 0))
                    {
                        GC.KeepAlive(this);
                        return true;
                    }
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        unsafe public bool IsPossibleToApplyJobItemSpreading()
        {
            int _count = 0;

            // Spreading between items needs at least two priced, non-spread items; the loop stops
            // once two are found.
            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
            {
                if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                {
                    HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                    if ((item.Phase == this) && (item.IsSpread == false) && (item.JobItem->obo() != 0))
                        _count++;
                }
                if (_count >= 2)
                    break;
            }
            GC.KeepAlive(this);
            return !(_count < 2);
        }

        unsafe public bool IsPossibleToApplySpreadingOnPhase()
        {
            int _count = 0;

            // The same condition as IsPossibleToAdjustJobItemPrices: one priced, non-spread item
            // is enough.
            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
            {
                if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                {
                    HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                    if ((item.Phase == this) && (item.IsSpread == false) && (item.JobItem->obo() != 0))
                        _count++;
                }

                if (_count >= 1)
                    break;
            }
            GC.KeepAlive(this);
            return !(_count < 1);
        }

        #endregion

        #region reporting

        unsafe public double GetTotalFinalPrice()
        {
            double _totalPrice = 0.0;

            // A forced phase reports its enforced price as it stands; otherwise each item of the
            // phase counts, spread and zero-priced ones included, by GetUnitFinalPrice() times
            // oct().
            if (m_bIsForced == true)
            {
                _totalPrice = EnforcedPrice->ofk();
            }
            else
            {
                if (m_rJobParent != null)
                {
                    for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
                    {
                        if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item)
                        {
                            HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                            if (item.Phase == this)
                            {
                                _totalPrice += item.GetUnitFinalPrice() * item.JobItem->oct();
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            return _totalPrice;
        }

        unsafe public double GetUnitPriceIncludingVat()
        {
            double _tPrice = 0.0;
            if (m_rJobParent != null)
            {
                for (int j = 0; j < m_rJobParent.JobItemList.Count; j++)
                {
                    if (m_rJobParent.JobItemList[j].TypeObject == CCS_pt_type.C_pt_item)
                    {
                        HN_Item item = (HN_Item)m_rJobParent.JobItemList[j];
                        // Only priced, non-spread items count, and enforcement amounts are left
                        // out.
                        if ((item.Phase == this) && (!item.IsSpread) && (item.JobItem->obo() != 0))
                        {
                            // ofj() is treated as a percentage: 20 gives a factor of 1.2, so an
                            // item with oct() 2, obo() 10 and spreading 7.5 adds 2 × 17.5 × 1.2 =
                            // 42.
                            double _tmp_vat_coef = (item.JobItem->ofj() / 100.0) + 1;
                            double _forualdPrice;
                            _forualdPrice = item.JobItem->obo() + item.SpreadingAmount;
                            _tPrice += item.JobItem->oct() * _forualdPrice * _tmp_vat_coef;
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            return _tPrice;
        }

        #endregion
    };// class HN_Phase

}; // namespace Ccs
