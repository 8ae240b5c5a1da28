/*
 * A user control edits one phase. It loads the phase's number, description, price and remarks into
 * controls, checks the phase number as the user leaves it, writes each edited field back through
 * WritePropertyToCCSObject, and asks the manager, when there is one, to refresh the tree node's
 * text. The control places itself in the manager's edit panel and disposes its remarks editor and
 * components. Two wrapper classes follow: one holds a pointer to a single discount entry of a
 * calculation table, and the other holds a pointer to the list of those entries.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.ExceptionServices;


namespace Ccs
{
    public partial class Dlg_WU_Phase : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        /// <summary>
        /// The phase being edited; every handler that writes back checks it for null first.
        /// </summary>
        private HN_Phase m_pCurrentPhase;

        /// <summary>
        /// Made lazily by InitControlsFromObject and disposed in DisposeManagedResources, so it
        /// stays null until the control has loaded.
        /// </summary>
        private Dlg_WU_RtEditor m_RichTextEditorRemarks;

        /// <summary>
        /// Stays false while the constructor runs and turns true at its end, so the remarks editor
        /// can only be made once construction has finished.
        /// </summary>
        private bool m_bCreateEmbededFormTextEditor = false;
        
        private HN_Manager m_pManager;//can be null
        
        private bool m_bEvent;
        
        /// <summary>
        /// When true, InsertFormInPanel keeps the control's own size instead of taking the panel's
        /// size.
        /// </summary>
        private bool m_bNoOverrideSplitContainerSize;
        
        /// <summary>
        /// The manager's edit panel, or null when no manager was given.
        /// </summary>
        private System.Windows.Forms.Panel m_psplitContainer;//can be null
        
        private System.Windows.Forms.TextBox TXT_PhaseNumber;
        
        private System.Windows.Forms.Label LBL_PhaseNumber;
        
        private System.Windows.Forms.TextBox E_Description;
        
        private System.Windows.Forms.Label LB_Description;
        
        private System.Windows.Forms.GroupBox GB_Remarks;
        
        private System.Windows.Forms.GroupBox GB_General;
        
        private System.Windows.Forms.Panel panelEx1;
        
        private System.Windows.Forms.TextBox TXT_Price;
        
        private System.Windows.Forms.Label LBL_Price;
        
        /// <summary>
        /// Handed to DisposeManagedResources, which disposes it if it is set.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Filling the controls waits for Load, which comes after the constructor has set the
        /// creation flag for the remarks editor.
        /// </summary>
        private void Dlg_WF_Phase_Load(object sender, System.EventArgs e)
        {
            InitControlsFromObject();
        }

        private void E_Description_Validated(object sender, System.EventArgs e)
        {
            if (m_pCurrentPhase != null)
            {
                CurrentPhase.Description = E_Description.Text;
                // The description is set on the phase first and then pushed on with
                // WritePropertyToCCSObject, the same two-step write the other fields use.
                CurrentPhase.WritePropertyToCCSObject();

                // The manager field may be null, so the tree is refreshed only when a manager is
                // set; this handler runs only while a phase is set.
                if (m_pManager != null)
                {
                    m_pManager.RefreshTextNode(m_pManager.TreeViewGroup.Nodes, m_pManager.CurrentEditedObject);
                }
            }
            // Keeps this control reachable until the handler has finished its work on the phase
            // and the manager.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs only after TXT_PhaseNumber_Validating has accepted the text, because a cancelled
        /// Validating suppresses Validated in WinForms, so a rejected number never reaches the
        /// phase.
        /// </summary>
        private void TXT_PhaseNumber_Validated(object sender, System.EventArgs e)
        {
            if (m_pCurrentPhase != null)
            {
                CurrentPhase.PhaseNumber = TXT_PhaseNumber.Text;

                CurrentPhase.WritePropertyToCCSObject();
                if (m_pManager != null)
                {
                    m_pManager.RefreshTextNode(m_pManager.TreeViewGroup.Nodes, m_pManager.CurrentEditedObject);
                    HN_TreeNode hnNode = (HN_TreeNode)m_pManager.TreeViewGroup.SelectedNode;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Leaving the remarks writes the edited remarks into the phase, as the other fields do
        /// when they are validated.
        /// </summary>
        private void GB_Remarks_Leave(object sender, System.EventArgs e)
        {
            if (m_pCurrentPhase != null && m_RichTextEditorRemarks != null)
            {
                CurrentPhase.Remarks = m_RichTextEditorRemarks.GetRemark();
                CurrentPhase.WritePropertyToCCSObject();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rejects an empty phase number or one that has any listed separator or a space; "A1"
        /// passes this check, while "A.1" and "" fail it. Text that passes must then satisfy the
        /// phase's IsValidPhaseNumber.
        /// </summary>
        private void TXT_PhaseNumber_Validating(object sender, CancelEventArgs e)
        {
            HN_Translation t = new HN_Translation("WU_PHASE");
            String Text = TXT_PhaseNumber.Text;

            if (Text.IndexOfAny(new Char[] { 
                '?', 
                '*', 
                '\\', 
                '.', 
                ',', 
                ';', 
                ':', 
                '|', 
                '[', 
                ']', 
                '<', 
                '>', 
                '=', 
                '+', 
                '^', 
                '@', 
                '/', 
                ' ' 
            }
            ) < 0 && Text.Length != 0)
            {
                // Any failure clears the manager's IsEmbededFormDataValidated flag and cancels the
                // event, which keeps focus in the box. Success sets the flag to true.
                if (!CurrentPhase.IsValidPhaseNumber(Text))
                {
                    if (m_pManager != null)
                    {
                        m_pManager.IsEmbededFormDataValidated = false;
                    }
                    e.Cancel = true;
                    // The message title and text come from the WU_PHASE translation by index.
                    System.Windows.Forms.MessageBox.Show(t.Get(8, "__Duplicated Item Number"), t.Get(6, "__Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    if (m_pManager != null)
                    {
                        m_pManager.IsEmbededFormDataValidated = true;
                    }
                }
            }
            else
            {
                if (m_pManager != null)
                {
                    m_pManager.IsEmbededFormDataValidated = false;
                }
                e.Cancel = true;
                System.Windows.Forms.MessageBox.Show(t.Get(7, "__Invalid Item Number"), t.Get(6, "__Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            ((System.IDisposable)t).Dispose();
            GC.KeepAlive(this);
        }

        public HN_Phase CurrentPhase
        {
            get
            {
                return m_pCurrentPhase;
            }
            set
            {
                m_pCurrentPhase = value;
            }
        }

        private System.Boolean Event
        {
            get
            {
                return m_bEvent;
            }
            set
            {
                m_bEvent = value;
            }
        }


        private System.Boolean NoOverrideSplitContainerSize
        {
            get
            {
                return m_bNoOverrideSplitContainerSize;
            }
            set
            {
                m_bNoOverrideSplitContainerSize = value;
            }
        }

        private System.Windows.Forms.Panel SpliterContainer
        {
            get
            {
                return m_psplitContainer;
            }
            set
            {
                m_psplitContainer = value;
            }
        }

        private HN_Manager Manager
        {
            get
            {
                return m_pManager;
            }
            set
            {
                m_pManager = value;
            }
        }

        /// <summary>
        /// True only when a container is set and this control is one of its children.
        /// </summary>
        private System.Boolean IsFormInPanel
        {
            get
            {
                System.Boolean Result = false;
                if (SpliterContainer != null)
                {
                    SpliterContainer.Controls.IndexOf(this);
                    Result = SpliterContainer.Controls.IndexOf(this) != -1;
                }
                return Result;
            }
        }


        /// <summary>
        /// Builds the controls, translates their captions and hooks mouse translation events. If
        /// any step throws, the finally block disposes the half-built control, because _Dispose
        /// becomes true only after the last step.
        /// </summary>
        public Dlg_WU_Phase(HN_Phase aCurrentPhase, HN_Manager aManager)
        {
            bool _Dispose = false;

            try
            {
                HN_Translation pTranslation = new HN_Translation("WU_PHASE");
                m_pManager = aManager;
                // With no manager there is no panel, and InsertFormInPanel then does nothing.
                SpliterContainer = aManager == null ? null : aManager.PanelEditListContainer;
                m_bEvent = true;
                NoOverrideSplitContainerSize = false;
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                m_bCreateEmbededFormTextEditor = false;
                // Must run before any line that touches GB_General, panelEx1 or the labels,
                // because this call creates them.
                InitializeComponent();
                m_pCurrentPhase = aCurrentPhase;
                // With the designer's panel width of 686, this gives 661, the width the designer
                // sets.
                GB_General.Width = panelEx1.Width - 25; // pour ne pas affecter la taille du DIALOGForm

                pTranslation.Translate(GB_Remarks, 0);
                pTranslation.Translate(GB_General, 1);
                pTranslation.Translate(LB_Description, 3);
                pTranslation.Translate(LBL_PhaseNumber, 5);
                pTranslation.Translate(LBL_Price, 9);
                m_RichTextEditorRemarks = null;
                Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);
                // Set only at the end of construction, so the Load event can create the remarks
                // editor.
                m_bCreateEmbededFormTextEditor = true;
                ((System.IDisposable)pTranslation).Dispose();
                GC.KeepAlive(this);

                _Dispose = true;
            }
            finally
            {
                if (!_Dispose)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disposes the remarks editor, then the components, then calls the unmanaged step. Nulling
        /// the editor makes a repeat call skip it.
        /// </summary>
        private void DisposeManagedResources()
        {
            IDisposable pDialogRemarks = (m_RichTextEditorRemarks);
            if (pDialogRemarks != null)
            {
                pDialogRemarks.Dispose();
                m_RichTextEditorRemarks = null;
            }
            IDisposable pComponents = components;

            if (pComponents != null)
            {
                pComponents.Dispose();
            }

            DisposeUnmanagedResources();
            return;
        }

        private void DisposeUnmanagedResources()
        {
        }

        private void InitializeComponent()
        {
            this.E_Description = new System.Windows.Forms.TextBox();
            this.LB_Description = new System.Windows.Forms.Label();
            this.GB_Remarks = new System.Windows.Forms.GroupBox();
            this.panelEx1 = new System.Windows.Forms.Panel();
            this.GB_General = new System.Windows.Forms.GroupBox();
            this.TXT_Price = new System.Windows.Forms.TextBox();
            this.LBL_Price = new System.Windows.Forms.Label();
            this.TXT_PhaseNumber = new System.Windows.Forms.TextBox();
            this.LBL_PhaseNumber = new System.Windows.Forms.Label();
            this.GB_General.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // E_Description
            // 
            this.E_Description.AllowDrop = true;
            this.E_Description.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.E_Description.BackColor = System.Drawing.SystemColors.Window;
            this.E_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.E_Description.Location = new System.Drawing.Point(104, 41);
            this.E_Description.MaxLength = 50;
            this.E_Description.MinimumSize = new System.Drawing.Size(4, 20);
            this.E_Description.Name = "E_Description";
            this.E_Description.Size = new System.Drawing.Size(539, 20);
            this.E_Description.TabIndex = 1;
            this.E_Description.WordWrap = false;
            this.E_Description.Validated += new System.EventHandler(this.E_Description_Validated);
            // 
            // LB_Description
            // 
            this.LB_Description.BackColor = System.Drawing.Color.Transparent;
            this.LB_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LB_Description.Location = new System.Drawing.Point(12, 43);
            this.LB_Description.Name = "LB_Description";
            this.LB_Description.Size = new System.Drawing.Size(89, 15);
            this.LB_Description.TabIndex = 48;
            this.LB_Description.Text = "Description:";
            // 
            // GB_Remarks
            // 
            this.GB_Remarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_Remarks.BackColor = System.Drawing.Color.Transparent;
            this.GB_Remarks.Location = new System.Drawing.Point(12, 91);
            this.GB_Remarks.Name = "GB_Remarks";
            this.GB_Remarks.Size = new System.Drawing.Size(661, 468);
            this.GB_Remarks.TabIndex = 47;
            this.GB_Remarks.TabStop = false;
            this.GB_Remarks.Text = "Remarks";
            this.GB_Remarks.Leave += new System.EventHandler(this.GB_Remarks_Leave);
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.GB_Remarks);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(686, 566);
            this.panelEx1.TabIndex = 49;
            this.panelEx1.Text = " ";
            // 
            // GB_General
            // 
            this.GB_General.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_General.BackColor = System.Drawing.Color.Transparent;
            this.GB_General.Controls.Add(this.TXT_Price);
            this.GB_General.Controls.Add(this.LBL_Price);
            this.GB_General.Controls.Add(this.TXT_PhaseNumber);
            this.GB_General.Controls.Add(this.LBL_PhaseNumber);
            this.GB_General.Controls.Add(this.E_Description);
            this.GB_General.Controls.Add(this.LB_Description);
            this.GB_General.Location = new System.Drawing.Point(11, 4);
            this.GB_General.Name = "GB_General";
            this.GB_General.Size = new System.Drawing.Size(661, 81);
            this.GB_General.TabIndex = 48;
            this.GB_General.TabStop = false;
            this.GB_General.Text = "General";
            // 
            // TXT_Price
            // 
            this.TXT_Price.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Price.Enabled = false;
            this.TXT_Price.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Price.Location = new System.Drawing.Point(570, 15);
            this.TXT_Price.MaxLength = 4;
            this.TXT_Price.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Price.Name = "TXT_Price";
            this.TXT_Price.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TXT_Price.Size = new System.Drawing.Size(73, 20);
            this.TXT_Price.TabIndex = 53;
            this.TXT_Price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TXT_Price.WordWrap = false;
            // 
            // LBL_Price
            // 
            this.LBL_Price.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Price.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Price.Location = new System.Drawing.Point(509, 17);
            this.LBL_Price.Name = "LBL_Price";
            this.LBL_Price.Size = new System.Drawing.Size(54, 18);
            this.LBL_Price.TabIndex = 52;
            this.LBL_Price.Text = "__Price:";
            // 
            // TXT_PhaseNumber
            // 
            this.TXT_PhaseNumber.AllowDrop = true;
            this.TXT_PhaseNumber.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PhaseNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PhaseNumber.Location = new System.Drawing.Point(104, 15);
            this.TXT_PhaseNumber.MaxLength = 10;
            this.TXT_PhaseNumber.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PhaseNumber.Name = "TXT_PhaseNumber";
            this.TXT_PhaseNumber.Size = new System.Drawing.Size(91, 20);
            this.TXT_PhaseNumber.TabIndex = 50;
            this.TXT_PhaseNumber.WordWrap = false;
            this.TXT_PhaseNumber.Validating += new CancelEventHandler(TXT_PhaseNumber_Validating);
            this.TXT_PhaseNumber.Validated += new System.EventHandler(this.TXT_PhaseNumber_Validated);
            // 
            // LBL_PhaseNumber
            // 
            this.LBL_PhaseNumber.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PhaseNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PhaseNumber.Location = new System.Drawing.Point(10, 17);
            this.LBL_PhaseNumber.Name = "LBL_PhaseNumber";
            this.LBL_PhaseNumber.Size = new System.Drawing.Size(90, 15);
            this.LBL_PhaseNumber.TabIndex = 49;
            this.LBL_PhaseNumber.Text = "Phase number:";
            // 
            // Dlg_WU_Phase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.GB_General);
            this.Controls.Add(this.panelEx1);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MinimumSize = new System.Drawing.Size(686, 566);
            this.Name = "Dlg_WU_Phase";
            this.Size = new System.Drawing.Size(686, 566);
            this.Load += new System.EventHandler(this.Dlg_WF_Phase_Load);
            this.GB_General.ResumeLayout(false);
            this.GB_General.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Copies the phase into the controls. The price is display text only, and no handler
        /// writes it back. The remarks editor is made on the first call that comes after
        /// construction.
        /// </summary>
        public virtual void InitControlsFromObject()
        {
            if (CurrentPhase != null)
            {
                TXT_PhaseNumber.Text = CurrentPhase.PhaseNumber;
                E_Description.Text = CurrentPhase.Description;
                TXT_Price.Text = CurrentPhase.PricePricingDisplay;
                // The remarks editor is made once, in the remarks group, on the phase's remarks.
                if (m_bCreateEmbededFormTextEditor && m_RichTextEditorRemarks == null)
                {
                    unsafe
                    {
                        // Built from the phase's RemarkMFC and Remarks together with the manager;
                        // it fills the remarks group.
                        m_RichTextEditorRemarks = new Dlg_WU_RtEditor(CurrentPhase.RemarkMFC, CurrentPhase.Remarks, m_pManager);
                    }
                    m_RichTextEditorRemarks.Dock = DockStyle.Fill;
                    GB_Remarks.Controls.Add(m_RichTextEditorRemarks);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the number, description and remarks text into the phase without calling
        /// WritePropertyToCCSObject, unlike the validation handlers.
        /// </summary>
        public virtual void SaveControlsToObjects()
        {
            if (CurrentPhase != null)
            {
                CurrentPhase.PhaseNumber = TXT_PhaseNumber.Text;
                CurrentPhase.Description = E_Description.Text;
                CurrentPhase.Remarks = m_RichTextEditorRemarks.GetRemark();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Enables or disables every child control through the Module1 helper. The price box is
        /// then turned off again whatever aEnabled is, so it is never editable.
        /// </summary>
        public virtual void EnabledDisabledControls(System.Boolean aEnabled)
        {
            Module1.EnabledDisabledControlsForm(base.Controls, aEnabled);
            TXT_Price.Enabled = false;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Replaces whatever the panel holds with this control. Unless NoOverrideSplitContainerSize
        /// is set, the control first takes the panel's size and then docks to fill it.
        /// </summary>
        public virtual void InsertFormInPanel()
        {
            Panel splitter = m_psplitContainer;
            if (splitter != null)
            {
                splitter.Controls.Clear();
                splitter.Controls.Add(this);

                if (!m_bNoOverrideSplitContainerSize)
                {
                    System.Drawing.Size pSize = splitter.Size;
                    Size = pSize;
                }
                Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Always returns true. The real check of the phase number happens in
        /// TXT_PhaseNumber_Validating.
        /// </summary>
        public virtual System.Boolean CheckValidityOfDialogInputData()
        {
            return true;
        }

        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
        {
            // When disposing is true, managed cleanup runs and the finally block still lets the
            // base dispose if that cleanup throws. When it is false, only the unmanaged step runs,
            // and it is empty.
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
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
                    DisposeUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

/// <summary>
/// Wraps one discount entry of a calculation table through a raw pointer. Its text properties
/// format values that Module1 reads from that entry.
/// </summary>
public class HN_SpecificArticleDiscount : HN_EditedObject
{

    /// <summary>
    /// Passed in by the constructor. Dispose does not release it.
    /// </summary>
    unsafe H_CalculationTablePieceArticleDiscount* m_pCalculationTablePieceArticleDiscount;

    /// <summary>A discount entry of a specific article's calculation table, wrapping the kernel's entry.</summary>
    public unsafe HN_SpecificArticleDiscount(HN_Manager aManager, H_CalculationTablePieceArticleDiscount* aDiscount)
        : base(aManager)
    {
        m_pCalculationTablePieceArticleDiscount = aDiscount;
    }

    private void DisposeManagedResources()
    {
    }

    /// <summary>
    /// Returns true only when Module1.pfo, called with the entry, returns exactly 1.
    /// </summary>
    unsafe public Boolean EditSpecicifity()
    {
        Boolean bResult = Module1.pfo(m_pCalculationTablePieceArticleDiscount) == 1;
        GC.KeepAlive(this);
        return bResult;
    }

    public unsafe H_CalculationTablePieceArticleDiscount* Item
    {
        get
        {
            return m_pCalculationTablePieceArticleDiscount;
        }
    }


    unsafe public String Discount
    {
        get
        {
            // The value with "%" appended is left-aligned in five characters; a value of 10 gives
            // "10%  ", and longer text is not cut.
            System.String arrayAfterCopyingChars = string.Format("{0, -5}", (Module1.pfm(m_pCalculationTablePieceArticleDiscount) + "%"));
            GC.KeepAlive(this);
            return arrayAfterCopyingChars;
        }
    }

    unsafe public String PackageUnit
    {
        get
        {
            // Left-aligned in five characters, as Discount is, with no suffix.
            System.String arrayAfterCopyingChars = string.Format("{0, -5}", (Module1.pfq(m_pCalculationTablePieceArticleDiscount)));
            GC.KeepAlive(this);
            return arrayAfterCopyingChars;
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
    {
        if (disposing)
        {
            try
            {
                DisposeManagedResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}

/// <summary>
/// Holds a raw pointer to a list of discount entries of a calculation table and fills the managed
/// list through InitList during construction.
/// </summary>
public class HN_SpecificArticleDiscountList : HN_List
{

    unsafe H_CalculationTablePieceArticleDiscountList* m_pCalculationTablePieceArticleDiscountList;

    /// <summary>
    /// Clears the list, passing true to Clear, when it is disposed with disposing set to true.
    /// </summary>
    private void DisposeManagedResources()
    {
        Clear(true);
    }

    public unsafe HN_SpecificArticleDiscountList(HN_Manager aManager, H_CalculationTablePieceArticleDiscountList* aSpecificList) : base(aManager)
    {
        // Stored before InitList runs.
        m_pCalculationTablePieceArticleDiscountList = aSpecificList;

        // If InitList throws, the finally block disposes the base, because _Dispose becomes true
        // only after InitList returns.
        bool _Dispose = false;

        try
        {
            InitList();

            _Dispose = true;
        }
        finally
        {
            if (!_Dispose)
            {
                base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// Removes an entry in two places: the wrapper by its Code from this list, then the entry
    /// pointer through Module1.lhl on the list cast to H_List*. The cast to
    /// HN_SpecificArticleDiscount throws if aItem is another type.
    /// </summary>
    public virtual unsafe void Delete(HN_EditedObject aItem)
    {
        HN_SpecificArticleDiscount m_Item = (HN_SpecificArticleDiscount)aItem;

        // The entry pointer is read before the wrapper is removed, so it is still at hand for the
        // Module1.lhl call after the removal.
        H_CalculationTablePieceArticleDiscount* pD = m_Item.Item;
        Delete(m_Item.Code);

        Module1.lhl((H_List*)m_pCalculationTablePieceArticleDiscountList, pD);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns null for an index outside 0 to Count - 1; with Count 3, index 3 or -1 gives null. It
    /// also returns null when the element is not an HN_SpecificArticleDiscount.
    /// </summary>
    public HN_SpecificArticleDiscount Item(System.Int32 value)
    {
        if (value <= this.Count - 1 && value >= 0)
        {
            return base.op_Subscript(value) as HN_SpecificArticleDiscount;
        }
        return null;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
    {
        // When disposing is true, the list is cleared and the finally block still calls the base
        // dispose if clearing throws. When it is false, only the base dispose runs.
        if (disposing)
        {
            try
            {
                DisposeManagedResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
