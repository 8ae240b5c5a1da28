/*
 * A WinForms user control that edits one local sourcing record. The constructor builds the
 * controls, translates them and embeds an article list in PNL_ListReceptor, then copies the
 * record's code and description into the text boxes. SaveControlsToObjects writes the description
 * back to the record. InsertFormInPanel moves the control into the manager's current edit panel
 * and docks it there. The history button defers its action through the message loop. Disposal
 * releases the embedded list and the component container.
 */
using static MelneRen.PermanentDataTabControl;
using Kernel.dotnet.Translation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Ccs
{
	public class Dlg_WU_LocalSourcing : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{
		/// <summary>
		/// The record being edited. When it is null, loading, saving and DisableCodeControl change
		/// nothing.
		/// </summary>
		private HN_LocalSourcing m_pCurrentLocalSourcing;

		private Dlg_WU_RtEditor m_RichTextEditor;

		private ToolTip toolTip1;

		private Dlg_WU_SpecArticleList m_SpecArticleList;

		private HN_Manager m_pManager;

		private Panel m_psplitContainer;

		private bool m_bEvent;

		/// <summary>
		/// When true, InsertFormInPanel keeps this control's own size instead of copying the
		/// panel's size. Nothing shown here sets it, so it stays false.
		/// </summary>
		private bool m_bNoOverrideSplitContainerSize;

		private Label LB_Code;

		private Button btnHistory;

		private Label LB_Description;

		private Panel panelEx1;

		private Panel PNL_ListReceptor;

		private GroupBox pGroup;

		private GroupBox GB_Remarks;

		private TextBox E_Description;

		private TextBox E_Code;

		private IContainer components;

		/// <summary>
		/// The edit form of a local sourcing record (HN_LocalSourcing.LocalForm): it sits in the
		/// manager's edit panel, with the specific articles of the record listed below its fields.
		/// </summary>
		public Dlg_WU_LocalSourcing(HN_LocalSourcing aLocalSourcing, HN_Manager aManager)
		{
			this.m_pManager = aManager;
			this.m_pCurrentLocalSourcing = aLocalSourcing;
			// The container is taken from the manager now and is null without a manager;
			// InsertFormInPanel may swap it for the manager's current panel.
			this.m_psplitContainer = aManager?.PanelEditListContainer;
			// InitializeComponent must run before Translate and before the list is added, because
			// both use controls it creates.
			this.InitializeComponent();
			this.Translate();
			this.m_SpecArticleList = new Dlg_WU_SpecArticleList(aManager);
			this.m_SpecArticleList.Dock = DockStyle.Fill;
			this.PNL_ListReceptor.Controls.Add(this.m_SpecArticleList);
			this.InitControlsFromObject();
		}

		private void Dlg_WF_LocalSourcing_Load(object sender, EventArgs e)
		{
			// Runs the copy again on Load, so the fields show whichever record
			// CurrentLocalSourcing holds at that time.
			InitControlsFromObject();
		}

		private void btnHistory_DoClick()
		{
			HN_LocalSourcing currentLocalSourcing = this.m_pCurrentLocalSourcing;
			if (currentLocalSourcing != null)
			{
				currentLocalSourcing.EditObjectInfo();
			}
			GC.KeepAlive(this);
		}

		private void btnHistory_Click(object sender, EventArgs e)
		{
			MFCallBack value = new MFCallBack(this.btnHistory_DoClick);
			// BeginInvoke queues the call on the control's UI thread, so the click handler returns
			// before EditObjectInfo runs.
			base.BeginInvoke(value);
		}

		private void Translate()
		{
			using (HN_Translation hN_Translation = new HN_Translation("LOCALSOURC"))
			{
				// Each control's caption is taken by index from the "LOCALSOURC" translation set.
				hN_Translation.Translate(this.LB_Code, 0);
				hN_Translation.Translate(this.GB_Remarks, 1);
				hN_Translation.Translate(this.LB_Description, 2);
				this.btnHistory.Image = Manager.PermanentDataIconList[23];
				using (HN_Translation hN_Translation2 = new HN_Translation("TOOLTIP"))
				{
					if (hN_Translation2 != null)
					{
						this.toolTip1.SetToolTip(this.btnHistory, hN_Translation2.Get(4, "__Information"));
					}
				}
			}
			GC.KeepAlive(this);
		}

		public void DisableCodeControl()
		{
			// The code box is locked only when a record is loaded.
			if (this.CurrentLocalSourcing != null)
			{
				this.E_Code.Enabled = false;
			}
			GC.KeepAlive(this);
		}

		public HN_LocalSourcing CurrentLocalSourcing
		{
			get
			{
				return this.m_pCurrentLocalSourcing;
			}
			set
			{
				this.m_pCurrentLocalSourcing = value;
			}
		}

		public virtual void InitControlsFromObject()
		{
			if (this.CurrentLocalSourcing != null)
			{
				this.E_Code.Text = this.CurrentLocalSourcing.Code;
				this.E_Description.Text = this.CurrentLocalSourcing.Description;
			}
			GC.KeepAlive(this);
		}

		public virtual void SaveControlsToObjects()
		{
			// Only the description is edited here; the code stays as the record holds it.
			if (this.CurrentLocalSourcing != null)
			{
				this.CurrentLocalSourcing.Description = this.E_Description.Text;
			}
			GC.KeepAlive(this);
		}

		public virtual void EnabledDisabledControls(bool aEnabled)
		{
			Module1.EnabledDisabledControlsForm(base.Controls, aEnabled);
			// The code box is disabled after the bulk call, so it stays read-only even when
			// aEnabled is true.
			this.E_Code.Enabled = false;
			GC.KeepAlive(this);
		}

		public virtual void InsertFormInPanel()
		{
			Panel spliterContainer = this.Manager.PanelEditListContainer;
			// If the manager now has a different panel, the old one is emptied (which detaches
			// this form) before the new one is stored.
			if (spliterContainer != this.SpliterContainer)
			{
				this.SpliterContainer?.Controls.Clear();
				this.SpliterContainer = spliterContainer;
			}
			Panel spliterContainer2 = this.SpliterContainer;
			if (spliterContainer2 != null)
			{
				// Clearing first leaves this form as the only child of the panel.
				spliterContainer2.Controls.Clear();
				this.SpliterContainer.Controls.Add(this);
				if (!this.NoOverrideSplitContainerSize)
				{
					Size size = this.SpliterContainer.Size;
					// The size is copied before docking. For example, a 700x500 panel resizes this
					// control from 686x566 to 700x500 before DockStyle.Fill takes over.
					base.Size = size;
				}
				this.Dock = DockStyle.Fill;
			}
		}

		public virtual bool CheckValidityOfDialogInputData()
		{
			// No checks are made, so the input is always accepted.
			return true;
		}

		public virtual void SaveBackupState(BackupState state)
		{
		}

		private bool Event
		{
			get
			{
				return this.m_bEvent;
			}
			set
			{
				this.m_bEvent = value;
			}
		}

		private bool NoOverrideSplitContainerSize
		{
			get
			{
				return this.m_bNoOverrideSplitContainerSize;
			}
			set
			{
				this.m_bNoOverrideSplitContainerSize = value;
			}
		}

		private Panel SpliterContainer
		{
			get
			{
				return this.m_psplitContainer;
			}
			set
			{
				this.m_psplitContainer = value;
			}
		}

		private HN_Manager Manager
		{
			get
			{
				return this.m_pManager;
			}
			set
			{
				this.m_pManager = value;
			}
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Dlg_WU_LocalSourcing));
			this.LB_Code = new System.Windows.Forms.Label();
			this.LB_Description = new System.Windows.Forms.Label();
			this.panelEx1 = new Panel();
			this.PNL_ListReceptor = new Panel();
			this.GB_Remarks = new System.Windows.Forms.GroupBox();
			this.pGroup = new System.Windows.Forms.GroupBox();
			this.btnHistory = new System.Windows.Forms.Button();
			this.E_Description = new System.Windows.Forms.TextBox();
			this.E_Code = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelEx1.SuspendLayout();
			this.pGroup.SuspendLayout();
			base.SuspendLayout();
			this.LB_Code.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LB_Code.Location = new System.Drawing.Point(12, 17);
			this.LB_Code.Name = "LB_Code";
			this.LB_Code.Size = new System.Drawing.Size(79, 15);
			this.LB_Code.TabIndex = 48;
			this.LB_Code.Text = "Code:";
			this.LB_Description.AutoSize = true;
			this.LB_Description.ForeColor = System.Drawing.SystemColors.WindowText;
			this.LB_Description.Location = new System.Drawing.Point(12, 46);
			this.LB_Description.Name = "LB_Description";
			this.LB_Description.Size = new System.Drawing.Size(63, 13);
			this.LB_Description.TabIndex = 49;
			this.LB_Description.Text = "Description:";
			this.panelEx1.Controls.Add(this.PNL_ListReceptor);
			this.panelEx1.Controls.Add(this.GB_Remarks);
			this.panelEx1.Controls.Add(this.pGroup);
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(686, 566);
			this.panelEx1.TabIndex = 50;
			this.panelEx1.Text = "panelEx1";
			this.PNL_ListReceptor.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.PNL_ListReceptor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.PNL_ListReceptor.BackColor = System.Drawing.SystemColors.Window;
			this.PNL_ListReceptor.Location = new System.Drawing.Point(0, 217);
			this.PNL_ListReceptor.Name = "PNL_ListReceptor";
			this.PNL_ListReceptor.Size = new System.Drawing.Size(686, 345);
			this.PNL_ListReceptor.TabIndex = 54;
			this.PNL_ListReceptor.Text = "Receptor for articles list";
			this.GB_Remarks.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.GB_Remarks.BackColor = System.Drawing.Color.Transparent;
			this.GB_Remarks.Location = new System.Drawing.Point(8, 90);
			this.GB_Remarks.Name = "GB_Remarks";
			this.GB_Remarks.Size = new System.Drawing.Size(670, 121);
			this.GB_Remarks.TabIndex = 53;
			this.GB_Remarks.TabStop = false;
			this.GB_Remarks.Text = "Remarks";
			this.pGroup.BackColor = System.Drawing.Color.Transparent;
			this.pGroup.Controls.Add(this.btnHistory);
			this.pGroup.Controls.Add(this.E_Description);
			this.pGroup.Controls.Add(this.E_Code);
			this.pGroup.Controls.Add(this.LB_Code);
			this.pGroup.Controls.Add(this.LB_Description);
			this.pGroup.Dock = DockStyle.Top;
			this.pGroup.Location = new System.Drawing.Point(0, 0);
			this.pGroup.Name = "pGroup";
			this.pGroup.Size = new System.Drawing.Size(686, 84);
			this.pGroup.TabIndex = 52;
			this.pGroup.TabStop = false;
			this.btnHistory.AccessibleRole = AccessibleRole.PushButton;
			this.btnHistory.BackColor = System.Drawing.Color.Transparent;
			this.btnHistory.Image = (Image)componentResourceManager.GetObject("btnHistory.Image");
			this.btnHistory.Location = new System.Drawing.Point(100, 15);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Size = new System.Drawing.Size(20, 20);
			this.btnHistory.TabIndex = 50;
			this.btnHistory.TabStop = false;
			this.btnHistory.UseVisualStyleBackColor = false;
			this.btnHistory.Click += new EventHandler(this.btnHistory_Click);
			this.E_Description.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.E_Description.BackColor = System.Drawing.SystemColors.Window;
			this.E_Description.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.E_Description.ForeColor = System.Drawing.SystemColors.WindowText;
			this.E_Description.Location = new System.Drawing.Point(100, 44);
			this.E_Description.MaxLength = 50;
			this.E_Description.MinimumSize = new System.Drawing.Size(4, 20);
			this.E_Description.Name = "E_Description";
			this.E_Description.Size = new System.Drawing.Size(578, 20);
			this.E_Description.TabIndex = 2;
			this.E_Description.WordWrap = false;
			this.E_Code.BackColor = System.Drawing.SystemColors.Window;
			this.E_Code.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.E_Code.ForeColor = System.Drawing.SystemColors.WindowText;
			this.E_Code.Location = new System.Drawing.Point(126, 15);
			this.E_Code.MaxLength = 55;
			this.E_Code.MinimumSize = new System.Drawing.Size(4, 20);
			this.E_Code.Name = "E_Code";
			this.E_Code.Size = new System.Drawing.Size(552, 20);
			this.E_Code.TabIndex = 1;
			this.E_Code.WordWrap = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.Controls.Add(this.panelEx1);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			base.Margin = new Padding(0);
			base.Name = "Dlg_WU_LocalSourcing";
			base.Size = new System.Drawing.Size(686, 566);
			base.Load += new EventHandler(this.Dlg_WF_LocalSourcing_Load);
			this.panelEx1.ResumeLayout(false);
			this.pGroup.ResumeLayout(false);
			this.pGroup.PerformLayout();
			base.ResumeLayout(false);
		}

		private void ReleaseManagedResources()
		{
			// Disposes the embedded article list and any rich text editor, then the component
			// container that owns the tooltip.
			if (this.m_SpecArticleList != null)
			{
				this.m_SpecArticleList.Dispose();
			}
			if (this.m_RichTextEditor != null)
			{
				this.m_RichTextEditor.Dispose();
			}
			if (this.components != null)
			{
				this.components.Dispose();
			}
			this.ReleaseUnmanagedResources();
		}

		private void ReleaseUnmanagedResources()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block makes sure base.Dispose still runs if releasing a child
				// throws.
				try
				{
					this.ReleaseManagedResources();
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
					this.ReleaseUnmanagedResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
