namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    partial class ScriptsTreeUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _loc != null)
            {
                _loc.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptsTreeUserControl));
            this._treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miEditScript = new System.Windows.Forms.ToolStripMenuItem();
            this.miRenameScript = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddScript = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddScriptImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddScriptBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteScript = new System.Windows.Forms.ToolStripMenuItem();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _treeView
            // 
            this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeView.HideSelection = false;
            this._treeView.ImageIndex = 0;
            this._treeView.ImageList = this.imageList1;
            this._treeView.Location = new System.Drawing.Point(0, 0);
            this._treeView.Name = "_treeView";
            this._treeView.SelectedImageIndex = 0;
            this._treeView.ShowNodeToolTips = true;
            this._treeView.Size = new System.Drawing.Size(289, 487);
            this._treeView.TabIndex = 0;
            this._treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewAfterCollapse);
            this._treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewAfterExpand);
            this._treeView.DoubleClick += new System.EventHandler(this.TreeViewDoubleClick);
            this._treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeViewKeyDown);
            this._treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeViewMouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icons8-folder-24.png");
            this.imageList1.Images.SetKeyName(1, "icons8-open-24.png");
            this.imageList1.Images.SetKeyName(2, "icons8-source-code-24.png");
            this.imageList1.Images.SetKeyName(3, "icons8-picture-16.png");
            this.imageList1.Images.SetKeyName(4, "icons8-barcode-16.png");
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditScript,
            this.miRenameScript,
            this.miAddFolder,
            this.miAddScript,
            this.miAddScriptImage,
            this.miAddScriptBarcode,
            this.miDeleteFolder,
            this.miDeleteScript});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(185, 180);
            // 
            // miEditScript
            // 
            this.miEditScript.Image = ((System.Drawing.Image)(resources.GetObject("miEditScript.Image")));
            this.miEditScript.Name = "miEditScript";
            this.miEditScript.Size = new System.Drawing.Size(184, 22);
            this.miEditScript.Text = "__Edit";
            this.miEditScript.Click += new System.EventHandler(this.evEditScript);
            // 
            // miRenameScript
            // 
            this.miRenameScript.Image = ((System.Drawing.Image)(resources.GetObject("miRenameScript.Image")));
            this.miRenameScript.Name = "miRenameScript";
            this.miRenameScript.Size = new System.Drawing.Size(184, 22);
            this.miRenameScript.Text = "__Rename";
            this.miRenameScript.Click += new System.EventHandler(this.evRenameScript);
            // 
            // miAddFolder
            // 
            this.miAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("miAddFolder.Image")));
            this.miAddFolder.Name = "miAddFolder";
            this.miAddFolder.Size = new System.Drawing.Size(184, 22);
            this.miAddFolder.Text = "__Add folder";
            this.miAddFolder.Click += new System.EventHandler(this.evAddFolder);
            // 
            // miAddScript
            // 
            this.miAddScript.Image = ((System.Drawing.Image)(resources.GetObject("miAddScript.Image")));
            this.miAddScript.Name = "miAddScript";
            this.miAddScript.Size = new System.Drawing.Size(184, 22);
            this.miAddScript.Text = "__Add script";
            this.miAddScript.Click += new System.EventHandler(this.evAddScript);
            // 
            // miAddScriptImage
            // 
            this.miAddScriptImage.Image = ((System.Drawing.Image)(resources.GetObject("miAddScriptImage.Image")));
            this.miAddScriptImage.Name = "miAddScriptImage";
            this.miAddScriptImage.Size = new System.Drawing.Size(184, 22);
            this.miAddScriptImage.Text = "__Add Image script";
            this.miAddScriptImage.Click += new System.EventHandler(this.evAddScriptImage);
            // 
            // miAddScriptBarcode
            // 
            this.miAddScriptBarcode.Image = ((System.Drawing.Image)(resources.GetObject("miAddScriptBarcode.Image")));
            this.miAddScriptBarcode.Name = "miAddScriptBarcode";
            this.miAddScriptBarcode.Size = new System.Drawing.Size(184, 22);
            this.miAddScriptBarcode.Text = "__Add Barcode script";
            this.miAddScriptBarcode.Click += new System.EventHandler(this.evAddScriptBarcode);
            // 
            // miDeleteFolder
            // 
            this.miDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("miDeleteFolder.Image")));
            this.miDeleteFolder.Name = "miDeleteFolder";
            this.miDeleteFolder.Size = new System.Drawing.Size(184, 22);
            this.miDeleteFolder.Text = "__Delete folder";
            this.miDeleteFolder.Click += new System.EventHandler(this.evDeleteFolder);
            // 
            // miDeleteScript
            // 
            this.miDeleteScript.Image = ((System.Drawing.Image)(resources.GetObject("miDeleteScript.Image")));
            this.miDeleteScript.Name = "miDeleteScript";
            this.miDeleteScript.Size = new System.Drawing.Size(184, 22);
            this.miDeleteScript.Text = "__Delete script";
            this.miDeleteScript.Click += new System.EventHandler(this.evDeleteScript);
            // 
            // ScriptsTreeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._treeView);
            this.Name = "ScriptsTreeUserControl";
            this.Size = new System.Drawing.Size(289, 487);
            this._contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView _treeView;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem miAddScript;
        private System.Windows.Forms.ToolStripMenuItem miAddFolder;
        private System.Windows.Forms.ToolStripMenuItem miDeleteScript;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.ToolStripMenuItem miDeleteFolder;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem miAddScriptImage;
        private System.Windows.Forms.ToolStripMenuItem miRenameScript;
        private System.Windows.Forms.ToolStripMenuItem miEditScript;
        private System.Windows.Forms.ToolStripMenuItem miAddScriptBarcode;
    }
}
