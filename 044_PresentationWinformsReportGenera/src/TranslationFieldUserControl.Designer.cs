namespace Presentation.Winforms.ReportGenerator
{
    partial class TranslationFieldUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslationFieldUserControl));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.btnBindingParameters = new System.Windows.Forms.Button();
            this.ilBindings = new System.Windows.Forms.ImageList(this.components);
            this.lParameters = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.cmsEvents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEventNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.cmsEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoScroll = true;
            this._mainPanel.Controls.Add(this.btnBindingParameters);
            this._mainPanel.Controls.Add(this.lParameters);
            this._mainPanel.Controls.Add(this.lTitle);
            this._mainPanel.Controls.Add(this.pbTitle);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
            this._mainPanel.Size = new System.Drawing.Size(280, 60);
            this._mainPanel.TabIndex = 9;
            // 
            // btnBindingParameters
            // 
            this.btnBindingParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindingParameters.FlatAppearance.BorderSize = 0;
            this.btnBindingParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingParameters.ImageIndex = 0;
            this.btnBindingParameters.ImageList = this.ilBindings;
            this.btnBindingParameters.Location = new System.Drawing.Point(253, 29);
            this.btnBindingParameters.Name = "btnBindingParameters";
            this.btnBindingParameters.Size = new System.Drawing.Size(24, 24);
            this.btnBindingParameters.TabIndex = 22;
            this.btnBindingParameters.UseVisualStyleBackColor = true;
            this.btnBindingParameters.Click += new System.EventHandler(this.btnBindingParameters_Click);
            // 
            // ilBindings
            // 
            this.ilBindings.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBindings.ImageStream")));
            this.ilBindings.TransparentColor = System.Drawing.Color.Transparent;
            this.ilBindings.Images.SetKeyName(0, "icons8-unchecked-checkbox-none-16.png");
            this.ilBindings.Images.SetKeyName(1, "icons8-unchecked-checkbox-custom-16.png");
            this.ilBindings.Images.SetKeyName(2, "icons8-unchecked-checkbox-script-16.png");
            // 
            // lParameters
            // 
            this.lParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lParameters.Location = new System.Drawing.Point(3, 30);
            this.lParameters.Name = "lParameters";
            this.lParameters.Size = new System.Drawing.Size(244, 23);
            this.lParameters.TabIndex = 14;
            this.lParameters.Text = "__Parameters";
            this.lParameters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTitle
            // 
            this.lTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lTitle.Location = new System.Drawing.Point(33, 4);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(244, 23);
            this.lTitle.TabIndex = 11;
            this.lTitle.Text = "__Translation Label";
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
            // cmsEvents
            // 
            this.cmsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEventNone,
            this.tsmiEventCustom,
            this.tsmiEventScript});
            this.cmsEvents.Name = "cmsEvents";
            this.cmsEvents.Size = new System.Drawing.Size(127, 70);
            this.cmsEvents.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.evBindingEventTypeSelected);
            // 
            // tsmiEventNone
            // 
            this.tsmiEventNone.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventNone.Image")));
            this.tsmiEventNone.Name = "tsmiEventNone";
            this.tsmiEventNone.Size = new System.Drawing.Size(126, 22);
            this.tsmiEventNone.Text = "__None";
            // 
            // tsmiEventCustom
            // 
            this.tsmiEventCustom.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventCustom.Image")));
            this.tsmiEventCustom.Name = "tsmiEventCustom";
            this.tsmiEventCustom.Size = new System.Drawing.Size(126, 22);
            this.tsmiEventCustom.Text = "__Custom";
            // 
            // tsmiEventScript
            // 
            this.tsmiEventScript.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEventScript.Image")));
            this.tsmiEventScript.Name = "tsmiEventScript";
            this.tsmiEventScript.Size = new System.Drawing.Size(126, 22);
            this.tsmiEventScript.Text = "__Script";
            // 
            // TranslationFieldUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._mainPanel);
            this.MinimumSize = new System.Drawing.Size(280, 60);
            this.Name = "TranslationFieldUserControl";
            this.Size = new System.Drawing.Size(280, 60);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.cmsEvents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel _mainPanel;




        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.Label lParameters;
        private System.Windows.Forms.Button btnBindingParameters;
        private System.Windows.Forms.ContextMenuStrip cmsEvents;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventNone;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventCustom;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventScript;
        private System.Windows.Forms.ImageList ilBindings;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
    }
}
