/*
 * A WinForms user control that edits one group object: its code, its description and the fields of
 * its example construction. The constructor stores the group and the manager and takes the
 * manager's edit-list panel as its host. InsertFormInPanel docks the control into that panel, and
 * the Load event then fills the controls from the group through InitControlsFromObject. Most edit
 * controls write their value into the group in their Validated handler, and all but the
 * description handler then call WritePropertyToCCSObject. Button clicks are deferred with
 * BeginInvoke, and the recycle-bin group and client configurations lock some controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelneRen;
using Kernel.dotnet;

namespace Ccs
{
	public class Dlg_WU_Group : UserControl, 
															IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{
	/// <summary>
	/// Host panel of this control, first taken from the manager in the constructor;
	/// InsertFormInPanel replaces it when the manager's panel changes.
	/// </summary>
	private System.Windows.Forms.Panel m_psplitContainer;

#region IDlg_WU_ManagedAncestorEdit Members
	private bool m_bEvent;
	/// <summary>
	/// When true, InsertFormInPanel keeps this control's own size instead of copying the host
	/// panel's size before docking.
	/// </summary>
	private bool m_bNoOverrideSplitContainerSize;

	bool Event
	{
		set
		{
			m_bEvent = value;
		}
		get
		{
			return m_bEvent;
		}
	}
	
	
	bool NoOverrideSplitContainerSize
	{
		set
		{
			m_bNoOverrideSplitContainerSize = value;
		}
		get
		{
			return m_bNoOverrideSplitContainerSize;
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
	#endregion IDlg_WU_ManagedAncestorEdit Members

	

#region IDlg_WU_ManagedAncestor Methods

	/// <summary>
	/// The current Group object.
	/// </summary>
	public HN_Group CurrentGroup
	{
		set
		{
			m_pCurrentGroup = value;
		}
		get
		{
			return m_pCurrentGroup;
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
	/// Runs after the constructor's InitializeComponent has created the controls, so
	/// InitControlsFromObject can fill them.
	/// </summary>
	private void Dlg_WF_Group_Load(object sender, EventArgs e)
	{
		this.InitControlsFromObject();
	}

	/// <summary>
	/// Inserts the current DialogBox object into another Panel object.
	/// </summary>
	public virtual void InsertFormInPanel()
	{
		System.Windows.Forms.Panel panel = Manager.PanelEditListContainer;

		// If the manager now exposes another panel, the old host is emptied so it no longer shows
		// this control, and the new panel becomes the host.
		if (panel != m_psplitContainer)
		{
			if (m_psplitContainer != null)
				m_psplitContainer.Controls.Clear();

			m_psplitContainer = panel;
			
		}

		panel = m_psplitContainer;
		if(panel != null)
		{
			// Clearing first removes whatever form the panel showed before, so this control ends
			// up as its only child.
			panel.Controls.Clear();
			panel.Controls.Add(this);

			// For example, with a 800x600 host and the flag false, this control is set to 800x600
			// before it is docked with Fill.
			if (!this.m_bNoOverrideSplitContainerSize)
			{
				System.Drawing.Size size = m_psplitContainer.Size;
				this.Size = size;
			}

			this.Dock = DockStyle.Fill;
		}
	}

	/// <summary>
	/// Checks the validity of the data input from the user interface (UI).
	/// </summary>
	public virtual bool CheckValidityOfDialogInputData()
	{
		// The base check accepts every input; derived forms may override it with real checks.
		return true;
	}

	/// <summary>
	/// Save current user interface controls state before creating temporary element or group.
	/// </summary>
	public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
	{
	}
	#endregion IDlg_WU_ManagedAncestor Methods

	private void button1_Click(object sender, EventArgs e)
	{
		
		{
			// BeginInvoke queues the call on the UI message loop, so the construction picker opens
			// only after this click handler has returned.
			MFCallBack d = new MFCallBack(button1_DoClick);
			this.BeginInvoke(d);
		}
	}

	private HN_Group m_pCurrentGroup;
	private HN_Manager m_pManager;
	private System.Windows.Forms.Label LB_Code;
	private System.Windows.Forms.Label LB_Description;
	private System.Windows.Forms.Panel panelEx1;
	private System.Windows.Forms.Label lbExampleConstruction;
	private System.Windows.Forms.Label lbTextForDrawing;
	private System.Windows.Forms.Button bt_selectConstruction;
	private System.Windows.Forms.GroupBox pGroup;
	private System.Windows.Forms.GroupBox GB_Remarks;
	private System.Windows.Forms.GroupBox gbConstruction;
	private System.Windows.Forms.TextBox textBox2;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.TextBox E_Description;
	private System.Windows.Forms.TextBox E_Code;
	private MelneRen.CcsComboBox comboBox1;
	private System.Windows.Forms.Button btnHistory;
	private System.Windows.Forms.Button btnEditDescription;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.UserControl m_RichTextEditor;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private System.Windows.Forms.Button btnEditCountryFlags;

	/// <summary>
	/// The designer container also owns toolTip1, so disposing it releases the tooltip too.
	/// </summary>
	private void DisposeManagedResources()
	{
		if (m_RichTextEditor != null)
			m_RichTextEditor.Dispose();
		if(components != null)
			components.Dispose();
		this.DisposeUnmanagedResources();
	}

	private void DisposeUnmanagedResources()
	{
	}

	#region IDlg_WU_ManagedAncestorEdit Methods
	/// <summary>
	/// Initializes the DialogBox controls (Text, Combo..) with the NH_Group object attributes.
	/// (Useful to reset the controls of the DialogBox)
	/// </summary>
	public virtual void InitControlsFromObject()
	{
		// With no group set, the controls keep their current contents.
		if(this.CurrentGroup != null)
		{
			this.E_Code.Text = this.CurrentGroup.Code;
			this.E_Description.Text = this.CurrentGroup.Description;
			this.comboBox1.Text = this.CurrentGroup.ConstructionPrefix;
			this.textBox1.Text = this.CurrentGroup.ConstructionSubCode;
			textBox2.Text = CurrentGroup.ConstructionDescription;

			// The construction box is shown only for groups whose type is PT_STRUCTURE.
			gbConstruction.Visible = (m_pCurrentGroup.GetHP_GroupType0() == CCS_pt_type.PT_STRUCTURE);

			// The recycle bin shows its description through the "GROUPS" translation, which is why
			// SaveControlsToObjects does not write that description back.
			if(CurrentGroup == Manager.RecycleBinGroup)
			{
				using (HN_Translation tlt = new HN_Translation("GROUPS"))
				{
					tlt.Translate(E_Description, TranslateTypes.Text, E_Description.Text);
				}
			}			
		}
	}
	/// <summary>
	/// Writes the DialogBox controls back into the HN_Group object attributes. The recycle bin
	/// shows a translated description, so its stored description is kept.
	/// </summary>
	public virtual void SaveControlsToObjects()
	{
		// E_Code is never written back, and nothing here calls WritePropertyToCCSObject; callers
		// persist the group themselves.
		if(this.CurrentGroup != null)
		{
			if(CurrentGroup != Manager.RecycleBinGroup)
				this.CurrentGroup.Description = this.E_Description.Text;
			this.CurrentGroup.ConstructionPrefix = this.comboBox1.Text;
			this.CurrentGroup.ConstructionSubCode = this.textBox1.Text;
			this.CurrentGroup.ConstructionDescription = textBox2.Text;
		}
	}
	/// <summary>
	/// Disables (allowed edition) on the dialog box control.
	/// </summary>
	public void DisableCodeControl()
	{
		if(this.CurrentGroup != null)
		{
			this.E_Code.Enabled = false;
		}
	}

	/// <summary>
	/// Enables or Disables (allowed edition) the DialogBox controls.
	/// </summary>
	/// <param name="aEnabled">If true, the DialogBox controls are Enabled, else, if false, they are Disabled.
	/// (read only and forbidden to be modified by the user).
	/// </param>
	public virtual void EnabledDisabledControls(bool aEnabled)
	{		
		// The helper sets every control first; the lines after it then override single controls,
		// and E_Code stays disabled even when aEnabled is true.
		Module1.EnabledDisabledControlsForm(Controls, aEnabled);
		E_Code.Enabled = false;			

		if(CurrentGroup == Manager.RecycleBinGroup)
		{
			btnEditCountryFlags.Enabled = false;
			btnEditDescription.Enabled = false;
			E_Description.Enabled = false;
		}
		else if(HN_UserConfiguration.GetInstance().IsClient())
		{
			btnEditCountryFlags.Enabled = false;
			btnEditDescription.Visible = false;

			// On a client, this sets the description's state from the group alone (off only for
			// the user group), whatever aEnabled was.
			E_Description.Enabled = (CurrentGroup == Manager.UserGroup) ? false : true;
		}
	}

	#endregion IDlg_WU_ManagedAncestorEdit Methods

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_Group));
		this.LB_Code = new System.Windows.Forms.Label();
		this.LB_Description = new System.Windows.Forms.Label();
		this.panelEx1 = new System.Windows.Forms.Panel();
		this.gbConstruction = new System.Windows.Forms.GroupBox();
		this.comboBox1 = new MelneRen.CcsComboBox();
		this.textBox2 = new System.Windows.Forms.TextBox();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.lbTextForDrawing = new System.Windows.Forms.Label();
		this.bt_selectConstruction = new System.Windows.Forms.Button();
		this.lbExampleConstruction = new System.Windows.Forms.Label();
		this.GB_Remarks = new System.Windows.Forms.GroupBox();
		this.pGroup = new System.Windows.Forms.GroupBox();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.btnEditCountryFlags = new System.Windows.Forms.Button();
		this.btnEditDescription = new System.Windows.Forms.Button();
		this.E_Code = new System.Windows.Forms.TextBox();
		this.E_Description = new System.Windows.Forms.TextBox();
		this.btnHistory = new System.Windows.Forms.Button();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.panelEx1.SuspendLayout();
		this.gbConstruction.SuspendLayout();
		this.pGroup.SuspendLayout();
		this.tableLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// LB_Code
		// 
		this.LB_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.LB_Code.ForeColor = System.Drawing.SystemColors.WindowText;
		this.LB_Code.Location = new System.Drawing.Point(4, 10);
		this.LB_Code.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.LB_Code.Name = "LB_Code";
		this.LB_Code.Size = new System.Drawing.Size(94, 40);
		this.LB_Code.TabIndex = 48;
		this.LB_Code.Text = "Group:";
		this.LB_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// LB_Description
		// 
		this.LB_Description.AutoSize = true;
		this.LB_Description.Dock = System.Windows.Forms.DockStyle.Fill;
		this.LB_Description.ForeColor = System.Drawing.SystemColors.WindowText;
		this.LB_Description.Location = new System.Drawing.Point(4, 50);
		this.LB_Description.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.LB_Description.Name = "LB_Description";
		this.LB_Description.Size = new System.Drawing.Size(94, 50);
		this.LB_Description.TabIndex = 49;
		this.LB_Description.Text = "Description:";
		this.LB_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// panelEx1
		// 
		this.panelEx1.Controls.Add(this.gbConstruction);
		this.panelEx1.Controls.Add(this.GB_Remarks);
		this.panelEx1.Controls.Add(this.pGroup);
		this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelEx1.Location = new System.Drawing.Point(0, 0);
		this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.panelEx1.Name = "panelEx1";
		this.panelEx1.Size = new System.Drawing.Size(1029, 871);
		this.panelEx1.TabIndex = 50;
		this.panelEx1.Text = "panelEx1";
		// 
		// gbConstruction
		// 
		this.gbConstruction.BackColor = System.Drawing.Color.Transparent;
		this.gbConstruction.Controls.Add(this.comboBox1);
		this.gbConstruction.Controls.Add(this.textBox2);
		this.gbConstruction.Controls.Add(this.textBox1);
		this.gbConstruction.Controls.Add(this.lbTextForDrawing);
		this.gbConstruction.Controls.Add(this.bt_selectConstruction);
		this.gbConstruction.Controls.Add(this.lbExampleConstruction);
		this.gbConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.gbConstruction.Location = new System.Drawing.Point(0, 773);
		this.gbConstruction.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.gbConstruction.Name = "gbConstruction";
		this.gbConstruction.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.gbConstruction.Size = new System.Drawing.Size(1029, 98);
		this.gbConstruction.TabIndex = 50;
		this.gbConstruction.TabStop = false;
		// 
		// comboBox1
		// 
		this.comboBox1.AutoSizeDropDown = true;
		this.comboBox1.DisabledBackColor = System.Drawing.SystemColors.Window;
		this.comboBox1.DisabledForeColor = System.Drawing.SystemColors.WindowText;
		this.comboBox1.DisplayMember = "Text";
		this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.comboBox1.DropDownHeight = 200;
		this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.comboBox1.FocusHighlightColor = System.Drawing.SystemColors.Window;
		this.comboBox1.ForeColor = System.Drawing.Color.Black;
		this.comboBox1.FormattingEnabled = true;
		this.comboBox1.IntegralHeight = false;
		this.comboBox1.IsStandalone = false;
		this.comboBox1.ItemHeight = 15;
		this.comboBox1.Location = new System.Drawing.Point(204, 29);
		this.comboBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.comboBox1.MaxDropDownItems = 15;
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(67, 21);
		this.comboBox1.TabIndex = 4;
		this.comboBox1.Validated += new System.EventHandler(this.comboBox1_Validated);
		// 
		// textBox2
		// 
		this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.textBox2.BackColor = System.Drawing.SystemColors.Window;
		this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
		this.textBox2.Location = new System.Drawing.Point(754, 29);
		this.textBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.textBox2.MinimumSize = new System.Drawing.Size(4, 20);
		this.textBox2.Name = "textBox2";
		this.textBox2.Size = new System.Drawing.Size(246, 26);
		this.textBox2.TabIndex = 6;
		this.textBox2.Visible = false;
		this.textBox2.WordWrap = false;
		this.textBox2.Validated += new System.EventHandler(this.textBox2_Validated);
		// 
		// textBox1
		// 
		this.textBox1.BackColor = System.Drawing.SystemColors.Window;
		this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
		this.textBox1.Location = new System.Drawing.Point(282, 29);
		this.textBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.textBox1.MaxLength = 50;
		this.textBox1.MinimumSize = new System.Drawing.Size(4, 20);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(271, 26);
		this.textBox1.TabIndex = 5;
		this.textBox1.WordWrap = false;
		this.textBox1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox1_Validating);
		this.textBox1.Validated += new System.EventHandler(this.textBox1_Validated);
		// 
		// lbTextForDrawing
		// 
		this.lbTextForDrawing.ForeColor = System.Drawing.SystemColors.WindowText;
		this.lbTextForDrawing.Location = new System.Drawing.Point(606, 32);
		this.lbTextForDrawing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lbTextForDrawing.Name = "lbTextForDrawing";
		this.lbTextForDrawing.Size = new System.Drawing.Size(140, 23);
		this.lbTextForDrawing.TabIndex = 4;
		this.lbTextForDrawing.Text = "Text for drawing";
		this.lbTextForDrawing.Visible = false;
		// 
		// bt_selectConstruction
		// 
		this.bt_selectConstruction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.bt_selectConstruction.Image = ((System.Drawing.Image)(resources.GetObject("bt_selectConstruction.Image")));
		this.bt_selectConstruction.Location = new System.Drawing.Point(564, 29);
		this.bt_selectConstruction.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.bt_selectConstruction.Name = "bt_selectConstruction";
		this.bt_selectConstruction.Size = new System.Drawing.Size(30, 31);
		this.bt_selectConstruction.TabIndex = 2;
		this.bt_selectConstruction.TabStop = false;
		this.bt_selectConstruction.Click += new System.EventHandler(this.button1_Click);
		// 
		// lbExampleConstruction
		// 
		this.lbExampleConstruction.ForeColor = System.Drawing.SystemColors.WindowText;
		this.lbExampleConstruction.Location = new System.Drawing.Point(18, 32);
		this.lbExampleConstruction.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lbExampleConstruction.Name = "lbExampleConstruction";
		this.lbExampleConstruction.Size = new System.Drawing.Size(174, 23);
		this.lbExampleConstruction.TabIndex = 7;
		this.lbExampleConstruction.Text = "Example construction";
		// 
		// GB_Remarks
		// 
		this.GB_Remarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.GB_Remarks.BackColor = System.Drawing.Color.Transparent;
		this.GB_Remarks.Location = new System.Drawing.Point(0, 119);
		this.GB_Remarks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.GB_Remarks.Name = "GB_Remarks";
		this.GB_Remarks.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.GB_Remarks.Size = new System.Drawing.Size(1024, 653);
		this.GB_Remarks.TabIndex = 53;
		this.GB_Remarks.TabStop = false;
		this.GB_Remarks.Text = "Remarks";
		// 
		// pGroup
		// 
		this.pGroup.BackColor = System.Drawing.Color.Transparent;
		this.pGroup.Controls.Add(this.tableLayoutPanel1);
		this.pGroup.Dock = System.Windows.Forms.DockStyle.Top;
		this.pGroup.Location = new System.Drawing.Point(0, 0);
		this.pGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.pGroup.Name = "pGroup";
		this.pGroup.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.pGroup.Size = new System.Drawing.Size(1029, 154);
		this.pGroup.TabIndex = 52;
		this.pGroup.TabStop = false;
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.tableLayoutPanel1.AutoSize = true;
		this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanel1.ColumnCount = 5;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.Controls.Add(this.btnEditCountryFlags, 4, 0);
		this.tableLayoutPanel1.Controls.Add(this.btnEditDescription, 4, 1);
		this.tableLayoutPanel1.Controls.Add(this.E_Code, 1, 0);
		this.tableLayoutPanel1.Controls.Add(this.LB_Code, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.E_Description, 1, 1);
		this.tableLayoutPanel1.Controls.Add(this.LB_Description, 0, 1);
		this.tableLayoutPanel1.Controls.Add(this.btnHistory, 2, 1);
		this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 18);
		this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.RowCount = 3;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 100);
		this.tableLayoutPanel1.TabIndex = 0;
		// 
		// btnEditCountryFlags
		// 
		this.btnEditCountryFlags.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnEditCountryFlags.BackColor = System.Drawing.Color.Transparent;
		this.btnEditCountryFlags.Dock = System.Windows.Forms.DockStyle.Fill;
		this.btnEditCountryFlags.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCountryFlags.Image")));
		this.btnEditCountryFlags.Location = new System.Drawing.Point(962, 4);
		this.btnEditCountryFlags.Margin = new System.Windows.Forms.Padding(4);
		this.btnEditCountryFlags.MaximumSize = new System.Drawing.Size(42, 42);
		this.btnEditCountryFlags.MinimumSize = new System.Drawing.Size(42, 42);
		this.btnEditCountryFlags.Name = "btnEditCountryFlags";
		this.btnEditCountryFlags.Size = new System.Drawing.Size(42, 42);
		this.btnEditCountryFlags.TabIndex = 383;
		this.btnEditCountryFlags.UseVisualStyleBackColor = false;
		this.btnEditCountryFlags.Click += new System.EventHandler(this.btnEditCountryFlags_click);
		// 
		// btnEditDescription
		// 
		this.btnEditDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnEditDescription.BackColor = System.Drawing.Color.Transparent;
		this.btnEditDescription.Dock = System.Windows.Forms.DockStyle.Fill;
		this.btnEditDescription.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDescription.Image")));
		this.btnEditDescription.Location = new System.Drawing.Point(962, 55);
		this.btnEditDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.btnEditDescription.MaximumSize = new System.Drawing.Size(40, 40);
		this.btnEditDescription.MinimumSize = new System.Drawing.Size(40, 40);
		this.btnEditDescription.Name = "btnEditDescription";
		this.btnEditDescription.Size = new System.Drawing.Size(40, 40);
		this.btnEditDescription.TabIndex = 51;
		this.btnEditDescription.UseVisualStyleBackColor = false;
		this.btnEditDescription.Click += new System.EventHandler(this.btnEditDescription_Click);
		// 
		// E_Code
		// 
		this.E_Code.BackColor = System.Drawing.SystemColors.Window;
		this.E_Code.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.E_Code.ForeColor = System.Drawing.SystemColors.WindowText;
		this.E_Code.Location = new System.Drawing.Point(106, 5);
		this.E_Code.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.E_Code.MaxLength = 55;
		this.E_Code.MinimumSize = new System.Drawing.Size(4, 20);
		this.E_Code.Name = "E_Code";
		this.E_Code.Size = new System.Drawing.Size(800, 26);
		this.E_Code.TabIndex = 1;
		this.E_Code.WordWrap = false;
		// 
		// E_Description
		// 
		this.E_Description.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.E_Description.BackColor = System.Drawing.SystemColors.Window;
		this.E_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.E_Description.ForeColor = System.Drawing.SystemColors.WindowText;
		this.E_Description.Location = new System.Drawing.Point(106, 55);
		this.E_Description.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.E_Description.MaxLength = 50;
		this.E_Description.MinimumSize = new System.Drawing.Size(4, 20);
		this.E_Description.Name = "E_Description";
		this.E_Description.Size = new System.Drawing.Size(800, 26);
		this.E_Description.TabIndex = 2;
		this.E_Description.WordWrap = false;
		this.E_Description.Validated += new System.EventHandler(this.E_Description_Validated);
		// 
		// btnHistory
		// 
		this.btnHistory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnHistory.BackColor = System.Drawing.Color.Transparent;
		this.btnHistory.Dock = System.Windows.Forms.DockStyle.Fill;
		this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
		this.btnHistory.Location = new System.Drawing.Point(914, 55);
		this.btnHistory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.btnHistory.Name = "btnHistory";
		this.btnHistory.Size = new System.Drawing.Size(40, 40);
		this.btnHistory.TabIndex = 50;
		this.btnHistory.TabStop = false;
		this.btnHistory.UseVisualStyleBackColor = false;
		this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
		// 
		// Dlg_WU_Group
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Window;
		this.Controls.Add(this.panelEx1);
		this.ForeColor = System.Drawing.SystemColors.WindowText;
		this.Margin = new System.Windows.Forms.Padding(0);
		this.Name = "Dlg_WU_Group";
		this.Size = new System.Drawing.Size(1029, 871);
		this.Load += new System.EventHandler(this.Dlg_WF_Group_Load);
		this.panelEx1.ResumeLayout(false);
		this.gbConstruction.ResumeLayout(false);
		this.gbConstruction.PerformLayout();
		this.pGroup.ResumeLayout(false);
		this.pGroup.PerformLayout();
		this.tableLayoutPanel1.ResumeLayout(false);
		this.tableLayoutPanel1.PerformLayout();
		this.ResumeLayout(false);

	}
	#endregion

	/// <summary>
	/// The form of a group (HN_Group.LocalForm), placed in the manager's edit panel and filled
	/// from the group when it loads.
	/// </summary>
	public Dlg_WU_Group(HN_Group aCurrentGroup, HN_Manager aManager)
	{
		// Group and manager are stored before InitializeComponent; if aManager is null, no host
		// panel is set.
		m_pManager = aManager;
		m_pCurrentGroup = aCurrentGroup;
		m_psplitContainer = aManager?.PanelEditListContainer;
		InitializeComponent();
	}

	/// <summary>
	/// The kernel's construction picker, opened on the group's example construction; the picked
	/// construction becomes the group's example.
	/// </summary>
	private void button1_DoClick()
	{
		if (CurrentGroup == null)
			return;
		// The picker opens on the current construction code, or on an empty string when the group
		// has none.
		string code = Module1.PickConstructionCode(CurrentGroup.ConstructionCode ?? "");
		// A null or empty result means nothing was picked, and the group stays unchanged.
		if (!string.IsNullOrEmpty(code))
		{
			CurrentGroup.ConstructionCode = code;
			CurrentGroup.ConstructionDescription = Module1.GetPermanentDataDescriptionByCode(CCS_pt_type.PT_STRUCTURE, code);
			// The new code is persisted first, then the controls are refreshed from the group.
			CurrentGroup.WritePropertyToCCSObject();
			InitControlsFromObject();
		}
	}

	/// <summary>
	/// The sub code of the example construction may not hold the characters that codes exclude.
	/// </summary>
	private void textBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Any listed character, including a space, rejects the text: "AB 1" fails and "AB-1"
		// passes; cancelling keeps focus in the box and skips textBox1_Validated.
		if (textBox1.Text.IndexOfAny(new char[] { '?', '*', '\\', '.', ',', ';', ':', '|', '[', ']', '<', '>', '=', '+', '^', '@', '/', ' ' }) >= 0)
		{
			using (HN_Translation t = new HN_Translation("WU_GROUP"))
				MessageBox.Show(t.Get(20, "Invalid code"), t.Get(21, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			e.Cancel = true;
		}
	}

	/// <summary>
	/// The kernel's editor of the countries that the group is meant for; the edited flags are
	/// written back into the group.
	/// </summary>
	private unsafe void btnEditCountryFlags_click(object sender, EventArgs e)
	{
		if (CurrentGroup == null)
			return;
		// The flags start at zero and are filled by the group; passing them by pointer is why the
		// method is unsafe.
		H_Flags32 flags = new H_Flags32(0);
		CurrentGroup.GetHP_GroupCountryFlags(&flags);
		// The editor is owned by this control's window; only a return of 1 writes the edited flags
		// back.
		if (Module1.EditCountryFlags(&flags, (HWND__*)(void*)Handle) == 1)
		{
			CurrentGroup.SetHP_GroupCountryFlags(&flags);
			CurrentGroup.WritePropertyToCCSObject();
		}
	}

	private void E_Description_Validated(object sender, EventArgs e)
	{
		// Unlike the other Validated handlers, this one updates the description without calling
		// WritePropertyToCCSObject.
		CurrentGroup.Description = E_Description.Text;
	}

	private void comboBox1_Validated(object sender, EventArgs e)
	{
		// Each construction field is persisted as soon as it validates.
		CurrentGroup.ConstructionPrefix = comboBox1.Text;
		CurrentGroup.WritePropertyToCCSObject();
	}

	private void textBox1_Validated(object sender, EventArgs e)
	{
		// Reached only when textBox1_Validating did not cancel, so the stored sub code never holds
		// a rejected character.
		CurrentGroup.ConstructionSubCode = textBox1.Text;
		CurrentGroup.WritePropertyToCCSObject();
	}

	private void textBox2_Validated(object sender, EventArgs e)
	{
		CurrentGroup.ConstructionDescription = textBox2.Text;
		CurrentGroup.WritePropertyToCCSObject();
	}

	private void btnHistory_DoClick()
	{
		if(m_pCurrentGroup != null)
		{
			m_pCurrentGroup.EditObjectInfo();
		}
	}

	private void btnHistory_Click(object sender, EventArgs e)
	{
		
		{
			// Deferred through BeginInvoke like the construction button, so the group's call runs
			// after the click returns.
			MFCallBack d = new MFCallBack(btnHistory_DoClick);
			this.BeginInvoke(d);
		}
	}

	private void btnEditDescription_DoClick()
	{
		if(CurrentGroup != null)
		{
			CurrentGroup.LanguageObjectInfo();
			// The description is reloaded after LanguageObjectInfo so the box shows what the group
			// now holds.
			E_Description.Text = CurrentGroup.Description;
		}
	}

	private void btnEditDescription_Click(object sender, EventArgs e)
	{
		
		{
			MFCallBack d = new MFCallBack(btnEditDescription_DoClick);
			this.BeginInvoke(d);
		}
	}
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose( bool disposing )
	{
		// True comes from Dispose() and releases the child controls and the container; false is
		// the finalizer path and only touches unmanaged resources; base.Dispose runs in finally
		// either way.
		if( disposing == true )
		{
			try
			{
				this.DisposeManagedResources();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		{
			try
			{
				this.DisposeUnmanagedResources();
			}
			finally
			{
				base.Dispose( false );
			}
		}
	}

}
}
