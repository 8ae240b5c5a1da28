/*
 * Builds and runs a dialog for one job's spreading and enforcement. On load, it walks the
 * manager's tree view and adds a footer control for the job, one row control per job item and one
 * expandable control per phase; a phase's job items are placed inside that phase's control. After
 * the build, the helpers reach each row through the tree object's SpreadEnforcementDlg property
 * rather than through the panels. Each recursive helper (save, init, write, enable,
 * expand/collapse) branches the same way: job item, phase with its children, or any other node
 * that has children. Ok saves control values into the objects and then writes them on, Cancel
 * rereads the job's enforcement properties, and the two reset buttons reset the job and refill
 * every control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using DevComponents.AdvTree;

using Kernel.dotnet.Translation;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using Velranex;


namespace Ccs
{
	public partial class Dlg_WF_SpreadEnforcement : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// The job being edited; save, init and enable address its own SpreadEnforcementDlg before
		/// walking the tree.
		/// </summary>
		private HN_Job m_CurrentJob;
		private HN_Manager m_Manager;
		/// <summary>
		/// Decimal count handed unchanged to every row control created in BuildJobItemStructure.
		/// </summary>
		int m_iNbDec;
		/// <summary>
		/// Native wait dialog that is non-null only while Load builds the rows;
		/// IncrementProgressBar tests it, so a walk at any other time does no stepping.
		/// </summary>
		private unsafe CDlgWait*	m_DlgWait;
		/// <summary>
		/// Decides both the next toggle action and the button image; it starts false because every
		/// phase control is collapsed right after it is built.
		/// </summary>
		private bool				m_JobItemExpanded = false;
        private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// When true, Ok skips the job's total price check.
		/// </summary>
		private bool m_bReset = false;
        private ToolTip toolTip1;
        private Button BTN_ExpandCollapse;
        private Button BTN_InitEnforcement;
        private Button BT_InitSpreading;
        private ImageList imageList1;
        private Button BT_Cancel;
        private Button BT_Ok;
        private Panel PNL_Buttons;
        private Panel PNL_EstimatePhaseItem;
        private Panel PNL_JobFooterReceptor;
        private Panel PNL_JobItemPhaseList;
        private Panel PNL_JobItemPhaseReceptor;
        private Label LBL_FinalTotalPrice;
        private Label LBL_FinalUnitPrice;
        private Label LBL_TotalEnforced;
        private Label LBL_UnitEnforced;
        private Label LBL_Spreading;
        private Label LBL_TotalPrice;
        private Label LBL_Qty;
        private Label LBL_UnitPrice;
        private Label LBL_Description;
        private IContainer components;
		#endregion

        #region Constructors-Destructor
        /// <summary>
        /// The fields must be set before Translate runs, because Translate reads
        /// m_Manager.IconList22x20 for the reset button images.
        /// </summary>
        public Dlg_WF_SpreadEnforcement(HN_Manager aManager, HN_Job aJob)
        {
            m_Manager = aManager;
            m_CurrentJob = aJob;
            // Amounts are shown with the two decimals of the currency, as the panels' designers set.
            m_iNbDec = 2;
            InitializeComponent();
            Translate();
        }
        #endregion Constructors-Destructor

        /// <summary>
        /// Builds the job's footer and a row for each phase and job item of the job's tree (the
        /// kernel's wait dialog counts the rows), then fills them from the objects.
        /// </summary>
        private unsafe void Dlg_WF_SpreadEnforcement_Load(object sender, EventArgs e)
        {
            Dlg_WU_SpreadEnforcementJob job = new Dlg_WU_SpreadEnforcementJob(m_Manager, m_CurrentJob, m_iNbDec, this);
            job.Dock = DockStyle.Fill;
            PNL_JobFooterReceptor.Controls.Add(job);
            // The wait dialog is sized from the top-level node count, while BuildJobItemStructure
            // steps it once for every node it visits at any depth.
            m_DlgWait = Module1.CDlgWait_Create(m_Manager.TreeViewGroup.Nodes.Count);
            try
            {
                BuildJobItemStructure(m_Manager.TreeViewGroup.Nodes, false, null);
            }
            finally
            {
                // Runs even if building throws; nulling the pointer afterwards stops
                // IncrementProgressBar from using a destroyed dialog.
                Module1.CDlgWait_Destroy(m_DlgWait);
                m_DlgWait = null;
            }
            // Rows are filled only once they all exist, since InitControlsFromObject finds them
            // through the objects rather than the panels.
            InitControlsFromObject();
            CheckSpreadingIfDiscountAndMultiVat();
        }

        private unsafe void IncrementProgressBar()
        {
            if (m_DlgWait != null)
                Module1.CDlgWait_StepIt(m_DlgWait);
        }

        #region Properties

        #endregion

        #region EventHandler
        private void BT_Ok_Click(object sender, EventArgs e)
		{
			// The order matters: values go from the controls into the objects, then the job and
			// every phase and job item write their enforcement properties, and only then is the
			// total checked. The button's DialogResult Yes closes the form after this handler
			// returns.
			SaveControlsToObjects();
			m_CurrentJob.WriteEnforcementPropertyToCCSObject();
			this.WriteEnforcementPropertyToCCSObjectSub( m_Manager.TreeViewGroup.Nodes );

			if( !m_bReset )
			{
				m_CurrentJob.CheckJobTotalPriceOnEnforcement();
			}
			// Keeps the form reachable until the handler ends.
			GC.KeepAlive(this);
		}
		private void BT_Cancel_Click(object sender, EventArgs e)
		{
			// Nothing is saved from the controls; the job's enforcement properties are reread
			// instead. This runs for the Cancel button and also for Escape, since the form's
			// CancelButton is BT_Cancel.
			m_CurrentJob.ReadEnforcementPropertyFromCCSObjectForAllJob();
			GC.KeepAlive(this);
		}

		private void BT_InitSpreading_Click(object sender, System.EventArgs e)
		{
			m_Manager.CursorWait();
			// Spreading and enforcement are both reset, and every control is then refilled from
			// the reset objects.
			m_CurrentJob.ResetSpreading();
			m_CurrentJob.ResetEnforcement();
			InitControlsFromObject();
			m_Manager.CursorDefault();
			CheckSpreadingIfDiscountAndMultiVat();
		}

        private Panel CreateNewPanel()
        {
            // Creates one 34-pixel row docked to the top. Each panel gets the same name.
            Panel panel2 = new Panel();
			panel2.Location = new System.Drawing.Point( 0, 0 );
            panel2.Name = "panel2";

            panel2.Size = new System.Drawing.Size(1019, 34);

            panel2.TabIndex = 0;

            panel2.Dock = DockStyle.Top;


			GC.KeepAlive( this );

            return panel2;
        }

		private void BTN_InitEnforcement_Click(object sender, System.EventArgs e)
		{
			m_Manager.CursorWait();
			// Only enforcement is reset here; spreading keeps its values.
			m_CurrentJob.ResetEnforcement();
			InitControlsFromObject();
			m_Manager.CursorDefault();
			CheckSpreadingIfDiscountAndMultiVat();
		}

		#region BTN_ExpandCollapse_Click
		private void BTN_ExpandCollapse_Click(object sender, System.EventArgs e)
		{
			// The flag reflects the state shown now, so the toggle applies the opposite state.
			if( m_JobItemExpanded )
			{
				this.Collapse();
			}
			else
			{
				this.Expand();
			}
		}
		#endregion
        #endregion

        #region FormEvents
        private void Translate()
		{
			HN_Translation trans = new HN_Translation("SPREADENFO");

			using (HN_Translation trBtn = new HN_Translation("BUTT_TXT"))
			{
				BT_Ok.Text = trBtn.Get(1, BT_Ok.Text);
				BT_Cancel.Text = trBtn.Get(2, BT_Cancel.Text);
			}

			trans.Translate( LBL_FinalTotalPrice, 1);
			trans.Translate( LBL_FinalUnitPrice, 2);
			trans.Translate( LBL_TotalEnforced, 3);
			trans.Translate( LBL_UnitEnforced, 4);
			trans.Translate( LBL_Spreading, 5);
			trans.Translate( LBL_TotalPrice, 6);
			trans.Translate( LBL_Qty, 7);
			trans.Translate( LBL_UnitPrice, 8);
			trans.Translate( LBL_Description, 9);
			trans.Translate( PNL_EstimatePhaseItem, 20);

			this.toolTip1.SetToolTip(this.BTN_ExpandCollapse, trans.Get( 1003, "Expand / collapse job items for all phases" ) );

			// Image 0 is the expand image, matching m_JobItemExpanded being false at start.
			BTN_ExpandCollapse.Image = this.imageList1.Images[0];
			this.Text = trans.Get( 24, this.Text );

			BT_InitSpreading.Image = this.m_Manager.IconList22x20[73];
			BTN_InitEnforcement.Image = this.m_Manager.IconList22x20[74];
			TranslationControlEvents.AddMouseTranslationEvent( this );

			trans.Dispose();

			using (HN_Translation transTooltip = new HN_Translation("TOOLTIP"))
			{
				if (trans != null)
				{
					this.toolTip1.SetToolTip(this.BT_InitSpreading, transTooltip.Get(150, "__Reset spreading"));
					this.toolTip1.SetToolTip(this.BTN_InitEnforcement, transTooltip.Get(151, "__Reset enforcement"));
				}
			}

			GC.KeepAlive( this );
		}
		#endregion

		#region Internals
		/// <summary>
		/// Places a row for each job item and phase in aCurrentCollection and recurses into
		/// children. Job items go into aJobItemReceptor only when called from a phase; otherwise
		/// they go straight into PNL_JobItemPhaseList. Nodes that are neither type add no row, and
		/// their children join the current level.
		/// </summary>
		private void BuildJobItemStructure( NodeCollection aCurrentCollection, bool bFromPhase, Panel aJobItemReceptor )
		{
			HN_TreeNode node;
			// Walks from the last node to the first. Each panel is docked to the top, and in
			// WinForms the last control added lands uppermost, so the first node ends up at the
			// top of the list.
			for( int index = aCurrentCollection.Count-1; index >= 0; index-- )
			{
				this.IncrementProgressBar();
				node = (HN_TreeNode)aCurrentCollection[index];
				if( node.TypeObject == CCS_pt_type.ePT_JobItem )
				{
					Panel panel1;

					panel1 = this.CreateNewPanel();
					if( bFromPhase && aJobItemReceptor != null )
					{
						aJobItemReceptor.Controls.Add(panel1);
					}
					else
					{
						this.PNL_JobItemPhaseList.Controls.Add(panel1);
					}

					HN_Item currItem = (HN_Item)node.ItemData;
					HN_Phase phaseObj = null;
					// A phase object is passed only when the parent really is a phase; job items
					// at top level get null.
					if( bFromPhase &&
						node.Parent != null &&
						node.Parent.ItemData != null &&
						node.Parent.ItemData.TypeObject == CCS_pt_type.ePT_Phase )
						phaseObj = (HN_Phase)node.Parent.ItemData;

					Dlg_WU_SpreadEnforcementJobItem jobItem =
						new Dlg_WU_SpreadEnforcementJobItem( this.m_Manager, phaseObj, currItem,
															 bFromPhase, this.m_iNbDec, this );
					panel1.Controls.Add(jobItem);
					jobItem.Invalidate();
				}
				else if( node.TypeObject == CCS_pt_type.ePT_Phase )
				{
					Panel panel1;

					panel1 = this.CreateNewPanel();
					// One row per direct child plus one for the phase itself; for example, 3
					// children give (3 + 1) * 34 = 136 pixels.
					panel1.Size = new Size( 1019, (node.Nodes.Count + 1) * 34 );
					// Phases always go to the top-level list, so a phase nested below another
					// phase also gets its own panel there.
					this.PNL_JobItemPhaseList.Controls.Add(panel1);

					HN_Phase phase = (HN_Phase)node.ItemData;
					Dlg_WU_SpreadEnforcementPhase enfPhase =
						new Dlg_WU_SpreadEnforcementPhase( this.m_Manager, phase, node.Nodes.Count, this.m_iNbDec, this );
					enfPhase.Size = new Size( 1019, (node.Nodes.Count + 1) * 34 );
					panel1.Controls.Add(enfPhase);
					enfPhase.Invalidate();
					// The children are built into the phase control's own receptor, and the
					// control is collapsed afterwards.
					BuildJobItemStructure( node.Nodes, true, enfPhase.JobItemReceptor );
					enfPhase.Collapse();
				}
				else if( node.Nodes.Count > 0 )
				{
					// Grouping nodes produce no row and only pass their children through, with no
					// phase context.
					BuildJobItemStructure( node.Nodes, false, null );
				}
			}
			GC.KeepAlive( this );
		}

		/// <summary>
		/// Copies each row's control values into its object, in the same traversal as the build.
		/// </summary>
		private void SaveControlsToObjectsSub( NodeCollection aCurrentCollection )
		{
			HN_TreeNode node;
			for( int index = aCurrentCollection.Count-1; index >= 0; index-- )
			{
				node = (HN_TreeNode)aCurrentCollection[index];
				if( node.TypeObject == CCS_pt_type.ePT_JobItem )
				{
					((HN_Item)node.ItemData).SpreadEnforcementDlg.SaveControlsToObjects();
				}
				else if( node.TypeObject == CCS_pt_type.ePT_Phase )
				{
					((HN_Phase)node.ItemData).SpreadEnforcementDlg.SaveControlsToObjects();
					this.SaveControlsToObjectsSub( node.Nodes );
				}
				else if( node.Nodes.Count > 0 )
				{
					this.SaveControlsToObjectsSub( node.Nodes );
				}
			}
			GC.KeepAlive(this);
		}

		private void InitControlsFromObjectSub( NodeCollection aCurrentCollection )
		{
			HN_TreeNode node;
			for( int index = aCurrentCollection.Count-1; index >= 0; index-- )
			{
				node = (HN_TreeNode)aCurrentCollection[index];
				if( node.TypeObject == CCS_pt_type.ePT_JobItem )
				{
					((HN_Item)node.ItemData).SpreadEnforcementDlg.InitControlsFromObject();
				}
				else if( node.TypeObject == CCS_pt_type.ePT_Phase )
				{
					((HN_Phase)node.ItemData).SpreadEnforcementDlg.InitControlsFromObject();
					this.InitControlsFromObjectSub( node.Nodes );
				}
				else if( node.Nodes.Count > 0 )
				{
					this.InitControlsFromObjectSub( node.Nodes );
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Writes from the objects themselves, not from the controls, so SaveControlsToObjects has
		/// to run before this, as BT_Ok_Click does.
		/// </summary>
		private void WriteEnforcementPropertyToCCSObjectSub( NodeCollection aCurrentCollection )
		{
			HN_TreeNode node;
			for( int index = aCurrentCollection.Count-1; index >= 0; index-- )
			{
				node = (HN_TreeNode)aCurrentCollection[index];
				if( node.TypeObject == CCS_pt_type.ePT_JobItem )
				{
					((HN_Item)node.ItemData).WriteEnforcementPropertyToCCSObject();
				}
				else if( node.TypeObject == CCS_pt_type.ePT_Phase )
				{
					((HN_Phase)node.ItemData).WriteEnforcementPropertyToCCSObject();
					this.WriteEnforcementPropertyToCCSObjectSub( node.Nodes );
				}
				else if( node.Nodes.Count > 0 )
				{
					this.WriteEnforcementPropertyToCCSObjectSub( node.Nodes );
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lets each row enable or disable its controls according to its enforcement level.
		/// </summary>
		private void SetEnableControlOnEnforcementLevelSub( NodeCollection aCurrentCollection )
		{
			HN_TreeNode node;
			for( int index = aCurrentCollection.Count-1; index >= 0; index-- )
			{
				node = (HN_TreeNode)aCurrentCollection[index];
				if( node.TypeObject == CCS_pt_type.ePT_JobItem )
				{
					((HN_Item)node.ItemData).SpreadEnforcementDlg.SetEnableControlOnEnforcementLevel();
				}
				else if( node.TypeObject == CCS_pt_type.ePT_Phase )
				{
					((HN_Phase)node.ItemData).SpreadEnforcementDlg.SetEnableControlOnEnforcementLevel();
					this.SetEnableControlOnEnforcementLevelSub( node.Nodes );
				}
				else if( node.Nodes.Count > 0 )
				{
					this.SetEnableControlOnEnforcementLevelSub( node.Nodes );
				}
			}
			GC.KeepAlive(this);
		}

		#region Expand / Collapse
		private void Expand()
		{
			// Image 1 is the collapse image, shown while the phases are expanded.
			this.BTN_ExpandCollapse.Image = this.imageList1.Images[1];

			this.m_JobItemExpanded = true;
			this.ExpandCollapse( true );
		}

		private void Collapse()
		{
			this.BTN_ExpandCollapse.Image = this.imageList1.Images[0];

			this.m_JobItemExpanded = false;
			this.ExpandCollapse( false );
		}

		private void ExpandCollapse( bool aExpanded )
		{
			this.ExpandCollapseSub( this.m_Manager.TreeViewGroup.Nodes, aExpanded );
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Only phases are toggled, and the walk never descends below a phase; each phase control
		/// handles its own job items.
		/// </summary>
		private void ExpandCollapseSub( NodeCollection aCurrentCollection, bool aExpanded )
		{
			for( int index = aCurrentCollection.Count-1; index >= 0; index-- )
			{
				HN_TreeNode node = (HN_TreeNode)aCurrentCollection[index];

				if( node.TypeObject == CCS_pt_type.ePT_Phase )
				{
					HN_Phase phase = (HN_Phase)node.ItemData;
					if( aExpanded )
						((Dlg_WU_SpreadEnforcementPhase)phase.SpreadEnforcementDlg).Expand();
					else
						((Dlg_WU_SpreadEnforcementPhase)phase.SpreadEnforcementDlg).Collapse();
				}
				else if( node.Nodes.Count > 0 )
				{
					this.ExpandCollapseSub( node.Nodes, aExpanded );
				}
			}
			GC.KeepAlive(this);
		}
		#endregion

		/// <summary>
		/// Checks every job footer control in the receptor; Load adds exactly one of them.
		/// </summary>
		private void CheckSpreadingIfDiscountAndMultiVat()
		{
			for( int index = 0; index < this.PNL_JobFooterReceptor.Controls.Count; index++ )
			{
				// The as-cast skips any control that is not a job footer.
				Dlg_WU_SpreadEnforcementJob job = this.PNL_JobFooterReceptor.Controls[index] as Dlg_WU_SpreadEnforcementJob;
				if( job != null )
				{
					job.Invalidate();
					job.CheckSpreadingIfDiscountAndMultiVat();
				}
			}
			GC.KeepAlive(this);
		}
		#endregion

		/// <summary>
		/// Called from the constructor before Translate, which reads the designer texts and
		/// imageList1. The table's rows hold, in order, the title, the column header labels, the
		/// phase and job item list (which takes the remaining height) and the job footer.
		/// </summary>
		public void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_SpreadEnforcement));
            this.PNL_Buttons = new System.Windows.Forms.Panel();
            this.BTN_InitEnforcement = new System.Windows.Forms.Button();
            this.BT_InitSpreading = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.PNL_JobFooterReceptor = new System.Windows.Forms.Panel();
            this.PNL_JobItemPhaseList = new System.Windows.Forms.Panel();
            this.PNL_JobItemPhaseReceptor = new System.Windows.Forms.Panel();
            this.BTN_ExpandCollapse = new System.Windows.Forms.Button();
            this.LBL_FinalTotalPrice = new System.Windows.Forms.Label();
            this.LBL_FinalUnitPrice = new System.Windows.Forms.Label();
            this.LBL_TotalEnforced = new System.Windows.Forms.Label();
            this.LBL_UnitEnforced = new System.Windows.Forms.Label();
            this.LBL_Spreading = new System.Windows.Forms.Label();
            this.LBL_TotalPrice = new System.Windows.Forms.Label();
            this.LBL_Qty = new System.Windows.Forms.Label();
            this.LBL_UnitPrice = new System.Windows.Forms.Label();
            this.LBL_Description = new System.Windows.Forms.Label();
            this.PNL_EstimatePhaseItem = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PNL_Buttons.SuspendLayout();
            this.PNL_JobItemPhaseReceptor.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Buttons
            // 
            this.PNL_Buttons.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_Buttons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_Buttons.Controls.Add(this.BTN_InitEnforcement);
            this.PNL_Buttons.Controls.Add(this.BT_InitSpreading);
            this.PNL_Buttons.Controls.Add(this.BT_Cancel);
            this.PNL_Buttons.Controls.Add(this.BT_Ok);
            this.PNL_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_Buttons.Location = new System.Drawing.Point(0, 504);
            this.PNL_Buttons.Name = "PNL_Buttons";
            this.PNL_Buttons.Size = new System.Drawing.Size(1098, 35);
            this.PNL_Buttons.TabIndex = 1;
            // 
            // BTN_InitEnforcement
            // 
            this.BTN_InitEnforcement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_InitEnforcement.BackColor = System.Drawing.Color.Transparent;
            this.BTN_InitEnforcement.Location = new System.Drawing.Point(36, 6);
            this.BTN_InitEnforcement.MaximumSize = new System.Drawing.Size(20, 20);
            this.BTN_InitEnforcement.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_InitEnforcement.Name = "BTN_InitEnforcement";
            this.BTN_InitEnforcement.Size = new System.Drawing.Size(20, 20);
            this.BTN_InitEnforcement.TabIndex = 35;
            this.BTN_InitEnforcement.UseVisualStyleBackColor = false;
            this.BTN_InitEnforcement.Click += new System.EventHandler(this.BTN_InitEnforcement_Click);
            // 
            // BT_InitSpreading
            // 
            this.BT_InitSpreading.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_InitSpreading.BackColor = System.Drawing.Color.Transparent;
            this.BT_InitSpreading.Location = new System.Drawing.Point(10, 6);
            this.BT_InitSpreading.MaximumSize = new System.Drawing.Size(20, 20);
            this.BT_InitSpreading.MinimumSize = new System.Drawing.Size(20, 20);
            this.BT_InitSpreading.Name = "BT_InitSpreading";
            this.BT_InitSpreading.Size = new System.Drawing.Size(20, 20);
            this.BT_InitSpreading.TabIndex = 34;
            this.BT_InitSpreading.UseVisualStyleBackColor = false;
            this.BT_InitSpreading.Click += new System.EventHandler(this.BT_InitSpreading_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(1015, 5);
            this.BT_Cancel.MinimumSize = new System.Drawing.Size(0, 20);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(934, 5);
            this.BT_Ok.MinimumSize = new System.Drawing.Size(0, 20);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            this.BT_Ok.Click += new System.EventHandler(this.BT_Ok_Click);
            // 
            // PNL_JobFooterReceptor
            // 
            this.PNL_JobFooterReceptor.AutoSize = true;
            this.PNL_JobFooterReceptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_JobFooterReceptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_JobFooterReceptor.Location = new System.Drawing.Point(3, 271);
            this.PNL_JobFooterReceptor.MinimumSize = new System.Drawing.Size(1019, 230);
            this.PNL_JobFooterReceptor.Name = "PNL_JobFooterReceptor";
            this.PNL_JobFooterReceptor.Size = new System.Drawing.Size(1092, 230);
            this.PNL_JobFooterReceptor.TabIndex = 2;
            // 
            // PNL_JobItemPhaseList
            // 
            this.PNL_JobItemPhaseList.AutoScroll = true;
            this.PNL_JobItemPhaseList.AutoSize = true;
            this.PNL_JobItemPhaseList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_JobItemPhaseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_JobItemPhaseList.Location = new System.Drawing.Point(3, 63);
            this.PNL_JobItemPhaseList.MinimumSize = new System.Drawing.Size(1019, 120);
            this.PNL_JobItemPhaseList.Name = "PNL_JobItemPhaseList";
            this.PNL_JobItemPhaseList.Size = new System.Drawing.Size(1092, 202);
            this.PNL_JobItemPhaseList.TabIndex = 3;
            // 
            // PNL_JobItemPhaseReceptor
            // 
            this.PNL_JobItemPhaseReceptor.AutoSize = true;
            this.PNL_JobItemPhaseReceptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_JobItemPhaseReceptor.BackColor = System.Drawing.SystemColors.Control;
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.BTN_ExpandCollapse);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_FinalTotalPrice);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_FinalUnitPrice);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_TotalEnforced);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_UnitEnforced);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_Spreading);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_TotalPrice);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_Qty);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_UnitPrice);
            this.PNL_JobItemPhaseReceptor.Controls.Add(this.LBL_Description);
            this.PNL_JobItemPhaseReceptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_JobItemPhaseReceptor.Location = new System.Drawing.Point(0, 26);
            this.PNL_JobItemPhaseReceptor.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_JobItemPhaseReceptor.MinimumSize = new System.Drawing.Size(1044, 23);
            this.PNL_JobItemPhaseReceptor.Name = "PNL_JobItemPhaseReceptor";
            this.PNL_JobItemPhaseReceptor.Size = new System.Drawing.Size(1098, 34);
            this.PNL_JobItemPhaseReceptor.TabIndex = 1;
            // 
            // BTN_ExpandCollapse
            // 
            this.BTN_ExpandCollapse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_ExpandCollapse.BackColor = System.Drawing.Color.Transparent;
            this.BTN_ExpandCollapse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BTN_ExpandCollapse.Location = new System.Drawing.Point(238, 9);
            this.BTN_ExpandCollapse.MaximumSize = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.MinimumSize = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.Name = "BTN_ExpandCollapse";
            this.BTN_ExpandCollapse.Size = new System.Drawing.Size(20, 20);
            this.BTN_ExpandCollapse.TabIndex = 33;
            this.BTN_ExpandCollapse.UseVisualStyleBackColor = false;
            this.BTN_ExpandCollapse.Click += new System.EventHandler(this.BTN_ExpandCollapse_Click);
            // 
            // LBL_FinalTotalPrice
            // 
            this.LBL_FinalTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.LBL_FinalTotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_FinalTotalPrice.Location = new System.Drawing.Point(925, 4);
            this.LBL_FinalTotalPrice.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_FinalTotalPrice.Name = "LBL_FinalTotalPrice";
            this.LBL_FinalTotalPrice.Size = new System.Drawing.Size(86, 30);
            this.LBL_FinalTotalPrice.TabIndex = 32;
            this.LBL_FinalTotalPrice.Text = "Offer price / Job Item";
            this.LBL_FinalTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_FinalUnitPrice
            // 
            this.LBL_FinalUnitPrice.BackColor = System.Drawing.Color.Transparent;
            this.LBL_FinalUnitPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_FinalUnitPrice.Location = new System.Drawing.Point(830, 4);
            this.LBL_FinalUnitPrice.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_FinalUnitPrice.Name = "LBL_FinalUnitPrice";
            this.LBL_FinalUnitPrice.Size = new System.Drawing.Size(85, 30);
            this.LBL_FinalUnitPrice.TabIndex = 31;
            this.LBL_FinalUnitPrice.Text = "Final unit price";
            this.LBL_FinalUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_TotalEnforced
            // 
            this.LBL_TotalEnforced.BackColor = System.Drawing.Color.Transparent;
            this.LBL_TotalEnforced.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_TotalEnforced.Location = new System.Drawing.Point(735, 4);
            this.LBL_TotalEnforced.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_TotalEnforced.Name = "LBL_TotalEnforced";
            this.LBL_TotalEnforced.Size = new System.Drawing.Size(86, 30);
            this.LBL_TotalEnforced.TabIndex = 30;
            this.LBL_TotalEnforced.Text = "Total enforced";
            this.LBL_TotalEnforced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_UnitEnforced
            // 
            this.LBL_UnitEnforced.BackColor = System.Drawing.Color.Transparent;
            this.LBL_UnitEnforced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UnitEnforced.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_UnitEnforced.Location = new System.Drawing.Point(622, 4);
            this.LBL_UnitEnforced.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_UnitEnforced.Name = "LBL_UnitEnforced";
            this.LBL_UnitEnforced.Size = new System.Drawing.Size(102, 30);
            this.LBL_UnitEnforced.TabIndex = 29;
            this.LBL_UnitEnforced.Text = "Unit enforced";
            this.LBL_UnitEnforced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_Spreading
            // 
            this.LBL_Spreading.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Spreading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Spreading.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Spreading.Location = new System.Drawing.Point(503, 4);
            this.LBL_Spreading.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_Spreading.Name = "LBL_Spreading";
            this.LBL_Spreading.Size = new System.Drawing.Size(106, 30);
            this.LBL_Spreading.TabIndex = 28;
            this.LBL_Spreading.Text = "Spreading";
            this.LBL_Spreading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_TotalPrice
            // 
            this.LBL_TotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.LBL_TotalPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_TotalPrice.Location = new System.Drawing.Point(399, 4);
            this.LBL_TotalPrice.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_TotalPrice.Name = "LBL_TotalPrice";
            this.LBL_TotalPrice.Size = new System.Drawing.Size(93, 30);
            this.LBL_TotalPrice.TabIndex = 27;
            this.LBL_TotalPrice.Text = "Total price";
            this.LBL_TotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_Qty
            // 
            this.LBL_Qty.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Qty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Qty.Location = new System.Drawing.Point(361, 4);
            this.LBL_Qty.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_Qty.Name = "LBL_Qty";
            this.LBL_Qty.Size = new System.Drawing.Size(32, 30);
            this.LBL_Qty.TabIndex = 26;
            this.LBL_Qty.Text = "Qty";
            this.LBL_Qty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_UnitPrice
            // 
            this.LBL_UnitPrice.BackColor = System.Drawing.Color.Transparent;
            this.LBL_UnitPrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_UnitPrice.Location = new System.Drawing.Point(266, 4);
            this.LBL_UnitPrice.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_UnitPrice.Name = "LBL_UnitPrice";
            this.LBL_UnitPrice.Size = new System.Drawing.Size(86, 30);
            this.LBL_UnitPrice.TabIndex = 25;
            this.LBL_UnitPrice.Text = "Unit price";
            this.LBL_UnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_Description
            // 
            this.LBL_Description.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Description.Location = new System.Drawing.Point(9, 4);
            this.LBL_Description.MinimumSize = new System.Drawing.Size(0, 5);
            this.LBL_Description.Name = "LBL_Description";
            this.LBL_Description.Size = new System.Drawing.Size(214, 30);
            this.LBL_Description.TabIndex = 24;
            this.LBL_Description.Text = "Description";
            this.LBL_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNL_EstimatePhaseItem
            // 
            this.PNL_EstimatePhaseItem.AutoSize = true;
            this.PNL_EstimatePhaseItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_EstimatePhaseItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_EstimatePhaseItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_EstimatePhaseItem.Location = new System.Drawing.Point(3, 3);
            this.PNL_EstimatePhaseItem.MinimumSize = new System.Drawing.Size(1019, 20);
            this.PNL_EstimatePhaseItem.Name = "PNL_EstimatePhaseItem";
            this.PNL_EstimatePhaseItem.Size = new System.Drawing.Size(1092, 20);
            this.PNL_EstimatePhaseItem.TabIndex = 32;
            this.PNL_EstimatePhaseItem.Text = "Phases and job items";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ExpandPhase.PNG");
            this.imageList1.Images.SetKeyName(1, "CollapsePhase.PNG");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.PNL_JobItemPhaseList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.PNL_JobItemPhaseReceptor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.PNL_EstimatePhaseItem, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PNL_JobFooterReceptor, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1098, 504);
            this.tableLayoutPanel1.TabIndex = 34;
            // 
            // Dlg_WF_SpreadEnforcement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(1098, 539);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.PNL_Buttons);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1080, 558);
            this.Name = "Dlg_WF_SpreadEnforcement";
            this.ShowInTaskbar = false;
            this.Text = "Spreadind and Enforcement";
            this.Load += new System.EventHandler(this.Dlg_WF_SpreadEnforcement_Load);
            this.PNL_Buttons.ResumeLayout(false);
            this.PNL_JobItemPhaseReceptor.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#region public function
		/// <summary>
		/// The job's own control is saved first, then every phase and job item in the tree.
		/// </summary>
		public virtual void SaveControlsToObjects()
		{
			m_CurrentJob.SpreadEnforcementDlg.SaveControlsToObjects();
			this.SaveControlsToObjectsSub( m_Manager.TreeViewGroup.Nodes );
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fills the job footer first and then every row; both reset buttons and Load rely on this.
		/// </summary>
		public virtual void InitControlsFromObject()
		{
			m_CurrentJob.SpreadEnforcementDlg.InitControlsFromObject();
			this.InitControlsFromObjectSub( m_Manager.TreeViewGroup.Nodes );
			GC.KeepAlive(this);
		}

		public void SetEnableControlOnEnforcementLevel()
		{
			m_CurrentJob.SpreadEnforcementDlg.SetEnableControlOnEnforcementLevel();
			this.SetEnableControlOnEnforcementLevelSub( m_Manager.TreeViewGroup.Nodes );
			GC.KeepAlive(this);
		}
		#endregion

        #region Dispose
        /// <summary>
        /// The attribute lets this method observe corrupted-state exceptions on .NET Framework.
        /// When disposing, the return inside the try still runs the finally, so base.Dispose(true)
        /// is called exactly once and the second try is skipped.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManagedResources();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.DisposeUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Disposes the designer's component container, which owns imageList1 and toolTip1, then
        /// runs the unmanaged cleanup.
        /// </summary>
        private void DisposeManagedResources()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            this.DisposeUnmanagedResources();
        }

        /// <summary>
        /// Has no body; it is reached from both Dispose paths.
        /// </summary>
        private void DisposeUnmanagedResources()
        {

        }
        #endregion
    }
}
