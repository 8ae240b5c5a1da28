/*
 * Collects the target file for an export. The user picks a file through the file dialog or types a
 * path, and the dialog keeps it split into a folder part and a file part, which callers read back
 * through Path and FileName, along with CurrentObjectType. Both inputs update the same two fields.
 * Apply posts its work to run later instead of finishing inside the click. When the refresh flag
 * is set, closing the dialog restores the manager's data type and selects the first group node in
 * the tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Kernel.dotnet.Translation;
using MelneRen;

namespace Ccs {
public partial class Dlg_WF_ExportAscii : Form {
	
	// member variables
	private string m_sPath;
    /// <summary>
    /// Holds the name after the last backslash. Together with m_sPath it makes up the full text of
    /// TBX_FolderFileName.
    /// </summary>
    private string m_sFileName;
    private CCS_pt_type m_CurrentObjectType;

	// LoadPermanent design window
	private CCS_pt_type m_SaveCurrentObjectType;
	/// <summary>
	/// When set, FormClosing writes m_SaveCurrentObjectType back to the manager and resets the tree
	/// selection.
	/// </summary>
	private bool m_bRefreshBrowser;
	private HN_Manager m_Manager;
    private OpenFileDialog DLG_openFileDialog;
    private Button BT_SearchFile;
    private IContainer components;
    private Panel PLN_Options;
    private CcsComboBox CB_PermanentDataType;
    private TextBox TBX_FolderFileName;
    private Label label1;
    private Label label2;
    private Panel panel1;
    private Button BT_Exit;
    private Button BT_Apply;
    private ToolTip toolTip1;

	public string Path {
		get {
			return m_sPath;		
		}
	}

    public string FileName
    {
        get
        {
            return m_sFileName;
        }
    }

    public CCS_pt_type CurrentObjectType
    {
        get
        {
            return m_CurrentObjectType;
        }
    }

	#region event handling

    private void Dlg_WF_ExportAscii_Load(object sender, EventArgs e)
    {
    }

    private void label1_Click(object sender, EventArgs e)
    {
    }

    private void Dlg_WF_ExportAscii_Shown(object sender, EventArgs e)
    {
        // Gives the Apply button the focus once the form is visible, so pressing Enter presses
        // Apply at once.
        BT_Apply.Focus();
    }

    private void Dlg_WF_ExportAscii_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (m_bRefreshBrowser)
        {
            m_Manager.DataTypeObjectComboIndex = m_SaveCurrentObjectType;
            // Needs the root group to hold at least one node, because index 0 is selected with no
            // check.
            m_Manager.TreeViewGroup.SelectedNode = m_Manager.RootGroup.TreeNodeList[0];
        }
    }

	private void BT_SearchFile_Click(object sender, EventArgs e)
    {
        HN_Translation translation = new HN_Translation("WF_LOAD_PD");
        
        // Setting the text fires TextChanged, which splits it again into m_sPath and m_sFileName
        // with the same result. The same happens when the text is written after the file dialog
        // closes.
        TBX_FolderFileName.Text = m_sPath + m_sFileName;

		string filterText = translation.Get(4, "__All files (*.*)") + "|*.*";
		string title = translation.Get(5, "__Export file");
		
		DLG_openFileDialog.InitialDirectory = m_sPath;
		if (m_sFileName.Trim() != "")
			DLG_openFileDialog.FileName = m_sFileName;
		else
			DLG_openFileDialog.FileName = "";
		
		DLG_openFileDialog.Filter =	filterText;
		DLG_openFileDialog.FilterIndex = 1;
		DLG_openFileDialog.Title = title;
		DLG_openFileDialog.RestoreDirectory = true;
        // Lets the user name a file that does not exist yet.
        DLG_openFileDialog.CheckFileExists = false;

		// Any result other than Cancel is taken as a choice.
		if (DLG_openFileDialog.ShowDialog() != DialogResult.Cancel) {
			string attachmentText = DLG_openFileDialog.FileName;
            m_sFileName = attachmentText;

			int nIndex = attachmentText.LastIndexOf("\\");
			
			// Splits at the last backslash and keeps the backslash on the folder part:
			// C:\out\a.txt gives m_sPath C:\out\ and m_sFileName a.txt. Without a backslash, the
			// whole name goes into m_sPath and m_sFileName becomes empty.
			if (nIndex >= 0) {
				int nStartIndex = nIndex + 1;
                m_sPath = m_sFileName.Substring(0, nStartIndex);
                m_sFileName = m_sFileName.Substring(nStartIndex);
			}
			else {
                m_sPath = m_sFileName;
                m_sFileName = "";
			}
			TBX_FolderFileName.Text = m_sPath + m_sFileName;
		}
        BT_Apply.Focus();
        translation.Dispose();
    }

    private void TBX_FolderFileName_TextChanged(object sender, EventArgs e)
    {
        int nIndex2, nIndex1;
        string attachmentText = TBX_FolderFileName.Text;

        // Runs the same split as the file dialog on every change, so Path and FileName follow the
        // text exactly as typed.
        m_sFileName = attachmentText;

        nIndex2 = attachmentText.LastIndexOf("\\");

        if (nIndex2 >= 0){
            nIndex1 = nIndex2 + 1;
            m_sPath = m_sFileName.Substring(0, nIndex1);
            m_sFileName = m_sFileName.Substring(nIndex1);
        }
        else{
            m_sPath = m_sFileName;
            m_sFileName = "";
        }
    }

    private void BT_Apply_Click(object sender, EventArgs e)
    {
        // Windows-Control ist modal und kann nicht durch 
        // DialogResult.OK geschlossen werden, dieser muss
        // im Delegat aufgerufen werden.

        MFCallBack callback = BT_Apply_DoClick;
        // BeginInvoke queues the delegate on the form's message loop, so BT_Apply_DoClick runs
        // only after this click handler has returned.
        BeginInvoke(callback);
    }
    #endregion event handling

    // translate strings
    private void Translate()
    {
        HN_Translation translation = new HN_Translation("WF_LOAD_PD");
        translation.Translate(this.label1, 0, "__File name:");
        translation.Translate(this.label2, 1, "__Data type");

        BT_Exit.Text = translation.Get(31, "__Exit");
        BT_Apply.Text = translation.Get(30, "__Export");
        HN_Translation translateToolTip = new HN_Translation("TOOLTIP");
        if (translateToolTip != null)
            this.toolTip1.SetToolTip(this.BT_SearchFile, translateToolTip.Get(8, "__Select file/folder"));
        translateToolTip.Dispose();
        translation.Dispose();
    }

    // free managed resources
    private void FreeManagedResources()
    {
        if (components != null)
        {
            components.Dispose();
        }
        // Native cleanup also runs on the disposing path, so FreeNativeResources is reached from
        // both branches of Dispose.
        FreeNativeResources();
    }

    // free native resources
    private void FreeNativeResources()
    {
        
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The finally blocks make sure the base form is disposed even if freeing this dialog's
            // own resources throws.
            try
            {
                FreeManagedResources();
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
                FreeNativeResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_ExportAscii));
        this.DLG_openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.BT_SearchFile = new System.Windows.Forms.Button();
        this.PLN_Options = new System.Windows.Forms.Panel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.BT_Exit = new System.Windows.Forms.Button();
        this.BT_Apply = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.TBX_FolderFileName = new System.Windows.Forms.TextBox();
        this.CB_PermanentDataType = new MelneRen.CcsComboBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.PLN_Options.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // DLG_openFileDialog
        // 
        this.DLG_openFileDialog.FileName = "openFileDialog1";
        // 
        // BT_SearchFile
        // 
        this.BT_SearchFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BT_SearchFile.BackColor = System.Drawing.Color.Transparent;
        this.BT_SearchFile.Image = ((System.Drawing.Image)(resources.GetObject("BT_SearchFile.Image")));
        this.BT_SearchFile.Location = new System.Drawing.Point(488, 48);
        this.BT_SearchFile.Name = "BT_SearchFile";
        this.BT_SearchFile.Size = new System.Drawing.Size(20, 20);
        this.BT_SearchFile.TabIndex = 2;
        this.BT_SearchFile.UseVisualStyleBackColor = false;
        this.BT_SearchFile.Click += new System.EventHandler(this.BT_SearchFile_Click);
        // 
        // PLN_Options
        // 
        this.PLN_Options.Controls.Add(this.panel1);
        this.PLN_Options.Controls.Add(this.label1);
        this.PLN_Options.Controls.Add(this.label2);
        this.PLN_Options.Controls.Add(this.TBX_FolderFileName);
        this.PLN_Options.Controls.Add(this.CB_PermanentDataType);
        this.PLN_Options.Controls.Add(this.BT_SearchFile);
        this.PLN_Options.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PLN_Options.Location = new System.Drawing.Point(0, 0);
        this.PLN_Options.MinimumSize = new System.Drawing.Size(0, 21);
        this.PLN_Options.Name = "PLN_Options";
        this.PLN_Options.Size = new System.Drawing.Size(529, 132);
        this.PLN_Options.TabIndex = 39;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.SystemColors.Control;
        this.panel1.Controls.Add(this.BT_Exit);
        this.panel1.Controls.Add(this.BT_Apply);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 97);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(529, 35);
        this.panel1.TabIndex = 16;
        // 
        // BT_Exit
        // 
        this.BT_Exit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BT_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BT_Exit.BackColor = System.Drawing.Color.Transparent;
        this.BT_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.BT_Exit.Location = new System.Drawing.Point(448, 5);
        this.BT_Exit.Name = "BT_Exit";
        this.BT_Exit.Size = new System.Drawing.Size(75, 23);
        this.BT_Exit.TabIndex = 1;
        this.BT_Exit.Text = "Exit";
        this.BT_Exit.UseVisualStyleBackColor = false;
        // 
        // BT_Apply
        // 
        this.BT_Apply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.BT_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BT_Apply.BackColor = System.Drawing.Color.Transparent;
        this.BT_Apply.Location = new System.Drawing.Point(367, 5);
        this.BT_Apply.Name = "BT_Apply";
        this.BT_Apply.Size = new System.Drawing.Size(75, 23);
        this.BT_Apply.TabIndex = 0;
        this.BT_Apply.Text = "Apply";
        this.BT_Apply.UseVisualStyleBackColor = false;
        this.BT_Apply.Click += new System.EventHandler(this.BT_Apply_Click);
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
        this.label1.Location = new System.Drawing.Point(26, 51);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(100, 20);
        this.label1.TabIndex = 15;
        this.label1.Text = "File name:";
        this.label1.Click += new System.EventHandler(this.label1_Click);
        // 
        // label2
        // 
        this.label2.BackColor = System.Drawing.SystemColors.Window;
        this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
        this.label2.Location = new System.Drawing.Point(26, 22);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(100, 21);
        this.label2.TabIndex = 14;
        this.label2.Text = "Data type:";
        // 
        // TBX_FolderFileName
        // 
        this.TBX_FolderFileName.AllowDrop = true;
        this.TBX_FolderFileName.BackColor = System.Drawing.SystemColors.Window;
        this.TBX_FolderFileName.ForeColor = System.Drawing.SystemColors.WindowText;
        this.TBX_FolderFileName.Location = new System.Drawing.Point(132, 48);
        this.TBX_FolderFileName.MinimumSize = new System.Drawing.Size(4, 20);
        this.TBX_FolderFileName.Name = "TBX_FolderFileName";
        this.TBX_FolderFileName.Size = new System.Drawing.Size(350, 20);
        this.TBX_FolderFileName.TabIndex = 1;
        this.TBX_FolderFileName.WordWrap = false;
        this.TBX_FolderFileName.TextChanged += new System.EventHandler(this.TBX_FolderFileName_TextChanged);
        // 
        // CB_PermanentDataType
        // 
        this.CB_PermanentDataType.AutoSizeDropDown = true;
        this.CB_PermanentDataType.DisabledBackColor = System.Drawing.SystemColors.Window;
        this.CB_PermanentDataType.DisabledForeColor = System.Drawing.SystemColors.WindowText;
        this.CB_PermanentDataType.DisplayMember = "Text";
        this.CB_PermanentDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        this.CB_PermanentDataType.DropDownHeight = 200;
        this.CB_PermanentDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CB_PermanentDataType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.CB_PermanentDataType.FocusHighlightColor = System.Drawing.Color.FromArgb(163, 176, 190);
        this.CB_PermanentDataType.FormattingEnabled = true;
        this.CB_PermanentDataType.IntegralHeight = false;
        this.CB_PermanentDataType.IsStandalone = false;
        this.CB_PermanentDataType.ItemHeight = 14;
        this.CB_PermanentDataType.Location = new System.Drawing.Point(132, 22);
        this.CB_PermanentDataType.MaxDropDownItems = 15;
        this.CB_PermanentDataType.Name = "CB_PermanentDataType";
        this.CB_PermanentDataType.Size = new System.Drawing.Size(350, 20);
        this.CB_PermanentDataType.TabIndex = 0;
        this.CB_PermanentDataType.SelectedIndexChanged += new System.EventHandler(this.CB_PermanentDataType_SelectedIndexChanged);
        // 
        // Dlg_WF_ExportAscii
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(529, 132);
        this.Controls.Add(this.PLN_Options);
        this.ForeColor = System.Drawing.SystemColors.WindowText;
        this.HelpButton = true;
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(545, 170);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(545, 170);
        this.Name = "Dlg_WF_ExportAscii";
        this.ShowInTaskbar = false;
        this.Text = "Load permanent data";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_ExportAscii_FormClosing);
        this.Load += new System.EventHandler(this.Dlg_WF_ExportAscii_Load);
        this.Shown += new System.EventHandler(this.Dlg_WF_ExportAscii_Shown);
        this.PLN_Options.ResumeLayout(false);
        this.PLN_Options.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

}
}
