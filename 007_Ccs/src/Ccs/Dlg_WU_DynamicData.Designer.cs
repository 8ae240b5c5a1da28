using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ccs
{
	public partial class Dlg_WU_DynamicData : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {

		#region Constructor / Destructor

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ccs.Dlg_WU_DynamicData));
            this.splitContTab = new System.Windows.Forms.SplitContainer();
            this.dynTreeView = new DevComponents.AdvTree.AdvTree();
            this.dynTreeViewContextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.dynTreeViewContextMenuPanel = new DevComponents.DotNetBar.ButtonItem();
            this.dynTreeViewContextMenuItemAdd = new DevComponents.DotNetBar.ButtonItem();
            this.dynTreeViewContextMenuItemRemove = new DevComponents.DotNetBar.ButtonItem();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.userControlsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.userControlsPanelContextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.userControlsPanelContext = new DevComponents.DotNetBar.ButtonItem();
            this.userControlsPanelAdd = new DevComponents.DotNetBar.ButtonItem();
            this.userControlsPanelRemove = new DevComponents.DotNetBar.ButtonItem();
            this.txtXml = new System.Windows.Forms.RichTextBox();
            this.btnLoadFromFile = new System.Windows.Forms.Button();
            this.splitContMain = new System.Windows.Forms.SplitContainer();
            this.ccsGroupBoxGeneralSettings = new System.Windows.Forms.GroupBox();
            this.btnExpandSetNodesWithError = new System.Windows.Forms.Button();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnEditDescription = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.ccsTabControl1 = new System.Windows.Forms.TabControl();
            this.mainTab = new System.Windows.Forms.TabPage();
            this.xmlTextTab = new System.Windows.Forms.TabPage();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContTab)).BeginInit();
            this.splitContTab.Panel1.SuspendLayout();
            this.splitContTab.Panel2.SuspendLayout();
            this.splitContTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dynTreeView)).BeginInit();
            this.dynTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dynTreeViewContextMenuBar)).BeginInit();
            this.userControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userControlsPanelContextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContMain)).BeginInit();
            this.splitContMain.Panel1.SuspendLayout();
            this.splitContMain.Panel2.SuspendLayout();
            this.splitContMain.SuspendLayout();
            this.ccsGroupBoxGeneralSettings.SuspendLayout();
            this.ccsTabControl1.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.xmlTextTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContTab
            // 
            this.splitContTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContTab.Location = new System.Drawing.Point(3, 3);
            this.splitContTab.Name = "splitContTab";
            // 
            // splitContTab.Panel1
            // 
            this.splitContTab.Panel1.Controls.Add(this.dynTreeView);
            // 
            // splitContTab.Panel2
            // 
            this.splitContTab.Panel2.Controls.Add(this.userControlsPanel);
            this.splitContTab.Size = new System.Drawing.Size(678, 348);
            this.splitContTab.SplitterDistance = 307;
            this.splitContTab.TabIndex = 0;
            // 
            // dynTreeView
            // 
            this.dynTreeView.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.dynTreeView.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.dynTreeView.BackgroundStyle.Class = "TreeBorderKey";
            this.dynTreeView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynTreeView.Controls.Add(this.dynTreeViewContextMenuBar);
            this.dynTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dynTreeView.DragDropEnabled = false;
            this.dynTreeView.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dynTreeView.Location = new System.Drawing.Point(0, 0);
            this.dynTreeView.MultiSelect = true;
            this.dynTreeView.Name = "dynTreeView";
            this.dynTreeView.NodesConnector = this.nodeConnector1;
            this.dynTreeView.NodeStyle = this.elementStyle1;
            this.dynTreeView.PathSeparator = ";";
            this.dynTreeView.Size = new System.Drawing.Size(307, 348);
            this.dynTreeView.Styles.Add(this.elementStyle1);
            this.dynTreeView.TabIndex = 0;
            //
            // dynTreeViewContextMenuBar
            // 
            this.dynTreeViewContextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.dynTreeViewContextMenuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dynTreeViewContextMenuBar.IsMaximized = false;
            this.dynTreeViewContextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dynTreeViewContextMenuPanel});
            this.dynTreeViewContextMenuBar.Location = new System.Drawing.Point(29, 4);
            this.dynTreeViewContextMenuBar.Name = "dynTreeViewContextMenuBar";
            this.dynTreeViewContextMenuBar.Size = new System.Drawing.Size(75, 27);
            this.dynTreeViewContextMenuBar.Stretch = true;
            this.dynTreeViewContextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynTreeViewContextMenuBar.TabIndex = 0;
            this.dynTreeViewContextMenuBar.TabStop = false;
            this.dynTreeViewContextMenuBar.Text = "__DynTreeViewContextMenuBar";
            // 
            // dynTreeViewContextMenuPanel
            // 
            this.dynTreeViewContextMenuPanel.AutoExpandOnClick = true;
            this.dynTreeViewContextMenuPanel.Name = "dynTreeViewContextMenuPanel";
            this.dynTreeViewContextMenuPanel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dynTreeViewContextMenuItemAdd,
            this.dynTreeViewContextMenuItemRemove});
            this.dynTreeViewContextMenuPanel.Text = "__DynTreeViewContextMenuPanel";
            // 
            // dynTreeViewContextMenuItemAdd
            // 
            this.dynTreeViewContextMenuItemAdd.Name = "dynTreeViewContextMenuItemAdd";
            this.dynTreeViewContextMenuItemAdd.Text = "__Add";
            // 
            // dynTreeViewContextMenuItemRemove
            // 
            this.dynTreeViewContextMenuItemRemove.Name = "dynTreeViewContextMenuItemRemove";
            this.dynTreeViewContextMenuItemRemove.Text = "__Remove";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // userControlsPanel
            // 
            this.userControlsPanel.AllowDrop = true;
            this.userControlsPanel.AutoScroll = true;
            this.userControlsPanelContextMenuBar.SetContextMenuEx(this.userControlsPanel, this.userControlsPanelContext);
            this.userControlsPanel.Controls.Add(this.userControlsPanelContextMenuBar);
            this.userControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.userControlsPanel.Location = new System.Drawing.Point(0, 0);
            this.userControlsPanel.Name = "userControlsPanel";
            this.userControlsPanel.Size = new System.Drawing.Size(367, 348);
            this.userControlsPanel.TabIndex = 1;
            this.userControlsPanel.WrapContents = false;
            // 
            // userControlsPanelContextMenuBar
            // 
            this.userControlsPanelContextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.userControlsPanelContextMenuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlsPanelContextMenuBar.IsMaximized = false;
            this.userControlsPanelContextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.userControlsPanelContext});
            this.userControlsPanelContextMenuBar.Location = new System.Drawing.Point(3, 3);
            this.userControlsPanelContextMenuBar.Name = "userControlsPanelContextMenuBar";
            this.userControlsPanelContextMenuBar.Size = new System.Drawing.Size(75, 27);
            this.userControlsPanelContextMenuBar.Stretch = true;
            this.userControlsPanelContextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.userControlsPanelContextMenuBar.TabIndex = 0;
            this.userControlsPanelContextMenuBar.TabStop = false;
            this.userControlsPanelContextMenuBar.Text = "__UserControlsPanelContextMenuBar";
            // 
            // userControlsPanelContext
            // 
            this.userControlsPanelContext.AutoExpandOnClick = true;
            this.userControlsPanelContext.Name = "userControlsPanelContext";
            this.userControlsPanelContext.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.userControlsPanelAdd,
            this.userControlsPanelRemove});
            this.userControlsPanelContext.Text = "__UserControlsPanelContext";
            // 
            // userControlsPanelAdd
            // 
            this.userControlsPanelAdd.Name = "userControlsPanelAdd";
            this.userControlsPanelAdd.Text = "__Add";
            // 
            // userControlsPanelRemove
            // 
            this.userControlsPanelRemove.Name = "userControlsPanelRemove";
            this.userControlsPanelRemove.Text = "__Remove";
            // 
            // txtXml
            // 
			this.txtXml.BackColor = System.Drawing.SystemColors.Window;
            this.txtXml.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtXml.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtXml.Location = new System.Drawing.Point(3, 3);
            this.txtXml.MinimumSize = new System.Drawing.Size(4, 20);
            this.txtXml.Name = "txtXml";
            this.txtXml.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtXml.Size = new System.Drawing.Size(678, 351);
            this.txtXml.TabIndex = 1;
            this.txtXml.Text = "__XmlTextContainer";
            this.txtXml.WordWrap = false;
            // 
            // btnLoadFromFile
            // 
            this.btnLoadFromFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnLoadFromFile.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadFromFile.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadFromFile.Image")));
            this.btnLoadFromFile.Location = new System.Drawing.Point(457, 10);
            this.btnLoadFromFile.MaximumSize = new System.Drawing.Size(40, 40);
            this.btnLoadFromFile.MinimumSize = new System.Drawing.Size(40, 40);
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            this.btnLoadFromFile.Size = new System.Drawing.Size(40, 40);
            this.btnLoadFromFile.TabIndex = 1;
            this.btnLoadFromFile.UseVisualStyleBackColor = false;
            // 
            // splitContMain
            // 
            this.splitContMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContMain.IsSplitterFixed = true;
            this.splitContMain.Location = new System.Drawing.Point(0, 0);
            this.splitContMain.Name = "splitContMain";
            this.splitContMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContMain.Panel1
            // 
            this.splitContMain.Panel1.Controls.Add(this.ccsGroupBoxGeneralSettings);
            // 
            // splitContMain.Panel2
            // 
            this.splitContMain.Panel2.Controls.Add(this.ccsTabControl1);
            this.splitContMain.Size = new System.Drawing.Size(692, 490);
            this.splitContMain.SplitterDistance = 106;
            this.splitContMain.TabIndex = 5;
            // 
            // ccsGroupBoxGeneralSettings
            // 
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.btnExpandSetNodesWithError);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.btnSaveToFile);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.labelDescription);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.labelCode);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.txtCode);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.btnHistory);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.btnEditDescription);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.btnLoadFromFile);
            this.ccsGroupBoxGeneralSettings.Controls.Add(this.txtDescription);
            this.ccsGroupBoxGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsGroupBoxGeneralSettings.Location = new System.Drawing.Point(0, 0);
            this.ccsGroupBoxGeneralSettings.Name = "ccsGroupBoxGeneralSettings";
            this.ccsGroupBoxGeneralSettings.Size = new System.Drawing.Size(692, 106);
            this.ccsGroupBoxGeneralSettings.TabIndex = 1;
            this.ccsGroupBoxGeneralSettings.TabStop = false;
            // 
            // btnExpandSetNodesWithError
            // 
            this.btnExpandSetNodesWithError.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExpandSetNodesWithError.BackColor = System.Drawing.Color.Transparent;
            this.btnExpandSetNodesWithError.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandSetNodesWithError.Image")));
            this.btnExpandSetNodesWithError.Location = new System.Drawing.Point(555, 10);
            this.btnExpandSetNodesWithError.MaximumSize = new System.Drawing.Size(40, 40);
            this.btnExpandSetNodesWithError.MinimumSize = new System.Drawing.Size(40, 40);
            this.btnExpandSetNodesWithError.Name = "btnExpandSetNodesWithError";
            this.btnExpandSetNodesWithError.Size = new System.Drawing.Size(40, 40);
            this.btnExpandSetNodesWithError.TabIndex = 9;
            this.btnExpandSetNodesWithError.UseVisualStyleBackColor = false;
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSaveToFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveToFile.Image")));
            this.btnSaveToFile.Location = new System.Drawing.Point(506, 10);
            this.btnSaveToFile.MaximumSize = new System.Drawing.Size(40, 40);
            this.btnSaveToFile.MinimumSize = new System.Drawing.Size(40, 40);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(40, 40);
            this.btnSaveToFile.TabIndex = 8;
            this.btnSaveToFile.UseVisualStyleBackColor = false;
            // 
            // labelDescription
            // 
			this.labelDescription.BackColor = System.Drawing.Color.Transparent;
			this.labelDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDescription.Location = new System.Drawing.Point(12, 56);
            this.labelDescription.MinimumSize = new System.Drawing.Size(0, 15);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(134, 20);
            this.labelDescription.TabIndex = 7;
            this.labelDescription.Text = "__Description";
            // 
            // labelCode
            // 
			this.labelCode.BackColor = System.Drawing.Color.Transparent;
			this.labelCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelCode.Location = new System.Drawing.Point(12, 24);
            this.labelCode.MinimumSize = new System.Drawing.Size(0, 15);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(134, 20);
            this.labelCode.TabIndex = 6;
            this.labelCode.Text = "__Dynamic Data";
            // 
            // txtCode
            // 
			this.txtCode.BackColor = System.Drawing.SystemColors.Window;
			this.txtCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCode.Location = new System.Drawing.Point(194, 24);
            this.txtCode.MinimumSize = new System.Drawing.Size(4, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(225, 20);
            this.txtCode.TabIndex = 2;
            this.txtCode.WordWrap = false;
            // 
            // btnHistory
            // 
            this.btnHistory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnHistory.BackColor = System.Drawing.Color.Transparent;
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.Location = new System.Drawing.Point(168, 24);
            this.btnHistory.MaximumSize = new System.Drawing.Size(20, 20);
            this.btnHistory.MinimumSize = new System.Drawing.Size(20, 20);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(20, 20);
            this.btnHistory.TabIndex = 3;
            this.btnHistory.UseVisualStyleBackColor = false;
            // 
            // btnEditDescription
            // 
            this.btnEditDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEditDescription.BackColor = System.Drawing.Color.Transparent;
            this.btnEditDescription.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDescription.Image")));
            this.btnEditDescription.Location = new System.Drawing.Point(526, 56);
            this.btnEditDescription.MaximumSize = new System.Drawing.Size(20, 20);
            this.btnEditDescription.MinimumSize = new System.Drawing.Size(20, 20);
            this.btnEditDescription.Name = "btnEditDescription";
            this.btnEditDescription.Size = new System.Drawing.Size(20, 20);
            this.btnEditDescription.TabIndex = 2;
            this.btnEditDescription.UseVisualStyleBackColor = false;
            // 
            // txtDescription
            // 
			this.txtDescription.BackColor = System.Drawing.SystemColors.Window;
			this.txtDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDescription.Location = new System.Drawing.Point(168, 56);
            this.txtDescription.MinimumSize = new System.Drawing.Size(4, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(352, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.WordWrap = false;
            // 
            // ccsTabControl1
            // 
            this.ccsTabControl1.Controls.Add(this.mainTab);
            this.ccsTabControl1.Controls.Add(this.xmlTextTab);
            this.ccsTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccsTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ccsTabControl1.Name = "ccsTabControl1";
            this.ccsTabControl1.SelectedIndex = 0;
            this.ccsTabControl1.Size = new System.Drawing.Size(692, 380);
            this.ccsTabControl1.TabIndex = 5;
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.splitContTab);
            this.mainTab.Location = new System.Drawing.Point(4, 22);
            this.mainTab.Name = "mainTab";
            this.mainTab.Padding = new System.Windows.Forms.Padding(3);
            this.mainTab.Size = new System.Drawing.Size(684, 354);
            this.mainTab.TabIndex = 0;
            this.mainTab.Text = "__Dynamic Objects";
            this.mainTab.UseVisualStyleBackColor = true;
            // 
            // xmlTextTab
            // 
            this.xmlTextTab.Controls.Add(this.txtXml);
            this.xmlTextTab.Location = new System.Drawing.Point(4, 22);
            this.xmlTextTab.Name = "xmlTextTab";
            this.xmlTextTab.Padding = new System.Windows.Forms.Padding(3);
            this.xmlTextTab.Size = new System.Drawing.Size(684, 357);
            this.xmlTextTab.TabIndex = 1;
            this.xmlTextTab.Text = "__XML Text";
            this.xmlTextTab.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // Dlg_WU_DynamicData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splitContMain);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WU_DynamicData";
            this.Size = new System.Drawing.Size(692, 490);
            this.splitContTab.Panel1.ResumeLayout(false);
            this.splitContTab.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContTab)).EndInit();
            this.splitContTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dynTreeView)).EndInit();
            this.dynTreeView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dynTreeViewContextMenuBar)).EndInit();
            this.userControlsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userControlsPanelContextMenuBar)).EndInit();
            this.splitContMain.Panel1.ResumeLayout(false);
            this.splitContMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContMain)).EndInit();
            this.splitContMain.ResumeLayout(false);
            this.ccsGroupBoxGeneralSettings.ResumeLayout(false);
            this.ccsGroupBoxGeneralSettings.PerformLayout();
            this.ccsTabControl1.ResumeLayout(false);
            this.mainTab.ResumeLayout(false);
            this.xmlTextTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private bool Event
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bEvent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bEvent = value;
            }
        }

        private bool NoOverrideSplitContainerSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bNoOverrideSplitContainerSize;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bNoOverrideSplitContainerSize = value;
            }
        }
        #endregion

        #region Enable / Disable Controls
        virtual public void EnabledDisabledControls([MarshalAs(UnmanagedType.U1)] bool aEnabled)
        {
        }
        #endregion

        #region Save / Init controls to Object / File
        virtual public void SaveControlsToObjects()
        {
            this.m_DynSelData.Filters = GenerateXML();
            ResetSelectionsAndDynCntrlr();
            this.m_DynSelData.Description = this.txtDescription.Text;

            GC.KeepAlive(this);
        }

        virtual public void InitControlsFromObject()
        {
            if (this.m_DynSelData != null)
            {
                InitializeDynamicData();
            }
        }
        #endregion

        #region Various functions
        virtual public String GetDialogName()
        {
            return "DynSel";
        }

        [return: MarshalAs(UnmanagedType.U1)]
        virtual public bool HasVariables()
        {
            return false;
        }

        virtual public void ClearLanguageText()
        {
        }

        // The dynamic selection takes any input; its entries are checked as they are typed.
        [return: MarshalAs(UnmanagedType.U1)]
        virtual public bool CheckValidityOfDialogInputData()
        {
            return true;
        }

        virtual public void InsertFormInPanel()
        {
            Panel mSplitContainer = this.m_psplitContainer;

            if (mSplitContainer != null)
            {
                mSplitContainer.Controls.Clear();
                mSplitContainer.Controls.Add(this);

                if(! this.m_bNoOverrideSplitContainerSize)
                {
                    Size usedSize = mSplitContainer.Size;
                    this.Size = usedSize;
                }
                this.Dock = DockStyle.Fill;
            }
        }
        #endregion

        #region History
        virtual public void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
        }
        #endregion

		#region member vars

		private readonly HN_DynSelCntrlr m_DynCntrlr;
        private unsafe H_DefinitionType* m_pType;
        private unsafe H_VariableExpressionList* m_Variables;
        private Button btnSaveToFile;
        private Button btnExpandSetNodesWithError;
        private ToolTip toolTip1;
        private TabControl ccsTabControl1;
        private TabPage mainTab;
        private TabPage xmlTextTab;
		private HN_DynamicSelection m_DynSelData;
        private System.ComponentModel.IContainer components;
        private Panel m_psplitContainer;
        private HN_Manager m_pManager;
        private bool m_bEvent;
        private bool m_bNoOverrideSplitContainerSize;
        private SplitContainer splitContTab;
        private FlowLayoutPanel userControlsPanel;
        private DevComponents.DotNetBar.ContextMenuBar userControlsPanelContextMenuBar;
        private DevComponents.DotNetBar.ButtonItem userControlsPanelContext;
        private DevComponents.DotNetBar.ButtonItem userControlsPanelAdd;
        private DevComponents.DotNetBar.ButtonItem userControlsPanelRemove;
        private RichTextBox txtXml;
        private SplitContainer splitContMain;
        private Button btnLoadFromFile;
        private TextBox txtDescription;
        private Button btnEditDescription;
        private Button btnHistory;
        private TextBox txtCode;
        private GroupBox ccsGroupBoxGeneralSettings;
        private Label labelCode;
        private Label labelDescription;
        private System.Collections.Generic.List<MelneRen.CcsColoredComboWithTextField> m_selectedControls;
        private ErrorProvider errorProvider1;
        private DevComponents.AdvTree.AdvTree dynTreeView;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Collections.Generic.Dictionary<String, String> m_userControlIdList;
        private DevComponents.DotNetBar.ContextMenuBar dynTreeViewContextMenuBar;
        private DevComponents.DotNetBar.ButtonItem dynTreeViewContextMenuPanel;
        private DevComponents.DotNetBar.ButtonItem dynTreeViewContextMenuItemAdd;
        private DevComponents.DotNetBar.ButtonItem dynTreeViewContextMenuItemRemove;
        private int m_countDynFlowLayout;
        private System.String m_myXmlValidationErrors;
        private System.Collections.Generic.Dictionary<TextBox, String> m_errorsOnUserControls;
		#endregion
    }
}
