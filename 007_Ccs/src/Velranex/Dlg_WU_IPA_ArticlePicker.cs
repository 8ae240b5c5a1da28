/*
 * Lets the user pick one piece article or one length article from a group tree, with a preview
 * beside it. The constructor reads a mode flag and takes either the piece or the length lists,
 * groups and root group from the IPA manager. It also allocates native drawing buffers and hands
 * them to draw-view controls. FillArticleTreeView clears the tree, asks the IPA manager to prepare
 * its lists and builds nodes from the root group. Tree selection, search, resizing and the filter
 * checkboxes then lead to UpdateDrawings, all gated by m_canUpdate. OK returns DialogResult.Yes
 * only for a selected leaf, which SelNode exposes, and Dispose frees the native buffers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.AdvTree;

using Kernel.dotnet;

using Presentation.Winforms.ReportGenerator;
using Presentation.Winforms.CustomControls;

namespace Velranex
{
    public partial class Dlg_WU_IPA_ArticlePicker : System.Windows.Forms.Form
    {
        /// <summary>
        /// Taken from m_pManager in the constructor; it supplies the article lists and groups and
        /// is asked to prepare them before each tree build.
        /// </summary>
        private HN_IPA_Manager m_IpaManager;
        private HN_Manager m_pManager;
        /// <summary>
        /// Fixed in the constructor: true selects the piece-article lists, filters and picture
        /// preview, and false the length-article lists and profile drawing.
        /// </summary>
        private bool m_bShowPieceArticles;
        private HN_CbxPermanentDataItem m_pArticleListData;
        private HN_List m_pArticles;
        private HN_GroupList m_pGroupList;
        private HN_Group m_pArticleRootGroup;
        private HN_Group m_pArticleUserGroup;
        /// <summary>
        /// Leaf or group last chosen through the tree or the search box; OK and SelNode read it,
        /// and the filter handler clears it while the tree is rebuilt.
        /// </summary>
        private HN_TreeNode m_pSelNode;
        private PictureBox m_ArticlePicBox;
        private PictureBox m_ArticleViewBox;
        /// <summary>
        /// Native buffer allocated only in length mode by CompleteDialogue and shown through
        /// m_ProfileDrawing; ReleaseResources passes it to Module1.ljd and then frees it with
        /// Module1.delete.
        /// </summary>
        private unsafe H_Profiles16.H_Profiles.H_Drawing* m_pProfileDrawing;
        private UserControl m_PieceArticleDrawingContainer;
        /// <summary>
        /// Native buffer allocated by the constructor in both modes and shown through
        /// m_PieceArticleDrawingContainer, which sits hidden in the lower drawing panel.
        /// </summary>
        private unsafe H_Profiles16.H_Profiles.H_Drawing* m_pPieceArticleDrawing;
        /// <summary>
        /// False until the end of the constructor; checkBoxFilter_CheckedChanged clears it while
        /// rebuilding so selection events raised by the rebuild neither overwrite m_pSelNode nor
        /// redraw.
        /// </summary>
        private bool m_canUpdate;
		private SplitContainer splitContainerVerticalMain;
        private CheckBox checkBoxWithDrawingFilter;
		private CheckBox checkBoxWithPictureFilter;
		private Label labelSearch;
		private TableLayoutPanel tableLayoutPanelTreeView;
        private AdvTree treeViewArticles;
        private DevComponents.DotNetBar.ElementStyle defaultElementStyle;
        private DevComponents.DotNetBar.ElementStyle selectedElementStyle;
        private CcsAutoCompleteTextBox searchTextBox;
        private TableLayoutPanel tableLayoutPanelRightHorizontal;
        private Panel panelButtons;
        private Button buttonOK;
        private Button buttonCancel;
        private SplitContainer splitContainerDrawing;
        private Label labelPictureInsert;
        private Label labelDrawingInsert;
        private Dlg_WU_DrawView m_ProfileDrawing;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must create the controls before CompleteDialogue adds preview
        /// controls to them; on any exception the base form is disposed and the exception rethrown.
        /// </summary>
        public unsafe Dlg_WU_IPA_ArticlePicker(HN_Manager pManager, bool bShowPieceArticles)
        {
            try
            {
                this.InitializeComponent();

                this.CompleteDialogue(bShowPieceArticles);

                this.m_pManager = pManager;

                H_Profiles16.H_Profiles.H_Drawing* p;
                HN_IPA_Manager pIpaManager = this.m_pManager.IpaManager();
                this.m_IpaManager = pIpaManager;
                this.m_bShowPieceArticles = bShowPieceArticles;
                // In piece mode the filter checkboxes are shown and raised, because they share
                // Panel1 with the fill-docked tree layout panel and would otherwise be drawn
                // beneath it.
                if (bShowPieceArticles == true)
                {
                    this.m_pArticleListData = pIpaManager.PieceArticleListData();
                    this.m_pArticles = this.m_IpaManager.PieceArticles();
                    this.m_pGroupList = this.m_IpaManager.PieceArticleGroupList();
                    this.m_pArticleRootGroup = this.m_IpaManager.PieceArticleRootGroup();
                    this.m_pArticleUserGroup = this.m_IpaManager.PieceArticleUserGroup();
                    this.m_pSelNode = null;
                    this.checkBoxWithPictureFilter.Visible = true;
                    this.checkBoxWithDrawingFilter.Visible = true;
                    this.checkBoxWithPictureFilter.BringToFront();
                    this.checkBoxWithDrawingFilter.BringToFront();
                }
                else
                {
                    this.m_pArticleListData = pIpaManager.LengthArticleListData();
                    this.m_pArticles = this.m_IpaManager.LengthArticles();
                    this.m_pGroupList = this.m_IpaManager.LengthArticleGroupList();
                    this.m_pArticleRootGroup = this.m_IpaManager.LengthArticleRootGroup();
                    this.m_pArticleUserGroup = this.m_IpaManager.LengthArticleUserGroup();
                    this.m_pSelNode = null;
                    this.checkBoxWithPictureFilter.Visible = false;
                    this.checkBoxWithDrawingFilter.Visible = false;
                }

                // The search label and box overlap the same fill-docked panel, so they are raised
                // in both modes.
                this.labelSearch.BringToFront();
                this.searchTextBox.BringToFront();

                // Raw memory the size of H_Drawing is passed to Module1.lyp; if that throws, the
                // catch frees the memory and rethrows, and a null allocation leaves p null.
                H_Profiles16.H_Profiles.H_Drawing* H_Drawing = (H_Profiles16.H_Profiles.H_Drawing*)Module1.@new((ulong)sizeof(H_Profiles16.H_Profiles.H_Drawing));
                try
                {
                    H_Profiles16.H_Profiles.H_Drawing* H_Drawing2;
                    if (H_Drawing != null)
                    {
                        H_Drawing2 = Module1.lyp(H_Drawing);
                    }
                    else
                    {
                        H_Drawing2 = null;
                    }
                    p = H_Drawing2;
                }
                catch
                {
                    if (H_Drawing != null)
                    {
                        Module1.delete(((void*)H_Drawing), unchecked((ulong)sizeof(H_Profiles16.H_Profiles.H_Drawing)));
                    }
                    throw;
                }
                this.m_pPieceArticleDrawing = p;
                this.m_PieceArticleDrawingContainer = new Dlg_WU_DrawView();

                // The later SystemColors.Control assignment replaces White, so the view ends up
                // with the control background.
                Color white = System.Drawing.Color.White;
                this.m_PieceArticleDrawingContainer.BackColor = white;
                ((Dlg_WU_DrawView)this.m_PieceArticleDrawingContainer).SetDrawing((H_Drawing*)this.m_pPieceArticleDrawing);
                Color control = System.Drawing.SystemColors.Control;
                this.m_PieceArticleDrawingContainer.BackColor = control;
                this.m_PieceArticleDrawingContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                // Starts hidden and is docked to fill Panel2 alongside the placeholder
                // labelDrawingInsert.
                this.m_PieceArticleDrawingContainer.Visible = false;
                this.splitContainerDrawing.Panel2.Controls.Add(this.m_PieceArticleDrawingContainer);

                // Redraws are enabled only once every preview control exists; TranslateControls
                // runs last, after all captions are in place.
                this.m_canUpdate = true;
                this.TranslateControls();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Returns the manager fixed in the constructor.
        /// </summary>
        public HN_IPA_Manager IpaManager()
        {
            return this.m_IpaManager;
        }
        /// <summary>
        /// Holds the node at the time of the last selection or search match; callers get a leaf
        /// only when ShowDialog returned DialogResult.Yes.
        /// </summary>
        public HN_TreeNode SelNode()
        {
            return this.m_pSelNode;
        }
        /// <summary>
        /// Called from Dispose(true). Each pointer and view field is nulled after release, so a
        /// repeated call skips it. The native buffers go through Module1.ljd before Module1.delete,
        /// with the same size used at allocation.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            PictureBox articlePicBox = this.m_ArticlePicBox;
            if (articlePicBox != null)
            {
                articlePicBox.Dispose();
                this.m_ArticlePicBox = null;
            }
            H_Profiles16.H_Profiles.H_Drawing* pProfileDrawing = this.m_pProfileDrawing;
            if (pProfileDrawing != null)
            {
                Module1.ljd(pProfileDrawing);
                Module1.delete(((void*)pProfileDrawing), unchecked((ulong)sizeof(H_Profiles16.H_Profiles.H_Drawing)));
                this.m_pProfileDrawing = null;
            }
            Dlg_WU_DrawView profileDrawing = this.m_ProfileDrawing;
            if (profileDrawing != null)
            {
                profileDrawing.Dispose();
                this.m_ProfileDrawing = null;
            }
            H_Profiles16.H_Profiles.H_Drawing* pPieceArticleDrawing = this.m_pPieceArticleDrawing;
            if (pPieceArticleDrawing != null)
            {
                Module1.ljd(pPieceArticleDrawing);
                Module1.delete(((void*)pPieceArticleDrawing), unchecked((ulong)sizeof(H_Profiles16.H_Profiles.H_Drawing)));
                this.m_pPieceArticleDrawing = null;
            }
        }
        /// <summary>
        /// The setter changes only m_pManager; m_IpaManager and the lists chosen in the constructor
        /// stay as they were.
        /// </summary>
        protected HN_Manager Manager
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
        /// <summary>
        /// Runs before m_pManager is assigned, so it touches only controls and native memory. Piece
        /// mode adds an empty, hidden, fill-docked PictureBox to Panel1. Length mode allocates a
        /// drawing buffer the same way the constructor does and hosts it in a hidden
        /// m_ProfileDrawing in Panel1. Both modes show the "no image" and "no drawing" labels as
        /// placeholders.
        /// </summary>
        private unsafe void CompleteDialogue(bool bShowPieceArticles)
        {
            if (bShowPieceArticles)
            {
                this.m_ArticlePicBox = new PictureBox();
                this.m_ArticlePicBox.Image = null;
                this.m_ArticlePicBox.Visible = false;
                this.labelPictureInsert.Visible = true;
                this.labelDrawingInsert.Visible = true;
                this.splitContainerDrawing.Panel1.Controls.Add(this.m_ArticlePicBox);
                this.m_ArticlePicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else
            {
                H_Profiles16.H_Profiles.H_Drawing* H_Drawing = (H_Profiles16.H_Profiles.H_Drawing*)Module1.@new((ulong)sizeof(H_Profiles16.H_Profiles.H_Drawing));
                H_Profiles16.H_Profiles.H_Drawing* H_Drawing2;
                try
                {
                    H_Profiles16.H_Profiles.H_Drawing* H_Drawing3;
                    if (H_Drawing != null)
                    {
                        H_Drawing3 = Module1.lyp(H_Drawing);
                    }
                    else
                    {
                        H_Drawing3 = null;
                    }
                    H_Drawing2 = H_Drawing3;
                }
                catch
                {
                    if (H_Drawing != null)
                    {
                        Module1.delete(((void*)H_Drawing), unchecked((ulong)sizeof(H_Profiles16.H_Profiles.H_Drawing)));
                    }
                    throw;
                }
                this.m_pProfileDrawing = H_Drawing2;
                this.m_ProfileDrawing = new Dlg_WU_DrawView();
                this.m_ProfileDrawing.Visible = false;
                this.labelPictureInsert.Visible = true;
                this.labelDrawingInsert.Visible = true;
                this.splitContainerDrawing.Panel1.Controls.Add(this.m_ProfileDrawing);
                this.m_ProfileDrawing.SetDrawing((H_Drawing*)this.m_pProfileDrawing);
                this.m_ProfileDrawing.Dock = System.Windows.Forms.DockStyle.Fill;

                Color white = System.Drawing.Color.White;
                this.m_ProfileDrawing.BackColor = white;
            }
            // Keeps the form reachable up to this point during the native calls above; it has no
            // other effect.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Removes root nodes from last to first, disposing each after detaching it. It then clears
        /// what is left and forces a blocking collection and finalizer pass, which can pause the UI
        /// for a large tree.
        /// </summary>
        public void ClearTreeView()
        {
            if (this.treeViewArticles.Nodes.Count > 0)
            {
                do
                {
                    // Always taking the last index avoids index shifts: with three roots, indices
                    // 2, 1 and 0 are removed in turn.
                    HN_TreeNode lastNode = (HN_TreeNode)this.treeViewArticles.Nodes[this.treeViewArticles.Nodes.Count - 1];
                    lastNode.Remove();
                    if (lastNode != null)
                    {
                        ((IDisposable)lastNode).Dispose();
                    }
                }
                while (this.treeViewArticles.Nodes.Count > 0);
            }
            this.treeViewArticles.Nodes.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Opens a Ccs.GL scope for the two-argument overload and disposes it when the fill ends,
        /// even if it throws.
        /// </summary>
        public void FillNode(HN_TreeNode node)
        {
            using (Ccs.GL fillContext = new Ccs.GL())
            {
                this.FillNode(node, fillContext);
            }
        }

        /// <summary>
        /// Old nodes are cleared and the IPA manager prepares its lists before the root node is
        /// filled and added. Exactly one root is added, and none if there is no root group, which
        /// leaves the tree empty.
        /// </summary>
        public void FillArticleTreeView()
        {
            this.ClearTreeView();
            this.PrepareArticleLists();

            HN_Group rootGroup = this.m_pArticleRootGroup;
            if (rootGroup != null)
            {
                HN_TreeNode rootNode = new HN_TreeNode(rootGroup);
                rootNode.CheckBoxVisible = false;
                this.FillNode(rootNode);
                this.treeViewArticles.Nodes.Add(rootNode);
                // Collapsing everything and then expanding only the root leaves just the first
                // group level visible.
                this.treeViewArticles.CollapseAll();

                rootNode.Expand();
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Calls the prepare method that matches the mode fixed in the constructor.
        /// </summary>
        public void PrepareArticleLists()
        {
            if (this.m_bShowPieceArticles)
            {
                this.m_IpaManager.PreparePieceArticleLists();
            }
            else
            {
                this.m_IpaManager.PrepareLengthArticleLists();
            }
            GC.KeepAlive(this);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerVerticalMain = new System.Windows.Forms.SplitContainer();
            this.checkBoxWithDrawingFilter = new System.Windows.Forms.CheckBox();
            this.checkBoxWithPictureFilter = new System.Windows.Forms.CheckBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.searchTextBox = new CcsAutoCompleteTextBox();
            this.tableLayoutPanelTreeView = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewArticles = new DevComponents.AdvTree.AdvTree();
            this.selectedElementStyle = new DevComponents.DotNetBar.ElementStyle();
            this.defaultElementStyle = new DevComponents.DotNetBar.ElementStyle();
            this.splitContainerDrawing = new System.Windows.Forms.SplitContainer();
            this.labelDrawingInsert = new System.Windows.Forms.Label();
            this.labelPictureInsert = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanelRightHorizontal = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerVerticalMain)).BeginInit();
            this.splitContainerVerticalMain.Panel1.SuspendLayout();
            this.splitContainerVerticalMain.Panel2.SuspendLayout();
            this.splitContainerVerticalMain.SuspendLayout();
            this.tableLayoutPanelTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewArticles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDrawing)).BeginInit();
            this.splitContainerDrawing.Panel1.SuspendLayout();
            this.splitContainerDrawing.Panel2.SuspendLayout();
            this.splitContainerDrawing.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanelRightHorizontal.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerVerticalMain
            // 
            this.splitContainerVerticalMain.BackColor = System.Drawing.Color.White;
            this.splitContainerVerticalMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerVerticalMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerVerticalMain.Name = "splitContainerVerticalMain";
            // 
            // splitContainerVerticalMain.Panel1
            // 
            this.splitContainerVerticalMain.Panel1.Controls.Add(this.checkBoxWithDrawingFilter);
            this.splitContainerVerticalMain.Panel1.Controls.Add(this.checkBoxWithPictureFilter);
            this.splitContainerVerticalMain.Panel1.Controls.Add(this.labelSearch);
            this.splitContainerVerticalMain.Panel1.Controls.Add(this.searchTextBox);
            this.splitContainerVerticalMain.Panel1.Controls.Add(this.tableLayoutPanelTreeView);
            // 
            // splitContainerVerticalMain.Panel2
            // 
            this.splitContainerVerticalMain.Panel2.Controls.Add(this.tableLayoutPanelRightHorizontal);
            this.splitContainerVerticalMain.Size = new System.Drawing.Size(774, 524);
            this.splitContainerVerticalMain.SplitterDistance = 370;
            this.splitContainerVerticalMain.TabIndex = 0;
            // 
            // checkBoxWithDrawingFilter
            // 
            this.checkBoxWithDrawingFilter.AutoSize = true;
            this.checkBoxWithDrawingFilter.BackColor = System.Drawing.Color.White;
            this.checkBoxWithDrawingFilter.Location = new System.Drawing.Point(180, 12);
            this.checkBoxWithDrawingFilter.Name = "checkBoxWithDrawingFilter";
            this.checkBoxWithDrawingFilter.Size = new System.Drawing.Size(83, 17);
            this.checkBoxWithDrawingFilter.TabIndex = 1;
            this.checkBoxWithDrawingFilter.Text = "__with View";
            this.checkBoxWithDrawingFilter.UseVisualStyleBackColor = false;
            this.checkBoxWithDrawingFilter.CheckedChanged += new System.EventHandler(this.checkBoxFilter_CheckedChanged);
            // 
            // checkBoxWithPictureFilter
            // 
            this.checkBoxWithPictureFilter.AutoSize = true;
            this.checkBoxWithPictureFilter.BackColor = System.Drawing.Color.White;
            this.checkBoxWithPictureFilter.Location = new System.Drawing.Point(15, 12);
            this.checkBoxWithPictureFilter.Name = "checkBoxWithPictureFilter";
            this.checkBoxWithPictureFilter.Size = new System.Drawing.Size(93, 17);
            this.checkBoxWithPictureFilter.TabIndex = 0;
            this.checkBoxWithPictureFilter.Text = "__with Picture";
            this.checkBoxWithPictureFilter.UseVisualStyleBackColor = false;
            this.checkBoxWithPictureFilter.CheckedChanged += new System.EventHandler(this.checkBoxFilter_CheckedChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.BackColor = System.Drawing.Color.Transparent;
            this.labelSearch.Location = new System.Drawing.Point(12, 38);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(59, 13);
            this.labelSearch.TabIndex = 2;
            this.labelSearch.Text = "__Search :";
            // 
            // searchTextBox
            // 
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTextBox.DefaultText = "__Search";
            this.searchTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchTextBox.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.searchTextBox.HighLightMouseOverListItem = System.Drawing.Color.LightBlue;
            this.searchTextBox.Location = new System.Drawing.Point(89, 35);
            this.searchTextBox.MaxStaticHistoryItems = 0;
            this.searchTextBox.MaxSuggestHistoryItems = 0;
            this.searchTextBox.MaxSuggestItems = 20;
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(275, 20);
            this.searchTextBox.TabIndex = 3;
            this.searchTextBox.Text = "__Search";
            this.searchTextBox.AutoCompleteUpdate += new System.EventHandler(this.searchText_AutoCompleteUpdate);
            this.searchTextBox.SelectedIndexChanged += new System.EventHandler(this.searchText_SelectedIndexChanged);
            // 
            // tableLayoutPanelTreeView
            // 
            this.tableLayoutPanelTreeView.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelTreeView.ColumnCount = 1;
            this.tableLayoutPanelTreeView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTreeView.Controls.Add(this.treeViewArticles, 0, 1);
            this.tableLayoutPanelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTreeView.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTreeView.MinimumSize = new System.Drawing.Size(370, 524);
            this.tableLayoutPanelTreeView.Name = "tableLayoutPanelTreeView";
            this.tableLayoutPanelTreeView.RowCount = 2;
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTreeView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTreeView.Size = new System.Drawing.Size(370, 524);
            this.tableLayoutPanelTreeView.TabIndex = 5;
            // 
            // treeViewArticles
            // 
            this.treeViewArticles.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeViewArticles.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewArticles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeViewArticles.CellStyleSelected = this.selectedElementStyle;
            this.treeViewArticles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewArticles.DragDropEnabled = false;
            this.treeViewArticles.DragDropNodeCopyEnabled = false;
            this.treeViewArticles.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.treeViewArticles.Location = new System.Drawing.Point(3, 68);
            this.treeViewArticles.Name = "treeViewArticles";
            this.treeViewArticles.NodeStyle = this.defaultElementStyle;
            this.treeViewArticles.NodeStyleSelected = this.selectedElementStyle;
            this.treeViewArticles.PathSeparator = ";";
            this.treeViewArticles.SelectionBox = false;
            this.treeViewArticles.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.treeViewArticles.Size = new System.Drawing.Size(364, 453);
            this.treeViewArticles.Styles.Add(this.defaultElementStyle);
            this.treeViewArticles.Styles.Add(this.selectedElementStyle);
            this.treeViewArticles.TabIndex = 4;
            this.treeViewArticles.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewArticles_AfterSelect);
            // 
            // selectedElementStyle
            // 
            this.selectedElementStyle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.selectedElementStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.selectedElementStyle.Name = "selectedElementStyle";
            this.selectedElementStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            // 
            // defaultElementStyle
            // 
            this.defaultElementStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.defaultElementStyle.Name = "defaultElementStyle";
            this.defaultElementStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // splitContainerDrawing
            // 
            this.splitContainerDrawing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDrawing.Location = new System.Drawing.Point(3, 3);
            this.splitContainerDrawing.Name = "splitContainerDrawing";
            this.splitContainerDrawing.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDrawing.Panel1
            // 
            this.splitContainerDrawing.Panel1.Controls.Add(this.labelPictureInsert);
            // 
            // splitContainerDrawing.Panel2
            // 
            this.splitContainerDrawing.Panel2.Controls.Add(this.labelDrawingInsert);
            this.splitContainerDrawing.Size = new System.Drawing.Size(394, 480);
            this.splitContainerDrawing.SplitterDistance = 234;
            this.splitContainerDrawing.TabIndex = 2;
            this.splitContainerDrawing.SizeChanged += new System.EventHandler(this.splitContainerDrawing_SizeChanged);
            // 
            // labelDrawingInsert
            // 
            this.labelDrawingInsert.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDrawingInsert.AutoSize = true;
            this.labelDrawingInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDrawingInsert.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelDrawingInsert.Location = new System.Drawing.Point(134, 114);
            this.labelDrawingInsert.Name = "labelDrawingInsert";
            this.labelDrawingInsert.Size = new System.Drawing.Size(124, 13);
            this.labelDrawingInsert.TabIndex = 2;
            this.labelDrawingInsert.Text = "no drawing available";
            // 
            // labelPictureInsert
            // 
            this.labelPictureInsert.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPictureInsert.AutoSize = true;
            this.labelPictureInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPictureInsert.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelPictureInsert.Location = new System.Drawing.Point(140, 110);
            this.labelPictureInsert.Name = "labelPictureInsert";
            this.labelPictureInsert.Size = new System.Drawing.Size(113, 13);
            this.labelPictureInsert.TabIndex = 1;
            this.labelPictureInsert.Text = "no image available";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(3, 497);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(394, 24);
            this.panelButtons.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(319, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 24);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "__Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Location = new System.Drawing.Point(244, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 24);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "__OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanelRightHorizontal
            // 
            this.tableLayoutPanelRightHorizontal.ColumnCount = 1;
            this.tableLayoutPanelRightHorizontal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRightHorizontal.Controls.Add(this.panelButtons, 0, 2);
            this.tableLayoutPanelRightHorizontal.Controls.Add(this.splitContainerDrawing, 0, 0);
            this.tableLayoutPanelRightHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRightHorizontal.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRightHorizontal.Name = "tableLayoutPanelRightHorizontal";
            this.tableLayoutPanelRightHorizontal.RowCount = 3;
            this.tableLayoutPanelRightHorizontal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRightHorizontal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelRightHorizontal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRightHorizontal.Size = new System.Drawing.Size(400, 524);
            this.tableLayoutPanelRightHorizontal.TabIndex = 0;
            // 
            // Dlg_WU_IPA_ArticlePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 524);
            this.Controls.Add(this.splitContainerVerticalMain);
            this.Name = "Dlg_WU_IPA_ArticlePicker";
            this.Text = "Dlg_WU_IPA_ArticlePicker";
            this.Load += new System.EventHandler(this.Dlg_WU_IPA_ArticlePicker_Load);
            this.splitContainerVerticalMain.Panel1.ResumeLayout(false);
            this.splitContainerVerticalMain.Panel1.PerformLayout();
            this.splitContainerVerticalMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerVerticalMain)).EndInit();
            this.splitContainerVerticalMain.ResumeLayout(false);
            this.tableLayoutPanelTreeView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewArticles)).EndInit();
            this.splitContainerDrawing.Panel1.ResumeLayout(false);
            this.splitContainerDrawing.Panel1.PerformLayout();
            this.splitContainerDrawing.Panel2.ResumeLayout(false);
            this.splitContainerDrawing.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDrawing)).EndInit();
            this.splitContainerDrawing.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanelRightHorizontal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region events

        #region TreeView

        /// <summary>
        /// Ignored while m_canUpdate is false. Otherwise the current selection, possibly null,
        /// replaces m_pSelNode and the preview is refreshed.
        /// </summary>
        private void treeViewArticles_AfterSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (this.m_canUpdate)
            {
                HN_TreeNode treeViewArticles = (HN_TreeNode)this.treeViewArticles.SelectedNode;
                this.m_pSelNode = treeViewArticles;
                if (treeViewArticles != null)
                {
                    treeViewArticles.Selected = true;
                }

                this.UpdateDrawings();
            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Only a leaf that is still selected gives DialogResult.Yes; a group node, for example one
        /// holding five articles, or no selection gives DialogResult.Cancel.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            HN_TreeNode pSelNode = this.m_pSelNode;
            if (pSelNode != null && pSelNode.Nodes.Count == 0 && this.m_pSelNode.IsSelected)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Takes the suggestion at SelectIndex and searches each root for a leaf whose Code equals
        /// the suggestion's Name; suggestions with an empty name are skipped.
        /// </summary>
        private void searchText_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CcsAutoCompleteTextBox search = (CcsAutoCompleteTextBox) sender;
            if (null != search)
            {
                CcsAutoCompleteTextBoxItem item = search.AutoCompleteSuggestionList[search.SelectIndex];
                if ((null != item) && ("" != item.Name))
                {
                    foreach (HN_TreeNode node in this.treeViewArticles.Nodes)
                    {
                        this.SelectExpandNodeInTheTreeView(node, item.Name);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rebuilds the suggestion list from scratch on each update, but only when the text is
        /// non-empty and the tree has nodes; otherwise the previous list is kept.
        /// </summary>
        private void searchText_AutoCompleteUpdate(object sender, System.EventArgs e)
        {
             CcsAutoCompleteTextBox search = (CcsAutoCompleteTextBox)sender;
             if (null != search)
             {
                 if (("" !=search.Text) && (0 < this.treeViewArticles.Nodes.Count))
                 {
                     search.AutoCompleteSuggestionList.Clear();
                     foreach (HN_TreeNode node in this.treeViewArticles.Nodes)
                     {
                         this.searchText_AutoCompleteUpdateInTreeNodes(node,search);
                     }
                 }
             }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns true once the list holds MaxSuggestItems entries (20 in the designer), which
        /// unwinds the whole recursion. Nodes of type ep_ipa_paArticle that have children are
        /// descended. Every other node with item data is tested on its own Code and is not
        /// descended.
        /// </summary>
        private bool searchText_AutoCompleteUpdateInTreeNodes(HN_TreeNode treeNode,CcsAutoCompleteTextBox searchbox)
        {
            if (searchbox.AutoCompleteSuggestionList.Count >= searchbox.MaxSuggestItems)
            {
                GC.KeepAlive(this);
                return true;
            }
            HN_EditedObject itemData = treeNode.ItemData;
            if (itemData != null)
            {
                if (treeNode.Nodes.Count > 0 && itemData.TypeObject == CCS_pt_type.ep_ipa_paArticle)
                {
                    foreach (HN_TreeNode node in treeNode.Nodes)
                    {
                        if (this.searchText_AutoCompleteUpdateInTreeNodes(node, searchbox))
                        {
                            GC.KeepAlive(this);
                            return true;
                        }
                    }
                }
                else
                {
                    // A case-sensitive substring match, so "12" matches codes "A120" and "120B".
                    if (itemData.Code.Contains(searchbox.Text))
                    {
                        // A linear scan skips codes already in the list, so two nodes with the
                        // same code produce one suggestion.
                        bool exist = false;
                        foreach (CcsAutoCompleteTextBoxItem listitem in searchbox.AutoCompleteSuggestionList)
                        {
                            if (listitem.Name == itemData.Code)
                            {
                                exist = true;
                                break;
                            }
                        }

                        if (false == exist)
                        {
                            String text = itemData.Code + " - " + itemData.Description;
                            // Example: code "A1" with a 50-character description gives 55
                            // characters, which is cut to the first 40 plus "...", 43 in all.
                            if (40 < text.Length)
                            {
                                text = text.Substring(0,40) + "...";
                            }
                            // Name holds the bare code that searchText_SelectedIndexChanged later
                            // compares with node codes; the shortened text is only for display.
                            CcsAutoCompleteTextBoxItem newItem = new CcsAutoCompleteTextBoxItem(itemData.Code,
                                                                                                 text,
                                                                                                 -1,
                                                                                                 false);

                            searchbox.AutoCompleteSuggestionList.Add(newItem);
                        }
                    }
                }
            }
            GC.KeepAlive(this);

            return (false);
        }
        /// <summary>
        /// A pre-order depth-first search that stops at the first leaf whose Code equals searchText
        /// exactly. It records that leaf in m_pSelNode and makes it the tree's selected node, then
        /// returns true up the call chain.
        /// </summary>
        private bool SelectExpandNodeInTheTreeView(HN_TreeNode node, String searchText)
        {
            if ((0 == node.Nodes.Count) && (node.ItemData.Code == searchText))
            {
                this.m_pSelNode = node;

                node.Selected = true;
                treeViewArticles.SelectedNode = node;

                this.treeViewArticles.Invalidate();
                GC.KeepAlive(this);
                return true;
            }

            foreach (HN_TreeNode subnode in node.Nodes)
            {
                if (this.SelectExpandNodeInTheTreeView(subnode, searchText))
                {
                    GC.KeepAlive(this);
                    return true;
                }
            }
            GC.KeepAlive(this);
            return false;
        }
        #endregion


        /// <summary>
        /// Redraws the preview whenever the drawing area changes size.
        /// </summary>
        private void splitContainerDrawing_SizeChanged(object sender, System.EventArgs e)
        {
            this.UpdateDrawings();
        }

        /// <summary>
        /// Does nothing when no node is selected or while m_canUpdate is false; otherwise it picks
        /// the redraw for the current mode.
        /// </summary>
        private void UpdateDrawings()
        {
            if (null != this.treeViewArticles.SelectedNode && true == this.m_canUpdate)
            {
                if (this.m_bShowPieceArticles)
                {
                    this.UpdatePieceArticleSelectionDrawing();
                }
                else
                {
                    this.UpdateLengthArticleSelectionDrawing();
                }
            }
        }

        /// <summary>
        /// Painting and redraws are suspended, the selected code is remembered and m_pSelNode
        /// cleared, and the tree is rebuilt under a wait cursor. The handler then tries to reselect
        /// the same code. If it is gone, the root is expanded and the preview updated, and only
        /// then is m_canUpdate restored.
        /// </summary>
        private void checkBoxFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            this.treeViewArticles.BeginUpdate();
            this.m_canUpdate = false;

            String articleCode = "";
            HN_TreeNode treeNode = this.m_pSelNode;
            if (null != treeNode)
            {
                articleCode = treeNode.ItemData.Code;
                this.m_pSelNode = null;
            }

            this.Cursor = Cursors.WaitCursor;
            this.FillArticleTreeView();
            this.Cursor = Cursors.Default;
            
            this.treeViewArticles.EndUpdate();

            bool selectItemExist = false;
            if ("" != articleCode)
            {
                // FillArticleTreeView adds a single root, so this loop runs once and its result
                // decides whether the fallback below runs.
                foreach (HN_TreeNode node in this.treeViewArticles.Nodes)
                {
                    selectItemExist = this.SelectExpandNodeInTheTreeView(node, articleCode);
                }
            }
            if (false == selectItemExist)
            {
                this.UpdateControls();
                this.UpdateDrawings();
            }
            this.m_canUpdate = true;
        }

        /// <summary>
        /// Expands the first root as soon as the form loads.
        /// </summary>
        private void Dlg_WU_IPA_ArticlePicker_Load(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Returns the selected node's item data only when that node is a leaf, otherwise null.
        /// </summary>
        private HN_EditedObject GetCurrentSelectedObject()
        {
            HN_EditedObject selObj = null;
            if (null != this.treeViewArticles.SelectedNode
                 && 0 == this.treeViewArticles.SelectedNode.Nodes.Count)
            {
                 HN_TreeNode treeNode = (HN_TreeNode)this.treeViewArticles.SelectedNode;
                 if (treeNode != null)
                 {
                     selObj = treeNode.ItemData;
                 }
            }
            GC.KeepAlive(this);
            return selObj;
        }

        /// <summary>
        /// Expands only the first root node; deeper levels keep their state.
        /// </summary>
        private void UpdateControls()
        {
            if (this.treeViewArticles.Nodes.Count > 0)
            {
                this.treeViewArticles.Nodes[0].Expand();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true, base.Dispose(true) runs in the finally even if ReleaseResources
        /// throws, and the return skips base.Dispose(false). The finalizer path calls only
        /// base.Dispose(false), so the native buffers are freed only through an explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        #endregion
    }
}
