namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    partial class ContextHelpTreeUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _loc?.Dispose();
                _locContext?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextHelpTreeUserControl));
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiCreateSUM = new System.Windows.Forms.ToolStripMenuItem();
            this.pOptions = new System.Windows.Forms.Panel();
            this.rbShowText = new System.Windows.Forms.RadioButton();
            this.rbShowVariable = new System.Windows.Forms.RadioButton();
            this.cbOrderBy = new System.Windows.Forms.ComboBox();
            this.pbOrderBy = new System.Windows.Forms.PictureBox();
            this.pbSearch = new System.Windows.Forms.PictureBox();
            this.tbSearchBar = new System.Windows.Forms.TextBox();
            this.pEntryPoints = new System.Windows.Forms.Panel();
            this.cbEntryPoints = new System.Windows.Forms.ComboBox();
            this.pContextTree = new System.Windows.Forms.Panel();
            this.tvContextTree = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnTranslate = new System.Windows.Forms.Button();
            this._contextMenu.SuspendLayout();
            this.pOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOrderBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).BeginInit();
            this.pEntryPoints.SuspendLayout();
            this.pContextTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "ContextClassCollapsed.png");
            this._imageList.Images.SetKeyName(1, "ContextClassListCollapsed.png");
            this._imageList.Images.SetKeyName(2, "icons8-variable-16.png");
            this._imageList.Images.SetKeyName(3, "icons8-picture-16.png");
            this._imageList.Images.SetKeyName(4, "icons8-unchecked-checkbox-16-integer.png");
            this._imageList.Images.SetKeyName(5, "icons8-unchecked-checkbox-16-real.png");
            this._imageList.Images.SetKeyName(6, "icons8-unchecked-checkbox-16-string.png");
            this._imageList.Images.SetKeyName(7, "icons8-unchecked-checkbox-16-bool.png");
            this._imageList.Images.SetKeyName(8, "icons8-calendar-16.png");
            this._imageList.Images.SetKeyName(9, "icons8-equivalent-16.png");
            this._imageList.Images.SetKeyName(10, "icons8-layers-16.png");
            this._imageList.Images.SetKeyName(11, "icons8-divisé-16.png");
            this._imageList.Images.SetKeyName(12, "icons8-barcode-16.png");
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiCreateSUM});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(179, 26);
            // 
            // _tsmiCreateSUM
            // 
            this._tsmiCreateSUM.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiCreateSUM.Image")));
            this._tsmiCreateSUM.Name = "_tsmiCreateSUM";
            this._tsmiCreateSUM.Size = new System.Drawing.Size(178, 22);
            this._tsmiCreateSUM.Text = "__Create SUM script";
            this._tsmiCreateSUM.Click += new System.EventHandler(this.evCreateSUM);
            // 
            // pOptions
            // 
            this.pOptions.Controls.Add(this.btnTranslate);
            this.pOptions.Controls.Add(this.rbShowText);
            this.pOptions.Controls.Add(this.rbShowVariable);
            this.pOptions.Controls.Add(this.cbOrderBy);
            this.pOptions.Controls.Add(this.pbOrderBy);
            this.pOptions.Controls.Add(this.pbSearch);
            this.pOptions.Controls.Add(this.tbSearchBar);
            this.pOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pOptions.Location = new System.Drawing.Point(0, 421);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(289, 62);
            this.pOptions.TabIndex = 5;
            // 
            // rbShowText
            // 
            this.rbShowText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbShowText.Checked = true;
            this.rbShowText.Image = ((System.Drawing.Image)(resources.GetObject("rbShowText.Image")));
            this.rbShowText.Location = new System.Drawing.Point(238, 0);
            this.rbShowText.Name = "rbShowText";
            this.rbShowText.Size = new System.Drawing.Size(48, 32);
            this.rbShowText.TabIndex = 20;
            this.rbShowText.TabStop = true;
            this.rbShowText.UseVisualStyleBackColor = true;
            this.rbShowText.CheckedChanged += new System.EventHandler(this.rbShowText_CheckedChanged);
            // 
            // rbShowVariable
            // 
            this.rbShowVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbShowVariable.Image = ((System.Drawing.Image)(resources.GetObject("rbShowVariable.Image")));
            this.rbShowVariable.Location = new System.Drawing.Point(184, 0);
            this.rbShowVariable.Name = "rbShowVariable";
            this.rbShowVariable.Size = new System.Drawing.Size(48, 32);
            this.rbShowVariable.TabIndex = 19;
            this.rbShowVariable.TabStop = true;
            this.rbShowVariable.UseVisualStyleBackColor = true;
            this.rbShowVariable.CheckedChanged += new System.EventHandler(this.rbShowVariable_CheckedChanged);
            // 
            // cbOrderBy
            // 
            this.cbOrderBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderBy.FormattingEnabled = true;
            this.cbOrderBy.Location = new System.Drawing.Point(33, 7);
            this.cbOrderBy.Name = "cbOrderBy";
            this.cbOrderBy.Size = new System.Drawing.Size(145, 21);
            this.cbOrderBy.TabIndex = 18;
            this.cbOrderBy.SelectedIndexChanged += new System.EventHandler(this.cbOrderBy_SelectedIndexChanged);
            // 
            // pbOrderBy
            // 
            this.pbOrderBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbOrderBy.Image = ((System.Drawing.Image)(resources.GetObject("pbOrderBy.Image")));
            this.pbOrderBy.Location = new System.Drawing.Point(3, 5);
            this.pbOrderBy.Name = "pbOrderBy";
            this.pbOrderBy.Size = new System.Drawing.Size(24, 24);
            this.pbOrderBy.TabIndex = 17;
            this.pbOrderBy.TabStop = false;
            // 
            // pbSearch
            // 
            this.pbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbSearch.Image = ((System.Drawing.Image)(resources.GetObject("pbSearch.Image")));
            this.pbSearch.Location = new System.Drawing.Point(3, 35);
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.Size = new System.Drawing.Size(24, 24);
            this.pbSearch.TabIndex = 11;
            this.pbSearch.TabStop = false;
            // 
            // tbSearchBar
            // 
            this.tbSearchBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearchBar.Location = new System.Drawing.Point(33, 35);
            this.tbSearchBar.Name = "tbSearchBar";
            this.tbSearchBar.Size = new System.Drawing.Size(218, 20);
            this.tbSearchBar.TabIndex = 3;
            this.tbSearchBar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSearchBar_KeyUp);
            // 
            // pEntryPoints
            // 
            this.pEntryPoints.Controls.Add(this.cbEntryPoints);
            this.pEntryPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.pEntryPoints.Location = new System.Drawing.Point(0, 0);
            this.pEntryPoints.Name = "pEntryPoints";
            this.pEntryPoints.Size = new System.Drawing.Size(289, 28);
            this.pEntryPoints.TabIndex = 6;
            // 
            // cbEntryPoints
            // 
            this.cbEntryPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEntryPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEntryPoints.FormattingEnabled = true;
            this.cbEntryPoints.Location = new System.Drawing.Point(3, 2);
            this.cbEntryPoints.Name = "cbEntryPoints";
            this.cbEntryPoints.Size = new System.Drawing.Size(283, 21);
            this.cbEntryPoints.TabIndex = 5;
            this.cbEntryPoints.SelectedIndexChanged += new System.EventHandler(this.cbEntryPoints_SelectedIndexChanged);
            // 
            // pContextTree
            // 
            this.pContextTree.AutoSize = true;
            this.pContextTree.Controls.Add(this.tvContextTree);
            this.pContextTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContextTree.Location = new System.Drawing.Point(0, 28);
            this.pContextTree.Name = "pContextTree";
            this.pContextTree.Size = new System.Drawing.Size(289, 393);
            this.pContextTree.TabIndex = 7;
            // 
            // tvContextTree
            // 
            this.tvContextTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvContextTree.HideSelection = false;
            this.tvContextTree.ImageIndex = 0;
            this.tvContextTree.ImageList = this._imageList;
            this.tvContextTree.Location = new System.Drawing.Point(0, 0);
            this.tvContextTree.Name = "tvContextTree";
            this.tvContextTree.SelectedImageIndex = 0;
            this.tvContextTree.ShowNodeToolTips = true;
            this.tvContextTree.Size = new System.Drawing.Size(289, 393);
            this.tvContextTree.TabIndex = 1;
            this.tvContextTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvContextTree_BeforeCollapse);
            this.tvContextTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvContextTree_BeforeExpand);
            this.tvContextTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvContextTree_NodeMouseClick);
            this.tvContextTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvContextTree_NodeMouseDoubleClick);
            this.tvContextTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvContextTree_MouseDown);
            // 
            // btnTranslate
            // 
            this.btnTranslate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTranslate.BackColor = System.Drawing.Color.Transparent;
            this.btnTranslate.FlatAppearance.BorderSize = 0;
            this.btnTranslate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTranslate.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslate.Image")));
            this.btnTranslate.Location = new System.Drawing.Point(257, 31);
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Size = new System.Drawing.Size(24, 24);
            this.btnTranslate.TabIndex = 21;
            this.btnTranslate.UseVisualStyleBackColor = false;
            this.btnTranslate.Click += new System.EventHandler(this.evTranslate);
            // 
            // ContextHelpTreeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pContextTree);
            this.Controls.Add(this.pEntryPoints);
            this.Controls.Add(this.pOptions);
            this.Name = "ContextHelpTreeUserControl";
            this.Size = new System.Drawing.Size(289, 483);
            this._contextMenu.ResumeLayout(false);
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOrderBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).EndInit();
            this.pEntryPoints.ResumeLayout(false);
            this.pContextTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.Panel pOptions;
        private System.Windows.Forms.TextBox tbSearchBar;
        private System.Windows.Forms.PictureBox pbSearch;
        private System.Windows.Forms.Panel pEntryPoints;
        private System.Windows.Forms.ComboBox cbEntryPoints;
        private System.Windows.Forms.Panel pContextTree;
        private System.Windows.Forms.TreeView tvContextTree;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbShowText;
        private System.Windows.Forms.RadioButton rbShowVariable;
        private System.Windows.Forms.ComboBox cbOrderBy;
        private System.Windows.Forms.PictureBox pbOrderBy;
        private System.Windows.Forms.ToolStripMenuItem _tsmiCreateSUM;
        private System.Windows.Forms.Button btnTranslate;
    }
}
