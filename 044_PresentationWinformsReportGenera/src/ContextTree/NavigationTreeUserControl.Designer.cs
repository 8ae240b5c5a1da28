namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    partial class NavigationTreeUserControl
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

            if (disposing)
            {
                this._loc?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationTreeUserControl));
            this._treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnParseAll = new System.Windows.Forms.Button();
            this.btnCollapseAll = new System.Windows.Forms.Button();
            this.btnExpandAll = new System.Windows.Forms.Button();
            this.lWeight = new System.Windows.Forms.Label();
            this.btnCompilation = new System.Windows.Forms.Button();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTranslate = new System.Windows.Forms.Button();
            this.lSearchID = new System.Windows.Forms.Label();
            this.tbSearchID = new System.Windows.Forms.TextBox();
            cmsMain.SuspendLayout();
            SuspendLayout();
            // 
            // _treeView
            // 
            this._treeView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._treeView.HideSelection = false;
            this._treeView.ImageIndex = 0;
            this._treeView.ImageList = this.imageList1;
            this._treeView.ItemHeight = 18;
            this._treeView.Location = new System.Drawing.Point(3, 32);
            this._treeView.Name = "_treeView";
            this._treeView.SelectedImageIndex = 0;
            this._treeView.ShowNodeToolTips = true;
            this._treeView.Size = new System.Drawing.Size(283, 429);
            this._treeView.TabIndex = 0;
            this._treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewBeforeCollapse);
            this._treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewBeforeExpand);
            this._treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeViewNodeMouseClick);
            this._treeView.DoubleClick += new System.EventHandler(this.TreeViewDoubleClick);
            this._treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeViewKeyDown);
            this._treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeViewMouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icons8-unchecked-checkbox-16-integer.png");
            this.imageList1.Images.SetKeyName(1, "icons8-unchecked-checkbox-16-real.png");
            this.imageList1.Images.SetKeyName(2, "icons8-unchecked-checkbox-16-string.png");
            this.imageList1.Images.SetKeyName(3, "icons8-unchecked-checkbox-16-bool.png");
            this.imageList1.Images.SetKeyName(4, "icons8-calendar-16.png");
            this.imageList1.Images.SetKeyName(5, "icons8-picture-16.png");
            this.imageList1.Images.SetKeyName(6, "icons8-conversion-16.png");
            this.imageList1.Images.SetKeyName(7, "icons8-data-sheet-filled-16.png");
            this.imageList1.Images.SetKeyName(8, "icons8-source-code-16.png");
            this.imageList1.Images.SetKeyName(9, "icons8-frame-16.png");
            this.imageList1.Images.SetKeyName(10, "icons8-not-applicable-16.png");
            this.imageList1.Images.SetKeyName(11, "icons8-barcode-16.png");
            this.imageList1.Images.SetKeyName(12, "icons8-translation-16.png");
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(263, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.evRefresh);
            // 
            // btnParseAll
            // 
            this.btnParseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParseAll.FlatAppearance.BorderSize = 0;
            this.btnParseAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParseAll.Image = ((System.Drawing.Image)(resources.GetObject("btnParseAll.Image")));
            this.btnParseAll.Location = new System.Drawing.Point(234, 3);
            this.btnParseAll.Name = "btnParseAll";
            this.btnParseAll.Size = new System.Drawing.Size(23, 23);
            this.btnParseAll.TabIndex = 3;
            this.btnParseAll.UseVisualStyleBackColor = true;
            this.btnParseAll.Click += new System.EventHandler(this.evParseAll);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.FlatAppearance.BorderSize = 0;
            this.btnCollapseAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCollapseAll.Image")));
            this.btnCollapseAll.Location = new System.Drawing.Point(3, 3);
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Size = new System.Drawing.Size(23, 23);
            this.btnCollapseAll.TabIndex = 5;
            this.btnCollapseAll.UseVisualStyleBackColor = true;
            this.btnCollapseAll.Click += new System.EventHandler(this.evCollapseAll);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.FlatAppearance.BorderSize = 0;
            this.btnExpandAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandAll.Image")));
            this.btnExpandAll.Location = new System.Drawing.Point(32, 3);
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(23, 23);
            this.btnExpandAll.TabIndex = 6;
            this.btnExpandAll.UseVisualStyleBackColor = true;
            this.btnExpandAll.Click += new System.EventHandler(this.evExpandAll);
            // 
            // lWeight
            // 
            this.lWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lWeight.Location = new System.Drawing.Point(61, 3);
            this.lWeight.Name = "lWeight";
            this.lWeight.Size = new System.Drawing.Size(89, 23);
            this.lWeight.TabIndex = 7;
            this.lWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCompilation
            // 
            this.btnCompilation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompilation.FlatAppearance.BorderSize = 0;
            this.btnCompilation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompilation.Image = ((System.Drawing.Image)(resources.GetObject("btnCompilation.Image")));
            this.btnCompilation.Location = new System.Drawing.Point(205, 3);
            this.btnCompilation.Name = "btnCompilation";
            this.btnCompilation.Size = new System.Drawing.Size(23, 23);
            this.btnCompilation.TabIndex = 8;
            this.btnCompilation.UseVisualStyleBackColor = true;
            this.btnCompilation.Click += new System.EventHandler(this.evCompile);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(108, 26);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDelete.Image")));
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(107, 22);
            this.tsmiDelete.Text = "Delete";
            // 
            // btnTranslate
            // 
            this.btnTranslate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTranslate.FlatAppearance.BorderSize = 0;
            this.btnTranslate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTranslate.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslate.Image")));
            this.btnTranslate.Location = new System.Drawing.Point(176, 3);
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Size = new System.Drawing.Size(23, 23);
            this.btnTranslate.TabIndex = 9;
            this.btnTranslate.UseVisualStyleBackColor = true;
            this.btnTranslate.Click += new System.EventHandler(this.evTranslate);
            // 
            // lSearchID
            // 
            this.lSearchID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSearchID.Location = new System.Drawing.Point(3, 464);
            this.lSearchID.Name = "lSearchID";
            this.lSearchID.Size = new System.Drawing.Size(167, 23);
            this.lSearchID.TabIndex = 10;
            this.lSearchID.Text = "__Search ID";
            this.lSearchID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSearchID
            // 
            this.tbSearchID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearchID.Location = new System.Drawing.Point(176, 466);
            this.tbSearchID.Name = "tbSearchID";
            this.tbSearchID.Size = new System.Drawing.Size(110, 20);
            this.tbSearchID.TabIndex = 11;
            this.tbSearchID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSearchID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evKeyDown);
            // 
            // NavigationTreeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tbSearchID);
            this.Controls.Add(this.lSearchID);
            this.Controls.Add(this.btnTranslate);
            this.Controls.Add(this.btnCompilation);
            this.Controls.Add(this.lWeight);
            this.Controls.Add(this.btnExpandAll);
            this.Controls.Add(this.btnCollapseAll);
            this.Controls.Add(this._treeView);
            this.Controls.Add(this.btnParseAll);
            this.Controls.Add(this.btnRefresh);
            this.Name = "NavigationTreeUserControl";
            this.Size = new System.Drawing.Size(289, 487);
            cmsMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView _treeView;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnParseAll;
        private System.Windows.Forms.Button btnCollapseAll;
        private System.Windows.Forms.Button btnExpandAll;
        private System.Windows.Forms.Label lWeight;
        private System.Windows.Forms.Button btnCompilation;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.Button btnTranslate;
        private System.Windows.Forms.Label lSearchID;
        private System.Windows.Forms.TextBox tbSearchID;
    }
}
