namespace Presentation.Winforms.Forms
{
    partial class TrimsViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrimsViewer));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lbWalls = new System.Windows.Forms.ListBox();
            this.pWall = new System.Windows.Forms.Panel();
            this.tbWall = new System.Windows.Forms.TextBox();
            this.btnValidateWall = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pCover = new System.Windows.Forms.Panel();
            this.tbCover = new System.Windows.Forms.TextBox();
            this.btnValidateCover = new System.Windows.Forms.Button();
            this.pMiddleTrims = new System.Windows.Forms.Panel();
            this.tbMiddleTrims = new System.Windows.Forms.TextBox();
            this.btnValidateMiddleTrims = new System.Windows.Forms.Button();
            this.pFlashing = new System.Windows.Forms.Panel();
            this.tbFlashing = new System.Windows.Forms.TextBox();
            this.btnValidateFlashing = new System.Windows.Forms.Button();
            this.lFlashing = new System.Windows.Forms.Label();
            this.lMiddleTrims = new System.Windows.Forms.Label();
            this.lbFlashings = new System.Windows.Forms.ListBox();
            this.lbMiddleTrims = new System.Windows.Forms.ListBox();
            this.lCover = new System.Windows.Forms.Label();
            this.lWindowCill = new System.Windows.Forms.Label();
            this.lbCovers = new System.Windows.Forms.ListBox();
            this.lbWindowCills = new System.Windows.Forms.ListBox();
            this.pWindowCill = new System.Windows.Forms.Panel();
            this.tbWindowCill = new System.Windows.Forms.TextBox();
            this.btnValidateWindowCill = new System.Windows.Forms.Button();
            this.lWall = new System.Windows.Forms.Label();
            this.spMainContainer = new System.Windows.Forms.SplitContainer();
            this.btnResetZoom = new System.Windows.Forms.Button();
            this.gvcTrims = new HGraphicsViewer.HGraphicsViewerControl();
            this.pPreview = new System.Windows.Forms.Panel();
            this.lLengthArticleId = new System.Windows.Forms.Label();
            this.gvcPreview = new HGraphicsViewer.HGraphicsViewerControl();
            this.lLengthArticlePreview = new System.Windows.Forms.Label();
            this.tTValidateButton = new System.Windows.Forms.ToolTip(this.components);
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.tTAll = new System.Windows.Forms.ToolTip(this.components);
            this.gbSettings.SuspendLayout();
            this.tSettings.SuspendLayout();
            this.pWall.SuspendLayout();
            this.pCover.SuspendLayout();
            this.pMiddleTrims.SuspendLayout();
            this.pFlashing.SuspendLayout();
            this.pWindowCill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spMainContainer)).BeginInit();
            this.spMainContainer.Panel1.SuspendLayout();
            this.spMainContainer.Panel2.SuspendLayout();
            this.spMainContainer.SuspendLayout();
            this.pPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(876, 695);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "__Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(957, 695);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "__OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.tSettings);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Enabled = false;
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(1020, 273);
            this.gbSettings.TabIndex = 6;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "__Settings";
            // 
            // tSettings
            // 
            this.tSettings.ColumnCount = 4;
            this.tSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tSettings.Controls.Add(this.lbWalls, 0, 5);
            this.tSettings.Controls.Add(this.pWall, 0, 4);
            this.tSettings.Controls.Add(this.pCover, 3, 1);
            this.tSettings.Controls.Add(this.pMiddleTrims, 2, 1);
            this.tSettings.Controls.Add(this.pFlashing, 1, 1);
            this.tSettings.Controls.Add(this.lFlashing, 1, 0);
            this.tSettings.Controls.Add(this.lMiddleTrims, 2, 0);
            this.tSettings.Controls.Add(this.lbFlashings, 1, 2);
            this.tSettings.Controls.Add(this.lbMiddleTrims, 2, 2);
            this.tSettings.Controls.Add(this.lCover, 3, 0);
            this.tSettings.Controls.Add(this.lWindowCill, 0, 0);
            this.tSettings.Controls.Add(this.lbCovers, 3, 2);
            this.tSettings.Controls.Add(this.lbWindowCills, 0, 2);
            this.tSettings.Controls.Add(this.pWindowCill, 0, 1);
            this.tSettings.Controls.Add(this.lWall, 2, 3);
            this.tSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tSettings.Location = new System.Drawing.Point(3, 16);
            this.tSettings.Name = "tSettings";
            this.tSettings.RowCount = 6;
            this.tSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tSettings.Size = new System.Drawing.Size(1014, 254);
            this.tSettings.TabIndex = 0;
            // 
            // lbWalls
            // 
            this.lbWalls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWalls.FormattingEnabled = true;
            this.lbWalls.HorizontalScrollbar = true;
            this.lbWalls.IntegralHeight = false;
            this.lbWalls.ItemHeight = 16;
            this.lbWalls.Location = new System.Drawing.Point(509, 176);
            this.lbWalls.Name = "lbWalls";
            this.lbWalls.Size = new System.Drawing.Size(247, 75);
            this.lbWalls.TabIndex = 24;
            this.lbWalls.SelectedIndexChanged += new System.EventHandler(this.evListSelectionChanged);
            this.lbWalls.Enter += new System.EventHandler(this.evListGotFocus);
            this.lbWalls.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.evListDoubleClicked);
            // 
            // pWall
            // 
            this.pWall.AutoSize = true;
            this.pWall.Controls.Add(this.tbWall);
            this.pWall.Controls.Add(this.btnValidateWall);
            this.pWall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWall.Location = new System.Drawing.Point(506, 153);
            this.pWall.Margin = new System.Windows.Forms.Padding(0);
            this.pWall.Name = "pWall";
            this.pWall.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pWall.Size = new System.Drawing.Size(253, 20);
            this.pWall.TabIndex = 23;
            // 
            // tbWall
            // 
            this.tbWall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWall.Location = new System.Drawing.Point(3, 0);
            this.tbWall.Name = "tbWall";
            this.tbWall.ReadOnly = true;
            this.tbWall.Size = new System.Drawing.Size(227, 20);
            this.tbWall.TabIndex = 0;
            // 
            // btnValidateWall
            // 
            this.btnValidateWall.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnValidateWall.ImageIndex = 0;
            this.btnValidateWall.ImageList = this.imageList1;
            this.btnValidateWall.Location = new System.Drawing.Point(230, 0);
            this.btnValidateWall.Name = "btnValidateWall";
            this.btnValidateWall.Size = new System.Drawing.Size(20, 20);
            this.btnValidateWall.TabIndex = 1;
            this.tTValidateButton.SetToolTip(this.btnValidateWall, "__Apply new wall");
            this.btnValidateWall.UseVisualStyleBackColor = true;
            this.btnValidateWall.Click += new System.EventHandler(this.evValidateLengthArticle);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Check-32.png");
            this.imageList1.Images.SetKeyName(1, "Collapse-16.png");
            this.imageList1.Images.SetKeyName(2, "View-all-16.png");
            // 
            // pCover
            // 
            this.pCover.AutoSize = true;
            this.pCover.Controls.Add(this.tbCover);
            this.pCover.Controls.Add(this.btnValidateCover);
            this.pCover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCover.Location = new System.Drawing.Point(759, 20);
            this.pCover.Margin = new System.Windows.Forms.Padding(0);
            this.pCover.Name = "pCover";
            this.pCover.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pCover.Size = new System.Drawing.Size(255, 20);
            this.pCover.TabIndex = 20;
            // 
            // tbCover
            // 
            this.tbCover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCover.Location = new System.Drawing.Point(3, 0);
            this.tbCover.Name = "tbCover";
            this.tbCover.ReadOnly = true;
            this.tbCover.Size = new System.Drawing.Size(229, 20);
            this.tbCover.TabIndex = 0;
            // 
            // btnValidateCover
            // 
            this.btnValidateCover.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnValidateCover.ImageIndex = 0;
            this.btnValidateCover.ImageList = this.imageList1;
            this.btnValidateCover.Location = new System.Drawing.Point(232, 0);
            this.btnValidateCover.Name = "btnValidateCover";
            this.btnValidateCover.Size = new System.Drawing.Size(20, 20);
            this.btnValidateCover.TabIndex = 1;
            this.tTValidateButton.SetToolTip(this.btnValidateCover, "__Apply new cover");
            this.btnValidateCover.UseVisualStyleBackColor = true;
            this.btnValidateCover.Click += new System.EventHandler(this.evValidateLengthArticle);
            // 
            // pMiddleTrims
            // 
            this.pMiddleTrims.AutoSize = true;
            this.pMiddleTrims.Controls.Add(this.tbMiddleTrims);
            this.pMiddleTrims.Controls.Add(this.btnValidateMiddleTrims);
            this.pMiddleTrims.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMiddleTrims.Location = new System.Drawing.Point(506, 20);
            this.pMiddleTrims.Margin = new System.Windows.Forms.Padding(0);
            this.pMiddleTrims.Name = "pMiddleTrims";
            this.pMiddleTrims.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pMiddleTrims.Size = new System.Drawing.Size(253, 20);
            this.pMiddleTrims.TabIndex = 20;
            // 
            // tbMiddleTrims
            // 
            this.tbMiddleTrims.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMiddleTrims.Location = new System.Drawing.Point(3, 0);
            this.tbMiddleTrims.Name = "tbMiddleTrims";
            this.tbMiddleTrims.ReadOnly = true;
            this.tbMiddleTrims.Size = new System.Drawing.Size(227, 20);
            this.tbMiddleTrims.TabIndex = 0;
            // 
            // btnValidateMiddleTrims
            // 
            this.btnValidateMiddleTrims.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnValidateMiddleTrims.ImageIndex = 0;
            this.btnValidateMiddleTrims.ImageList = this.imageList1;
            this.btnValidateMiddleTrims.Location = new System.Drawing.Point(230, 0);
            this.btnValidateMiddleTrims.Name = "btnValidateMiddleTrims";
            this.btnValidateMiddleTrims.Size = new System.Drawing.Size(20, 20);
            this.btnValidateMiddleTrims.TabIndex = 1;
            this.tTValidateButton.SetToolTip(this.btnValidateMiddleTrims, "__Apply new middle trims");
            this.btnValidateMiddleTrims.UseVisualStyleBackColor = true;
            this.btnValidateMiddleTrims.Click += new System.EventHandler(this.evValidateLengthArticle);
            // 
            // pFlashing
            // 
            this.pFlashing.AutoSize = true;
            this.pFlashing.Controls.Add(this.tbFlashing);
            this.pFlashing.Controls.Add(this.btnValidateFlashing);
            this.pFlashing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFlashing.Location = new System.Drawing.Point(253, 20);
            this.pFlashing.Margin = new System.Windows.Forms.Padding(0);
            this.pFlashing.Name = "pFlashing";
            this.pFlashing.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pFlashing.Size = new System.Drawing.Size(253, 20);
            this.pFlashing.TabIndex = 19;
            // 
            // tbFlashing
            // 
            this.tbFlashing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFlashing.Location = new System.Drawing.Point(3, 0);
            this.tbFlashing.Name = "tbFlashing";
            this.tbFlashing.ReadOnly = true;
            this.tbFlashing.Size = new System.Drawing.Size(227, 20);
            this.tbFlashing.TabIndex = 0;
            // 
            // btnValidateFlashing
            // 
            this.btnValidateFlashing.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnValidateFlashing.ImageIndex = 0;
            this.btnValidateFlashing.ImageList = this.imageList1;
            this.btnValidateFlashing.Location = new System.Drawing.Point(230, 0);
            this.btnValidateFlashing.Name = "btnValidateFlashing";
            this.btnValidateFlashing.Size = new System.Drawing.Size(20, 20);
            this.btnValidateFlashing.TabIndex = 1;
            this.tTValidateButton.SetToolTip(this.btnValidateFlashing, "__Apply new flashing");
            this.btnValidateFlashing.UseVisualStyleBackColor = true;
            this.btnValidateFlashing.Click += new System.EventHandler(this.evValidateLengthArticle);
            // 
            // lFlashing
            // 
            this.lFlashing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lFlashing.Location = new System.Drawing.Point(256, 0);
            this.lFlashing.Name = "lFlashing";
            this.lFlashing.Size = new System.Drawing.Size(247, 20);
            this.lFlashing.TabIndex = 9;
            this.lFlashing.Text = "__Flashing";
            this.lFlashing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lMiddleTrims
            // 
            this.lMiddleTrims.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lMiddleTrims.Location = new System.Drawing.Point(509, 0);
            this.lMiddleTrims.Name = "lMiddleTrims";
            this.lMiddleTrims.Size = new System.Drawing.Size(247, 20);
            this.lMiddleTrims.TabIndex = 4;
            this.lMiddleTrims.Text = "__Middle Trims";
            this.lMiddleTrims.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFlashings
            // 
            this.lbFlashings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFlashings.FormattingEnabled = true;
            this.lbFlashings.HorizontalScrollbar = true;
            this.lbFlashings.IntegralHeight = false;
            this.lbFlashings.ItemHeight = 16;
            this.lbFlashings.Location = new System.Drawing.Point(256, 43);
            this.lbFlashings.Name = "lbFlashings";
            this.tSettings.SetRowSpan(this.lbFlashings, 4);
            this.lbFlashings.Size = new System.Drawing.Size(247, 208);
            this.lbFlashings.TabIndex = 15;
            this.lbFlashings.SelectedIndexChanged += new System.EventHandler(this.evListSelectionChanged);
            this.lbFlashings.Enter += new System.EventHandler(this.evListGotFocus);
            this.lbFlashings.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.evListDoubleClicked);
            // 
            // lbMiddleTrims
            // 
            this.lbMiddleTrims.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMiddleTrims.FormattingEnabled = true;
            this.lbMiddleTrims.HorizontalScrollbar = true;
            this.lbMiddleTrims.IntegralHeight = false;
            this.lbMiddleTrims.ItemHeight = 16;
            this.lbMiddleTrims.Location = new System.Drawing.Point(509, 43);
            this.lbMiddleTrims.Name = "lbMiddleTrims";
            this.lbMiddleTrims.Size = new System.Drawing.Size(247, 87);
            this.lbMiddleTrims.TabIndex = 16;
            this.lbMiddleTrims.SelectedIndexChanged += new System.EventHandler(this.evListSelectionChanged);
            this.lbMiddleTrims.Enter += new System.EventHandler(this.evListGotFocus);
            this.lbMiddleTrims.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.evListDoubleClicked);
            // 
            // lCover
            // 
            this.lCover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lCover.Location = new System.Drawing.Point(762, 0);
            this.lCover.Name = "lCover";
            this.lCover.Size = new System.Drawing.Size(249, 20);
            this.lCover.TabIndex = 3;
            this.lCover.Text = "__Cover";
            this.lCover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lWindowCill
            // 
            this.lWindowCill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lWindowCill.Location = new System.Drawing.Point(3, 0);
            this.lWindowCill.Name = "lWindowCill";
            this.lWindowCill.Size = new System.Drawing.Size(247, 20);
            this.lWindowCill.TabIndex = 5;
            this.lWindowCill.Text = "__Window Cill";
            this.lWindowCill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCovers
            // 
            this.lbCovers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCovers.FormattingEnabled = true;
            this.lbCovers.HorizontalScrollbar = true;
            this.lbCovers.IntegralHeight = false;
            this.lbCovers.ItemHeight = 16;
            this.lbCovers.Location = new System.Drawing.Point(762, 43);
            this.lbCovers.Name = "lbCovers";
            this.tSettings.SetRowSpan(this.lbCovers, 4);
            this.lbCovers.Size = new System.Drawing.Size(249, 208);
            this.lbCovers.TabIndex = 14;
            this.lbCovers.SelectedIndexChanged += new System.EventHandler(this.evListSelectionChanged);
            this.lbCovers.Enter += new System.EventHandler(this.evListGotFocus);
            this.lbCovers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.evListDoubleClicked);
            // 
            // lbWindowCills
            // 
            this.lbWindowCills.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWindowCills.FormattingEnabled = true;
            this.lbWindowCills.HorizontalScrollbar = true;
            this.lbWindowCills.IntegralHeight = false;
            this.lbWindowCills.ItemHeight = 16;
            this.lbWindowCills.Location = new System.Drawing.Point(3, 43);
            this.lbWindowCills.Name = "lbWindowCills";
            this.tSettings.SetRowSpan(this.lbWindowCills, 4);
            this.lbWindowCills.Size = new System.Drawing.Size(247, 208);
            this.lbWindowCills.TabIndex = 17;
            this.lbWindowCills.SelectedIndexChanged += new System.EventHandler(this.evListSelectionChanged);
            this.lbWindowCills.Enter += new System.EventHandler(this.evListGotFocus);
            this.lbWindowCills.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.evListDoubleClicked);
            // 
            // pWindowCill
            // 
            this.pWindowCill.AutoSize = true;
            this.pWindowCill.Controls.Add(this.tbWindowCill);
            this.pWindowCill.Controls.Add(this.btnValidateWindowCill);
            this.pWindowCill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWindowCill.Location = new System.Drawing.Point(0, 20);
            this.pWindowCill.Margin = new System.Windows.Forms.Padding(0);
            this.pWindowCill.Name = "pWindowCill";
            this.pWindowCill.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pWindowCill.Size = new System.Drawing.Size(253, 20);
            this.pWindowCill.TabIndex = 18;
            // 
            // tbWindowCill
            // 
            this.tbWindowCill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWindowCill.Location = new System.Drawing.Point(3, 0);
            this.tbWindowCill.Name = "tbWindowCill";
            this.tbWindowCill.ReadOnly = true;
            this.tbWindowCill.Size = new System.Drawing.Size(227, 20);
            this.tbWindowCill.TabIndex = 0;
            // 
            // btnValidateWindowCill
            // 
            this.btnValidateWindowCill.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnValidateWindowCill.ImageIndex = 0;
            this.btnValidateWindowCill.ImageList = this.imageList1;
            this.btnValidateWindowCill.Location = new System.Drawing.Point(230, 0);
            this.btnValidateWindowCill.Name = "btnValidateWindowCill";
            this.btnValidateWindowCill.Size = new System.Drawing.Size(20, 20);
            this.btnValidateWindowCill.TabIndex = 1;
            this.tTValidateButton.SetToolTip(this.btnValidateWindowCill, "__Apply new window cill");
            this.btnValidateWindowCill.UseVisualStyleBackColor = true;
            this.btnValidateWindowCill.Click += new System.EventHandler(this.evValidateLengthArticle);
            // 
            // lWall
            // 
            this.lWall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lWall.Location = new System.Drawing.Point(509, 133);
            this.lWall.Name = "lWall";
            this.lWall.Size = new System.Drawing.Size(247, 20);
            this.lWall.TabIndex = 21;
            this.lWall.Text = "__Wall";
            this.lWall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spMainContainer
            // 
            this.spMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spMainContainer.Location = new System.Drawing.Point(12, 12);
            this.spMainContainer.Name = "spMainContainer";
            this.spMainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spMainContainer.Panel1
            // 
            this.spMainContainer.Panel1.Controls.Add(this.btnResetZoom);
            this.spMainContainer.Panel1.Controls.Add(this.gvcTrims);
            this.spMainContainer.Panel1.Controls.Add(this.pPreview);
            // 
            // spMainContainer.Panel2
            // 
            this.spMainContainer.Panel2.Controls.Add(this.gbSettings);
            this.spMainContainer.Panel2MinSize = 270;
            this.spMainContainer.Size = new System.Drawing.Size(1020, 677);
            this.spMainContainer.SplitterDistance = 399;
            this.spMainContainer.SplitterWidth = 5;
            this.spMainContainer.TabIndex = 7;
            // 
            // btnResetZoom
            // 
            this.btnResetZoom.ImageIndex = 1;
            this.btnResetZoom.ImageList = this.imageList1;
            this.btnResetZoom.Location = new System.Drawing.Point(219, 5);
            this.btnResetZoom.Name = "btnResetZoom";
            this.btnResetZoom.Size = new System.Drawing.Size(23, 23);
            this.btnResetZoom.TabIndex = 6;
            this.tTAll.SetToolTip(this.btnResetZoom, "__Reset zoom");
            this.btnResetZoom.UseVisualStyleBackColor = true;
            this.btnResetZoom.Click += new System.EventHandler(this.evResetZoom);
            // 
            // gvcTrims
            // 
            this.gvcTrims.BackColor = System.Drawing.Color.Gray;
            this.gvcTrims.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvcTrims.Location = new System.Drawing.Point(213, 0);
            this.gvcTrims.Name = "gvcTrims";
            this.gvcTrims.Size = new System.Drawing.Size(807, 399);
            this.gvcTrims.TabIndex = 4;
            this.gvcTrims.Resize += new System.EventHandler(this.evGraphicResized);
            // 
            // pPreview
            // 
            this.pPreview.Controls.Add(this.lLengthArticleId);
            this.pPreview.Controls.Add(this.gvcPreview);
            this.pPreview.Controls.Add(this.lLengthArticlePreview);
            this.pPreview.Dock = System.Windows.Forms.DockStyle.Left;
            this.pPreview.Location = new System.Drawing.Point(0, 0);
            this.pPreview.Name = "pPreview";
            this.pPreview.Padding = new System.Windows.Forms.Padding(5);
            this.pPreview.Size = new System.Drawing.Size(213, 399);
            this.pPreview.TabIndex = 5;
            // 
            // lLengthArticleId
            // 
            this.lLengthArticleId.AutoSize = true;
            this.lLengthArticleId.Location = new System.Drawing.Point(8, 231);
            this.lLengthArticleId.Name = "lLengthArticleId";
            this.lLengthArticleId.Size = new System.Drawing.Size(81, 13);
            this.lLengthArticleId.TabIndex = 6;
            this.lLengthArticleId.Text = "__Viewing @ID";
            // 
            // gvcPreview
            // 
            this.gvcPreview.BackColor = System.Drawing.Color.Gray;
            this.gvcPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gvcPreview.Location = new System.Drawing.Point(8, 31);
            this.gvcPreview.Name = "gvcPreview";
            this.gvcPreview.Size = new System.Drawing.Size(197, 197);
            this.gvcPreview.TabIndex = 5;
            // 
            // lLengthArticlePreview
            // 
            this.lLengthArticlePreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lLengthArticlePreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLengthArticlePreview.Location = new System.Drawing.Point(5, 5);
            this.lLengthArticlePreview.Name = "lLengthArticlePreview";
            this.lLengthArticlePreview.Size = new System.Drawing.Size(203, 23);
            this.lLengthArticlePreview.TabIndex = 0;
            this.lLengthArticlePreview.Text = "__Length article preview";
            this.lLengthArticlePreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tTValidateButton
            // 
            this.tTValidateButton.AutoPopDelay = 5000;
            this.tTValidateButton.InitialDelay = 100;
            this.tTValidateButton.ReshowDelay = 100;
            this.tTValidateButton.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.tTValidateButton.ToolTipTitle = "__Modification detected";
            this.tTValidateButton.UseFading = false;
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApplyAll.Location = new System.Drawing.Point(12, 695);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(75, 23);
            this.btnApplyAll.TabIndex = 8;
            this.btnApplyAll.Text = "__Apply all";
            this.tTValidateButton.SetToolTip(this.btnApplyAll, "__Apply all modification made");
            this.btnApplyAll.UseVisualStyleBackColor = true;
            this.btnApplyAll.Click += new System.EventHandler(this.evApplyAll);
            // 
            // TrimsViewer
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1044, 730);
            this.Controls.Add(this.btnApplyAll);
            this.Controls.Add(this.spMainContainer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1060, 768);
            this.Name = "TrimsViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "__Trims viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.evFormClosing);
            this.gbSettings.ResumeLayout(false);
            this.tSettings.ResumeLayout(false);
            this.tSettings.PerformLayout();
            this.pWall.ResumeLayout(false);
            this.pWall.PerformLayout();
            this.pCover.ResumeLayout(false);
            this.pCover.PerformLayout();
            this.pMiddleTrims.ResumeLayout(false);
            this.pMiddleTrims.PerformLayout();
            this.pFlashing.ResumeLayout(false);
            this.pFlashing.PerformLayout();
            this.pWindowCill.ResumeLayout(false);
            this.pWindowCill.PerformLayout();
            this.spMainContainer.Panel1.ResumeLayout(false);
            this.spMainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spMainContainer)).EndInit();
            this.spMainContainer.ResumeLayout(false);
            this.pPreview.ResumeLayout(false);
            this.pPreview.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private HGraphicsViewer.HGraphicsViewerControl gvcTrims;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.TableLayoutPanel tSettings;
        private System.Windows.Forms.Label lCover;
        private System.Windows.Forms.Label lMiddleTrims;
        private System.Windows.Forms.Label lWindowCill;
        private System.Windows.Forms.Label lFlashing;
        private System.Windows.Forms.ListBox lbCovers;
        private System.Windows.Forms.ListBox lbFlashings;
        private System.Windows.Forms.ListBox lbMiddleTrims;
        private System.Windows.Forms.ListBox lbWindowCills;
        private System.Windows.Forms.SplitContainer spMainContainer;
        private System.Windows.Forms.Panel pPreview;
        private System.Windows.Forms.Label lLengthArticlePreview;
        private HGraphicsViewer.HGraphicsViewerControl gvcPreview;
        private System.Windows.Forms.Panel pWindowCill;
        private System.Windows.Forms.Button btnValidateWindowCill;
        private System.Windows.Forms.TextBox tbWindowCill;
        private System.Windows.Forms.Panel pFlashing;
        private System.Windows.Forms.TextBox tbFlashing;
        private System.Windows.Forms.Button btnValidateFlashing;
        private System.Windows.Forms.Panel pCover;
        private System.Windows.Forms.TextBox tbCover;
        private System.Windows.Forms.Button btnValidateCover;
        private System.Windows.Forms.Panel pMiddleTrims;
        private System.Windows.Forms.TextBox tbMiddleTrims;
        private System.Windows.Forms.Button btnValidateMiddleTrims;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip tTValidateButton;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.Label lLengthArticleId;
        private System.Windows.Forms.Label lWall;
        private System.Windows.Forms.ListBox lbWalls;
        private System.Windows.Forms.Panel pWall;
        private System.Windows.Forms.TextBox tbWall;
        private System.Windows.Forms.Button btnValidateWall;
        private System.Windows.Forms.Button btnResetZoom;
        private System.Windows.Forms.ToolTip tTAll;
    }
}
