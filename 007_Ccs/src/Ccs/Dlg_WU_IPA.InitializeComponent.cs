// The piece article definition page whose fields Dlg_WU_IPA.cs declares: its constructor and
// InitializeComponent, built from those fields and laid out plainly (docked panels, split containers
// and tab pages as their names give), with each handler of the partial files wired to the control
// its name gives. The art of the page is not in the commit: Dlg_WU_IPA.resx holds blank placeholders.
using System.Drawing;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WU_IPA
    {
        /// <summary>The page over the piece article, built and filled from its native record.</summary>
        public unsafe Dlg_WU_IPA(HN_PieceArticleRoot aPieceArticle, HN_Manager aManager)
        {
            m_p_HN_PieceArticle = aPieceArticle;
            m_pManager = aManager;
            InitializeComponent();
            // HError supplies the error record that InitializeDefinitionTabPageElements fills; a
            // result of -1 shows those errors, and construction then goes on.
            H_Error* error = HError();
            if (InitializeDefinitionTabPageElements(error) == -1)
                ShowIpaErrors(error);
            // Set whether or not the definition setup reported errors, so it marks the end of
            // construction rather than its success.
            m_bIsInitialized = true;
        }

        /// <summary>
        /// Every control is created and its layout suspended first, then docked, wired and nested,
        /// and layout resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_IPA));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.toolStripDefinitionSubArticleDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDefinitionSubArticleAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerIPAVariablesSecondary = new System.Windows.Forms.SplitContainer();
            this.panelIPAAdvanced = new System.Windows.Forms.Panel();
            this.panelIPV1 = new System.Windows.Forms.Panel();
            this.panelIPV2 = new System.Windows.Forms.Panel();
            this.expandableSplitterVariables = new System.Windows.Forms.SplitContainer();
            this.panelIPAVariables = new System.Windows.Forms.Panel();
            this.panelMainContainer = new System.Windows.Forms.Panel();
            this.iconsList32 = new System.Windows.Forms.ImageList(this.components);
            this.expandableSplitterIPAAdvanced = new System.Windows.Forms.SplitContainer();
            this.buttonSwitchView = new System.Windows.Forms.Button();
            this.panelMainViewContainer = new System.Windows.Forms.Panel();
            this.tabControlDefinitionGeneral = new System.Windows.Forms.TabControl();
            this.dataGridViewDefinitionSubArticles = new System.Windows.Forms.DataGridView();
            this.groupBoxDefinitionTreatmentInsertDirection = new System.Windows.Forms.GroupBox();
            this.tabPageArticleDefinition = new System.Windows.Forms.TabPage();
            this.tabPageDefinitionGeneralProfileConfiguration = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelIPAVariablesSecondary = new System.Windows.Forms.TableLayoutPanel();
            this.panelTemplate = new System.Windows.Forms.Panel();
            this.buttonTemplate = new System.Windows.Forms.Button();
            this.textBoxTemplate = new System.Windows.Forms.TextBox();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPageDefinitionGeneralMechanicalProperties = new System.Windows.Forms.TabPage();
            this.splitContainerMechanicalProperties = new System.Windows.Forms.SplitContainer();
            this.contextMenuStripMechanicalProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertyGridMechanicalProperties = new IPAPropertyGrid();
            this.addDefinitionRotationalMovementProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteDefinitionMechanicalProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefinitionTreatmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefinitionTreatmentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appendLine = new System.Windows.Forms.Button();
            this.insertLine = new System.Windows.Forms.Button();
            this.deleteLine = new System.Windows.Forms.Button();
            this.repeatLine = new System.Windows.Forms.Button();
            this.cutArticleLine = new System.Windows.Forms.Button();
            this.copyArticleLine = new System.Windows.Forms.Button();
            this.insertArticleLine = new System.Windows.Forms.Button();
            this.appendArticleLine = new System.Windows.Forms.Button();
            this.lengthArticle = new System.Windows.Forms.Button();
            this.pieceArticle = new System.Windows.Forms.Button();
            this.additionalPieceArticle = new System.Windows.Forms.Button();
            this.AdditionalGlass = new System.Windows.Forms.Button();
            this.callMacro = new System.Windows.Forms.Button();
            this.editArticleLine = new System.Windows.Forms.Button();
            this.deleteArticleLine = new System.Windows.Forms.Button();
            this.panelMainView = new System.Windows.Forms.Panel();
            this.buttonItem1 = new System.Windows.Forms.Button();
            this.buttonItem2 = new System.Windows.Forms.Button();
            this.buttonItem3 = new System.Windows.Forms.Button();
            this.buttonItem4 = new System.Windows.Forms.Button();
            this.buttonItem5 = new System.Windows.Forms.Button();
            this.buttonItem6 = new System.Windows.Forms.Button();
            this.buttonItem7 = new System.Windows.Forms.Button();
            this.buttonItem8 = new System.Windows.Forms.Button();
            this.buttonItem9 = new System.Windows.Forms.Button();
            this.buttonItem10 = new System.Windows.Forms.Button();
            this.buttonItem11 = new System.Windows.Forms.Button();
            this.buttonItem12 = new System.Windows.Forms.Button();
            this.buttonItem13 = new System.Windows.Forms.Button();
            this.buttonItem14 = new System.Windows.Forms.Button();
            this.buttonItem15 = new System.Windows.Forms.Button();
            this.PrintedEstimate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Information = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.tableLayoutPanelProfileConfigurationMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelProfileConfigurationFrame = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelProfileConfigurationSash = new System.Windows.Forms.TableLayoutPanel();
            this.sashLeftSide = new System.Windows.Forms.CheckBox();
            this.sashTopSide = new System.Windows.Forms.CheckBox();
            this.sashRightSide = new System.Windows.Forms.CheckBox();
            this.sashBottomSide = new System.Windows.Forms.CheckBox();
            this.frameLeftSide = new System.Windows.Forms.CheckBox();
            this.frameTopSide = new System.Windows.Forms.CheckBox();
            this.frameRightSide = new System.Windows.Forms.CheckBox();
            this.frameBottomSide = new System.Windows.Forms.CheckBox();
            this.buttonProfPosZInc = new System.Windows.Forms.Button();
            this.textBoxProfPosZ = new System.Windows.Forms.TextBox();
            this.buttonProfPosZDec = new System.Windows.Forms.Button();
            this.buttonProfPosYInc = new System.Windows.Forms.Button();
            this.textBoxProfPosY = new System.Windows.Forms.TextBox();
            this.buttonProfPosYDec = new System.Windows.Forms.Button();
            this.buttonProfPosXInc = new System.Windows.Forms.Button();
            this.textBoxProfPosX = new System.Windows.Forms.TextBox();
            this.buttonProfPosXDec = new System.Windows.Forms.Button();
            this.labelProfilePosZ = new System.Windows.Forms.Label();
            this.labelProfilePosY = new System.Windows.Forms.Label();
            this.labelProfilePosX = new System.Windows.Forms.Label();
            this.checkBoxMirror = new System.Windows.Forms.CheckBox();
            this.textBoxCrossSectionAngle = new System.Windows.Forms.TextBox();
            this.labelCrossSectionTurnAngle = new System.Windows.Forms.Label();
            this.buttonProfileId = new System.Windows.Forms.Button();
            this.textBoxProfileId = new System.Windows.Forms.TextBox();
            this.labelProfileId = new System.Windows.Forms.Label();
            this.tableLayoutPanelProfConf = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxShowProfile = new System.Windows.Forms.CheckBox();
            this.labelSelectedProfileText = new System.Windows.Forms.Label();
            this.labelSelectedProfileId = new System.Windows.Forms.Label();
            this.labelShowProfile = new System.Windows.Forms.Label();
            this.labelProfileConfMirror = new System.Windows.Forms.Label();
            this.panelProfileId = new System.Windows.Forms.Panel();
            this.labelProfilePosition = new System.Windows.Forms.Label();
            this.panelProfilePosX = new System.Windows.Forms.Panel();
            this.panelProfilePosY = new System.Windows.Forms.Panel();
            this.panelProfilePosZ = new System.Windows.Forms.Panel();
            this.buttonUpateAllDrawing = new System.Windows.Forms.Button();
            this.splitContainerElements = new System.Windows.Forms.SplitContainer();
            this.dataGridViewPieceArticleElements = new System.Windows.Forms.DataGridView();
            this.tabControlDefinitionAdvanced = new System.Windows.Forms.TabControl();
            this.tabPageElements = new System.Windows.Forms.TabPage();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.dataGridViewDefinitionMechanicalProperties = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelBlocks = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlDefinitionElements = new System.Windows.Forms.TabControl();
            this.tabPageDefinitionElementsPosition = new System.Windows.Forms.TabPage();
            this.tabPageDefinitionElementsTreatments = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.propertyGridTreatment = new IPAPropertyGrid();
            this.tabPageDefinitionElementsSubArticles = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.treeViewDefinitionSubArticles = new DevComponents.AdvTree.AdvTree();
            this.propertyGridSubarticle = new IPAPropertyGrid();
            this.propertyGridPieceArticleElement = new IPAPropertyGrid();
            this.tableLayoutPanelTreatments = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewDefinitionTreatments = new System.Windows.Forms.DataGridView();
            this.buttonShowAllTreatments = new System.Windows.Forms.Button();
            this.buttonHideAllTreatments = new System.Windows.Forms.Button();
            this.tableLayoutPanelSubArticles = new System.Windows.Forms.TableLayoutPanel();
            this.buttonHideAllSubArticles = new System.Windows.Forms.Button();
            this.buttonShowAllSubArticles = new System.Windows.Forms.Button();
            this.tableLayoutPanelGeneralProperties = new System.Windows.Forms.TableLayoutPanel();
            this.TreatmentsCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefinitionTreatmentDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelQuatity = new System.Windows.Forms.Label();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.buttonShowAllElements = new System.Windows.Forms.Button();
            this.buttonHideAllElements = new System.Windows.Forms.Button();
            this.panelSecondaryView = new System.Windows.Forms.Panel();
            this.toolStripContainerDefDrawing = new System.Windows.Forms.ToolStripContainer();
            this.panelDefinitionProfileDrawing3DCoord = new System.Windows.Forms.Panel();
            this.flowLayoutPanelPosition = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.labelZ = new System.Windows.Forms.Label();
            this.textBoxZ = new System.Windows.Forms.TextBox();
            this.toolStripDefDrawing = new System.Windows.Forms.ToolStrip();
            this.buttonDefinition3D_ZoomWindow = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_ZoomLimits = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_Hidden = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_CoordSystem = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_Rotate = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_Translate = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_ArrowsZoom = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_View_Outside = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_View_Inside = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_View_Top = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_View_Bottom = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_View_Front = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_View_Back = new System.Windows.Forms.ToolStripButton();
            this.buttonDefinition3D_ShowOppositeProfile = new System.Windows.Forms.ToolStripButton();
            this.textBoxOppositeDistance = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonShowAllViews = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonDefinitionArticleSide = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.Header = new System.Windows.Forms.Panel();
            this.Content = new System.Windows.Forms.Panel();
            this.panelIPAVariablesSecondary = new System.Windows.Forms.Panel();
            this.expandableSplitterDxfUserVariables = new System.Windows.Forms.SplitContainer();
            this.checkBoxCanBeMirrored = new System.Windows.Forms.CheckBox();
            this.panelCrosssectionTurnAngle = new System.Windows.Forms.Panel();
            this.labelCrosssectionTurnAngleSign = new System.Windows.Forms.Label();
            this.tableLayoutPanelQuantity = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripDefinitionSubArticleDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDefinitionSubArticleCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDefinitionSubArticlePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDefinitionSubArticleEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDefinitionVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripDefinitionVariablesReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDefinitionVariablesAddActionVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDefinitionVariablesEditActionVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripElement = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripElementAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.elementStyleRegular = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleStrikeout = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleStrikeoutGray = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleRegularGray = new DevComponents.DotNetBar.ElementStyle();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripElementDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBox22 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripDefinitionSubArticleEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDxfVariables = new System.Windows.Forms.Panel();
            this.tableLayoutPanelDxfVariables = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewDefinitionVariables = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonLoadDxf = new System.Windows.Forms.Button();
            this.textBoxDxfFileName = new System.Windows.Forms.TextBox();
            this.panelButtonsIPAVariable = new System.Windows.Forms.Panel();
            this.buttonResetAllVariables = new System.Windows.Forms.Button();
            this.toolStripElementDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripElementEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripElementCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripElementPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxArticleCase = new System.Windows.Forms.GroupBox();
            this.buttonRemoveDrawingArticleCase = new System.Windows.Forms.Button();
            this.buttonArticleCaseHelp = new System.Windows.Forms.Button();
            this.radioButtonArtCaseAlternative = new System.Windows.Forms.RadioButton();
            this.radioButtonArtCaseStandard = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelAlternative = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSelectAlternative = new System.Windows.Forms.Button();
            this.textBoxMirroredAlternative = new System.Windows.Forms.TextBox();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isVisibleCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelLoadAlterArt = new System.Windows.Forms.Label();
            this.buttonAlterArticleDrawingLoad = new System.Windows.Forms.Button();
            this.groupBoxMirror = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelLoadDXF = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelButtonsIPAVariable = new System.Windows.Forms.TableLayoutPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripSubArticle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTreatment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_DefinitionProfileDrawing3D = new Dlg_WU_IpaView();
            this.m_DefinitionProfileDrawing3DCoord = new Dlg_WU_DrawView();
            this.m_DefinitionDxf = new Dlg_WU_DrawView();
            this.tabControlMain.SuspendLayout();
            this.splitContainerIPAVariablesSecondary.SuspendLayout();
            this.panelIPAAdvanced.SuspendLayout();
            this.panelIPV1.SuspendLayout();
            this.panelIPV2.SuspendLayout();
            this.expandableSplitterVariables.SuspendLayout();
            this.panelIPAVariables.SuspendLayout();
            this.panelMainContainer.SuspendLayout();
            this.expandableSplitterIPAAdvanced.SuspendLayout();
            this.panelMainViewContainer.SuspendLayout();
            this.tabControlDefinitionGeneral.SuspendLayout();
            this.groupBoxDefinitionTreatmentInsertDirection.SuspendLayout();
            this.tabPageArticleDefinition.SuspendLayout();
            this.tabPageDefinitionGeneralProfileConfiguration.SuspendLayout();
            this.tableLayoutPanelIPAVariablesSecondary.SuspendLayout();
            this.panelTemplate.SuspendLayout();
            this.tabPageDefinitionGeneralMechanicalProperties.SuspendLayout();
            this.splitContainerMechanicalProperties.SuspendLayout();
            this.contextMenuStripMechanicalProperties.SuspendLayout();
            this.panelMainView.SuspendLayout();
            this.tableLayoutPanelProfileConfigurationMain.SuspendLayout();
            this.tableLayoutPanelProfileConfigurationFrame.SuspendLayout();
            this.tableLayoutPanelProfileConfigurationSash.SuspendLayout();
            this.tableLayoutPanelProfConf.SuspendLayout();
            this.panelProfileId.SuspendLayout();
            this.panelProfilePosX.SuspendLayout();
            this.panelProfilePosY.SuspendLayout();
            this.panelProfilePosZ.SuspendLayout();
            this.splitContainerElements.SuspendLayout();
            this.tabControlDefinitionAdvanced.SuspendLayout();
            this.tabPageElements.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tableLayoutPanelBlocks.SuspendLayout();
            this.tabControlDefinitionElements.SuspendLayout();
            this.tabPageDefinitionElementsPosition.SuspendLayout();
            this.tabPageDefinitionElementsTreatments.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPageDefinitionElementsSubArticles.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tableLayoutPanelTreatments.SuspendLayout();
            this.tableLayoutPanelSubArticles.SuspendLayout();
            this.tableLayoutPanelGeneralProperties.SuspendLayout();
            this.panelSecondaryView.SuspendLayout();
            this.toolStripContainerDefDrawing.SuspendLayout();
            this.panelDefinitionProfileDrawing3DCoord.SuspendLayout();
            this.flowLayoutPanelPosition.SuspendLayout();
            this.toolStripDefDrawing.SuspendLayout();
            this.Header.SuspendLayout();
            this.Content.SuspendLayout();
            this.panelIPAVariablesSecondary.SuspendLayout();
            this.expandableSplitterDxfUserVariables.SuspendLayout();
            this.panelCrosssectionTurnAngle.SuspendLayout();
            this.tableLayoutPanelQuantity.SuspendLayout();
            this.contextMenuStripDefinitionVariables.SuspendLayout();
            this.contextMenuStripElement.SuspendLayout();
            this.panelDxfVariables.SuspendLayout();
            this.tableLayoutPanelDxfVariables.SuspendLayout();
            this.panelButtonsIPAVariable.SuspendLayout();
            this.groupBoxArticleCase.SuspendLayout();
            this.tableLayoutPanelAlternative.SuspendLayout();
            this.groupBoxMirror.SuspendLayout();
            this.tableLayoutPanelLoadDXF.SuspendLayout();
            this.tableLayoutPanelButtonsIPAVariable.SuspendLayout();
            this.contextMenuStripSubArticle.SuspendLayout();
            this.contextMenuStripTreatment.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControlMain
            //
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabPageArticleDefinition });
            //
            // toolStripDefinitionSubArticleDelete
            //
            this.toolStripDefinitionSubArticleDelete.Name = "toolStripDefinitionSubArticleDelete";
            this.toolStripDefinitionSubArticleDelete.Text = "Definition Sub Article Delete";
            this.toolStripDefinitionSubArticleDelete.Click += new System.EventHandler(this.toolStripDefinitionSubArticleDelete_Click);
            //
            // toolStripDefinitionSubArticleAdd
            //
            this.toolStripDefinitionSubArticleAdd.Name = "toolStripDefinitionSubArticleAdd";
            this.toolStripDefinitionSubArticleAdd.Text = "Definition Sub Article Add";
            this.toolStripDefinitionSubArticleAdd.Click += new System.EventHandler(this.toolStripDefinitionSubArticleAdd_Click);
            //
            // splitContainerIPAVariablesSecondary
            //
            this.splitContainerIPAVariablesSecondary.Name = "splitContainerIPAVariablesSecondary";
            this.splitContainerIPAVariablesSecondary.Dock = DockStyle.Fill;
            this.splitContainerIPAVariablesSecondary.Panel1.Controls.Add(this.tableLayoutPanelIPAVariablesSecondary);
            this.splitContainerIPAVariablesSecondary.Panel2.Controls.Add(this.dataGridViewDefinitionSubArticles);
            //
            // panelIPAAdvanced
            //
            this.panelIPAAdvanced.Name = "panelIPAAdvanced";
            this.panelIPAAdvanced.Dock = DockStyle.Fill;
            this.panelIPAAdvanced.Controls.Add(this.tabControlDefinitionAdvanced);
            //
            // panelIPV1
            //
            this.panelIPV1.Name = "panelIPV1";
            this.panelIPV1.Dock = DockStyle.Fill;
            this.panelIPV1.Controls.Add(this.m_DefinitionProfileDrawing3D);
            //
            // panelIPV2
            //
            this.panelIPV2.Name = "panelIPV2";
            this.panelIPV2.Dock = DockStyle.Fill;
            this.panelIPV2.Controls.Add(this.m_DefinitionDxf);
            //
            // expandableSplitterVariables
            //
            this.expandableSplitterVariables.Name = "expandableSplitterVariables";
            this.expandableSplitterVariables.Dock = DockStyle.Fill;
            this.expandableSplitterVariables.Panel1.Controls.Add(this.panelMainViewContainer);
            this.expandableSplitterVariables.Panel2.Controls.Add(this.panelIPAVariables);
            this.expandableSplitterVariables.DoubleClick += new System.EventHandler(this.expandableSplitterVariables_DoubleClick);
            //
            // panelIPAVariables
            //
            this.panelIPAVariables.Name = "panelIPAVariables";
            this.panelIPAVariables.Dock = DockStyle.Fill;
            this.panelIPAVariables.Controls.Add(this.expandableSplitterDxfUserVariables);
            //
            // panelMainContainer
            //
            this.panelMainContainer.Name = "panelMainContainer";
            this.panelMainContainer.Dock = DockStyle.Fill;
            this.panelMainContainer.Controls.Add(this.expandableSplitterIPAAdvanced);
            //
            // expandableSplitterIPAAdvanced
            //
            this.expandableSplitterIPAAdvanced.Name = "expandableSplitterIPAAdvanced";
            this.expandableSplitterIPAAdvanced.Dock = DockStyle.Fill;
            this.expandableSplitterIPAAdvanced.Panel1.Controls.Add(this.expandableSplitterVariables);
            this.expandableSplitterIPAAdvanced.Panel2.Controls.Add(this.panelIPAAdvanced);
            this.expandableSplitterIPAAdvanced.DoubleClick += new System.EventHandler(this.expandableSplitterIPAAdvanced_DoubleClick);
            //
            // buttonSwitchView
            //
            this.buttonSwitchView.Name = "buttonSwitchView";
            this.buttonSwitchView.Dock = DockStyle.Right;
            this.buttonSwitchView.Text = "Switch View";
            this.buttonSwitchView.Click += new System.EventHandler(this.buttonSwitchView_Click);
            //
            // panelMainViewContainer
            //
            this.panelMainViewContainer.Name = "panelMainViewContainer";
            this.panelMainViewContainer.Dock = DockStyle.Fill;
            this.panelMainViewContainer.Controls.Add(this.panelMainView);
            this.panelMainViewContainer.Controls.Add(this.panelSecondaryView);
            //
            // tabControlDefinitionGeneral
            //
            this.tabControlDefinitionGeneral.Name = "tabControlDefinitionGeneral";
            this.tabControlDefinitionGeneral.Dock = DockStyle.Fill;
            this.tabControlDefinitionGeneral.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabPageDefinitionGeneralProfileConfiguration, this.tabPageDefinitionGeneralMechanicalProperties });
            this.tabControlDefinitionGeneral.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControlDefinitionGeneral_KeyDown);
            //
            // dataGridViewDefinitionSubArticles
            //
            this.dataGridViewDefinitionSubArticles.Name = "dataGridViewDefinitionSubArticles";
            this.dataGridViewDefinitionSubArticles.Dock = DockStyle.Fill;
            this.dataGridViewDefinitionSubArticles.AllowUserToAddRows = false;
            this.dataGridViewDefinitionSubArticles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Image, this.Number, this.Description, this.Quantity, this.Information, this.PrintedEstimate, this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn11 });
            //
            // groupBoxDefinitionTreatmentInsertDirection
            //
            this.groupBoxDefinitionTreatmentInsertDirection.Name = "groupBoxDefinitionTreatmentInsertDirection";
            this.groupBoxDefinitionTreatmentInsertDirection.Dock = DockStyle.Fill;
            this.groupBoxDefinitionTreatmentInsertDirection.Text = "Definition Treatment Insert Direction";
            //
            // tabPageArticleDefinition
            //
            this.tabPageArticleDefinition.Name = "tabPageArticleDefinition";
            this.tabPageArticleDefinition.Text = "Article Definition";
            this.tabPageArticleDefinition.Controls.Add(this.panelMainContainer);
            //
            // tabPageDefinitionGeneralProfileConfiguration
            //
            this.tabPageDefinitionGeneralProfileConfiguration.Name = "tabPageDefinitionGeneralProfileConfiguration";
            this.tabPageDefinitionGeneralProfileConfiguration.Text = "Definition General Profile Configuration";
            this.tabPageDefinitionGeneralProfileConfiguration.Controls.Add(this.tableLayoutPanelProfileConfigurationMain);
            //
            // tableLayoutPanelIPAVariablesSecondary
            //
            this.tableLayoutPanelIPAVariablesSecondary.Name = "tableLayoutPanelIPAVariablesSecondary";
            this.tableLayoutPanelIPAVariablesSecondary.Dock = DockStyle.Fill;
            this.tableLayoutPanelIPAVariablesSecondary.Controls.Add(this.tableLayoutPanelBlocks);
            //
            // panelTemplate
            //
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Dock = DockStyle.Fill;
            this.panelTemplate.Controls.Add(this.textBoxTemplate);
            this.panelTemplate.Controls.Add(this.buttonTemplate);
            this.panelTemplate.Controls.Add(this.labelTemplate);
            //
            // buttonTemplate
            //
            this.buttonTemplate.Name = "buttonTemplate";
            this.buttonTemplate.Dock = DockStyle.Right;
            this.buttonTemplate.Text = "Template";
            //
            // textBoxTemplate
            //
            this.textBoxTemplate.Name = "textBoxTemplate";
            this.textBoxTemplate.Dock = DockStyle.Fill;
            this.textBoxTemplate.Enter += new System.EventHandler(this.textBoxTemplate_Enter);
            this.textBoxTemplate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTemplate_KeyDown);
            this.textBoxTemplate.Leave += new System.EventHandler(this.textBoxTemplate_Leave);
            this.textBoxTemplate.TextChanged += new System.EventHandler(this.textBoxTemplate_TextChanged);
            //
            // labelTemplate
            //
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Dock = DockStyle.Left;
            this.labelTemplate.Text = "Template";
            this.labelTemplate.AutoSize = true;
            //
            // tabPageDefinitionGeneralMechanicalProperties
            //
            this.tabPageDefinitionGeneralMechanicalProperties.Name = "tabPageDefinitionGeneralMechanicalProperties";
            this.tabPageDefinitionGeneralMechanicalProperties.Text = "Definition General Mechanical Properties";
            this.tabPageDefinitionGeneralMechanicalProperties.Controls.Add(this.splitContainerMechanicalProperties);
            //
            // splitContainerMechanicalProperties
            //
            this.splitContainerMechanicalProperties.Name = "splitContainerMechanicalProperties";
            this.splitContainerMechanicalProperties.Dock = DockStyle.Fill;
            this.splitContainerMechanicalProperties.Panel1.Controls.Add(this.dataGridViewDefinitionMechanicalProperties);
            this.splitContainerMechanicalProperties.Panel2.Controls.Add(this.propertyGridMechanicalProperties);
            //
            // contextMenuStripMechanicalProperties
            //
            this.contextMenuStripMechanicalProperties.Name = "contextMenuStripMechanicalProperties";
            this.contextMenuStripMechanicalProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.addDefinitionRotationalMovementProperty, this.toolStripSeparator1, this.deleteDefinitionMechanicalProperty, this.toolStripSeparator2 });
            //
            // propertyGridMechanicalProperties
            //
            this.propertyGridMechanicalProperties.Name = "propertyGridMechanicalProperties";
            this.propertyGridMechanicalProperties.Dock = DockStyle.Fill;
            //
            // addDefinitionRotationalMovementProperty
            //
            this.addDefinitionRotationalMovementProperty.Name = "addDefinitionRotationalMovementProperty";
            this.addDefinitionRotationalMovementProperty.Text = "Add Definition Rotational Movement Property";
            this.addDefinitionRotationalMovementProperty.Click += new System.EventHandler(this.addDefinitionRotationalMovementProperty_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // deleteDefinitionMechanicalProperty
            //
            this.deleteDefinitionMechanicalProperty.Name = "deleteDefinitionMechanicalProperty";
            this.deleteDefinitionMechanicalProperty.Text = "Delete Definition Mechanical Property";
            this.deleteDefinitionMechanicalProperty.Click += new System.EventHandler(this.deleteDefinitionMechanicalProperty_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // dataGridViewTextBoxColumn9
            //
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.HeaderText = "Data Grid View Text Box Column9";
            //
            // dataGridViewTextBoxColumn11
            //
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.HeaderText = "Data Grid View Text Box Column11";
            //
            // DefinitionTreatmentName
            //
            this.DefinitionTreatmentName.Name = "DefinitionTreatmentName";
            this.DefinitionTreatmentName.HeaderText = "Definition Treatment Name";
            //
            // DefinitionTreatmentType
            //
            this.DefinitionTreatmentType.Name = "DefinitionTreatmentType";
            this.DefinitionTreatmentType.HeaderText = "Definition Treatment Type";
            //
            // appendLine
            //
            this.appendLine.Name = "appendLine";
            this.appendLine.Text = "Append Line";
            //
            // insertLine
            //
            this.insertLine.Name = "insertLine";
            this.insertLine.Text = "Insert Line";
            //
            // deleteLine
            //
            this.deleteLine.Name = "deleteLine";
            this.deleteLine.Text = "Delete Line";
            //
            // repeatLine
            //
            this.repeatLine.Name = "repeatLine";
            this.repeatLine.Text = "Repeat Line";
            //
            // cutArticleLine
            //
            this.cutArticleLine.Name = "cutArticleLine";
            this.cutArticleLine.Text = "Cut Article Line";
            //
            // copyArticleLine
            //
            this.copyArticleLine.Name = "copyArticleLine";
            this.copyArticleLine.Text = "Copy Article Line";
            //
            // insertArticleLine
            //
            this.insertArticleLine.Name = "insertArticleLine";
            this.insertArticleLine.Text = "Insert Article Line";
            //
            // appendArticleLine
            //
            this.appendArticleLine.Name = "appendArticleLine";
            this.appendArticleLine.Text = "Append Article Line";
            //
            // lengthArticle
            //
            this.lengthArticle.Name = "lengthArticle";
            this.lengthArticle.Text = "Length Article";
            //
            // pieceArticle
            //
            this.pieceArticle.Name = "pieceArticle";
            this.pieceArticle.Text = "Piece Article";
            //
            // additionalPieceArticle
            //
            this.additionalPieceArticle.Name = "additionalPieceArticle";
            this.additionalPieceArticle.Text = "Additional Piece Article";
            //
            // AdditionalGlass
            //
            this.AdditionalGlass.Name = "AdditionalGlass";
            this.AdditionalGlass.Text = "Additional Glass";
            //
            // callMacro
            //
            this.callMacro.Name = "callMacro";
            this.callMacro.Text = "Call Macro";
            //
            // editArticleLine
            //
            this.editArticleLine.Name = "editArticleLine";
            this.editArticleLine.Text = "Edit Article Line";
            //
            // deleteArticleLine
            //
            this.deleteArticleLine.Name = "deleteArticleLine";
            this.deleteArticleLine.Text = "Delete Article Line";
            //
            // panelMainView
            //
            this.panelMainView.Name = "panelMainView";
            this.panelMainView.Dock = DockStyle.Fill;
            this.panelMainView.Controls.Add(this.toolStripContainerDefDrawing);
            //
            // buttonItem1
            //
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Item1";
            //
            // buttonItem2
            //
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Item2";
            //
            // buttonItem3
            //
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "Item3";
            //
            // buttonItem4
            //
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "Item4";
            //
            // buttonItem5
            //
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "Item5";
            //
            // buttonItem6
            //
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "Item6";
            //
            // buttonItem7
            //
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "Item7";
            //
            // buttonItem8
            //
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "Item8";
            //
            // buttonItem9
            //
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "Item9";
            //
            // buttonItem10
            //
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "Item10";
            //
            // buttonItem11
            //
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "Item11";
            //
            // buttonItem12
            //
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Text = "Item12";
            //
            // buttonItem13
            //
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "Item13";
            //
            // buttonItem14
            //
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.Text = "Item14";
            //
            // buttonItem15
            //
            this.buttonItem15.Name = "buttonItem15";
            this.buttonItem15.Text = "Item15";
            //
            // PrintedEstimate
            //
            this.PrintedEstimate.Name = "PrintedEstimate";
            this.PrintedEstimate.HeaderText = "Printed Estimate";
            //
            // Information
            //
            this.Information.Name = "Information";
            this.Information.HeaderText = "Information";
            //
            // Quantity
            //
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            //
            // Description
            //
            this.Description.Name = "Description";
            this.Description.HeaderText = "Description";
            //
            // Number
            //
            this.Number.Name = "Number";
            this.Number.HeaderText = "Number";
            //
            // Image
            //
            this.Image.Name = "Image";
            this.Image.HeaderText = "Image";
            //
            // tableLayoutPanelProfileConfigurationMain
            //
            this.tableLayoutPanelProfileConfigurationMain.Name = "tableLayoutPanelProfileConfigurationMain";
            this.tableLayoutPanelProfileConfigurationMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelProfileConfigurationMain.Controls.Add(this.tableLayoutPanelProfConf);
            this.tableLayoutPanelProfileConfigurationMain.Controls.Add(this.tableLayoutPanelProfileConfigurationFrame);
            this.tableLayoutPanelProfileConfigurationMain.Controls.Add(this.tableLayoutPanelProfileConfigurationSash);
            this.tableLayoutPanelProfileConfigurationMain.Controls.Add(this.groupBoxMirror);
            this.tableLayoutPanelProfileConfigurationMain.Controls.Add(this.groupBoxArticleCase);
            //
            // tableLayoutPanelProfileConfigurationFrame
            //
            this.tableLayoutPanelProfileConfigurationFrame.Name = "tableLayoutPanelProfileConfigurationFrame";
            this.tableLayoutPanelProfileConfigurationFrame.Dock = DockStyle.Fill;
            this.tableLayoutPanelProfileConfigurationFrame.ColumnCount = 4;
            this.tableLayoutPanelProfileConfigurationFrame.Controls.Add(this.frameLeftSide);
            this.tableLayoutPanelProfileConfigurationFrame.Controls.Add(this.frameTopSide);
            this.tableLayoutPanelProfileConfigurationFrame.Controls.Add(this.frameRightSide);
            this.tableLayoutPanelProfileConfigurationFrame.Controls.Add(this.frameBottomSide);
            //
            // tableLayoutPanelProfileConfigurationSash
            //
            this.tableLayoutPanelProfileConfigurationSash.Name = "tableLayoutPanelProfileConfigurationSash";
            this.tableLayoutPanelProfileConfigurationSash.Dock = DockStyle.Fill;
            this.tableLayoutPanelProfileConfigurationSash.ColumnCount = 4;
            this.tableLayoutPanelProfileConfigurationSash.Controls.Add(this.sashLeftSide);
            this.tableLayoutPanelProfileConfigurationSash.Controls.Add(this.sashTopSide);
            this.tableLayoutPanelProfileConfigurationSash.Controls.Add(this.sashRightSide);
            this.tableLayoutPanelProfileConfigurationSash.Controls.Add(this.sashBottomSide);
            //
            // sashLeftSide
            //
            this.sashLeftSide.Name = "sashLeftSide";
            this.sashLeftSide.Text = "Sash Left Side";
            this.sashLeftSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // sashTopSide
            //
            this.sashTopSide.Name = "sashTopSide";
            this.sashTopSide.Text = "Sash Top Side";
            this.sashTopSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // sashRightSide
            //
            this.sashRightSide.Name = "sashRightSide";
            this.sashRightSide.Text = "Sash Right Side";
            this.sashRightSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // sashBottomSide
            //
            this.sashBottomSide.Name = "sashBottomSide";
            this.sashBottomSide.Text = "Sash Bottom Side";
            this.sashBottomSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // frameLeftSide
            //
            this.frameLeftSide.Name = "frameLeftSide";
            this.frameLeftSide.Text = "Frame Left Side";
            this.frameLeftSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // frameTopSide
            //
            this.frameTopSide.Name = "frameTopSide";
            this.frameTopSide.Text = "Frame Top Side";
            this.frameTopSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // frameRightSide
            //
            this.frameRightSide.Name = "frameRightSide";
            this.frameRightSide.Text = "Frame Right Side";
            this.frameRightSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // frameBottomSide
            //
            this.frameBottomSide.Name = "frameBottomSide";
            this.frameBottomSide.Text = "Frame Bottom Side";
            this.frameBottomSide.Click += new System.EventHandler(this.checkBoxProfileConfiguration_Click);
            //
            // buttonProfPosZInc
            //
            this.buttonProfPosZInc.Name = "buttonProfPosZInc";
            this.buttonProfPosZInc.Dock = DockStyle.Right;
            this.buttonProfPosZInc.Text = "Prof Pos ZInc";
            this.buttonProfPosZInc.Click += new System.EventHandler(this.buttonProfPosZInc_Click);
            //
            // textBoxProfPosZ
            //
            this.textBoxProfPosZ.Name = "textBoxProfPosZ";
            this.textBoxProfPosZ.Dock = DockStyle.Fill;
            this.textBoxProfPosZ.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.textBoxProfPosZ.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // buttonProfPosZDec
            //
            this.buttonProfPosZDec.Name = "buttonProfPosZDec";
            this.buttonProfPosZDec.Dock = DockStyle.Left;
            this.buttonProfPosZDec.Text = "Prof Pos ZDec";
            this.buttonProfPosZDec.Click += new System.EventHandler(this.buttonProfPosZDec_Click);
            //
            // buttonProfPosYInc
            //
            this.buttonProfPosYInc.Name = "buttonProfPosYInc";
            this.buttonProfPosYInc.Dock = DockStyle.Right;
            this.buttonProfPosYInc.Text = "Prof Pos YInc";
            this.buttonProfPosYInc.Click += new System.EventHandler(this.buttonProfPosYInc_Click);
            //
            // textBoxProfPosY
            //
            this.textBoxProfPosY.Name = "textBoxProfPosY";
            this.textBoxProfPosY.Dock = DockStyle.Fill;
            this.textBoxProfPosY.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.textBoxProfPosY.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // buttonProfPosYDec
            //
            this.buttonProfPosYDec.Name = "buttonProfPosYDec";
            this.buttonProfPosYDec.Dock = DockStyle.Left;
            this.buttonProfPosYDec.Text = "Prof Pos YDec";
            this.buttonProfPosYDec.Click += new System.EventHandler(this.buttonProfPosYDec_Click);
            //
            // buttonProfPosXInc
            //
            this.buttonProfPosXInc.Name = "buttonProfPosXInc";
            this.buttonProfPosXInc.Dock = DockStyle.Right;
            this.buttonProfPosXInc.Text = "Prof Pos XInc";
            this.buttonProfPosXInc.Click += new System.EventHandler(this.buttonProfPosXInc_Click);
            //
            // textBoxProfPosX
            //
            this.textBoxProfPosX.Name = "textBoxProfPosX";
            this.textBoxProfPosX.Dock = DockStyle.Fill;
            this.textBoxProfPosX.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.textBoxProfPosX.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // buttonProfPosXDec
            //
            this.buttonProfPosXDec.Name = "buttonProfPosXDec";
            this.buttonProfPosXDec.Dock = DockStyle.Left;
            this.buttonProfPosXDec.Text = "Prof Pos XDec";
            this.buttonProfPosXDec.Click += new System.EventHandler(this.buttonProfPosXDec_Click);
            //
            // labelProfilePosZ
            //
            this.labelProfilePosZ.Name = "labelProfilePosZ";
            this.labelProfilePosZ.Text = "Profile Pos Z";
            this.labelProfilePosZ.AutoSize = true;
            //
            // labelProfilePosY
            //
            this.labelProfilePosY.Name = "labelProfilePosY";
            this.labelProfilePosY.Text = "Profile Pos Y";
            this.labelProfilePosY.AutoSize = true;
            //
            // labelProfilePosX
            //
            this.labelProfilePosX.Name = "labelProfilePosX";
            this.labelProfilePosX.Text = "Profile Pos X";
            this.labelProfilePosX.AutoSize = true;
            //
            // checkBoxMirror
            //
            this.checkBoxMirror.Name = "checkBoxMirror";
            this.checkBoxMirror.Text = "Mirror";
            this.checkBoxMirror.Click += new System.EventHandler(this.checkBoxMirror_Click);
            this.checkBoxMirror.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.checkBoxMirror.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // textBoxCrossSectionAngle
            //
            this.textBoxCrossSectionAngle.Name = "textBoxCrossSectionAngle";
            this.textBoxCrossSectionAngle.Dock = DockStyle.Fill;
            this.textBoxCrossSectionAngle.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.textBoxCrossSectionAngle.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // labelCrossSectionTurnAngle
            //
            this.labelCrossSectionTurnAngle.Name = "labelCrossSectionTurnAngle";
            this.labelCrossSectionTurnAngle.Text = "Cross Section Turn Angle";
            this.labelCrossSectionTurnAngle.AutoSize = true;
            //
            // buttonProfileId
            //
            this.buttonProfileId.Name = "buttonProfileId";
            this.buttonProfileId.Dock = DockStyle.Right;
            this.buttonProfileId.Text = "Profile Id";
            //
            // textBoxProfileId
            //
            this.textBoxProfileId.Name = "textBoxProfileId";
            this.textBoxProfileId.Dock = DockStyle.Fill;
            this.textBoxProfileId.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.textBoxProfileId.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // labelProfileId
            //
            this.labelProfileId.Name = "labelProfileId";
            this.labelProfileId.Text = "Profile Id";
            this.labelProfileId.AutoSize = true;
            //
            // tableLayoutPanelProfConf
            //
            this.tableLayoutPanelProfConf.Name = "tableLayoutPanelProfConf";
            this.tableLayoutPanelProfConf.Dock = DockStyle.Fill;
            this.tableLayoutPanelProfConf.ColumnCount = 2;
            this.tableLayoutPanelProfConf.Controls.Add(this.labelProfileId);
            this.tableLayoutPanelProfConf.Controls.Add(this.panelProfileId);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelSelectedProfileId);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelSelectedProfileText);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelShowProfile);
            this.tableLayoutPanelProfConf.Controls.Add(this.checkBoxShowProfile);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelProfilePosition);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelProfilePosX);
            this.tableLayoutPanelProfConf.Controls.Add(this.panelProfilePosX);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelProfilePosY);
            this.tableLayoutPanelProfConf.Controls.Add(this.panelProfilePosY);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelProfilePosZ);
            this.tableLayoutPanelProfConf.Controls.Add(this.panelProfilePosZ);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelCrossSectionTurnAngle);
            this.tableLayoutPanelProfConf.Controls.Add(this.panelCrosssectionTurnAngle);
            this.tableLayoutPanelProfConf.Controls.Add(this.labelProfileConfMirror);
            this.tableLayoutPanelProfConf.Controls.Add(this.checkBoxMirror);
            this.tableLayoutPanelProfConf.Controls.Add(this.checkBoxCanBeMirrored);
            //
            // checkBoxShowProfile
            //
            this.checkBoxShowProfile.Name = "checkBoxShowProfile";
            this.checkBoxShowProfile.Text = "Show Profile";
            this.checkBoxShowProfile.Click += new System.EventHandler(this.checkBoxShowProfile_Click);
            //
            // labelSelectedProfileText
            //
            this.labelSelectedProfileText.Name = "labelSelectedProfileText";
            this.labelSelectedProfileText.Text = "Selected Profile Text";
            this.labelSelectedProfileText.AutoSize = true;
            //
            // labelSelectedProfileId
            //
            this.labelSelectedProfileId.Name = "labelSelectedProfileId";
            this.labelSelectedProfileId.Text = "Selected Profile Id";
            this.labelSelectedProfileId.AutoSize = true;
            //
            // labelShowProfile
            //
            this.labelShowProfile.Name = "labelShowProfile";
            this.labelShowProfile.Text = "Show Profile";
            this.labelShowProfile.AutoSize = true;
            //
            // labelProfileConfMirror
            //
            this.labelProfileConfMirror.Name = "labelProfileConfMirror";
            this.labelProfileConfMirror.Text = "Profile Conf Mirror";
            this.labelProfileConfMirror.AutoSize = true;
            //
            // panelProfileId
            //
            this.panelProfileId.Name = "panelProfileId";
            this.panelProfileId.Controls.Add(this.textBoxProfileId);
            this.panelProfileId.Controls.Add(this.buttonProfileId);
            //
            // labelProfilePosition
            //
            this.labelProfilePosition.Name = "labelProfilePosition";
            this.labelProfilePosition.Text = "Profile Position";
            this.labelProfilePosition.AutoSize = true;
            //
            // panelProfilePosX
            //
            this.panelProfilePosX.Name = "panelProfilePosX";
            this.panelProfilePosX.Controls.Add(this.textBoxProfPosX);
            this.panelProfilePosX.Controls.Add(this.buttonProfPosXDec);
            this.panelProfilePosX.Controls.Add(this.buttonProfPosXInc);
            //
            // panelProfilePosY
            //
            this.panelProfilePosY.Name = "panelProfilePosY";
            this.panelProfilePosY.Controls.Add(this.textBoxProfPosY);
            this.panelProfilePosY.Controls.Add(this.buttonProfPosYDec);
            this.panelProfilePosY.Controls.Add(this.buttonProfPosYInc);
            //
            // panelProfilePosZ
            //
            this.panelProfilePosZ.Name = "panelProfilePosZ";
            this.panelProfilePosZ.Controls.Add(this.textBoxProfPosZ);
            this.panelProfilePosZ.Controls.Add(this.buttonProfPosZDec);
            this.panelProfilePosZ.Controls.Add(this.buttonProfPosZInc);
            //
            // buttonUpateAllDrawing
            //
            this.buttonUpateAllDrawing.Name = "buttonUpateAllDrawing";
            this.buttonUpateAllDrawing.Dock = DockStyle.Right;
            this.buttonUpateAllDrawing.Text = "Upate All Drawing";
            this.buttonUpateAllDrawing.Click += new System.EventHandler(this.buttonUpateAllDrawing_Click);
            //
            // splitContainerElements
            //
            this.splitContainerElements.Name = "splitContainerElements";
            this.splitContainerElements.Dock = DockStyle.Fill;
            this.splitContainerElements.Panel1.Controls.Add(this.dataGridViewPieceArticleElements);
            this.splitContainerElements.Panel1.Controls.Add(this.buttonShowAllElements);
            this.splitContainerElements.Panel1.Controls.Add(this.buttonHideAllElements);
            this.splitContainerElements.Panel2.Controls.Add(this.propertyGridPieceArticleElement);
            //
            // dataGridViewPieceArticleElements
            //
            this.dataGridViewPieceArticleElements.Name = "dataGridViewPieceArticleElements";
            this.dataGridViewPieceArticleElements.Dock = DockStyle.Fill;
            this.dataGridViewPieceArticleElements.AllowUserToAddRows = false;
            this.dataGridViewPieceArticleElements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn12, this.isVisibleCheckBoxColumn, this.dataGridViewTextBoxColumn13 });
            this.dataGridViewPieceArticleElements.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewPieceArticleElements_CurrentCellDirtyStateChanged);
            //
            // tabControlDefinitionAdvanced
            //
            this.tabControlDefinitionAdvanced.Name = "tabControlDefinitionAdvanced";
            this.tabControlDefinitionAdvanced.Dock = DockStyle.Fill;
            this.tabControlDefinitionAdvanced.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabPageGeneral, this.tabPageElements });
            this.tabControlDefinitionAdvanced.SelectedIndexChanged += new System.EventHandler(this.tabControlDefinitionAdvanced_SelectedIndexChanged);
            //
            // tabPageElements
            //
            this.tabPageElements.Name = "tabPageElements";
            this.tabPageElements.Text = "Elements";
            this.tabPageElements.Controls.Add(this.tabControlDefinitionElements);
            //
            // tabPageGeneral
            //
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.Controls.Add(this.tabControlDefinitionGeneral);
            this.tabPageGeneral.Controls.Add(this.tableLayoutPanelGeneralProperties);
            //
            // dataGridViewDefinitionMechanicalProperties
            //
            this.dataGridViewDefinitionMechanicalProperties.Name = "dataGridViewDefinitionMechanicalProperties";
            this.dataGridViewDefinitionMechanicalProperties.Dock = DockStyle.Fill;
            this.dataGridViewDefinitionMechanicalProperties.AllowUserToAddRows = false;
            this.dataGridViewDefinitionMechanicalProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn10 });
            this.dataGridViewDefinitionMechanicalProperties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDefinitionMechanicalProperties_KeyDown);
            this.dataGridViewDefinitionMechanicalProperties.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewDefinitionMechanicalProperties_UserDeletingRow);
            //
            // dataGridViewTextBoxColumn8
            //
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.HeaderText = "Data Grid View Text Box Column8";
            //
            // dataGridViewTextBoxColumn10
            //
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.HeaderText = "Data Grid View Text Box Column10";
            //
            // tableLayoutPanelBlocks
            //
            this.tableLayoutPanelBlocks.Name = "tableLayoutPanelBlocks";
            this.tableLayoutPanelBlocks.Dock = DockStyle.Fill;
            this.tableLayoutPanelBlocks.Controls.Add(this.appendLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.insertLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.deleteLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.repeatLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.cutArticleLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.copyArticleLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.insertArticleLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.appendArticleLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.lengthArticle);
            this.tableLayoutPanelBlocks.Controls.Add(this.pieceArticle);
            this.tableLayoutPanelBlocks.Controls.Add(this.additionalPieceArticle);
            this.tableLayoutPanelBlocks.Controls.Add(this.AdditionalGlass);
            this.tableLayoutPanelBlocks.Controls.Add(this.callMacro);
            this.tableLayoutPanelBlocks.Controls.Add(this.editArticleLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.deleteArticleLine);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem1);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem2);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem3);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem4);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem5);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem6);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem7);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem8);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem9);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem10);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem11);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem12);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem13);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem14);
            this.tableLayoutPanelBlocks.Controls.Add(this.buttonItem15);
            //
            // tabControlDefinitionElements
            //
            this.tabControlDefinitionElements.Name = "tabControlDefinitionElements";
            this.tabControlDefinitionElements.Dock = DockStyle.Fill;
            this.tabControlDefinitionElements.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabPageDefinitionElementsPosition, this.tabPageDefinitionElementsTreatments, this.tabPageDefinitionElementsSubArticles });
            this.tabControlDefinitionElements.SelectedIndexChanged += new System.EventHandler(this.tabControlDefinitionElements_SelectedIndexChanged);
            //
            // tabPageDefinitionElementsPosition
            //
            this.tabPageDefinitionElementsPosition.Name = "tabPageDefinitionElementsPosition";
            this.tabPageDefinitionElementsPosition.Text = "Definition Elements Position";
            this.tabPageDefinitionElementsPosition.Controls.Add(this.splitContainerElements);
            //
            // tabPageDefinitionElementsTreatments
            //
            this.tabPageDefinitionElementsTreatments.Name = "tabPageDefinitionElementsTreatments";
            this.tabPageDefinitionElementsTreatments.Text = "Definition Elements Treatments";
            this.tabPageDefinitionElementsTreatments.Controls.Add(this.splitContainer1);
            //
            // splitContainer1
            //
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelTreatments);
            this.splitContainer1.Panel2.Controls.Add(this.propertyGridTreatment);
            //
            // propertyGridTreatment
            //
            this.propertyGridTreatment.Name = "propertyGridTreatment";
            this.propertyGridTreatment.Dock = DockStyle.Fill;
            //
            // tabPageDefinitionElementsSubArticles
            //
            this.tabPageDefinitionElementsSubArticles.Name = "tabPageDefinitionElementsSubArticles";
            this.tabPageDefinitionElementsSubArticles.Text = "Definition Elements Sub Articles";
            this.tabPageDefinitionElementsSubArticles.Controls.Add(this.splitContainer5);
            //
            // splitContainer5
            //
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Dock = DockStyle.Fill;
            this.splitContainer5.Panel1.Controls.Add(this.tableLayoutPanelSubArticles);
            this.splitContainer5.Panel2.Controls.Add(this.propertyGridSubarticle);
            //
            // treeViewDefinitionSubArticles
            //
            this.treeViewDefinitionSubArticles.Name = "treeViewDefinitionSubArticles";
            this.treeViewDefinitionSubArticles.Dock = DockStyle.Fill;
            this.treeViewDefinitionSubArticles.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.treeViewDefinitionSubArticles_AfterCheck);
            this.treeViewDefinitionSubArticles.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewDefinitionSubArticles_AfterSelect);
            this.treeViewDefinitionSubArticles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewDefinitionSubArticles_KeyDown);
            //
            // propertyGridSubarticle
            //
            this.propertyGridSubarticle.Name = "propertyGridSubarticle";
            this.propertyGridSubarticle.Dock = DockStyle.Fill;
            //
            // propertyGridPieceArticleElement
            //
            this.propertyGridPieceArticleElement.Name = "propertyGridPieceArticleElement";
            this.propertyGridPieceArticleElement.Dock = DockStyle.Fill;
            //
            // tableLayoutPanelTreatments
            //
            this.tableLayoutPanelTreatments.Name = "tableLayoutPanelTreatments";
            this.tableLayoutPanelTreatments.Dock = DockStyle.Fill;
            this.tableLayoutPanelTreatments.Controls.Add(this.dataGridViewDefinitionTreatments);
            this.tableLayoutPanelTreatments.Controls.Add(this.buttonShowAllTreatments);
            this.tableLayoutPanelTreatments.Controls.Add(this.buttonHideAllTreatments);
            //
            // dataGridViewDefinitionTreatments
            //
            this.dataGridViewDefinitionTreatments.Name = "dataGridViewDefinitionTreatments";
            this.dataGridViewDefinitionTreatments.Dock = DockStyle.Fill;
            this.dataGridViewDefinitionTreatments.AllowUserToAddRows = false;
            this.dataGridViewDefinitionTreatments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TreatmentsCheckBox, this.dataGridViewTextBoxColumn14, this.DefinitionTreatmentName, this.DefinitionTreatmentType, this.DefinitionTreatmentDescription });
            this.dataGridViewDefinitionTreatments.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDefinitionTreatments_CellMouseUp);
            this.dataGridViewDefinitionTreatments.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDefinitionTreatments_CellValueChanged);
            this.dataGridViewDefinitionTreatments.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewDefinitionTreatments_CurrentCellDirtyStateChanged);
            this.dataGridViewDefinitionTreatments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDefinitionTreatments_KeyDown);
            this.dataGridViewDefinitionTreatments.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewDefinitionTreatments_UserDeletingRow);
            //
            // buttonShowAllTreatments
            //
            this.buttonShowAllTreatments.Name = "buttonShowAllTreatments";
            this.buttonShowAllTreatments.Text = "Show All Treatments";
            this.buttonShowAllTreatments.Click += new System.EventHandler(this.buttonShowAllTreatments_Click);
            //
            // buttonHideAllTreatments
            //
            this.buttonHideAllTreatments.Name = "buttonHideAllTreatments";
            this.buttonHideAllTreatments.Text = "Hide All Treatments";
            this.buttonHideAllTreatments.Click += new System.EventHandler(this.buttonHideAllTreatments_Click);
            //
            // tableLayoutPanelSubArticles
            //
            this.tableLayoutPanelSubArticles.Name = "tableLayoutPanelSubArticles";
            this.tableLayoutPanelSubArticles.Dock = DockStyle.Fill;
            this.tableLayoutPanelSubArticles.Controls.Add(this.treeViewDefinitionSubArticles);
            this.tableLayoutPanelSubArticles.Controls.Add(this.buttonShowAllSubArticles);
            this.tableLayoutPanelSubArticles.Controls.Add(this.buttonHideAllSubArticles);
            //
            // buttonHideAllSubArticles
            //
            this.buttonHideAllSubArticles.Name = "buttonHideAllSubArticles";
            this.buttonHideAllSubArticles.Text = "Hide All Sub Articles";
            this.buttonHideAllSubArticles.Click += new System.EventHandler(this.buttonHideAllSubArticles_Click);
            //
            // buttonShowAllSubArticles
            //
            this.buttonShowAllSubArticles.Name = "buttonShowAllSubArticles";
            this.buttonShowAllSubArticles.Text = "Show All Sub Articles";
            this.buttonShowAllSubArticles.Click += new System.EventHandler(this.buttonShowAllSubArticles_Click);
            //
            // tableLayoutPanelGeneralProperties
            //
            this.tableLayoutPanelGeneralProperties.Name = "tableLayoutPanelGeneralProperties";
            this.tableLayoutPanelGeneralProperties.Dock = DockStyle.Top;
            this.tableLayoutPanelGeneralProperties.AutoSize = true;
            this.tableLayoutPanelGeneralProperties.ColumnCount = 2;
            this.tableLayoutPanelGeneralProperties.Controls.Add(this.tableLayoutPanelQuantity);
            this.tableLayoutPanelGeneralProperties.Controls.Add(this.groupBoxDefinitionTreatmentInsertDirection);
            //
            // TreatmentsCheckBox
            //
            this.TreatmentsCheckBox.Name = "TreatmentsCheckBox";
            this.TreatmentsCheckBox.HeaderText = "Treatments Check Box";
            //
            // dataGridViewTextBoxColumn14
            //
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.HeaderText = "Data Grid View Text Box Column14";
            //
            // DefinitionTreatmentDescription
            //
            this.DefinitionTreatmentDescription.Name = "DefinitionTreatmentDescription";
            this.DefinitionTreatmentDescription.HeaderText = "Definition Treatment Description";
            //
            // labelQuatity
            //
            this.labelQuatity.Name = "labelQuatity";
            this.labelQuatity.Text = "Quatity";
            this.labelQuatity.AutoSize = true;
            //
            // textBoxQuantity
            //
            this.textBoxQuantity.Name = "textBoxQuantity";
            //
            // buttonShowAllElements
            //
            this.buttonShowAllElements.Name = "buttonShowAllElements";
            this.buttonShowAllElements.Dock = DockStyle.Bottom;
            this.buttonShowAllElements.Text = "Show All Elements";
            this.buttonShowAllElements.Click += new System.EventHandler(this.buttonShowAllElements_Click);
            //
            // buttonHideAllElements
            //
            this.buttonHideAllElements.Name = "buttonHideAllElements";
            this.buttonHideAllElements.Dock = DockStyle.Bottom;
            this.buttonHideAllElements.Text = "Hide All Elements";
            this.buttonHideAllElements.Click += new System.EventHandler(this.buttonHideAllElements_Click);
            //
            // panelSecondaryView
            //
            this.panelSecondaryView.Name = "panelSecondaryView";
            this.panelSecondaryView.Dock = DockStyle.Right;
            this.panelSecondaryView.Controls.Add(this.panelIPV2);
            //
            // toolStripContainerDefDrawing
            //
            this.toolStripContainerDefDrawing.Name = "toolStripContainerDefDrawing";
            this.toolStripContainerDefDrawing.Dock = DockStyle.Fill;
            this.toolStripContainerDefDrawing.ContentPanel.Controls.Add(this.panelIPV1);
            this.toolStripContainerDefDrawing.ContentPanel.Controls.Add(this.panelDefinitionProfileDrawing3DCoord);
            this.toolStripContainerDefDrawing.ContentPanel.Controls.Add(this.flowLayoutPanelPosition);
            this.toolStripContainerDefDrawing.TopToolStripPanel.Controls.Add(this.toolStripDefDrawing);
            //
            // panelDefinitionProfileDrawing3DCoord
            //
            this.panelDefinitionProfileDrawing3DCoord.Name = "panelDefinitionProfileDrawing3DCoord";
            this.panelDefinitionProfileDrawing3DCoord.Dock = DockStyle.Left;
            this.panelDefinitionProfileDrawing3DCoord.Controls.Add(this.m_DefinitionProfileDrawing3DCoord);
            //
            // flowLayoutPanelPosition
            //
            this.flowLayoutPanelPosition.Name = "flowLayoutPanelPosition";
            this.flowLayoutPanelPosition.Dock = DockStyle.Bottom;
            this.flowLayoutPanelPosition.Controls.Add(this.labelX);
            this.flowLayoutPanelPosition.Controls.Add(this.textBoxX);
            this.flowLayoutPanelPosition.Controls.Add(this.labelY);
            this.flowLayoutPanelPosition.Controls.Add(this.textBoxY);
            this.flowLayoutPanelPosition.Controls.Add(this.labelZ);
            this.flowLayoutPanelPosition.Controls.Add(this.textBoxZ);
            //
            // labelX
            //
            this.labelX.Name = "labelX";
            this.labelX.Text = "X";
            this.labelX.AutoSize = true;
            //
            // textBoxX
            //
            this.textBoxX.Name = "textBoxX";
            //
            // labelY
            //
            this.labelY.Name = "labelY";
            this.labelY.Text = "Y";
            this.labelY.AutoSize = true;
            //
            // textBoxY
            //
            this.textBoxY.Name = "textBoxY";
            //
            // labelZ
            //
            this.labelZ.Name = "labelZ";
            this.labelZ.Text = "Z";
            this.labelZ.AutoSize = true;
            //
            // textBoxZ
            //
            this.textBoxZ.Name = "textBoxZ";
            //
            // toolStripDefDrawing
            //
            this.toolStripDefDrawing.Name = "toolStripDefDrawing";
            this.toolStripDefDrawing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.buttonDefinition3D_ZoomWindow, this.buttonDefinition3D_ZoomLimits, this.buttonDefinition3D_Hidden, this.buttonDefinition3D_CoordSystem, this.buttonDefinition3D_Rotate, this.buttonDefinition3D_Translate, this.buttonDefinition3D_ArrowsZoom, this.buttonDefinition3D_View_Outside, this.buttonDefinition3D_View_Inside, this.buttonDefinition3D_View_Top, this.buttonDefinition3D_View_Bottom, this.buttonDefinition3D_View_Front, this.buttonDefinition3D_View_Back, this.buttonDefinition3D_ShowOppositeProfile, this.textBoxOppositeDistance, this.toolStripButtonShowAllViews, this.toolStripDropDownButtonDefinitionArticleSide });
            //
            // buttonDefinition3D_ZoomWindow
            //
            this.buttonDefinition3D_ZoomWindow.Name = "buttonDefinition3D_ZoomWindow";
            this.buttonDefinition3D_ZoomWindow.Text = "Definition3 D Zoom Window";
            this.buttonDefinition3D_ZoomWindow.Click += new System.EventHandler(this.buttonDefinition3D_ZoomWindow_Click);
            //
            // buttonDefinition3D_ZoomLimits
            //
            this.buttonDefinition3D_ZoomLimits.Name = "buttonDefinition3D_ZoomLimits";
            this.buttonDefinition3D_ZoomLimits.Text = "Definition3 D Zoom Limits";
            this.buttonDefinition3D_ZoomLimits.Click += new System.EventHandler(this.buttonDefinition3D_ZoomLimits_Click);
            //
            // buttonDefinition3D_Hidden
            //
            this.buttonDefinition3D_Hidden.Name = "buttonDefinition3D_Hidden";
            this.buttonDefinition3D_Hidden.Text = "Definition3 D Hidden";
            //
            // buttonDefinition3D_CoordSystem
            //
            this.buttonDefinition3D_CoordSystem.Name = "buttonDefinition3D_CoordSystem";
            this.buttonDefinition3D_CoordSystem.Text = "Definition3 D Coord System";
            this.buttonDefinition3D_CoordSystem.Click += new System.EventHandler(this.buttonDefinition3D_CoordSystem_Click);
            //
            // buttonDefinition3D_Rotate
            //
            this.buttonDefinition3D_Rotate.Name = "buttonDefinition3D_Rotate";
            this.buttonDefinition3D_Rotate.Text = "Definition3 D Rotate";
            this.buttonDefinition3D_Rotate.Click += new System.EventHandler(this.buttonDefinition3D_Rotate_Click);
            //
            // buttonDefinition3D_Translate
            //
            this.buttonDefinition3D_Translate.Name = "buttonDefinition3D_Translate";
            this.buttonDefinition3D_Translate.Text = "Definition3 D Translate";
            this.buttonDefinition3D_Translate.Click += new System.EventHandler(this.buttonDefinition3D_Translate_Click);
            //
            // buttonDefinition3D_ArrowsZoom
            //
            this.buttonDefinition3D_ArrowsZoom.Name = "buttonDefinition3D_ArrowsZoom";
            this.buttonDefinition3D_ArrowsZoom.Text = "Definition3 D Arrows Zoom";
            this.buttonDefinition3D_ArrowsZoom.Click += new System.EventHandler(this.buttonDefinition3D_ArrowsZoom_Click);
            //
            // buttonDefinition3D_View_Outside
            //
            this.buttonDefinition3D_View_Outside.Name = "buttonDefinition3D_View_Outside";
            this.buttonDefinition3D_View_Outside.Text = "Definition3 D View Outside";
            this.buttonDefinition3D_View_Outside.Click += new System.EventHandler(this.buttonDefinition3D_View_Outside_Click);
            //
            // buttonDefinition3D_View_Inside
            //
            this.buttonDefinition3D_View_Inside.Name = "buttonDefinition3D_View_Inside";
            this.buttonDefinition3D_View_Inside.Text = "Definition3 D View Inside";
            this.buttonDefinition3D_View_Inside.Click += new System.EventHandler(this.buttonDefinition3D_View_Inside_Click);
            //
            // buttonDefinition3D_View_Top
            //
            this.buttonDefinition3D_View_Top.Name = "buttonDefinition3D_View_Top";
            this.buttonDefinition3D_View_Top.Text = "Definition3 D View Top";
            this.buttonDefinition3D_View_Top.Click += new System.EventHandler(this.buttonDefinition3D_View_Top_Click);
            //
            // buttonDefinition3D_View_Bottom
            //
            this.buttonDefinition3D_View_Bottom.Name = "buttonDefinition3D_View_Bottom";
            this.buttonDefinition3D_View_Bottom.Text = "Definition3 D View Bottom";
            this.buttonDefinition3D_View_Bottom.Click += new System.EventHandler(this.buttonDefinition3D_View_Bottom_Click);
            //
            // buttonDefinition3D_View_Front
            //
            this.buttonDefinition3D_View_Front.Name = "buttonDefinition3D_View_Front";
            this.buttonDefinition3D_View_Front.Text = "Definition3 D View Front";
            this.buttonDefinition3D_View_Front.Click += new System.EventHandler(this.buttonDefinition3D_View_Front_Click);
            //
            // buttonDefinition3D_View_Back
            //
            this.buttonDefinition3D_View_Back.Name = "buttonDefinition3D_View_Back";
            this.buttonDefinition3D_View_Back.Text = "Definition3 D View Back";
            this.buttonDefinition3D_View_Back.Click += new System.EventHandler(this.buttonDefinition3D_View_Back_Click);
            //
            // buttonDefinition3D_ShowOppositeProfile
            //
            this.buttonDefinition3D_ShowOppositeProfile.Name = "buttonDefinition3D_ShowOppositeProfile";
            this.buttonDefinition3D_ShowOppositeProfile.Text = "Definition3 D Show Opposite Profile";
            this.buttonDefinition3D_ShowOppositeProfile.Click += new System.EventHandler(this.buttonDefinition3D_ShowOppositeProfile_Click);
            //
            // textBoxOppositeDistance
            //
            this.textBoxOppositeDistance.Name = "textBoxOppositeDistance";
            //
            // toolStripButtonShowAllViews
            //
            this.toolStripButtonShowAllViews.Name = "toolStripButtonShowAllViews";
            this.toolStripButtonShowAllViews.Text = "Button Show All Views";
            this.toolStripButtonShowAllViews.Click += new System.EventHandler(this.toolStripButtonShowAllViews_Click);
            //
            // toolStripDropDownButtonDefinitionArticleSide
            //
            this.toolStripDropDownButtonDefinitionArticleSide.Name = "toolStripDropDownButtonDefinitionArticleSide";
            this.toolStripDropDownButtonDefinitionArticleSide.Text = "Drop Down Button Definition Article Side";
            this.toolStripDropDownButtonDefinitionArticleSide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripMenuItem6 });
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Menu Item1";
            this.toolStripMenuItem1.Image = (Image)resources.GetObject("toolStripMenuItem1.Image");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Menu Item2";
            this.toolStripMenuItem2.Image = (Image)resources.GetObject("toolStripMenuItem2.Image");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Menu Item3";
            this.toolStripMenuItem3.Image = (Image)resources.GetObject("toolStripMenuItem3.Image");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "Menu Item4";
            this.toolStripMenuItem4.Image = (Image)resources.GetObject("toolStripMenuItem4.Image");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "Menu Item5";
            this.toolStripMenuItem5.Image = (Image)resources.GetObject("toolStripMenuItem5.Image");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "Menu Item6";
            this.toolStripMenuItem6.Image = (Image)resources.GetObject("toolStripMenuItem6.Image");
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            //
            // Header
            //
            this.Header.Name = "Header";
            this.Header.Dock = DockStyle.Top;
            this.Header.Controls.Add(this.panelTemplate);
            this.Header.Controls.Add(this.buttonUpateAllDrawing);
            this.Header.Controls.Add(this.buttonSwitchView);
            //
            // Content
            //
            this.Content.Name = "Content";
            this.Content.Dock = DockStyle.Fill;
            this.Content.Controls.Add(this.tabControlMain);
            //
            // panelIPAVariablesSecondary
            //
            this.panelIPAVariablesSecondary.Name = "panelIPAVariablesSecondary";
            this.panelIPAVariablesSecondary.Dock = DockStyle.Fill;
            this.panelIPAVariablesSecondary.Controls.Add(this.splitContainerIPAVariablesSecondary);
            //
            // expandableSplitterDxfUserVariables
            //
            this.expandableSplitterDxfUserVariables.Name = "expandableSplitterDxfUserVariables";
            this.expandableSplitterDxfUserVariables.Dock = DockStyle.Fill;
            this.expandableSplitterDxfUserVariables.Panel1.Controls.Add(this.panelDxfVariables);
            this.expandableSplitterDxfUserVariables.Panel2.Controls.Add(this.panelIPAVariablesSecondary);
            this.expandableSplitterDxfUserVariables.DoubleClick += new System.EventHandler(this.expandableSplitterDxfUserVariables_DoubleClick);
            //
            // checkBoxCanBeMirrored
            //
            this.checkBoxCanBeMirrored.Name = "checkBoxCanBeMirrored";
            this.checkBoxCanBeMirrored.Text = "Can Be Mirrored";
            this.checkBoxCanBeMirrored.Enter += new System.EventHandler(this.profileInformationControl_Enter);
            this.checkBoxCanBeMirrored.Leave += new System.EventHandler(this.profileInformationControl_Leave);
            //
            // panelCrosssectionTurnAngle
            //
            this.panelCrosssectionTurnAngle.Name = "panelCrosssectionTurnAngle";
            this.panelCrosssectionTurnAngle.Controls.Add(this.textBoxCrossSectionAngle);
            this.panelCrosssectionTurnAngle.Controls.Add(this.labelCrosssectionTurnAngleSign);
            //
            // labelCrosssectionTurnAngleSign
            //
            this.labelCrosssectionTurnAngleSign.Name = "labelCrosssectionTurnAngleSign";
            this.labelCrosssectionTurnAngleSign.Dock = DockStyle.Right;
            this.labelCrosssectionTurnAngleSign.Text = "Crosssection Turn Angle Sign";
            this.labelCrosssectionTurnAngleSign.AutoSize = true;
            //
            // tableLayoutPanelQuantity
            //
            this.tableLayoutPanelQuantity.Name = "tableLayoutPanelQuantity";
            this.tableLayoutPanelQuantity.Dock = DockStyle.Fill;
            this.tableLayoutPanelQuantity.ColumnCount = 2;
            this.tableLayoutPanelQuantity.Controls.Add(this.labelQuatity);
            this.tableLayoutPanelQuantity.Controls.Add(this.textBoxQuantity);
            //
            // toolStripDefinitionSubArticleDisable
            //
            this.toolStripDefinitionSubArticleDisable.Name = "toolStripDefinitionSubArticleDisable";
            this.toolStripDefinitionSubArticleDisable.Text = "Definition Sub Article Disable";
            this.toolStripDefinitionSubArticleDisable.Click += new System.EventHandler(this.toolStripDefinitionSubArticleDisable_Click);
            //
            // toolStripDefinitionSubArticleCopy
            //
            this.toolStripDefinitionSubArticleCopy.Name = "toolStripDefinitionSubArticleCopy";
            this.toolStripDefinitionSubArticleCopy.Text = "Definition Sub Article Copy";
            this.toolStripDefinitionSubArticleCopy.Click += new System.EventHandler(this.toolStripDefinitionSubArticleCopy_Click);
            //
            // toolStripDefinitionSubArticlePaste
            //
            this.toolStripDefinitionSubArticlePaste.Name = "toolStripDefinitionSubArticlePaste";
            this.toolStripDefinitionSubArticlePaste.Text = "Definition Sub Article Paste";
            this.toolStripDefinitionSubArticlePaste.Click += new System.EventHandler(this.toolStripDefinitionSubArticlePaste_Click);
            //
            // toolStripDefinitionSubArticleEnable
            //
            this.toolStripDefinitionSubArticleEnable.Name = "toolStripDefinitionSubArticleEnable";
            this.toolStripDefinitionSubArticleEnable.Text = "Definition Sub Article Enable";
            this.toolStripDefinitionSubArticleEnable.Click += new System.EventHandler(this.toolStripDefinitionSubArticleEnable_Click);
            //
            // contextMenuStripDefinitionVariables
            //
            this.contextMenuStripDefinitionVariables.Name = "contextMenuStripDefinitionVariables";
            this.contextMenuStripDefinitionVariables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripDefinitionVariablesReset, this.toolStripDefinitionVariablesAddActionVariable, this.toolStripDefinitionVariablesEditActionVariable });
            //
            // toolStripDefinitionVariablesReset
            //
            this.toolStripDefinitionVariablesReset.Name = "toolStripDefinitionVariablesReset";
            this.toolStripDefinitionVariablesReset.Text = "Definition Variables Reset";
            //
            // toolStripDefinitionVariablesAddActionVariable
            //
            this.toolStripDefinitionVariablesAddActionVariable.Name = "toolStripDefinitionVariablesAddActionVariable";
            this.toolStripDefinitionVariablesAddActionVariable.Text = "Definition Variables Add Action Variable";
            this.toolStripDefinitionVariablesAddActionVariable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripTextBox22 });
            //
            // toolStripDefinitionVariablesEditActionVariable
            //
            this.toolStripDefinitionVariablesEditActionVariable.Name = "toolStripDefinitionVariablesEditActionVariable";
            this.toolStripDefinitionVariablesEditActionVariable.Text = "Definition Variables Edit Action Variable";
            //
            // contextMenuStripElement
            //
            this.contextMenuStripElement.Name = "contextMenuStripElement";
            this.contextMenuStripElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripElementAdd, this.toolStripElementDelete, this.toolStripSeparator3, this.toolStripElementDisable, this.toolStripElementEnable, this.toolStripElementCopy, this.toolStripElementPaste });
            this.contextMenuStripElement.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripElement_Opening);
            //
            // toolStripElementAdd
            //
            this.toolStripElementAdd.Name = "toolStripElementAdd";
            this.toolStripElementAdd.Text = "Element Add";
            this.toolStripElementAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripTextBox2 });
            //
            // elementStyleRegular
            //
            this.elementStyleRegular.Name = "elementStyleRegular";
            //
            // elementStyleStrikeout
            //
            this.elementStyleStrikeout.Name = "elementStyleStrikeout";
            //
            // elementStyleStrikeoutGray
            //
            this.elementStyleStrikeoutGray.Name = "elementStyleStrikeoutGray";
            //
            // elementStyleRegularGray
            //
            this.elementStyleRegularGray.Name = "elementStyleRegularGray";
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            //
            // toolStripElementDelete
            //
            this.toolStripElementDelete.Name = "toolStripElementDelete";
            this.toolStripElementDelete.Text = "Element Delete";
            //
            // toolStripTextBox2
            //
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.TextChanged += new System.EventHandler(this.toolStripTextBox2_TextChanged);
            //
            // toolStripTextBox22
            //
            this.toolStripTextBox22.Name = "toolStripTextBox22";
            this.toolStripTextBox22.TextChanged += new System.EventHandler(this.toolStripTextBox22_TextChanged);
            //
            // toolStripDefinitionSubArticleEdit
            //
            this.toolStripDefinitionSubArticleEdit.Name = "toolStripDefinitionSubArticleEdit";
            this.toolStripDefinitionSubArticleEdit.Text = "Definition Sub Article Edit";
            this.toolStripDefinitionSubArticleEdit.Click += new System.EventHandler(this.toolStripDefinitionSubArticleEdit_Click);
            //
            // panelDxfVariables
            //
            this.panelDxfVariables.Name = "panelDxfVariables";
            this.panelDxfVariables.Dock = DockStyle.Fill;
            this.panelDxfVariables.Controls.Add(this.tableLayoutPanelDxfVariables);
            //
            // tableLayoutPanelDxfVariables
            //
            this.tableLayoutPanelDxfVariables.Name = "tableLayoutPanelDxfVariables";
            this.tableLayoutPanelDxfVariables.Dock = DockStyle.Fill;
            this.tableLayoutPanelDxfVariables.Controls.Add(this.tableLayoutPanelLoadDXF);
            this.tableLayoutPanelDxfVariables.Controls.Add(this.dataGridViewDefinitionVariables);
            this.tableLayoutPanelDxfVariables.Controls.Add(this.panelButtonsIPAVariable);
            //
            // dataGridViewDefinitionVariables
            //
            this.dataGridViewDefinitionVariables.Name = "dataGridViewDefinitionVariables";
            this.dataGridViewDefinitionVariables.Dock = DockStyle.Fill;
            this.dataGridViewDefinitionVariables.AllowUserToAddRows = false;
            this.dataGridViewDefinitionVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6 });
            this.dataGridViewDefinitionVariables.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellLeave);
            this.dataGridViewDefinitionVariables.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDefinitionVariables_CellMouseDown);
            this.dataGridViewDefinitionVariables.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDefinitionVariables_ColumnHeaderMouseClick);
            this.dataGridViewDefinitionVariables.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDefinitionVariables_KeyUp);
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.HeaderText = "Data Grid View Text Box Column4";
            //
            // dataGridViewTextBoxColumn5
            //
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.HeaderText = "Data Grid View Text Box Column5";
            //
            // dataGridViewTextBoxColumn6
            //
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.HeaderText = "Data Grid View Text Box Column6";
            //
            // buttonLoadDxf
            //
            this.buttonLoadDxf.Name = "buttonLoadDxf";
            this.buttonLoadDxf.Text = "Load Dxf";
            //
            // textBoxDxfFileName
            //
            this.textBoxDxfFileName.Name = "textBoxDxfFileName";
            this.textBoxDxfFileName.Dock = DockStyle.Fill;
            //
            // panelButtonsIPAVariable
            //
            this.panelButtonsIPAVariable.Name = "panelButtonsIPAVariable";
            this.panelButtonsIPAVariable.Dock = DockStyle.Fill;
            this.panelButtonsIPAVariable.Controls.Add(this.tableLayoutPanelButtonsIPAVariable);
            //
            // buttonResetAllVariables
            //
            this.buttonResetAllVariables.Name = "buttonResetAllVariables";
            this.buttonResetAllVariables.Text = "Reset All Variables";
            //
            // toolStripElementDisable
            //
            this.toolStripElementDisable.Name = "toolStripElementDisable";
            this.toolStripElementDisable.Text = "Element Disable";
            //
            // toolStripElementEnable
            //
            this.toolStripElementEnable.Name = "toolStripElementEnable";
            this.toolStripElementEnable.Text = "Element Enable";
            //
            // toolStripElementCopy
            //
            this.toolStripElementCopy.Name = "toolStripElementCopy";
            this.toolStripElementCopy.Text = "Element Copy";
            this.toolStripElementCopy.Click += new System.EventHandler(this.toolStripElementCopy_Click);
            //
            // toolStripElementPaste
            //
            this.toolStripElementPaste.Name = "toolStripElementPaste";
            this.toolStripElementPaste.Text = "Element Paste";
            this.toolStripElementPaste.Click += new System.EventHandler(this.toolStripElementPaste_Click);
            //
            // groupBoxArticleCase
            //
            this.groupBoxArticleCase.Name = "groupBoxArticleCase";
            this.groupBoxArticleCase.Dock = DockStyle.Fill;
            this.groupBoxArticleCase.Text = "Article Case";
            this.groupBoxArticleCase.Controls.Add(this.radioButtonArtCaseStandard);
            this.groupBoxArticleCase.Controls.Add(this.radioButtonArtCaseAlternative);
            this.groupBoxArticleCase.Controls.Add(this.buttonRemoveDrawingArticleCase);
            this.groupBoxArticleCase.Controls.Add(this.buttonArticleCaseHelp);
            //
            // buttonRemoveDrawingArticleCase
            //
            this.buttonRemoveDrawingArticleCase.Name = "buttonRemoveDrawingArticleCase";
            this.buttonRemoveDrawingArticleCase.Dock = DockStyle.Bottom;
            this.buttonRemoveDrawingArticleCase.Text = "Remove Drawing Article Case";
            this.buttonRemoveDrawingArticleCase.Click += new System.EventHandler(this.buttonRemoveDrawingArticleCase_Click);
            //
            // buttonArticleCaseHelp
            //
            this.buttonArticleCaseHelp.Name = "buttonArticleCaseHelp";
            this.buttonArticleCaseHelp.Dock = DockStyle.Bottom;
            this.buttonArticleCaseHelp.Text = "Article Case Help";
            this.buttonArticleCaseHelp.Click += new System.EventHandler(this.buttonArticleCaseHelp_Click);
            //
            // radioButtonArtCaseAlternative
            //
            this.radioButtonArtCaseAlternative.Name = "radioButtonArtCaseAlternative";
            this.radioButtonArtCaseAlternative.Dock = DockStyle.Top;
            this.radioButtonArtCaseAlternative.Text = "Art Case Alternative";
            //
            // radioButtonArtCaseStandard
            //
            this.radioButtonArtCaseStandard.Name = "radioButtonArtCaseStandard";
            this.radioButtonArtCaseStandard.Dock = DockStyle.Top;
            this.radioButtonArtCaseStandard.Text = "Art Case Standard";
            //
            // tableLayoutPanelAlternative
            //
            this.tableLayoutPanelAlternative.Name = "tableLayoutPanelAlternative";
            this.tableLayoutPanelAlternative.Dock = DockStyle.Fill;
            this.tableLayoutPanelAlternative.ColumnCount = 2;
            this.tableLayoutPanelAlternative.Controls.Add(this.textBoxMirroredAlternative);
            this.tableLayoutPanelAlternative.Controls.Add(this.ButtonSelectAlternative);
            this.tableLayoutPanelAlternative.Controls.Add(this.labelLoadAlterArt);
            this.tableLayoutPanelAlternative.Controls.Add(this.buttonAlterArticleDrawingLoad);
            //
            // ButtonSelectAlternative
            //
            this.ButtonSelectAlternative.Name = "ButtonSelectAlternative";
            this.ButtonSelectAlternative.Text = "Button Select Alternative";
            this.ButtonSelectAlternative.Click += new System.EventHandler(this.ButtonSelectAlternative_Click);
            this.ButtonSelectAlternative.MouseEnter += new System.EventHandler(this.ButtonSelectAlternative_MouseEnter);
            this.ButtonSelectAlternative.MouseLeave += new System.EventHandler(this.ButtonSelectAlternative_MouseLeave);
            //
            // textBoxMirroredAlternative
            //
            this.textBoxMirroredAlternative.Name = "textBoxMirroredAlternative";
            //
            // dataGridViewTextBoxColumn12
            //
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.HeaderText = "Data Grid View Text Box Column12";
            //
            // isVisibleCheckBoxColumn
            //
            this.isVisibleCheckBoxColumn.Name = "isVisibleCheckBoxColumn";
            this.isVisibleCheckBoxColumn.HeaderText = "Is Visible Check Box Column";
            //
            // dataGridViewTextBoxColumn13
            //
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.HeaderText = "Data Grid View Text Box Column13";
            //
            // labelLoadAlterArt
            //
            this.labelLoadAlterArt.Name = "labelLoadAlterArt";
            this.labelLoadAlterArt.Text = "Load Alter Art";
            this.labelLoadAlterArt.AutoSize = true;
            //
            // buttonAlterArticleDrawingLoad
            //
            this.buttonAlterArticleDrawingLoad.Name = "buttonAlterArticleDrawingLoad";
            this.buttonAlterArticleDrawingLoad.Text = "Alter Article Drawing Load";
            this.buttonAlterArticleDrawingLoad.Click += new System.EventHandler(this.buttonAltArticleLoad_Click);
            //
            // groupBoxMirror
            //
            this.groupBoxMirror.Name = "groupBoxMirror";
            this.groupBoxMirror.Dock = DockStyle.Fill;
            this.groupBoxMirror.Text = "Mirror";
            this.groupBoxMirror.Controls.Add(this.tableLayoutPanelAlternative);
            //
            // tableLayoutPanelLoadDXF
            //
            this.tableLayoutPanelLoadDXF.Name = "tableLayoutPanelLoadDXF";
            this.tableLayoutPanelLoadDXF.Dock = DockStyle.Fill;
            this.tableLayoutPanelLoadDXF.ColumnCount = 2;
            this.tableLayoutPanelLoadDXF.Controls.Add(this.textBoxDxfFileName);
            this.tableLayoutPanelLoadDXF.Controls.Add(this.buttonLoadDxf);
            //
            // tableLayoutPanelButtonsIPAVariable
            //
            this.tableLayoutPanelButtonsIPAVariable.Name = "tableLayoutPanelButtonsIPAVariable";
            this.tableLayoutPanelButtonsIPAVariable.Dock = DockStyle.Fill;
            this.tableLayoutPanelButtonsIPAVariable.Controls.Add(this.buttonResetAllVariables);
            //
            // contextMenuStripSubArticle
            //
            this.contextMenuStripSubArticle.Name = "contextMenuStripSubArticle";
            this.contextMenuStripSubArticle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripDefinitionSubArticleAdd, this.toolStripDefinitionSubArticleEdit, this.toolStripDefinitionSubArticleDelete, this.toolStripDefinitionSubArticleDisable, this.toolStripDefinitionSubArticleEnable, this.toolStripDefinitionSubArticleCopy, this.toolStripDefinitionSubArticlePaste });
            this.contextMenuStripSubArticle.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSubArticle_Opening);
            //
            // contextMenuStripTreatment
            //
            this.contextMenuStripTreatment.Name = "contextMenuStripTreatment";
            //
            // m_DefinitionProfileDrawing3D
            //
            this.m_DefinitionProfileDrawing3D.Name = "m_DefinitionProfileDrawing3D";
            this.m_DefinitionProfileDrawing3D.Dock = DockStyle.Fill;
            //
            // m_DefinitionProfileDrawing3DCoord
            //
            this.m_DefinitionProfileDrawing3DCoord.Name = "m_DefinitionProfileDrawing3DCoord";
            this.m_DefinitionProfileDrawing3DCoord.Dock = DockStyle.Fill;
            //
            // m_DefinitionDxf
            //
            this.m_DefinitionDxf.Name = "m_DefinitionDxf";
            this.m_DefinitionDxf.Dock = DockStyle.Fill;
            //
            // The grids' context menus, the variable grid's columns and the sub-article tree's styles
            //
            this.dataGridViewDefinitionVariables.AutoGenerateColumns = false;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Expression";
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Value";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewDefinitionMechanicalProperties.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDefinitionTreatments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPieceArticleElements.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDefinitionVariables.ContextMenuStrip = this.contextMenuStripDefinitionVariables;
            this.dataGridViewDefinitionMechanicalProperties.ContextMenuStrip = this.contextMenuStripMechanicalProperties;
            this.dataGridViewPieceArticleElements.ContextMenuStrip = this.contextMenuStripElement;
            this.dataGridViewDefinitionTreatments.ContextMenuStrip = this.contextMenuStripTreatment;
            this.treeViewDefinitionSubArticles.ContextMenuStrip = this.contextMenuStripSubArticle;
            this.elementStyleRegular.Name = "elementStyleRegular";
            this.elementStyleRegular.TextColor = Color.Black;
            this.elementStyleRegularGray.Name = "elementStyleRegularGray";
            this.elementStyleRegularGray.TextColor = Color.Gray;
            this.elementStyleStrikeout.Name = "elementStyleStrikeout";
            this.elementStyleStrikeout.TextColor = Color.Black;
            this.elementStyleStrikeout.Font = new Font(SystemFonts.DefaultFont, FontStyle.Strikeout);
            this.elementStyleStrikeoutGray.Name = "elementStyleStrikeoutGray";
            this.elementStyleStrikeoutGray.TextColor = Color.Gray;
            this.elementStyleStrikeoutGray.Font = new Font(SystemFonts.DefaultFont, FontStyle.Strikeout);
            this.treeViewDefinitionSubArticles.Styles.AddRange(new DevComponents.DotNetBar.ElementStyle[] { this.elementStyleRegular, this.elementStyleRegularGray, this.elementStyleStrikeout, this.elementStyleStrikeoutGray });
            this.imageList1.Images.AddRange(new Image[] { this.toolStripMenuItem1.Image, this.toolStripMenuItem2.Image, this.toolStripMenuItem3.Image, this.toolStripMenuItem4.Image, this.toolStripMenuItem5.Image, this.toolStripMenuItem6.Image });
            this.m_DefinitionProfileDrawing3D.Name = "m_DefinitionProfileDrawing3D";
            this.m_DefinitionProfileDrawing3DCoord.Size = new Size(120, 120);
            this.panelDefinitionProfileDrawing3DCoord.Width = 120;
            this.panelSecondaryView.Width = 240;
            this.flowLayoutPanelPosition.AutoSize = true;
            //
            // Dlg_WU_IPA
            //
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "Dlg_WU_IPA";
            this.Size = new Size(1034, 701);
            this.Controls.Add(this.Content);
            this.Controls.Add(this.Header);
            this.contextMenuStripTreatment.ResumeLayout(false);
            this.contextMenuStripSubArticle.ResumeLayout(false);
            this.tableLayoutPanelButtonsIPAVariable.ResumeLayout(false);
            this.tableLayoutPanelLoadDXF.ResumeLayout(false);
            this.groupBoxMirror.ResumeLayout(false);
            this.tableLayoutPanelAlternative.ResumeLayout(false);
            this.groupBoxArticleCase.ResumeLayout(false);
            this.panelButtonsIPAVariable.ResumeLayout(false);
            this.tableLayoutPanelDxfVariables.ResumeLayout(false);
            this.panelDxfVariables.ResumeLayout(false);
            this.contextMenuStripElement.ResumeLayout(false);
            this.contextMenuStripDefinitionVariables.ResumeLayout(false);
            this.tableLayoutPanelQuantity.ResumeLayout(false);
            this.panelCrosssectionTurnAngle.ResumeLayout(false);
            this.expandableSplitterDxfUserVariables.ResumeLayout(false);
            this.panelIPAVariablesSecondary.ResumeLayout(false);
            this.Content.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.toolStripDefDrawing.ResumeLayout(false);
            this.flowLayoutPanelPosition.ResumeLayout(false);
            this.panelDefinitionProfileDrawing3DCoord.ResumeLayout(false);
            this.toolStripContainerDefDrawing.ResumeLayout(false);
            this.panelSecondaryView.ResumeLayout(false);
            this.tableLayoutPanelGeneralProperties.ResumeLayout(false);
            this.tableLayoutPanelSubArticles.ResumeLayout(false);
            this.tableLayoutPanelTreatments.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.tabPageDefinitionElementsSubArticles.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPageDefinitionElementsTreatments.ResumeLayout(false);
            this.tabPageDefinitionElementsPosition.ResumeLayout(false);
            this.tabControlDefinitionElements.ResumeLayout(false);
            this.tableLayoutPanelBlocks.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageElements.ResumeLayout(false);
            this.tabControlDefinitionAdvanced.ResumeLayout(false);
            this.splitContainerElements.ResumeLayout(false);
            this.panelProfilePosZ.ResumeLayout(false);
            this.panelProfilePosY.ResumeLayout(false);
            this.panelProfilePosX.ResumeLayout(false);
            this.panelProfileId.ResumeLayout(false);
            this.tableLayoutPanelProfConf.ResumeLayout(false);
            this.tableLayoutPanelProfileConfigurationSash.ResumeLayout(false);
            this.tableLayoutPanelProfileConfigurationFrame.ResumeLayout(false);
            this.tableLayoutPanelProfileConfigurationMain.ResumeLayout(false);
            this.panelMainView.ResumeLayout(false);
            this.contextMenuStripMechanicalProperties.ResumeLayout(false);
            this.splitContainerMechanicalProperties.ResumeLayout(false);
            this.tabPageDefinitionGeneralMechanicalProperties.ResumeLayout(false);
            this.panelTemplate.ResumeLayout(false);
            this.tableLayoutPanelIPAVariablesSecondary.ResumeLayout(false);
            this.tabPageDefinitionGeneralProfileConfiguration.ResumeLayout(false);
            this.tabPageArticleDefinition.ResumeLayout(false);
            this.groupBoxDefinitionTreatmentInsertDirection.ResumeLayout(false);
            this.tabControlDefinitionGeneral.ResumeLayout(false);
            this.panelMainViewContainer.ResumeLayout(false);
            this.expandableSplitterIPAAdvanced.ResumeLayout(false);
            this.panelMainContainer.ResumeLayout(false);
            this.panelIPAVariables.ResumeLayout(false);
            this.expandableSplitterVariables.ResumeLayout(false);
            this.panelIPV2.ResumeLayout(false);
            this.panelIPV1.ResumeLayout(false);
            this.panelIPAAdvanced.ResumeLayout(false);
            this.splitContainerIPAVariablesSecondary.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
