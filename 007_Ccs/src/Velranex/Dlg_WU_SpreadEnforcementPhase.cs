/*
 * Shows one phase as a row of the spread-enforcement dialog: its description, total price,
 * spreading amount, enforcement flag, enforced total and final total, with a receptor panel below
 * for further controls. The constructor fills the row from the phase while m_bNoEvent is set, then
 * registers the row on the phase. When the user toggles enforcement or edits the enforced total,
 * the handlers write the row back to the phase, spread the enforced amount over its job items,
 * update the job totals, refresh the main dialog and redo the price warning. Expand and Collapse
 * resize the row and its parent in steps of 34 pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velranex.Properties;
using VELRANEXInterface;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using Ccs;

namespace Velranex
{
    public unsafe partial class Dlg_WU_SpreadEnforcementPhase : UserControl, IDlg_WU_SpreadEnforcementAncestor
    {
        private HN_Phase m_Phase;
        private Boolean m_JobItemExpanded;
        /// <summary>
        /// Number of job-item rows, which sets the expanded height: 3 items give (3 + 2) * 34 = 170
        /// pixels.
        /// </summary>
        private Int32 m_JobItemNumber;
        private HN_Manager m_Manager;
        private Int32 m_iNbrDecimal;
        private Dlg_WF_SpreadEnforcement m_MainSpreadEnforcementDlg;
        /// <summary>
        /// While true, the enforcement and enforced-total handlers do nothing, so values set from
        /// code are not written back to the phase.
        /// </summary>
        private Boolean m_bNoEvent;
        public Dlg_WU_SpreadEnforcementPhase(HN_Manager aManager, HN_Phase aPhase, Int32 aJobItemNumber
                                            , Int32 aNbrDecimal, Dlg_WF_SpreadEnforcement aMainDlg)
        {
            HN_Translation temp = new HN_Translation("SPREADENFO");
            m_Manager = aManager;
            m_iNbrDecimal = aNbrDecimal;
            m_MainSpreadEnforcementDlg = aMainDlg;
            InitializeComponent();
            // Must follow InitializeComponent, because Translate uses toolTip1, imageList1 and the
            // button.
            Translate();
            TranslationControlEvents.AddMouseTranslationEvent(this);
            
            m_Phase = aPhase;
            m_JobItemNumber = aJobItemNumber;
            m_JobItemExpanded = true;
            // Set before the controls are filled, because assigning Checked and the enforced text
            // fires the save handlers otherwise.
            m_bNoEvent = true;
            // Sets the decimal count of the numeric boxes before any value is put into them.
            PrepareControls();
            InitControlsFromObject();
            aPhase.SpreadEnforcementDlg = this;
            m_bNoEvent = false;
            if (temp is IDisposable)
            {
                ((IDisposable)temp).Dispose();
            }
            GC.KeepAlive(this);
           }
        #region IDlg_WU_SpreadEnforcementAncestor Membres
        public virtual void SaveControlsToObjects()
        {
            // IsForced is always written, but the enforced price is passed on only while checked,
            // so unchecking leaves the stored enforced price as it was.
            m_Phase.IsForced = CHK_Enforcement.Checked;
            if (CHK_Enforcement.Checked)
            {
                Module1.mhb(m_Phase.EnforcedPrice, this.TXT_TotalEnforced.GetNumericValue());
            }

            GC.KeepAlive(this);
        }

        public virtual void InitControlsFromObject()
        {
            // Checked is set before the enable step because the enforced-total box depends on it,
            // and the final total is set before CheckPriceValue because that check reads it.
            // Callers outside the constructor need m_bNoEvent set, or these assignments run the
            // save handlers.
            TXT_Description.Text = m_Phase.NodeText();
            TXT_TotalPrice.SetNumericValue(Module1.ofo(m_Phase.GetPhaseItem()));
            TXT_SpreadingValue.SetNumericValue(m_Phase.SpreadingAmount);
            CHK_Enforcement.Checked = m_Phase.IsForced;
            TXT_TotalEnforced.SetNumericValue(Module1.ldi(m_Phase.EnforcedPrice));
            TXT_FinalTotalPrice.SetNumericValue(m_Phase.GetTotalFinalPrice());
            SetEnableControlOnEnforcementLevel();
            CheckPriceValue();
        }

        /// <summary>
        /// A phase's price is enforced here unless the job or its job items carry the
        /// enforcement; the enforced total is typed in only while enforcement is checked.
        /// </summary>
        public virtual void SetEnableControlOnEnforcementLevel()
        {
            // With no manager or no edited job the level counts as none, so the phase controls
            // stay enabled.
            HN_Job job = this.m_Manager?.CurrentEditedJob;
            ENFORCEMENT_LEVEL level = job != null ? job.EnforcementLevel : ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_NONE;
            // A job-level or item-level enforcement disables both the checkbox and the enforced
            // total for this phase.
            bool enable = level != ENFORCEMENT_LEVEL.ENFORCEMENT_LEVEL_JOB && level != ENFORCEMENT_LEVEL.EL_ITEM_LEVEL;
            CHK_Enforcement.Enabled = enable;
            TXT_TotalEnforced.Enabled = enable && CHK_Enforcement.Checked;
            GC.KeepAlive(this);
        }

        public void Collapse()
        {
            // Image 0 is keyed ExpandPhase and image 1 CollapsePhase, so a collapsed row shows the
            // expand icon.
            this.BTN_ExpandCollapse.Image = this.imageList1.Images[0];
            // Redimension owner.
            this.Size = new System.Drawing.Size(1019, 34);
            if (this.Parent != null)
            {
                this.Parent.Size = new System.Drawing.Size(1049, 34);
            }
            m_JobItemExpanded = false;
        }

        public void Expand()
        {
            this.BTN_ExpandCollapse.Image = this.imageList1.Images[1];
            // Two extra rows of 34 pixels are added to the job-item rows, as in the example on
            // m_JobItemNumber.
            this.Size = new System.Drawing.Size(1019, (m_JobItemNumber + 2) * 34);
            if (this.Parent != null)
            {
                this.Parent.Size = new System.Drawing.Size(1049, (m_JobItemNumber + 2) * 34);
            }
            m_JobItemExpanded = true;
        }

        public virtual void SetFormSize()
        {
            // Pinning minimum and maximum to 1019 x 34 keeps the row at that size, since WinForms
            // clamps later Size changes, including Expand's, to these bounds.
            this.MaximumSize = new Size(1019, 34);
            this.MinimumSize = new Size(1019, 34);
            this.Size = new Size(1019, 34);                            
            
            GC.KeepAlive(this);
        }
        #endregion

        #region accessors
        public virtual void set_m_Manager(HN_Manager m_Manager_s)
        {
            m_Manager = m_Manager_s;
        }
        /// <summary>
        /// Only stores the value; NumberDigit is applied in PrepareControls, which runs from the
        /// constructor.
        /// </summary>
        public virtual void set_m_iNbrDecimal(Int32 m_iNbrDecimal_s)
        {
            m_iNbrDecimal = m_iNbrDecimal_s;
        }
        public virtual void set_m_MainSpreadEnforcementDlg(Dlg_WF_SpreadEnforcement m_MainSpreadEnforcementDlg_s)
        {
            m_MainSpreadEnforcementDlg = m_MainSpreadEnforcementDlg_s;
        }
        public virtual void set_m_bNoEvent(Boolean m_bNoEvent_s)
        {
            m_bNoEvent = m_bNoEvent_s;
        }
        public virtual HN_Manager get_m_Manager()
        {
            return m_Manager;
        }
        public virtual Int32 get_m_iNbrDecimal()
        {
            return m_iNbrDecimal;
        }
        public virtual Dlg_WF_SpreadEnforcement get_m_MainSpreadEnforcementDlg()
        {
            return m_MainSpreadEnforcementDlg;
        }
        public virtual Boolean get_m_bNoEvent()
        {
            return m_bNoEvent;
        }
        /// <summary>
        /// Exposes the lower panel so callers can add controls under the phase row.
        /// </summary>
        public Panel JobItemReceptor
        {
            get
            {
                return PNL_JobItemReceptor;
            }
        }
        #endregion
       #region events
        private void BTN_ExpandCollapse_Click(object sender, EventArgs e)
        {
            // m_JobItemExpanded starts true, so the first click collapses.
            if (m_JobItemExpanded)
                this.Collapse();
            else
                this.Expand();
        }
        private void CHK_Enforcement_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bNoEvent)
            {
                SaveControlsToObjects();
                // Unchecking spreads the phase amount again and updates the job totals; checking
                // only saves, and spreading waits for the enforced total to change.
                if (!CHK_Enforcement.Checked)
                {
                    m_Phase.Spread_EnforcedAmount_OnJobItems();
                    m_Phase.JobParent.UpdateTotalPrices();
                } 
                m_MainSpreadEnforcementDlg.InitControlsFromObject();
                CheckPriceValue();
            }
        }
        /// <summary>
        /// The designer subscribes this handler to TextChanged, so it runs on each edit of the
        /// enforced total, not only when focus leaves.
        /// </summary>
        private void TXT_TotalEnforced_Leave(object sender, EventArgs e)
        {
            if (!m_bNoEvent)
            {
                // The caret position is saved before the refresh through the main dialog and put
                // back afterwards, so typing continues where it was.
                int lSelectionStart = this.TXT_TotalEnforced.SelectionStart;
                SaveControlsToObjects();
                m_Phase.Spread_EnforcedAmount_OnJobItems();
                m_Phase.JobParent.UpdateTotalPrices();
                m_MainSpreadEnforcementDlg.InitControlsFromObject();
                CheckPriceValue();
                TXT_TotalEnforced.SelectionStart = lSelectionStart;
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region user functions
        private void Translate()
        {
            HN_Translation lTranslater = new HN_Translation("SPREADENFO");
            toolTip1.SetToolTip(BTN_ExpandCollapse, lTranslater.Get(1001, "__Expand / collapse job items of phase"));
            // The collapse icon matches the expanded state the constructor starts with.
            BTN_ExpandCollapse.Image = this.imageList1.Images[1];
            if (lTranslater is IDisposable)
            {
                ((IDisposable)lTranslater).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void PrepareControls()
        {
            this.TXT_TotalPrice.NumberDigit = m_iNbrDecimal;
            this.TXT_SpreadingValue.NumberDigit = m_iNbrDecimal;
            this.TXT_FinalTotalPrice.NumberDigit = m_iNbrDecimal;
            this.TXT_TotalEnforced.NumberDigit = m_iNbrDecimal;
            GC.KeepAlive(this);
        }

        private void CheckPriceValue()
        {
            // Both sides are rounded to m_iNbrDecimal before comparing: with enforcement checked,
            // a phase total of 120.00 and a final total of 110.00 turn both boxes red, while an
            // unchecked box always clears the highlight.
            Double lValue = Module1.round(this.TXT_FinalTotalPrice.GetNumericValue(), this.m_iNbrDecimal);
            if (this.CHK_Enforcement.Checked && lValue < Module1.round(Module1.ofo(m_Phase.GetPhaseItem()), this.m_iNbrDecimal))
            {
                this.HL_WarningPrice.SetHighlightColor(this.TXT_FinalTotalPrice, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                this.HL_WarningPrice.SetHighlightColor(this.TXT_TotalEnforced, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
            }
            else
            {                
                this.HL_WarningPrice.SetHighlightColor(this.TXT_FinalTotalPrice, DevComponents.DotNetBar.Validator.eHighlightColor.None);
                this.HL_WarningPrice.SetHighlightColor(this.TXT_TotalEnforced, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }
            GC.KeepAlive(this);
        }

        #endregion

    }
}
