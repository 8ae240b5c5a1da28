namespace Presentation.Winforms.ReportGenerator
{
    partial class TextFieldUserControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextFieldUserControl));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.btnBindingSymbol = new System.Windows.Forms.Button();
            this.ilBindings = new System.Windows.Forms.ImageList(this.components);
            this.lSymbol = new System.Windows.Forms.Label();
            this.btnFormats = new System.Windows.Forms.Button();
            this.btnBindingHide = new System.Windows.Forms.Button();
            this.lHideField = new System.Windows.Forms.Label();
            this.btnBindingColor = new System.Windows.Forms.Button();
            this.btnBindingUnderline = new System.Windows.Forms.Button();
            this.lColor = new System.Windows.Forms.Label();
            this.lUnderline = new System.Windows.Forms.Label();
            this.btnBindingItalic = new System.Windows.Forms.Button();
            this.lItalic = new System.Windows.Forms.Label();
            this.btnBindingBold = new System.Windows.Forms.Button();
            this.lBold = new System.Windows.Forms.Label();
            this.tbFormat = new System.Windows.Forms.TextBox();
            this.lFormat = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this._tbContextPath = new System.Windows.Forms.TextBox();
            this.lContextPath = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsEvents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEventNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tsmiEventParameter = new System.Windows.Forms.ToolStripMenuItem();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.cmsEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoScroll = true;
            this._mainPanel.Controls.Add(this.btnBindingSymbol);
            this._mainPanel.Controls.Add(this.lSymbol);
            this._mainPanel.Controls.Add(this.btnFormats);
            this._mainPanel.Controls.Add(this.btnBindingHide);
            this._mainPanel.Controls.Add(this.lHideField);
            this._mainPanel.Controls.Add(this.btnBindingColor);
            this._mainPanel.Controls.Add(this.btnBindingUnderline);
            this._mainPanel.Controls.Add(this.lColor);
            this._mainPanel.Controls.Add(this.lUnderline);
            this._mainPanel.Controls.Add(this.btnBindingItalic);
            this._mainPanel.Controls.Add(this.lItalic);
            this._mainPanel.Controls.Add(this.btnBindingBold);
            this._mainPanel.Controls.Add(this.lBold);
            this._mainPanel.Controls.Add(this.tbFormat);
            this._mainPanel.Controls.Add(this.lFormat);
            this._mainPanel.Controls.Add(this.lTitle);
            this._mainPanel.Controls.Add(this.pbTitle);
            this._mainPanel.Controls.Add(this._tbContextPath);
            this._mainPanel.Controls.Add(this.lContextPath);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
            this._mainPanel.Size = new System.Drawing.Size(280, 250);
            this._mainPanel.TabIndex = 9;
            // 
            // btnBindingSymbol
            // 
            this.btnBindingSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingSymbol.FlatAppearance.BorderSize = 0;
            this.btnBindingSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingSymbol.ImageIndex = 0;
            this.btnBindingSymbol.ImageList = this.ilBindings;
            this.btnBindingSymbol.Location = new System.Drawing.Point(253, 223);
            this.btnBindingSymbol.Name = "btnBindingSymbol";
            this.btnBindingSymbol.Size = new System.Drawing.Size(24, 24);
            this.btnBindingSymbol.TabIndex = 33;
            this.btnBindingSymbol.UseVisualStyleBackColor = true;
            this.btnBindingSymbol.Click += new System.EventHandler(this.btnBindingSymbol_Click);
            // 
            // ilBindings
            // 
            this.ilBindings.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBindings.ImageStream")));
            this.ilBindings.TransparentColor = System.Drawing.Color.Transparent;
            this.ilBindings.Images.SetKeyName(0, "icons8-unchecked-checkbox-none-16.png");
            this.ilBindings.Images.SetKeyName(1, "icons8-unchecked-checkbox-custom-16.png");
            this.ilBindings.Images.SetKeyName(2, "icons8-unchecked-checkbox-script-16.png");
            this.ilBindings.Images.SetKeyName(3, "icons8-unchecked-checkbox-parameter-16.png");
            // 
            // lSymbol
            // 
            this.lSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lSymbol.Location = new System.Drawing.Point(3, 224);
            this.lSymbol.Name = "lSymbol";
            this.lSymbol.Size = new System.Drawing.Size(244, 23);
            this.lSymbol.TabIndex = 32;
            this.lSymbol.Text = "__Symbol";
            this.lSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFormats
            // 
            this.btnFormats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormats.Location = new System.Drawing.Point(254, 77);
            this.btnFormats.Name = "btnFormats";
            this.btnFormats.Size = new System.Drawing.Size(23, 23);
            this.btnFormats.TabIndex = 31;
            this.btnFormats.Text = "...";
            this.btnFormats.UseVisualStyleBackColor = true;
            this.btnFormats.Click += new System.EventHandler(this.evOpenFormats);
            // 
            // btnBindingHide
            // 
            this.btnBindingHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingHide.FlatAppearance.BorderSize = 0;
            this.btnBindingHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingHide.ImageIndex = 0;
            this.btnBindingHide.ImageList = this.ilBindings;
            this.btnBindingHide.Location = new System.Drawing.Point(253, 200);
            this.btnBindingHide.Name = "btnBindingHide";
            this.btnBindingHide.Size = new System.Drawing.Size(24, 24);
            this.btnBindingHide.TabIndex = 30;
            this.btnBindingHide.UseVisualStyleBackColor = true;
            this.btnBindingHide.Click += new System.EventHandler(this.btnBindingHide_Click);
            // 
            // lHideField
            // 
            this.lHideField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lHideField.Location = new System.Drawing.Point(3, 201);
            this.lHideField.Name = "lHideField";
            this.lHideField.Size = new System.Drawing.Size(244, 23);
            this.lHideField.TabIndex = 29;
            this.lHideField.Text = "__Hide field";
            this.lHideField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBindingColor
            // 
            this.btnBindingColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingColor.FlatAppearance.BorderSize = 0;
            this.btnBindingColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingColor.ImageIndex = 0;
            this.btnBindingColor.ImageList = this.ilBindings;
            this.btnBindingColor.Location = new System.Drawing.Point(253, 177);
            this.btnBindingColor.Name = "btnBindingColor";
            this.btnBindingColor.Size = new System.Drawing.Size(24, 24);
            this.btnBindingColor.TabIndex = 28;
            this.btnBindingColor.UseVisualStyleBackColor = true;
            this.btnBindingColor.Click += new System.EventHandler(this.btnBindingColor_Click);
            // 
            // btnBindingUnderline
            // 
            this.btnBindingUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingUnderline.FlatAppearance.BorderSize = 0;
            this.btnBindingUnderline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingUnderline.ImageIndex = 0;
            this.btnBindingUnderline.ImageList = this.ilBindings;
            this.btnBindingUnderline.Location = new System.Drawing.Point(253, 155);
            this.btnBindingUnderline.Name = "btnBindingUnderline";
            this.btnBindingUnderline.Size = new System.Drawing.Size(24, 24);
            this.btnBindingUnderline.TabIndex = 27;
            this.btnBindingUnderline.UseVisualStyleBackColor = true;
            this.btnBindingUnderline.Click += new System.EventHandler(this.btnBindingUnderline_Click);
            // 
            // lColor
            // 
            this.lColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lColor.Location = new System.Drawing.Point(3, 178);
            this.lColor.Name = "lColor";
            this.lColor.Size = new System.Drawing.Size(244, 23);
            this.lColor.TabIndex = 26;
            this.lColor.Text = "__Foreground color";
            this.lColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lUnderline
            // 
            this.lUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lUnderline.Location = new System.Drawing.Point(3, 155);
            this.lUnderline.Name = "lUnderline";
            this.lUnderline.Size = new System.Drawing.Size(244, 23);
            this.lUnderline.TabIndex = 25;
            this.lUnderline.Text = "__Underline";
            this.lUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBindingItalic
            // 
            this.btnBindingItalic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingItalic.FlatAppearance.BorderSize = 0;
            this.btnBindingItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingItalic.ImageIndex = 0;
            this.btnBindingItalic.ImageList = this.ilBindings;
            this.btnBindingItalic.Location = new System.Drawing.Point(253, 131);
            this.btnBindingItalic.Name = "btnBindingItalic";
            this.btnBindingItalic.Size = new System.Drawing.Size(24, 24);
            this.btnBindingItalic.TabIndex = 24;
            this.btnBindingItalic.UseVisualStyleBackColor = true;
            this.btnBindingItalic.Click += new System.EventHandler(this.btnBindingItalic_Click);
            // 
            // lItalic
            // 
            this.lItalic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lItalic.Location = new System.Drawing.Point(3, 132);
            this.lItalic.Name = "lItalic";
            this.lItalic.Size = new System.Drawing.Size(244, 23);
            this.lItalic.TabIndex = 23;
            this.lItalic.Text = "__Italic";
            this.lItalic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBindingBold
            // 
            this.btnBindingBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingBold.FlatAppearance.BorderSize = 0;
            this.btnBindingBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingBold.ImageIndex = 0;
            this.btnBindingBold.ImageList = this.ilBindings;
            this.btnBindingBold.Location = new System.Drawing.Point(253, 108);
            this.btnBindingBold.Name = "btnBindingBold";
            this.btnBindingBold.Size = new System.Drawing.Size(24, 24);
            this.btnBindingBold.TabIndex = 22;
            this.btnBindingBold.UseVisualStyleBackColor = true;
            this.btnBindingBold.Click += new System.EventHandler(this.btnBindingBold_Click);
            // 
            // lBold
            // 
            this.lBold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lBold.Location = new System.Drawing.Point(3, 109);
            this.lBold.Name = "lBold";
            this.lBold.Size = new System.Drawing.Size(244, 23);
            this.lBold.TabIndex = 14;
            this.lBold.Text = "__Bold";
            this.lBold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFormat
            // 
            this.tbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFormat.Location = new System.Drawing.Point(108, 79);
            this.tbFormat.Name = "tbFormat";
            this.tbFormat.Size = new System.Drawing.Size(145, 20);
            this.tbFormat.TabIndex = 13;
            this.tbFormat.TextChanged += new System.EventHandler(this.evFormatChanged);
            // 
            // lFormat
            // 
            this.lFormat.Location = new System.Drawing.Point(3, 76);
            this.lFormat.Name = "lFormat";
            this.lFormat.Size = new System.Drawing.Size(99, 23);
            this.lFormat.TabIndex = 12;
            this.lFormat.Text = "__Format";
            this.lFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTitle
            // 
            this.lTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lTitle.Location = new System.Drawing.Point(33, 4);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(244, 23);
            this.lTitle.TabIndex = 11;
            this.lTitle.Text = "__Text options";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
            this.pbTitle.Location = new System.Drawing.Point(3, 3);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(24, 24);
            this.pbTitle.TabIndex = 10;
            this.pbTitle.TabStop = false;
            // 
            // _tbContextPath
            // 
            this._tbContextPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._tbContextPath.Location = new System.Drawing.Point(3, 53);
            this._tbContextPath.Name = "_tbContextPath";
            this._tbContextPath.ReadOnly = true;
            this._tbContextPath.Size = new System.Drawing.Size(274, 20);
            this._tbContextPath.TabIndex = 10;
            // 
            // lContextPath
            // 
            this.lContextPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lContextPath.Location = new System.Drawing.Point(3, 30);
            this.lContextPath.Name = "lContextPath";
            this.lContextPath.Size = new System.Drawing.Size(274, 20);
            this.lContextPath.TabIndex = 9;
            this.lContextPath.Text = "__Context Path:";
            this.lContextPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icons8-picture-24.png");
            this.imageList1.Images.SetKeyName(1, "icons8-unchecked-checkbox-24-integer.png");
            this.imageList1.Images.SetKeyName(2, "icons8-unchecked-checkbox-24-real.png");
            this.imageList1.Images.SetKeyName(3, "icons8-unchecked-checkbox-24-string.png");
            this.imageList1.Images.SetKeyName(4, "icons8-unchecked-checkbox-24-bool.png");
            this.imageList1.Images.SetKeyName(5, "icons8-calendar-24.png");
            this.imageList1.Images.SetKeyName(6, "icons8-layers-24.png");
            // 
            // cmsEvents
            // 
            this.cmsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEventNone,
            this.tsmiEventCustom,
            this.tsmiEventScript,
            this.tsmiEventParameter});
            this.cmsEvents.Name = "cmsEvents";
            this.cmsEvents.Size = new System.Drawing.Size(153, 114);
            this.cmsEvents.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.evBindingEventTypeSelected);
            // 
            // tsmiEventNone
            // 
            this.tsmiEventNone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventNone.Image")));
            this.tsmiEventNone.Name = "tsmiEventNone";
            this.tsmiEventNone.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventNone.Text = "__None";
            // 
            // tsmiEventCustom
            // 
            this.tsmiEventCustom.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventCustom.Image")));
            this.tsmiEventCustom.Name = "tsmiEventCustom";
            this.tsmiEventCustom.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventCustom.Text = "__Custom";
            // 
            // tsmiEventScript
            // 
            this.tsmiEventScript.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventScript.Image")));
            this.tsmiEventScript.Name = "tsmiEventScript";
            this.tsmiEventScript.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventScript.Text = "__Script";
            // 
            // tsmiEventParameter
            // 
            this.tsmiEventParameter.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventParameter.Image")));
            this.tsmiEventParameter.Name = "tsmiEventParameter";
            this.tsmiEventParameter.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventParameter.Text = "__Parameter";
            // 
            // TextFieldUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._mainPanel);
            this.MinimumSize = new System.Drawing.Size(280, 250);
            this.Name = "TextFieldUserControl";
            this.Size = new System.Drawing.Size(280, 250);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.cmsEvents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.TextBox _tbContextPath;
        private System.Windows.Forms.Label lContextPath;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox tbFormat;
        private System.Windows.Forms.Label lFormat;
        private System.Windows.Forms.Label lBold;
        private System.Windows.Forms.Button btnBindingBold;
        private System.Windows.Forms.Button btnBindingItalic;
        private System.Windows.Forms.ContextMenuStrip cmsEvents;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventNone;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventCustom;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventScript;
        private System.Windows.Forms.Label lItalic;
        private System.Windows.Forms.ImageList ilBindings;
        private System.Windows.Forms.Label lUnderline;
        private System.Windows.Forms.Button btnBindingColor;
        private System.Windows.Forms.Button btnBindingUnderline;
        private System.Windows.Forms.Label lColor;
        private System.Windows.Forms.Button btnBindingHide;
        private System.Windows.Forms.Label lHideField;
        private System.Windows.Forms.Button btnFormats;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnBindingSymbol;
        private System.Windows.Forms.Label lSymbol;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventParameter;
    }
}
