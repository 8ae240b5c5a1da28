namespace MelneRen
{
    partial class ExpandablePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandablePanel));
            this._header = new System.Windows.Forms.Panel();
            this._toggleBox = new System.Windows.Forms.PictureBox();
            this._content = new System.Windows.Forms.Panel();
            this.imageList24x24 = new System.Windows.Forms.ImageList(this.components);
            this._header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._toggleBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._header.Controls.Add(this._toggleBox);
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.MinimumSize = new System.Drawing.Size(0, 17);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(346, 17);
            this._header.TabIndex = 0;
            this._header.Click += new System.EventHandler(this._toggleBox_Click);
            // 
            // _toggleBox
            // 
            this._toggleBox.Dock = System.Windows.Forms.DockStyle.Right;
            this._toggleBox.Image = ((System.Drawing.Image)(resources.GetObject("_toggleBox.Image")));
            this._toggleBox.Location = new System.Drawing.Point(321, 0);
            this._toggleBox.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._toggleBox.Name = "_toggleBox";
            this._toggleBox.Size = new System.Drawing.Size(25, 17);
            this._toggleBox.TabIndex = 0;
            this._toggleBox.TabStop = false;
            this._toggleBox.Click += new System.EventHandler(this._toggleBox_Click);
            this._toggleBox.MouseLeave += new System.EventHandler(this._header_MouseLeave);
            this._toggleBox.MouseHover += new System.EventHandler(this._header_MouseHover);
            // 
            // _content
            // 
            this._content.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._content.Location = new System.Drawing.Point(0, 17);
            this._content.Name = "_content";
            this._content.Size = new System.Drawing.Size(346, 152);
            this._content.TabIndex = 1;
            // 
            // imageList24x24
            // 
            this.imageList24x24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24x24.ImageStream")));
            this.imageList24x24.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList24x24.Images.SetKeyName(0, "Collapse");
            this.imageList24x24.Images.SetKeyName(1, "Collapse-grey");
            this.imageList24x24.Images.SetKeyName(2, "Expand");
            this.imageList24x24.Images.SetKeyName(3, "Expand-grey");
            // 
            // ExpandablePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._content);
            this.Controls.Add(this._header);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Name = "ExpandablePanel";
            this.Size = new System.Drawing.Size(346, 169);
            this._header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._toggleBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _header;
        private System.Windows.Forms.Panel _content;
        private System.Windows.Forms.PictureBox _toggleBox;
        private System.Windows.Forms.ImageList imageList24x24;
    }
}
